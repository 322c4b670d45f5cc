/*
 * Reads, writes and runs the scripts of a DLMS script table object identified by its OBIS code,
 * all through the script-table instance held by a shared operator. Each of these calls first
 * points that shared instance at this object's OBIS code, so it does not keep a target from an
 * earlier call. Execute can instead capture the action's PDU and write it to a bin file.
 * EncodeResult and DecodeValue convert values between display text and raw form, using the
 * register type or a parser.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using SmartSet;
using SmartSet.Forms.Opal;
using Melsazo.DLMS;

namespace SmartSet.Forms.Commands
{
    public class ScriptTableClass : BaseClass
    {
        /// <summary>
        /// These runtime links are XmlIgnore, so XML serialization writes only Scripts and any
        /// base-class members; after deserialization they are null until set again.
        /// </summary>
        [XmlIgnore]
        public MeterClass meterClass;
        [XmlIgnore]
        public RegisterType RegisterType;
        [XmlIgnore]
        public IParse ParseClass;
        /// <summary>
        /// Replaced by ReadDisconnectorScript on a successful read, and sent as attribute 2 by
        /// SetScript.
        /// </summary>
        public List<ScriptDescription> Scripts = new List<ScriptDescription>();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public ScriptTableClass()
        {

        }
        public ScriptTableClass(MeterClass meterclass, string obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }
        public ScriptTableClass(MeterClass meterclass, string obis, RegisterType _RegisterType, IParse _ParseClass)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
            RegisterType = _RegisterType;
            ParseClass = _ParseClass;
        }
        /// <summary>
        /// Reads attribute 2, the script list. Scripts is replaced only when Get succeeds; on
        /// failure or a null operator it keeps its old value.
        /// </summary>
        internal bool ReadDisconnectorScript(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classScriptTable.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classScriptTable.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classScriptTable.Get())
                {
                    this.Scripts = dlmsOper.GetClassDLMS.classScriptTable.Scripts;
                    return true;
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Writes this object's Scripts as attribute 2 and returns the result of Set.
        /// </summary>
        internal bool SetScript(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classScriptTable.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classScriptTable.AttributeID = 2;
                dlmsOper.GetClassDLMS.classScriptTable.Scripts = this.Scripts;
                return dlmsOper.GetClassDLMS.classScriptTable.Set();
            }
            return false;
        }
        public bool Execute(BLL.DLMSOperator dlmsOper, ushort scriptID, bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                (dlmsOper.GetClassDLMS.classScriptTable).OBISCode = this.oBis;
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(scriptID))
                    {
                        SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        // The flag is cleared on success here and on failure below, so later calls
                        // on the shared operator are sent to the meter.
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "Script Table Action " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    return false;
                }
                // This direct path does not touch IsJustReturnSetPdu.
                return dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(scriptID);
            }
            return false;
        }
        private void ShowStatusText(string p, en_state state)
        {
            if (meterClass != null)
                meterClass.ShowStatusText(p, state);
        }
        /// <summary>
        /// A null or empty value becomes "--". "--" and the read-null text pass through unchanged.
        /// A BitString value is spaced by SplitBySpace. Any other value goes through the parser,
        /// keeping the input when there is no parser or it returns null.
        /// </summary>
        public string EncodeResult(string value)
        {
            string EncodeResult = value;
            if (string.IsNullOrEmpty(value))
                EncodeResult = "--";
            if (value != null && value.CompareTo("--") != 0 && value.CompareTo(Const.S_ReadNullValue) != 0)
            {
                if (RegisterType == RegisterType.BitString)
                    EncodeResult = Global.SplitBySpace(value);
                else if (this.ParseClass != null)
                {
                    object encoded = this.ParseClass.Encode(value);
                    if (encoded != null)
                        EncodeResult = encoded.ToString();
                }
            }

            return EncodeResult;
        }
        /// <summary>
        /// Reverses EncodeResult. For BitString, "1 0 1" becomes "101". A null BitString value
        /// falls through to the parser branch, and with no parser the value is returned as is.
        /// </summary>
        public object DecodeValue(object value)
        {
            if (RegisterType == RegisterType.BitString && value != null)
                return value.ToString().Replace(" ", "");
            else if (this.ParseClass != null)
                return this.ParseClass.Decode(value);

            return value;
        }

        /// <summary>
        /// Every instance compares equal to any object.
        /// </summary>
        public override int CompareTo(object obj)
        {
            return 0;
        } 
    }
}
