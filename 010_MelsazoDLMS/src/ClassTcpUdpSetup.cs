/*
 * Reads and writes the attributes of a COSEM object with class id 41. These are a port, an IP
 * reference string, an mss value, a simultaneous-connection count and an inactivity timeout.
 * GetRequest sends one get request for AttributeID and unboxes Data1 into the matching private
 * field. SetRequest encodes that field with the register type matching its width. Both return a
 * bool and report meter errors through ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassTcpUdpSetup : ClassBase
    {

        /// <summary>
        /// Attribute 2, exchanged as a long-unsigned value.
        /// </summary>
        ushort portTcpUdp;

        public ushort PortTcpUdp
        {
            get { return portTcpUdp; }
            set { portTcpUdp = value; }
        }
        string ipReference;

        public string IpReference
        {
            get { return ipReference; }
            set { ipReference = value; }
        }
        ushort mss;

        public ushort Mss
        {
            get { return mss; }
            set { mss = value; }
        }
        /// <summary>
        /// Attribute 5. It is a byte, so it is written as an unsigned value and must arrive as a
        /// boxed byte.
        /// </summary>
        byte nbOfSimConn;

        public byte NbOfSimConn
        {
            get { return nbOfSimConn; }
            set { nbOfSimConn = value; }
        }
        ushort inactivityTimeOut;

        public ushort InactivityTimeOut
        {
            get { return inactivityTimeOut; }
            set { inactivityTimeOut = value; }
        }

        /// <summary>
        /// Every ObjectInstance this object builds carries the class id set here.
        /// </summary>
        public ClassTcpUdpSetup(ClassDLMS dlms)
            : base(dlms)
        {
            classId = 41;
        }

        /// <summary>
        /// Internal and without a ClassDLMS, so ClDLMS is whatever the parameterless ClassBase
        /// constructor leaves.
        /// </summary>
        internal ClassTcpUdpSetup()
        {

        }
        #region get set
        public override bool GetRequest()
        {
            List<ObjectInstance> objInst = new List<ObjectInstance>();
            ObjectInstance obiSetAc = new ObjectInstance();
            obiSetAc.CLSID = classId;
            obiSetAc.OBISCode = OBISCode;
            obiSetAc.AttrID = AttributeID;
            objInst.Add(obiSetAc);
            byte Invoke_ID_and_Priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                Invoke_ID_and_Priority = 0xC1;
            }
            else
            {
                Invoke_ID_and_Priority = 0x81;
            }
            string strXmlPdu = ParseXML.BuildGetRequestNormal(Invoke_ID_and_Priority, obiSetAc);
            string strXmlDataResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
            {
                return false;
            }
            Hashtable ValueList = new Hashtable();
            Hashtable ValueListB = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strXmlDataResponse, objInst, ref ValueList))
            {
                ValueListB = ClDLMS.ProtocolManager.GetBlockData(ValueList, objInst, false);
            }
            else
            {
                ValueListB = ValueList;
            }

            if (ValueListB == null) { return false; }
            string dataAccessStr;
            string dataAccessCode = "DataAccessError";
            // A response without Data1 is a failure with the fixed message "No Data Response!".
            if (ValueListB.ContainsKey("Data1"))
            {
                if (ValueListB["Data1"] == null)
                { return false; }
                dataAccessStr = ValueListB["Data1"].ToString();
                if (String.Compare(dataAccessCode, 0, dataAccessStr, 0, dataAccessCode.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataAccessStr;
                    return false;
                }
                if (obiSetAc.AttrID == 1)//LogicalName
                {
                    this.LogicalName = (String)ValueListB["Data1"];

                }
                else if (obiSetAc.AttrID == 2)
                {
                    // Each unbox below must match the boxed type exactly: ushort for attributes 2,
                    // 4 and 6, string for 3, and byte for 5. Any mismatch throws
                    // InvalidCastException, which is not caught here.
                    this.portTcpUdp = (ushort)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 3)
                {
                    this.ipReference = (string)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 4)
                {
                    this.mss = (ushort)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 5)
                {
                    this.nbOfSimConn = (byte)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 6)
                {
                    this.inactivityTimeOut = (ushort)ValueListB["Data1"];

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
        /// The register type follows the field width: LongUnsigned for the ushort fields and
        /// Unsigned for the byte. Attribute 1 and unknown ids return false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetIntegerRequest(this.portTcpUdp, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 3)
            {
                return SetOctectStringRequest(this.ipReference);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(this.mss, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(this.nbOfSimConn, RegisterType.Unsigned);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(this.inactivityTimeOut, RegisterType.LongUnsigned);
            }
            return false;
        }
        #endregion
    }
}
