/*
 * Mirrors four 16-bit counters, attributes 2 to 5, of a meter object whose class id comes from
 * CosemClassId.Prime_Plc_Physical_Layer_Counters_Class. GetRequest performs a normal get for
 * AttributeID through ClDLMS.ProtocolManager. It reads the returned "Data1" value as hexadecimal
 * text into the matching counter, or stores the logical name for attribute 1. SetRequest writes a
 * counter back as a LongUnsigned value, and Reset calls ActionDataWithInteger0 for method 1.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassPrimePlcPhysicalLayerCounters : ClassBase
    {
        /// <summary>
        /// Counters start at 0 and change only through GetRequest or the setters.
        /// </summary>
        private UInt16 phyStatsCrcIncorrectCount;
        private UInt16 phyStatsCrcFailCount;
        private UInt16 phyStatsTxDropCount;
        private UInt16 phyStatsRxDropCount;

        //Class Attribute group start
        public UInt16 PhyStatsCrcIncorrectCount
        {
            get { return phyStatsCrcIncorrectCount; }
            set { phyStatsCrcIncorrectCount = value; }
        }
        public UInt16 PhyStatsCrcFailCount
        {
            get { return phyStatsCrcFailCount; }
            set { phyStatsCrcFailCount = value; }
        }
        public UInt16 PhyStatsTxDropCount
        {
            get { return phyStatsTxDropCount; }
            set { phyStatsTxDropCount = value; }
        }
        public UInt16 PhyStatsRxDropCount
        {
            get { return phyStatsRxDropCount; }
            set { phyStatsRxDropCount = value; }
        }

        /// <summary>
        /// Internal constructor that neither takes a ClassDLMS nor assigns classId.
        /// </summary>
        internal ClassPrimePlcPhysicalLayerCounters()
            : base()
        {
        }

        public ClassPrimePlcPhysicalLayerCounters(ClassDLMS cDlms)
            : base(cDlms)
        {
            // The enum value is cast to ushort to fit classId, which is copied into each get
            // instance.
            classId = (ushort)CosemClassId.Prime_Plc_Physical_Layer_Counters_Class;
        }

        /// <summary>
        /// the function sends a Request type 1, normal, get request to the meter.
        /// Then it saves the object to its own attributes.
        /// In case of a Block Get, the code requests more blocks
        /// </summary>
        /// <returns>True / False</returns>
        public override bool GetRequest()
        {
            List<ObjectInstance> returnObjs = new List<ObjectInstance>();

            ObjectInstance instance = new ObjectInstance();
            instance.CLSID = classId;
            instance.OBISCode = OBISCode;
            instance.AttrID = AttributeID;

            returnObjs.Add(instance);
            byte invokeId;
            // Invoke byte 193 or 129, which differ by 64, depending on ConfirmService.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            string requestMessage = ParseXML.BuildGetRequestNormal(invokeId, instance);
            string responseMessage = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestMessage, ref responseMessage))
            {
                return false;
            }
            Hashtable table = new Hashtable();
            Hashtable newTable = new Hashtable();
            // A true result from ParseXmlToData routes the table through GetBlockData; otherwise
            // the parsed table is used directly.
            if (ParseXML.ParseXmlToData(ref responseMessage, returnObjs, ref table))
            {
                newTable = ClDLMS.ProtocolManager.GetBlockData(table, returnObjs, false);
            }
            else
            {
                newTable = table;
            }
            if (newTable == null)
            {
                return false;
            }
            string responseText;
            string errText = "DataAccessError";
            if (newTable.ContainsKey("Data1"))
            {
                if (newTable["Data1"] == null)
                {
                    return false;
                }
                responseText = newTable["Data1"].ToString();
                // Matches any reply beginning with "DataAccessError", ignoring case, and keeps
                // that text in ClassDLMS.resMessage.
                if (String.Compare(errText, 0, responseText, 0, errText.Length, true) == 0)
                {
                    ClassDLMS.resMessage = responseText;
                    return false;
                }
                // AttrID 6 or more passes these checks, stores nothing and returns true.
                if (instance.AttrID == 1)
                {
                    LogicalName = (string)newTable["Data1"];
                }
                else if (instance.AttrID == 2)
                {
                    // The value is parsed through its text as hexadecimal, so "001A" gives 26 and
                    // "FFFF" gives 65535. Non-hex text throws FormatException, and anything above
                    // FFFF throws OverflowException.
                    phyStatsCrcIncorrectCount = System.Convert.ToUInt16(newTable["Data1"].ToString(), 16);
                }
                else if (instance.AttrID == 3)
                {
                    phyStatsCrcFailCount = System.Convert.ToUInt16(newTable["Data1"].ToString(), 16);
                }
                else if (instance.AttrID == 4)
                {
                    phyStatsTxDropCount = System.Convert.ToUInt16(newTable["Data1"].ToString(), 16);
                }
                else if (instance.AttrID == 5)
                {
                    phyStatsRxDropCount = System.Convert.ToUInt16(newTable["Data1"].ToString(), 16);
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The function build a Set Request basing on the class' attributes
        /// </summary>
        /// <returns>False/True</returns>
        public override bool SetRequest()
        {
            // Attributes other than 2 to 5 return false with no message and no request.
            if (AttributeID == 2)
            {
                return SetIntegerRequest(phyStatsCrcIncorrectCount, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(phyStatsCrcFailCount, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(phyStatsTxDropCount, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(phyStatsRxDropCount, RegisterType.LongUnsigned);
            }
            return false;
        }

        /// <summary>
        /// Runs method 1 through ActionDataWithInteger0, whatever AttributeID holds.
        /// </summary>
        public bool Reset()
        {
            return ActionDataWithInteger0(1);          
        }
    }
}
