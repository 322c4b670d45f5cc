/*
 * Handles an extended push setup object with thirteen attributes through
 * DLMS._classDLMS.ClassPushSetupV2. It works like ClassPushSetup: OBIS code and attribute or
 * method ID are copied onto the shared protocol object, the request is sent, and one attribute is
 * moved between that object and a field here. Attributes 8 to 13 add port reference, client SAP,
 * protection parameters, operation method, confirmation parameters and last confirmation time. The
 * repetition delay here is a RepetitionDelayType. Push runs method 1 and Reset method 2. Refusals
 * leave ResultMessage in ClassDLMS._errMessage, and Get rethrows HDLCException while logging and
 * swallowing other exceptions.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassPushSetupV2 : ClassBase
    {
        #region variable definition
        /// <summary>
        /// Attribute 2, holding PushObject entries rather than the CaptureObject list that
        /// ClassPushSetup uses.
        /// </summary>
        List<PushObject> pushObjectList = new List<PushObject>();

        /// <summary>
        /// 获取或设置PushObjectList
        /// </summary>
        public List<PushObject> PushObjectList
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

        /// <summary>
        /// Attribute 7, held as a RepetitionDelayType where ClassPushSetup keeps a plain ushort.
        /// </summary>
        private RepetitionDelayType repetitionDelay;

        /// <summary>
        /// 获取或设置RepetitionDelay
        /// </summary>
        public RepetitionDelayType RepetitionDelay
        {
            get { return repetitionDelay; }
            set { repetitionDelay = value; }
        }

        /// <summary>
        /// Attribute 8. It is null until Get with ID 8 or the setter assigns it, and Set with ID 8
        /// sends it as it stands.
        /// </summary>
        private string portReference;

        /// <summary>
        /// 获取或设置PortReference
        /// </summary>
        public string PortReference
        {
            get { return portReference; }
            set { portReference = value; }
        }

        /// <summary>
        /// 获取或设置PushClientSAP
        /// </summary>
        private sbyte pushClientSAP;

        /// <summary>
        /// Attribute 9, a signed byte, copied by Get with ID 9 and written by Set with ID 9.
        /// </summary>
        public sbyte PushClientSAP
        {
            get { return pushClientSAP; }
            set { pushClientSAP = value; }
        }

        /// <summary>
        /// 获取或设置PushProtectionParameters
        /// </summary>
        List<protection_parameters_element> pushProtectionParameters;

        /// <summary>
        /// Attribute 10. This list field has no initializer, unlike the other two lists, so it
        /// holds null until Get with ID 10 or the setter fills it. Set with ID 10 copies whatever
        /// it holds, null included.
        /// </summary>
        public List<protection_parameters_element> PushProtectionParameters
        {
            get { return pushProtectionParameters; }
            set { pushProtectionParameters = value; }
        }

        /// <summary>
        /// 获取或设置PushOperationMethod
        /// </summary>
        private byte pushOperationMethod;

        /// <summary>
        /// Attribute 11, a single byte, copied by Get with ID 11 and sent by Set with ID 11.
        /// </summary>
        public byte PushOperationMethod
        {
            get { return pushOperationMethod; }
            set { pushOperationMethod = value; }
        }

        /// <summary>
        /// 获取或设置ConfirmationParameters
        /// </summary>
        private ConfirmationParametersType confirmationParameters;

        /// <summary>
        /// Attribute 12, moved between this object and the protocol object by Get and Set with ID
        /// 12.
        /// </summary>
        public ConfirmationParametersType ConfirmationParameters
        {
            get { return confirmationParameters; }
            set { confirmationParameters = value; }
        }

        /// <summary>
        /// 获取或设置LastConfirmationDateTime
        /// </summary>
        private CustomDateTime lastConfirmationDateTime;

        /// <summary>
        /// Attribute 13. It is copied by Get with ID 13 and can also be written through Set with ID
        /// 13.
        /// </summary>
        public CustomDateTime LastConfirmationDateTime
        {
            get { return lastConfirmationDateTime; }
            set { lastConfirmationDateTime = value; }
        }
        #endregion

        #region construct method
        public ClassPushSetupV2(ClassDLMS dlms)
            : base(dlms)
        {
            // Same classId value as ClassPushSetup; which protocol object the calls go to is what
            // separates the two classes.
            classId = 40;
        }

        public override bool Get()
        {
            // OBIS code and attribute ID are set before GetRequest, with no connection check, as
            // in ClassPushSetup.
            DLMS._classDLMS.ClassPushSetupV2.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassPushSetupV2.AttributeID = this.AttributeID;

            // HDLCException passes to the caller. Other exceptions are logged by message and
            // turned into false, and _errMessage is left unchanged on that path.
            try
            {
                if (DLMS._classDLMS.ClassPushSetupV2.GetRequest())
                {
                    // ID 1 is tested on its own; IDs 2–13 each copy one field, and an ID above 13
                    // returns true with nothing changed. For example, AttributeID 9 copies
                    // PushClientSAP into pushClientSAP.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassPushSetupV2.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        pushObjectList = DLMS._classDLMS.ClassPushSetupV2.PushObjectList;
                    }
                    else if (AttributeID == 3)
                    {
                        this.sendDestinationAndMethod = DLMS._classDLMS.ClassPushSetupV2.SendDestinationAndMethod;
                    }
                    else if (AttributeID == 4)
                    {
                        this.communicationWindow = DLMS._classDLMS.ClassPushSetupV2.CommunicationWindow;
                    }
                    else if (AttributeID == 5)
                    {
                        this.randomisationStartInterval = DLMS._classDLMS.ClassPushSetupV2.RandomisationStartInterval;
                    }
                    else if (AttributeID == 6)
                    {
                        this.numberOfRetries = DLMS._classDLMS.ClassPushSetupV2.NumberOfRetries;
                    }
                    else if (AttributeID == 7)
                    {
                        this.repetitionDelay = DLMS._classDLMS.ClassPushSetupV2.RepetitionDelay;
                    }
                    else if (AttributeID == 8)
                    {
                        this.portReference = DLMS._classDLMS.ClassPushSetupV2.PortReference;
                    }
                    else if (AttributeID == 9)
                    {
                        this.pushClientSAP = DLMS._classDLMS.ClassPushSetupV2.PushClientSAP;
                    }
                    else if (AttributeID == 10)
                    {
                        this.pushProtectionParameters = DLMS._classDLMS.ClassPushSetupV2.PushProtectionParameters;
                    }
                    else if (AttributeID == 11)
                    {
                        this.pushOperationMethod = DLMS._classDLMS.ClassPushSetupV2.PushOperationMethod;
                    }
                    else if (AttributeID == 12)
                    {
                        this.confirmationParameters = DLMS._classDLMS.ClassPushSetupV2.ConfirmationParameters;
                    }
                    else if (AttributeID == 13)
                    {
                        this.lastConfirmationDateTime = DLMS._classDLMS.ClassPushSetupV2.LastConfirmationDateTime;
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
            DLMS._classDLMS.ClassPushSetupV2.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassPushSetupV2.AttributeID = this.AttributeID;
            // Writable IDs are 2 to 13, including the last confirmation time. ID 1 and any other
            // value fail with "Service not supported" before any request is sent.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassPushSetupV2.PushObjectList = this.pushObjectList;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassPushSetupV2.SendDestinationAndMethod = this.sendDestinationAndMethod;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassPushSetupV2.CommunicationWindow = this.communicationWindow;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassPushSetupV2.RandomisationStartInterval = this.randomisationStartInterval;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassPushSetupV2.NumberOfRetries = this.numberOfRetries;
            }
            else if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassPushSetupV2.RepetitionDelay = this.repetitionDelay;
            }
            else if (AttributeID == 8)
            {
                DLMS._classDLMS.ClassPushSetupV2.PortReference = this.portReference;
            }
            else if (AttributeID == 9)
            {
                DLMS._classDLMS.ClassPushSetupV2.PushClientSAP = this.pushClientSAP;
            }
            else if (AttributeID == 10)
            {
                DLMS._classDLMS.ClassPushSetupV2.PushProtectionParameters = this.pushProtectionParameters;
            }
            else if (AttributeID == 11)
            {
                DLMS._classDLMS.ClassPushSetupV2.PushOperationMethod = this.pushOperationMethod;
            }
            else if (AttributeID == 12)
            {
                DLMS._classDLMS.ClassPushSetupV2.ConfirmationParameters = this.confirmationParameters;
            }
            else if (AttributeID == 13)
            {
                DLMS._classDLMS.ClassPushSetupV2.LastConfirmationDateTime = this.lastConfirmationDateTime;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // SetRequest carries only the one value copied above; on refusal, the protocol layer's
            // ResultMessage is stored as the shared error text.
            if (DLMS._classDLMS.ClassPushSetupV2.SetRequest())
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
            // Sets MethodID to 1 and returns the protocol result directly, without writing
            // _errMessage on failure.
            DLMS._classDLMS.ClassPushSetupV2.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassPushSetupV2.MethodID = 1;
            return DLMS._classDLMS.ClassPushSetupV2.Push();
        }

        /// <summary>
        /// 执行Method2
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Reset()
        {
            // Same pattern as Push with MethodID 2: only the OBIS code and method ID are set, and
            // the protocol result is returned as is.
            DLMS._classDLMS.ClassPushSetupV2.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassPushSetupV2.MethodID = 2;
            return DLMS._classDLMS.ClassPushSetupV2.Reset();
        }
        #endregion
    }
}
