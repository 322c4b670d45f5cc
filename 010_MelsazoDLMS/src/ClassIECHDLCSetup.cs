/*
 * Reads and writes an IEC HDLC setup object, held as attributes 2 to 9: communication speed,
 * transmit and receive window sizes, transmit and receive maximum information field lengths,
 * inter-octet and inactivity timeouts, and device address. GetRequest fetches the attribute chosen
 * by AttributeID and unboxes Data1 of the reply into its field. SetRequest writes that field back
 * with a fixed DLMS type for each attribute. Each field keeps its previous value until a
 * successful read of that attribute, and each write sends only the one field for the current
 * AttributeID.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 23
    /// </summary>
    public class ClassIECHDLCSetup : ClassBase
    {
        /// <summary>
        /// Attribute 2; it is sent with RegisterType.Enum rather than as a plain number.
        /// </summary>
        private byte commSpeed;
        /// <summary>
        /// Attributes 3 and 4 are single bytes written as unsigned. The fields below, attributes 5
        /// to 9, are 16-bit and written as long-unsigned.
        /// </summary>
        private byte windowSizeTransmit;
        private byte windowSizeReceive;
        private UInt16 maxInfoFieldLengthTransmit;
        private UInt16 maxInfoFieldLengthReceive;
        private UInt16 interOctetTimeOut;
        private UInt16 inactivityTimeOut;
        private UInt16 deviceAddress;

        public byte CommSpeed
        {
            get { return commSpeed; }
            set { commSpeed = value; }
        }
        public byte WindowSizeTransmit
        {
            get { return windowSizeTransmit; }
            set { windowSizeTransmit = value; }
        }
        public byte WindowSizeReceive
        {
            get { return windowSizeReceive; }
            set { windowSizeReceive = value; }
        }
        public UInt16 MaxInfoFieldLengthTransmit
        {
            get { return maxInfoFieldLengthTransmit; }
            set { maxInfoFieldLengthTransmit = value; }
        }
        public UInt16 MaxInfoFieldLengthReceive
        {
            get { return maxInfoFieldLengthReceive; }
            set { maxInfoFieldLengthReceive = value; }
        }
        public UInt16 InterOctetTimeOut
        {
            get { return interOctetTimeOut; }
            set { interOctetTimeOut = value; }
        }
        public UInt16 InactivityTimeOut
        {
            get { return inactivityTimeOut; }
            set { inactivityTimeOut = value; }
        }
        public UInt16 DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        public ClassIECHDLCSetup(ClassDLMS DLMS) : base(DLMS)
        {
            classId = (ushort)CosemClassId.IecHdlcSetup;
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
            // The priority byte gains bit 0x40 only when the association uses the confirmed
            // service.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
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
                // When the parser reports true, the table is routed through GetBlockData before
                // use; otherwise the parsed table is used directly.
                data = ClDLMS.ProtocolManager.GetBlockData(blockData, attrList, false);
            }
            else
            {
                data = blockData;
            }

            if (data == null)
            {
                return false;
            }

            string str;
            string strErrorTitle = "DataAccessError";
            if (data.ContainsKey("Data1") == true)
            {
                // A null Data1 fails quietly, before the error test would call ToString on it.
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
                // Attribute 1 is the logical name held by the base class. Numbers above 9 match no
                // branch, and the read still returns true.
                if (attr.AttrID == 1)
                {
                    LogicalName = (string) data["Data1"];
                }
                else if (attr.AttrID == 2)
                {
                    // Direct unboxing needs the decoder to return exactly a boxed byte for
                    // attributes 2 to 4 and a boxed UInt16 for 5 to 9. Any other boxed type throws
                    // InvalidCastException instead of returning false.
                    commSpeed = (byte) data["Data1"];
                }
                else if (attr.AttrID == 3)
                {
                    windowSizeTransmit = (byte) data["Data1"];
                }
                else if (attr.AttrID == 4)
                {
                    windowSizeReceive = (byte) data["Data1"];
                }
                else if (attr.AttrID == 5)
                {
                    maxInfoFieldLengthTransmit = (UInt16) data["Data1"];
                }
                else if (attr.AttrID == 6)
                {
                    maxInfoFieldLengthReceive = (UInt16) data["Data1"];
                }
                else if (attr.AttrID == 7)
                {
                    interOctetTimeOut = (UInt16) data["Data1"];
                }
                else if (attr.AttrID == 8)
                {
                    inactivityTimeOut = (UInt16) data["Data1"];
                }
                else if (attr.AttrID == 9)
                {
                    deviceAddress = (UInt16) data["Data1"];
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
        /// Writes only the field for the current AttributeID, so the caller sets that field first.
        /// Nothing is read back after the write.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                // Speed is encoded as an enum, unlike the numeric window and length attributes
                // below.
                return SetIntegerRequest(commSpeed, RegisterType.Enum);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(windowSizeTransmit, RegisterType.Unsigned);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(windowSizeReceive, RegisterType.Unsigned);
            }
            else if (AttributeID == 5)
            {
                // Attributes 5 to 9 all use long-unsigned, the 16-bit unsigned type that matches
                // their UInt16 fields.
                return SetIntegerRequest(maxInfoFieldLengthTransmit, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(maxInfoFieldLengthReceive, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 7)
            {
                return SetIntegerRequest(interOctetTimeOut, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 8)
            {
                return SetIntegerRequest(inactivityTimeOut, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 9)
            {
                return SetIntegerRequest(deviceAddress, RegisterType.LongUnsigned);
            }
            else
            {
                // Attribute 1 and unknown numbers are refused here with a message, whereas the
                // read path accepts them.
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }
    }
}
