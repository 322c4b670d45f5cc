/*
 * Mirrors a limiter object on the device. Private fields cache its attributes, from the monitored
 * value and the three thresholds to the emergency profile and the over- and under-threshold
 * actions. GetRequest fetches the attribute chosen by AttributeID and stores it in the matching
 * field. SetRequest sends the matching field back, using base class helpers for plain values and
 * private builders for the composite ones. Attribute 11 is special: one array on the wire maps to
 * two fields, overThreshold first and underThreshold second, and both reading and writing keep
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassLimiter1 : ClassBase
    {
        private ValueObject monitoredObj; 
        /// <summary>
        /// Read with Single.Parse on the value's text rather than by unboxing, so any boxed value
        /// whose text parses as a float is accepted. Parsing follows the current culture. It is
        /// written back with the Float32 register type.
        /// </summary>
        private float thresholdActive;
        private float thresholdNormal;
        /// <summary>
        /// Read via Convert.ToUInt32 on the value's text, so it must fit 0 to 4294967295; a text
        /// such as "-1" throws OverflowException. It is written back as double long unsigned.
        /// </summary>
        private uint thresholdEmergency;
        /// <summary>
        /// Unboxed directly on reading, so the parser must return a boxed uint; it is written back
        /// as double long unsigned.
        /// </summary>
        private uint minOverThresholdDuration;
        private uint minUnderThresholdDuration;
        private EmergencyProfileType emergencyProfile;
        /// <summary>
        /// Written as an array of long unsigned values. It must not be null when attribute 9 is
        /// set, because SetEmergencyGroupIdList iterates over it.
        /// </summary>
        private List<UInt16> emergencyProfileGroupIdList;
        private bool emergencyProfileActive;
        /// <summary>
        /// Together with underThreshold this forms the two-element actions attribute 11, in that
        /// order.
        /// </summary>
        private ActionItem overThreshold;
        private ActionItem underThreshold;

        public ValueObject MonitoredObj
        {
            get { return monitoredObj; }
            set { monitoredObj = value; }
        }
        
        public float ThresholdActive
        {
            get { return thresholdActive; }
            set { thresholdActive = value; }
        }
        public float ThresholdNormal
        {
            get { return thresholdNormal; }
            set { thresholdNormal = value; }
        }
        public uint ThresholdEmergency
        {
            get { return thresholdEmergency; }
            set { thresholdEmergency = value; }
        }
        public uint MinOverThresholdDuration
        {
            get { return minOverThresholdDuration; }
            set { minOverThresholdDuration = value; }
        }
        public uint MinUnderThresholdDuration
        {
            get { return minUnderThresholdDuration; }
            set { minUnderThresholdDuration = value; }
        }
        public EmergencyProfileType EmergencyProfile
        {
            get { return emergencyProfile; }
            set { emergencyProfile = value; }
        }
        public List<UInt16> EmergencyProfileGroupIdList
        {
            get { return emergencyProfileGroupIdList; }
            set { emergencyProfileGroupIdList = value; }
        }
        public Boolean EmergencyProfileActive
        {
            get { return emergencyProfileActive; }
            set { emergencyProfileActive = value; }
        }
        public ActionItem OverThreshold
        {
            get { return overThreshold; }
            set { overThreshold = value; }
        }
        public ActionItem UnderThreshold
        {
            get { return underThreshold; }
            set { underThreshold = value; }
        }

        /// <summary>
        /// Internal, so instances are created only from within this assembly; only this constructor
        /// sets classId.
        /// </summary>
        internal ClassLimiter1(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 71;     // 0x0047
        }

        internal ClassLimiter1()
        {
        }

        public override bool GetRequest()
        {
            // Construct the 'this' object 
            List<ObjectInstance> GetObjectes = new List<ObjectInstance>();
            ObjectInstance GetObject = new ObjectInstance();
            GetObject.CLSID = classId;
            GetObject.OBISCode = OBISCode;
            GetObject.AttrID = AttributeID;
            GetObjectes.Add(GetObject);

            //Construct the GetRequstNormal command
            Byte InvokeByte;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                InvokeByte = 0xC1;  // Confirmed +  Invoke ID 1
            }
            else
            {
                InvokeByte = 0x81;  // Not Confirmed +  Invoke ID 1
            }
            String xmlTxt = ParseXML.BuildGetRequestNormal(InvokeByte, GetObject);

            String retmessage = "";
            if (!(ClDLMS.ProtocolManager.SendRecvXml(xmlTxt, ref retmessage)))
            {
                return false;
            }

            Hashtable ParsedData = new Hashtable();
            Hashtable htAll = new Hashtable();

            if (ParseXML.ParseXmlToData(ref retmessage, GetObjectes, ref ParsedData))
            {
                htAll = ClDLMS.ProtocolManager.GetBlockData(ParsedData, GetObjectes, false);
            }
            else
                htAll = ParsedData;
            if (htAll == null)
                return false;
            String strKey = "DataAccessError";
            if (htAll.ContainsKey("Data1"))
            {
                if (htAll["Data1"] == null) return false;
                String strRet = htAll["Data1"].ToString();
                // Case-insensitive prefix match on "DataAccessError"; a matching value goes to
                // resMessage, and the read fails.
                if (String.Compare(strKey, 0, strRet, 0, strKey.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strRet;
                    return false;
                }

                if (GetObject.AttrID == 0x01)
                {
                    this.LogicalName = (String)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x02)
                {
                    this.monitoredObj = (ValueObject)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x03)
                {
                    // Example: Data1 boxed as a double 12.5 prints as "12.5", which parses back to
                    // 12.5f, whereas a direct unboxing cast to float would throw for a double.
                    this.thresholdActive = (float)(Single.Parse(htAll["Data1"].ToString()));
                }
                else if (GetObject.AttrID == 0x04)
                {
                    this.thresholdNormal = (float)(Single.Parse(htAll["Data1"].ToString()));
                }
                else if (GetObject.AttrID == 0x05)
                {
                    // Example: a boxed ushort 300 prints as "300" and converts to 300u; the text
                    // route accepts any integer type whose value is not negative.
                    this.thresholdEmergency = System.Convert.ToUInt32(htAll["Data1"].ToString());
                }
                else if (GetObject.AttrID == 0x06)
                {
                    this.minOverThresholdDuration = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x07)
                {
                    this.minUnderThresholdDuration = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x08)
                {
                    this.emergencyProfile = (EmergencyProfileType)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x09)
                {
                    this.emergencyProfileGroupIdList = (List<UInt16>)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0A)
                {
                    this.emergencyProfileActive = (Boolean)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0B)
                {
                    // The array must hold at least two entries. Index 0 becomes overThreshold and
                    // index 1 becomes underThreshold; with fewer entries the indexer throws
                    // ArgumentOutOfRangeException, and entries past index 1 are ignored.
                    List<ActionItem> actions = (List<ActionItem>)htAll["Data1"];
                    this.overThreshold = actions[0];
                    this.underThreshold = actions[1];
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
            // Attribute 1 and ids above 11 have no branch and return false without sending.
            if (AttributeID == 0x02)
            {
                return SetValueObjectRequest(monitoredObj);
            }
            else if (AttributeID == 0x03)
            {
                return SetIntegerRequest(thresholdActive, RegisterType.Float32);
            }
            else if (AttributeID == 0x04)
            {
                return SetIntegerRequest(thresholdNormal, RegisterType.Float32);
            }
            else if (AttributeID == 0x05)
            {
                return SetIntegerRequest(thresholdEmergency, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x06)
            {
                return SetIntegerRequest(minOverThresholdDuration, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x07)
            {
                return SetIntegerRequest(minUnderThresholdDuration, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x08)
            {
                // Attributes 8, 9 and 11 hold composite values, so they go through the private
                // builders below instead of a single base helper.
                return SetEmergencyProfile();
            }
            else if (AttributeID == 0x09)
            {
                return SetEmergencyGroupIdList();
            }
            else if (AttributeID == 0x0A)
            {
                return SetBooleanRequest(emergencyProfileActive);
            }
            else if (AttributeID == 0x0B)
            {
                return SetActions();
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the two-element array in the order GetRequest reads it, over then under, so a
        /// read followed by a write round-trips. A failure to build or send returns false; an empty
        /// reply returns true; otherwise ParseSetResponse decides.
        /// </summary>
        private bool SetActions()
        {
            List<ActionItem> actions = new List<ActionItem>();
            actions.Add(overThreshold);
            actions.Add(underThreshold);
            String strObject = "";
            String retMessage = "";
            if (BuildXmlTextFromObjectType(actions, ref strObject, XmlType.SetRequestNormal) == true)
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strObject, ref retMessage))
                {
                    return false;
                }
            }
            else
                return false;
            if (retMessage.Length > 0)
            {
                return ParseXML.ParseSetResponse(retMessage);
            }
            return true;
        }

        private bool SetEmergencyGroupIdList()
        {
            var s = new List<String>();
            foreach(var i in emergencyProfileGroupIdList)
            {
                // Each id becomes four upper-case hex digits: 300 becomes "012C" and 65535 becomes
                // "FFFF". This is the text form handed to SetSimpleArrayRequest for long unsigned
                // elements.
                s.Add(i.ToString("X4"));
            }
            return SetSimpleArrayRequest(s, RegisterType.LongUnsigned);
        }

        /// <summary>
        /// Sends the whole emergencyProfile value in one set request, with the same reply handling
        /// as SetActions.
        /// </summary>
        private bool SetEmergencyProfile()
        {
            String strObject = "";
            String retMessage = "";
            if (BuildXmlTextFromObjectType(this.emergencyProfile, ref strObject, XmlType.SetRequestNormal) == true)
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strObject, ref retMessage))
                {
                    return false;
                }
            }
            else
                return false;
            if (retMessage.Length > 0)
            {
                return ParseXML.ParseSetResponse(retMessage);
            }
            return true;
        }

       
    }
}
