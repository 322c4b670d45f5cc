/*
 * Represents one COSEM object attribute, addressed by OBIS code, class ID and attribute number,
 * and reads, writes or resets it on a meter through a DLMSOperator, keeping each outcome as
 * display strings. Read is the main entry point. It first resolves a "VZ" placeholder in the OBIS
 * code by reading a byte from the meter. It then dispatches on ClassID to a class-specific reader
 * that fills Result (text with unit) and ResultNoUnit (bare text), and finally runs EncodeResult
 * to reformat ResultNoUnit. Many readers share the per-class objects under dlmsOper.GetClassDLMS,
 * so each one sets OBISCode and AttributeID before calling Get and reads the matching property
 * afterwards; the others build a fresh class object per call. Set runs the reverse path: under the
 * "Leo" project version it strips unit and scaler using an ini file, applies DecodeValue, then
 * dispatches to a class-specific writer or to Global.SetOBISValue, optionally capturing the set
 * PDU into a bin file.
 */
using System;
using BLL;
using Melsazo.DLMS;
using Newtonsoft.Json;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using System.Collections.Generic;
using System.Linq;
using SmartSet.Forms.Opal;
using System.Xml.Serialization;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// XmlSerializer leaves out the fields marked XmlIgnore when it writes an instance and includes
    /// the other public fields; it also needs the public parameterless constructor declared below
    /// the fields.
    /// </summary>
    [Serializable]
    public class DataItem : BaseClass
    {
        /// <summary>
        /// Display name of the item; Read puts it into the status text when resolving a "VZ" code
        /// fails.
        /// </summary>
        public string Name;

        /// <summary>
        /// Dotted OBIS code text as given to the constructor. It may contain "VZ", which Read
        /// replaces for the length of one read and then restores. Every reader converts it again
        /// with OBISCode2Hex on each call. Set uses it directly in its ini key when it has a dot
        /// past index 0; otherwise Set converts it back with Hex2OBISCode.
        /// </summary>
        public string OBIS;

        /// <summary>
        /// Cast to CosemClassId to pick the reader or writer. Read throws "Not Implemented" for a
        /// class it does not list, while Reset returns false for any class other than Register and
        /// ExtendRegister.
        /// </summary>
        public int ClassID;

        /// <summary>
        /// Cast to byte for the AttributeID of the shared class objects, or to a CosemAttribute
        /// enum, to choose which property is read or written.
        /// </summary>
        public int Attribute;

        /// <summary>
        /// OctetString turns off scaling and enables NeedConvert; DateTime makes EncodeResult use
        /// SplitBySpace and DecodeValue strip spaces. In the Register catch path it picks the
        /// numeric conversion, and it is passed on to Global.SetOBISValue for generic writes.
        /// </summary>
        public RegisterType RegisterType;

        public string fullRegisterType;

        /// <summary>
        /// Display text including the unit where one was read, such as the bare value, a space and
        /// the unit. It may differ from ResultNoUnit after EncodeResult, which reformats only
        /// ResultNoUnit.
        /// </summary>
        public string Result = "--";

        /// <summary>
        /// Set only by ReadClockEx, which stores the typed clock property for attributes 2 to 9.
        /// Other reads leave whatever value was there before.
        /// </summary>
        public object Value;

        /// <summary>
        /// Unit text from the last scaler-unit read. The full Register read resets it to "--" at
        /// its start, and Set's "Leo" path overwrites it from the ini file, possibly with an empty
        /// string.
        /// </summary>
        public string Unit = "--";

        /// <summary>
        /// Bare value that EncodeResult reformats. The values "--" and
        /// SmartSet.Const.S_ReadNullValue mean there is nothing to encode, and an empty string is
        /// turned into "--".
        /// </summary>
        public string ResultNoUnit = "--";

        /// <summary>
        /// String form of the power-of-ten exponent read from the meter. Set's "Leo" path reads it
        /// from the ini file with "0" as default and treats "0" and "--" as no scaling.
        /// </summary>
        public string Scaler = "--";

        /// <summary>
        /// Numeric unit code copied from the scaler-unit attribute alongside Unit; it stays 0 after
        /// a full Register read whose scaler read fails.
        /// </summary>
        public int UnitID;

        /// <summary>
        /// Only consulted for Data-class items whose RegisterType is OctetString, where a
        /// successful read text is passed through Global.OctetStringToString.
        /// </summary>
        public bool NeedConvert = false;

        public string ClassName = "";

        public bool ParseKUnit = false;

        /// <summary>
        /// Optional converter. EncodeResult calls Encode on the read text and DecodeValue calls
        /// Decode on a value to write. In both places a DateTime RegisterType takes precedence and
        /// ParseClass is not used.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IParse ParseClass;

        [System.Xml.Serialization.XmlIgnore]
        public EN_ShowType showType = EN_ShowType.ST_All;

        [System.Xml.Serialization.XmlIgnore]
        public List<KeyValuePair<int, string>> lstEnumInfo;

        /// <summary>
        /// Leaves every field at its declared default, so OBIS stays null and oBis is not computed
        /// until a caller fills the fields.
        /// </summary>
        public DataItem() { }

        /// <summary>
        /// Starts as not read ("--"); without a register type it is Undefined.
        /// </summary>
        public DataItem(string name, string obis, int classid, int attribute, RegisterType registertype = RegisterType.Undefined)
            : this(name, obis, classid, attribute, registertype, "--")
        {
        }

        /// <summary>
        /// Stores the given result text in both Result and ResultNoUnit. obis must not be null,
        /// because ToUpper is called on it.
        /// </summary>
        public DataItem(string name, string obis, int classid, int attribute, RegisterType registertype, string result)
        {
            Name = name;
            OBIS = obis;
            ClassID = classid;
            Attribute = attribute;
            RegisterType = registertype;
            Result = result;
            ResultNoUnit = result;
            // The test is case-insensitive, so "vz" also matches. For such codes oBis is not
            // assigned here; Read assigns it after resolving the placeholder.
            if (!OBIS.ToUpper().Contains("VZ"))
            {
                oBis = SmartSet.Common.Common.OBISCode2Hex(obis);
            }
        }

        /// <summary>
        /// Same steps as the previous constructor, plus NeedConvert, which only matters for
        /// Data-class octet strings read through Read or ReadAndParseUnit.
        /// </summary>
        public DataItem(string name, string obis, int classid, int attribute, RegisterType registertype, string result, bool needconvert)
        {
            Name = name;
            OBIS = obis;
            ClassID = classid;
            Attribute = attribute;
            RegisterType = registertype;
            Result = result;
            ResultNoUnit = result;
            NeedConvert = needconvert;
            if (!OBIS.ToUpper().Contains("VZ"))
            {
                oBis = SmartSet.Common.Common.OBISCode2Hex(obis);
            }
        }

        /// <summary>
        /// Fetches the demand register at this OBIS and Attribute and copies only Scaler, Unit and
        /// UnitID from the shared classDemandRegister object. If dlmsoper is null or Get fails, the
        /// three fields keep their previous values, and no result text is touched either way.
        /// </summary>
        private void ReadDemandRegisterEx(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                // classDemandRegister is shared by every item read through the same operator, so
                // OBISCode and AttributeID must both be set right before Get; another item may
                // have left different values there.
                dlmsoper.GetClassDLMS.classDemandRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classDemandRegister.AttributeID = (byte)this.Attribute;
                if (dlmsoper.GetClassDLMS.classDemandRegister.Get())
                {
                    Scaler = dlmsoper.GetClassDLMS.classDemandRegister.Scaler.ToString();
                    Unit = dlmsoper.GetClassDLMS.classDemandRegister.Units;
                    UnitID = dlmsoper.GetClassDLMS.classDemandRegister.UnitID;
                }
            }

        }

        /// <summary>
        /// Reads one demand-register attribute and copies it as text into Result and ResultNoUnit.
        /// It returns false when dlmsoper is null or Get fails. After a successful Get, an
        /// attribute outside 1 to 9 still returns true, with the result left at what the caller
        /// reset it to ("--" when called from Read).
        /// </summary>
        private bool ReadDemandRegister(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classDemandRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classDemandRegister.AttributeID = (byte)this.Attribute;
                if (dlmsoper.GetClassDLMS.classDemandRegister.Get())
                {
                    if (Attribute == 1) //logicname
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classDemandRegister.LogicName.ToString();
                    }
                    else if (Attribute == 2) //currentaverage
                    {
                        Result = ResultNoUnit = (dlmsoper.GetClassDLMS.classDemandRegister.Value.ToString());
                    }
                    else if (Attribute == 3) //laststaveragevalue
                    {
                        Result = ResultNoUnit = (dlmsoper.GetClassDLMS.classDemandRegister.LastAverageValue.ToString());
                    }
                    else if (Attribute == 4) //scaler
                    {
                        // Attribute 4 also updates the Scaler, Unit and UnitID fields, so later
                        // code sees the meter's scaler and unit. The text takes the form
                        // "Scaler:-1    Unit:X    UnitID:n", with four spaces before each label.
                        Scaler = dlmsoper.GetClassDLMS.classDemandRegister.Scaler.ToString();
                        Unit = dlmsoper.GetClassDLMS.classDemandRegister.Units;
                        UnitID = dlmsoper.GetClassDLMS.classDemandRegister.UnitID;
                        Result = ResultNoUnit = "Scaler:" + Scaler + "    Unit:" + Unit + "    UnitID:" + UnitID;
                    }
                    else if (Attribute == 5) //status
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classDemandRegister.Status.ToString();
                    }
                    else if (Attribute == 6) //capturetime
                    {
                        Result = ResultNoUnit =  dlmsoper.GetClassDLMS.classDemandRegister.CaptureTime.ToString();
                    }
                    else if (Attribute == 7) //starttimecurrent
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classDemandRegister.StartTimeCurrent.ToString();
                    }
                    else if (Attribute == 8) //period
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classDemandRegister.Period.ToString();
                    }
                    else if (Attribute == 9) //numberofperiods
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classDemandRegister.NumberOfPeriods.ToString();
                    }

                    // Success depends only on Get, not on whether the attribute matched one of the
                    // branches above.
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one register-activation attribute. Attributes 2 and 3 are lists that are shown as
        /// JSON text; it returns false when dlmsoper is null or Get fails.
        /// </summary>
        private bool ReadRegisterActivation(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classRegisterActivation.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classRegisterActivation.AttributeID = (byte)this.Attribute;
                if (dlmsoper.GetClassDLMS.classRegisterActivation.Get())
                {
                    if (Attribute == 1) //logicname
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classRegisterActivation.LogicName.ToString();
                    }
                    else if (Attribute == 2) //RegisterAssignment
                    {
                        // Indented formatting makes the result a multi-line string, and
                        // NullValueHandling.Ignore drops members whose value is null from the
                        // JSON.
                        Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsoper.GetClassDLMS.classRegisterActivation.RegisterAssignment, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }
                    else if (Attribute == 3) //Masklist
                    {
                        Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsoper.GetClassDLMS.classRegisterActivation.MaskList, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }
                    else if (Attribute == 4) //activemask
                    {
                        // ActiveMask is assigned as it is, without ToString, unlike the other
                        // branches.
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classRegisterActivation.ActiveMask;
                    }

                    // An attribute above 4 still returns true after a successful Get, and the
                    // result text is left unchanged.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the logical name or the special-day entries of a special days table. The entries
        /// are rendered as indented JSON without null members, and the return value follows Get.
        /// </summary>
        private bool ReadSpecialDaysTable(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classSepcialDaysTable.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classSepcialDaysTable.AttributeID = (byte)this.Attribute;
                if (dlmsoper.GetClassDLMS.classSepcialDaysTable.Get())
                {
                    if (Attribute == 1) //logicname
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classSepcialDaysTable.LogicName.ToString();
                    }
                    else if (Attribute == 2) //SpecialDays
                    {
                        Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsoper.GetClassDLMS.classSepcialDaysTable.SpecialDays, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }

                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the logical name or the script list of a script table, using the same JSON
        /// rendering as the other list-valued attributes. It returns false when dlmsoper is null or
        /// Get fails.
        /// </summary>
        private bool ReadScriptTableObjects(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classScriptTable.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classScriptTable.AttributeID = (byte)this.Attribute;
                if (dlmsoper.GetClassDLMS.classScriptTable.Get())
                {
                    if (Attribute == 1) //logicname
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classScriptTable.LogicName.ToString();
                    }
                    else if (Attribute == 2) //Scripts
                    {
                        Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsoper.GetClassDLMS.classScriptTable.Scripts, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }

                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lighter alternative to Read that handles only the Data, Register, ExtendRegister and
        /// ProfileGeneric classes. It does not reset Result, resolve a "VZ" code or report success.
        /// For any other class ID it goes straight to EncodeResult, so the previous result text is
        /// what gets encoded.
        /// </summary>
        internal void ReadAndParseUnit(DLMSOperator dlmsOper)
        {
            try
            {
                switch (((CosemClassId)(ClassID)))
                {
                    case CosemClassId.Data:
                        // Uses the GetOBISValue overload without the success flag, so a failed
                        // read shows up only in the returned text.
                        Result = ResultNoUnit = Global.GetOBISValue(dlmsOper,OBIS, ClassID.ToString(), (byte)Attribute);
                        // The octet string is converted only when NeedConvert is set and the text
                        // is neither "--" nor the read-null marker, so failure texts are never
                        // passed to OctetStringToString.
                        if (RegisterType.OctetString == RegisterType && NeedConvert && Result.CompareTo("--") != 0 && Result.CompareTo(SmartSet.Const.S_ReadNullValue) != 0)
                        {
                            Result = ResultNoUnit = Global.OctetStringToString(Result);
                        }
                        break;
                    case CosemClassId.Register:
                        ReadRegisterAndParseUnit(dlmsOper);
                        break;
                    case CosemClassId.ExtendRegister:
                        ReadExtendRegisterAndParseUnit(dlmsOper);
                        break;
                    case CosemClassId.ProfileGeneric:
                        ReadLoadProfile(dlmsOper);
                        break;
                }

                // Runs after every branch, including classes that read nothing, so ResultNoUnit is
                // always normalised and reformatted.
                EncodeResult();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads attribute 2 of an extended register and, unless it is an octet string, scales it
        /// and attaches a unit. Unit IDs 27 to 32 are shown divided by 1000 with a "k" prefix.
        /// Other attributes do nothing even after a successful Get.
        /// </summary>
        private void ReadExtendRegisterAndParseUnit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = (byte)this.Attribute;
                if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
                {
                    if (Attribute == 2)
                    {
                        Result = ResultNoUnit = dlmsOper.GetClassDLMS.classExtendRegister.Value.ToString();
                        if (RegisterType != RegisterType.OctetString)
                        {
                            dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                            // The second Get switches the shared object to attribute 3. The value
                            // has already been copied into ResultNoUnit, so overwriting the
                            // object's state here does not lose it.
                            dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = (byte)3;
                            if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
                            {
                                // Only unit IDs 27 to 32 inclusive take the kilo branch; every
                                // other ID keeps the meter's own unit text.
                                if (dlmsOper.GetClassDLMS.classExtendRegister.UnitID >= 27 && dlmsOper.GetClassDLMS.classExtendRegister.UnitID <= 32)
                                {
                                    // Worked example: raw "12345" with scaler -1 gives 12345 ×
                                    // 10^-1 / 10^3 = 1.2345, formatted "F2" as "1.23". Unit then
                                    // becomes "k" plus the meter's unit text.
                                    Result = ResultNoUnit = (Convert.ToDouble(ResultNoUnit) * Math.Pow(10, Convert.ToDouble(dlmsOper.GetClassDLMS.classExtendRegister.Scaler)) / Math.Pow(10, 3)).ToString("F2");
                                    Unit = "k" + dlmsOper.GetClassDLMS.classExtendRegister.Units;
                                }
                                else
                                {
                                    Result = ResultNoUnit = Convert.ToString(Convert.ToDouble(ResultNoUnit) * Math.Pow(10, Convert.ToDouble(dlmsOper.GetClassDLMS.classExtendRegister.Scaler)));
                                    Unit = dlmsOper.GetClassDLMS.classExtendRegister.Units;
                                }
                            }
                            // If the scaler read fails, Result becomes the unscaled value, a space
                            // and whatever Unit held before, possibly "--".
                            Result = ResultNoUnit + " " + Unit;
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Register counterpart of ReadExtendRegisterAndParseUnit, with the same attribute-2-only
        /// handling, the same unit IDs 27 to 32 kilo conversion to two decimals, and the same
        /// "value unit" Result.
        /// </summary>
        private void ReadRegisterAndParseUnit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsOper.GetClassDLMS.classRegister.AttributeID = (byte)this.Attribute;
                if (dlmsOper.GetClassDLMS.classRegister.Get())
                {
                    if (Attribute == 2)
                    {
                        Result = ResultNoUnit = dlmsOper.GetClassDLMS.classRegister.Value.ToString();
                        if (RegisterType != RegisterType.OctetString)
                        {
                            dlmsOper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                            dlmsOper.GetClassDLMS.classRegister.AttributeID = (byte)3;
                            if (dlmsOper.GetClassDLMS.classRegister.Get())
                            {
                                // Worked example: raw "2500" with scaler 0 and a unit ID of 30
                                // gives 2500 / 1000 = "2.50" with "k" prefixed to the unit.
                                if (dlmsOper.GetClassDLMS.classRegister.UnitID >= 27 && dlmsOper.GetClassDLMS.classRegister.UnitID <= 32)
                                {
                                    Result = ResultNoUnit = (Convert.ToDouble(ResultNoUnit) * Math.Pow(10, Convert.ToDouble(dlmsOper.GetClassDLMS.classRegister.Scaler)) / Math.Pow(10, 3)).ToString("F2");
                                    Unit = "k" + dlmsOper.GetClassDLMS.classRegister.Units;
                                }
                                else
                                {
                                    Result = ResultNoUnit = Convert.ToString(Convert.ToDouble(ResultNoUnit) * Math.Pow(10, Convert.ToDouble(dlmsOper.GetClassDLMS.classRegister.Scaler)));
                                    Unit = dlmsOper.GetClassDLMS.classRegister.Units;
                                }
                            }
                            Result = ResultNoUnit + " " + Unit;
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Reads one profile-generic attribute; the return value is the Get result, or false when
        /// dlmsoper is null. The buffer, capture objects and sort object are shown as indented
        /// JSON, and the other attributes as plain text.
        /// </summary>
        private bool ReadLoadProfile(DLMSOperator dlmsoper)
        {
            bool _rc_ = false;
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classProfileGeneric.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classProfileGeneric.AttributeID = (byte)this.Attribute;
                // Each case calls Get on its own, so an unsupported attribute throws in the
                // default branch before any request is sent.
                switch (Attribute)
                {
                    case 1://Logical Name
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsoper.GetClassDLMS.classProfileGeneric.LogicName;
                        }
                        break;
                    case 2://Buffer
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            // The whole buffer is serialized in one string, so its size grows with
                            // the number of entries the meter returns.
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsoper.GetClassDLMS.classProfileGeneric.Buffer, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 3://Capture_objects
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsoper.GetClassDLMS.classProfileGeneric.CaptureObjects, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 4://Capture_period
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsoper.GetClassDLMS.classProfileGeneric.CapturePeriod.ToString();
                        }
                        break;
                    case 5://Sort_method
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsoper.GetClassDLMS.classProfileGeneric.SortMethod.ToString();
                        }
                        break;
                    case 6://Sort_object
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsoper.GetClassDLMS.classProfileGeneric.SortObject, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 7://Entries_in_use
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsoper.GetClassDLMS.classProfileGeneric.EntriesInUse.ToString();
                        }
                        break;
                    case 8://Profile_entries
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsoper.GetClassDLMS.classProfileGeneric.ProfileEntries.ToString();
                        }
                        break;
                    default:
                        // Attributes outside 1 to 8 throw "Not Implemented". When called from
                        // Read, the exception is caught there and thrown again to the caller.
                        throw new Exception("Not Implemented");
                }
            }
            return _rc_;
        }

        /// <summary>
        /// Writes a profile-generic attribute. Only attribute 4, the capture period, is supported,
        /// and any other attribute throws "Not Implemented".
        /// </summary>
        private bool SetLoadProfile(DLMSOperator dlmsoper, string value)
        {
            bool _rc_ = false;
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classProfileGeneric.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classProfileGeneric.AttributeID = (byte)this.Attribute;
                switch (Attribute)
                {
                    case 4:
                        // Convert.ToUInt32 throws on text such as "abc" or "-1". Nothing here
                        // catches it, so the exception reaches Set, which throws it again.
                        dlmsoper.GetClassDLMS.classProfileGeneric.CapturePeriod = Convert.ToUInt32(value);
                        _rc_ = dlmsoper.GetClassDLMS.classProfileGeneric.Set();
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }
            }
            return _rc_;
        }

        /// <summary>
        /// Reads the byte that Read substitutes for "VZ" in an OBIS code. It returns that byte, or
        /// 0 on any failure; Read treats 0 as a failure.
        /// </summary>
        private byte ReadVZ(DLMSOperator dlmsOper)
        {
            try
            {
                byte vzValue = 0;
                // Uses a separate DataItem so the outer item's fields stay untouched. Its OBIS
                // contains no "VZ", so its Read call does not come back here.
                DataItem di = new DataItem("VZ", "1.0.0.1.0.255", 1, 2, RegisterType.OctetString, "");
                // Passing false skips the scaler-unit read, so the raw value text is what gets
                // converted below.
                bool rc = di.Read(dlmsOper,false);
                if (rc)
                {
                    // Worked example: "3" becomes 3. Text such as "300" or "x" makes
                    // Convert.ToByte throw, and the catch below returns 0.
                    vzValue = Convert.ToByte(di.ResultNoUnit);
                }
                // Reports the outcome in the status text whether the read succeeded or failed.
                ShowStateText("Read VZ " + (rc ? "Success" : "Failed"), rc ? SmartSet.en_state.en_normal : SmartSet.en_state.en_error);
                return vzValue;
            }
            catch
            {
                // Any exception, including a failed conversion, maps to 0, the value Read treats
                // as failure.
                return 0;
            }
        }

        /// <summary>
        /// Reads this attribute from the meter, fills Result and ResultNoUnit, then normalises them
        /// with EncodeResult. It returns the success flag of the class-specific reader.
        /// isReadScaleUnit=false makes Register and ExtendRegister value reads skip the scaler-unit
        /// request. An unsupported class, and many unsupported attributes, make it throw.
        /// </summary>
        public bool Read(DLMSOperator dlmsOper,bool isReadScaleUnit = true)
        {
            bool _rc_ = false;
            try
            {
                // Resetting first means any branch that leaves the text untouched shows "--"
                // rather than a value from an earlier read.
                Result = ResultNoUnit = "--";
                // Keeps the template code so a resolved "VZ" substitution applies to this read
                // only.
                string obis = OBIS;
                if (OBIS.ToUpper().Contains("VZ"))
                {
                    byte vz = ReadVZ(dlmsOper);
                    if (vz > 0)
                    {
                        // Worked path: an OBIS containing "VZ" and a VZ byte of 2 get the code
                        // returned by GetObisByVZ for that byte. oBis is recomputed from that code
                        // and keeps it after OBIS is restored.
                        OBIS = Global.GetObisByVZ(obis, vz);
                        oBis = SmartSet.Common.Common.OBISCode2Hex(OBIS);
                    }
                    else
                    {
                        // A VZ byte of 0 stops the read with a status message and a false return,
                        // without throwing; OBIS has not been changed at this point.
                        ShowStateText("Read" + Name + " " + SmartSet.Const.S_Fail + ",because read VZ Failed", SmartSet.en_state.en_error);
                        return false;
                    }
                }
                // Each case hands the work to a reader that sets the result text itself. Readers
                // that do not assign text on failure leave the "--" set above.
                switch (((CosemClassId)(ClassID)))
                {
                    case CosemClassId.Data:
                        // This overload reports success through the ref flag rather than the
                        // return value, which is the result text.
                        Result = ResultNoUnit = Global.GetOBISValue(dlmsOper, OBIS, ClassID.ToString(), (byte)Attribute, ref _rc_);
                        if (RegisterType.OctetString == RegisterType && NeedConvert && Result.CompareTo("--") != 0 && Result.CompareTo(SmartSet.Const.S_ReadNullValue) != 0)
                        {
                            Result = ResultNoUnit = Global.OctetStringToString(Result);
                        }
                        break;
                    case CosemClassId.Register:
                        _rc_ = ReadRegister(dlmsOper,isReadScaleUnit);
                        break;
                    case CosemClassId.ExtendRegister:
                        _rc_ = ReadExtendRegister(dlmsOper,isReadScaleUnit);
                        break;
                    case CosemClassId.DemandRegister:
                        _rc_ = ReadDemandRegister(dlmsOper);
                        break;
                    case CosemClassId.RegisterActivation:
                        _rc_ = ReadRegisterActivation(dlmsOper);
                        break;
                    case CosemClassId.ProfileGeneric:
                        _rc_ = ReadLoadProfile(dlmsOper);
                        break;
                    case CosemClassId.Clock:
                        _rc_ = ReadClockEx(dlmsOper);
                        break;
                    case CosemClassId.ScriptTable:
                        _rc_ = ReadScriptTableObjects(dlmsOper);
                        break;
                    case CosemClassId.G3PlcMacLayerCounters:
                        _rc_ = ReadG3PLCCounter(dlmsOper);
                        break;
                    case CosemClassId.SpecialDaysTable:
                        _rc_ = ReadSpecialDaysTable(dlmsOper);
                        break;

                    case CosemClassId.ImageTransfer:
                        _rc_ = ReadImageTransfer(dlmsOper);
                        break;

                    case CosemClassId.ActivityCalendar:
                        _rc_ = ReadActivityCalendar(dlmsOper);
                        break;

                    case CosemClassId.IecHdlcSetup:
                        _rc_ = ReadIecHdlcSetup(dlmsOper);
                        break;

                    case CosemClassId.Disconnect:
                        _rc_ = ReadDisconnect(dlmsOper);
                        break;
                    case CosemClassId.MBusClient:
                        _rc_ = ReadMBusClient(dlmsOper);
                        break;
                    case CosemClassId.MBusDiagnostic:
                        _rc_ = ReadMBusDiagnostic(dlmsOper);
                        break;
                    case CosemClassId.Prime_Plc_Cl432_Setup_Class:
                        _rc_ = ReadPrimePlcCl432SetupClass(dlmsOper);
                        break;
                    case CosemClassId.Prime_Plc_Physical_Layer_Counters_Class:
                        _rc_ = ReadPrimePlcPhysicalLayerCountersClass(dlmsOper);
                        break;
                    case CosemClassId.Prime_Plc_Application_Identification:
                        _rc_ = ReadPrimePlcApplicationIdentification(dlmsOper);
                        break;
                    case CosemClassId.Credit:
                        _rc_ = ReadCreditClass(dlmsOper);
                        break;
                    default:
                        // Class IDs missing from this switch throw here; the exception is caught
                        // below and thrown again.
                        throw new Exception("Not Implemented");
                }
                // EncodeResult runs while the resolved OBIS is still in place, so its parse-table
                // lookup uses the concrete code. Restoring the template afterwards makes the next
                // Read resolve "VZ" again.
                EncodeResult();
                OBIS = obis;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _rc_;
        }

        /// <summary>
        /// Reads one attribute of a Credit object through a CreditClass created for this call with
        /// the converted OBIS, so no state is shared with other items. An attribute not listed
        /// returns false without throwing and leaves the result at "--".
        /// </summary>
        private bool ReadCreditClass(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                // The first constructor argument is passed as null, and each Read... method
                // receives the operator instead.
                CreditClass oCreditClass = new CreditClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.Credit)Attribute)
                {
                    case CosemAttribute.Credit.LogicalName:
                        _rc_ = oCreditClass.ReadLogicName(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.LogicName.ToString();
                        break;
                    case CosemAttribute.Credit.CurrentCreditAmount:
                        _rc_ = oCreditClass.ReadCurrentCreditAmount(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.CurrentCreditAmount.ToString();
                        break;
                    case CosemAttribute.Credit.CreditType:
                        _rc_ = oCreditClass.ReadCreditType(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.CreditType.ToString();
                        break;
                    case CosemAttribute.Credit.Priority:
                        _rc_ = oCreditClass.ReadPriority(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.Priority.ToString();
                        break;
                    case CosemAttribute.Credit.WarningThreshold:
                        _rc_ = oCreditClass.ReadWarningThreshold(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.WarningThreshold.ToString();
                        break;
                    case CosemAttribute.Credit.Limit:
                        _rc_ = oCreditClass.ReadLimit(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.Limit.ToString();
                        break;
                    case CosemAttribute.Credit.CreditConfiguration:
                        _rc_ = oCreditClass.ReadCreditConfiguration(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.CreditConfiguration.ToString();
                        break;
                    case CosemAttribute.Credit.CreditStatus:
                        _rc_ = oCreditClass.ReadCreditStatus(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.CreditStatus.ToString();
                        break;
                    case CosemAttribute.Credit.PresetCreditAmount:
                        _rc_ = oCreditClass.ReadPresetCreditAmount(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.PresetCreditAmount.ToString();
                        break;
                    case CosemAttribute.Credit.CreditAvailableThreshold:
                        _rc_ = oCreditClass.ReadCreditAvaliableThreshold(dlmsOper);
                        Result = ResultNoUnit = oCreditClass.CreditAvailableThreshold.ToString();
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            // The returned flag is the one from the attribute's Read... method; the text
            // assignment above does not change it.
            return _rc_;
        }

        /// <summary>
        /// Writes one Credit attribute from its text form. The text is converted to the property's
        /// type, and the class's Set... method sends it. LogicalName and any unlisted attribute
        /// fall to default and return false.
        /// </summary>
        private bool SetCreditClass(DLMSOperator dlmsOper, string value)
        {
            bool _rc_ = false;
            try
            {
                CreditClass oCreditClass = new CreditClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.Credit)Attribute)
                {
                    case CosemAttribute.Credit.CurrentCreditAmount:
                        // Amounts and thresholds go through Convert.ToInt32, while type, priority
                        // and status go through Convert.ToByte. Text out of range or not numeric
                        // throws, and the catch below throws it again.
                        oCreditClass.CurrentCreditAmount = Convert.ToInt32(value);
                        _rc_ = oCreditClass.SetCurrentCreditAmount(dlmsOper);
                        break;
                    case CosemAttribute.Credit.CreditType:
                        oCreditClass.CreditType = Convert.ToByte(value);
                        _rc_ = oCreditClass.SetCreditType(dlmsOper);
                        break;
                    case CosemAttribute.Credit.Priority:
                        oCreditClass.Priority = Convert.ToByte(value);
                        _rc_ = oCreditClass.SetPriority(dlmsOper);
                        break;
                    case CosemAttribute.Credit.WarningThreshold:
                        oCreditClass.WarningThreshold = Convert.ToInt32(value);
                        _rc_ = oCreditClass.SetWarningThreshold(dlmsOper);
                        break;
                    case CosemAttribute.Credit.Limit:
                        oCreditClass.Limit = Convert.ToInt32(value);
                        _rc_ = oCreditClass.SetLimit(dlmsOper);
                        break;
                    case CosemAttribute.Credit.CreditConfiguration:
                        // Credit configuration is passed as the raw text with no conversion.
                        oCreditClass.CreditConfiguration = value;
                        _rc_ = oCreditClass.SetCreditConfiguration(dlmsOper);
                        break;
                    case CosemAttribute.Credit.CreditStatus:
                        oCreditClass.CreditStatus = Convert.ToByte(value);
                        _rc_ = oCreditClass.SetCreditStatus(dlmsOper);
                        break;
                    case CosemAttribute.Credit.PresetCreditAmount:
                        oCreditClass.PresetCreditAmount = Convert.ToInt32(value);
                        _rc_ = oCreditClass.SetPresetCreditAmount(dlmsOper);
                        break;
                    case CosemAttribute.Credit.CreditAvailableThreshold:
                        oCreditClass.CreditAvailableThreshold = Convert.ToInt32(value);
                        _rc_ = oCreditClass.SetCreditAvaliableThreshold(dlmsOper);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return _rc_;
        }

        /// <summary>
        /// Reads one M-Bus client setup attribute. Most numeric attributes are shown as decimal
        /// followed by a hexadecimal form in parentheses. Unlisted attributes return false without
        /// throwing.
        /// </summary>
        private bool ReadMBusClient(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                MBusClientSetupClass oMBusClientSetupClass = new MBusClientSetupClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.MBusClient)Attribute)
                {
                    case CosemAttribute.MBusClient.LogicalName:
                        _rc_ = oMBusClientSetupClass.ReadLogicName(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.LogicalName.ToString();
                        break;
                    case CosemAttribute.MBusClient.MBusPortReference:
                        _rc_ = oMBusClientSetupClass.ReadMBusPortRefer(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.MBusPortReference.ToString();
                        break;
                    case CosemAttribute.MBusClient.CaptureDefinition:
                        _rc_ = oMBusClientSetupClass.ReadCaptureDefinition(dlmsOper);
                        string sCaptureDefinition = string.Empty;
                        if (_rc_)
                        {
                            if (oMBusClientSetupClass.CaptureDefinition != null && oMBusClientSetupClass.CaptureDefinition.Count > 0)
                            {
                                foreach (CaptureDefinitionElement item in oMBusClientSetupClass.CaptureDefinition)
                                {
                                    // Each capture definition element adds a segment ending in
                                    // ";", so two elements give two segments. A failed read or an
                                    // empty list leaves an empty string, which EncodeResult turns
                                    // into "--" in ResultNoUnit only.
                                    sCaptureDefinition += string.Format("  DataInformationBlock:{0},ValueInformationBlock:{1};", item.DataInformationBlock, item.ValueInformationBlock);
                                }
                            }
                        }
                        Result = ResultNoUnit = sCaptureDefinition;
                        break;
                    case CosemAttribute.MBusClient.CapturePeriod:
                        _rc_ = oMBusClientSetupClass.ReadCapturePeriod(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.CapturePeriod.ToString();
                        break;
                    case CosemAttribute.MBusClient.PrimaryAddress:
                        _rc_ = oMBusClientSetupClass.ReadPrimaryAddress(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.PrimaryAddress.ToString();
                        break;
                    case CosemAttribute.MBusClient.IdentificationNumber:
                        _rc_ = oMBusClientSetupClass.ReadIdentificationNumber(dlmsOper);
                        // The identification number's string form is parsed as a decimal UInt32
                        // and shown again inside the parentheses. Worked example: "12345678" gives
                        // "12345678(0x12345678)". A string containing letters makes
                        // Convert.ToUInt32 throw.
                        Result = ResultNoUnit = Convert.ToUInt32(oMBusClientSetupClass.IdentificationNumber.ToString()).ToString() + "(0x" + oMBusClientSetupClass.IdentificationNumber.ToString() + ")";
                        break;
                    case CosemAttribute.MBusClient.ManufacturerId:
                        _rc_ = oMBusClientSetupClass.ReadManufacturerId(dlmsOper);
                        // "X4" pads the hexadecimal form to four digits. Worked example: 4660
                        // gives "4660(0x1234)".
                        Result = ResultNoUnit = oMBusClientSetupClass.ManufacturerId.ToString() + "(0x" + oMBusClientSetupClass.ManufacturerId.ToString("X4") + ")";
                        break;
                    case CosemAttribute.MBusClient.Version:
                        _rc_ = oMBusClientSetupClass.ReadVersion(dlmsOper);
                        // "X2" pads to two digits. Worked example: 5 gives "5(0x05)".
                        Result = ResultNoUnit = oMBusClientSetupClass.Version.ToString() + "(0x" + oMBusClientSetupClass.Version.ToString("X2") + ")";
                        break;
                    case CosemAttribute.MBusClient.DeviceType:
                        _rc_ = oMBusClientSetupClass.ReadDeviceType(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.DeviceType.ToString() + "(0x" + oMBusClientSetupClass.DeviceType.ToString("X2") + ")";
                        break;
                    case CosemAttribute.MBusClient.AccessNumber:
                        _rc_ = oMBusClientSetupClass.ReadAccessNumber(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.AccessNumber.ToString() + "(0x" + oMBusClientSetupClass.AccessNumber.ToString("X2") + ")";
                        break;
                    case CosemAttribute.MBusClient.Status:
                        _rc_ = oMBusClientSetupClass.ReadStatus(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.Status.ToString() + "(0x" + oMBusClientSetupClass.Status.ToString("X2") + ")";
                        break;
                    case CosemAttribute.MBusClient.Alarm:
                        _rc_ = oMBusClientSetupClass.ReadAlarm(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.Alarm.ToString() + "(0x" + oMBusClientSetupClass.Alarm.ToString("X2") + ")";
                        break;
                    case CosemAttribute.MBusClient.Configuration:
                        _rc_ = oMBusClientSetupClass.ReadConfiguration(dlmsOper);
                        // Configuration uses four hexadecimal digits, like ManufacturerId.
                        Result = ResultNoUnit = oMBusClientSetupClass.Configuration.ToString() + "(0x" + oMBusClientSetupClass.Configuration.ToString("X4") + ")";
                        break;
                    case CosemAttribute.MBusClient.EncryptionKeyStatus:
                        _rc_ = oMBusClientSetupClass.ReadEncryptionKeyStatus(dlmsOper);
                        Result = ResultNoUnit = oMBusClientSetupClass.EncryptionKeyStatus.ToString();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return _rc_;
        }

        /// <summary>
        /// Reads one M-Bus diagnostic attribute through a diagnostic class created for this call
        /// with the converted OBIS only. Counters are shown as decimal plus eight-digit hex.
        /// Unlisted attributes return false.
        /// </summary>
        private bool ReadMBusDiagnostic(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                MBusDiagnosticClass oMBusDiagnosticClass = new MBusDiagnosticClass(Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.MBusDiagnostic)Attribute)
                {
                    case CosemAttribute.MBusDiagnostic.LogicalName:
                        _rc_ = oMBusDiagnosticClass.ReadLogicName(dlmsOper);
                        Result = ResultNoUnit = oMBusDiagnosticClass.LogicalName.ToString();
                        break;
                    case CosemAttribute.MBusDiagnostic.ReceivedSignalStrength:
                        _rc_ = oMBusDiagnosticClass.ReadReceivedSignalStrength(dlmsOper);
                        Result = ResultNoUnit = oMBusDiagnosticClass.ReceivedSignalStrength.ToString() + "(0x" + oMBusDiagnosticClass.ReceivedSignalStrength.ToString("X2") + ")";
                        break;
                    case CosemAttribute.MBusDiagnostic.ChannelId:
                        _rc_ = oMBusDiagnosticClass.ReadChannelId(dlmsOper);
                        Result = ResultNoUnit = oMBusDiagnosticClass.ChannelId.ToString() + "(0x" + oMBusDiagnosticClass.ChannelId.ToString("X2") + ")";
                        break;
                    case CosemAttribute.MBusDiagnostic.LinkStatus:
                        _rc_ = oMBusDiagnosticClass.ReadLinkStatus(dlmsOper);
                        Result = ResultNoUnit = oMBusDiagnosticClass.LinkStatus.ToString();
                        break;
                    case CosemAttribute.MBusDiagnostic.BroadcastFramesCounter:
                        _rc_ = oMBusDiagnosticClass.ReadBroadcastFramesCounter(dlmsOper);
                        string sBroadcastFramesCounter = string.Empty;
                        if (_rc_)
                        {
                            if (oMBusDiagnosticClass.BroadcastFramesCounter != null && oMBusDiagnosticClass.BroadcastFramesCounter.Count > 0)
                            {
                                foreach (BroadcastFrameCounterDefinition item in oMBusDiagnosticClass.BroadcastFramesCounter)
                                {
                                    // Each entry adds "  ClientID:..,Counter:..,TimeStamp:.., ",
                                    // so the text ends with a comma and a space. The timestamps
                                    // are formatted with
                                    // Global.CustomDateTimeToDateTimeFormatString.
                                    sBroadcastFramesCounter += string.Format("  ClientID:{0},Counter:{1},TimeStamp:{2}, ", item.ClientID.ToString(), item.Counter.ToString(), Global.CustomDateTimeToDateTimeFormatString(item.TimeStamp));
                                }
                            }
                        }
                        Result = ResultNoUnit = sBroadcastFramesCounter;
                        break;
                    case CosemAttribute.MBusDiagnostic.TransmissionsCounter:
                        _rc_ = oMBusDiagnosticClass.ReadTransmissionsCounter(dlmsOper);
                        // "X8" pads to eight hexadecimal digits. Worked example: 255 gives
                        // "255(0x000000FF)".
                        Result = ResultNoUnit = oMBusDiagnosticClass.TransmissionsCounter.ToString() + "(0x" + oMBusDiagnosticClass.TransmissionsCounter.ToString("X8") + ")";
                        break;
                    case CosemAttribute.MBusDiagnostic.FcsOKframesCounter:
                        _rc_ = oMBusDiagnosticClass.ReadFcsOKframesCounter(dlmsOper);
                        Result = ResultNoUnit = oMBusDiagnosticClass.FcsOKframesCounter.ToString() + "(0x" + oMBusDiagnosticClass.FcsOKframesCounter.ToString("X8") + ")";
                        break;
                    case CosemAttribute.MBusDiagnostic.FcsNOKframesCounter:
                        _rc_ = oMBusDiagnosticClass.ReadFcsNOKframesCounter(dlmsOper);
                        Result = ResultNoUnit = oMBusDiagnosticClass.FcsNOKframesCounter.ToString() + "(0x" + oMBusDiagnosticClass.FcsNOKframesCounter.ToString("X8") + ")";
                        break;
                    case CosemAttribute.MBusDiagnostic.Capturetime:
                        _rc_ = oMBusDiagnosticClass.ReadCapturetime(dlmsOper);
                        string sCapturetime = string.Empty;
                        if (_rc_)
                        {
                            // The capture time is formatted only when the read succeeded;
                            // otherwise the result becomes an empty string, which EncodeResult
                            // turns into "--".
                            sCapturetime = string.Format("AttributeID:{0},TimeStamp:{1}", oMBusDiagnosticClass.Capturetime.AttributeID.ToString(), Global.CustomDateTimeToDateTimeFormatString(oMBusDiagnosticClass.Capturetime.TimeStamp));
                        }
                        Result = ResultNoUnit = sCapturetime;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return _rc_;
        }

        /// <summary>
        /// Reads one IEC HDLC setup attribute into plain text. The switch has no default, so an
        /// unlisted attribute returns false and leaves the result at "--".
        /// </summary>
        private bool ReadIecHdlcSetup(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                IecHdlcSetupClass oIecHdlcSetupClass = new IecHdlcSetupClass(SmartSet.Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.IecHdlcSetup)Attribute)
                {
                    case CosemAttribute.IecHdlcSetup.LogicalName:
                        _rc_ = oIecHdlcSetupClass.ReadLogicName(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.LogicalName.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.CommSpeed:
                        _rc_ = oIecHdlcSetupClass.ReadCommSpeed(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.CommSpeed.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.WindowSizeTransmit:
                        _rc_ = oIecHdlcSetupClass.ReadWindowSizeTransmit(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.WindowSizeTransmit.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.WindowSizeReceive:
                        _rc_ = oIecHdlcSetupClass.ReadWindowSizeReceive(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.WindowSizeReceive.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.MaxInfoLengthTransmit:
                        _rc_ = oIecHdlcSetupClass.ReadMaxInfoLengthTransmit(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.MaxInfoFieldLengthTransmit.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.MaxInfoLengthReceive:
                        _rc_ = oIecHdlcSetupClass.ReadMaxInfoLengthReceive(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.MaxInfoFieldLengthReceive.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.InterOctetTimeOut:
                        _rc_ = oIecHdlcSetupClass.ReadInterOctetTimeOut(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.InterOctetTimeOut.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.InactivityTimeOut:
                        _rc_ = oIecHdlcSetupClass.ReadInactivityTimeOut(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.InactivityTimeOut.ToString();
                        break;
                    case CosemAttribute.IecHdlcSetup.DeviceAddress:
                        _rc_ = oIecHdlcSetupClass.ReadDeviceAddress(dlmsOper);
                        Result = ResultNoUnit = oIecHdlcSetupClass.DeviceAddress.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return _rc_;
        }

        /// <summary>
        /// Reads one disconnect control attribute. Apart from the logical name, text is copied only
        /// when the read succeeds, and an unlisted attribute throws "Not Implemented".
        /// </summary>
        private bool ReadDisconnect(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                DisconnectClass oDisconnectClass = new DisconnectClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.Disconnect)Attribute)
                {
                    case CosemAttribute.Disconnect.LogicalName:
                        _rc_ = oDisconnectClass.ReadLogicName(dlmsOper);
                        Result = ResultNoUnit = oDisconnectClass.LogicalName.ToString();
                        break;
                    case CosemAttribute.Disconnect.OutputState:
                        _rc_ = oDisconnectClass.ReadOutputState(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oDisconnectClass.OutputState.ToString();
                        }
                        break;
                    case CosemAttribute.Disconnect.ControlState:
                        _rc_ = oDisconnectClass.ReadControlState(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oDisconnectClass.ControlState.ToString();
                        }
                        break;
                    case CosemAttribute.Disconnect.ControlMode:
                        _rc_ = oDisconnectClass.ReadControlMode(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oDisconnectClass.ControlMode.ToString();
                        }
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _rc_;
        }

        /// <summary>
        /// Writes a disconnect control attribute. Only ControlMode, converted with Convert.ToInt32,
        /// is handled here, and any other attribute throws "Not Implemented".
        /// </summary>
        private bool SetDisconnect(DLMSOperator dlmsOper, string value)
        {
            bool _rc_ = false;
            try
            {
                DisconnectClass oDisconnectClass = new DisconnectClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.Disconnect)Attribute)
                {
                    case CosemAttribute.Disconnect.ControlMode:
                        oDisconnectClass.ControlMode = Convert.ToInt32(value);
                        _rc_ = oDisconnectClass.SetControlMode(dlmsOper);
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _rc_;
        }

        /// <summary>
        /// Reads the logical name, device address or base node address of a PRIME PLC 432 setup
        /// object, copying text only on success. Other attributes throw.
        /// </summary>
        private bool ReadPrimePlcCl432SetupClass(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                PrimePlcCl432SetupClass oPrimePlcCl432SetupClass = new PrimePlcCl432SetupClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.Prime_Plc_Cl432_Setup_Class)Attribute)
                {
                    case CosemAttribute.Prime_Plc_Cl432_Setup_Class.LogicalName:
                        _rc_ = oPrimePlcCl432SetupClass.ReadLogicalName(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePlcCl432SetupClass.LogicalName;
                        }
                        break;
                    case CosemAttribute.Prime_Plc_Cl432_Setup_Class.DeviceAddress:
                        _rc_ = oPrimePlcCl432SetupClass.ReadDeviceAddress(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePlcCl432SetupClass.DeviceAddress.ToString();
                        }
                        break;
                    case CosemAttribute.Prime_Plc_Cl432_Setup_Class.BaseNodeAddress:
                        _rc_ = oPrimePlcCl432SetupClass.ReadBaseNodeAddress(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePlcCl432SetupClass.BaseNodeAddress.ToString();
                        }
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _rc_;
        }

        /// <summary>
        /// Reads one PRIME PLC physical-layer counter through a class object created for this call.
        /// Text is copied only when the read succeeds, and unlisted attributes throw "Not
        /// Implemented".
        /// </summary>
        private bool ReadPrimePlcPhysicalLayerCountersClass(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                PrimePlcPhysicalLayerCountersClass oPrimePhysicalLayerCountersClass = new PrimePlcPhysicalLayerCountersClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class)Attribute)
                {
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.LogicalName:
                        _rc_ = oPrimePhysicalLayerCountersClass.ReadLogicName(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePhysicalLayerCountersClass.LogicalName.ToString();
                        }
                        break;
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsCrcIncorrectCount:
                        _rc_ = oPrimePhysicalLayerCountersClass.ReadPhyStatsCrcIncorrectCount(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePhysicalLayerCountersClass.PhyStatsCrcIncorrectCount.ToString();
                        }
                        break;
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsCrcFailCount:
                        _rc_ = oPrimePhysicalLayerCountersClass.ReadPhyStatsCrcFailCount(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePhysicalLayerCountersClass.PhyStatsCrcFailCount.ToString();
                        }
                        break;
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsTxDropCount:
                        _rc_ = oPrimePhysicalLayerCountersClass.ReadPhyStatsTxDropCount(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePhysicalLayerCountersClass.PhyStatsTxDropCount.ToString();
                        }
                        break;
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsRxDropCount:
                        _rc_ = oPrimePhysicalLayerCountersClass.ReadPhyStatsRxDropCount(dlmsOper);
                        if (_rc_)
                        {
                            Result = ResultNoUnit = oPrimePhysicalLayerCountersClass.PhyStatsRxDropCount.ToString();
                        }
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _rc_;
        }

        /// <summary>
        /// Accepts a value for the physical-layer counter attributes. For PhyStatsCrcIncorrectCount
        /// the text is converted to UInt16 on a local object, and the three counters listed next
        /// fall through to break. Any other attribute throws "Not Implemented". The method returns
        /// its local flag.
        /// </summary>
        private bool SetPrimePlcPhysicalLayerCountersClass(DLMSOperator dlmsOper,string value)
        {
            bool _rc_ = false;
            try
            {
                PrimePlcPhysicalLayerCountersClass oPrimePhysicalLayerCountersClass = new PrimePlcPhysicalLayerCountersClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class)Attribute)
                {
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsCrcIncorrectCount:
                        // Convert.ToUInt16 limits the value to 0 through 65535; text outside that
                        // range or not numeric throws.
                        oPrimePhysicalLayerCountersClass.PhyStatsCrcIncorrectCount = Convert.ToUInt16(value);
                        break;
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsCrcFailCount:
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsTxDropCount:
                    case CosemAttribute.Prime_Plc_Physical_Layer_Counters_Class.PhyStatsRxDropCount:
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _rc_;
        }

        /// <summary>
        /// Reads through the shared PRIME PLC application-identification object and returns false
        /// when dlmsOper is null or Get fails.
        /// </summary>
        private bool ReadPrimePlcApplicationIdentification(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPrimePlcApplicationIdentification.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsOper.GetClassDLMS.classPrimePlcApplicationIdentification.AttributeID = (byte)this.Attribute;
                if (dlmsOper.GetClassDLMS.classPrimePlcApplicationIdentification.Get())
                {
                    // Success is set for any attribute once Get succeeds, but only FirmwareVersion
                    // produces text; other attributes keep "--".
                    _rc_ = true;
                    switch ((CosemAttribute.Prime_Plc_Application_Identification)Attribute)
                    {
                        case CosemAttribute.Prime_Plc_Application_Identification.FirmwareVersion:
                            Result = ResultNoUnit = dlmsOper.GetClassDLMS.classPrimePlcApplicationIdentification.FirmwareVersion;
                            break;

                        default:
                            break;
                    }
                }


            }
            return _rc_;
        }

        /// <summary>
        /// Reads one image transfer attribute through an ImageTransferClass created for this call.
        /// The switch has no default, so unlisted attributes return false with the result at "--".
        /// </summary>
        private bool ReadImageTransfer(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            try
            {
                ImageTransferClass oImageTransfer = new ImageTransferClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.ImageTransfer)Attribute)
                {
                    case CosemAttribute.ImageTransfer.LogicalName:
                        _rc_ = oImageTransfer.ReadLogicName(dlmsOper);
                        Result = ResultNoUnit = oImageTransfer.LogicalName.ToString();
                        break;
                    case CosemAttribute.ImageTransfer.ImageBlockSize:
                        _rc_ = oImageTransfer.ReadImageBlockSize(dlmsOper);
                        Result = ResultNoUnit = oImageTransfer.ImageBlockSize.ToString();
                        break;
                    case CosemAttribute.ImageTransfer.ImageTransferredBlocksStatus:
                        _rc_ = oImageTransfer.ReadImageTransferredBlocksStatus(dlmsOper);
                        Result = ResultNoUnit = oImageTransfer.ImageTransferredBlocksStatus.ToString();
                        break;
                    case CosemAttribute.ImageTransfer.ImageFirstNotTransferredBlockNumber:
                        _rc_ = oImageTransfer.ReadImageFirstNotTransferredBlockNumber(dlmsOper);
                        Result = ResultNoUnit = oImageTransfer.ImageFirstNotTransferredBlockNumber.ToString();
                        break;
                    case CosemAttribute.ImageTransfer.ImageTransferEnabled:
                        _rc_ = oImageTransfer.ReadImageTransferEnabled(dlmsOper);
                        Result = ResultNoUnit = oImageTransfer.ImageTransferEnabled.ToString();
                        break;
                    case CosemAttribute.ImageTransfer.ImageTransferStatus:
                        _rc_ = oImageTransfer.ReadImageTransferStatus(dlmsOper);
                        // The ImageTransferStatus attribute is shown from the
                        // ImageTransferProcessStatus property.
                        Result = ResultNoUnit = oImageTransfer.ImageTransferProcessStatus.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return _rc_;
        }

        /// <summary>
        /// Writes the image block size or the transfer-enabled flag. Any other attribute matches no
        /// case and returns false without sending anything.
        /// </summary>
        private bool SetImageTransfer(DLMSOperator dlmsOper, string value)
        {
            bool _rc_ = false;
            try
            {
                ImageTransferClass oImageTransfer = new ImageTransferClass(null, Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.ImageTransfer)Attribute)
                {
                    case CosemAttribute.ImageTransfer.ImageBlockSize:
                        oImageTransfer.ImageBlockSize = Convert.ToUInt32(value);
                        _rc_ = oImageTransfer.SetImageBlockSize(dlmsOper);
                        break;

                    case CosemAttribute.ImageTransfer.ImageTransferEnabled:
                        // Only "1" or "true" in any letter case enable the transfer. Worked
                        // example: "0", "yes" or "TRUE " with a trailing space all send false.
                        if (value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase))
                        {
                            oImageTransfer.ImageTransferEnabled = true;
                        }
                        else
                        {
                            oImageTransfer.ImageTransferEnabled = false;
                        }
                        _rc_ = oImageTransfer.SetImageTransferEnabled(dlmsOper);
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return _rc_;
        }

        /// <summary>
        /// Reads one activity calendar attribute from the shared classActivityCalendar object.
        /// Names are copied as text, and season, week and day tables become indented JSON without
        /// nulls. Attributes outside 1 to 10 throw.
        /// </summary>
        private bool ReadActivityCalendar(DLMSOperator dlmsOper)
        {
            bool _rc_ = false;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classActivityCalendar.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsOper.GetClassDLMS.classActivityCalendar.AttributeID = (byte)this.Attribute;
                switch (Attribute)
                {
                    case 1://Logical Name
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsOper.GetClassDLMS.classActivityCalendar.LogicName;
                        }
                        break;
                    case 2://ActiveCalendarName
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsOper.GetClassDLMS.classActivityCalendar.ActiveCalendarName;
                        }
                        break;
                    case 3://ActiveSeasonProfiles
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsOper.GetClassDLMS.classActivityCalendar.ActiveSeasonProfileTable, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 4://ActiveWeekProfile
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsOper.GetClassDLMS.classActivityCalendar.ActiveWeekProfileTable, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 5://ActiveDay
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsOper.GetClassDLMS.classActivityCalendar.ActiveDayProfileTable, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 6://PassiveCalendarName
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsOper.GetClassDLMS.classActivityCalendar.PassiveCalendarName;
                        }
                        break;
                    case 7://PassiveSeasonProfile
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsOper.GetClassDLMS.classActivityCalendar.PassiveSeasonProfileTable, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 8://PassiveWeek
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsOper.GetClassDLMS.classActivityCalendar.PassiveWeekProfileTable, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 9://PassiveDay
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = JsonConvert.SerializeObject(dlmsOper.GetClassDLMS.classActivityCalendar.PassiveDayProfileTable, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        }
                        break;
                    case 10://ActivePassiveCalendarTime
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Get();
                        if (_rc_)
                        {
                            Result = ResultNoUnit = dlmsOper.GetClassDLMS.classActivityCalendar.ActivePassiveCalendarTime.ToString();
                        }
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }
            }
            return _rc_;
        }

        /// <summary>
        /// Writes the active or passive calendar name, or the activation time, through the shared
        /// calendar object. The new value is stored in the property before Set sends it; other
        /// attributes throw.
        /// </summary>
        private bool SetActivityCalendar(DLMSOperator dlmsOper,string value)
        {
            bool _rc_ = false;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classActivityCalendar.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsOper.GetClassDLMS.classActivityCalendar.AttributeID = (byte)this.Attribute;
                switch (Attribute)
                {
                    case 2:
                        dlmsOper.GetClassDLMS.classActivityCalendar.ActiveCalendarName = value;
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Set();
                        break;
                    case 6:
                        dlmsOper.GetClassDLMS.classActivityCalendar.PassiveCalendarName = value;
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Set();
                        break;
                    case 10:
                        // The text is parsed with CustomDateTime.Parse, and a parse failure
                        // propagates to the caller.
                        dlmsOper.GetClassDLMS.classActivityCalendar.ActivePassiveCalendarTime = Melsazo.DLMS.CustomDateTime.Parse(value);
                        _rc_ = dlmsOper.GetClassDLMS.classActivityCalendar.Set();
                        break;
                    default:
                        throw new Exception("Not Implemented");
                }
            }
            return _rc_;
        }

        /// <summary>
        /// Writes one IEC HDLC setup attribute from text through an object created for this call.
        /// The switch has no default, so LogicalName and unlisted attributes return false.
        /// </summary>
        private bool SetIecHdlcSetup(DLMSOperator dlmsOper,string value)
        {
            bool _rc_ = false;
            try
            {
                IecHdlcSetupClass oIecHdlcSetupClass = new IecHdlcSetupClass(Common.Common.OBISCode2Hex(OBIS));
                switch ((CosemAttribute.IecHdlcSetup)Attribute)
                {
                    case CosemAttribute.IecHdlcSetup.CommSpeed:
                        // Speed and window sizes go through Convert.ToByte (0 to 255). Worked
                        // example: "300" throws OverflowException, which is thrown again below.
                        oIecHdlcSetupClass.CommSpeed = Convert.ToByte(value);
                        _rc_ = oIecHdlcSetupClass.SetCommSpeed(dlmsOper);
                        break;
                    case CosemAttribute.IecHdlcSetup.WindowSizeTransmit:
                        oIecHdlcSetupClass.WindowSizeTransmit= Convert.ToByte(value);
                        _rc_ = oIecHdlcSetupClass.SetWindowSizeTransmit(dlmsOper);
                        break;
                    case CosemAttribute.IecHdlcSetup.WindowSizeReceive:
                        oIecHdlcSetupClass.WindowSizeReceive = Convert.ToByte(value);
                        _rc_ = oIecHdlcSetupClass.SetWindowSizeReceive(dlmsOper);
                        break;
                    case CosemAttribute.IecHdlcSetup.MaxInfoLengthTransmit:
                        // Lengths, timeouts and the device address use Convert.ToUInt16, which
                        // accepts 0 to 65535.
                        oIecHdlcSetupClass.MaxInfoFieldLengthTransmit = Convert.ToUInt16(value);
                        _rc_ = oIecHdlcSetupClass.SetMaxInfoLengthTransmit(dlmsOper);
                        break;
                    case CosemAttribute.IecHdlcSetup.MaxInfoLengthReceive:
                        oIecHdlcSetupClass.MaxInfoFieldLengthReceive= Convert.ToUInt16(value);
                        _rc_ = oIecHdlcSetupClass.SetMaxInfoLengthReceive(dlmsOper);
                        break;
                    case CosemAttribute.IecHdlcSetup.InterOctetTimeOut:
                        oIecHdlcSetupClass.InterOctetTimeOut = Convert.ToUInt16(value);
                        _rc_ = oIecHdlcSetupClass.SetInterOctetTimeOut(dlmsOper);
                        break;
                    case CosemAttribute.IecHdlcSetup.InactivityTimeOut:
                        oIecHdlcSetupClass.InactivityTimeOut = Convert.ToUInt16(value);
                        _rc_ = oIecHdlcSetupClass.SetInactivityTimeOut(dlmsOper);
                        break;
                    case CosemAttribute.IecHdlcSetup.DeviceAddress:
                        oIecHdlcSetupClass.DeviceAddress = Convert.ToUInt16(value);
                        _rc_ = oIecHdlcSetupClass.SetDeviceAddress(dlmsOper);
                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return _rc_;
        }
        /// <summary>
        /// Reads one G3 PLC MAC counter from the shared object. dlmsOper must not be null, because
        /// this method dereferences it without a check.
        /// </summary>
        private bool ReadG3PLCCounter(DLMSOperator dlmsOper)
        {
            dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = Common.Common.OBISCode2Hex(OBIS);
            // Convert.ToByte throws OverflowException for an Attribute above 255 or below 0,
            // unlike the (byte) casts used by most other readers.
            dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = Convert.ToByte(Attribute);
            if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
            {
                if (Attribute == 1)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.LogicName;
                }
                else if (Attribute == 2)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxDataPacketCount.ToString();
                }
                else if (Attribute == 3)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxDataPacketCount.ToString();
                }
                else if (Attribute == 4)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxCmdPacketCount.ToString();
                }
                else if (Attribute == 5)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxCmdPacketCount.ToString();
                }
                else if (Attribute == 6)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacCsmaFailCount.ToString();
                }
                else if (Attribute == 7)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacCsmaNoAckCount.ToString();
                }
                else if (Attribute == 8)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacBadCrcCount.ToString();
                }
                else if (Attribute == 9)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxDataBroadcastCount.ToString();
                }
                else if (Attribute == 10)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxDataBroadcastCount.ToString();
                }
                else
                {
                    // After a successful Get, an attribute outside 1 to 10 still returns false and
                    // leaves the result text unchanged.
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads one clock attribute from the shared clock object. dlmsOper must not be null. For
        /// attributes 2 to 9 it also keeps the typed property in Value, and for attribute 1 it sets
        /// only the logical-name text.
        /// </summary>
        private bool ReadClockEx(DLMSOperator dlmsOper)
        {
            dlmsOper.GetClassDLMS.classClock.OBISCode = Common.Common.OBISCode2Hex(OBIS);
            dlmsOper.GetClassDLMS.classClock.AttributeID = Convert.ToByte(Attribute);
            if (dlmsOper.GetClassDLMS.classClock.Get())
            {
                if (Attribute == 1)
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.LogicName;
                }
                else if (Attribute == 2)
                {
                    // Value keeps the typed clock object so callers can use it without parsing
                    // Result.
                    Value = dlmsOper.GetClassDLMS.classClock.RealTimeClock;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.RealTimeClock.ToString();
                }
                else if (Attribute == 3)
                {
                    Value = dlmsOper.GetClassDLMS.classClock.TimeZone;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.TimeZone.ToString();
                }
                else if (Attribute == 4)
                {
                    Value = dlmsOper.GetClassDLMS.classClock.StatusCode;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.StatusCode.ToString();
                }
                else if (Attribute == 5)
                {
                    Value = dlmsOper.GetClassDLMS.classClock.DaylightBegin;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.DaylightBegin.ToString();
                }
                else if (Attribute == 6)
                {
                    Value = dlmsOper.GetClassDLMS.classClock.DaylightEnd;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.DaylightEnd.ToString();
                }
                else if (Attribute == 7)
                {
                    Value = dlmsOper.GetClassDLMS.classClock.DaylightDeviation;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.DaylightDeviation.ToString();
                }
                else if (Attribute == 8)
                {
                    Value = dlmsOper.GetClassDLMS.classClock.DaylightEnable;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.DaylightEnable.ToString();
                }
                else if (Attribute == 9)
                {
                    Value = dlmsOper.GetClassDLMS.classClock.ClockBase;
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.ClockBase.ToString();
                }
                else
                {
                    // Attributes outside 1 to 9 return false even though Get succeeded.
                    return false;
                }                
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads only the real-time clock, attribute 2, into the result text. For any other
        /// attribute, or when Get fails, it changes nothing and reports nothing.
        /// </summary>
        private void ReadClock(DLMSOperator dlmsOper)
        {
            if (Attribute == 2)
            {
                dlmsOper.GetClassDLMS.classClock.OBISCode = Common.Common.OBISCode2Hex(OBIS);
                dlmsOper.GetClassDLMS.classClock.AttributeID = (byte)2;
                if (dlmsOper.GetClassDLMS.classClock.Get())
                {
                    Result = ResultNoUnit = dlmsOper.GetClassDLMS.classClock.RealTimeClock.ToString();
                }
            }
        }

        /// <summary>
        /// Sends a reset for Register or ExtendRegister items. Every other class, and a null
        /// operator, return false without contacting the meter.
        /// </summary>
        public bool Reset(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                switch ((CosemClassId)ClassID)
                {
                    case CosemClassId.Register:
                        return ResetRegister(dlmsOper);
                    case CosemClassId.ExtendRegister:
                        return ResetExtendRegister(dlmsOper);
                }
            }
            return false;

        }

        /// <summary>
        /// Sets only the OBIS code on the shared extended-register object before calling Reset, and
        /// returns what Reset reports.
        /// </summary>
        private bool ResetExtendRegister(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                return dlmsOper.GetClassDLMS.classExtendRegister.Reset();
            }
            return false;

        }
        /// <summary>
        /// Register counterpart of ResetExtendRegister: it sets the OBIS code, then returns the
        /// result of the shared object's Reset.
        /// </summary>
        private bool ResetRegister(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                return dlmsOper.GetClassDLMS.classRegister.Reset();
            }
            return false;

        }


        /// <summary>
        /// Chooses between the full extended-register read and a value-only read. Only attribute 2
        /// with isReadScaleUnit=false skips the scaler-unit request; every other combination uses
        /// the full read.
        /// </summary>
        private bool ReadExtendRegister(DLMSOperator dlmsOper,bool isReadScaleUnit)
        {
            if (isReadScaleUnit)
            {
                return ReadExtendRegister(dlmsOper);
            }
            else
            {
                // The value-only path copies the raw value and leaves Scaler, Unit and UnitID as
                // they were, so no unit is appended and no scaling is applied.
                if (this.Attribute == 2)
                {
                    dlmsOper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                    dlmsOper.GetClassDLMS.classExtendRegister.AttributeID = (byte)2;
                    if (dlmsOper.GetClassDLMS.classExtendRegister.Get())
                    {
                        Result = ResultNoUnit = dlmsOper.GetClassDLMS.classExtendRegister.Value.ToString();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return ReadExtendRegister(dlmsOper);
                }
            }
        }

        /// <summary>
        /// Register counterpart of the choice above. With isReadScaleUnit=false, attribute 2
        /// returns the unscaled value and skips the scaler-unit request.
        /// </summary>
        private bool ReadRegister(DLMSOperator dlmsOper,bool isReadScaleUnit)
        {
            if (isReadScaleUnit)
            {
                return ReadRegister(dlmsOper);
            }
            else
            {
                if (this.Attribute == 2)
                {
                    dlmsOper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                    dlmsOper.GetClassDLMS.classRegister.AttributeID = (byte)2;
                    if (dlmsOper.GetClassDLMS.classRegister.Get())
                    {
                        Result = ResultNoUnit = dlmsOper.GetClassDLMS.classRegister.Value.ToString();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return ReadRegister(dlmsOper);
                }
            }
        }

        /// <summary>
        /// Normalises ResultNoUnit after a read. Empty becomes "--". Texts other than "--" and the
        /// read-null marker are reformatted for DateTime items, by ParseClass, or by the
        /// load-profile parse table.
        /// </summary>
        private void EncodeResult()
        {
            if (string.IsNullOrEmpty(ResultNoUnit))
            {
                ResultNoUnit = "--";
            }
            // Both "--" and S_ReadNullValue are left as they are, so failed or empty reads are
            // never passed to a parser.
            if (ResultNoUnit.CompareTo("--") != 0 && ResultNoUnit.CompareTo(SmartSet.Const.S_ReadNullValue) != 0)
            {
                if (RegisterType == RegisterType.DateTime)
                {
                    // DateTime items set both fields from SplitBySpace and return early, so
                    // ParseClass is never used for them.
                    ResultNoUnit = Result = Global.SplitBySpace(ResultNoUnit);
                    return;
                }

                if (this.ParseClass != null)
                {
                    // If Encode returns null, ResultNoUnit keeps its raw text. Result is not
                    // changed here, so it keeps the unit text set by the reader.
                    var obj = ParseClass.Encode(ResultNoUnit);
                    if (obj != null)
                    {
                        ResultNoUnit = obj.ToString();
                        return;
                    }
                }
                else
                {
                    // The lookup uses OBIS, class and attribute as strings plus the tag
                    // "DataItem", the same tag Set uses to build its ini key.
                    ResultNoUnit = Global.LoadProfile_ParseValue(this.OBIS, this.ClassID.ToString(), this.Attribute.ToString(), ResultNoUnit, "DataItem");
                }
            }
        }

        /// <summary>
        /// Full Register read. It resets Result, ResultNoUnit, Scaler, Unit and UnitID, reads the
        /// attribute, and for attribute 2 also reads attribute 3 to scale the value and append a
        /// translated unit. It returns false when dlmsoper is null, when Get fails, or when the
        /// value was read but the scaler read failed.
        /// </summary>
        private bool ReadRegister(DLMSOperator dlmsoper)
        {
            bool _rc_ = false;
            if (dlmsoper != null)
            {
                Result = ResultNoUnit = Scaler = Unit = "--";
                UnitID = 0;
                dlmsoper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classRegister.AttributeID = (byte)Attribute;
                if (dlmsoper.GetClassDLMS.classRegister.Get())
                {
                    _rc_ = true;
                    if (Attribute == 2) //value
                    {
                        // For the Mt_Mars meter type the variable stays a plain object, so the
                        // later float test is false and three-decimal formatting is never applied
                        // to it.
                        Object value = new object();
                        if (Global.metertype == EN_MeterType.Mt_Mars)
                        {
                            Result = ResultNoUnit = dlmsoper.GetClassDLMS.classRegister.Value.ToString();
                        }
                        else
                        {
                            value = dlmsoper.GetClassDLMS.classRegister.Value;
                            try
                            {
                                if (value is float)
                                {
                                    // Going through decimal keeps at most seven significant digits
                                    // of a float. Worked example: 0.1f gives "0.1" rather than a
                                    // longer binary expansion.
                                    Result = ResultNoUnit = Convert.ToDecimal(value).ToString();
                                }
                                else if (value is byte || value is UInt16 || value is UInt32)
                                {
                                    // Unsigned byte, ushort and uint are widened to UInt32, and
                                    // signed sbyte, short and int to Int32, before formatting; any
                                    // other type uses its own ToString.
                                    Result = ResultNoUnit = Convert.ToUInt32(value).ToString();
                                }
                                else if (value is sbyte || value is Int16 || value is Int32)
                                {
                                    Result = ResultNoUnit = Convert.ToInt32(value).ToString();
                                }
                                else
                                {
                                    Result = ResultNoUnit = value.ToString();
                                }
                            }
                            catch
                            {
                                // If a conversion above throws, RegisterType picks the fallback:
                                // Unsigned uses UInt32, LongUnsigned and DoubleLong use UInt64,
                                // Long uses Int64, and other types use plain ToString.
                                if (this.RegisterType== RegisterType.Unsigned)
                                {
                                    Result = ResultNoUnit = Convert.ToUInt32(value).ToString();
                                }
                                else if (this.RegisterType == RegisterType.LongUnsigned)
                                {
                                    Result = ResultNoUnit = Convert.ToUInt64(value).ToString();
                                }
                                else if (this.RegisterType == RegisterType.Long)
                                {
                                    Result = ResultNoUnit = Convert.ToInt64(value).ToString();
                                }
                                else if (this.RegisterType == RegisterType.DoubleLong)
                                {
                                    Result = ResultNoUnit = Convert.ToUInt64(value).ToString();
                                }
                                else
                                {
                                    Result = ResultNoUnit = value.ToString();
                                }
                            }
                        }
                        // Keeps Result equal to the bare value, so octet strings and empty values
                        // skip the block below and end up with no unit.
                        Result = ResultNoUnit;

                        // Scaling is skipped for octet strings and for empty values, because
                        // the number parse would fail on them.
                        if (RegisterType != RegisterType.OctetString && !string.IsNullOrEmpty(ResultNoUnit))
                        {
                            dlmsoper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                            dlmsoper.GetClassDLMS.classRegister.AttributeID = (byte)3;

                            // This Get switches the shared object to attribute 3; the value text
                            // was already captured into ResultNoUnit above.
                            if (dlmsoper.GetClassDLMS.classRegister.Get())
                            {
                                Scaler = dlmsoper.GetClassDLMS.classRegister.Scaler.ToString();
                                Unit = dlmsoper.GetClassDLMS.classRegister.Units;
                                UnitID = dlmsoper.GetClassDLMS.classRegister.UnitID;
                                _rc_ = true;
                                // A zero scaler skips the double round-trip, so the integer text
                                // stays as formatted above. Worked example: "1234" with scaler -3
                                // becomes "1.234", and with scaler 2 it becomes "123400".
                                if (dlmsoper.GetClassDLMS.classRegister.Scaler != 0)
                                {
                                    Result = ResultNoUnit = Convert.ToString(Convert.ToDouble(ResultNoUnit) * Math.Pow(10, Convert.ToDouble(dlmsoper.GetClassDLMS.classRegister.Scaler)));
                                }

                                // A float result that is fractional is formatted to three
                                // decimals. Result comes from
                                // ResultNoUnit on the next line, so it shows the same number.
                                if (value is float)
                                {
                                    // The test splits on '.'. Worked example: a float result "1.5"
                                    // becomes "1.500", while "12" has no fractional part and stays
                                    // "12".
                                    if (ResultNoUnit.Split('.').Length > 1)
                                    {
                                        ResultNoUnit = Convert.ToString(Convert.ToDouble(ResultNoUnit).ToString("0.000"));
                                    }
                                }
                            }
                            else
                            {
                                // A failed scaler read marks the whole read as failed even though
                                // the value text is kept; Scaler and Unit stay "--" from the
                                // reset.
                                _rc_ = false;
                            }
                            // The unit passes through Lang.Get for display. Worked example:
                            // "12.34" with unit text U gives "12.34 " followed by Lang.Get(U).
                            Result = ResultNoUnit + " " + SmartSet.Common.Lang.Get(Unit);
                        }
                        
                    }
                    else if (Attribute == 3)//scaler-unit
                    {
                        // Attribute 3 alone produces descriptive text and also updates the scaler
                        // and unit fields for later use.
                        Scaler = dlmsoper.GetClassDLMS.classRegister.Scaler.ToString();
                        Unit = dlmsoper.GetClassDLMS.classRegister.Units;
                        UnitID = dlmsoper.GetClassDLMS.classRegister.UnitID;
                        Result = ResultNoUnit = "Scaler:" + Scaler + "    Unit:" + Unit + "    UnitID:" + UnitID;
                    }
                    else if (Attribute == 1)
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classRegister.LogicName;
                    }
                    else
                    {
                        // Only Result is set here. ResultNoUnit stays "--" from the reset, so
                        // EncodeResult leaves this text alone.
                        Result = dlmsoper.GetClassDLMS.classRegister.Value.ToString();
                    }
                   
                }
                else
                {
                    _rc_ = false;
                }
            }
            return _rc_;
        }

        /// <summary>
        /// Full ExtendRegister read. Unlike the Register version, it does not reset the fields
        /// first or switch on the value's type. It applies the scaler even when the scaler is zero
        /// and appends Unit without translation.
        /// </summary>
        private bool ReadExtendRegister(DLMSOperator dlmsoper)
        {
            bool _rc_ = false;
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsoper.GetClassDLMS.classExtendRegister.AttributeID = (byte)Attribute;
                if (dlmsoper.GetClassDLMS.classExtendRegister.Get())
                {
                    _rc_ = true;
                    if (Attribute == 2)
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classExtendRegister.Value.ToString();
                        if (RegisterType != RegisterType.OctetString)
                        {
                            dlmsoper.GetClassDLMS.classExtendRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                            dlmsoper.GetClassDLMS.classExtendRegister.AttributeID = (byte)3;
                            if (dlmsoper.GetClassDLMS.classExtendRegister.Get())
                            {
                                _rc_ = true;
                                Scaler = dlmsoper.GetClassDLMS.classExtendRegister.Scaler.ToString();
                                Unit = dlmsoper.GetClassDLMS.classExtendRegister.Units;
                                UnitID = dlmsoper.GetClassDLMS.classExtendRegister.UnitID;
                                Result = ResultNoUnit = Convert.ToString(Convert.ToDouble(ResultNoUnit) * Math.Pow(10, Convert.ToDouble(dlmsoper.GetClassDLMS.classExtendRegister.Scaler)));
                            }
                            else
                            {
                                // A failed scaler read returns false, while Result still gets the
                                // raw value plus the previous Unit.
                                _rc_ = false;
                            }
                            Result = ResultNoUnit + " " + Unit;
                        }
                    }
                    else if (Attribute == 1)
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classExtendRegister.LogicName;
                    }
                    else if (Attribute == 3)//scaler-unit
                    {
                        Scaler = dlmsoper.GetClassDLMS.classExtendRegister.Scaler.ToString();
                        Unit = dlmsoper.GetClassDLMS.classExtendRegister.Units;
                        UnitID = dlmsoper.GetClassDLMS.classExtendRegister.UnitID;
                        Result = ResultNoUnit = "Scaler:" + Scaler + "    Unit:" + Unit + "    UnitID:" + UnitID;
                    }
                    else if (Attribute == 4)
                    {
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classExtendRegister.Status.ToString();
                    }
                    else if (Attribute == 5)
                    {
                        // The capture time is built from its components without zero padding, in
                        // year/month/day hour:minute:second order.
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classExtendRegister.CaptureTime.Year + "/" + dlmsoper.GetClassDLMS.classExtendRegister.CaptureTime.Month + "/" + dlmsoper.GetClassDLMS.classExtendRegister.CaptureTime.Dayofmonth + " " + dlmsoper.GetClassDLMS.classExtendRegister.CaptureTime.Hour + ":" + dlmsoper.GetClassDLMS.classExtendRegister.CaptureTime.Minute + ":" + dlmsoper.GetClassDLMS.classExtendRegister.CaptureTime.Seconds;
                    }
                    else
                    {
                        // Any other attribute falls back to the value property's text.
                        Result = ResultNoUnit = dlmsoper.GetClassDLMS.classExtendRegister.Value.ToString();
                    }
                }
                else
                {
                    _rc_ = false;
                }
            }
            return _rc_;
        }

        /// <summary>
        /// Writes value to the meter for this attribute and returns the writer's success flag. With
        /// IsDoSaveToBinFile and IsShowSaveToBinFile both true, the operator is switched to return
        /// the set PDU, which is then written into the bin file instead of a normal exchange.
        /// Exceptions from conversion or writing propagate.
        /// </summary>
        public bool Set(DLMSOperator dlmsoper, object value, bool IsDoSaveToBinFile = false)
        {
            try
            {
                // The flag must be set before any writer runs, so every set PDU built below is
                // captured instead of being exchanged normally.
                dlmsoper.GetClassDLMS.IsJustReturnSetPdu = IsShowSaveToBinFile && IsDoSaveToBinFile;
                bool _rc_ = false;
                // Under the "Leo" project version, the display value is turned back into a raw
                // meter value using the unit and scaler stored in the ini file for this item.
                if (Global.ProjectVersion.Contains("Leo"))
                {
                    string sIndex = string.Empty;
                    if (this.OBIS.IndexOf(".") > 0)
                    {
                        // The key has the form "{OBIS}-{ClassID}-{Attribute}-DataItem"; for
                        // example class 3 and attribute 2 end in "-3-2-DataItem". A dot past the
                        // first character means OBIS is already dotted text.
                        sIndex = this.OBIS + "-" + this.ClassID + "-" + this.Attribute + "-" + "DataItem";
                    }
                    else
                    {
                        sIndex = SmartSet.Common.Common.Hex2OBISCode(this.OBIS) + "-" + this.ClassID + "-" + this.Attribute + "-" + "DataItem";
                    }
                    // The ini file is read from the application's base directory on every Set
                    // call.
                    IniFile ini = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");

                    // This overwrites the Unit field with the ini value, or an empty string when
                    // the key has none.
                    this.Unit = ini.ReadString(sIndex, "Unit", "");
                    if (!String.IsNullOrEmpty(this.Unit))
                    {
                        // The translated unit text is removed so the remaining text can be parsed
                        // as a number.
                        value = value.ToString().Replace(SmartSet.Common.Lang.Get(this.Unit), "");
                    }
                    this.Scaler = ini.ReadString(sIndex, "Scaler", "0");
                    if (this.Scaler != "0" && this.Scaler != "--")
                    {
                        // Worked example: value "12.34" with ini scaler "-2" gives 12.34 × 10^2 =
                        // "1234", the reverse of the read-side scaling.
                        value = Convert.ToString(Convert.ToDouble(value) * Math.Pow(10, -Convert.ToInt16(this.Scaler)));
                    }
                }

                // DecodeValue runs after the "Leo" adjustment, so a ParseClass decoder receives
                // the unscaled value.
                value = DecodeValue(value);

                switch ((CosemClassId)ClassID)
                {
                    case CosemClassId.ProfileGeneric:
                        _rc_ = SetLoadProfile(dlmsoper, value.ToString());
                        break;

                    case CosemClassId.ImageTransfer:
                        _rc_ = SetImageTransfer(dlmsoper, value.ToString());
                        break;

                    case CosemClassId.ActivityCalendar:
                        _rc_ = SetActivityCalendar(dlmsoper, value.ToString());
                        break;

                    case CosemClassId.IecHdlcSetup:
                        _rc_ = SetIecHdlcSetup(dlmsoper, value.ToString());
                        break;

                    case CosemClassId.Disconnect:
                        _rc_ = SetDisconnect(dlmsoper, value.ToString());
                        break;

                    case CosemClassId.Prime_Plc_Physical_Layer_Counters_Class:
                        _rc_ = SetPrimePlcPhysicalLayerCountersClass(dlmsoper, value.ToString());
                        break;
                    case CosemClassId.Credit:
                        _rc_ = SetCreditClass(dlmsoper, value.ToString());
                        break;

                    default:
                        // Classes without a dedicated writer go through Global.SetOBISValue, which
                        // also receives RegisterType to encode the value.
                        _rc_ = Global.SetOBISValue(dlmsoper,OBIS, ClassID.ToString(), (byte)Attribute, value, RegisterType);
                        break;
                }

                if (IsShowSaveToBinFile && IsDoSaveToBinFile)
                {
                    // The captured PDU is written to the bin file, and the operator flag is
                    // cleared so later sets go to the meter normally.
                    Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsoper.GetClassDLMS.JustReturnSetPduValue);
                    dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                }

                return _rc_;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prepares a value for writing. DateTime items have all spaces removed, and a ParseClass
        /// decoder applies otherwise. A DateTime item with a null value, or an item without
        /// ParseClass, returns the value unchanged.
        /// </summary>
        private object DecodeValue(object value)
        {
            if (this.RegisterType == RegisterType.DateTime && value!=null)
            {
                return value.ToString().Replace(" ", "");
            }
            else if(ParseClass!=null)
            {
                return ParseClass.Decode(value);
            }
            return value;
        }

        /// <summary>
        /// Writes scaler and unit ID to attribute 3 through the shared Register object, whatever
        /// this item's ClassID is. It returns false for a null operator.
        /// </summary>
        internal bool SetScalerUnit(DLMSOperator dlmsOper, int scaler, int unitid)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsOper.GetClassDLMS.classRegister.AttributeID = (byte)3;
                dlmsOper.GetClassDLMS.classRegister.Scaler = scaler;
                dlmsOper.GetClassDLMS.classRegister.UnitID = unitid;
                return dlmsOper.GetClassDLMS.classRegister.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads scaler and unit ID from attribute 3 through the shared Register object. The ref
        /// arguments are assigned only when Get succeeds and are left unchanged otherwise.
        /// </summary>
        internal bool ReadScalerUnit(DLMSOperator dlmsOper, ref int scaler, ref int unitid)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classRegister.OBISCode = Common.Common.OBISCode2Hex(this.OBIS);
                dlmsOper.GetClassDLMS.classRegister.AttributeID = (byte)3;
                if (dlmsOper.GetClassDLMS.classRegister.Get())
                {
                    scaler = dlmsOper.GetClassDLMS.classRegister.Scaler;
                    unitid = dlmsOper.GetClassDLMS.classRegister.UnitID;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// XML import is not supported for a single item; any call throws NotSupportedException.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// XML export likewise throws NotSupportedException on every call.
        /// </summary>
        public override bool ExportXML(string filename)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Ordering is not defined for this type; any comparison through this override throws
        /// NotSupportedException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }
    }
}
