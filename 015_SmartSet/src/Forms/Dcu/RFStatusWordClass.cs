/*
 * Reads and clears the status word of an RF module, and spreads its bits over a list of named
 * status bits taken from the XML configuration. InitStatusWord fills statusWordList from the
 * "RFStatusWord" config node through the base class's FillStatusList. ReadRFStatusWord fetches
 * register "0005" from either a repeater or a DCU, parses the hex reply and marks each record '1'
 * or '0'. ClearRFStatusWord writes zeros to the same register.
 */
namespace SmartSet.Forms.Dcu
{
    using BLL;
    using Common = SmartSet.Common.Common;
    using XMLConfig = SmartSet.Forms.XMLConfig;
    using Common;
    using Forms.Read;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Utils;

    public class RFStatusWordClass : AmberStatusWordClass
    {
        /// <summary>
        /// 模块状态字ID 
        /// </summary>
        private const string StatusWordID = "0005";

        /// <summary>
        /// Field initializers run before the base constructor, so this list already exists if
        /// InitStatusWord is called during base construction.
        /// </summary>
        public List<StateWordRec> statusWordList = new List<StateWordRec>();

        public RFStatusWordClass(MeterClass meterclass, XMLConfig xmlconfig) : base(meterclass, xmlconfig)
        {

        }
        protected override void InitStatusWord()
        {
            try
            {
                if (xmlconfig != null
                    && xmlconfig.RootElement != null)
                {
                    foreach (XmlNode childNode in xmlconfig.RootElement.ChildNodes)
                    {
                        string name = childNode.Name;
                        if (name == "RFStatusWord")
                        {
                            FillStatusList(childNode, statusWordList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }


        
        #region 读 WTTM1 RF模块状态字
        /// <summary>
        /// 读 RF模块状态字
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        internal bool ReadRFStatusWord(DLMSOperator dlmsOper, EN_DeviceType DeviceType, string NodeDeviceName = "")
        {
            string sResult = "";
            bool ret = false;

            if (dlmsOper != null)
            {
                if (DeviceType == EN_DeviceType.dt_Repeater)
                {
                    ret = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadRepeaterManufacture(StatusWordID, ref sResult);
                }
                else
                {
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                    ret = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("RF_meter_pm", NodeDeviceName, StatusWordID, ref sResult);
                }
                // The list is updated only on success with a non-empty reply, so a failed read
                // leaves the previous bit values in place.
                if (ret && !string.IsNullOrEmpty(sResult))
                {
                    // The reply must fit in eight hex digits to parse as a uint.
                    uint iResult = Convert.ToUInt32(sResult, 16);

                    ParseRFStatusWord(statusWordList, iResult);
                }
                return ret;
            }
            return false;
        }

        protected void ParseRFStatusWord(List<StateWordRec> list, uint errorobj)
        {
            for (int i = 0; i < list.Count; i++)
            {
                StateWordRec rec = list[i];
                // For example, a reply of "00000005" sets records for bits 0 and 2 to '1' and all
                // the others to '0'.
                rec.Value = ((1 << rec.Bit) & errorobj) > 0 ? '1' : '0';
                // The changed record is stored back into the list at the same index.
                list[i] = rec;
            }
        }
        #endregion

        #region 清除 WTTM1 RF模块状态字
        /// <summary>
        /// 清除 RF模块状态字
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        internal bool ClearRFStatusWord(DLMSOperator dlmsOper, EN_DeviceType DeviceType, string NodeDeviceName = "")
        {
            bool ret = true;

            if (dlmsOper != null)
            {
                // Four zero bytes, as hex text, written to clear all status bits.
                string ClearByte = "00000000";
                if (DeviceType == EN_DeviceType.dt_Repeater)
                {
                    string sResult = "";
                    ret = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteRepeaterManufacture(StatusWordID, ClearByte, ref sResult);
                    if (ret)
                    {
                        // The repeater write is accepted only if the reply is "00" or the cleared
                        // value echoed back.
                        ret = (sResult == "00" || sResult == ClearByte);
                    }
                }
                else
                {
                    // As in the read, the OBIS code and attribute ID must be set on ClassData
                    // before the DCU write.
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                    ret = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("RF_meter_pm", NodeDeviceName, StatusWordID, ClearByte);
                }
            }
            return ret;
        }
        #endregion
    }
}
