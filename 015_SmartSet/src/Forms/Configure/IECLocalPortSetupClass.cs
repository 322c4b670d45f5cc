/*
 * Reads and writes the attributes of one meter object through the classIecLocalPortSetup helper of
 * a DLMSOperator; the object is addressed by the OBIS code in oBis. Each Read method points that
 * shared helper at oBis and one attribute number, then calls Get. If Get succeeds, it copies one
 * helper property into the matching public field. Each Set method does the reverse, copying the
 * field into the helper and then calling Set. Every call sets OBISCode and AttributeID again, so
 * the methods can be called in any order, and a caller edits the public fields between a Read and
 * a Set to change a value on the meter.
 */
using BLL;

namespace SmartSet.Forms.Configure
{
    public class IECLocalPortSetupClass : BaseClass
    {
        /// <summary>
        /// These are local copies of the object's attributes, numbered 2 to 9 in turn: DefaultMode,
        /// DefaultBaud, PropBaud, ResponseTime, DeviceAddr, PassP1, PassP2 and PassW5. A field
        /// changes only when its Read call succeeds, and a Set call sends whatever the field holds
        /// at that moment.
        /// </summary>
        public byte DefaultBaud;
        public byte DefaultMode;
        public string DeviceAddr;
        public string PassP1;
        public string PassP2;
        public string PassW5;
        public byte PropBaud;
        public byte ResponseTime;

        /// <summary>
        /// OBIS code that every call addresses. The parameterless constructor leaves it at this
        /// initial value, so a caller using that constructor must assign it before any Read or Set.
        /// </summary>
        public string oBis = "";
        MeterClass meterClass;

        public IECLocalPortSetupClass()
        {
        }

        /// <summary>
        /// Stores the meter and the OBIS code that every later Read and Set targets.
        /// </summary>
        public IECLocalPortSetupClass(MeterClass meterclass, string obis)
        {
            meterClass = meterclass;
            oBis = obis;
        }

        internal bool Read(DLMSOperator dlmsOper)
        {
            return false;
        }

        /// <summary>
        /// Reads attribute 2 into DefaultMode. A null operator or a failed Get returns false and
        /// leaves DefaultMode at its previous value.
        /// </summary>
        internal bool ReadDefaultMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Both OBISCode and AttributeID are set on every call, because all methods here
                // share one helper and it still holds whatever address the previous call left.
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    // Copied only after Get returns true, so a failed read never overwrites the
                    // local field.
                    DefaultMode = dlmsOper.GetClassDLMS.classIecLocalPortSetup.DefaultMode;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes DefaultMode to attribute 2. It returns the helper's Set result, or false for a
        /// null operator.
        /// </summary>
        internal bool SetDefaultMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 2;
                // Set is called with no arguments, so the value must be placed on the helper
                // property first.
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.DefaultMode = DefaultMode;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3 into DefaultBaud, with the same failure handling as ReadDefaultMode:
        /// on false, DefaultBaud keeps its old value.
        /// </summary>
        internal bool ReadDefaultBaud(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    DefaultBaud = dlmsOper.GetClassDLMS.classIecLocalPortSetup.DefaultBaud;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes DefaultBaud to attribute 3 as a raw byte. No range check is made here.
        /// </summary>
        internal bool SetDefaultBaud(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 3;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.DefaultBaud = DefaultBaud;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4 into PropBaud and keeps the old value on failure.
        /// </summary>
        internal bool ReadPropBaud(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    PropBaud = dlmsOper.GetClassDLMS.classIecLocalPortSetup.PropBaud;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes PropBaud to attribute 4 without checking its range here.
        /// </summary>
        internal bool SetPropBaud(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 4;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.PropBaud = PropBaud;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 5 into ResponseTime.
        /// </summary>
        internal bool ReadResponseTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    ResponseTime = dlmsOper.GetClassDLMS.classIecLocalPortSetup.ResponseTime;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes ResponseTime to attribute 5. It returns the helper's Set result, or false when
        /// dlmsOper is null.
        /// </summary>
        internal bool SetResponseTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 5;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.ResponseTime = ResponseTime;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 6 into DeviceAddr, a string that stays null until the first successful
        /// read or an assignment by the caller.
        /// </summary>
        internal bool ReadDeviceAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    DeviceAddr = dlmsOper.GetClassDLMS.classIecLocalPortSetup.DeviceAddr;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes DeviceAddr to attribute 6. The string goes to the helper as it is, including null
        /// if nothing has set it.
        /// </summary>
        internal bool SetDeviceAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 6;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.DeviceAddr = DeviceAddr;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 7 into PassP1.
        /// </summary>
        internal bool ReadPassP1(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    PassP1 = dlmsOper.GetClassDLMS.classIecLocalPortSetup.PassP1;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes PassP1 to attribute 7.
        /// </summary>
        internal bool SetPassP1(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 7;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.PassP1 = PassP1;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 8 into PassP2.
        /// </summary>
        internal bool ReadPassP2(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    PassP2 = dlmsOper.GetClassDLMS.classIecLocalPortSetup.PassP2;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes PassP2 to attribute 8.
        /// </summary>
        internal bool SetPassP2(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 8;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.PassP2 = PassP2;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 9 into PassW5, the highest attribute number this class handles.
        /// </summary>
        internal bool ReadPassW5(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Get())
                {
                    PassW5 = dlmsOper.GetClassDLMS.classIecLocalPortSetup.PassW5;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes PassW5 to attribute 9. Like the other Set methods it does not read the value
        /// back, so a caller that wants to confirm the change must call ReadPassW5 afterwards.
        /// </summary>
        internal bool SetPassW5(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.AttributeID = 9;
                dlmsOper.GetClassDLMS.classIecLocalPortSetup.PassW5 = PassW5;
                if (dlmsOper.GetClassDLMS.classIecLocalPortSetup.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
