/*
 * Reads and writes the six 32-bit counters of a DLMS object of class id 0x54, and can reset them.
 * GetRequest sends one Get for AttributeID and unboxes the decoded Data1 into the matching
 * counter. SetRequest writes the chosen counter back as a double-long-unsigned value, and Reset
 * runs a base action. Device errors reach callers through the static ClassDLMS.resMessage, which
 * all objects share. OBISCode and AttributeID must be set before each call.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassPrimePlcMacCounters:ClassBase
    {

        // No of MAC data packets transmitted to the physical layer
        private UInt32 macTxDataPktCount;
        public UInt32 MacTxDataPktCount
        {
            get { return macTxDataPktCount; }
            set { macTxDataPktCount = value; }
        }
        // No of MAC data packets received from the physical layer
        private UInt32 macRxDataPktCount;
        public UInt32 MacRxDataPktCount
        {
            get { return macRxDataPktCount; }
            set { macRxDataPktCount = value; }
        }
        // No of MAC control packets transmitted to the physical layer
        private UInt32 macTxCtrlPktCount;
        public UInt32 MacTxCtrlPktCount
        {
            get { return macTxCtrlPktCount; }
            set { macTxCtrlPktCount = value; }
        }
        // No of MAC control packets received from the physical layer
        private UInt32 macRxCtrlPktCount;
        public UInt32 MacRxCtrlPktCount
        {
            get { return macRxCtrlPktCount; }
            set { macRxCtrlPktCount = value; }
        }
        // No of transmission failures due to CSMA mechanism
        private UInt32 macCsmaFailCount;
        public UInt32 MacCsmaFailCount
        {
            get { return macCsmaFailCount; }
            set { macCsmaFailCount = value; }
        }
        // No of CSMA failures due to channel busy condition
        private UInt32 macCsmaChBusyCount;
        public UInt32 MacCsmaChBusyCount
        {
            get { return macCsmaChBusyCount; }
            set { macCsmaChBusyCount = value; }
        }
        /// <summary>
        /// Passes no ClassDLMS to the base and sets no classId.
        /// </summary>
        internal ClassPrimePlcMacCounters()
        {
        }

        /// <summary>
        /// 0x54 is 84 in decimal, and every request built here carries it.
        /// </summary>
        public ClassPrimePlcMacCounters(ClassDLMS cDlms)
            : base(cDlms)
        {
            this.classId = 0x54;
        }
        public override bool GetRequest()
        {
            List<ObjectInstance> objs = new List<ObjectInstance>();
            ObjectInstance tmp = new ObjectInstance();
            tmp.CLSID = this.classId;
            tmp.OBISCode = this.OBISCode;
            tmp.AttrID = this.AttributeID;
            objs.Add(tmp);
            byte confirmed;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                confirmed = 0xC1;
            }
            else
            {
                confirmed = 0x81;
            }
            string requestXmlText = ParseXML.BuildGetRequestNormal(confirmed, tmp);
            string recvText = "";
            // On a failed exchange the counters keep their previous values.
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref recvText))
            {
                return false;
            }
            Hashtable htResult = new Hashtable();
            Hashtable htBlockResult = new Hashtable();
            // A successful parse is passed through GetBlockData; otherwise the parser's own table
            // is used.
            if (ParseXML.ParseXmlToData(ref recvText, objs, ref htResult))
                htBlockResult = ClDLMS.ProtocolManager.GetBlockData(htResult, objs, false);
            else
                htBlockResult = htResult;
            if (htBlockResult == null)
            {
                return false;
            }
            if (htBlockResult.ContainsKey("Data1"))
            {
                if (htBlockResult["Data1"] == null)
                    return false;
                string dataAccErr = ("DataAccessError");
                string resstr = htBlockResult["Data1"].ToString();
                // This is a case-insensitive prefix match on the first 15 characters. It makes
                // error text land in resMessage instead of being cast to a counter.
                if (string.Compare(dataAccErr, 0, resstr, 0, dataAccErr.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resstr;
                    return false;
                }
                // The (UInt32) unboxing needs Data1 to be exactly a boxed UInt32, and another
                // numeric type such as a boxed Int64 throws InvalidCastException. Ids above 7
                // store nothing and still return true.
                if (tmp.AttrID == 0x01)
                {
                    this.LogicalName = (string)htBlockResult["Data1"];
                }
                else if (tmp.AttrID == 0x02)
                {
                    this.macTxDataPktCount = (UInt32)htBlockResult["Data1"];

                }
                else if (tmp.AttrID == 0x03)
                {
                    this.macRxDataPktCount = (UInt32)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x04)
                {
                    this.macTxCtrlPktCount = (UInt32)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x05)
                {
                    this.macRxCtrlPktCount = (UInt32)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x06)
                {
                    this.macCsmaFailCount = (UInt32)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x07)
                {
                    this.macCsmaChBusyCount = (UInt32)htBlockResult["Data1"];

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
            // Each counter goes out as DoubleLongUnsigned, which matches its UInt32 field.
            if (this.AttributeID == 0x02)
            {
                return SetIntegerRequest(macTxDataPktCount, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 0x03)
            {
                return SetIntegerRequest(macRxDataPktCount, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 0x04)
            {
                return SetIntegerRequest(macTxCtrlPktCount, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 0x05)
            {
                return SetIntegerRequest(macRxCtrlPktCount, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 0x06)
            {
                return SetIntegerRequest(macCsmaFailCount, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 0x07)
            {
                return SetIntegerRequest(macCsmaChBusyCount, RegisterType.DoubleLongUnsigned);
            }

            // Attribute 1 and ids above 7 reach this line and return false without setting
            // resMessage, so that message keeps whatever an earlier call left there.
            return false;
        }
        /// <summary>
        /// Passes 1 to the base ActionDataWithInteger0 and returns its result. No counter field is
        /// changed here, so a GetRequest is needed to see the values afterwards.
        /// </summary>
        public bool Reset()
        {
            return base.ActionDataWithInteger0(1);
        }
    }
}
