/*
 * Models an M-Bus master port setup object that has a logical name and one communication speed
 * attribute. GetRequest reads attribute 1 or 2 from the meter with the same request, parse and
 * "Data1" steps as ClassMBusClient.GetRequest, and SetRequest writes the speed back. OBISCode and
 * AttributeID must be set before either call.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassMBusMasterPortSetup : ClassBase
    {
        public ClassMBusMasterPortSetup(ClassDLMS dlms)
            : base(dlms)
        {
            // classId is fixed at 74 and is sent as the CLSID of every get request.
            classId = 74;
        }

        internal ClassMBusMasterPortSetup()
        {
        }


        /// <summary>
        /// Holds BaudrateEnum value 0 until it is read or assigned; SetRequest for attribute 2
        /// sends whatever it holds.
        /// </summary>
        private BaudrateEnum commSpeed = 0;
        public BaudrateEnum CommSpeed
        {
            get { return commSpeed; }
            set { commSpeed = value; }
        }

        /// <summary>
        /// Returns false on a failed exchange, a null table, a missing or null "Data1", or text
        /// starting with DataAccessError. Otherwise it stores the value for attribute 1 or 2, and
        /// it returns true for other IDs without changing anything.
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
                    // "Data1" must hold a boxed byte. It is unboxed first and then converted, so a
                    // number with no named BaudrateEnum member is kept as a plain number.
                    commSpeed = (BaudrateEnum)(byte)tableBlockResData["Data1"];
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
        /// Only attribute 2 can be written, and it is sent as an Enum; any other AttributeID
        /// returns false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetIntegerRequest(commSpeed, RegisterType.Enum);
            }
            return false;
        }
    }
}
