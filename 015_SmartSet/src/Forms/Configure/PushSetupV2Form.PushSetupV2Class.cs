/*
 * Reads and writes the attributes of a DLMS push setup object on a meter, one attribute per call,
 * with the object named by the OBIS code held in the inherited oBis field. Every Read and Set
 * method works through the single classPushSetupV2 object that the operator exposes via
 * GetClassDLMS. Each one loads that shared object with oBis and an attribute number and then calls
 * its Get or Set. A successful read copies the returned value into the matching public field. A
 * write first copies the field out, so callers fill a field before calling its Set method. A write
 * can also hand the Set PDU value to a bin-file routine, under a flag on GetClassDLMS that is
 * cleared again before returning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using Utils;
using SmartSet.Common.Forms;


namespace SmartSet.Forms.Configure
{
    public partial class PushSetupV2Form : BasicForm
    {        
        /// <summary>
        /// Groups six push setup values that the form can hold together: window, object list,
        /// destination, randomisation interval, repetition delay and retries. The other attributes
        /// handled by PushSetupV2Class (port reference, client SAP, protection, operation method,
        /// confirmation values) have no member here.
        /// </summary>
        private struct DataStruct
        {
            public List<WindowElement> CommunicationWindow { get; set; }
            public List<PushObject> PushObjectList { get; set; }
            public SendDestinationAndMethodType SendDestinationAndMethod {get; set;}
            public UInt16 RandomisationStartInterval {get; set;}
            public RepetitionDelayType RepetitionDelay { get; set; }
            public Byte NumberOfRetries { get; set; }
        }
    }
    /// <summary>
    /// Holds one local copy of each push setup attribute and moves it to or from the meter. Apart
    /// from Push and Reset, the methods pair up by attribute number, 2 through 12, plus a read for
    /// 13. Every method returns false and touches nothing when the operator is null. The number is
    /// stamped on the shared classPushSetupV2 object just before each Get or Set, because that
    /// object carries the target between calls.
    /// </summary>
    public class PushSetupV2Class : BaseClass
    {
        /// <summary>
        /// Stored by the two-argument constructor; none of the methods shown here reads it.
        /// </summary>
        private MeterClass meterClass;
        /// <summary>
        /// Starts as an empty list, so code that reads it before ReadPushObjectList succeeds sees
        /// zero entries rather than null.
        /// </summary>
        public List<PushObject> PushObjectList = new List<PushObject>();
        public List<WindowElement> CommunicationWindow = new List<WindowElement>();
        public SendDestinationAndMethodType SendDestinationAndMethod;
        public UInt16 RandomisationStartInterval;
        public Byte NumberOfRetries;
        public RepetitionDelayType RepetitionDelay;
        /// <summary>
        /// Like the other two lists, a successful read replaces this reference with the list held
        /// by the shared DLMS object instead of filling the existing one.
        /// </summary>
        public List<protection_parameters_element> PushProtectionParameters = new List<protection_parameters_element>();
        public String PortReference;
        /// <summary>
        /// SByte, so the value that travels through attribute 9 is limited to -128..127.
        /// </summary>
        public SByte PushClientSAP;
        public Byte PushOperationMethod;
        public ConfirmationParametersType ConfirmationParameters;
        public CustomDateTime LastConfirmationDateTime;

        /// <summary>
        /// Leaves oBis and meterClass unset; the read and write methods then stamp whatever oBis
        /// holds onto the shared DLMS object.
        /// </summary>
        public PushSetupV2Class()
        {
        }

        /// <summary>
        /// Binds the instance to one push setup object; every later Get, Set, Push and Reset
        /// targets this OBIS code.
        /// </summary>
        public PushSetupV2Class(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }
 #region ReadAndSetData
        /// <summary>
        /// Attribute 2 is the push object list. On a failed Get or a null operator the method
        /// returns false and keeps the previous list.
        /// </summary>
        internal bool ReadPushObjectList(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The OBIS code and attribute number must both be set before Get, because the
                // shared object may still hold the target left by an earlier call on a different
                // object or attribute.
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    // Takes the same List instance that the shared object holds, not a copy.
                    // Editing this list afterwards therefore edits the list inside
                    // classPushSetupV2 too, as long as that object keeps it.
                    this.PushObjectList = dlmsOper.GetClassDLMS.classPushSetupV2.PushObjectList;
                    return true;
                }
            }
            return false;
        }
		
        /// <summary>
        /// Attribute 3 is the send destination and method; the field keeps its old value unless Get
        /// succeeds.
        /// </summary>
        internal bool ReadSendDestAndMeth(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.SendDestinationAndMethod = dlmsOper.GetClassDLMS.classPushSetupV2.SendDestinationAndMethod;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 2 from PushObjectList. With IsDoSaveToBinFile true, the flag
        /// IsJustReturnSetPdu is raised for the Set call, and on success JustReturnSetPduValue is
        /// passed to the bin-file refresh.
        /// </summary>
        internal bool SetPushObjectList(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 2;
                // Hands over the field's list reference, so the shared object and this instance
                // share one list after the call.
                dlmsOper.GetClassDLMS.classPushSetupV2.PushObjectList = this.PushObjectList; 
                // The flag is set on GetClassDLMS itself rather than on classPushSetupV2, so it
                // affects whatever Set runs next through that operator until it is cleared below.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                // The bin file is refreshed only when both conditions hold. For example, with
                // IsDoSaveToBinFile true and Set returning false, nothing is written, the flag is
                // cleared and false is returned.
                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                // Clearing the flag after every call keeps a later Set that was called with the
                // default false from picking up the save-to-bin-file behaviour.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }

        
        /// <summary>
        /// Same write pattern as SetPushObjectList, for attribute 3 and the
        /// SendDestinationAndMethod value.
        /// </summary>
        internal bool SetSendDestAndMeth(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 3;
                dlmsOper.GetClassDLMS.classPushSetupV2.SendDestinationAndMethod = this.SendDestinationAndMethod;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 5 into RandomisationStartInterval, a UInt16 holding 0..65535.
        /// </summary>
        internal bool ReadRandStartIntvl(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.RandomisationStartInterval = dlmsOper.GetClassDLMS.classPushSetupV2.RandomisationStartInterval;
                    return true;
                }
            }
            return false;
        }

		
        /// <summary>
        /// Writes attribute 5. The value is passed as it stands, with no range check here beyond
        /// the UInt16 type.
        /// </summary>
        internal bool SetRandStartIntvl(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 5;
                dlmsOper.GetClassDLMS.classPushSetupV2.RandomisationStartInterval = this.RandomisationStartInterval;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 6 into NumberOfRetries, a Byte, so any value over 255 cannot be
        /// represented in this field.
        /// </summary>
        internal bool ReadNumberOfRetries(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.NumberOfRetries = dlmsOper.GetClassDLMS.classPushSetupV2.NumberOfRetries;
                    return true;
                }
            }
            return false;
        }
		
        /// <summary>
        /// Writes attribute 6. A NumberOfRetries of 0 is passed to Set like any other byte value.
        /// </summary>
        internal bool SetNumberOfRetries(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 6;
                dlmsOper.GetClassDLMS.classPushSetupV2.NumberOfRetries = this.NumberOfRetries; 
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 7 into RepetitionDelay; the field is left as it was if the operator is
        /// null or Get fails.
        /// </summary>
        internal bool ReadRepetitionDelay(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.RepetitionDelay = dlmsOper.GetClassDLMS.classPushSetupV2.RepetitionDelay;
                    return true;
                }
            }
            return false;
        }

        
        /// <summary>
        /// Writes attribute 7 from RepetitionDelay, which holds whatever was last read or assigned.
        /// </summary>
        internal bool SetRepetitionDelay(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 7;
                dlmsOper.GetClassDLMS.classPushSetupV2.RepetitionDelay = this.RepetitionDelay;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Attribute 4 is the communication window, read here even though its number falls between
        /// the destination (3) and the randomisation interval (5) handled above.
        /// </summary>
        internal bool ReadCommunicationWindow(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    // As with the push object list, this keeps the shared object's list instance
                    // rather than a copy.
                    this.CommunicationWindow = dlmsOper.GetClassDLMS.classPushSetupV2.CommunicationWindow;
                    return true;
                }
            }
            return false;
        }

        
        /// <summary>
        /// Writes attribute 4. The CommunicationWindow list reference is handed to the shared
        /// object and is not cloned.
        /// </summary>
        internal bool SetCommunicationWindow(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 4;
                dlmsOper.GetClassDLMS.classPushSetupV2.CommunicationWindow = this.CommunicationWindow;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Attributes 8 to 13 are handled only by this class, not by the form's DataStruct. This
        /// one reads attribute 8 into the PortReference string.
        /// </summary>
        internal bool ReadPortReference(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.PortReference = dlmsOper.GetClassDLMS.classPushSetupV2.PortReference;
                    return true;
                }
            }
            return false;
        }

		
        /// <summary>
        /// Writes attribute 8. PortReference stays null until it is assigned or a read succeeds,
        /// and it is passed to Set unchanged.
        /// </summary>
        internal bool SetPortReference(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 8;
                dlmsOper.GetClassDLMS.classPushSetupV2.PortReference = this.PortReference;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 9 into the signed PushClientSAP field.
        /// </summary>
        internal bool ReadPushClientSAP(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.PushClientSAP = dlmsOper.GetClassDLMS.classPushSetupV2.PushClientSAP;
                    return true;
                }
            }
            return false;
        }

        
        /// <summary>
        /// Writes attribute 9 from PushClientSAP and follows the same bin-file and flag-reset steps
        /// as the other setters.
        /// </summary>
        internal bool SetPushClientSAP(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 9;
                dlmsOper.GetClassDLMS.classPushSetupV2.PushClientSAP = this.PushClientSAP;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 10. On success the initial empty list is replaced by the shared object's
        /// list.
        /// </summary>
        internal bool ReadPushProtectionParameters(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.PushProtectionParameters = dlmsOper.GetClassDLMS.classPushSetupV2.PushProtectionParameters;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 10 from PushProtectionParameters. An untouched instance sends the empty
        /// list created by the field initializer.
        /// </summary>
        internal bool SetPushProtectionParameters(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 10;
                dlmsOper.GetClassDLMS.classPushSetupV2.PushProtectionParameters = this.PushProtectionParameters;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 11 into the byte PushOperationMethod.
        /// </summary>
        internal bool ReadPushOperationMethod(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 11;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.PushOperationMethod = dlmsOper.GetClassDLMS.classPushSetupV2.PushOperationMethod;
                    return true;
                }
            }
            return false;
        }

		
        /// <summary>
        /// Writes attribute 11 from PushOperationMethod.
        /// </summary>
        internal bool SetPushOperationMethod(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 11;
                dlmsOper.GetClassDLMS.classPushSetupV2.PushOperationMethod = this.PushOperationMethod;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Reads attribute 12 into ConfirmationParameters.
        /// </summary>
        internal bool ReadConfirmationParameters(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 12;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.ConfirmationParameters = dlmsOper.GetClassDLMS.classPushSetupV2.ConfirmationParameters;
                    return true;
                }
            }
            return false;
        }

		
        /// <summary>
        /// Writes attribute 12. This is the highest attribute number this class writes.
        /// </summary>
        internal bool SetConfirmationParameters(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 12;
                dlmsOper.GetClassDLMS.classPushSetupV2.ConfirmationParameters = this.ConfirmationParameters;
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool returnVal = dlmsOper.GetClassDLMS.classPushSetupV2.Set();

                if (returnVal && IsDoSaveToBinFile)
                {
                    SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return returnVal;
            }
            return false;
        }


        /// <summary>
        /// Attribute 13 has a read method but no Set method in this class. The field therefore
        /// changes only through this read or through direct assignment by a caller.
        /// </summary>
        internal bool ReadLastConfirmationDateTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classPushSetupV2.AttributeID = 13;
                if (dlmsOper.GetClassDLMS.classPushSetupV2.Get())
                {
                    this.LastConfirmationDateTime = dlmsOper.GetClassDLMS.classPushSetupV2.LastConfirmationDateTime;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Invokes the push operation on the object named by oBis. Unlike the Read and Set methods
        /// it stamps only the OBIS code, not an attribute number, and does not touch the bin-file
        /// flag. The result of classPushSetupV2.Push is returned directly.
        /// </summary>
        internal bool Push(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                return dlmsOper.GetClassDLMS.classPushSetupV2.Push();
            }
            return false;
        }
        /// <summary>
        /// Same shape as Push: it sets only the OBIS code and returns the result of
        /// classPushSetupV2.Reset. It returns false without any call when the operator is null.
        /// </summary>
        internal bool Reset(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPushSetupV2.OBISCode = this.oBis;
                return dlmsOper.GetClassDLMS.classPushSetupV2.Reset();
            }
            return false;
        }

#endregion 

      }

}
