/*
 * Mirrors a clock object's attributes in local fields and reads, writes or acts on them through
 * the ClassDLMS link given to the constructor. GetRequest rejects attribute 0 and otherwise parses
 * the reply for a single attribute into its field. SetRequest accepts only attributes 2, 3, 5, 6,
 * 7 and 8, and it checks the deviation range before sending. Actions go through base helpers,
 * except PresetAdjustingTime, which assembles its XML here and reads MethodID from the object, so
 * callers set MethodID first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassClock : ClassData
    {
        #region field
        private CustomDateTime realTime;
        private short timeZone;
        private ClockStatus status;
        private CustomDateTime daylightBegin;
        private CustomDateTime daylightEnd;
        private sbyte daylightDeviation;
        private bool daylightEnable;
        private ClockBaseType clockBase;

        /// <summary>
        /// Holds the raw status byte from attribute 4, kept next to the ClockStatus that
        /// UsefulFunction.ByteToClockStatus decodes from it.
        /// </summary>
        public byte StatusCode;
        #endregion

        #region properties
        public CustomDateTime RealTime
        {
            get { return realTime; }
            set { realTime = value; }
        }

        public short TimeZone
        {
            get { return timeZone; }
            set { timeZone = value; }
        }

        public ClockStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public CustomDateTime DaylightBegin
        {
            get { return daylightBegin; }
            set { daylightBegin = value; }
        }

        public CustomDateTime DaylightEnd
        {
            get { return daylightEnd; }
            set { daylightEnd = value; }
        }

        public sbyte DaylightDeviation
        {
            get { return daylightDeviation; }
            set { daylightDeviation = value; }
        }

        public bool DaylightEnable
        {
            get { return daylightEnable; }
            set { daylightEnable = value; }
        }

        public ClockBaseType ClockBase
        {
            get { return clockBase; }
            set { clockBase = value; }
        }
        #endregion

        #region constructor
        public ClassClock(ClassDLMS DLMS):base(DLMS)
        {
            // classId comes from the CosemClassId.Clock enum value and is placed in CLSID of each
            // request built here.
            this.classId = (ushort)CosemClassId.Clock;
        }
        #endregion

        #region request methods
        /// <summary>
        /// The parse result is not checked and no GetBlockData step follows, so Data1 is looked up
        /// in whatever ParseXmlToData left in outData. A missing or null Data1, or one whose first
        /// 15 characters match DataAccessError in any case, gives false.
        /// </summary>
        private bool GetRequestNormal()
        {
            List<ObjectInstance> objs = new List<ObjectInstance>();
            ObjectInstance objIns = new ObjectInstance();
            objIns.CLSID = this.classId;
            objIns.OBISCode = this.OBISCode;
            objIns.AttrID = this.AttributeID;
            objs.Add(objIns);
            byte invoke_id_and_priority;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invoke_id_and_priority = 0xC1;
            else
                invoke_id_and_priority = 0x81;
            string strReq = ParseXML.BuildGetRequestNormal(invoke_id_and_priority, objIns);
            string strRes = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                return false;
            Hashtable outData = new Hashtable();

            ParseXML.ParseXmlToData(ref strRes, objs, ref outData);
            string err;
            string dataAccessError = "DataAccessError";
            if (outData.ContainsKey("Data1"))
            {
                if (outData["Data1"] == null) return false;
                err = outData["Data1"].ToString();
                if (string.Compare(dataAccessError, 0, err, 0, dataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = err;
                    return false;
                }
                else
                {
                    // Casts unbox Data1 directly, so each attribute needs exactly the boxed type
                    // named, or an InvalidCastException is thrown. An AttrID above 9 returns true
                    // without changing any field.
                    if (objIns.AttrID == 1)
                    {
                        this.LogicalName = ((string)outData["Data1"]);
                    }
                    else if (objIns.AttrID == 2)
                    {
                        this.realTime = ((CustomDateTime)outData["Data1"]);
                    }
                    else if (objIns.AttrID == 3)
                    {
                        this.timeZone = ((short)outData["Data1"]);
                    }
                    else if (objIns.AttrID == 4)
                    {
                        // Both the raw byte and its decoded form are stored, so StatusCode and
                        // Status stay in step after each read.
                        this.StatusCode = ((byte)outData["Data1"]);
                        this.status = UsefulFunction.ByteToClockStatus(this.StatusCode);
                    }
                    else if (objIns.AttrID == 5)
                    {
                        this.daylightBegin = ((CustomDateTime)outData["Data1"]);
                    }
                    else if (objIns.AttrID == 6)
                    {
                        this.daylightEnd = ((CustomDateTime)outData["Data1"]);
                    }
                    else if (objIns.AttrID == 7)
                    {
                        this.daylightDeviation = ((sbyte)outData["Data1"]);
                    }
                    else if (objIns.AttrID == 8)
                    {
                        this.daylightEnable = ((bool)outData["Data1"]);
                    }
                    else if (objIns.AttrID == 9)
                    {
                        this.clockBase = ((ClockBaseType)outData["Data1"]);
                    }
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
        /// Attribute 0 is refused with a message. Every other AttributeID, including ones above 9,
        /// goes to GetRequestNormal.
        /// </summary>
        public bool GetRequest()
        {
            if (this.AttributeID == 0)
            {
                ClassDLMS.resMessage = "Service Not Supported!";
                return false;
            }
            else
            {
                return this.GetRequestNormal();
            }
        }

        /// <summary>
        /// Attributes 1, 4, 9 and any other ID not handled below set resMessage and return false
        /// without sending.
        /// </summary>
        public bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                return this.SetDateTimeRequest(realTime, 9);
            }
            else if (AttributeID == 3)
            {
                return this.SetTimeZoneRequest(timeZone);
            }
            else if (AttributeID == 5)
            {
                return this.SetDateTimeRequest(this.daylightBegin, 9);
            }
            else if (AttributeID == 6)
            {
                return this.SetDateTimeRequest(this.daylightEnd, 9);
            }
            else if (AttributeID == 7)
            {
                // daylightDeviation is an sbyte (-128 to 127), so only -128 to -121 and 121 to 127
                // are rejected here, while 120 and -120 pass.
                if (daylightDeviation > 120 || daylightDeviation < -120)
                {
                    ClassDLMS.resMessage = "The value of Daylight-Saving Deviation must be between -120 and 120";
                    return false;
                }
                return this.SetIntegerRequest(this.daylightDeviation, RegisterType.Integer);
            }
            else if (AttributeID == 8)
            {
                return this.SetBooleanRequest(this.daylightEnable);
            }
            else
            {
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }

        /// <summary>
        /// Boxes the Int16 time zone into an object for the base builder and sends it as Long. An
        /// empty reply counts as success, and otherwise ParseSetResponse decides.
        /// </summary>
        private bool SetTimeZoneRequest(Int16 timezone)
        {
            string inData = "";
            string outData = "";
            if (this.BuildXmlTextFromObjectType((object)timezone, ref inData, XmlType.SetRequestNormal, RegisterType.Long))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(inData, ref outData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (outData.Length > 0)
            {
                return ParseXML.ParseSetResponse(outData);
            }
            return true;
        }
        #endregion

        #region action methods
        /// <summary>
        /// actionType 1 calls MethodNoData with 4 and actionType. Any other value uses
        /// ActionDataWithInteger0 with method number 4.
        /// </summary>
        public bool AdjustToPresetTime(int actionType)
        {
            if (actionType == 1)
            {
                return this.MethodNoData(4, actionType);
            }
            return this.ActionDataWithInteger0((byte)4);
        }

        /// <summary>
        /// Requires exactly three times, and null or any other length returns false before anything
        /// is sent. Each time becomes an OctetString holding CustomDateTime.ToString(), in array
        /// order, inside a three-member Structure. The method number comes from this.MethodID,
        /// which this method does not set.
        /// </summary>
        public bool PresetAdjustingTime(CustomDateTime[] data)
        {
            if (data == null)
            {
                return false;
            }
            if (data.Length != 3)
            {
                return false;
            }
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement eleStr = xmlDoc.CreateElement("Structure");
            XmlAttribute attQty = xmlDoc.CreateAttribute("Qty");
            attQty.Value = "0003";
            eleStr.SetAttributeNode(attQty);
            XmlElement eleStr2 = null;
            foreach (CustomDateTime dt in data)
            {
                eleStr2 = xmlDoc.CreateElement("OctetString");
                XmlAttribute attValue = xmlDoc.CreateAttribute("Value");
                attValue.Value = dt.ToString();
                eleStr2.SetAttributeNode(attValue);
                eleStr.AppendChild((XmlNode)eleStr2);
            }

            ObjectInstance objIns = new ObjectInstance();
            objIns.CLSID = this.classId;
            objIns.OBISCode = this.OBISCode;
            objIns.MethodID = this.MethodID;

            byte invoke_id_and_priority;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invoke_id_and_priority = 0xC1;
            else
                invoke_id_and_priority = 0x81;
            string strReq = ParseXML.BuildActionRequestNormal(invoke_id_and_priority, objIns, xmlDoc, eleStr);

            string strRes = "";
            // Only HDLCException is caught, and it becomes a false result with its message in
            // resMessage. Other exceptions propagate to the caller.
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                {
                    return false;
                }
            }
            catch (HDLCException ex)
            {
                ClassDLMS.resMessage = ex.Message;
                return false;
            }
            // Here an empty reply is not treated as success up front. It is passed to
            // ParseActionResponseNoData as it is.
            return ParseXML.ParseActionResponseNoData(strRes);
        }

        /// <summary>
        /// Sends the Int16 as Long in an Action request. MethodID is not assigned here, unlike the
        /// charge actions. An empty reply counts as success.
        /// </summary>
        public bool ShiftTime(Int16 data)
        {
            string inData = "";
            string outData = "";
            if (this.BuildXmlTextFromObjectType((object)data, ref inData, XmlType.ActionRequestNormal, RegisterType.Long))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(inData, ref outData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (outData.Length > 0)
            {
                return ParseXML.ParseActionResponseNoData(outData);
            }
            return true;
        }
        #endregion
    }
}
