/*
 * Reads and writes the attributes of a push setup object and triggers its push method, all through
 * DLMS._classDLMS.ClassPushSetup. Each call first copies this object's OBIS code and attribute or
 * method ID onto that shared protocol object. It then sends the request and moves a single
 * attribute value between that object and the matching field here. Refusals from the protocol
 * layer leave its ResultMessage in ClassDLMS._errMessage. Get lets HDLCException reach the caller,
 * but logs and swallows any other exception.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassPushSetup : ClassBase
    {
        #region variable definition
        /// <summary>
        /// Attribute 2. Get replaces the whole list reference rather than merging, and Set with ID
        /// 2 sends it as it stands.
        /// </summary>
        List<CaptureObject> pushObjectList = new List<CaptureObject>();

        /// <summary>
        /// 获取或设置PushObjectList
        /// </summary>
        public List<CaptureObject> PushObjectList
        {
            get { return pushObjectList; }
            set { pushObjectList = value; }
        }

        private SendDestinationAndMethodType sendDestinationAndMethod;

        /// <summary>
        /// 获取或设置SendDestinationAndMethod
        /// </summary>
        public SendDestinationAndMethodType SendDestinationAndMethod
        {
            get { return sendDestinationAndMethod; }
            set { sendDestinationAndMethod = value; }
        }

        /// <summary>
        /// Attribute 4, a list of window elements, replaced by Get with ID 4 and sent by Set with
        /// ID 4.
        /// </summary>
        List<WindowElement> communicationWindow =
            new List<WindowElement>();

        /// <summary>
        /// 获取或设置CommunicationWindow
        /// </summary>
        public List<WindowElement> CommunicationWindow
        {
            get { return communicationWindow; }
            set { communicationWindow = value; }
        }

        private ushort randomisationStartInterval;

        /// <summary>
        /// 获取或设置RandomisationStartInterval
        /// </summary>
        public ushort RandomisationStartInterval
        {
            get { return randomisationStartInterval; }
            set { randomisationStartInterval = value; }
        }

        private byte numberOfRetries;

        /// <summary>
        /// 获取或设置NumberOfRetries
        /// </summary>
        public byte NumberOfRetries
        {
            get { return numberOfRetries; }
            set { numberOfRetries = value; }
        }

        private ushort repetitionDelay;

        /// <summary>
        /// 获取或设置RepetitionDelay
        /// </summary>
        public ushort RepetitionDelay
        {
            get { return repetitionDelay; }
            set { repetitionDelay = value; }
        }

        #endregion
        #region construct method
        public ClassPushSetup(ClassDLMS dlms)
            : base(dlms)
        {
            // classId is fixed at 40 here, the same value ClassPushSetupV2 sets.
            classId = 40;
        }

        public override bool Get()
        {
            // No connection check is made in this method. OBIS code and attribute ID are set first
            // so that GetRequest addresses this object.
            DLMS._classDLMS.ClassPushSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassPushSetup.AttributeID = this.AttributeID;

            // HDLCException is thrown on to the caller. Any other exception has its message logged
            // through LoggingService.Info and becomes false, without setting _errMessage.
            try
            {
                if (DLMS._classDLMS.ClassPushSetup.GetRequest())
                {
                    // The ID 1 test stands apart from the chain below, but ID 1 matches none of
                    // 2–7, so at most one field changes. IDs above 7 return true with nothing
                    // copied.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassPushSetup.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        this.pushObjectList = DLMS._classDLMS.ClassPushSetup.PushObjectList;
                    }
                    else if (AttributeID == 3)
                    {
                        this.sendDestinationAndMethod = DLMS._classDLMS.ClassPushSetup.SendDestinationAndMethod;
                    }
                    else if (AttributeID == 4)
                    {
                        this.communicationWindow = DLMS._classDLMS.ClassPushSetup.CommunicationWindow;
                    }
                    else if (AttributeID == 5)
                    {
                        this.randomisationStartInterval = DLMS._classDLMS.ClassPushSetup.RandomisationStartInterval;
                    }
                    else if (AttributeID == 6)
                    {
                        this.numberOfRetries = DLMS._classDLMS.ClassPushSetup.NumberOfRetries;
                    }
                    else if (AttributeID == 7)
                    {
                        this.repetitionDelay = DLMS._classDLMS.ClassPushSetup.RepetitionDelay;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex1)
            {
                LoggingService.Info(ex1.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassPushSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassPushSetup.AttributeID = this.AttributeID;
            // Writable IDs are 2 to 7. ID 1 and any other value set "Service not supported" and
            // return before SetRequest is called.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassPushSetup.PushObjectList = this.pushObjectList;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassPushSetup.SendDestinationAndMethod = this.sendDestinationAndMethod;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassPushSetup.CommunicationWindow = this.communicationWindow;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassPushSetup.RandomisationStartInterval = this.randomisationStartInterval;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassPushSetup.NumberOfRetries = this.numberOfRetries;
            }
            else if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassPushSetup.RepetitionDelay = this.repetitionDelay;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // The request carries the single value copied above; on refusal, ResultMessage becomes
            // the shared error text.
            if (DLMS._classDLMS.ClassPushSetup.SetRequest())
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
        /// <summary>
        /// 执行Method1
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Push()
        {
            // Sets MethodID to 1 and leaves AttributeID as it was. The result of Push is returned
            // directly, and _errMessage is not updated here on failure.
            DLMS._classDLMS.ClassPushSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassPushSetup.MethodID = 1;
            return DLMS._classDLMS.ClassPushSetup.Push();
        }
        #endregion


    }
}
