/*
 * Reads and writes an IEC local port setup object (class 19), held as attributes 2 to 9: default
 * mode, default and proposed baud, response time, device address and three password strings.
 * GetRequest reads the attribute chosen by AttributeID into its field. SetRequest writes the field
 * for the current AttributeID, using enum encoding for the four byte attributes and octet-string
 * encoding for the four strings. State lives only in these fields and the inherited AttributeID,
 * so a caller picks the attribute, sets the field when writing, and then calls the method.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 19
    /// </summary>
    public class ClassIECLocalPortSetup : ClassBase
    {
        /// <summary>
        /// Attributes 2 to 5 are single bytes, read by unboxing and written as enum values.
        /// </summary>
        private byte defaultMode;
        private byte defaultBaud;
        private byte propBaud;
        private byte responseTime;
        private string deviceAddr = "";
        /// <summary>
        /// The password attributes 7 to 9 are kept as the text the decoder returns and sent back
        /// unchanged. Unlike the GPRS APN, no octet-string conversion is applied in either
        /// direction.
        /// </summary>
        private string passP1 = "";
        private string passP2 = "";
        private string passW5 = "";
        public byte DefaultMode
        {
            get { return defaultMode; }
            set { defaultMode = value; }
        }
        public byte DefaultBaud
        {
            get { return defaultBaud; }
            set { defaultBaud = value; }
        }
        public byte PropBaud
        {
            get { return propBaud; }
            set { propBaud = value; }
        }
        public byte ResponseTime
        {
            get { return responseTime; }
            set { responseTime = value; }
        }
        public string DeviceAddr
        {
            get { return deviceAddr; }
            set { deviceAddr = value; }
        }
        public string PassP1
        {
            get { return passP1; }
            set { passP1 = value; }
        }
        public string PassP2
        {
            get { return passP2; }
            set { passP2 = value; }
        }
        public string PassW5
        {
            get { return passW5; }
            set { passW5 = value; }
        }


        public ClassIECLocalPortSetup(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 19;
        }

        /// <summary>
        /// Public parameterless constructor. It passes no ClassDLMS to the base class and does not
        /// set classId.
        /// </summary>
        public ClassIECLocalPortSetup()
        {
        }

        public override bool GetRequest()
        {
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance attr = new ObjectInstance();
            attr.CLSID = classId;
            attr.OBISCode = OBISCode;
            attr.AttrID = AttributeID;
            attrList.Add(attr);
            byte invokedPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                // The priority byte gains bit 0x40 only when the association uses the confirmed
                // service.
                invokedPriority = 0xc1;
            }
            else
            {
                invokedPriority = 0x81;
            }
            string strReq = ParseXML.BuildGetRequestNormal(invokedPriority, attr);
            string strResp = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strResp) == false)
            {
                return false;
            }

            Hashtable blockData = new Hashtable();
            Hashtable data = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strResp, attrList, ref blockData) == true)
            {
                data = ClDLMS.ProtocolManager.GetBlockData(blockData, attrList, false);
            }
            else
            {
                data = blockData;
            }

            // A null table after GetBlockData fails the call without setting resMessage.
            if (data == null)
            {
                return false;
            }

            string str;
            string strErrorTitle = "DataAccessError";
            if (data.ContainsKey("Data1") == true)
            {
                if (data["Data1"] == null)
                {
                    return false;
                }
                str = data["Data1"].ToString();
                if (String.Compare(strErrorTitle, 0, str, 0, strErrorTitle.Length, true) == 0)
                {
                    ClassDLMS.resMessage = str;
                    return false;
                }
                // Attribute numbers with no branch leave every field unchanged, and the read still
                // returns true.
                if (attr.AttrID == 1)
                {
                    LogicalName = (string) data["Data1"];
                }
                else if (attr.AttrID == 2)
                {
                    // Attributes 2 to 5 unbox Data1 as byte, so the decoder must return a boxed
                    // byte. The string attributes 6 to 9 are cast to string instead.
                    defaultMode = (byte) data["Data1"];
                }
                else if (attr.AttrID == 3)
                {
                    defaultBaud = (byte) data["Data1"];
                }
                else if (attr.AttrID == 4)
                {
                    propBaud = (byte) data["Data1"];
                }
                else if (attr.AttrID == 5)
                {
                    responseTime = (byte) data["Data1"];
                }
                else if (attr.AttrID == 6)
                {
                    deviceAddr = (string) data["Data1"];
                }
                else if (attr.AttrID == 7)
                {
                    passP1 = (string) data["Data1"];
                }
                else if (attr.AttrID == 8)
                {
                    passP2 = (string) data["Data1"];
                }
                else if (attr.AttrID == 9)
                {
                    passW5 = (string) data["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetIntegerRequest(defaultMode, RegisterType.Enum);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(defaultBaud, RegisterType.Enum);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(propBaud, RegisterType.Enum);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(responseTime, RegisterType.Enum);
            }
            else if (AttributeID == 6)
            {
                // Strings are passed to SetOctectStringRequest exactly as stored, so whatever form
                // GetRequest read them in is what gets written back.
                return SetOctectStringRequest(deviceAddr);
            }
            else if (AttributeID == 7)
            {
                return SetOctectStringRequest(passP1);
            }
            else if (AttributeID == 8)
            {
                return SetOctectStringRequest(passP2);
            }
            else if (AttributeID == 9)
            {
                return SetOctectStringRequest(passW5);
            }
            else
            {
                // Attribute 1 and unknown numbers are refused with a message.
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }
    }
}
