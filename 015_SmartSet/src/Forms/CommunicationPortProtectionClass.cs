/*
 * Keeps a local copy of a meter object's communication port protection settings and counters, and
 * moves each one to or from the meter with one attribute per call. Each Read and Set method points
 * the classCommunicationPortProtection object held by the DLMSOperator at this instance's oBis and
 * an attribute number from 2 to 10. It then calls Get or Set on that object. A Read copies the
 * matching property back into this instance's field only when Get returns true. A Set first copies
 * the field into that property and then calls Set. Reset calls method 1 on the same object instead
 * of an attribute.
 */
using System;
namespace SmartSet.Forms
{
    public class CommunicationPortProtectionClass : BaseClass
    {
        MeterClass MeterClass;
        /// <summary>
        /// Local copy of attribute 2, held as int. ReadProtectionMode fills it and
        /// SetProtectionMode sends it.
        /// </summary>
        public int ProtectionMode;
        /// <summary>
        /// Attribute 3, held as an unsigned 16-bit value, so on this side it ranges from 0 to
        /// 65535.
        /// </summary>
        public UInt16 AllowedFailedAttempts; 
        /// <summary>
        /// Attribute 4, held as an unsigned 32-bit value. ReadInitialLockoutTime overwrites it, and
        /// SetInitialLockoutTime sends it unchanged.
        /// </summary>
        public UInt32 InitialLockoutTime;
        /// <summary>
        /// Unsigned byte: the meter value goes through Get and Set as Byte, so it must stay within
        /// 0 to 255.
        /// </summary>
        public Byte SteepnessFactor;
        /// <summary>
        /// Attribute 6, held as an unsigned 32-bit value like attribute 4.
        /// </summary>
        public UInt32 MaxLockoutTime;
        /// <summary>
        /// Attribute 7, the only string attribute here. It stays null until ReadPortReference
        /// succeeds or a caller assigns it, and SetPortReference passes whatever it holds at that
        /// moment.
        /// </summary>
        public string PortReference;
        /// <summary>
        /// Attribute 8, held as int like attribute 2.
        /// </summary>
        public int ProtectionStatus;
        /// <summary>
        /// Attribute 9, the counter that ReadFailedAttempts fills and SetFailedAttempts writes
        /// back.
        /// </summary>
        public UInt32 FailedAttempts;
        /// <summary>
        /// Attribute 10, held as an unsigned 32-bit value. It is read and written the same way as
        /// attribute 9.
        /// </summary>
        public UInt32 CumulativeFailedAttempts;

        /// <summary>
        /// Leaves oBis and the meter reference at their defaults. Whatever oBis holds when a Read,
        /// Set or Reset call runs is the OBIS code that call sends.
        /// </summary>
        public CommunicationPortProtectionClass()
        {
        }

        /// <summary>
        /// Binds this instance to one meter object through its OBIS code. From then on, every
        /// attribute request and Reset carries this oBis.
        /// </summary>
        public CommunicationPortProtectionClass(MeterClass meterclass, string obis)
        {
            MeterClass = meterclass;
            oBis = obis;
        }
        #region Attributes

        /// <summary>
        /// 读取 ProtectionMode  8.0.(96).98.28.255 attr = 2
        /// </summary>
        public bool ReadProtectionMode(BLL.DLMSOperator dlmsOper)
        {
            // With a null operator the read returns false and leaves ProtectionMode untouched,
            // just like a failed Get.
            if (dlmsOper != null)
            {
                // The OBIS code and attribute number go onto the shared object first, because it
                // still holds whatever the previous call set.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 2;
                // Get fetches attribute 2 into the shared object's ProtectionMode. If it returns
                // false, the local field keeps its old value.
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    ProtectionMode = dlmsOper.GetClassDLMS.classCommunicationPortProtection.ProtectionMode;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 ProtectionMode  8.0.(96).98.28.255 attr = 2
        /// </summary>
        public bool SetProtectionMode(BLL.DLMSOperator dlmsOper)
        {
            // A null operator returns false before anything is written to the shared object.
            if (dlmsOper != null)
            {
                // Same addressing as the read: attribute 2 of the object named by oBis.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 2;
                // The value has to be on the shared object before Set runs, since Set works from
                // what that object holds.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.ProtectionMode = ProtectionMode;

                // Set's result is returned as is. A false leaves the local ProtectionMode
                // unchanged, so it may not match the meter.
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 AllowedFailedAttempts  8.0.(96).98.28.255 attr = 3
        /// </summary>
        public bool ReadAllowedFailedAttempts(BLL.DLMSOperator dlmsOper)
        {
            // A null operator gives false, and AllowedFailedAttempts keeps its current value.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // Attribute 3 selects AllowedFailedAttempts. The value is copied only after Get
                // returns true.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    // Assigned straight into the UInt16 field with no explicit cast.
                    AllowedFailedAttempts = dlmsOper.GetClassDLMS.classCommunicationPortProtection.AllowedFailedAttempts;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 AllowedFailedAttempts  8.0.(96).98.28.255 attr = 3
        /// </summary>
        public bool SetAllowedFailedAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 3;
                // Copied onto the shared object before Set. Changing the field after this call
                // does not alter a request that has already been sent.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AllowedFailedAttempts = AllowedFailedAttempts;

                // The boolean from Set is the only report of whether the write went through.
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 InitialLockoutTime  8.0.(96).98.28.255 attr = 4
        /// </summary>
        public bool ReadInitialLockoutTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // Attribute 4. A failed Get leaves InitialLockoutTime at its previous value, which
                // is 0 if it was never read.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    InitialLockoutTime = dlmsOper.GetClassDLMS.classCommunicationPortProtection.InitialLockoutTime;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 InitialLockoutTime  8.0.(96).98.28.255 attr = 4
        /// </summary>
        public bool SetInitialLockoutTime(BLL.DLMSOperator dlmsOper)
        {
            // A null operator returns false before any property of the shared object is touched.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 4;
                // The UInt32 local value is placed on the shared object for attribute 4 before
                // Set.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.InitialLockoutTime = InitialLockoutTime;

                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 SteepnessFactor  8.0.(96).98.28.255 attr = 5
        /// </summary>
        public bool ReadSteepnessFactor(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // Attribute 5. The value read back goes into a Byte field, as described on that
                // field.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    // Copied only when Get succeeded, so a failed read keeps the earlier
                    // SteepnessFactor.
                    SteepnessFactor = dlmsOper.GetClassDLMS.classCommunicationPortProtection.SteepnessFactor;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 SteepnessFactor  8.0.(96).98.28.255 attr = 5
        /// </summary>
        public bool SetSteepnessFactor(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 5;
                // The value is written to the shared object unchanged before Set sends it.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.SteepnessFactor = SteepnessFactor;

                // Returns Set's result directly; no local field changes on either outcome.
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 MaxLockoutTime  8.0.(96).98.28.255 attr = 6
        /// </summary>
        public bool ReadMaxLockoutTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // Attribute 6 addresses MaxLockoutTime, using the same read pattern as attribute
                // 4.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    MaxLockoutTime = dlmsOper.GetClassDLMS.classCommunicationPortProtection.MaxLockoutTime;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 MaxLockoutTime  8.0.(96).98.28.255 attr = 6
        /// </summary>
        public bool SetMaxLockoutTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 6;
                // The local MaxLockoutTime is put on the shared object before Set, just as the
                // other setters do.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.MaxLockoutTime = MaxLockoutTime;

                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 PortReference  8.0.(96).98.28.255 attr = 7
        /// </summary>
        public bool ReadPortReference(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // Attribute 7. A successful Get replaces PortReference with the string held by the
                // shared object.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    PortReference = dlmsOper.GetClassDLMS.classCommunicationPortProtection.PortReference;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 PortReference  8.0.(96).98.28.255 attr = 7
        /// </summary>
        public bool SetPortReference(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 7;
                // Whatever PortReference holds, including null if it was never read or assigned,
                // is handed to the shared object before Set.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.PortReference = PortReference;

                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 ProtectionStatus  8.0.(96).98.28.255 attr = 8
        /// </summary>
        public bool ReadProtectionStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // Attribute 8 selects ProtectionStatus. The int is copied back only on a
                // successful Get.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    ProtectionStatus = dlmsOper.GetClassDLMS.classCommunicationPortProtection.ProtectionStatus;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 ProtectionStatus  8.0.(96).98.28.255 attr = 8
        /// </summary>
        public bool SetProtectionStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 8;
                // Writes the local ProtectionStatus as attribute 8. The boolean from Set on the
                // next line is the only sign of success.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.ProtectionStatus = ProtectionStatus;

                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 FailedAttempts  8.0.(96).98.28.255 attr = 9
        /// </summary>
        public bool ReadFailedAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // For example, with AttributeID 9 and a Get that returns true, the shared object's
                // FailedAttempts is copied into the local field and the method returns true.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    FailedAttempts = dlmsOper.GetClassDLMS.classCommunicationPortProtection.FailedAttempts;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 FailedAttempts  8.0.(96).98.28.255 attr = 9
        /// </summary>
        public bool SetFailedAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 9;
                // The local counter is put on the shared object for attribute 9 before Set sends
                // it.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.FailedAttempts = FailedAttempts;

                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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
        /// 读取 CumulativeFailedAttempts  8.0.(96).98.28.255 attr = 10
        /// </summary>
        public bool ReadCumulativeFailedAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                // Attribute 10 selects CumulativeFailedAttempts. A failed Get leaves the local
                // counter as it was.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Get())
                {
                    CumulativeFailedAttempts = dlmsOper.GetClassDLMS.classCommunicationPortProtection.CumulativeFailedAttempts;
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置 CumulativeFailedAttempts  8.0.(96).98.28.255 attr = 10
        /// </summary>
        public bool SetCumulativeFailedAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.AttributeID = 10;
                // Copied onto the shared object for attribute 10. Set's result is then returned
                // unchanged.
                dlmsOper.GetClassDLMS.classCommunicationPortProtection.CumulativeFailedAttempts = CumulativeFailedAttempts;

                if (dlmsOper.GetClassDLMS.classCommunicationPortProtection.Set())
                {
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



        #endregion

        #region Method
        /// <summary>
        /// Reset method  8.0.(96).98.28.255 MethodID = 1
        /// </summary>
        public bool Reset(BLL.DLMSOperator dlmsOper)
        {
            // Unlike the attribute methods, this one addresses a method of the object named by
            // oBis, setting MethodID to 1 rather than an AttributeID.
            dlmsOper.GetClassDLMS.classCommunicationPortProtection.OBISCode = oBis;
            dlmsOper.GetClassDLMS.classCommunicationPortProtection.MethodID = 1;
            // Returns the shared object's Reset result directly. No local field is updated, so
            // values read earlier are not refreshed by this call.
            return dlmsOper.GetClassDLMS.classCommunicationPortProtection.Reset();
        }

        #endregion

    }
}
