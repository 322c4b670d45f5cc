/*
 * Reads and writes the MPL diagnostic parameters of a 6LoWPAN node, class 98, one attribute per
 * call. The caller sets the inherited OBISCode and AttributeID. GetRequest then sends a get
 * request built by ParseXML, takes the reply's Data1 entry and stores it in the property for that
 * attribute, while SetRequest sends the property's current value. Attributes 2 to 13 map one to
 * one onto the properties in declaration order, from ProactiveForwarding to C_T_Exp. Reset
 * triggers an action and does not write an attribute.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// MPL Diagnostic class
    /// </summary>
    public class ClassMPLDiagnostic : ClassBase
    {
        /// <summary>
        /// MPL Diagnostic Class
        /// </summary>
        public ClassMPLDiagnostic()
        {

        }
        /// <summary>
        /// MPL Diagnostic Class
        /// </summary>
        /// <param name="cdlms"></param>
        public ClassMPLDiagnostic(ClassDLMS cdlms)
            : base(cdlms)
        {
            // Only this constructor sets classId. The parameterless one passes no ClassDLMS and
            // leaves classId to ClassBase, so requests on such an instance carry whatever
            // ClassBase holds.
            classId = 98;
        }
        /// <summary>
        /// Proactive forwarding.
        /// </summary>
        public bool ProactiveForwarding { get; set; }
        /// <summary>
        /// Z value of node determines the size of the MPL seed set and the persistence time of an 6LoWPAN Node in the MPL seed set
        /// </summary>
        public byte Z { get; set; }
        /// <summary>
        /// Time unit of DATA_MESSAGE_IMIN, DATA_MESSAGE_IMAX, CONTROL_MESSAGE_IMIN and CONTROL_MESSAGE_IMAX.
        /// </summary>
        public byte Tunit { get; set; }
        /// <summary>
        /// Seed Set entry lifetime, given in Tunit slots
        /// </summary>
        public UInt16 SE_Lifetime { get; set; }
        /// <summary>
        /// Data message redundancy constant
        /// </summary>
        public byte DM_K { get; set; }
        /// <summary>
        /// Data message minimum interval size
        /// </summary>
        public UInt16 DM_Imin { get; set; }
        /// <summary>
        /// Data message maximum interval exponent
        /// </summary>
        public byte DM_Imax { get; set; }
        /// <summary>
        /// Data message expiration timer
        /// </summary>
        public UInt16 DM_T_Exp { get; set; }
        /// <summary>
        /// Control message redundancy constant
        /// </summary>
        public byte C_K { get; set; }
        /// <summary>
        /// Control message minimum interval size
        /// </summary>
        public UInt16 C_Imin { get; set; }
        /// <summary>
        /// Control message maximum interval exponent
        /// </summary>
        public byte C_Imax { get; set; }
        /// <summary>
        /// Control message expiration timer
        /// </summary>
        public UInt16 C_T_Exp { get; set; }
       
        /// <summary>
        /// Get request
        /// </summary>
        /// <returns></returns>
        public override bool GetRequest()
        {
            // attrList carries just this one attribute descriptor, and the same list is passed to
            // both ParseXmlToData and GetBlockData.
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            attrList.Add(objectInstance);

            // The only difference between the two values is bit 0x40, which is set when
            // ConfirmService is on.
            byte priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                priority = 0xC1;
            else
                priority = 0x81;

            string requestXmlText = ParseXML.BuildGetRequestNormal(priority, objectInstance);
            string responseXmlText = "";

            // A failed exchange returns false at once, with no property changed.
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                return false;

            Hashtable rspData = new Hashtable();
            Hashtable baseRspData = new Hashtable();
            // If parsing fails, the unparsed table is used as is, and an empty table then ends in
            // the No Data Response branch. A null from GetBlockData returns false without setting
            // any message.
            if (ParseXML.ParseXmlToData(ref responseXmlText, attrList, ref rspData))
            {
                baseRspData = ClDLMS.ProtocolManager.GetBlockData(rspData, attrList, false);
            }
            else
            {
                baseRspData = rspData;
            }
            if (baseRspData == null)
                return false;

            if (baseRspData.ContainsKey("Data1"))
            {
                if (baseRspData["Data1"] == null)
                    return false;

                // Matches Data1 against the 15-character DataAccessError prefix, ignoring case. On
                // a match the whole text goes to the static ClassDLMS.resMessage, which all
                // instances share, and no property is assigned.
                string crc = "DataAccessError";
                string sErrorMsg = baseRspData["Data1"].ToString();

                if (string.Compare(crc, 0, sErrorMsg, 0, crc.Length, true) == 0)
                {
                    ClassDLMS.resMessage = sErrorMsg;
                    return false;
                }

                // Unboxing must match the property type exactly. Attributes 3, 4, 6, 8, 10 and 12
                // need a boxed byte, attributes 5, 7, 9, 11 and 13 a boxed UInt16, and attribute 2
                // a boxed bool. For example, a DM_Imin reply boxed as int throws
                // InvalidCastException. IDs above 13 return true with nothing stored.
                if (objectInstance.AttrID == 1)
                    this.LogicalName = (string)baseRspData["Data1"];
                else if (objectInstance.AttrID == 2)
                    this.ProactiveForwarding = (bool)baseRspData["Data1"];
                else if (objectInstance.AttrID == 3)
                    this.Z = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 4)
                    this.Tunit = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 5)
                    this.SE_Lifetime = (UInt16)baseRspData["Data1"];
                else if (objectInstance.AttrID == 6)
                    this.DM_K = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 7)
                    this.DM_Imin = (UInt16)baseRspData["Data1"];
                else if (objectInstance.AttrID == 8)
                    this.DM_Imax = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 9)
                    this.DM_T_Exp = (UInt16)baseRspData["Data1"];
                else if (objectInstance.AttrID == 10)
                    this.C_K = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 11)
                    this.C_Imin = (UInt16)baseRspData["Data1"];
                else if (objectInstance.AttrID == 12)
                    this.C_Imax = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 13)
                    this.C_T_Exp = (UInt16)baseRspData["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }
        /// <summary>
        /// Set request
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
            // Each ID is sent with the DLMS type matching its C# width: byte as Unsigned and
            // UInt16 as LongUnsigned, so DM_Imin = 300 is handed to SetIntegerRequest as a
            // LongUnsigned 300. The logical name and unknown IDs return false without sending.
            if (AttributeID == 2)
                return SetBooleanRequest(this.ProactiveForwarding);
            else if (AttributeID == 3)
                return SetIntegerRequest((object)this.Z, RegisterType.Unsigned);
            else if (AttributeID == 4)
                return SetIntegerRequest((object)this.Tunit, RegisterType.Unsigned);
            else if (AttributeID == 5)
                return SetIntegerRequest((object)this.SE_Lifetime, RegisterType.LongUnsigned);
            else if (AttributeID == 6)
                return SetIntegerRequest((object)this.DM_K, RegisterType.Unsigned);
            else if (AttributeID == 7)
                return SetIntegerRequest((object)this.DM_Imin, RegisterType.LongUnsigned);
            else if (AttributeID == 8)
                return SetIntegerRequest((object)this.DM_Imax, RegisterType.Unsigned);
            else if (AttributeID == 9)
                return SetIntegerRequest((object)this.DM_T_Exp, RegisterType.LongUnsigned);
            else if (AttributeID == 10)
                return SetIntegerRequest((object)this.C_K, RegisterType.Unsigned);
            else if (AttributeID == 11)
                return SetIntegerRequest((object)this.C_Imin, RegisterType.LongUnsigned);
            else if (AttributeID == 12)
                return SetIntegerRequest((object)this.C_Imax, RegisterType.Unsigned);
            else if (AttributeID == 13)
                return SetIntegerRequest((object)this.C_T_Exp, RegisterType.LongUnsigned);
            else
                return false;
        }

        /// <summary>
        /// Resets MPL diagnostic.
        /// </summary>
        public bool Reset()
        {
            // Calls ActionDataWithInteger0 with 0x01, the same call ClassMBusDiagnostic.Reset
            // makes. The properties keep their old values until they are read again.
            return this.ActionDataWithInteger0(0x01);
        }
    }
}
