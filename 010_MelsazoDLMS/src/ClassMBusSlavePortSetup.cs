/*
 * Models an M-Bus slave port setup object with a default baud rate, available baud rate, address
 * state and bus address. GetRequest reads the attribute selected by AttributeID into its field,
 * using the same request, parse and "Data1" checks as the other classes here. SetRequest writes
 * attributes 2 to 5 back with the base-class setter. OBISCode and AttributeID must be set first.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassMBusSlavePortSetup : ClassBase
    {
        public ClassMBusSlavePortSetup(ClassDLMS dlms)
            : base(dlms)
        {
            // classId is fixed at 25 and is sent as the CLSID of every get request.
            classId = 25;
        }

        internal ClassMBusSlavePortSetup()
        {
        }


        private BaudrateEnum defaultBaudrate = 0;
        public BaudrateEnum DefaultBaudrate
        {
            get { return defaultBaudrate; }
            set { defaultBaudrate = value; }
        }

        /// <summary>
        /// Holds a single BaudrateEnum value, read and written the same way as defaultBaudrate.
        /// </summary>
        private BaudrateEnum availBaudrate = 0;
        public BaudrateEnum AvailBaudrate
        {
            get { return availBaudrate; }
            set { availBaudrate = value; }
        }

        /// <summary>
        /// Held as a byte, but SetRequest writes it as RegisterType.Enum; busAddress, by contrast,
        /// is written as Unsigned.
        /// </summary>
        private byte addrState = 0;
        public byte AddrState
        {
            get { return addrState; }
            set { addrState = value; }
        }

        private byte busAddress = 0;
        public byte BusAddress
        {
            get { return busAddress; }
            set { busAddress = value; }
        }

        /// <summary>
        /// Fails on a failed exchange, a null table, a missing or null "Data1", or text starting
        /// with DataAccessError (the text then goes to the shared resMessage). Otherwise it stores
        /// the value for attributes 1 to 5, and it returns true unchanged for any other ID.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectsInfo = new List<ObjectInstance>();
            ObjectInstance objectData = new ObjectInstance();

            objectData.CLSID = classId;
            objectData.OBISCode = this.OBISCode;
            objectData.AttrID = AttributeID;

            objectsInfo.Add(objectData);

            byte invokeIDandPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                // DLMS_SERVICE_CLASS.CONFIRMED | ClDLMSManager.AppControlParam.Priority
                invokeIDandPriority = (byte)(0xC0 | 0x01);
            }
            else
            {
                // DLMS_SERVICE_CLASS.UNCONFIRMED | ClDLMSManager.g_Priority
                invokeIDandPriority = (byte)(0x80 | 0x01);
            }

            string strReq = ParseXML.BuildGetRequestNormal(invokeIDandPriority, objectData);
            string strRes = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                return false;

            Hashtable tableResponseData = new Hashtable();
            Hashtable tableBlockResData = new Hashtable();

            if (ParseXML.ParseXmlToData(ref strRes, objectsInfo, ref tableResponseData))
            {
                tableBlockResData = ClDLMS.ProtocolManager.GetBlockData(tableResponseData, objectsInfo, false);
            }
            else
            {
                tableBlockResData = tableResponseData;
            }

            if (tableBlockResData == null)
                return false;

            string tmpStr;
            string DataAccessErrorStr = "DataAccessError";

            if (tableBlockResData.ContainsKey("Data1"))
            {
                if (tableBlockResData["Data1"] == null)
                    return false;

                tmpStr = tableBlockResData["Data1"].ToString();

                if (0 == string.Compare(DataAccessErrorStr, 0, tmpStr, 0, DataAccessErrorStr.Length, true))
                {
                    ClassDLMS.resMessage = tmpStr;
                    return false;
                }
                else if (objectData.AttrID == 1) // Logical Name
                {
                    LogicalName = (string)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 2)
                {
                    // Attributes 2 and 3 must come back as boxed bytes; they are unboxed and then
                    // converted to BaudrateEnum. Any other boxed type throws InvalidCastException.
                    defaultBaudrate = (BaudrateEnum)(byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 3)
                {
                    availBaudrate = (BaudrateEnum)(byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 4)
                {
                    addrState = (byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 5)
                {
                    busAddress = (byte)tableBlockResData["Data1"];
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
        /// Attributes 2 to 4 are sent as Enum and attribute 5 as Unsigned. Attribute 1 and any
        /// other ID return false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetIntegerRequest(defaultBaudrate, RegisterType.Enum);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(availBaudrate, RegisterType.Enum);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(addrState, RegisterType.Enum);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(busAddress, RegisterType.Unsigned);
            }
            return false;
        }
    }
}
