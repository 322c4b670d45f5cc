/*
 * Keeps local copies of a class-71 DLMS object's attributes and exchanges them with the device
 * over XML. Callers set OBISCode and AttributeID; GetRequest then stores the reply's "Data1" entry
 * in the matching field, and SetRequest encodes that field and sends it. Plain numbers and the
 * flag go through base class helpers. The emergency profile and the pair of threshold actions are
 * encoded by BuildXmlTextFromObjectType, and the two actions travel together as one two-item list,
 * over-threshold first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassLimiter : ClassBase
    {
        public ValueObject MonitoredObj
        {
            get { return monitoredObj; }
            set { monitoredObj = value; }
        }

        public UInt32 ThresholdActive
        {
            get { return thresholdActive; }
            set { thresholdActive = value; }
        }

        public UInt32 ThresholdNormal
        {
            get { return thresholdNormal; }
            set { thresholdNormal = value; }
        }

        public UInt32 ThresholdEmergency
        {
            get { return thresholdEmergency; }
            set { thresholdEmergency = value; }
        }

        public UInt32 MinOverThresholdDuration
        {
            get { return minOverThresholdDuration; }
            set { minOverThresholdDuration = value; }
        }

        public UInt32 MinUnderThresholdDuration
        {
            get { return minUnderThresholdDuration; }
            set { minUnderThresholdDuration = value; }
        }

        public EmergencyProfileType EmergencyProfile
        {
            get { return emergencyProfile; }
            set { emergencyProfile = value; }
        }

        public List<ushort> EmergencyProfileGroupIdList
        {
            get { return emergencyProfileGroupIdList; }
            set { emergencyProfileGroupIdList = value; }
        }

        public bool EmergencyProfileActive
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
        /// Reference-typed fields, including emergencyProfileGroupIdList, start null. They hold
        /// values only after a GetRequest for their attribute or a property set.
        /// </summary>
        private ValueObject monitoredObj;
        private UInt32 thresholdActive = 0;
        private UInt32 thresholdNormal = 0;
        private UInt32 thresholdEmergency = 0;
        private UInt32 minOverThresholdDuration = 0;
        private UInt32 minUnderThresholdDuration = 0;
        private EmergencyProfileType emergencyProfile;
        private List<ushort> emergencyProfileGroupIdList;
        private bool emergencyProfileActive = false;

        ActionItem overThreshold;
        ActionItem underThreshold;

        /// <summary>
        /// Both constructors are internal, so instances are created only inside this assembly. This
        /// one tags the object with class id 71.
        /// </summary>
        internal ClassLimiter(ClassDLMS DLMS) : base(DLMS)
        {
            classId = 71;
        }

        internal ClassLimiter()
        {

        }

        /// <summary>
        /// Reads the attribute chosen by AttributeID into its field, with the same send, parse and
        /// error checks as the IPv4 setup class. IDs outside 1 to 11 return true without changing
        /// anything.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = OBISCode;
            objInstance.AttrID = AttributeID;

            objInstanceList.Add(objInstance);

            byte invoke;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invoke = 193;
            }
            else
            {
                invoke = 129;
            }
            string sSend = ParseXML.BuildGetRequestNormal(invoke, objInstance);
            string sRecv = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(sSend, ref sRecv))
            {
                return false;
            }

            Hashtable DicTmpData = new Hashtable();
            Hashtable DicData = new Hashtable();

            if (ParseXML.ParseXmlToData(ref sRecv, objInstanceList, ref DicTmpData))
            {
                DicData = ClDLMS.ProtocolManager.GetBlockData(DicTmpData, objInstanceList, false);
            }
            else
            {
                DicData = DicTmpData;
            }

            if (DicData == null)
                return false;
            string ErrText;
            string key = "DataAccessError";
            if (DicData.ContainsKey("Data1"))
            {
                if (DicData["Data1"] == null)
                    return false;
                ErrText = DicData["Data1"].ToString();
                if (String.Compare(key, 0, ErrText, 0, key.Length, true) == 0)
                {
                    ClassDLMS.resMessage = ErrText;
                    return false;
                }

                if (objInstance.AttrID == 1)
                {
                    LogicalName = (string)DicData["Data1"];
                }
                else if (objInstance.AttrID == 2)
                {
                    monitoredObj = (ValueObject) DicData["Data1"];
                }
                else if (objInstance.AttrID == 3)
                {
                    // The value is widened to Int64 so a signed reply can be detected. A negative
                    // number is cut to 32 bits, written as hex and read back as unsigned, which
                    // keeps the bit pattern: -1 becomes "FFFFFFFF" and then 4294967295.
                    // Non-negative values are parsed from their string form, and anything above
                    // UInt32.MaxValue throws OverflowException.
                    Int64 data = Convert.ToInt64(DicData["Data1"]);
                    if (data < 0)
                    {
                        thresholdActive = Convert.ToUInt32(((Int32)data).ToString("X"),16);
                    }
                    else
                    {
                        thresholdActive = Convert.ToUInt32(DicData["Data1"].ToString());
                    }
                }
                else if (objInstance.AttrID == 4)
                {
                    // Same signed-to-unsigned handling as attribute 3.
                    Int64 data = Convert.ToInt64(DicData["Data1"]);
                    if (data < 0)
                    {
                        thresholdNormal = Convert.ToUInt32(((Int32)data).ToString("X"), 16);
                    }
                    else
                    {
                        thresholdNormal = Convert.ToUInt32(DicData["Data1"].ToString());
                    }
                }
                else if (objInstance.AttrID == 5)
                {
                    // Parsed from its string form without the negative-value step above, so a
                    // negative reply makes Convert.ToUInt32 throw OverflowException.
                    thresholdEmergency = Convert.ToUInt32(DicData["Data1"].ToString());
                }
                else if (objInstance.AttrID == 6)
                {
                    // Direct unboxing: the parsed value must be boxed as uint, otherwise
                    // InvalidCastException is thrown.
                    minOverThresholdDuration = (uint)DicData["Data1"];
                }
                else if (objInstance.AttrID == 7)
                {
                    minUnderThresholdDuration = (uint)DicData["Data1"];
                }
                else if (objInstance.AttrID == 8)
                {
                    emergencyProfile = (EmergencyProfileType) DicData["Data1"];
                }
                else if (objInstance.AttrID == 9)
                {
                    emergencyProfileGroupIdList = (List<ushort>)DicData["Data1"];
                }
                else if (objInstance.AttrID == 10)
                {
                    emergencyProfileActive = (bool) DicData["Data1"];
                }
                else if (objInstance.AttrID == 11)
                {
                    // The reply must hold at least two actions. Index 0 is stored as the
                    // over-threshold action and index 1 as the under-threshold one. A shorter list
                    // throws ArgumentOutOfRangeException, and extra items are ignored.
                    List<ActionItem> actionItemList = (List<ActionItem>)DicData["Data1"];
                    overThreshold = (ActionItem)actionItemList[0];
                    underThreshold = (ActionItem)actionItemList[1];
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
        /// Sends the field matching AttributeID. The five numeric attributes 3 to 7 all go out as
        /// double-long-unsigned. Attribute 1 and IDs above 11 return false without setting a
        /// message.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetValueObjectRequest(monitoredObj);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(thresholdActive, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(thresholdNormal, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(thresholdEmergency, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(minOverThresholdDuration, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 7)
            {
                return SetIntegerRequest(minUnderThresholdDuration, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 8)
            {
                return SetEmergencyProfile();
            }
            else if (AttributeID == 9)
            {
                return SetEmergencyGroupIdList();
            }
            else if (AttributeID == 10)
            {
                return SetBooleanRequest(emergencyProfileActive); 
            }
            else if (AttributeID == 11)
            {
                return SetActions();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Packs the two actions in the order GetRequest reads them, over-threshold then
        /// under-threshold, and sends them as one set request. An empty reply counts as success;
        /// otherwise ParseSetResponse decides. Null actions are added to the list as they are.
        /// </summary>
        private bool SetActions()
        {
            List<ActionItem> actionItemArray = new List<ActionItem>();
            actionItemArray.Add(overThreshold);
            actionItemArray.Add(underThreshold);

            string ss = "";
            string rr = "";

            if (BuildXmlTextFromObjectType(actionItemArray, ref ss, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(ss, ref rr))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (rr.Length > 0)
            {
                return ParseXML.ParseSetResponse(rr);
            }

            return true;
        }

        /// <summary>
        /// Each group id goes out as a four-digit hex string, e.g. 258 becomes "0102", and the list
        /// is sent as an array of long-unsigned values. The list must first have been set, by a
        /// property set or a GetRequest for attribute 9.
        /// </summary>
        private bool SetEmergencyGroupIdList()
        {
            List<String> base64Data = new List<string>();

            foreach (ushort ByteValue in emergencyProfileGroupIdList)
            {
                base64Data.Add(ByteValue.ToString("X4"));
            }
            return SetSimpleArrayRequest(base64Data, RegisterType.LongUnsigned);
        }

        /// <summary>
        /// Same encode, send and check sequence as SetActions, applied to the emergency profile
        /// object alone.
        /// </summary>
        private bool SetEmergencyProfile()
        {
            string ss = "";
            string rr = "";

            if (BuildXmlTextFromObjectType(emergencyProfile, ref ss, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(ss, ref rr))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (rr.Length > 0)
            {
                return ParseXML.ParseSetResponse(rr);
            }

            return true;
        }

    }
}
