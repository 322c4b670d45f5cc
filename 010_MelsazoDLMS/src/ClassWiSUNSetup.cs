/*
 * Reads and writes one attribute of a WiSUN setup object over DLMS, using XML request and response
 * text. GetRequest builds a get request for the current OBISCode and AttributeID, sends it through
 * the protocol manager, and copies the returned "Data1" value into the matching property.
 * SetRequest does the reverse: it picks an encoder from the base class by attribute number and
 * sends that property's value. Attribute 13 has two possible shapes, so ExcludedChannelsType must
 * be set before either call touches it. ResetJoinState sends a fixed action through a base-class
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Keeps one property per attribute number from 2 to 15, and LogicalName for attribute 1. The
    /// properties are filled only by a successful GetRequest and read only by SetRequest for the
    /// attribute that AttributeID selects.
    /// </summary>
    public class ClassWiSUNSetup : ClassBase
    {
        public ClassWiSUNSetup()
        {
        }

        /// <summary>
        /// Only this constructor assigns classId; the parameterless one leaves it unassigned.
        /// </summary>
        public ClassWiSUNSetup(ClassDLMS cdlms)
            : base(cdlms)
        {
            classId = 95;
        }

        /// <summary>
        /// Picks how attribute 13 is decoded and encoded. NullData is 0, so it is also the field's
        /// default when nothing has been assigned.
        /// </summary>
        public enum En_ExcludedChannelsType : int
        {
            NullData = 0,
            ExcludedChannelRanges,
            ExcludedChannelMask
        }

        private En_ExcludedChannelsType excludedChannelsType;

        /// <summary>
        /// Must be set before any get or set of attribute 13. With NullData, GetRequest returns
        /// false for that attribute, while SetRequest sends a null value.
        /// </summary>
        public En_ExcludedChannelsType ExcludedChannelsType 
        {
            get
            {
                return excludedChannelsType;
            }
            set
            {
                excludedChannelsType = value;
            }
        }

        public string NetworkName { get; set; }
        public byte RoutingMethod { get; set; }
        public ushort PanId { get; set; }
        public byte DiscImin { get; set; }
        public byte DiscImax { get; set; }
        public byte DataMessageImin { get; set; }
        public byte DataMessageImax { get; set; }
        public byte DefaultDioIntervalMin { get; set; }
        public byte DefaultDioIntervalDoublings { get; set; }
        public ChannelPlan ChannelPlan { get; set; }
        public byte ChannelFunction { get; set; }
        public ExcludedChannelRanges ExcludedChannelRanges { get; set; }
        public string ExcludedChannelMask { get; set; }
        public byte JoinState { get; set; }
        public RegChannelExclusions RegChannelExclusions { get; set; }

        /// <summary>
        /// Returns true when the response has a non-null "Data1" that does not start with
        /// "DataAccessError". This holds even for an attribute number outside 1 to 15, in which
        /// case nothing is stored. Every failure returns false, and some failures also set
        /// ClassDLMS.resMessage.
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
            // The tag depends only on the ConfirmService flag of the association parameters; every
            // request built in these classes chooses it the same way.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;
            string reqText = ParseXML.BuildGetRequestNormal(tag, objInstance);
            string outText = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(reqText, ref outText))
                return false;

            Hashtable parseXmlToData = new Hashtable();
            Hashtable retResult = new Hashtable();
            // When parsing succeeds, the table goes through GetBlockData before it is read. When
            // parsing fails, the partly filled table is read as it is, and it may still hold
            // "Data1".
            if (ParseXML.ParseXmlToData(ref outText, objInstanceList, ref parseXmlToData))
                retResult = ClDLMS.ProtocolManager.GetBlockData(parseXmlToData, objInstanceList, false);
            else
                retResult = parseXmlToData;

            if (retResult == null)
                return false;

            string resStr;
            string dataError = "DataAccessError";
            // "Data1" is the only key read, because objInstanceList holds exactly one object
            // instance.
            if (retResult.ContainsKey("Data1"))
            {
                if (retResult["Data1"] == null)
                    return false;
                resStr = retResult["Data1"].ToString();
                // Compares only the first 15 characters, ignoring case. A value such as
                // "dataaccesserror (3)" is therefore treated as an error and copied to resMessage.
                if (string.Compare(dataError, 0, resStr, 0, dataError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resStr;
                    return false;
                }

                // Each cast unboxes, so it throws InvalidCastException unless the parser stored
                // exactly the expected type. For example, PanId needs a boxed ushort, not an int.
                if (objInstance.AttrID == 1)//LogicalName
                    this.LogicalName = (string)retResult["Data1"];
                else if (objInstance.AttrID == 2)//NetworkName
                    this.NetworkName = (string)retResult["Data1"];
                else if (objInstance.AttrID == 3)
                    this.RoutingMethod = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 4)
                    this.PanId = (ushort)retResult["Data1"];
                else if (objInstance.AttrID == 5)
                    this.DiscImin = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 6)
                    this.DiscImax = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 7)
                    this.DataMessageImin = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 8)
                    this.DataMessageImax = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 9)
                    this.DefaultDioIntervalMin = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 10)
                    this.DefaultDioIntervalDoublings = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 11)
                    this.ChannelPlan = (ChannelPlan)retResult["Data1"];
                else if (objInstance.AttrID == 12)
                    this.ChannelFunction = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 13)
                {
                    // Attribute 13 is decoded according to the type chosen before the call, not
                    // according to what the meter returned.
                    if(ExcludedChannelsType == En_ExcludedChannelsType.ExcludedChannelRanges)
                        this.ExcludedChannelRanges = (ExcludedChannelRanges)retResult["Data1"];
                    else if(ExcludedChannelsType == En_ExcludedChannelsType.ExcludedChannelMask)
                        this.ExcludedChannelMask = (string)retResult["Data1"];
                    else
                        return false;
                }
                else if (objInstance.AttrID == 14)
                    this.JoinState = (byte)retResult["Data1"];
                else if (objInstance.AttrID == 15)
                    this.RegChannelExclusions = (RegChannelExclusions)retResult["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attribute 1 and numbers above 15 fall through to false without sending anything. The
        /// RegisterType passed with each value sets its wire type: PanId is sent as LongUnsigned,
        /// while RoutingMethod, ChannelFunction and JoinState are sent as Enum.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 0x02)//NetworkName
                return this.SetOctectStringRequest(this.NetworkName);
            if (this.AttributeID == 0x03)//RoutingMethod
                return this.SetIntegerRequest(this.RoutingMethod, RegisterType.Enum);
            if (this.AttributeID == 0x04)//PanId
                return this.SetIntegerRequest(this.PanId, RegisterType.LongUnsigned);
            if (this.AttributeID == 0x05)//DiscImin
                return this.SetIntegerRequest(this.DiscImin, RegisterType.Unsigned);
            if (this.AttributeID == 0x06)//DiscImax
                return this.SetIntegerRequest(this.DiscImax, RegisterType.Unsigned);
            if (this.AttributeID == 0x07)//DataMessageImin
                return this.SetIntegerRequest(this.DataMessageImin, RegisterType.Unsigned);
            if (this.AttributeID == 0x08)//DataMessageImax
                return this.SetIntegerRequest(this.DataMessageImax, RegisterType.Unsigned);
            if (this.AttributeID == 0x09)//DefaultDioIntervalMin
                return this.SetIntegerRequest(this.DefaultDioIntervalMin, RegisterType.Unsigned);
            if (this.AttributeID == 0x0a)//DefaultDioIntervalDoublings
                return this.SetIntegerRequest(this.DefaultDioIntervalDoublings, RegisterType.Unsigned);
            if (this.AttributeID == 0x0b)//ChannelPlan
                return this.SetChannelPlanRequest(this.ChannelPlan);
            if (this.AttributeID == 0x0c)//ChannelFunction
                return this.SetIntegerRequest(this.ChannelFunction, RegisterType.Enum);
            if (this.AttributeID == 0x0d)//ExcludedChannelRanges/ExcludedChannelMask
            {
                // If ExcludedChannelsType holds a value outside the three enum members, none of
                // these branches matches and the method returns false at the end.
                if (this.ExcludedChannelsType == En_ExcludedChannelsType.NullData)
                    return this.SetNullTypeRequest();
                if (this.ExcludedChannelsType == En_ExcludedChannelsType.ExcludedChannelRanges)
                    return this.SetExcludedChannelRangesRequest(this.ExcludedChannelRanges);
                if (this.ExcludedChannelsType == En_ExcludedChannelsType.ExcludedChannelMask)
                    return this.SetIntegerRequest(this.ExcludedChannelMask, RegisterType.BitString);
            }
            if (this.AttributeID == 0x0e)//JoinState
                return this.SetIntegerRequest(this.JoinState, RegisterType.Enum);
            if (this.AttributeID == 0x0f)//RegChannelExclusions
                return this.SetRegChannelExclusionsRequest(this.RegChannelExclusions);
            return false;
        }

        /// <summary>
        /// Sends the value 1 through the base helper ActionDataWithInteger0 and returns its result.
        /// </summary>
        public bool ResetJoinState()
        {
            return this.ActionDataWithInteger0(1);
        }
    }
}
