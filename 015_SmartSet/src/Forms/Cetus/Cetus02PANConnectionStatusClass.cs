/*
 * Reads a PAN connection status from a meter object and splits it into one routing table entry and
 * one neighbour table entry. Read fetches attribute 2 as XML through Global and expects an outer
 * structure of two items. It walks each inner structure's children in fixed order with NextSibling
 * and converts their hex strings into entry fields. Each inner structure is copied only when its
 * item count matches, so the new status object may have either entry unassigned. There is no Set,
 * so values only flow from the meter into the public field.
 */
using BLL;
using Licence;
using SmartSet.Forms.Cetus;
using System;
using System.Xml;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02PANConnectionStatusClass : BaseClass
    {
        private ushort Classid = 1;
        private byte AttrIndex = 2;
        private MeterClass meterClass;

        public Struct_Cetus02_PAN_connection_status PAN_connection_status;

        public Cetus02PANConnectionStatusClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            bool Flag = true;

            try
            {
                // The literal 2 here is the same value AttrIndex holds.
                XmlNode sNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, 2)[0];


                // When the outer count is not 2, nothing is parsed and no exception is raised.
                // Read still returns true, and PAN_connection_status keeps whatever it held
                // before.
                if (Convert.ToUInt32(sNode.Attributes["Qty"].Value, 16) == 2)
                {
                    PAN_connection_status = new Struct_Cetus02_PAN_connection_status();
                    Struct_Cetus02_routing_table table1 = new Struct_Cetus02_routing_table();
                    Struct_Cetus02_neighbour_table table2 = new Struct_Cetus02_neighbour_table();
                    XmlNode structNode = sNode.FirstChild;
                    // Six items are expected (Qty "0006"). Fields are read by position, so their
                    // order here must match the reply.
                    if (Convert.ToInt32(structNode.Attributes["Qty"].Value, 16) == 6)
                    {
                        XmlNode xn = structNode.FirstChild;
                        table1.destination_address = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table1.next_hop_address = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table1.route_cost = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table1.hop_count = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table1.weak_link_count = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table1.valid_time = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);

                        PAN_connection_status.routing_table_entry = table1;
                    }

                    structNode = structNode.NextSibling;
                    // The neighbour structure needs eleven items, which is Qty "000B" in hex. It
                    // is checked independently of the routing structure, so one entry can be
                    // filled without the other.
                    if (Convert.ToInt32(structNode.Attributes["Qty"].Value, 16) == 11)
                    {
                        XmlNode xn = structNode.FirstChild;
                        table2.short_address = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        // payload_modulation_scheme is true only when the byte is 1.
                        table2.payload_modulation_scheme = Convert.ToByte(xn.Attributes["Value"].Value, 16) == 1;
                        xn = xn.NextSibling;
                        // tone_map is kept as the raw Value string, with no numeric conversion.
                        table2.tone_map = (xn.Attributes["Value"].Value);

                        xn = xn.NextSibling;
                        table2.modulation = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        // ToSByte with base 16 reads the byte as two's complement, so "FF" gives
                        // -1 and "7F" gives 127. The same rule applies to phase_differential.
                        table2.tx_gain = Convert.ToSByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table2.tx_res = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        // Like tone_map, tx_coeff stays as the unconverted string.
                        table2.tx_coeff = (xn.Attributes["Value"].Value);
                        xn = xn.NextSibling;
                        table2.reverse_lqi = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table2.phase_differential = Convert.ToSByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table2.TMR_valid_time = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                        xn = xn.NextSibling;
                        table2.neighbour_valid_time = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                        PAN_connection_status.neighbour_table_entry = table2;
                    }
                }
            }
            catch (Exception ex)
            {
                Flag = false;
                throw ex;
            }

            return Flag;
        }
    }
}
