/*
 * Mirrors a meter clock object as plain fields and moves them between those fields and the shared
 * protocol object at DLMS._classDLMS.ClassClock. Get and Set first write this instance's OBISCode
 * and AttributeID into that shared object. They then issue one request and copy a single attribute
 * in or out, so callers choose the attribute by setting AttributeID before each call. ReadFromHHU
 * fills every field at once from a protocol object that already holds values, without sending a
 * request. The three method wrappers invoke clock methods 4, 5 and 6 by number. Get, Set and
 * ReadFromHHU report failure by returning false, mostly with the text left in
 * ClassDLMS._errMessage.
 */
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// 表钟管理类
    /// </summary>
    public class ClassClock : ClassData
    {
        /// <summary>
        /// Filled by Get for attribute 2 and sent by Set for attribute 2; until one of those runs
        /// it holds the placeholder built in the constructor.
        /// </summary>
        public CustomDateTime RealTimeClock; //时钟设置时间
        /// <summary>
        /// Held as long here but narrowed to short when Set sends attribute 3.
        /// </summary>
        public long TimeZone; //时区

        /// <summary>
        /// These flags are filled only through attribute 4 or ReadFromHHU. Set has no branch for
        /// attribute 4, so they cannot be written back.
        /// </summary>
        public bool ClockStatusBit0; //无效时间标志位
        public bool ClockStatusBit1; //时间可疑标志位
        public bool ClockStatusBit5; //无效状态
        public bool ClockStatusBit6; //同步状态
        public bool ClockStatusBit7; //时区应用是否激活

        public CustomDateTime DaylightBegin; //时令开始时间
        public CustomDateTime DaylightEnd; //时令结束时间

        /// <summary>
        /// Set accepts this only within -120 to 120 inclusive, then sends it as sbyte.
        /// </summary>
        public long DaylightDeviation; //时令偏移
        /// <summary>
        /// Raw status value read with attribute 4, kept alongside the decoded bit flags above.
        /// </summary>
        public byte StatusCode; //状态字

        public bool DaylightEnable; //时令作用开关

        /// <summary>
        /// Readable as attribute 9 but not writable, because Set rejects attribute 9.
        /// </summary>
        public ClockBaseType ClockBase; //时钟源

        public ClassClock(ClassDLMS dlms)
            : base(dlms)
        {
            // Records which COSEM interface class this object represents.
            classId = (int)CosemClassId.Clock;
            // The three date fields start from the same fixed field values, so they are non-null
            // before any Get or ReadFromHHU replaces them.
            RealTimeClock = new CustomDateTime("FFFF", "FF", "FF", "FF", "FF", "FF", "FF");
            DaylightBegin = new CustomDateTime("FFFF", "FF", "FF", "FF", "FF", "FF", "FF");
            DaylightEnd = new CustomDateTime("FFFF", "FF", "FF", "FF", "FF", "FF", "FF");
        }

        /// <summary>
        /// 获取表钟信息
        /// </summary>
        /// <returns>true,false</returns>
        public bool Get()
        {
            // The protocol object is shared, so the address and attribute must be copied in on
            // every call; otherwise values left by an earlier call for another object would be
            // used.
            DLMS._classDLMS.ClassClock.OBISCode = OBISCode;
            DLMS._classDLMS.ClassClock.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassClock.GetRequest())
                {
                    // Only the field matching AttributeID is updated and all others keep their
                    // earlier values. An AttributeID outside 1 to 9 still sends the request and
                    // returns true without copying anything.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassClock.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        RealTimeClock = DLMS._classDLMS.ClassClock.RealTime;
                    }
                    if (AttributeID == 3)
                    {
                        TimeZone = DLMS._classDLMS.ClassClock.TimeZone;
                    }
                    if (AttributeID == 4)
                    {
                        // Attribute 4 yields both the raw status value and its individual flags
                        // from the same response.
                        StatusCode = DLMS._classDLMS.ClassClock.StatusCode;
                        ClockStatusBit0 = DLMS._classDLMS.ClassClock.Status.InvalidClock;
                        ClockStatusBit1 = DLMS._classDLMS.ClassClock.Status.DoubtfulClock;
                        ClockStatusBit5 = DLMS._classDLMS.ClassClock.Status.InvalidRTCState;
                        ClockStatusBit6 = DLMS._classDLMS.ClassClock.Status.SynsRTCState;
                        ClockStatusBit7 = DLMS._classDLMS.ClassClock.Status.DaylightSavingActive;
                    }
                    if (AttributeID == 5)
                    {
                        DaylightBegin = DLMS._classDLMS.ClassClock.DaylightBegin;
                    }
                    if (AttributeID == 6)
                    {
                        DaylightEnd = DLMS._classDLMS.ClassClock.DaylightEnd;
                    }
                    if (AttributeID == 7)
                    {
                        DaylightDeviation = DLMS._classDLMS.ClassClock.DaylightDeviation;
                    }
                    if (AttributeID == 8)
                    {
                        DaylightEnable = DLMS._classDLMS.ClassClock.DaylightEnable;
                    }
                    if (AttributeID == 9)
                    {
                        ClockBase = DLMS._classDLMS.ClassClock.ClockBase;
                    }
                    return true;
                }
                // A rejected request leaves the protocol layer's result text in the static error
                // message for the caller to show.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException hde)
            {
                // HDLC link errors are passed up rather than turned into false, so the caller can
                // tell a lost connection from a rejected request.
                throw hde;
            }
            catch (System.Exception ex)
            {
                // Any other exception is only logged; _errMessage is not changed on this path, so
                // it may still hold an older message.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置时钟信息
        /// </summary>
        /// <returns>true,false</returns>
        public bool Set()
        {
            DLMS._classDLMS.ClassClock.OBISCode = OBISCode;
            DLMS._classDLMS.ClassClock.AttributeID = AttributeID;

            // Only attributes 2, 3, 5, 6, 7 and 8 can be written. Attributes 1, 4 and 9, and any
            // other value, fail before anything is sent.
            if (AttributeID == 2) //real time
            {
                DLMS._classDLMS.ClassClock.RealTime = RealTimeClock;
            }
            else if (AttributeID == 3) //time zone
            {
                DLMS._classDLMS.ClassClock.TimeZone = (short)TimeZone;
            }
            else if (AttributeID == 5) //daylightbegin
            {
                DLMS._classDLMS.ClassClock.DaylightBegin = DaylightBegin;
            }
            else if (AttributeID == 6) //daylightend
            {
                DLMS._classDLMS.ClassClock.DaylightEnd = DaylightEnd;
            }
            else if (AttributeID == 7) //daylightdeviation
            {
                // Bounds are inclusive: 120 and -120 pass, while 121 fails with no request sent.
                // Inside this range the sbyte cast below cannot wrap, since sbyte holds -128 to
                // 127.
                if (DaylightDeviation > 120 || DaylightDeviation < -120)
                {
                    ClassDLMS._errMessage = "The value of Daylight-Saving Deviation must be between -120 and 120";
                    return false;
                }
                else
                    DLMS._classDLMS.ClassClock.DaylightDeviation = (sbyte)DaylightDeviation;
            }
            else if (AttributeID == 8) //daylightEnable
            {
                DLMS._classDLMS.ClassClock.DaylightEnable = DaylightEnable;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            // The request is sent only after a supported branch has stored the value in the shared
            // object.
            if (DLMS._classDLMS.ClassClock.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// 读取Clock对象
        /// </summary>
        /// <returns></returns>
        public bool ReadFromHHU(object classobj)
        {
            try
            {
                // A classobj of another type throws InvalidCastException here, and a null one
                // throws NullReferenceException on the next line. Both land in the catch and
                // return false with the message in _errMessage.
                Melsazo.DLMS.ClassClock clsClock = (Melsazo.DLMS.ClassClock)classobj;
                // Every attribute is copied in one pass with no device request, so the source
                // object must already hold read values.
                AttributeID = clsClock.AttributeID;

                OBISCode = clsClock.OBISCode;

                MethodID = clsClock.MethodID;
                LogicName = clsClock.LogicalName;
                RealTimeClock = clsClock.RealTime;
                TimeZone = clsClock.TimeZone;

                StatusCode = clsClock.StatusCode;
                ClockStatusBit0 = clsClock.Status.InvalidClock;
                ClockStatusBit1 = clsClock.Status.DoubtfulClock;
                ClockStatusBit5 = clsClock.Status.InvalidRTCState;
                ClockStatusBit6 = clsClock.Status.SynsRTCState;
                ClockStatusBit7 = clsClock.Status.DaylightSavingActive;

                DaylightBegin = clsClock.DaylightBegin;
                DaylightEnd = clsClock.DaylightEnd;
                DaylightDeviation = clsClock.DaylightDeviation;
                DaylightEnable = clsClock.DaylightEnable;
                ClockBase = clsClock.ClockBase;

                return true;
            }
            catch (System.Exception e)
            {
                ClassDLMS._errMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 立即校时
        /// </summary>
        /// <returns></returns>
        public bool AdjustToPresetTime()
        {
            DLMS._classDLMS.ClassClock.OBISCode = OBISCode;
            // Method numbers are fixed per wrapper: 4 here, 5 for PresetAdjustingTime and 6 for
            // ShiftTime.
            DLMS._classDLMS.ClassClock.MethodID = 4;
            // The argument depends only on the static project type: 1 for types 0, 5 and 6,
            // otherwise 0. For example, projectType 3 sends 0.
            if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5 || ClassDLMS.projectType == 6)
            {
                return DLMS._classDLMS.ClassClock.AdjustToPresetTime(1);
            }
            else
            {
                return DLMS._classDLMS.ClassClock.AdjustToPresetTime(0);
            }
        }

        /// <summary>
        /// 预设校时时间
        /// </summary>
        /// <returns></returns>
        public bool PresetAdjustingTime(CustomDateTime[] data)
        {
            DLMS._classDLMS.ClassClock.OBISCode = OBISCode;
            DLMS._classDLMS.ClassClock.MethodID = 5;
            // The result is returned as is. Unlike Set, a failure here does not copy ResultMessage
            // into _errMessage.
            return DLMS._classDLMS.ClassClock.PresetAdjustingTime(data);
        }

        /// <summary>
        /// 时区偏移
        /// </summary>
        /// <returns></returns>
        public bool ShiftTime(short data)
        {
            DLMS._classDLMS.ClassClock.OBISCode = OBISCode;
            DLMS._classDLMS.ClassClock.MethodID = 6;
            // Same pattern as PresetAdjustingTime: the short value goes to method 6 unchanged and
            // the result is returned directly.
            return DLMS._classDLMS.ClassClock.ShiftTime(data);
        }
    }
}
