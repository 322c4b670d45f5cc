/*
 * Reads and writes the two numeric attributes of a ZigBee SAS fragmentation object over DLMS XML
 * requests. GetRequest stores the "Data1" reply in the field that matches AttributeID. SetRequest
 * sends that field's value as LongUnsigned. OBISCode and AttributeID must be set before either
 * call.
 */
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassZigBeeSASFragmentation_DlmsStandard : ClassBase
    {
        /// <summary>
        /// Both fields are ushort, matching the two-byte LongUnsigned type used to send them and
        /// the unboxing casts used to read them.
        /// </summary>
        public ushort ApsInterFrameDelay;
        public ushort ApsMaxWindowSize;

        public ClassZigBeeSASFragmentation_DlmsStandard(ClassDLMS cdlms) : base(cdlms)
        {
            classId = 103;//类用来代标此类
        }

        /// <summary>
        /// Stores attribute 1, 2 or 3 and returns true for any other attribute number that still
        /// carries data. An error reply or a missing "Data1" returns false, as in the other DLMS
        /// classes here.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.AttrID = this.AttributeID;
            objInstanceList.Add(objInstance);

            byte tag;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;
            string reqText = ParseXML.BuildGetRequestNormal(tag, objInstance);
            string outText = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(reqText, ref outText))
                return false;

            System.Collections.Hashtable parseXmlToData = new System.Collections.Hashtable();
            System.Collections.Hashtable retResult = new System.Collections.Hashtable();
            if (ParseXML.ParseXmlToData(ref outText, objInstanceList, ref parseXmlToData))
                retResult = ClDLMS.ProtocolManager.GetBlockData(parseXmlToData, objInstanceList, false);
            else
                retResult = parseXmlToData;

            if (retResult == null)
                return false;

            string resStr;
            string dataError = "DataAccessError";
            if (retResult.ContainsKey("Data1"))
            {
                if (retResult["Data1"] == null)
                    return false;
                resStr = retResult["Data1"].ToString();
                if (string.Compare(dataError, 0, resStr, 0, dataError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resStr;
                    return false;
                }

                if (objInstance.AttrID == 1)//LogicalName
                    this.LogicalName = (string)retResult["Data1"];
                else if (objInstance.AttrID == 2)//ApsInterFrameDelay
                    this.ApsInterFrameDelay = (ushort)retResult["Data1"];
                else if (objInstance.AttrID == 3)//ApsMaxWindowSize
                    this.ApsMaxWindowSize = (ushort)retResult["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only attributes 2 and 3 can be written. Attribute 1 or any other number returns false
        /// without sending anything.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)//ApsInterFrameDelay
                return this.SetIntegerRequest(this.ApsInterFrameDelay, RegisterType.LongUnsigned);
            if (this.AttributeID == 3)//ApsMaxWindowSize
                return this.SetIntegerRequest(this.ApsMaxWindowSize, RegisterType.LongUnsigned);
            return false;
        }
    }
}
