using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One push setup object (class 40, version 0) on the meter, selected by its OBIS code:
    /// attribute 2 push objects, 3 destination and method, 4 communication window, 5 randomisation
    /// start interval, 6 retries, 7 repetition delay. Read and Set return false when the operator
    /// is null or the transfer fails; a Set with IsDoSaveToBinFile only stores the encoded request.
    /// </summary>
    public class PushSetupClass : BaseClass
    {
        private MeterClass meterClass;
        public List<CaptureObject> PushObjectList = new List<CaptureObject>();
        public SendDestinationAndMethodType SendDestinationAndMethod;
        public List<WindowElement> CommunicationWindow = new List<WindowElement>();
        public UInt16 RandomisationStartInterval;
        public Byte NumberOfRetries;
        public UInt16 RepetitionDelay;

        public PushSetupClass()
        {
        }

        public PushSetupClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private Melsazo.DLMS.ClassPushSetup Select(DLMSOperator dlmsOper, byte attrId)
        {
            Melsazo.DLMS.ClassPushSetup push = dlmsOper.GetClassDLMS._classDLMS.ClassPushSetup;
            push.OBISCode = this.oBis;
            push.AttributeID = attrId;
            return push;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassPushSetup push = Select(dlmsOper, attrId);
            if (!push.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            switch (attrId)
            {
                case 2: PushObjectList = push.PushObjectList; break;
                case 3: SendDestinationAndMethod = push.SendDestinationAndMethod; break;
                case 4: CommunicationWindow = push.CommunicationWindow; break;
                case 5: RandomisationStartInterval = push.RandomisationStartInterval; break;
                case 6: NumberOfRetries = push.NumberOfRetries; break;
                case 7: RepetitionDelay = push.RepetitionDelay; break;
            }
            return true;
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId, bool IsDoSaveToBinFile)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassPushSetup push = Select(dlmsOper, attrId);
            switch (attrId)
            {
                case 2: push.PushObjectList = PushObjectList; break;
                case 3: push.SendDestinationAndMethod = SendDestinationAndMethod; break;
                case 4: push.CommunicationWindow = CommunicationWindow; break;
                case 5: push.RandomisationStartInterval = RandomisationStartInterval; break;
                case 6: push.NumberOfRetries = NumberOfRetries; break;
                case 7: push.RepetitionDelay = RepetitionDelay; break;
            }
            return SetRequestHelper.Send(dlmsOper, push.SetRequest, IsDoSaveToBinFile);
        }

        internal bool ReadPushObjectList(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadSendDestAndMeth(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadCommunicationWindow(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }
        internal bool ReadRandStartIntvl(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }
        internal bool ReadNumberOfRetries(DLMSOperator dlmsOper) { return Read(dlmsOper, 6); }
        internal bool ReadRepetitionDelay(DLMSOperator dlmsOper) { return Read(dlmsOper, 7); }

        internal bool SetPushObjectList(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 2, IsDoSaveToBinFile); }
        internal bool SetSendDestAndMeth(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 3, IsDoSaveToBinFile); }
        internal bool SetCommunicationWindow(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 4, IsDoSaveToBinFile); }
        internal bool SetRandStartIntvl(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 5, IsDoSaveToBinFile); }
        internal bool SetNumberOfRetries(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 6, IsDoSaveToBinFile); }
        internal bool SetRepetitionDelay(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 7, IsDoSaveToBinFile); }

        /// <summary>
        /// Invokes method 1 (push) on the selected object.
        /// </summary>
        internal bool Push(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            dlmsOper.GetClassDLMS._classDLMS.ClassPushSetup.OBISCode = this.oBis;
            return dlmsOper.GetClassDLMS._classDLMS.ClassPushSetup.Push();
        }
    }
}
