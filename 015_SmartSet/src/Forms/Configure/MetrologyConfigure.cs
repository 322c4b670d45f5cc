/*
 * Holds the metrology settings for a meter and moves them to and from the device over a DLMS
 * connection. Each value sits beside a public flag that selects whether it is included.
 * GetAllConfigure reads the selected items into the private fields, and SetAllConfigure writes the
 * field values back. Both methods walk the items in the same fixed order and stop at the first
 * failure. Copy duplicates the flags and values between instances. CompareTo orders two instances
 * by each flag and then by the value only where that flag is on.
 */
using System;

using System.Windows.Forms;
using System.Xml.Serialization;
using Utils;
using Const = SmartSet.Const;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Public fields and properties make up the persisted state, and the meter reference is kept
    /// only for status reporting while reading.
    /// </summary>
    [Serializable]
    public class MetrologyConfigure : BaseClass
    {
        #region private members
        /// <summary>
        /// Each flag gates its item in the read, write and compare methods. This one defaults to
        /// on, so the LED1 item is included unless it is cleared.
        /// </summary>
        public bool bLed1OutputEnergyType = true;
        public byte Led1OutputEnergyType
        {
            get { return this.led1OutputEnergyType; }
            set { this.led1OutputEnergyType = value; }
        }
        /// <summary>
        /// Defaults to 3 until a read replaces it.
        /// </summary>
        private byte led1OutputEnergyType = 3;
        /// <summary>
        /// Unlike the other flags, this one has no initializer, so it starts false and the
        /// electrical output item is skipped by default.
        /// </summary>
        public bool bElectricalOutputEnergyType;
        public byte ElectricalOutputEnergyType
        {
            get { return this.electricalOutputEnergyType; }
            set { this.electricalOutputEnergyType = value; }
        }
        private byte electricalOutputEnergyType;
        public bool bMeterConstant = true;
        /// <summary>
        /// meter constant
        /// </summary>
        public ushort MeterConstant
        {
            get { return this.meterConstant; }
            set { this.meterConstant = value; }
        }
        /// <summary>
        /// Defaults to 2000 and is sent as a LongUnsigned, which is a 16-bit value, matching the
        /// ushort type.
        /// </summary>
        private ushort meterConstant = 2000;
        public bool bConstantTimeOut = true;
        public ushort ConstantTimeOut
        {
            get { return this.constantTimeOut; }
            set { this.constantTimeOut = value; }
        }
        /// <summary>
        /// Defaults to 360. It is read and written through the register object rather than the data
        /// object used by the other four items.
        /// </summary>
        private ushort constantTimeOut = 360;
        public bool bActiveAacMode = true;
        public byte ActiveAacMode
        {
            get { return this.activeAacMode; }
            set { this.activeAacMode = value; }
        }
        /// <summary>
        /// Starts at 0 until a read replaces it.
        /// </summary>
        private byte activeAacMode;
        /// <summary>
        /// Used only by GetAllConfigure to show progress text, so it must be set before a read runs
        /// with any flag on.
        /// </summary>
        MeterClass meter;
        #endregion
        /// <summary>
        /// Leaves the meter unset, which suits Copy targets and write-only use.
        /// </summary>
        public MetrologyConfigure() { }
        public MetrologyConfigure(MeterClass _meter)
        {
            this.meter = _meter;        
        }
        #region Operate Methods
        /// <summary>
        /// Reads each enabled item in this order: LED1, electrical, meter constant, active mode,
        /// then timeout. Each read sets the OBIS code and attribute 2 on the shared object and
        /// calls Get. Returns false at the first failed Get. Fields read before that point keep
        /// their new values, and later fields keep their old ones. Returns true when every enabled
        /// item was read, including the case where no flag is on.
        /// </summary>
        public bool GetAllConfigure(DLMSOperator dlmsoper)
        {
            if (dlmsoper is DLMSOperator)
            {
                if (this.bLed1OutputEnergyType)
                {
                    meter.ShowStatusText("Reading led1 output energy type...");
                    // The same classData object is reused for each item, so its OBIS code and
                    // attribute are overwritten before each Get.
                    dlmsoper.GetClassDLMS.classData.OBISCode = Const.DiBLED1Configuration;
                    dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                    if (dlmsoper.GetClassDLMS.classData.Get())
                    {
                        this.led1OutputEnergyType = (byte)dlmsoper.GetClassDLMS.classData.Value;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (this.bElectricalOutputEnergyType)
                {
                    meter.ShowStatusText("Reading electrical output energy type...");
                    dlmsoper.GetClassDLMS.classData.OBISCode = Const.DiBElecConfiguration;
                    dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                    if (dlmsoper.GetClassDLMS.classData.Get())
                    {
                        this.electricalOutputEnergyType = (byte)dlmsoper.GetClassDLMS.classData.Value;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (this.bMeterConstant)
                {
                    meter.ShowStatusText("Reading meter constant...");
                    dlmsoper.GetClassDLMS.classData.OBISCode = "0100000300FF";
                    dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                    if (dlmsoper.GetClassDLMS.classData.Get())
                    {
                        // The value from Get is cast to the field's type. The meter constant and
                        // timeout are cast to ushort, and the others to byte.
                        this.meterConstant = (ushort)dlmsoper.GetClassDLMS.classData.Value;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (this.bActiveAacMode)
                {
                    meter.ShowStatusText("Reading active energy accumulation mode...");
                    dlmsoper.GetClassDLMS.classData.OBISCode = "0100000B02FF";
                    dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                    if (dlmsoper.GetClassDLMS.classData.Get())
                    {
                        this.activeAacMode = (byte)dlmsoper.GetClassDLMS.classData.Value;
                    }
                    else
                    {
                        return false;
                    }
                }
                // The timeout is read through classRegister, not classData, although it still uses
                // attribute 2.
                if (this.bConstantTimeOut)
                {
                    meter.ShowStatusText("Reading constant configure timeout...");
                    dlmsoper.GetClassDLMS.classRegister.OBISCode = Const.DiBConstantConfigTimeout;
                    dlmsoper.GetClassDLMS.classRegister.AttributeID = 2;
                    if (dlmsoper.GetClassDLMS.classRegister.Get())
                    {
                        this.constantTimeOut = (ushort)dlmsoper.GetClassDLMS.classRegister.Value;
                    }
                    else
                    {
                        return false;
                    }
                }

                // Reached only when every enabled read has succeeded.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the enabled items in the same order as the read. For each one it sets the OBIS
        /// code, attribute 2, the value and a DLMS data type, then calls SetRequest. It stops and
        /// returns false at the first rejected request, and writes already accepted by the meter
        /// stay applied. It does not use the meter field and shows no status text.
        /// </summary>
        public bool SetAllConfigure(DLMSOperator dlmsoper)
        {
            if (dlmsoper is DLMSOperator)
            {
                // The data type must match the item: Unsigned for the three byte items and
                // LongUnsigned for the two ushort items.
                if (this.bLed1OutputEnergyType)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Const.DiBLED1Configuration;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = this.led1OutputEnergyType;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.Unsigned;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest() == false)
                    {
                        return false;
                    }
                }
                if (this.bElectricalOutputEnergyType)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Const.DiBElecConfiguration;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = this.electricalOutputEnergyType;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.Unsigned;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest() == false)
                    {
                        return false;
                    }
                }

                if (this.bMeterConstant)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = "0100000300FF";
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = this.meterConstant;
                    // Meter constant 2000 fits in LongUnsigned (0 to 65535), and the ushort field
                    // cannot exceed that range.
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.LongUnsigned;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest() == false)
                    {
                        return false;
                    }
                }

                if (this.bActiveAacMode)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = "0100000B02FF";
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = this.activeAacMode;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.Unsigned;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest() == false)
                    {
                        return false;
                    }
                }

                // This uses ClassRegister, so the register's data type is set here and does not
                // carry over from the ClassData writes above.
                if (this.bConstantTimeOut)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Const.DiBConstantConfigTimeout;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = 2;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.Value = this.constantTimeOut;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.DataType = Melsazo.DLMS.RegisterType.LongUnsigned;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassRegister.SetRequest() == false)
                    {
                        return false;
                    }
                }

                // Returns true when no flag is on, even though nothing was sent.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region COPY & CompareTo
        /// <summary>
        /// Copies the five flags and five values but not the meter reference, so the target keeps
        /// its own meter. A null or non-matching argument leaves the target unchanged.
        /// </summary>
        internal void Copy(MetrologyConfigure metrologyConfigure)
        {
            if (metrologyConfigure is MetrologyConfigure)
            {
                this.bLed1OutputEnergyType = metrologyConfigure.bLed1OutputEnergyType;
                this.bElectricalOutputEnergyType = metrologyConfigure.bElectricalOutputEnergyType;
                this.bMeterConstant = metrologyConfigure.bMeterConstant;
                this.bConstantTimeOut = metrologyConfigure.bConstantTimeOut;
                this.bActiveAacMode = metrologyConfigure.bActiveAacMode;
                this.led1OutputEnergyType = metrologyConfigure.Led1OutputEnergyType;
                this.electricalOutputEnergyType = metrologyConfigure.ElectricalOutputEnergyType;
                this.meterConstant = metrologyConfigure.MeterConstant;
                this.constantTimeOut = metrologyConfigure.ConstantTimeOut;
                this.activeAacMode = metrologyConfigure.ActiveAacMode;
            }
        }

        /// <summary>
        /// Compares item by item in the same order as the read and write methods. For each item it
        /// first compares the flags, where false sorts before true, and then the values only if
        /// both flags are on. For example, if both instances have the LED1 flag off but different
        /// LED1 values, they still compare equal on that item. Returns 0 only when every enabled
        /// item matches.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj is MetrologyConfigure && obj != null)
            {
                MetrologyConfigure _metrologyConfigure = (MetrologyConfigure)obj;
                // Returns 1 when this flag is on and the other is off, and -1 in the reverse case.
                int ret = this.bLed1OutputEnergyType.CompareTo(_metrologyConfigure.bLed1OutputEnergyType);
                if (ret != 0)
                {
                    return ret;
                }
                // The flags are already known to be equal here, so checking only this instance's
                // flag covers both.
                if (this.bLed1OutputEnergyType)
                {
                    ret = this.led1OutputEnergyType.CompareTo(_metrologyConfigure.led1OutputEnergyType);
                    if (ret != 0)
                    {
                        return ret;
                    }
                }
                ret = this.bElectricalOutputEnergyType.CompareTo(_metrologyConfigure.bElectricalOutputEnergyType);
                if (ret != 0)
                {
                    return ret;
                }
                if (this.bElectricalOutputEnergyType)
                {
                    ret = this.electricalOutputEnergyType.CompareTo(_metrologyConfigure.electricalOutputEnergyType);
                    if (ret != 0)
                    {
                        return ret;
                    }
                }
                ret = this.bMeterConstant.CompareTo(_metrologyConfigure.bMeterConstant);
                if (ret != 0)
                {
                    return ret;
                }
                if (this.bMeterConstant)
                {
                    ret = this.meterConstant.CompareTo(_metrologyConfigure.meterConstant);
                    if (ret != 0)
                    {
                        return ret;
                    }
                }
                ret = this.bConstantTimeOut.CompareTo(_metrologyConfigure.bConstantTimeOut);
                if (ret != 0)
                {
                    return ret;
                }
                if (this.bConstantTimeOut)
                {
                    ret = this.constantTimeOut.CompareTo(_metrologyConfigure.ConstantTimeOut);
                    if (ret != 0)
                    {
                        return ret;
                    }
                }
                ret = this.bActiveAacMode.CompareTo(_metrologyConfigure.bActiveAacMode);
                if (ret != 0)
                {
                    return ret;
                }
                if (this.bActiveAacMode)
                {
                    ret = this.activeAacMode.CompareTo(_metrologyConfigure.ActiveAacMode);
                    if (ret != 0)
                    {
                        return ret;
                    }
                }

                // Returns 0 when every flag matches and every enabled value matches. Values behind
                // disabled flags are ignored.
                return 0;
            }
            else
            {
                // Null or an object of another type sorts as less than this instance.
                return 1;
            }
        }
        #endregion
    }
}
