/*
 * Reads and writes one attribute at a time of a DLMS object with interface class 19. Attributes 2
 * to 9 are held in the fields below. The caller sets OBISCode and AttributeID, then calls Get or
 * Set. Get runs GetRequest on the shared DLMS._classDLMS.ClassIecLocalPortSetup object and, on
 * success, copies the requested attribute into its field. Set copies the field into that shared
 * object, then runs SetRequest. On failure both put the DLMS result text into the static
 * ClassDLMS._errMessage, so read it right after a false return.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassIECLocalPortSetup : ClassBase
    {
        private string deviceAddr = string.Empty;//设备地址
        private string passP1 = string.Empty;//钥匙1
        private string passP2 = string.Empty;//钥匙2
        private string passW5 = string.Empty;//钥匙5，W5是为了不直接显示“w5”


        /// <summary>
        /// Attribute 2. Filled by Get and sent by Set only when AttributeID is 2; the same
        /// one-field-per-attribute pattern holds for the byte and string fields here.
        /// </summary>
        private byte defaultMode;
        /// <summary>
        /// 默认模式
        /// </summary>
        public byte DefaultMode
        {
            get { return defaultMode; }
            set { defaultMode = value; }
        }

        private byte defaultBaud;
        /// <summary>
        /// 默认波特率
        /// </summary>
        public byte DefaultBaud
        {
            get { return defaultBaud; }
            set { defaultBaud = value; }
        }
        private byte propBaud;
        /// <summary>
        /// 通信波特率
        /// </summary>
        public byte PropBaud
        {
            get { return propBaud; }
            set { propBaud = value; }
        }
        private byte responseTime;
        /// <summary>
        /// 响应等待时间
        /// </summary>
        public byte ResponseTime
        {
            get { return responseTime; }
            set { responseTime = value; }
        }
        /// <summary>
        /// 设备地址
        /// </summary>
        public string DeviceAddr
        {
            get { return deviceAddr; }
            set { deviceAddr = value; }
        }
        /// <summary>
        /// 钥匙1
        /// </summary>
        public string PassP1
        {
            get { return passP1; }
            set { passP1 = value; }
        }
        /// <summary>
        /// 钥匙2
        /// </summary>
        public string PassP2
        {
            get { return passP2; }
            set { passP2 = value; }
        }
        /// <summary>
        /// 钥匙5
        /// </summary>
        public string PassW5
        {
            get { return passW5; }
            set { passW5 = value; }
        }
        
        public ClassIECLocalPortSetup(ClassDLMS dlms) : base(dlms)
        {
            // classId is inherited from ClassBase and is fixed at 19 for every instance.
            classId = 19;
        }

        /// <summary>
        /// Returns true whenever GetRequest succeeds, even if AttributeID is outside 1 to 9; in
        /// that case no field changes. Example: AttributeID 3 copies the shared object's
        /// DefaultBaud into defaultBaud, and the other fields keep their old values.
        /// </summary>
        public override bool Get()
        {
            // GetRequest takes no arguments, so the target object and attribute must be set on the
            // shared object first. Otherwise the values left by an earlier call would be used.
            DLMS._classDLMS.ClassIecLocalPortSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassIecLocalPortSetup.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassIecLocalPortSetup.GetRequest())
                {
                    // Attribute 1 goes into the inherited LogicName. It is a separate if, so the
                    // else-if chain below starts at attribute 2.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassIecLocalPortSetup.LogicalName;
                    }

                    if (AttributeID == 2)
                    {
                        defaultMode = DLMS._classDLMS.ClassIecLocalPortSetup.DefaultMode;
                    }
                    else if (AttributeID == 3)
                    {
                        defaultBaud = DLMS._classDLMS.ClassIecLocalPortSetup.DefaultBaud;
                    }
                    else if (AttributeID == 4)
                    {
                        propBaud = DLMS._classDLMS.ClassIecLocalPortSetup.PropBaud;
                    }
                    else if (AttributeID == 5)
                    {
                        responseTime = DLMS._classDLMS.ClassIecLocalPortSetup.ResponseTime;
                    }
                    else if (AttributeID == 6)
                    {
                        deviceAddr = DLMS._classDLMS.ClassIecLocalPortSetup.DeviceAddr;
                    }
                    else if (AttributeID == 7)
                    {
                        passP1 = DLMS._classDLMS.ClassIecLocalPortSetup.PassP1;
                    }
                    else if (AttributeID == 8)
                    {
                        passP2 = DLMS._classDLMS.ClassIecLocalPortSetup.PassP2;
                    }
                    else if (AttributeID == 9)
                    {
                        passW5 = DLMS._classDLMS.ClassIecLocalPortSetup.PassW5;
                    }

                    return true;
                }
                else
                {
                    // Static and shared, so a later failure anywhere overwrites this message.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException e)
            {
                // HDLC link errors reach the caller instead of turning into a false result.
                throw e;
            }
            catch (Exception ex)
            {
                // Other errors are logged with their message only and return false. _errMessage is
                // not updated here, so it may still hold text from an earlier call.
                LoggingService.Info(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Only attributes 2 to 9 can be written. Example: AttributeID 1 or 10 sets "Service not
        /// supported" and returns false without sending any request. AttributeID 6 stages
        /// deviceAddr and then sends it.
        /// </summary>
        public override bool Set()
        {
            // As in Get, the target must be on the shared object before SetRequest reads it.
            DLMS._classDLMS.ClassIecLocalPortSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassIecLocalPortSetup.AttributeID = AttributeID;
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.DefaultMode = defaultMode;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.DefaultBaud = defaultBaud;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.PropBaud = propBaud;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.ResponseTime = responseTime;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.DeviceAddr = deviceAddr;
            }
            else if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.PassP1 = passP1;
            }
            else if (AttributeID == 8)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.PassP2 = passP2;
            }
            else if (AttributeID == 9)
            {
                DLMS._classDLMS.ClassIecLocalPortSetup.PassW5 = passW5;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // There is no try/catch here, so any exception from SetRequest, HDLC or not, reaches
            // the caller.
            if (DLMS._classDLMS.ClassIecLocalPortSetup.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
           
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
