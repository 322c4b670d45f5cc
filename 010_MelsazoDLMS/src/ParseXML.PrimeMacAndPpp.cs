/*
 * Turns XML trees into typed structures and lists for device attributes such as schedules, price
 * matrices, link-layer tables, PPP options and object definitions; in these trees most leaf
 * elements carry a hexadecimal string in a "Value" attribute. Each element reader steps through a
 * node's children in a fixed order with FirstChild and NextSibling, so the element order in the
 * XML must match the order of the assignments. List readers loop over ChildNodes and call the
 * matching element reader once per child, which keeps document order. Failures are handled three
 * ways: some readers let the exception rise, some return the entries parsed so far, and some store
 * the exception message in ClassDLMS.resMessage and return null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    internal partial class ParseXML
    {

        /// <summary>
        /// Each child holds a time element first and a date element second. They are merged into
        /// one CustomDateTime, with year, month, day of month and day of week from the date and
        /// hour, minute and second from the time. There is no try block, so a missing sibling or a
        /// bad value aborts the whole list with an exception.
        /// </summary>
        private static object XmlToListCustomDateTime(XmlNode Child)
        {
            List<CustomDateTime> tList = new List<CustomDateTime>();
            foreach (XmlNode node in Child.ChildNodes)
            {
                // The time comes before the date in the XML; swapping these two reads would hand
                // the date element to CustomTime.Parse.
                XmlNode node2 = node.FirstChild;
                CustomTime time = XmlToCustomTime(node2);
                CustomDate date = XmlToCustomDate(node2.NextSibling);
                CustomDateTime item = new CustomDateTime(date.Year, date.Month, date.DayofMonth, date.DayofWeek, time.Hour, time.Minute, time.Second);
                tList.Add(item);
            }
            return tList;
        }

        private static CustomDate XmlToCustomDate(XmlNode xmlNode)
        {
            // Only the raw Value text is passed on, and all validation is left to
            // CustomDate.Parse. The attribute indexer gives null when "Value" is absent, so a
            // missing attribute throws NullReferenceException before parsing starts.
            return CustomDate.Parse(xmlNode.Attributes["Value"].Value);
        }

        private static CustomTime XmlToCustomTime(XmlNode xmlNode)
        {
            // Same pattern as the date reader: the raw Value text goes to CustomTime.Parse, and a
            // missing attribute throws first.
            return CustomTime.Parse(xmlNode.Attributes["Value"].Value);
        }

        /// <summary>
        /// Reads two children in order. The first is a one-byte period code, cast to
        /// OperationPeriod without checking that it is a defined member. The second is a 16-bit
        /// charge, so "00FA" gives 250.
        /// </summary>
        private static object XmlToStandingCharge(XmlNode Child)
        {
            StandingCharge tStru;
            tStru = new StandingCharge();
            XmlNode node = Child.FirstChild;
            tStru.Operation_Period = (OperationPeriod)Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.Charges = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// The element name picks the layout. An "Array" is a flat list of time-of-use prices. A
        /// "Structure" holds a pricing matrix followed by a threshold matrix. Any other name yields
        /// PriceMatrixStore(0), and no children are read.
        /// </summary>
        private static object XmlToPriceMatrixStore(XmlNode Child)
        {
            PriceMatrixStore tStru;

            if (Child.Name == "Array")
            {
                tStru = new PriceMatrixStore();
                // Array form: the type is 1 and both block matrices are null, so consumers find
                // data only in TouPriceMatrix.
                tStru.MatrixType = 1;
                tStru.BlockEnergyThresholdMatrix = null;
                tStru.BlockPricingMatrix = null;

                // The array is sized to the number of children, so five children give five prices,
                // and an empty Array gives a zero-length array rather than null.
                tStru.TouPriceMatrix = new UInt16[Child.ChildNodes.Count];
                XmlNodeList nodeList = Child.ChildNodes;

                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Each price is 16-bit hex: "01F4" gives 500, and anything wider than four hex
                    // digits throws OverflowException.
                    tStru.TouPriceMatrix[i] = Convert.ToUInt16(nodeList[i].Attributes["Value"].Value, 16);
                }
            }
            else if (Child.Name == "Structure")
            {
                // Structure form: the code indexes BlockPricingMatrix and
                // BlockEnergyThresholdMatrix directly, so after construction with 2 they must be
                // non-null and hold at least 4 by 9 and 3 by 9 cells, or the first store throws.
                tStru = new PriceMatrixStore(2);
                XmlNode xmlNode = Child.FirstChild;
                XmlNode childNode;

                // The first child of the Structure supplies the pricing values; they fill the
                // matrix row by row, nine per row.
                childNode = xmlNode.FirstChild;

                // When children run out, the null check stops further reads and leaves the
                // remaining cells as they were. Children past the 36th are ignored. With 20
                // children, rows 0 and 1 are filled and row 2 gets columns 0 and 1.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 9; j++)
                    {
                        if (childNode != null)
                        {
                            tStru.BlockPricingMatrix[i, j] = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);
                            childNode = childNode.NextSibling;
                        }

                    }
                }

                // The thresholds come from the Structure's second child. If the Structure has only
                // one child, NextSibling is null and this line throws.
                childNode = xmlNode.NextSibling.FirstChild;

                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 9; j++)
                    {
                        if (childNode != null)
                        {
                            // Thresholds are read as 32-bit values, up to 27 of them, by the same
                            // row-by-row rule; "000186A0" gives 100000.
                            tStru.BlockEnergyThresholdMatrix[i, j] = Convert.ToUInt32(childNode.Attributes["Value"].Value, 16);
                            childNode = childNode.NextSibling;
                        }
                    }
                }
            }
            else
            {
                tStru = new PriceMatrixStore(0);
            }

            return tStru;
        }

        /// <summary>
        /// Reads two 32-bit hex children in order: Free first, then Total.
        /// </summary>
        private static object XmlToDCUInformation(XmlNode Child)
        {
            DCUInformation tStru;
            tStru = new DCUInformation();
            XmlNode node = Child.FirstChild;
            tStru.Free = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.Total = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// Reads two 16-bit hex children in order: Success first, then All.
        /// </summary>
        private static object XmlToCollectDataSchedule(XmlNode Child)
        {
            CollectDataSchedule tStru;
            tStru = new CollectDataSchedule();
            XmlNode node = Child.FirstChild;
            tStru.Success = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.All = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// Any exception ends parsing but keeps what was read. The entries before the failing one
        /// are returned, and the failing entry is dropped because the throw happens before Add.
        /// With a bad third element the caller gets a list of two and no error signal.
        /// </summary>
        private static object XmlToGprsCommunicationStatistics(XmlNode Child)
        {
            List<GprsCommunicationStatistics> tArray = new List<GprsCommunicationStatistics>();

            try
            {
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToGprsCommunicationStatistic(aNode));
                }
                return tArray;
            }
            catch
            {
                return tArray;
            }
        }

        /// <summary>
        /// Reads five children in fixed order: a one-byte sign followed by four unsigned 32-bit
        /// counters. A missing child makes NextSibling null and throws, and the list reader above
        /// catches that.
        /// </summary>
        private static GprsCommunicationStatistics XmlToGprsCommunicationStatistic(XmlNode aNode)
        {
            GprsCommunicationStatistics tStru;
            tStru = new GprsCommunicationStatistics();
            XmlNode node = aNode.FirstChild;
            tStru.DataSign = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.GprsDownFlux = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.GprsUpFlux = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.TotalDailCount = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.SuccessDailCount = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// Same partial-result behavior as the GPRS statistics list: parsing stops at the first bad
        /// entry and the earlier entries are returned.
        /// </summary>
        private static object XmlToScheduleTableEntryArray(XmlNode Child)
        {
            List<ScheduleTableEntry> tArray = new List<ScheduleTableEntry>();

            try
            {
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToScheduleTableEntry(aNode));
                }
                return tArray;
            }
            catch
            {
                return tArray;
            }
        }

        /// <summary>
        /// Reads ten children in fixed order. The script logical name, switch time, weekday and
        /// special-day fields and both dates are stored as the raw Value text without conversion.
        /// </summary>
        private static ScheduleTableEntry XmlToScheduleTableEntry(XmlNode aNode)
        {
            ScheduleTableEntry tStru;
            tStru = new ScheduleTableEntry();
            XmlNode node = aNode.FirstChild;
            tStru.Index = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // Only the exact text "01" enables the entry. "1", "0001" and "FF" all give false, so
            // the producer must write a two-digit value.
            tStru.Enable = node.Attributes["Value"].Value == "01" ? true : false;
            node = node.NextSibling;
            tStru.ScriptLogicName = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.ScriptSelector = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.SwitchTime = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.ValidityWindow = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.ExecWeekdays = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.ExecSpecdays = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.BeginDate = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.EndDate = node.Attributes["Value"].Value;
            return tStru;
        }

        /// <summary>
        /// Unlike the lists above, a failure discards everything parsed so far, and the caller
        /// receives null instead of a partial list. An empty element gives an empty list, not null.
        /// </summary>
        private static object XmlToMacListPhyCommType(XmlNode Child)
        {
            try
            {
                List<MacListPhyCommElement> tArray = new List<MacListPhyCommElement>();
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToMacListPhyCommElement(aNode));
                }
                return tArray;
            }
            catch (Exception ex)
            {
                // Only the message text is kept; the exception object itself is not passed on.
                ClassDLMS.resMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Reads nine children: an identifier kept as text, then eight signed bytes.
        /// Convert.ToSByte with base 16 reads two's complement, so "FF" becomes -1 and "80" becomes
        /// -128. A value longer than two hex digits throws OverflowException.
        /// </summary>
        private static MacListPhyCommElement XmlToMacListPhyCommElement(XmlNode anode)
        {
            MacListPhyCommElement tStru;
            tStru = new MacListPhyCommElement();
            XmlNode node = anode.FirstChild;
            tStru.PhyCommEui = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.PhyCommTxPwr = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.PhyCommTxCod = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.PhyCommRxCod = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.PhyCommRxMvi = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.PhyCommSnr = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.PhyCommTxPwrMod = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.PhyCommTxCodMod = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.PhyCommRxCodMod = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// Follows the same null-on-failure rule as the PHY communication list, with the message
        /// left in ClassDLMS.resMessage.
        /// </summary>
        private static object XmlToMacListAvailableSwitchesType(XmlNode Child)
        {
            try
            {
                List<MacListAvailableSwitchesElement> tArray = new List<MacListAvailableSwitchesElement>();
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToMacListAvailableSwitchesElement(aNode));
                }
                return tArray;
            }
            catch (Exception ex)
            {
                ClassDLMS.resMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Reads five children: SlistEntrySna kept as text, a signed 16-bit Lsid where "FFFF" reads
        /// as -1, and three signed bytes.
        /// </summary>
        private static MacListAvailableSwitchesElement XmlToMacListAvailableSwitchesElement(XmlNode anode)
        {
            MacListAvailableSwitchesElement tStru;
            tStru = new MacListAvailableSwitchesElement();
            XmlNode node = anode.FirstChild;
            tStru.SlistEntrySna = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.SlistEntryLsid = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.SlistEntryLevel = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.SlistEntryRssi = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.SlistEntryRxSNR = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// Follows the same null-on-failure rule, with the message in ClassDLMS.resMessage.
        /// </summary>
        private static object XmlToMacListDirectTableType(XmlNode Child)
        {
            try
            {
                List<MacListDirectTableElement> tArray = new List<MacListDirectTableElement>();
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToMacListDirectTableElement(aNode));
                }
                return tArray;
            }
            catch (Exception ex)
            {
                ClassDLMS.resMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Reads seven children. The source side gives Sid and Lnid as signed 16-bit values and
        /// Lcid as a signed byte. The destination side follows in the same order. DconnEntryDid
        /// comes last and is kept as text.
        /// </summary>
        private static MacListDirectTableElement XmlToMacListDirectTableElement(XmlNode anode)
        {
            MacListDirectTableElement tStru;
            tStru = new MacListDirectTableElement();
            XmlNode node = anode.FirstChild;
            tStru.DconnEntrySrcSid = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.DconnEntrySrcLnid = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.DconnEntrySrcLcid = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.DconnEntryDstSid = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.DconnEntryDstLnid = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.DconnEntryDstLcid = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.DconnEntryDid = node.Attributes["Value"].Value;
            return tStru;
        }

        /// <summary>
        /// Reads three children: a 16-bit class id, the logical name as raw text, and an attribute
        /// index as a signed byte, so hex "80" through "FF" give negative indexes.
        /// </summary>
        private static array_object_definition XmlToarray_object_definition(XmlNode anode)
        {
            array_object_definition tStru;
            tStru = new array_object_definition();
            XmlNode node = anode.FirstChild;
            tStru.class_id = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.logical_name = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.attribute_index = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// The second child is itself a structure. It is passed whole to the object definition
        /// reader, which reads that node's own three children, so the XML nesting must match.
        /// </summary>
        private static array_object_list_definition XmlToarray_object_list_definition(XmlNode anode)
        {
            array_object_list_definition tStru;
            tStru = new array_object_list_definition();

            XmlNode node = anode.FirstChild;
            tStru.array_object_id = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.array_object_list_element = XmlToarray_object_definition(node);

            return tStru;
        }

        /// <summary>
        /// This list follows the null-on-failure rule, with the message in ClassDLMS.resMessage.
        /// </summary>
        private static object XmlToListarray_object_list_definition(XmlNode Child)
        {
            try
            {
                List<array_object_list_definition> tArray = new List<array_object_list_definition>();
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToarray_object_list_definition(aNode));
                }
                return tArray;
            }
            catch (Exception ex)
            {
                ClassDLMS.resMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The count comes from the element's own Qty attribute in hex, not from the number of
        /// children, so "0A" reads exactly ten children. If fewer exist, node becomes null and the
        /// next read throws. Extra children are ignored, and "00" yields an empty list.
        /// </summary>
        private static object XmlToSbyteArray(XmlNode Child)
        {
            List<sbyte> tArray = new List<sbyte>();
            int qty = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode node = Child.FirstChild;
            for (int i = 0; i < qty; i++)
            {
                // Each value is a signed byte read as two's complement, so "F6" gives -10.
                tArray.Add(Convert.ToSByte(node.Attributes["Value"].Value, 16));
                node = node.NextSibling;
            }

            return tArray;
        }

        /// <summary>
        /// This list follows the null-on-failure rule, with the message in ClassDLMS.resMessage.
        /// </summary>
        private static object XmlToMacListMulticastEntriesType(XmlNode Child)
        {
            try
            {
                List<MacListMulticastEntriesElement> tArray = new List<MacListMulticastEntriesElement>();
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToMacListMulticastEntriesElement(aNode));
                }
                return tArray;
            }
            catch (Exception ex)
            {
                ClassDLMS.resMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Reads two signed 16-bit hex children: Lcid first, then the member count.
        /// </summary>
        private static MacListMulticastEntriesElement XmlToMacListMulticastEntriesElement(XmlNode anode)
        {
            MacListMulticastEntriesElement tStru;
            tStru = new MacListMulticastEntriesElement();
            XmlNode node = anode.FirstChild;
            tStru.McastEntryLcid = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.McastEntryMembers = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// This list follows the null-on-failure rule. A bad value among the first five fields
        /// throws out of the element reader and lands here. Bad RF fields are absorbed inside the
        /// element reader and do not reach this catch.
        /// </summary>
        private static object XmlToMeterConnectInfos(XmlNode Child)
        {
            try
            {
                List<MeterConnectInfo> tArray = new List<MeterConnectInfo>();
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    tArray.Add(XmlToMeterConnectInfo(aNode));
                }
                return tArray;
            }
            catch (Exception ex)
            {
                ClassDLMS.resMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The five leading counters are read outside any try, so a problem there fails the element
        /// and, through the list reader, the whole list.
        /// </summary>
        private static MeterConnectInfo XmlToMeterConnectInfo(XmlNode Child)
        {
            MeterConnectInfo tStru;
            tStru = new MeterConnectInfo();
            XmlNode node = Child.FirstChild;
            tStru.sap_id = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.cas_successt = Convert.ToInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.cas_all = Convert.ToInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.dcu_success = Convert.ToInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.dcu_all = Convert.ToInt32(node.Attributes["Value"].Value, 16);

            // The RF statistics are optional. If any of the 17 following children is missing or
            // malformed, the catch sets all 17 to 0, including those read before the failure. An
            // element with only the five counters therefore yields zero RF values instead of an
            // error.
            try
            {
                node = node.NextSibling;
                // The signal values are signed bytes read as two's complement, so "C4" becomes
                // -60. The totals use Int32, where "FFFFFFFF" gives -1.
                tStru.RF_Up_rssi = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Up_rssi_min = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Up_rssi_max = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Up_rssi_total = Convert.ToInt32(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Up_snr = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Up_snr_min = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Up_snr_max = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Up_snr_total = Convert.ToInt32(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_rssi = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_rssi_min = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_rssi_max = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_rssi_total = Convert.ToInt32(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_snr = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_snr_min = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_snr_max = Convert.ToSByte(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                tStru.RF_Down_snr_total = Convert.ToInt32(node.Attributes["Value"].Value, 16);

                node = node.NextSibling;
                // The last field is read as unsigned 16-bit, unlike the signed fields before it.
                tStru.RF_Communication_times = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            }
            catch
            {
                tStru.RF_Up_rssi = 0;
                tStru.RF_Up_rssi_min = 0;
                tStru.RF_Up_rssi_max = 0;
                tStru.RF_Up_rssi_total = 0;
                tStru.RF_Up_snr = 0;
                tStru.RF_Up_snr_min = 0;
                tStru.RF_Up_snr_max = 0;
                tStru.RF_Up_snr_total = 0;
                tStru.RF_Down_rssi = 0;
                tStru.RF_Down_rssi_min = 0;
                tStru.RF_Down_rssi_max = 0;
                tStru.RF_Down_rssi_total = 0;
                tStru.RF_Down_snr = 0;
                tStru.RF_Down_snr_min = 0;
                tStru.RF_Down_snr_max = 0;
                tStru.RF_Down_snr_total = 0;
                tStru.RF_Communication_times = 0;
            }
            return tStru;
        }

        /// <summary>
        /// Reads four children: a one-byte channel, the address kept as raw Value text, then port
        /// and heartbeat time as 16-bit hex, so "1F90" gives port 8080.
        /// </summary>
        private static object XmlToGprsCommunicationParameter(XmlNode Child)
        {
            GprsCommunicationParameter tStru;
            tStru = new GprsCommunicationParameter();
            XmlNode node = Child.FirstChild;
            tStru.Chinnal = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.Mast_station_IP_address = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.Mast_station_port = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.Heart_beat_time = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            return tStru;
        }
        /// <summary>
        /// There is no try block, so one bad action set aborts the list with an exception.
        /// </summary>
        private static object XmlToActionSetArray(XmlNode Child)
        {
            List<ActionSet> tArray = new List<ActionSet>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                tArray.Add(XmlToActionSet(aNode));
            }

            return tArray;
        }

        /// <summary>
        /// Each set has two items read by the same reader: the first child becomes UpAction and the
        /// second DownAction. A set with one child gives a null node for the second read.
        /// </summary>
        private static ActionSet XmlToActionSet(XmlNode anode)
        {
            ActionSet tStru;
            tStru = new ActionSet();
            XmlNode node = anode.FirstChild;
            tStru.UpAction = XmlToActionItem(node);
            node = node.NextSibling;
            tStru.DownAction = XmlToActionItem(node);

            return tStru;
        }

        /// <summary>
        /// There is no try block, so the first malformed script aborts the list.
        /// </summary>
        private static object XmlToScriptDescriptions(XmlNode Child)
        {
            List<ScriptDescription> tArray = new List<ScriptDescription>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                tArray.Add(XmlToScriptDescription(aNode));
            }
            return tArray;
        }

        /// <summary>
        /// The first child is the script id. The second child is a container whose children each
        /// describe one action with five elements.
        /// </summary>
        private static ScriptDescription XmlToScriptDescription(XmlNode anode)
        {
            ScriptDescription tStru;
            tStru = new ScriptDescription();

            XmlNode node = anode.FirstChild;
            tStru.ScriptId = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            // The list is created before the loop, so a script with no actions gets an empty list
            // rather than null.
            tStru.ActionSpecifications = new List<ActionSpecification>();
            node = node.NextSibling;
            foreach (XmlNode childnode in node.ChildNodes)
            {
                ActionSpecification item;
                item = new ActionSpecification();
                XmlNode inode = childnode.FirstChild;
                item.ServiceId = Convert.ToByte(inode.Attributes["Value"].Value, 16);
                inode = inode.NextSibling;
                item.ClassId = Convert.ToUInt16(inode.Attributes["Value"].Value, 16);
                inode = inode.NextSibling;
                item.Obis = inode.Attributes["Value"].Value;
                inode = inode.NextSibling;
                item.Index = Convert.ToByte(inode.Attributes["Value"].Value, 16);
                inode = inode.NextSibling;
                // The parameter type comes from the fifth element's name, not its Value. The name
                // is matched case-insensitively against RegisterType, and a name that is not a
                // member throws ArgumentException.
                item.ParameterType = (RegisterType)Enum.Parse(typeof(RegisterType), inode.Name, true);
                // Parameter is skipped for NullData, so such elements need no Value attribute. For
                // every other type, the Value text is stored unconverted.
                if (item.ParameterType != RegisterType.NullData)
                {
                    item.Parameter = inode.Attributes["Value"].Value;
                }
                tStru.ActionSpecifications.Add(item);
            }
            return tStru;
        }

        /// <summary>
        /// There is no try block, so an exception from any option propagates to the caller.
        /// </summary>
        private static object XmlToIpOptions(XmlNode Child)
        {
            List<IpOptionElement> tArray = new List<IpOptionElement>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                tArray.Add(XmlToIpOptionElement(aNode));
            }
            return tArray;
        }

        /// <summary>
        /// Type and Length are bytes, and Data is kept as raw text. Length is stored as given and
        /// does not limit how much Data is read.
        /// </summary>
        private static IpOptionElement XmlToIpOptionElement(XmlNode aNode)
        {
            IpOptionElement tStru;
            tStru = new IpOptionElement();

            XmlNode node = aNode.FirstChild;
            tStru.Type = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.Length = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.Data = node.Attributes["Value"].Value;
            return tStru;
        }

        /// <summary>
        /// There is no try block, so one bad option aborts the list.
        /// </summary>
        private static object XmlToLCP_options(XmlNode Child)
        {
            List<LCP_options_type_element> tArray = new List<LCP_options_type_element>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                tArray.Add(XmlToLCP_options_type_element(aNode));
            }
            return tArray;
        }

        /// <summary>
        /// The option type byte is cast to the enum without validation. The switch then picks which
        /// data field to fill and how to parse the third child. Length is stored but plays no part
        /// in that choice.
        /// </summary>
        private static LCP_options_type_element XmlToLCP_options_type_element(XmlNode aNode)
        {
            LCP_options_type_element tStru;
            tStru = new LCP_options_type_element();
            XmlNode node = aNode.FirstChild;
            tStru.LCP_Option_Type = (Enum_PPPSetup_LCP_Option_Type)Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.LCP_Option_Length = Convert.ToByte(node.Attributes["Value"].Value, 16);
            // Only one data field is filled per option, and the others keep their defaults, so
            // readers must check LCP_Option_Type to know which field is valid.
            switch (tStru.LCP_Option_Type)
            {
                case Enum_PPPSetup_LCP_Option_Type.e13_Callback:
                    node = node.NextSibling;
                    tStru.LCP_Option_Data_Callback = XmlToLCP_options_type_element_Callback(node);
                    break;
                case Enum_PPPSetup_LCP_Option_Type.e7_Protocol_Field_Compression:
                case Enum_PPPSetup_LCP_Option_Type.e8_Address_and_Control_Field_Compression:
                    node = node.NextSibling;
                    // Any nonzero byte is true: "01" and "02" both give true, and only "00" gives
                    // false.
                    tStru.LCP_Option_Data_Bool = Convert.ToBoolean(Convert.ToByte(node.Attributes["Value"].Value, 16));
                    break;
                case Enum_PPPSetup_LCP_Option_Type.e2_Async_Control_Character_Map:
                case Enum_PPPSetup_LCP_Option_Type.e5_Magic_Number:
                    node = node.NextSibling;
                    tStru.LCP_Option_Data_UInt32 = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
                    break;
                case Enum_PPPSetup_LCP_Option_Type.e9_FCS_Alternatives:
                    node = node.NextSibling;
                    tStru.LCP_Option_Data_Byte = Convert.ToByte(node.Attributes["Value"].Value, 16);
                    break;
                case Enum_PPPSetup_LCP_Option_Type.e1_Maximum_Receive_Unit:
                case Enum_PPPSetup_LCP_Option_Type.e3_Authentication_Protocol:
                    node = node.NextSibling;
                    tStru.LCP_Option_Data_UInt16 = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
                    break;

                // Unlisted types, including byte values with no enum member, read no data even
                // when a third child exists.
                default:
                    break;
            }
            return tStru;
        }

        /// <summary>
        /// Reads four children: an active flag (any nonzero byte is true), a length byte, an
        /// operation byte, and the message kept as raw text. The length is not compared with the
        /// message.
        /// </summary>
        private static Struct_PPPSetup_LCP_Option_Data_Callback XmlToLCP_options_type_element_Callback(XmlNode aNode)
        {
            Struct_PPPSetup_LCP_Option_Data_Callback tStru;
            tStru = new Struct_PPPSetup_LCP_Option_Data_Callback();

            XmlNode node = aNode.FirstChild;
            tStru.callback_active = Convert.ToBoolean(Convert.ToByte(node.Attributes["Value"].Value, 16));
            node = node.NextSibling;
            tStru.callback_data_length = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.callback_operation = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.callback_message = node.Attributes["Value"].Value;
            return tStru;
        }

        /// <summary>
        /// There is no try block, so an exception from any option propagates.
        /// </summary>
        private static object XmlToIPCP_options(XmlNode Child)
        {
            List<IPCP_options_type_element> tArray = new List<IPCP_options_type_element>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                tArray.Add(XmlToIPCP_options_type_element(aNode));
            }
            return tArray;
        }

        /// <summary>
        /// Same shape as the LCP reader: a type byte cast to the IPCP enum, a length byte, then one
        /// data field chosen by type. Unlisted types read nothing more.
        /// </summary>
        private static IPCP_options_type_element XmlToIPCP_options_type_element(XmlNode aNode)
        {
            IPCP_options_type_element tStru;
            tStru = new IPCP_options_type_element();
            XmlNode node = aNode.FirstChild;
            tStru.IPCP_Option_Type = (Enum_PPPSetup_IPCP_Option_Type)Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.IPCP_Option_Length = Convert.ToByte(node.Attributes["Value"].Value, 16);
            switch (tStru.IPCP_Option_Type)
            {
                case Enum_PPPSetup_IPCP_Option_Type.e20_Preferred_Peer_IP_Addresses:
                    node = node.NextSibling;
                    // For this type the third child is a container of addresses rather than a
                    // single value.
                    tStru.IPCP_Option_Data_Array = XmlToIPCP_options_type_element_Array(node);
                    break;
                case Enum_PPPSetup_IPCP_Option_Type.e21_Grant_Access_Only_to_Pref_Peer_on_List:
                case Enum_PPPSetup_IPCP_Option_Type.e22_Use_Static_IP_Pool:
                    node = node.NextSibling;
                    tStru.IPCP_Option_Data_Bool = Convert.ToBoolean(Convert.ToByte(node.Attributes["Value"].Value, 16));
                    break;
                case Enum_PPPSetup_IPCP_Option_Type.e3_Preferred_Local_IP_Address:
                    node = node.NextSibling;
                    tStru.IPCP_Option_Data_UInt32 = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
                    break;
                case Enum_PPPSetup_IPCP_Option_Type.e2_IP_Compression_Protocol:
                    node = node.NextSibling;
                    tStru.IPCP_Option_Data_UInt16 = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
                    break;

                default:
                    break;
            }
            return tStru;
        }

        /// <summary>
        /// Each child holds one unsigned 32-bit hex value, so "C0A80001" gives 3232235521. An empty
        /// container gives an empty list.
        /// </summary>
        private static List<uint> XmlToIPCP_options_type_element_Array(XmlNode aNode)
        {
            List<uint> tArray = new List<uint>();
            foreach (XmlNode aChildNode in aNode.ChildNodes)
            {
                tArray.Add(Convert.ToUInt32(aChildNode.Attributes["Value"].Value, 16));
            }

            return tArray;
        }

        /// <summary>
        /// Unlike most readers here, this one returns a typed list. There is no try block, so
        /// errors propagate to the caller.
        /// </summary>
        internal static List<object_definition> XmlToListobject_definition(XmlNode Child)
        {
            List<object_definition> tArray = new List<object_definition>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                tArray.Add(XmlTo_object_definition(aNode));
            }
            return tArray;
        }

        /// <summary>
        /// Reads five children in fixed order. The last child is a nested restriction structure
        /// handled by its own reader.
        /// </summary>
        private static object_definition XmlTo_object_definition(XmlNode aNode)
        {
            object_definition tStru;
            tStru = new object_definition();

            XmlNode node = aNode.FirstChild;
            tStru.class_id = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.logical_name = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // The attribute index is a signed byte, so "FF" reads as -1.
            tStru.attribute_index = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.data_index = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.restriction = XmlTo_restriction_element(node);

            return tStru;
        }

        /// <summary>
        /// The type byte decides what follows. Type 0 sets no value and ignores any later children,
        /// type 1 reads a date range, and type 2 reads an entry range.
        /// </summary>
        private static restriction_element XmlTo_restriction_element(XmlNode aNode)
        {
            restriction_element tStru;
            tStru = new restriction_element();

            XmlNode node = aNode.FirstChild;
            tStru.restriction_type = Convert.ToByte(node.Attributes["Value"].Value, 16);
            switch (tStru.restriction_type)
            {
                case 0: tStru.restriction_value = null; break;
                case 1:
                    node = node.NextSibling;
                    tStru.restriction_value = XmlTo_restriction_by_date(node);
                    break;
                case 2:
                    node = node.NextSibling;
                    tStru.restriction_value = XmlTo_restriction_by_entry(node);
                    break;
                // Other types read nothing more and leave restriction_value as it was on the new
                // object.
                default:
                    break;
            }
            return tStru;
        }

        /// <summary>
        /// Both dates stay as raw Value text, and their order or format is not checked.
        /// </summary>
        private static restriction_by_date XmlTo_restriction_by_date(XmlNode aNode)
        {
            restriction_by_date tStru;
            tStru = new restriction_by_date();

            XmlNode node = aNode.FirstChild;
            tStru.from_date = node.Attributes["Value"].Value;
            node = node.NextSibling;
            tStru.to_date = node.Attributes["Value"].Value;
            return tStru;
        }

        /// <summary>
        /// The bounds are unsigned 32-bit hex values. Every value from "00000000" to "FFFFFFFF"
        /// fits, and the code does not require from_entry to be at most to_entry.
        /// </summary>
        private static restriction_by_entry XmlTo_restriction_by_entry(XmlNode aNode)
        {
            restriction_by_entry tStru;
            tStru = new restriction_by_entry();

            XmlNode node = aNode.FirstChild;
            tStru.from_entry = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            tStru.to_entry = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            return tStru;
        }

        /// <summary>
        /// Builds the list in document order. There is no try block, so an exception from any
        /// element propagates to the caller.
        /// </summary>
        internal static List<protection_parameters_element> XmlToList_protection_parameters_element(XmlNode Child)
        {
            List<protection_parameters_element> tArray = new List<protection_parameters_element>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                tArray.Add(XmlTo_protection_parameters_element(aNode));
            }
            return tArray;
        }
    }

}
