/*
 * Reads and writes a class 55 setup object: the maximum frame length (attribute 2) and the list of
 * reply statuses (attribute 3). GetRequest sends one get for the current AttributeID and copies
 * Data1 of the decoded reply into the matching field. SetRequest sends the stored field back. Both
 * use the shared ClDLMS protocol manager and return false on any failure.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 55
    /// </summary>
    public class ClassIEC61334432LLCSetup : ClassBase
    {
        private UInt16 maxFrameLength;
        private List<ReplyStatus> replyStatusList;

        public UInt16 MaxFrameLength
        {
            get { return maxFrameLength; }
            set { maxFrameLength = value; }
        }

        public List<ReplyStatus> ReplyStatusList
        {
            get { return replyStatusList; }
            set { replyStatusList = value; }
        }

        public ClassIEC61334432LLCSetup(ClassDLMS dlms)
            : base(dlms)
        {
            classId = 55;
        }

        /// <summary>
        /// Constructor for use inside the assembly. It passes no ClassDLMS to the base class and
        /// does not set classId.
        /// </summary>
        internal ClassIEC61334432LLCSetup()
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
            if (ParseXML.ParseXmlToData(ref strResp, attrList,ref blockData) == true)
            {
                data = ClDLMS.ProtocolManager.GetBlockData(blockData, attrList,false);
            }
            else
            {
                data = blockData;
            }

            // A null table from GetBlockData fails the call without setting resMessage.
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
                if (attr.AttrID == 1)
                {
                    LogicalName = (string) data["Data1"];
                }
                else if (attr.AttrID == 2)
                {
                    // Convert.ToUInt16 accepts any convertible numeric value or numeric string,
                    // unlike the direct casts used in the other branches. It throws
                    // OverflowException for values above 65535.
                    maxFrameLength = Convert.ToUInt16(data["Data1"]);
                }
                else if (attr.AttrID == 3)
                {
                    // The decoded list replaces the stored one as a whole, so there is no merging
                    // with earlier entries.
                    replyStatusList = (List<ReplyStatus>) data["Data1"];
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
                return SetIntegerRequest(maxFrameLength,RegisterType.Unsigned);
            }
            else if (AttributeID == 3)
            {
                // Sends the whole stored list as one set request for attribute 3.
                return SetReplyStatuss(replyStatusList);
            }
            else
            {
                // Attribute 1 and unknown numbers fail without a message in resMessage.
                return false;
            }
        }

        private bool SetReplyStatuss(List<ReplyStatus> list)
        {
            string outString = "";
            string res = "";
            if (BuildXmlTextFromObjectType(list, ref outString, XmlType.SetRequestNormal) == true)
            {
                if (ClDLMS.ProtocolManager.SendRecvXml(outString, ref res) == false)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Only a non-empty reply is parsed. An empty reply after a successful send is accepted
            // as success.
            if (res.Length > 0)
            {
                if (ParseXML.ParseSetResponse(res) == false)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
