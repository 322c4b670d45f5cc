/*
 * Reads and writes the attributes of a PRIME PLC application identification object: a firmware
 * version string and two 16-bit ids. The caller picks OBISCode and AttributeID. GetRequest pulls
 * that one attribute into its field, and SetRequest sends the field's current value. Both use
 * ClDLMS for the XML exchange with the meter and report problems as false.
 */
using System;



using System.Windows.Forms;

using System.Collections;

using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Class ID : 86
    /// </summary>
    public class ClassPrimePlcApplicationIdentification : ClassBase
    {
        private string firmwareVersion;
        private UInt16 vendorId;
        private UInt16 productId;

        public string FirmwareVersion { get => firmwareVersion; set => firmwareVersion = value; }
        public ushort VendorId { get => vendorId; set => vendorId = value; }
        public ushort ProductId { get => productId; set => productId = value; }

        /// <summary>
        /// Leaves classId unassigned, unlike the public constructor.
        /// </summary>
        internal ClassPrimePlcApplicationIdentification()
        {
        }
        public ClassPrimePlcApplicationIdentification(ClassDLMS cDlms)
            : base(cDlms)
        {
            classId = (ushort)CosemClassId.Prime_Plc_Application_Identification;
        }

        /// <summary>
        /// Fetches one attribute. It fails with false on a transport error, a null result, a
        /// missing or null "Data1" entry, or a reply starting with "DataAccessError" (checked
        /// case-insensitively).
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            objectList.Add(objectInstance);

            // Normal get request
            Byte invokeIDPrio;

            // 0xC1 adds the confirmed-service bit to the 0x81 high-priority, invoke-id-1 byte.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeIDPrio = 0xC1;
            else
                invokeIDPrio = 0x81;
            String strXml = ParseXML.BuildGetRequestNormal(invokeIDPrio, objectInstance);
            String strResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXml, ref strResponse))
                return false;

            Hashtable hsData = new Hashtable();
            Hashtable hsAllData = new Hashtable();

            if (ParseXML.ParseXmlToData(ref strResponse, objectList, ref hsData))
                hsAllData = ClDLMS.ProtocolManager.GetBlockData(hsData, objectList, false);
            else
                hsAllData = hsData;

            if (hsAllData == null)
                return false;

            String strData;
            string resCode = "DataAccessError";
            if (hsAllData.ContainsKey("Data1"))
            {
                if (hsAllData["Data1"] == null)
                    return false;

                strData = (String)hsAllData["Data1"].ToString();
                if (String.Compare(resCode, 0, strData, 0, resCode.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;

                }
                if (objectInstance.AttrID == 1)//get logical name
                {
                    LogicalName = (String)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 2)
                {
                    // The firmware version is taken through ToString, so any boxed type is
                    // accepted. The id attributes below are unboxed directly and must arrive as
                    // UInt16.
                    firmwareVersion = (String)hsAllData["Data1"].ToString();
                }
                else if (objectInstance.AttrID == 3)
                {
                    vendorId = (UInt16)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 4)
                {
                    productId = (UInt16)hsAllData["Data1"];                }

            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }


        /// <summary>
        /// Sets the request.
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
            // Attribute 1 and IDs above 4 are not writable here and return false without sending
            // anything.
            if (AttributeID == 2)
            {
                return SetIntegerRequest(firmwareVersion, RegisterType.OctetString);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(vendorId, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(productId, RegisterType.LongUnsigned);
            }            return false;
        }
    }
}
