/*
 * Mirrors attributes 2 to 6 of the auto connect object at logical name oBis into public fields and
 * writes them back. The mapping is Mode to 2, Repetitions to 3, RepetitionDelay to 4,
 * CallingWindow to 5 and DestinationList to 6. Every call goes through the single
 * dlmsOper.GetClassDLMS.classAutoConnect, so each method sets OBISCode and AttributeID just before
 * its Get, Set or method call. A Set can instead capture the request PDU and pass it to
 * BinFileClass.Refresh_Cetus02_P2P_BinFile. Method_Connect invokes the object's connect method.
 */
using System.Collections.Generic;
using BLL;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    #region 描述：自动操作
    public class AutoConnectClass : BaseClass
    {

        /// <summary>
        /// Attribute 2; filled by ReadMode and sent by SetMode.
        /// </summary>
        public byte Mode;
        /// <summary>
        /// Attribute 3; filled by ReadRepetitions and sent by SetdRepetitions.
        /// </summary>
        public byte Repetitions;
        /// <summary>
        /// Attribute 4; filled by ReadRepetitionDelay and sent by SetRepetitionDelay.
        /// </summary>
        public ushort RepetitionDelay;
        /// <summary>
        /// Attribute 5; filled by ReadCallingWindow and sent by SetCallingWindow.
        /// </summary>
        public List<WindowElement> CallingWindow;
        /// <summary>
        /// Attribute 6; filled by ReadDestinationList and sent by SetDestinationList.
        /// </summary>
        public List<string> DestinationList;
        
        private MeterClass meterClass;

        
        #region Construction

        /// <summary>
        /// Leaves meterClass and oBis at their defaults, so oBis must hold a logical name before
        /// any read or set is used.
        /// </summary>
        public AutoConnectClass()
        {
        }

        public AutoConnectClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            // Every method below addresses this logical name.
            oBis = obis;
        }

        #endregion

        /// <summary>
        /// A null operator or a failed Get returns false and leaves Mode unchanged.
        /// </summary>
        internal bool ReadMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classAutoConnect.Get())
                {
                    Mode = dlmsOper.GetClassDLMS.classAutoConnect.Mode;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With IsDoSaveToBinFile true, IsJustReturnSetPdu makes Set yield the request PDU in
        /// JustReturnSetPduValue, which goes to the bin file only when Set returns true. The flag
        /// is then put back to false so later Set calls on the shared DLMS object are not left
        /// capturing.
        /// </summary>
        internal bool SetMode(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 2;
                dlmsOper.GetClassDLMS.classAutoConnect.Mode = Mode;

                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool isSet = dlmsOper.GetClassDLMS.classAutoConnect.Set();
                if (isSet && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return isSet;
            }
            return false;
        }

        /// <summary>
        /// Same capture-and-reset steps as SetMode, for Repetitions at attribute 3.
        /// </summary>
        internal bool SetdRepetitions(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 3;
                dlmsOper.GetClassDLMS.classAutoConnect.Repetitions = Repetitions;

                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool isSet = dlmsOper.GetClassDLMS.classAutoConnect.Set();
                if (isSet && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return isSet;
            }
            return false;
        }

        /// <summary>
        /// Repetitions changes only on a successful Get; otherwise it keeps its previous value.
        /// </summary>
        internal bool ReadRepetitions(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classAutoConnect.Get())
                {
                    Repetitions = dlmsOper.GetClassDLMS.classAutoConnect.Repetitions;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// RepetitionDelay is a ushort, so it holds 0 to 65535; it is updated only on a successful
        /// Get.
        /// </summary>
        internal bool ReadRepetitionDelay(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classAutoConnect.Get())
                {
                    RepetitionDelay = dlmsOper.GetClassDLMS.classAutoConnect.RepetitionDelay;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same capture-and-reset steps as SetMode, for RepetitionDelay at attribute 4.
        /// </summary>
        internal bool SetRepetitionDelay(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 4;
                dlmsOper.GetClassDLMS.classAutoConnect.RepetitionDelay = RepetitionDelay;

                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool isSet = dlmsOper.GetClassDLMS.classAutoConnect.Set();
                if (isSet && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return isSet;
            }
            return false;
        }

        internal bool ReadCallingWindow(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classAutoConnect.Get())
                {
                    // This field takes whatever list instance the DLMS object's CallingWindow
                    // returns.
                    CallingWindow = dlmsOper.GetClassDLMS.classAutoConnect.CallingWindow;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same capture-and-reset steps as SetMode; the list in CallingWindow is handed to the DLMS
        /// object as is.
        /// </summary>
        internal bool SetCallingWindow(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 5;
                dlmsOper.GetClassDLMS.classAutoConnect.CallingWindow = CallingWindow;

                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool isSet = dlmsOper.GetClassDLMS.classAutoConnect.Set();
                if (isSet && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return isSet;
            }
            return false;
        }

        /// <summary>
        /// DestinationList is replaced only when the Get at attribute 6 succeeds.
        /// </summary>
        internal bool ReadDestinationList(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classAutoConnect.Get())
                {
                    DestinationList = dlmsOper.GetClassDLMS.classAutoConnect.DestinationList;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same capture-and-reset steps as SetMode, for DestinationList at attribute 6.
        /// </summary>
        internal bool SetDestinationList(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoConnect.AttributeID = 6;
                dlmsOper.GetClassDLMS.classAutoConnect.DestinationList = DestinationList;

                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                bool isSet = dlmsOper.GetClassDLMS.classAutoConnect.Set();
                if (isSet && IsDoSaveToBinFile)
                {
                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                return isSet;
            }
            return false;
        }

        /// <summary>
        /// Only OBISCode is set before the call, because a method invocation takes no attribute id;
        /// the result is the method call's own success flag, and a null operator gives false.
        /// </summary>
        internal bool Method_Connect(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoConnect.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classAutoConnect.Method_Connect();
            }
            return false;
        }

    }
    #endregion
}
