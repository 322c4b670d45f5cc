/*
 * Static helpers on the shared Global class. SetDLMSOperatorValue copies global flags,
 * project-version switches and INI settings onto a DLMSOperator before it connects: the
 * security-control byte, AARQ protection options, frame counter and block-transfer settings.
 * SaveFrameCounter writes back the frame counter that was advanced. Other helpers convert between
 * system titles, logical device names and serial numbers, and format hex values, dates, PLC
 * addresses and DCU comm types. Read lists become DLMS object lists, a parallel scaler-attribute
 * list is built, and scaled values are copied back by position. The rest read name/value pairs
 * from XML config sections or fill ListViews from the display-list XML file, all sharing Global's
 * static fields such as userman, metertype and FrameCounter.
 */
using System;
using DAL;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BLL;

namespace SmartSet
{
    public partial class Global //global value
    {
        /// <summary>
        /// 设置DLMSOperator
        /// </summary>
        /// <param name="dlmsOper"></param>
        static internal void SetDLMSOperatorValue(BLL.DLMSOperator dlmsOper)
        {
            // When IsSetByENCS is true, this whole association block is skipped. The operator then
            // receives only the connection-mode settings from the version checks further down.
            if (IsSetByENCS == false)
            {
                // A public-hide-other session forces the plain "LN" context with algorithm 0.
                // Because of that, the ciphered branch below, and with it the frame-counter
                // increment and save, is never reached in that mode.
                if (GetIsPublicHideOther())
                {
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN";
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = 0;
                }
                // "LN" is the unciphered context, so dedicated key, general protection,
                // pre-establishment and key agreement are all switched off here. Any other context
                // name, for example "LNC", takes the ciphered branch.
                if (dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName.Equals("LN"))
                {
                    // The security-control byte even for the LN context depends on the project:
                    // Deer gets 0x30, the Cetus02 variants get 0 and every other project gets
                    // 0x10.
                    if (IsDeerVersion)
                    {
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30; // 对符合mtr规范取不到frame counter
                    }
                    else if (IsCetus02Version || IsCetus02BEVVersion || IsCetus02ETSVersion)
                    {
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0x10;
                    }
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsageDedicatedKey = false;
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_None;
                    dlmsOper.GetClassDLMS.bPreEstablished = false;
                    dlmsOper.GetClassDLMS.KeyAgreementEnable = false;
                }
                else
                {
                    if (IsDeerVersion)
                    {
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30;
                    }
                    else
                    {
                        // The low nibble carries the suite number: 0x30 | SecuritySuiteId for ids
                        // 0 to 2. Any other id falls back to suite 0, so an id of 5 gives 0x30,
                        // not 0x35.
                        switch (SecuritySuiteId)
                        {
                            case 0:
                                dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30;
                                break;
                            case 1:
                                dlmsOper.GetClassDLMS.SC_SecurityControl = 0x31;
                                break;
                            case 2:
                                dlmsOper.GetClassDLMS.SC_SecurityControl = 0x32;
                                break;
                            default:
                                dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30;
                                break;
                        }
                        // The INI is read on every call. When the SecurityPolicy key is missing,
                        // the default 12 (binary 01100) is used.
                        IniFile iniFile = new IniFile(ConfigIniFilePath);
                        int securityPolicy = iniFile.ReadInteger("SecuritySetup", "SecurityPolicy", 12);
                        // Each cleared policy bit clears one control bit: policy bit 2 clears bit
                        // 4 (0xEF), bit 3 clears bit 5 (0xDF), and bit 4 clears bit 6 (0xBF).
                        // Example with suite 1 (0x31): the default policy 12 has bits 2 and 3 set
                        // and bit 4 clear, so 0x31 & 0xBF stays 0x31. A policy of 4 also clears
                        // bit 5, giving 0x31 & 0xDF = 0x11.
                        if (((securityPolicy >> 2) & 0x01) == 0)
                        {
                            dlmsOper.GetClassDLMS.SC_SecurityControl &= 0xEF;
                        }
                        if (((securityPolicy >> 3) & 0x01) == 0)
                        {
                            dlmsOper.GetClassDLMS.SC_SecurityControl &= 0xDF;
                        }
                        if (((securityPolicy >> 4) & 0x01) == 0)
                        {
                            dlmsOper.GetClassDLMS.SC_SecurityControl &= 0xBF;
                        }

                        // This runs after the policy masking, so FID2 with pre-establishment
                        // always ends with bit 6 set, even when policy bit 4 cleared it.
                        if (ProjectVersion == "FID2" && bPreEstablished)
                        {
                            dlmsOper.GetClassDLMS.SC_SecurityControl |= 0x40;
                        }
                    }
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsageDedicatedKey = bDedicatedKey;
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = GeneralProtectionType;
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.CallingAeQualifier = CallingAeQualifier;
                    dlmsOper.GetClassDLMS.IsGeneralSigning = IsGeneralSigning;
                    dlmsOper.GetClassDLMS.KeyAgreementEnable = false;
                    // The counter for a ciphered session is one more than the value stored for the
                    // currently selected device. It is then persisted at once, so the next session
                    // starts above it.
                    dlmsOper.GetClassDLMS.FrameCounter = GetFrameCounter(FrameCounterDeviceNo_CurrentSelect) + 1;
                    SaveFrameCounter(dlmsOper);
                }
                // The general-block-transfer choice is applied in both branches, but only when the
                // ENCS path is not used.
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsingGbtTrans = bGeneral_block_transfer;


                // A level-1 user on the "LNC" context with low-security-with-ciphering enabled
                // reads with connect type 2. userman is null-checked here because InitDbInstance
                // may not have run yet.
                if (userman != null && userman.UserLevel == 1 && dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName.Equals("LNC") && GetLowSecurityWithCiphering())
                {
                    dlmsOper.GetClassDLMS.iConnectType = 2;// 抄表读取数据使用加密算法
                }

                // This comes after the LNC check, so on SMR5 connect type 3 always wins over type
                // 2.
                if (IsSMR5Version)
                {
                    dlmsOper.GetClassDLMS.iConnectType = 3;  //目前的接口定义中1是读表连接方式，2是加密读表连接方式，数值为1时，DLMSInitiatorStateMachin不需要而DLMSClass需要区分
                }
            }

            // This writes the global flag itself, not just the operator's copy. After one call for
            // these versions, the flag stays true for every later call in the process.
            if (IsDeerVersion || IsSMR5Version || IsOpalVersion || IsCetus05Version)
            {
                bReadFrameCounterWhenPublicConn = true;
            }

            dlmsOper.bReadFrameCounterWhenPublicConn = bReadFrameCounterWhenPublicConn;
            dlmsOper.bSerialNumberOctstring = bSerialNumberOctstring;
            // Leo projects replace the OBIS (as a hex string) that is used to read the frame
            // counter. Other projects leave the operator's existing value unchanged.
            if (ProjectVersion.Contains("Leo"))
            {
                dlmsOper.bReadFrameCounterOBIS = "00002A0000FF";
            }

            // The HES key flag is only ever set true here. When the mode is not Online, the
            // operator keeps whatever value it already had.
            if (IsGetMeterKeysFromHes && GetMeterKeysMode == EN_GetMeterKeysMode.Online)
            {
                dlmsOper.bGetMeterKeysFromHES = IsGetMeterKeysFromHes;
            }

            // The action flag and the frame-counter OBIS only matter when the counter is read over
            // the public connection, so they are set only then.
            if (bReadFrameCounterWhenPublicConn)
            {
                dlmsOper.bActionFrameCounter = IsActionFrameCounter;
                dlmsOper.FrameCounterObisHex = GetFrameCounterObis();
            }

            // Cetus05 also clears the global bGeneralProtectionAfterAARQ. This changes what the
            // Cetus02 branch copies on any later call in the same process.
            if (IsCetus05Version) // 只使用GSM3.6以上
            {
                dlmsOper.GetClassDLMS.bDedKeyAfterAARQ = false;
                bGeneralProtectionAfterAARQ = false;
                dlmsOper.GetClassDLMS.bGeneralProtectionAfterAARQ = false;
            }
            else if (IsCetus02Version || IsCetus02BEVVersion || IsCetus02ETSVersion) // 只使用GSM3.6以上
            {
                // For the Cetus02 variants the dedicated-key-after-AARQ flag follows the
                // general-protection setting, and key-change mode 1 is selected. All other
                // non-Cetus05 projects always use dedicated keys after the AARQ.
                dlmsOper.GetClassDLMS.bDedKeyAfterAARQ = bGeneralProtectionAfterAARQ;
                dlmsOper.GetClassDLMS.ChangeKeyMode = 1;
            }
            else
            {
                dlmsOper.GetClassDLMS.bDedKeyAfterAARQ = true;
            }
            dlmsOper.GetClassDLMS.bGbtAfterAARQ = bGbtAfterAARQ;

            if (bShowSetGbtPduSize)
            {
                // The PDU size is only sent when the size setting is shown in the UI; otherwise 0
                // is used, as the comment below explains.
                dlmsOper.GetClassDLMS.GbtPduSize = Global.GbtPduSize;
            }
            else
            {
                dlmsOper.GetClassDLMS.GbtPduSize = 0; // 0表示在aarq时不发起设置pdu size. 需要表计支持Generic block transfer才能用
            }
            dlmsOper.bProfileClockStatus = bProfileClockStatus;
            dlmsOper.bProfileClockDeviation = bProfileClockDeviation;

            // This assignment runs on every path, including ENCS. The bPreEstablished = false set
            // in the LN branch is therefore overwritten by the global value here.
            dlmsOper.GetClassDLMS.bPreEstablished = bPreEstablished;
            dlmsOper.GetClassDLMS.bPreEstablished_WithHdlcConn = bPreEstablished_WithHdlcConn;
            dlmsOper.GetClassDLMS.IsUseGbtInPublicConnWhenGbtConn = IsUseGbtInPublicConnWhenGbtConn;
            dlmsOper.GetClassDLMS.IsNeedDlmsDisconnectInPublicConn = IsNeedDlmsDisconnectInPublicConn;
        }

        /// <summary>
        /// Persists the operator's current frame counter to the config INI and mirrors it into the
        /// global FrameCounter. Callers need no error handling: write failures are logged and
        /// swallowed.
        /// </summary>
        static internal void SaveFrameCounter(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
            {
                return;
            }

            // Nothing is stored when the frame-counter setting is hidden. In that case the counter
            // is not tracked across sessions.
            if (!bShowSetFrameCounter)
            {
                return;
            }

            if (GetIsPublicHideOther()) // 因为公共连接，发的frame counter是不加1的
            {
                return;
            }

            BLL.IniFile iniFile = new BLL.IniFile(ConfigIniFilePath);
            try
            {
                // The global is updated before any INI write, so it reflects the operator's
                // counter even if the write then fails.
                FrameCounter = dlmsOper.GetClassDLMS.FrameCounter;
                if (bLoadFrameCounterByMeterUser)
                {
                    // With per-meter-user storage, an empty connected device number means no key
                    // can be built, and nothing is written.
                    if (!string.IsNullOrEmpty(FrameCounterDeviceNo_CurrentConnect))
                    {
                        // The key is device number + "_" + mechanism name + "_" + client MAC
                        // address. Spaces are removed only from the mechanism-and-MAC part, not
                        // from the device number.
                        string section = FrameCounterDeviceNo_CurrentConnect + "_" + (GetMechanismName() + "_" + userman.clientMacAddr).Replace(" ", "");
                        iniFile.WriteString("FrameCounter", section, FrameCounter.ToString());
                    }
                }
                else
                {
                    // Without per-meter-user storage, a single shared counter under
                    // DedicatedKey/FrameCounter is overwritten for every meter.
                    iniFile.WriteString("DedicatedKey", "FrameCounter", FrameCounter.ToString());
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Records which device's stored frame counter SetDLMSOperatorValue should load next. A
        /// null selection clears it to an empty string.
        /// </summary>
        static internal void FillFrameCounterDeviceNo_CurrentSelect(Forms.Configure.DeviceClass selDevice)
        {
            if (selDevice == null)
            {
                FrameCounterDeviceNo_CurrentSelect = "";
            }
            else
            {
                FrameCounterDeviceNo_CurrentSelect = selDevice.DeviceNo;
            }
        }

        /// <summary>
        /// Converts a tariff, week or season name between display text and octet-string form, but
        /// only when the INI flag IsNeedConvertOctetOfTariffWeekSeasonName is true. isToShow
        /// selects the direction: true decodes an octet string for display, false encodes typed
        /// text. If the flag is off or reading fails, the name is returned unchanged.
        /// </summary>
        static public string GetTariffWeekSeasonName(string name, bool isToShow = true)
        {
            BLL.IniFile iniFile = new BLL.IniFile(ConfigIniFilePath);
            try
            {
                bool isNeedConvert = iniFile.ReadBool("FormAttributeControl", "IsNeedConvertOctetOfTariffWeekSeasonName", false);
                if (isNeedConvert)
                {
                    if (isToShow)
                    {
                        return OctetStringToString(name);
                    }
                    else
                    {
                        return StringToOctetString(name);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
            finally
            {
                iniFile = null;
            }

            return name;
        }

        /// <summary>
        /// Returns the selected tariff as a 1-based number: index 0 gives 1 and index 3 gives 4. A
        /// null combo box or no selection returns the default 1.
        /// </summary>
        static internal int GetTariffComboxValue(ComboBox cb)
        {
            int T_value = 1;
            try
            {
                if (cb != null && cb.SelectedIndex > -1)
                {
                    T_value = Convert.ToInt16(cb.SelectedIndex + 1);
                }
            }
            catch
            { }
            return T_value;
        }

        /// <summary>
        /// Fills the combo with "1" through num, so each item's text equals the value
        /// GetTariffComboxValue returns for it. A num of 0 or less leaves it empty.
        /// </summary>
        static internal void FillTariffCombox(ComboBox cb, int num)
        {
            cb.Items.Clear();
            for (int i = 1; i <= num; i++)
            {
                cb.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Linear search for the first capture object whose OBIS string matches exactly. A result
        /// index of -1 means no match, and defcapobj is then left at its default.
        /// </summary>
        static internal Forms.CaptureIndex GetCapObjIndex(List<DefineCaptureObject> DefCaptureObjects, string obis)
        {
            Forms.CaptureIndex capIndex = new Forms.CaptureIndex();
            capIndex.index = -1;
            if (DefCaptureObjects != null)
            {
                for (int i = 0; i < DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject df_tmp = DefCaptureObjects[i];
                    if (df_tmp.OBISCode == obis)
                    {
                        capIndex.index = i;
                        capIndex.defcapobj = df_tmp;
                        return capIndex;
                    }
                }
            }
            return capIndex;
        }

        /// <summary>
        /// Like the OBIS-only overload, but the attribute must also match. AttributeID is compared
        /// as a string with attr's decimal text, so a stored "03" does not match attr 3.
        /// </summary>
        static internal Forms.CaptureIndex GetCapObjIndex(List<DefineCaptureObject> DefCaptureObjects, string obis, int attr)
        {
            Forms.CaptureIndex capIndex = new Forms.CaptureIndex();
            capIndex.index = -1;
            if (DefCaptureObjects != null)
            {
                for (int i = 0; i < DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject df_tmp = DefCaptureObjects[i];
                    if (df_tmp.OBISCode == obis && df_tmp.AttributeID.CompareTo(attr.ToString()) == 0 )
                    {
                        capIndex.index = i;
                        capIndex.defcapobj = df_tmp;
                        return capIndex;
                    }
                }
            }
            return capIndex;
        }

        /// <summary>
        /// Picks the key for the logged-in user's level: level 1 uses the LLS key and level 2 the
        /// high-security key. Any other level, or no user, gives an empty string.
        /// </summary>
        static internal string GetCurrentUsingKey()
        {
            if (userman != null)
            {
                switch (userman.UserLevel)
                {
                    case 1:
                        return sLlsKey;
                    case 2:
                        return GetHighSecurityKey();
                    default:
                        break;
                }
            }
            return "";
        }

        /// <summary>
        /// 把整型转成16进制字符串：确定是Hex类型,0x00 00加了前面
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static internal string IntToHexString(object value)
        {
            // Pads to the full width of the type: 2 digits per byte, so a byte gives 2, a 16-bit
            // value 4, Int32 8 and Int64 16. Negative signed values print in two's complement, for
            // example (sbyte)-1 gives "0xFF" and (Int16)-2 gives "0xFFFE". UInt32, UInt64 and
            // non-integers fall to Convert.ToString with no prefix, and null returns an empty
            // string.
            if (value is UInt16)
            {
                return "0x" + ((UInt16)value).ToString("X4");
            }
            else if (value is byte)
            {
                return "0x" + ((byte)value).ToString("X2");
            }
            else if (value is sbyte)
            {
                return "0x" + ((sbyte)value).ToString("X2");
            }
            else if (value is Int16)
            {
                return "0x" + ((Int16)value).ToString("X4");
            }
            else if (value is UInt16)
            {
                return "0x" + ((UInt16)value).ToString("X4");
            }
            else if (value is Int32)
            {
                return "0x" + ((Int32)value).ToString("X8");
            }
            else if (value is Int64)
            {
                return "0x" + ((Int64)value).ToString("X16");
            }
            else
            {
                return Convert.ToString(value);
            }
        }

        /// <summary>
        /// Creates the shared database access and user manager lazily, once each. The user-manager
        /// type is chosen from metertype at the first call that finds it null. Changing metertype
        /// later does not replace an existing userman.
        /// </summary>
        public static void InitDbInstance()
        {
            if (dbaccess == null)
            {
                dbaccess = AccessDB.GetInstance();
            }
            if (userman == null)
            {
                if (metertype == EN_MeterType.Mt_Opal || metertype == EN_MeterType.Mt_Mars ||
                        metertype == EN_MeterType.Mt_China)
                {
                    userman = Forms.Opal.OpalUserClass.GetInstance(dbaccess);
                }
                else
                {
                    userman = IUser.GetInstance(dbaccess);
                }
            }
        }

        /// <summary>
        /// no use.
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="isHex"></param>
        /// <returns></returns>
        static internal string GetAddressValue(string addr, bool isHex)
        {
            // In hex mode the address is parsed as a 16-bit hex value and returned in decimal, for
            // example "1A" gives "26". Text that is invalid or above FFFF throws. Non-hex input is
            // returned as given.
            string s_ret;
            if (isHex)
            {
                try
                {
                    UInt16 tmp = Convert.ToUInt16(addr, 16);
                    s_ret = tmp.ToString();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                s_ret = addr;
            }
            return s_ret;
        }

        /// <summary>
        /// Collects name/value pairs from every top-level element of the XML config whose tag
        /// equals section, so repeated sections all contribute. It returns null only for a null
        /// config or empty section name, and an empty list when there is no root or no match.
        /// </summary>
        static internal List<SmartSet.ConfigurationNode> ReadConfigurationNodes(string section, Forms.XMLConfig xmlConfig)
        {
            if (xmlConfig != null && !string.IsNullOrEmpty(section))
            {
                List<SmartSet.ConfigurationNode> configNodeList = new List<ConfigurationNode>();
                if (xmlConfig.RootElement != null)
                {
                    foreach (System.Xml.XmlNode node in xmlConfig.RootElement.ChildNodes)
                    {

                        if (node.Name == section)
                        {
                            foreach (System.Xml.XmlNode n in node.ChildNodes)
                            {
                                // Comment nodes are skipped. Child elements missing either the
                                // name or the value attribute are ignored, not added with empty
                                // fields.
                                if (n.NodeType != System.Xml.XmlNodeType.Comment)
                                {
                                    System.Xml.XmlAttribute attr = n.Attributes["name"];
                                    if (attr != null)
                                    {
                                        string attrName = attr.Value;
                                        attr = n.Attributes["value"];
                                        if (attr != null)
                                        {
                                            string attrVal = attr.Value;
                                            SmartSet.ConfigurationNode config = new SmartSet.ConfigurationNode(attrName, attrVal);
                                            configNodeList.Add(config);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return configNodeList;
            }
            return null;
        }

        /// <summary>
        /// Reads the same kind of name/value pairs from the application's own .config file, taking
        /// only the first configuration/section element. It returns null when the file does not
        /// exist, and an empty list when the section is absent.
        /// </summary>
        static internal List<SmartSet.ConfigurationNode> ReadConfigurationNodes(string section)
        {
            string config_file = Application.ExecutablePath + ".config";
            if (System.IO.File.Exists(config_file))
            {
                List<SmartSet.ConfigurationNode> configNodeList = new List<ConfigurationNode>();
                System.Xml.XmlDocument xml_doc = new System.Xml.XmlDocument();
                // A null resolver stops Load from fetching any external DTD or entity that the
                // file references.
                xml_doc.XmlResolver = null;
                xml_doc.Load(config_file);
                System.Xml.XmlNode configNode = xml_doc.SelectSingleNode("configuration/" + section);
                if (configNode != null)
                {
                    foreach (System.Xml.XmlNode n in configNode.ChildNodes)
                    {
                        if (n.NodeType != System.Xml.XmlNodeType.Comment)
                        {
                            System.Xml.XmlAttribute nameAttr = n.Attributes["name"];
                            System.Xml.XmlAttribute valueAttr = n.Attributes["value"];
                            if (nameAttr != null && valueAttr != null)
                            {
                                string attrName = nameAttr.Value;
                                string attrVal = valueAttr.Value;
                                SmartSet.ConfigurationNode config = new SmartSet.ConfigurationNode(attrName, attrVal);
                                configNodeList.Add(config);
                            }
                        }
                    }
                }
                return configNodeList;
            }
            return null;
        }

        /// <summary>
        /// Builds one ListView row for the meter's clock: label with the date format, formatted
        /// time, and two more columns. It returns null when the read time has no year, so callers
        /// must check before adding it.
        /// </summary>
        static internal ListViewItem TimeValueItem(MeterClass meter)
        {
            Melsazo.DLMS.CustomDateTime ctime = meter.metertime; //表里面读出来的日期值
            if (ctime.Year == null || ctime.Year == "")
            {
                return null;
            }
            string s_dateformat = "";
            // India and TuNa show day-month-year, and the same condition is passed as the
            // day-first flag to CustomDateTimeToString so the label and the value agree.
            if (metertype == EN_MeterType.Mt_India || metertype == EN_MeterType.Mt_TuNa)
            {
                s_dateformat = "(" + Global.datedmy + ")";
            }
            else
            {
                s_dateformat = "(" + Global.dateymd + ")";
            }

            ListViewItem lvi = new ListViewItem();
            lvi.Text = Const.S_MeterDateTime + s_dateformat;
            lvi.SubItems.Add(CustomDateTimeToString(metertype == EN_MeterType.Mt_India || metertype == EN_MeterType.Mt_TuNa, ctime, meter.calendar));
            // Only China meters fill the calendar columns. Other types get two empty subitems so
            // every row has the same column count.
            if (metertype == EN_MeterType.Mt_China)
            {
                lvi.SubItems.Add(Const.S_MeterCalendar);
                lvi.SubItems.Add(GetMeterCalendarName(meter.calendar));
            }
            else
            {
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
            }
            return lvi;
        }

        /// <summary>
        /// conver nodelist to Bitlist
        /// </summary>
        static internal void ConfigNodeListToBitRecords(List<SmartSet.Forms.Read.StateWordRec> filterBitList, string section)
        {
            // Turns each name/value pair of an app-config section into a status-bit record: the
            // value is parsed as the bit number and the state starts at C_Default. A non-numeric
            // or out-of-range value throws from Convert.ToByte.
            if (filterBitList == null)
            {
                filterBitList = new List<Forms.Read.StateWordRec>();
            }

            List<ConfigurationNode> cfgNodeList = ReadConfigurationNodes(section);
            if (cfgNodeList != null)
            {
                foreach (ConfigurationNode cfg in cfgNodeList)
                {
                    // In the custom Rose build, entries whose name contains "Contract 2" are left
                    // out of the list.
                    if (IsRoseVersion && IsRoseVersion_Custom && cfg.Name.Contains(@"Contract 2")) // 显示合同2-projectRose-mt_spost
                    {
                    }
                    else
                    {
                        Forms.Read.StateWordRec statusWord = new Forms.Read.StateWordRec();
                        statusWord.Name = cfg.Name;
                        statusWord.Bit = Convert.ToByte(cfg.Value);
                        statusWord.Value = C_Default;
                        filterBitList.Add(statusWord);
                    }
                }
            }
        }

        /// <summary>
        /// plc展开shortAddr
        /// </summary>
        /// <param name="commAttr"></param>
        /// <param name="commType"></param>
        /// <returns></returns>
        static internal string GetCommAttrDiscription(string commAttr, byte commType)
        {
            // Only comm type 0x04, which GetDcuCommTypeDiscription names as S-FSK PLC, has its
            // address expanded. Every other type returns the address text unchanged.
            if (commType == Convert.ToByte(0x04))
            {
                return ParsePLCCommAddr(commAttr);
            }
            
            return commAttr;
        }

        /// <summary>
        /// 从string解码为port代表的plc地址
        /// </summary>
        /// <param name="commAttr"></param>
        /// <returns></returns>
        static private string ParsePLCCommAddr(string commAttr)
        {
            // Needs at least 12 characters. Characters 0-3 become Mac, 4-5 Delta, 8-9 Repeater and
            // 10-11 the flag; characters 6-7 are not shown. For example, "001A05020300" gives
            // "Mac:001A,Delta:05,Repeater:03,Flag:Reachable". Shorter text is returned as given.
            if (commAttr.Length > 11)
            {
                return String.Concat(
                "Mac:" + commAttr.Substring(0, 4),
                ",Delta:", commAttr.Substring(4, 2),
                ",Repeater:", commAttr.Substring(8, 2),
                ",Flag:", GetUnreachFlag(commAttr.Substring(10, 2)));
            }
            return commAttr;
        }

        static private string GetUnreachFlag(string unreachFlag)
        {
            // The two characters are parsed as a decimal number, so "00" is Reachable and "01"
            // Unreachable. Any other numeric value comes back as the original text.
            switch (Convert.ToByte(unreachFlag))
            {
                case 0x00:
                    return "Reachable";
                case 0x01:
                    return "Unreachable";
                default:
                    return unreachFlag;

            }
        }

        /// <summary>
        /// Maps a decimal repeater code to its name: 0 No, 1 Auto, 2 Always. Other numeric codes
        /// are returned as given.
        /// </summary>
        static private string GetRepeaterType(string repeatType)
        {
            switch (Convert.ToByte(repeatType))
            {
                case 0x00:
                    return "No";
                case 0x01:
                    return "Auto";
                case 0x02:
                    return "Always";
                default:
                    return repeatType;

            }
        }

        /// <summary>
        /// 通讯类型描述
        /// </summary>
        /// <param name="commType"></param>
        /// <returns></returns>
        static internal string GetDcuCommTypeDiscription(byte commType)
        {
            // Comm type codes 1 to 8 have fixed names, except 7, whose text comes from
            // DcuCommTypeDesc_7. Unknown codes are shown as their decimal number.
            switch (commType)
            {
                case 0x01:
                    return "HDLC(485)";
                case 0x02:
                    return "TCPIP";
                case 0x03:
                    return "Zigbee";
                case 0x04:
                    return "S-FSK PLC(IEC 61334-4-32)";
                case 0x05:
                    return "PRIME PLC";
                case 0x06:
                    return "G3 PLC";
                case 0x07:
                    return DcuCommTypeDesc_7;
                case 0x08:
                    return "RF_HDLC";
                default:
                    return commType.ToString();
            }
        }

        /// <summary>
        /// 服务器system title转成 logical device name
        /// </summary>
        /// <param name="systemTitle"></param>
        /// <returns></returns>
        static internal string SystemTitleToLogicalDeviceName(string systemTitle)
        {
            // Only a 16-character hex system title is converted; any other length gives an empty
            // string. The first 6 characters are always copied unchanged, and only the remaining
            // 10 are re-encoded.
            string logicalDeviceName = "";
            if (systemTitle.Length == 16)
            {
                // The "opal" layout reads the last 10 hex characters as one number and writes it
                // as a 10-digit decimal string in octet form. For example, "...00000003E8" becomes
                // "0000001000".
                if (GetSystemTitleToLogicalDeviceNameType().Trim().Equals("opal", StringComparison.OrdinalIgnoreCase))
                {
                    logicalDeviceName += systemTitle.Substring(0, 6);
                    string tmpSN = Convert.ToUInt64(systemTitle.Substring(6), 16).ToString().PadLeft(10, '0');
                    string tmpSNOctet = StringToOctetString(tmpSN);
                    logicalDeviceName += tmpSNOctet;
                }
                else
                {
                    // The default layout splits the tail into three fields. Characters 6-7 are hex
                    // and become 3 decimal digits. Character 8 is read as a decimal digit and
                    // becomes 2 digits. Characters 9-15 are hex and become 8 digits. For example,
                    // tail "0A" "1" "0000064" gives "010", "01", "00000100", each then
                    // octet-encoded.
                    logicalDeviceName += systemTitle.Substring(0, 6);
                    logicalDeviceName += StringToOctetString(Convert.ToByte(systemTitle.Substring(6, 2), 16).ToString("D3"));
                    logicalDeviceName += StringToOctetString(Convert.ToByte(systemTitle.Substring(8, 1)).ToString("D2"));
                    logicalDeviceName += StringToOctetString(Convert.ToInt32(systemTitle.Substring(9), 16).ToString("D8"));
                }
            }
            return logicalDeviceName;
        }

        /// <summary>
        /// logical device name转成system title
        /// </summary>
        /// <param name="logicalDeviceName"></param>
        /// <returns></returns>
        static internal string LogicalDeviceNameToSystemTitle(string logicalDeviceName)
        {
            string systemTitle = "";
            // Reads back the three numeric fields written by the default branch of
            // SystemTitleToLogicalDeviceName. Characters 6-11 give a byte in 2 hex digits, 12-15
            // one hex digit and 16-31 seven hex digits after the first 6 characters. Any length
            // other than 32 gives an empty string.
            if (logicalDeviceName.Length == 32)
            {
                systemTitle += logicalDeviceName.Substring(0, 6);
                systemTitle += Convert.ToByte(OctetStringToString(logicalDeviceName.Substring(6, 6))).ToString("X2");
                systemTitle += Convert.ToByte(OctetStringToString(logicalDeviceName.Substring(12, 4))).ToString("X1");
                systemTitle += Convert.ToInt32(OctetStringToString(logicalDeviceName.Substring(16))).ToString("X7");
            }
            return systemTitle;
        }

        /// <summary>
        /// logical device name转成serial全称
        /// </summary>
        /// <param name="logicalDeviceName"></param>
        /// <returns></returns>
        static internal string LogicalDeviceNameToSerialNo(string logicalDeviceName)
        {
            // The whole name is decoded first. Only a 16-character name is then trimmed, keeping
            // just the serial part for the meter type.
            string serialNo = OctetStringToString(logicalDeviceName);
            if (logicalDeviceName.Length == 16)
            {
                switch (metertype)
                {
                    // DiB and DoryHK drop the first 9 decoded characters and TuNa the first 4.
                    // Other meter types keep the full decoded text.
                    case EN_MeterType.Mt_DiB:
                    case EN_MeterType.Mt_DoryHK:
                        serialNo = serialNo.Substring(9);
                        break;
                    case EN_MeterType.Mt_TuNa:
                        serialNo = serialNo.Substring(4);
                        break;
                    default:
                        break;
                }
            }

            return serialNo;
        }

        /// <summary>
        /// Produces one DLMS object per data item, in the same order. This order lets
        /// SetDlmsObjValueToDataItemList copy results back by index.
        /// </summary>
        public static List<Melsazo.DLMS.DlmsObjectInstantce> ConvertDataItemToDlmsObjList(List<Forms.Read.DataItem> dataItemList)
        {
            List<Melsazo.DLMS.DlmsObjectInstantce> objList = new List<Melsazo.DLMS.DlmsObjectInstantce>();
            if (dataItemList != null)
            {
                foreach (Forms.Read.DataItem dataitem in dataItemList)
                {
                    Melsazo.DLMS.DlmsObjectInstantce obj = ConvertDataItemToDlmsObj(dataitem);
                    objList.Add(obj);
                }
            }

            return objList;
        }

        static private Melsazo.DLMS.DlmsObjectInstantce ConvertDataItemToDlmsObj(Forms.Read.DataItem dataitem)
        {
            // A null item still yields a placeholder object (class 0, empty OBIS, attribute 0), so
            // positions stay aligned with the data-item list.
            Melsazo.DLMS.DlmsObjectInstantce tmp = new Melsazo.DLMS.DlmsObjectInstantce(0, "", 0);
            if (dataitem != null)
            {
                tmp.ClassId = Convert.ToUInt16(dataitem.ClassID);
                tmp.Obis = dataitem.OBIS;
                tmp.AttributeId = Convert.ToByte(dataitem.Attribute);
            }
            return tmp;
        }

        /// <summary>
        /// Pairs the lists by position: object i fills item i. Extra objects beyond the item count
        /// are ignored, and a null value is shown as S_ReadNullValue.
        /// </summary>
        public static void SetDlmsObjValueToDataItemList(List<Forms.Read.DataItem> dataItemList, List<Melsazo.DLMS.DlmsObjectInstantce> dlmsObjectList)
        {
            if (dataItemList != null && dlmsObjectList != null)
            {
                for (int i = 0; i < dlmsObjectList.Count; i++)
                {
                    if (dataItemList.Count > i)
                    {
                        dataItemList[i].Value = dlmsObjectList[i].Value;
                        if (dataItemList[i].Value != null)
                        {
                            dataItemList[i].Result = dlmsObjectList[i].Value.ToString();
                        }
                        else
                        {
                            dataItemList[i].Result = Const.S_ReadNullValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scales each value in place: value × 10^scaler, taking the scaler from the object at the
        /// same index. For example, a raw 12345 with scaler -2 becomes 123.45. It does nothing
        /// unless both lists have the same length, and pairs with a null value on either side are
        /// skipped.
        /// </summary>
        public static void ParseScaleUnit(List<Melsazo.DLMS.DlmsObjectInstantce> dlmsObjectList, List<Melsazo.DLMS.DlmsObjectInstantce> scaleDlmsObjectList)
        {
            if (dlmsObjectList != null && scaleDlmsObjectList != null && dlmsObjectList.Count == scaleDlmsObjectList.Count)
            {
                for (int i = 0; i < dlmsObjectList.Count; i++)
                {
                    if (scaleDlmsObjectList[i].Value != null && dlmsObjectList[i].Value != null)
                    {
                        Melsazo.DLMS.ScalerUnit scaleunit = (Melsazo.DLMS.ScalerUnit)scaleDlmsObjectList[i].Value;
                        // The value is replaced by a double, so after this call callers see a
                        // double instead of the original raw type.
                        dlmsObjectList[i].Value = Convert.ToDouble(dlmsObjectList[i].Value) * Math.Pow(10, Convert.ToDouble(scaleunit.Scaler));
                    }
                }
            }
        }

        /// <summary>
        /// Builds a parallel request list, one object per input with the same class and OBIS but
        /// attribute 3. The values read for it are what ParseScaleUnit casts to ScalerUnit, matched
        /// by index.
        /// </summary>
        public static List<Melsazo.DLMS.DlmsObjectInstantce> GetScaleDlmsObjectList(List<Melsazo.DLMS.DlmsObjectInstantce> dlmsObjectList)
        {
            List<Melsazo.DLMS.DlmsObjectInstantce> scaleDlmsObjectList = new List<Melsazo.DLMS.DlmsObjectInstantce>();
            if (dlmsObjectList != null)
            {
                foreach (Melsazo.DLMS.DlmsObjectInstantce tmpDlms in dlmsObjectList)
                {
                    Melsazo.DLMS.DlmsObjectInstantce scaleObj = new Melsazo.DLMS.DlmsObjectInstantce(tmpDlms.ClassId, tmpDlms.Obis, 3);
                    scaleDlmsObjectList.Add(scaleObj);
                }
            }
            return scaleDlmsObjectList;
        }

        /// <summary>
        /// 时间80-B4-FF-FF-DD-06-FF-18....转成2012.09.06.16.16.
        /// </summary>
        /// <param name="octString"></param>
        /// <returns></returns>
        static internal string OctStringToDateTimeString(string octString)
        {
            // false selects the year-first layout, the same one TimeValueItem uses for meters
            // other than India and TuNa.
            Melsazo.DLMS.CustomDateTime ctime = OctStringToCustomDateTime(octString);
            return CustomDateTimeToString(false, ctime);
        }

        /// <summary>
        /// Rewrites the last dot-separated part of an OBIS template containing "VZ" as a number
        /// derived from the current VZ counter. Templates without "VZ" come back normalised, with
        /// spaces removed and in upper case, but not otherwise changed.
        /// </summary>
        static internal string GetObisByVZ(string tmpOriginalObis, byte VZ)
        {
            tmpOriginalObis = tmpOriginalObis.Replace(" ", "").ToUpper();
            if (!tmpOriginalObis.Contains("VZ"))
            {
                return tmpOriginalObis;
            }

            string tmpObisAttrName = tmpOriginalObis.Substring(tmpOriginalObis.LastIndexOf('.') + 1);
            byte sendSmsInc = 0; // 比如01.00.63.03.PTO-3形式
            // With no '-', or with '-' as the first character, Camel uses an offset of 0 and every
            // other project returns the template unchanged. Otherwise the number after '-' is the
            // offset.
            if (tmpObisAttrName.IndexOf('-') <= 0)
            {
                if (Global.ProjectVersion == "Camel")
                {
                    sendSmsInc = 0;
                }
                else
                {
                    return tmpOriginalObis;
                }
            }
            else
            {
                sendSmsInc = Convert.ToByte(tmpObisAttrName.Substring(tmpObisAttrName.IndexOf('-') + 1));
            }

            int newAttr = 0;
            // The subtraction wraps around maxyear instead of going negative. For example, VZ 5
            // with offset 3 gives 2, while VZ 1 with offset 3 gives maxyear - 2.
            if (VZ - sendSmsInc < 0)
            {
                newAttr = VZ + maxyear - sendSmsInc;
            }
            else
            {
                newAttr = VZ - sendSmsInc;
            }

            // Everything up to and including the last '.' is kept, so "…VZ-3" ends as "…" followed
            // by the decimal result.
            return tmpOriginalObis.Substring(0, tmpOriginalObis.LastIndexOf('.') + 1) + newAttr.ToString();
        }

        /// <summary>
        /// 日志要切割pdu一行为 0006003000 41827B
        /// </summary>
        /// <param name="pdu"></param>
        /// <returns></returns>
        static internal List<string> ParsePduToList(string pdu)
        {
            // Parses a data PDU. The first value of the first inner structure is taken as a
            // date-time octet string and formatted; the following values in that structure are
            // added unformatted. If the PDU does not have that outer shape, the result is an empty
            // list.
            List<string> pduparse = new List<string>();
            Melsazo.DLMS.PduXmlProcessor xml = Melsazo.DLMS.PduXmlProcessor.CreateProcessorFormDataPduString(pdu);
            if (xml != null && xml.DlmsDatas.Count > 0 && xml.DlmsDatas[0].HasChildren && xml.DlmsDatas[0].ChildValues.Count > 0)
            {
                pduparse.Add(OctStringToDateTimeString(xml.DlmsDatas[0].ChildValues[0].ChildValues[0].Value));
                for (int m = 1; m < xml.DlmsDatas[0].ChildValues[0].ChildValues.Count; m++)
                {
                    Melsazo.DLMS.DlmsPduValue val = xml.DlmsDatas[0].ChildValues[0].ChildValues[m];
                    pduparse.Add(val.Value);
                }
            }
            return pduparse;
        }

        static internal void InitCustomDatePicker(Usercontrol.CustomDatePicker cdp_dt)
        {
            // Every branch offers 101 years. Ivory and calendar 1 both start at 1378, but only
            // calendar 1 also sets ispersion, so Ivory with another calendar starts at 1378 with
            // ispersion false.
            if (IsIvoryVersion)
            {
                cdp_dt.YearStart = 1378;
                cdp_dt.YearNumber = 101;
            }
            else if (calendar == 1)
            {
                cdp_dt.YearStart = 1378;//表计默认1378年是1，即10年年代基数是13
                cdp_dt.YearNumber = 101;
            }
            else
            {
                cdp_dt.YearStart = 2010;
                cdp_dt.YearNumber = 101;
            }
            cdp_dt.ispersion = (calendar == 1);
        }

        /// <summary>
        /// Reloads the list from Configure\XMLDisplayLists.xml under the application directory. It
        /// adds the DisplayAll entries first, then DisplaySP when meterSelected is 0 and DisplayPP
        /// otherwise. A missing file or section throws to the caller.
        /// </summary>
        static internal void LoadALLDisplayListItems(ListView lvDisplayListItems, int meterSelected)
        {
            if (lvDisplayListItems != null)
            {
                // BeginUpdate with EndUpdate in the finally block suspends repainting during the
                // reload. The list is repainted even when loading throws.
                lvDisplayListItems.BeginUpdate();
                try
                {
                    lvDisplayListItems.Items.Clear();
                    System.Xml.XmlDocument mainXmlDoc = new System.Xml.XmlDocument();
                    mainXmlDoc.XmlResolver = null;
                    mainXmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "Configure\\XMLDisplayLists.xml");
                    foreach (System.Xml.XmlNode node in mainXmlDoc.SelectSingleNode("DisplayList/DisplayAll").ChildNodes)
                    {
                        if (node.NodeType != System.Xml.XmlNodeType.Comment)
                        {
                            ListViewItem item = new ListViewItem();
                            foreach (System.Xml.XmlNode n in node.ChildNodes)
                            {
                                // A DataIndex child sets the item's key and text. Every other
                                // child becomes a subitem in document order, so the XML child
                                // order must match the ListView columns.
                                if (n.Name == "DataIndex")
                                {
                                    item.Name = n.InnerText;
                                    item.Text = n.InnerText;
                                }
                                else
                                {
                                    item.SubItems.Add(n.InnerText);
                                }
                            }
                            lvDisplayListItems.Items.Add(item);
                        }
                    }

                    if (meterSelected == 0)
                    {
                        foreach (System.Xml.XmlNode node in mainXmlDoc.SelectSingleNode("DisplayList/DisplaySP").ChildNodes)
                        {
                            if (node.NodeType != System.Xml.XmlNodeType.Comment)
                            {
                                ListViewItem item = new ListViewItem();
                                foreach (System.Xml.XmlNode n in node.ChildNodes)
                                {
                                    if (n.Name == "DataIndex")
                                    {
                                        // Only DisplaySP indexes are upper-cased, so lookups by
                                        // item key must use upper case for those entries.
                                        item.Name = n.InnerText.ToUpper();
                                        item.Text = n.InnerText.ToUpper();
                                    }
                                    else
                                    {
                                        item.SubItems.Add(n.InnerText);
                                    }
                                }
                                lvDisplayListItems.Items.Add(item);
                            }
                        }
                    }
                    else
                    {
                        foreach (System.Xml.XmlNode node in mainXmlDoc.SelectSingleNode("DisplayList/DisplayPP").ChildNodes)
                        {
                            if (node.NodeType != System.Xml.XmlNodeType.Comment)
                            {
                                ListViewItem item = new ListViewItem();
                                foreach (System.Xml.XmlNode n in node.ChildNodes)
                                {
                                    if (n.Name == "DataIndex")
                                    {
                                        item.Name = n.InnerText;
                                        item.Text = n.InnerText;
                                    }
                                    else
                                    {
                                        item.SubItems.Add(n.InnerText);
                                    }
                                }
                                lvDisplayListItems.Items.Add(item);
                            }
                        }
                    }
                }
                finally
                {
                    lvDisplayListItems.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Same loader, but it always adds DisplayAll, DisplaySP and DisplayPP in that order,
        /// whatever meter is selected. DisplaySP indexes are still upper-cased.
        /// </summary>
        static internal void LoadALLDisplayListItems(ListView lvDisplayListItems)
        {
            if (lvDisplayListItems != null)
            {
                lvDisplayListItems.BeginUpdate();
                try
                {
                    lvDisplayListItems.Items.Clear();
                    System.Xml.XmlDocument mainXmlDoc = new System.Xml.XmlDocument();
                    mainXmlDoc.XmlResolver = null;
                    mainXmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "Configure\\XMLDisplayLists.xml");
                    foreach (System.Xml.XmlNode node in mainXmlDoc.SelectSingleNode("DisplayList/DisplayAll").ChildNodes)
                    {
                        if (node.NodeType != System.Xml.XmlNodeType.Comment)
                        {
                            ListViewItem item = new ListViewItem();
                            foreach (System.Xml.XmlNode n in node.ChildNodes)
                            {
                                if (n.Name == "DataIndex")
                                {
                                    item.Name = n.InnerText;
                                    item.Text = n.InnerText;
                                }
                                else
                                {
                                    item.SubItems.Add(n.InnerText);
                                }
                            }
                            lvDisplayListItems.Items.Add(item);
                        }
                    }

                    foreach (System.Xml.XmlNode node in mainXmlDoc.SelectSingleNode("DisplayList/DisplaySP").ChildNodes)
                    {
                        if (node.NodeType != System.Xml.XmlNodeType.Comment)
                        {
                            ListViewItem item = new ListViewItem();
                            foreach (System.Xml.XmlNode n in node.ChildNodes)
                            {
                                if (n.Name == "DataIndex")
                                {
                                    item.Name = n.InnerText.ToUpper();
                                    item.Text = n.InnerText.ToUpper();
                                }
                                else
                                {
                                    item.SubItems.Add(n.InnerText);
                                }
                            }
                            lvDisplayListItems.Items.Add(item);
                        }
                    }

                    foreach (System.Xml.XmlNode node in mainXmlDoc.SelectSingleNode("DisplayList/DisplayPP").ChildNodes)
                    {
                        if (node.NodeType != System.Xml.XmlNodeType.Comment)
                        {
                            ListViewItem item = new ListViewItem();
                            foreach (System.Xml.XmlNode n in node.ChildNodes)
                            {
                                if (n.Name == "DataIndex")
                                {
                                    item.Name = n.InnerText;
                                    item.Text = n.InnerText;
                                }
                                else
                                {
                                    item.SubItems.Add(n.InnerText);
                                }
                            }
                            lvDisplayListItems.Items.Add(item);
                        }
                    }
                }
                finally
                {
                    lvDisplayListItems.EndUpdate();
                }
            }
        }
    }
}
