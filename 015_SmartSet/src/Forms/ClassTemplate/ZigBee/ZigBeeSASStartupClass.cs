/*
 * Keeps a local copy of eleven ZigBee startup settings for one meter and moves each one to or from
 * the device through a DLMS operator. Each Read/Set pair targets one attribute, numbered 0x02
 * through 0x0C, on the object named by the inherited oBis code. Every method first points the
 * operator's shared classZigBeeSASStartUp object at that code and attribute. A read then calls Get
 * and copies back the one matching property, while a set copies this instance's field out and
 * calls Set. Because that object is shared by every call, its code and attribute are rewritten
 * each time rather than trusted from an earlier call.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public class ZigBeeSASStartupClass : BaseClass
    {
        /// <summary>
        /// Attribute 0x05. It is copied to and from the shared object by direct assignment, with no
        /// range check or conversion in this class.
        /// </summary>
        public UInt32 ChannelMask;
        /// <summary>
        /// Attribute 0x03, held as a string. No parsing happens here, so its text form is whatever
        /// classZigBeeSASStartUp produces and accepts.
        /// </summary>
        public string ExtenedPanId;
        /// <summary>
        /// Attribute 0x0A, passed through as a string.
        /// </summary>
        public string LinkKey;
        /// <summary>
        /// Attribute 0x0B, passed through as a string.
        /// </summary>
        public string NetworkKey;
        public UInt16 PanId;
        public Byte ProtocolVersion;
        /// <summary>
        /// Attribute 0x02, the lowest ID this class uses.
        /// </summary>
        public UInt16 ShortAddress;
        public Byte StackProfile;
        public Byte StartUpControl;
        /// <summary>
        /// Attribute 0x09, read and written by the TrustCenterAddress methods.
        /// </summary>
        public string TrustCentreAdress;
        /// <summary>
        /// Attribute 0x0C, the highest ID this class uses.
        /// </summary>
        public bool UseInsecureJoin;

        private MeterClass meterClass;

        /// <summary>
        /// The obis argument goes into the inherited oBis field. Every Read and Set method later
        /// copies that field into OBISCode, so it must name the target object before any of them
        /// run.
        /// </summary>
        public ZigBeeSASStartupClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;

        }

        /// <summary>
        /// Returns false when dlmsOper is null or when Get reports failure. In both cases
        /// ShortAddress keeps its previous value, so a caller must check the result before trusting
        /// the field.
        /// </summary>
        internal bool ReadShortAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // OBISCode and AttributeID are set before Get because the shared object may still
                // hold values from an earlier call for another attribute. Dropping either line
                // would read whatever object or attribute was last targeted.
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x02;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    // Only ShortAddress is copied. The other fields of this instance stay as they
                    // were, even though the shared object may carry other values.
                    this.ShortAddress = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ShortAddress;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends the current ShortAddress field to attribute 0x02, so the field must already hold
        /// the wanted value. For example, assign 0x1234 to ShortAddress, then call this method. The
        /// result is whatever Set returns, or false for a null operator.
        /// </summary>
        internal bool SetShortAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x02;
                // The value goes onto the shared object after the code and attribute and before
                // Set. This way Set sends this instance's value rather than one left over from an
                // earlier call.
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ShortAddress = this.ShortAddress;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }


        /// <summary>
        /// Same pattern with attribute 0x03. On failure ExtenedPanId keeps its old string, which is
        /// null if nothing has been read or assigned yet.
        /// </summary>
        internal bool ReadExtenedPanId(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x03;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.ExtenedPanId = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ExtenedPanId;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes ExtenedPanId to attribute 0x03. A null field is handed to the shared object as
        /// is, and this method does no check of its own.
        /// </summary>
        internal bool SetExtenedPanId(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x03;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ExtenedPanId = this.ExtenedPanId;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }


        /// <summary>
        /// With attribute 0x04, a successful Get copies only PanId. If Get returns false, the
        /// method returns false and PanId is unchanged.
        /// </summary>
        internal bool ReadPanId(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x04;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.PanId = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.PanId;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the 16-bit PanId to attribute 0x04 and returns Set's result.
        /// </summary>
        internal bool SetPanId(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x04;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.PanId = this.PanId;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 0x05 into ChannelMask. It returns true only when Get succeeds.
        /// </summary>
        internal bool ReadChannelMask(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x05;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.ChannelMask = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ChannelMask;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes ChannelMask to attribute 0x05. The full 32-bit value is assigned without masking
        /// in this class.
        /// </summary>
        internal bool SetChannelMask(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x05;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ChannelMask = this.ChannelMask;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }

        /// <summary>
        /// Reads the single-byte attribute 0x06 into ProtocolVersion.
        /// </summary>
        internal bool ReadProtocolVersion(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x06;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.ProtocolVersion = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ProtocolVersion;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes ProtocolVersion to attribute 0x06. The byte type already limits the value to 0
        /// through 255.
        /// </summary>
        internal bool SetProtocolVersion(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x06;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.ProtocolVersion = this.ProtocolVersion;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }


        /// <summary>
        /// Reads attribute 0x07 into StackProfile, leaving the field untouched on failure.
        /// </summary>
        internal bool ReadStackProfile(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x07;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.StackProfile = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.StackProfile;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes StackProfile to attribute 0x07 and returns Set's result.
        /// </summary>
        internal bool SetStackProfile(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x07;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.StackProfile = this.StackProfile;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }


        /// <summary>
        /// Reads attribute 0x08 into StartUpControl.
        /// </summary>
        internal bool ReadStartUpControl(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x08;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.StartUpControl = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.StartUpControl;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes StartUpControl to attribute 0x08. As with every setter here, the field must be
        /// filled before the call.
        /// </summary>
        internal bool SetStartUpControl(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x08;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.StartUpControl = this.StartUpControl;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 0x09 into the TrustCentreAdress field, copying the string from the
        /// shared property of the same name.
        /// </summary>
        internal bool ReadTrustCenterAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x09;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.TrustCentreAdress = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.TrustCentreAdress;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes TrustCentreAdress to attribute 0x09 and returns Set's result.
        /// </summary>
        internal bool SetTrustCenterAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x09;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.TrustCentreAdress = this.TrustCentreAdress;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }


        /// <summary>
        /// Reads attribute 0x0A into LinkKey. The string is taken from the shared object as is.
        /// </summary>
        internal bool ReadLinkKey(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x0A;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.LinkKey = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.LinkKey;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Hands LinkKey to the shared object without any length or format check, then returns
        /// Set's result.
        /// </summary>
        internal bool SetLinkKey(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x0A;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.LinkKey = this.LinkKey;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }


        /// <summary>
        /// Reads attribute 0x0B into NetworkKey, leaving the old value in place if Get fails.
        /// </summary>
        internal bool ReadNetworkKey(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x0B;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.NetworkKey = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.NetworkKey;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes NetworkKey to attribute 0x0B. No validation happens before Set.
        /// </summary>
        internal bool SetNetworkKey(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x0B;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.NetworkKey = this.NetworkKey;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }


        /// <summary>
        /// Reads attribute 0x0C into UseInsecureJoin. A failed read leaves the flag unchanged, and
        /// a new instance starts with false.
        /// </summary>
        internal bool ReadUseInsecureJoin(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x0C;
                if (dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Get())
                {
                    this.UseInsecureJoin = dlmsOper.GetClassDLMS.classZigBeeSASStartUp.UseInsecureJoin;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the UseInsecureJoin flag to attribute 0x0C. Like the other setters, it reuses the
        /// shared object, so calls from separate threads on one operator could overwrite each
        /// other's code, attribute or value before Set runs.
        /// </summary>
        internal bool SetUseInsecureJoin(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.AttributeID = 0x0C;
                dlmsOper.GetClassDLMS.classZigBeeSASStartUp.UseInsecureJoin = this.UseInsecureJoin;
                return dlmsOper.GetClassDLMS.classZigBeeSASStartUp.Set();
            }

            return false;
        }
    }
}
