/*
 * Reads and writes the attributes of one COSEM object of class 30040, which holds G3-PLC MAC
 * frequency band and tone mask settings in plain fields. GetRequest builds a single-object get
 * request and exchanges it over ClDLMS.ProtocolManager. It then copies the parsed 'Data1' value
 * into the field chosen by AttributeID. SetRequest goes the other way and sends the field that
 * AttributeID selects. Both calls read OBISCode and AttributeID, so those must be set first, and
 * callers read or fill the public properties around each call.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// 本对象类包括了带外调制解调器类型G3-PLC的MAC频带和音调控制信息相关的属性和方法[该接口类用于IO：0x40]
    /// </summary>
    public class Class30040_PLCG3_MacBandAndToneControl : ClassBase
    {
        /// <summary>
        /// Attributes 6 and 13 are bytes: GetRequest unboxes the parsed value straight into them,
        /// and SetRequest sends them through SetIntegerRequest as an Enum.
        /// </summary>
        private byte _mac_active_frequency_band;
        private byte _mac_frequency_band;
        /// <summary>
        /// The tone masks of attributes 14 and 15 are kept as the text the parser returns. They go
        /// back unchanged as an OctetString through SetSimpleValueRequest.
        /// </summary>
        private string _mac_tone_mask_cen_a;
        private string _mac_tone_mask_fcc;
        /// <summary>
        /// Attributes 16 and 17 hold composite values. Writing them goes through
        /// BuildXmlTextFromObjectType overloads chosen by argument type, not through the simple Set
        /// helpers.
        /// </summary>
        private Struct_mac_freqband_and_tonemask_new _mac_freqband_and_tonemask_new;
        private ExecutionDateTime _schedule_freqband_tonemask_change;

        public byte mac_active_frequency_band { get { return this._mac_active_frequency_band; } set { this._mac_active_frequency_band = value; } }
        public byte mac_frequency_band { get { return this._mac_frequency_band; } set { this._mac_frequency_band = value; } }
        public string mac_tone_mask_cen_a { get { return this._mac_tone_mask_cen_a; } set { this._mac_tone_mask_cen_a = value; } }
        public string mac_tone_mask_fcc { get { return this._mac_tone_mask_fcc; } set { this._mac_tone_mask_fcc = value; } }
        public Struct_mac_freqband_and_tonemask_new mac_freqband_and_tonemask_new { get { return this._mac_freqband_and_tonemask_new; } set { this._mac_freqband_and_tonemask_new = value; } }
        public ExecutionDateTime schedule_freqband_tonemask_change { get { return this._schedule_freqband_tonemask_change; } set { this._schedule_freqband_tonemask_change = value; } }

        /// <summary>
        /// Sets classId to 30040, which GetRequest copies into the request's CLSID. The
        /// parameterless constructor below sets neither classId nor the DLMS link here.
        /// </summary>
        public Class30040_PLCG3_MacBandAndToneControl(ClassDLMS DLMS)
            : base (DLMS)
        {
            this.classId = 30040;
        }
        #region 空构造函数
        public Class30040_PLCG3_MacBandAndToneControl() { }
        #endregion
        /// <summary>
        /// Returns false when the exchange fails, when no 'Data1' entry comes back, when the entry
        /// is null, or when the device reports an access error. Otherwise it returns true.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectInstanceArray = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.AttrID = this.AttributeID;
            objectInstanceArray.Add(objectInstance);
            byte iPriority;
            // The priority byte given to the request builder depends only on whether the
            // association parameters have ConfirmService set.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                iPriority = 193; //根据消息确认等级设置具体字典
            }
            else
            {
                iPriority = 129; //根据消息确认等级设置具体字典
            }
            string sendXml = ParseXML.BuildGetRequestNormal(iPriority, objectInstance);
            string receiveXml = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref receiveXml) == false)
            {
                return false;
            }
            Hashtable returnValue = new Hashtable();
            // The parser's own return value is not checked here; success is judged only from the
            // entries it leaves in returnValue.
            ParseXML.ParseXmlToData(ref receiveXml, objectInstanceArray, ref returnValue);
            if (returnValue.ContainsKey("Data1"))
            {
                if (returnValue["Data1"] == null)
                {
                    return false;
                }
                string strRet = returnValue["Data1"].ToString();
                string searchString = "DataAccessError";
                // This is a case-insensitive prefix test. Any value whose text starts with
                // DataAccessError is treated as a device-side failure, and its full text is stored
                // in resMessage.
                if (String.Compare(searchString, 0, strRet, 0, searchString.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strRet;
                    return false;
                }
                // Only IDs 1, 6 and 13 to 17 are stored. Any other ID passes the checks above and
                // still returns true with no field changed.
                if (objectInstance.AttrID == 1)
                {
                    this.LogicalName = (string)returnValue["Data1"];
                }
                else if (objectInstance.AttrID == 6)
                {
                    // This is an unboxing cast, so the parser must have boxed exactly a byte; any
                    // other boxed type throws InvalidCastException instead of returning false.
                    this._mac_active_frequency_band = (byte)returnValue["Data1"];
                }
                else if (objectInstance.AttrID == 13)
                {
                    this._mac_frequency_band = (byte)returnValue["Data1"];
                }
                else if (objectInstance.AttrID == 14)
                {
                    this._mac_tone_mask_cen_a = (string)returnValue["Data1"];
                }
                else if (objectInstance.AttrID == 15)
                {
                    this._mac_tone_mask_fcc = (string)returnValue["Data1"];
                }
                else if (objectInstance.AttrID == 16)
                {
                    this._mac_freqband_and_tonemask_new = (Struct_mac_freqband_and_tonemask_new)returnValue["Data1"];
                }
                else if (objectInstance.AttrID == 17)
                {
                    this._schedule_freqband_tonemask_change = (ExecutionDateTime)returnValue["Data1"];
                }
            }
            else
            {
                // A missing 'Data1' key means the response carried no value; the message is left
                // in resMessage for the caller.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the field selected by AttributeID. Any other ID, including 1, sends nothing and
        /// returns true.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 6)
            {
                return this.SetIntegerRequest(this._mac_active_frequency_band, RegisterType.Enum);
            }
            if (this.AttributeID == 13)
            {
                return this.SetIntegerRequest(this._mac_frequency_band, RegisterType.Enum);
            }
            if (this.AttributeID == 14)
            {
                return this.SetSimpleValueRequest(this._mac_tone_mask_cen_a, RegisterType.OctetString);
            }
            if (this.AttributeID == 15)
            {
                return this.SetSimpleValueRequest(this._mac_tone_mask_fcc, RegisterType.OctetString);
            }
            if (this.AttributeID == 16)
            {
                return this.Set_mac_freqband_and_tonemask_new(this._mac_freqband_and_tonemask_new);
            }
            if (this.AttributeID == 17)
            {
                return this.SetExecuteDateTime(this._schedule_freqband_tonemask_change);
            }
            return true;
        }
        #region 方法实现
        #region 方法实现 _mac_freqband_and_tonemask_new
        /// <summary>
        /// 设置PIB信息
        /// </summary>
        private bool Set_mac_freqband_and_tonemask_new(Struct_mac_freqband_and_tonemask_new val)
        {
            // Returns false if building the XML or the exchange fails; otherwise it returns what
            // ParseSetResponse decides about the reply.
            string sendXML="";
            string recvXML = "";
            if (this.BuildXmlTextFromObjectType(val, ref sendXML))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendXML, ref recvXML))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // An empty reply is taken as success without being parsed.
            if (recvXML.Length > 0)//解析响应帧
            {
                return ParseXML.ParseSetResponse(recvXML);
            }
            return true;
        }
        #endregion
        #region 方法实现 SetExecuteDateTime
        /// <summary>
        /// Follows the same build, exchange and reply check as Set_mac_freqband_and_tonemask_new,
        /// but for the scheduled change time of attribute 17.
        /// </summary>
        private bool SetExecuteDateTime(ExecutionDateTime datetime)
        {
            string sendXML="";
            string recvXML = "";
            if (this.BuildXmlTextFromObjectType(datetime, ref sendXML))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendXML, ref recvXML))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (recvXML.Length > 0)//解析响应帧
            {
                return ParseXML.ParseSetResponse(recvXML);
            }
            return true;
        }
        #endregion
        #endregion
    }
}
