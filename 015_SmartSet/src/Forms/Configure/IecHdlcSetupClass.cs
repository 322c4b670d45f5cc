/*
 * Reads and writes attributes 1 to 9 of one meter object through the classIECHDLCSetup helper of a
 * DLMSOperator; the object is addressed by the OBIS code in oBis. Every method first points the
 * shared helper at oBis and an attribute number. A Read then calls Get and, only on success,
 * copies one helper property into the matching public field. A Set copies the field into the
 * helper and returns the result of Set. The fields start with preset values, so a Set issued
 * before any Read sends those presets, and attribute 1 has only a Read method.
 */
using BLL;

namespace SmartSet.Forms.Configure
{
    public class IecHdlcSetupClass : BaseClass
    {
        /// <summary>
        /// Presets are kept until the matching Read succeeds. For example, SetInterOctetTimeOut on
        /// a fresh instance writes 25 to attribute 7, and SetMaxInfoLengthReceive writes 128 to
        /// attribute 6. The ushort fields hold at most 65535 and the byte fields at most 255.
        /// </summary>
        public byte CommSpeed = 5;
        public ushort InactivityTimeOut = 120;
        public ushort InterOctetTimeOut = 25;
        public ushort MaxInfoFieldLengthReceive = 128;
        public ushort MaxInfoFieldLengthTransmit = 128;
        public byte WindowSizeReceive = 1;
        public byte WindowSizeTransmit = 1;

        /// <summary>
        /// Has no preset and starts at 0, so SetDeviceAddress on a fresh instance writes 0 to
        /// attribute 9.
        /// </summary>
        public ushort DeviceAddress;

        /// <summary>
        /// Stays null until ReadLogicName succeeds.
        /// </summary>
        public string LogicalName = null;

        /// <summary>
        /// Does not assign oBis, so callers using this constructor must set it before any Read or
        /// Set.
        /// </summary>
        public IecHdlcSetupClass()
        {
        }

        public IecHdlcSetupClass(string obis)
        {
            // This class does not declare oBis, so it is inherited from BaseClass. Every method
            // here sends it as the helper's OBISCode.
            oBis = obis;
        }

        #region Methods

        /// <summary>
        /// Reads attribute 1 into LogicalName. A null operator and a failed Get both reach the
        /// single false return, which leaves LogicalName unchanged.
        /// </summary>
        internal bool ReadLogicName(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 1;
                // The helper is pointed at oBis and attribute 1 before Get, because the same
                // helper instance serves every method in this class.
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    LogicalName = dlmsOper.GetClassDLMS.classIECHDLCSetup.LogicName;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 2 into CommSpeed. On failure CommSpeed keeps its previous value, which
        /// on a fresh instance is the preset 5.
        /// </summary>
        internal bool ReadCommSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    CommSpeed = dlmsOper.GetClassDLMS.classIECHDLCSetup.CommSpeed;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes CommSpeed to attribute 2.
        /// </summary>
        internal bool SetCommSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 2;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.CommSpeed = CommSpeed;
                // The helper's Set result is returned as it is, so true means the helper reported
                // success for this one attribute.
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3 into WindowSizeTransmit and leaves the field unchanged if Get fails.
        /// </summary>
        internal bool ReadWindowSizeTransmit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    WindowSizeTransmit = dlmsOper.GetClassDLMS.classIECHDLCSetup.WindowSizeTransmit;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes WindowSizeTransmit to attribute 3 with no range check here; only the byte type
        /// bounds it, to 0 through 255.
        /// </summary>
        internal bool SetWindowSizeTransmit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 3;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.WindowSizeTransmit = WindowSizeTransmit;
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4 into WindowSizeReceive, which otherwise keeps its preset of 1.
        /// </summary>
        internal bool ReadWindowSizeReceive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    WindowSizeReceive = dlmsOper.GetClassDLMS.classIECHDLCSetup.WindowSizeReceive;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes WindowSizeReceive to attribute 4.
        /// </summary>
        internal bool SetWindowSizeReceive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 4;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.WindowSizeReceive = WindowSizeReceive;
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 5 into MaxInfoFieldLengthTransmit. Note that the method name shortens
        /// the field name.
        /// </summary>
        internal bool ReadMaxInfoLengthTransmit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    MaxInfoFieldLengthTransmit = dlmsOper.GetClassDLMS.classIECHDLCSetup.MaxInfoFieldLengthTransmit;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes MaxInfoFieldLengthTransmit to attribute 5. It returns false without touching the
        /// helper when dlmsOper is null.
        /// </summary>
        internal bool SetMaxInfoLengthTransmit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 5;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.MaxInfoFieldLengthTransmit = MaxInfoFieldLengthTransmit;
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }
       


        /// <summary>
        /// Reads attribute 6 into MaxInfoFieldLengthReceive.
        /// </summary>
        internal bool ReadMaxInfoLengthReceive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    MaxInfoFieldLengthReceive = dlmsOper.GetClassDLMS.classIECHDLCSetup.MaxInfoFieldLengthReceive;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes MaxInfoFieldLengthReceive to attribute 6. A fresh instance sends the preset 128.
        /// </summary>
        internal bool SetMaxInfoLengthReceive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 6;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.MaxInfoFieldLengthReceive = MaxInfoFieldLengthReceive;
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 7 into InterOctetTimeOut.
        /// </summary>
        internal bool ReadInterOctetTimeOut(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    InterOctetTimeOut = dlmsOper.GetClassDLMS.classIECHDLCSetup.InterOctetTimeOut;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes InterOctetTimeOut to attribute 7, sending the preset 25 if no Read has replaced
        /// it.
        /// </summary>
        internal bool SetInterOctetTimeOut(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 7;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.InterOctetTimeOut = InterOctetTimeOut;
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 8 into InactivityTimeOut, which otherwise keeps its preset of 120.
        /// </summary>
        internal bool ReadInactivityTimeOut(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    InactivityTimeOut = dlmsOper.GetClassDLMS.classIECHDLCSetup.InactivityTimeOut;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes InactivityTimeOut to attribute 8.
        /// </summary>
        internal bool SetInactivityTimeOut(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 8;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.InactivityTimeOut = InactivityTimeOut;
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 9 into DeviceAddress, the highest attribute number this class handles.
        /// </summary>
        internal bool ReadDeviceAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classIECHDLCSetup.Get())
                {
                    DeviceAddress = dlmsOper.GetClassDLMS.classIECHDLCSetup.DeviceAddress;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes DeviceAddress to attribute 9 and returns the Set result without reading the value
        /// back.
        /// </summary>
        internal bool SetDeviceAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classIECHDLCSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.AttributeID = 9;
                dlmsOper.GetClassDLMS.classIECHDLCSetup.DeviceAddress = DeviceAddress;
                return dlmsOper.GetClassDLMS.classIECHDLCSetup.Set();
            }
            return false;
        }
        #endregion
    }
}
