/*
 * Mirrors a communication port protection object's attributes 2 to 10 in auto-properties and reads
 * or writes one attribute at a time, selected by AttributeID, through the ClassDLMS link passed
 * in. GetRequest follows the same parse, GetBlockData and DataAccessError steps as the charge
 * class, then stores Data1 in the matching property. SetRequest sends one property through
 * SetObjectValue with a fixed DLMS type per attribute. Reset runs an action whose method number is
 * taken from MethodID.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassCommunicationPortProtection : ClassBase
    {
        public ClassCommunicationPortProtection(ClassDLMS dlms):base(dlms)
        {
            // 124 is placed in CLSID of each request this object builds.
            this.classId = 124;
        }
        /// <summary>
        /// ProtectionMode, and likewise ProtectionStatus, is kept as an int and sent as Enum.
        /// </summary>
        public int ProtectionMode
        {
            get;
            set;
        }

        public UInt16 AllowedFailedAttempts
        {
            get;
            set;
        }

        public UInt32 InitialLockoutTime
        {
            get;
            set;
        }

        public Byte SteepnessFactor 
        {
            get;
            set;
        }

        public UInt32 MaxLockoutTime
        {
            get;
            set;
        }

        public string PortReference
        {
            get;
            set;
        }

        public int ProtectionStatus
        {
            get;
            set;
        }

        public UInt32 FailedAttempts
        {
            get;
            set;
        }

        public UInt32 CumulativeFailedAttempts
        {
            get;
            set;
        }
        /// <summary>
        /// If ParseXmlToData succeeds, its table goes through GetBlockData and that result is used;
        /// if it fails, the raw table is still searched. A null result, a missing or null Data1, or
        /// a Data1 whose first 15 characters match DataAccessError in any case gives false.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objs = new List<ObjectInstance>();
            ObjectInstance objIns = new ObjectInstance();
            objIns.CLSID = classId;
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
            Hashtable _outData = new Hashtable();

            if (ParseXML.ParseXmlToData(ref strRes, objs, ref outData))
            {
                _outData = ClDLMS.ProtocolManager.GetBlockData(outData, objs, false);
            }
            else _outData = outData;

            if (_outData == null)
            {
                return false;
            }
            else
            {
                string err;
                string dataAccessError = "DataAccessError";
                if (_outData.ContainsKey("Data1"))
                {
                    if (_outData["Data1"] == null) return false;
                    err = _outData["Data1"].ToString();
                    if (string.Compare(dataAccessError, 0, err, 0, dataAccessError.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = err;
                        return false;
                    }
                    else
                    {
                        // Attributes 2, 5 and 8 go through Convert, so any numeric boxed type
                        // within range is accepted; for example, a boxed byte 1 becomes
                        // ProtectionMode 1. The other attributes unbox directly and need exactly
                        // UInt16, UInt32 or string. An AttrID outside 1 to 10 returns true with
                        // nothing changed.
                        if (objIns.AttrID == 1)
                        {
                            this.LogicalName = (string)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 2)
                        {
                            this.ProtectionMode = System.Convert.ToInt32(_outData["Data1"]);
                        }
                        else if (objIns.AttrID == 3)
                        {
                            this.AllowedFailedAttempts = (UInt16)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 4)
                        {
                            this.InitialLockoutTime = (UInt32)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 5)
                        {
                            this.SteepnessFactor = System.Convert.ToByte(_outData["Data1"]);
                        }
                        else if (objIns.AttrID == 6)
                        {
                            this.MaxLockoutTime = (UInt32)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 7)
                        {
                            this.PortReference = (string)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 8)
                        {
                            this.ProtectionStatus = System.Convert.ToInt32(_outData["Data1"]);
                        }
                        else if (objIns.AttrID == 9)
                        {
                            this.FailedAttempts = (UInt32)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 10)
                        {
                            this.CumulativeFailedAttempts = (UInt32)_outData["Data1"];
                        }
                    }
                }
                else
                {
                    ClassDLMS.resMessage = "No Data Response!";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each of attributes 2 to 10 maps to one DLMS type, and the value is sent through the base
        /// helper SetObjectValue. Attribute 1 or any other ID throws an Exception naming the ID
        /// instead of returning false, so callers must be ready to catch it.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                return this.SetObjectValue((object)this.ProtectionMode, RegisterType.Enum);
            }
            if (this.AttributeID == 3)
            {
                return this.SetObjectValue((object)this.AllowedFailedAttempts, RegisterType.LongUnsigned);
            }
            if (this.AttributeID == 4)
            {
                return this.SetObjectValue((object)this.InitialLockoutTime, RegisterType.DoubleLongUnsigned);
            }
            if (this.AttributeID == 5)
            {
                // The steepness factor is sent as Unsigned.
                return this.SetObjectValue((object)this.SteepnessFactor, RegisterType.Unsigned);
            }
            if (this.AttributeID == 6)
            {
                return this.SetObjectValue((object)this.MaxLockoutTime, RegisterType.DoubleLongUnsigned);
            }
            if (this.AttributeID == 7)
            {
                // PortReference is passed as a string and sent as OctetString.
                return this.SetObjectValue(this.PortReference, RegisterType.OctetString);
            }
            if (this.AttributeID == 8)
            {
                return this.SetObjectValue((object)this.ProtectionStatus, RegisterType.Enum);
            }
            if (this.AttributeID == 9)
            {
                return this.SetObjectValue((object)this.FailedAttempts, RegisterType.DoubleLongUnsigned);
            }
            if (this.AttributeID == 10)
            {
                return this.SetObjectValue((object)this.CumulativeFailedAttempts, RegisterType.DoubleLongUnsigned);
            }
            throw new Exception("Undefined attribute id:" + this.AttributeID);
        }

        /// <summary>
        /// The method number is this.MethodID, passed to ActionDataWithInteger0, so callers set
        /// MethodID before calling Reset.
        /// </summary>
        public bool Reset()
        {
            return this.ActionDataWithInteger0(this.MethodID);
        }
    }
}
