/*
 * Turns XML configuration fragments into meter object instances. ObjectCreateByClassName reads a
 * common set of settings and picks a constructor from a class-name string, while each ParseXml_*
 * method builds one specific type with its own elements and defaults. Every parser loads the
 * string into an XmlDocument and walks the children of the root element's first child, matching
 * names without regard to letter case, so the expected shape is root, one wrapper element, then
 * one element per setting. When an element repeats, the last one wins. The ParseXml overload with
 * a status-word list, together with ParseStatusWord, fills variables the caller owns through ref
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using System.Xml;
using System.Xml.Serialization;
using SmartSet.Forms.Configure;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.ClassTemplate.ZigBee;
using SmartSet.Forms.Configure.Beryl06;
using SmartSet.Forms.Cetus;
using SmartSet.Forms.Opal;
using Melsazo.DLMS;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.ClassTemplate.Jade;
using SmartSet.Forms.Class1SelfDefine;
using SmartSet.Forms.Read;
using Utils;
using SmartSet.Forms.FID2;

namespace SmartSet {
    public partial class Global {
        #region Generic functions
        /// <summary>
        /// Works in three steps. The ParseXml call fills the ref locals from xmlValue. The switch
        /// then maps className to a constructor by exact, case-sensitive string match. Finally, the
        /// rights, attribute data types and save-to-bin flag are copied onto whatever was built.
        /// className must equal one of the case labels: any other value, including one that differs
        /// only in letter case, reaches default with objClass still null, and the property writes
        /// after the switch then throw NullReferenceException.
        /// </summary>
        internal static BaseClass ObjectCreateByClassName(string xmlValue, MeterClass meterclass, string className) {
            // Starting values handed by ref to ParseXml; whatever they hold afterwards is what the
            // constructors and the final property writes receive.
            string obis = "";
            ushort classid = 0;
            byte attrindex = 0;
            List<RightInfo> lstRights = null;
            List<AttributeDataTypeInfo> lstAttrDataType = null;
            bool bShowSaveToBin = false;

            // Must run before the switch, because the constructors need the parsed obis, and
            // SetTokenBatchClass and ActionFrameCounterClass also need classid and attrindex.
            ParseXml(xmlValue, ref obis, ref classid, ref attrindex, ref lstRights, ref lstAttrDataType, ref bShowSaveToBin);

            BaseClass objClass = null;
            // Each case builds exactly one type and stores it as BaseClass; most constructors take
            // the meter and the hex OBIS string.
            switch (className) {
                case "CommonBaseClass":
                    objClass = new CommonBaseClass(meterclass, obis);
                    break;
                case "PushSetupClass":
                    objClass = new PushSetupClass(meterclass, obis);
                    break;
                case "PushSetupV2Class":
                    objClass = new PushSetupV2Class(meterclass, obis);
                    break;
                case "LionSmsTariffClass":
                    objClass = new LionSmsTariffClass(meterclass, obis);
                    break;
                case "Cetus05LREventObjectClass":
                    objClass = new Cetus05LREventObjectClass(meterclass, obis);
                    break;
                case "ArrayManagerClass":
                    objClass = new ArrayManagerClass(meterclass, obis);
                    break;
                case "DataProtectionClass":
                    objClass = new DataProtectionClass(meterclass, obis);
                    break;
                case "MessageHandleClass":
                    objClass = new MessageHandleClass(meterclass, obis);
                    break;
                case "SecuritySetupClass":
                    objClass = new SecuritySetupClass(meterclass, obis);
                    break;
                case "ZigBeeSASFragmentationClass_dlms":
                    objClass = new ZigBeeSASFragmentationClass_dlms(meterclass, obis);
                    break;
                case "ZigBeeSASFragmentationClass":
                    objClass = new ZigBeeSASFragmentationClass(meterclass, obis);
                    break;
                case "ZigBeeTunnelSetupClass_dlms":
                    objClass = new ZigBeeTunnelSetupClass_dlms(meterclass, obis);
                    break;
                case "ZigBeeTunnelSetupClass":
                    objClass = new ZigBeeTunnelSetupClass(meterclass, obis);
                    break;
                case "ZigBeeSASJoinClass_dlms":
                    objClass = new ZigBeeSASJoinClass_dlms(meterclass, obis);
                    break;
                case "ZigBeeSASJoinClass":
                    objClass = new ZigBeeSASJoinClass(meterclass, obis);
                    break;
                case "ZigBeeNetworkControlClass_dlms":
                    objClass = new ZigBeeNetworkControlClass_dlms(meterclass, obis);
                    break;
                case "ZigBeeSETCControlClass":
                    objClass = new ZigBeeSETCControlClass(meterclass, obis);
                    break;
                case "ZigBeeSASStartupClass_dlms":
                    objClass = new ZigBeeSASStartupClass_dlms(meterclass, obis);
                    break;
                case "ZigBeeSASStartupClass":
                    objClass = new ZigBeeSASStartupClass(meterclass, obis);
                    break;
                case "ExtendedDataClass":
                    objClass = new ExtendedDataClass(meterclass, obis);
                    break;
                case "RegisterActivationClass":
                    objClass = new RegisterActivationClass(meterclass, obis);
                    break;
                case "LimiterClass":
                    objClass = new LimiterClass(meterclass, obis);
                    break;
                // The key "Limiter1Class" builds LimiterClass1, so for this entry the string key
                // and the type name differ.
                case "Limiter1Class":
                    objClass = new LimiterClass1(meterclass, obis);
                    break;
                case "ModemConfiguratioClass":
                    objClass = new ModemConfiguratioClass(meterclass, obis);
                    break;
                case "AutoConnectClass":
                    objClass = new AutoConnectClass(meterclass, obis);
                    break;
                case "CoTSClass":
                    objClass = new CoTSClass(meterclass, obis);
                    break;
                case "ScheduleClass":
                    objClass = new ScheduleClass(meterclass, obis);
                    break;
                case "AccountClass":
                    objClass = new AccountClass(meterclass, obis);
                    break;
                case "CreditClass":
                    objClass = new CreditClass(meterclass, obis);
                    break;
                case "ChargeClass":
                    objClass = new ChargeClass(meterclass, obis);
                    break;
                case "TokenGatewayClass":
                    objClass = new TokenGatewayClass(meterclass, obis);
                    break;
                // The TimeClock constructor takes only the meter, so the parsed OBIS is assigned
                // to oBis afterwards instead of being passed in.
                case "TimeClock":
                    objClass = new TimeClock(meterclass);
                    objClass.oBis = obis;
                    break;
                // Together with ActionFrameCounterClass, this is the only case that passes the
                // parsed classid and attrindex to a constructor.
                case "SetTokenBatchClass":
                    objClass = new SetTokenBatchClass(meterclass, obis, classid, attrindex);
                    break;
                case "MBusClientSetupClass":
                    objClass = new MBusClientSetupClass(meterclass, obis);
                    break;
                case "CDMADiagnosticClass":
                    objClass = new CDMADiagnosticClass(meterclass, obis);
                    break;
                case "GSMDiagnosticV1Class":
                    objClass = new GSMDiagnosticV1Class(meterclass, obis);
                    break;
                case "G3PlcMacSetupClass":
                    objClass = new G3PlcMacSetupClass(meterclass, obis);
                    break;
                case "G3PlcMacLayerCounters":
                    objClass = new G3PlcMacLayerCounters(meterclass, obis);
                    break;
                case "G3Plc6LoWPANAdaptationLayerSetupClass":
                    objClass = new G3Plc6LoWPANAdaptationLayerSetupClass(meterclass, obis);
                    break;
                // Same pattern as TimeClock: the constructor takes no OBIS, so oBis is set right
                // after construction.
                case "Holiday":
                    objClass = new Holiday(meterclass);
                    objClass.oBis = obis;
                    break;
                case "SAPAssignmentClass":
                    objClass = new SAPAssignmentClass(meterclass, obis);
                    break;
                // The values 1 and 2 given here and in the similar cases below are fixed
                // constructor arguments, not values read from the XML.
                case "NormaGprsConfigurationObjectClass":
                    objClass =new NormaGprsConfigurationObjectClass(meterclass, obis,1,2);
                    break;
                case "RoseLimiterPeriodClass":
                    objClass = new RoseLimiterPeriodClass(meterclass, obis, 1, 2);
                    break;
                case "TigerResidentialServiceChargeClass":
                    objClass = new TigerResidentialServiceChargeClass(meterclass, obis, 1, 2);
                    break;
                    case "NormaGprsNetworkInforClass":
                    objClass =new NormaGprsNetworkInforClass(meterclass, obis,1,2);
                    break;
                case "Beryl06FriendlyPeriodClass":
                    objClass = new Beryl06FriendlyPeriodClass(meterclass, obis, 1, 2);
                    break;
                case "Beryl06FriendlyWeekClass":
                    objClass = new Beryl06FriendlyWeekClass(meterclass, obis, 1, 2);
                    break;
                case "Beryl06FriendlySpecialDayClass":
                    objClass = new Beryl06FriendlySpecialDayClass(meterclass, obis, 1, 2);
                    break;
                case "Cetus02NetworkInformationClass":
                    objClass = new Cetus02NetworkInformationClass(meterclass, obis, 1, 2);
                    break;
                case "Cetus02PHYRandomizationClass":
                    objClass = new Cetus02PHYRandomizationClass(meterclass, obis);
                    break;
                case "Cetus02FOTAimageFTPSServerAddressClass":
                    objClass = new Cetus02FOTAimageFTPSServerAddressClass(meterclass, obis);
                    break;
                case "Cetus02FOTAimageFTPSServerAccessCredentialClass":
                    objClass = new Cetus02FOTAimageFTPSServerAccessCredentialClass(meterclass, obis);
                    break;
                case "Cetus02FirmwareUpgradeImageFileNameClass":
                    objClass = new Cetus02FirmwareUpgradeImageFileNameClass(meterclass, obis);
                    break;
                case "Cetus02MessageHandlerClass":
                    objClass = new Cetus02MessageHandlerClass(meterclass, obis);
                    break;
                case "Cetus02PeriodicPingConfigurationClass":
                    objClass = new Cetus02PeriodicPingConfigurationClass(meterclass, obis);
                    break;
                case "Cetus02ConfigurationEventIdClass":
                    objClass = new Cetus02ConfigurationEventIdClass(meterclass, obis);
                    break;
                case "Cetus02OpticalPortLockoutClass":
                    objClass = new Cetus02OpticalPortLockoutClass(meterclass, obis);
                    break;
                case "Cetus02AdpLBPAssociationSetupClass":
                    objClass = new Cetus02AdpLBPAssociationSetupClass(meterclass, obis);
                    break;
                case "Cetus02AdpLQIRangeClass":
                    objClass = new Cetus02AdpLQIRangeClass(meterclass, obis);
                    break;
                case "CamelPrisaVexPLCG3KeepAliveClass":
                    objClass = new CamelPrisaVexPLCG3KeepAliveClass(meterclass, obis);
                    break;
                case "CamelDigitsDecimalClass":
                    objClass = new CamelDigitsDecimalClass(meterclass, obis);
                    break;
                case "Cetus02PLCG3KeepAliveClass":
                    objClass = new Cetus02PLCG3KeepAliveClass(meterclass, obis);
                    break;
                case "Cetus02MacDeviceTableClass":
                    objClass = new Cetus02MacDeviceTableClass(meterclass, obis);
                    break;
                case "Cetus02MacPOSTableClass":
                    objClass = new Cetus02MacPOSTableClass(meterclass, obis);
                    break;
                case "Cetus02PANConnectionStatusClass":
                    objClass = new Cetus02PANConnectionStatusClass(meterclass, obis);
                    break;
                case "LWM2MClass":
                    objClass =new LWM2MClass(meterclass, obis);
                    break;
                case "ImageTransferClass":
                    objClass = new ImageTransferClass(meterclass,obis);
                    break;
                case "ActionFrameCounterClass":
                    objClass =new ActionFrameCounterClass(meterclass,obis,classid,attrindex);
                    break;
                case "SingleActionSchedule":
                    objClass=new SingleActionSchedule(meterclass,obis);
                    break;
                // This case and the next three constructors receive no meterclass, only the OBIS
                // and, for the two tariff classes, the fixed 1 and 2.
                case "LionSmsStepTariffClass":
                    objClass=new LionSmsStepTariffClass(obis,1,2);
                    break;
                case "Octopus03TimeRangeTariffClass":
                    objClass=new Octopus03TimeRangeTariffClass(obis,1,2);
                    break;
                case "IecHdlcSetupClass":
                    objClass = new IecHdlcSetupClass(obis);
                    break;
                case "MBusDiagnosticClass":
                    objClass = new MBusDiagnosticClass(obis);
                    break;
                case "MBusMasterPortSetupClass":
                    objClass=new MBusMasterPortSetupClass(meterclass,obis);
                    break;
                case "PrimePlcCl432SetupClass":
                    objClass=new PrimePlcCl432SetupClass(meterclass,obis);
                    break;
                case "PrimePlcPhysicalLayerCountersClass":
                    objClass=new PrimePlcPhysicalLayerCountersClass(meterclass,obis);
                    break;
                case "PrimePlcMacSetupClass":
                    objClass=new PrimePlcMacSetupClass(meterclass,obis);
                    break;
                case "PrimePlcMacFunctionalParametersClass":
                    objClass=new PrimePlcMacFunctionalParametersClass(meterclass,obis);
                    break;
                case "PrimePlcMacCountersClass":
                    objClass=new PrimePlcMacCountersClass(meterclass,obis);
                    break;
                case "PrimePlcMacNetworkAdministrationDataClass":
                    objClass=new PrimePlcMacNetworkAdministrationDataClass(meterclass,obis);
                    break;
                case "PrimePlcApplicationIdentificationClass":
                    objClass=new PrimePlcApplicationIdentificationClass(meterclass,obis);
                    break;
                case "DataClass":
                    objClass = new DataClass(meterclass,obis);
                    break;
                case "DisconnectClass":
                    objClass=new DisconnectClass(meterclass,obis);
                    break;
                case "AssociationLNClass":
                    objClass=new AssociationLNClass(meterclass,obis);
                    break;
                    case "MacAddressSetupClass":
                    objClass = new MacAddressSetupClass(meterclass,obis);
                    break;
                case "PaymentConfigClass":
                    objClass = new PaymentConfigClass(meterclass,obis);
                    break;
                case "FundsFunctionalTableClass":
                    objClass = new FundsFunctionalTableClass(meterclass,obis);
                    break;
                case "ContractFunctionalParametersClass":
                    objClass = new ContractFunctionalParametersClass(meterclass,obis);
                    break;
                case "DebtFunctionalParametersClass":
                    objClass = new DebtFunctionalParametersClass(meterclass,obis);
                    break;
                    case "TcpUdpSetupClass":
                    objClass = new TcpUdpSetupClass(meterclass, obis);
                    break;
                case "LTEmonitoringClass":
                    objClass = new LTEmonitoringClass(meterclass, obis);
                    break;
                case "LTEmonitoring11Class":
                    objClass = new LTEmonitoring11Class(meterclass, obis);
                    break;
                case "LTEConnectionRejectionClass":
                    objClass = new LTEConnectionRejectionClass(meterclass, obis);
                    break;
                case "IPv4SetupClass":
                    objClass = new IPv4SetupClass(meterclass, obis);
                    break;
                case "IPv6SetupClass":
                    objClass = new IPv6SetupClass(meterclass, obis);
                    break;
                case "PPPSetupClass":
                    objClass = new PPPSetupClass(meterclass, obis);
                    break;
                case "IECLocalPortSetupClass":
                    objClass = new IECLocalPortSetupClass(meterclass, obis);
                    break;
                case "GPRSModernSetupClass":
                    objClass = new GPRSModernSetupClass(meterclass, obis);
                    break;
                case "SMTPSetupClass":
                    objClass = new SMTPSetupClass(meterclass, obis);
                    break;
                    case "AutoAnswerClass":
                    objClass = new AutoAnswerClass(meterclass, obis);
                    break;
                case "Cetus05_30040_PLCG3_MacBandAndToneControlClass":
                    objClass = new Cetus05_30040_PLCG3_MacBandAndToneControlClass(meterclass, obis);
                    break;
                case "CompactDataClass":
                    objClass = new CompactDataClass(meterclass, obis);
                    break;
                case "GprsKeepAliveTimeClass":
                    objClass = new GprsKeepAliveTimeClass(meterclass, obis);
                    break;
                case "CommunicationPortProtectionClass":
                    objClass = new CommunicationPortProtectionClass(meterclass, obis);
                    break;
                // Leaves objClass null; see the method comment for what follows.
                default:
                    break;
            }
            // These three writes apply to every type built above, overriding whatever the
            // constructors set for rights, data types and the save-to-bin flag.
            objClass.lstRight = lstRights;
            objClass.lstDataType = lstAttrDataType;
            objClass.IsShowSaveToBinFile = bShowSaveToBin;
            return objClass;
        }

        /// <summary>
        /// Builds an ActiveCalendar from XML with its own element set, not through
        /// ObjectCreateByClassName. Every setting starts at a default, is replaced when the
        /// matching element appears, and is copied onto the object after the loop, so the order of
        /// the XML elements does not matter.
        /// </summary>
        internal static ActiveCalendar ParseXml_ActiveCalendar(string xmlValue, MeterClass meterclass) {
            ActiveCalendar objClass = new ActiveCalendar(meterclass);
            string obis = "";
            // The defaults below survive when their element is absent. Rights start as an empty
            // list rather than null, so an ActiveCalendar built from XML without RIGHTS still gets
            // a non-null lstRight.
            bool bShowMehtod = false;
            List<RightInfo> lstRights = new List<RightInfo>();
            bool bAttr10_IsFixSetDeviation = false;
            string sAttr10_FixSetDeviationVal = "8000";
            bool bAttr10_IsFixSetStatus = false;
            string sAttr10_FixSetStatusVal = "FF";
            bool bAttr10_IsFixSetWeek = false;
            bool bShowMonthFeFdInSeason = false;
            // The three data-type settings default to 9 and accept any integer text;
            // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
            // outside the Int32 range.
            int iSeasonProfileStartTimeDataType = 9;
            int iDayProfileStartTimeDataType = 9;
            int iDateTimeDataType = 9;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            XmlElement elem = doc.DocumentElement;

            // Enumerating an XmlNode yields its child nodes, so this walks the children of the
            // root's first child. If the root has no children, FirstChild is null and the foreach
            // throws NullReferenceException.
            foreach (XmlNode childNode in elem.FirstChild) {
                // ToUpper makes the element names case-insensitive, so "obis", "Obis" and "OBIS"
                // all match the same case.
                switch (childNode.Name.ToUpper()) {
                    case "OBIS":
                        // The OBIS text is converted with OBISCode2Hex, and that converted value
                        // is what both OBIS and oBis receive.
                        obis = Common.Common.OBISCode2Hex(childNode.InnerText);
                        break;
                    case "CLASSID":
                        UInt16 classid = System.Convert.ToUInt16(childNode.InnerText);
                        break;
                    case "ATTRIBUTEID":
                        byte _attrindex = System.Convert.ToByte(childNode.InnerText);
                        break;
                    case "SHOWMETHOD":
                        bShowMehtod = GetBoolValueFromXml(childNode.InnerText);
                        break;
                    case "RIGHTS":
                        // A RIGHTS element replaces the empty default list entirely with the
                        // parsed list.
                        lstRights = ParseXmlOfRights(childNode);
                        break;
                    case "ATTR10_ISFIXSETDEVIATION":
                        bAttr10_IsFixSetDeviation = GetBoolValueFromXml(childNode.InnerText);
                        break;
                    case "ATTR10_ISFIXSETSTATUS":
                        bAttr10_IsFixSetStatus = GetBoolValueFromXml(childNode.InnerText);
                        break;
                    case "ATTR10_ISFIXSETWEEK":
                        bAttr10_IsFixSetWeek = GetBoolValueFromXml(childNode.InnerText);
                        break;
                    case "ATTR10_FIXSETDEVIATIONVAL":
                        // Value strings are trimmed, so surrounding whitespace in the XML does not
                        // reach the object; flags go through GetBoolValueFromXml, which trims too.
                        sAttr10_FixSetDeviationVal = childNode.InnerText.Trim();
                        break;
                    case "ATTR10_FIXSETSTATUSVAL":
                        sAttr10_FixSetStatusVal = childNode.InnerText.Trim();
                        break;
                    case "SHOWMONTHFEFDINSEASON":
                        bShowMonthFeFdInSeason = GetBoolValueFromXml(childNode.InnerText);
                        break;
                    case "SEASONPROFILESTARTTIMEDATATYPE":
                        iSeasonProfileStartTimeDataType = Convert.ToInt32(childNode.InnerText);
                        break;
                    case "DAYPROFILESTARTTIMEDATATYPE":
                        iDayProfileStartTimeDataType = Convert.ToInt32(childNode.InnerText);
                        break;
                    case "DATETIMEDATATYPE":
                        iDateTimeDataType = Convert.ToInt32(childNode.InnerText);
                        break;
                }
            }
            // OBIS and oBis both receive the same converted string.
            objClass.OBIS = obis;
            objClass.oBis = obis;
            objClass.lstRight = lstRights;
            objClass.showMehtod = bShowMehtod;
            objClass.Attr10_FixSetDeviationVal = sAttr10_FixSetDeviationVal;
            objClass.Attr10_FixSetStatusVal = sAttr10_FixSetStatusVal;
            objClass.Attr10_IsFixSetDeviation = bAttr10_IsFixSetDeviation;
            objClass.Attr10_IsFixSetStatus = bAttr10_IsFixSetStatus;
            objClass.Attr10_IsFixSetWeek = bAttr10_IsFixSetWeek;
            objClass.bShowMonthFeFdInSeason = bShowMonthFeFdInSeason;
            objClass.SeasonProfileStartTimeDataType = iSeasonProfileStartTimeDataType;
            objClass.DayProfileStartTimeDataType = iDayProfileStartTimeDataType;
            objClass.DateTimeDataType = iDateTimeDataType;
            return objClass;
        }

        /// <summary>
        /// Builds a CetusStatusClass whose DataClass carries the meter and the parsed OBIS, plus
        /// two option lists and a data type for the LED rate. Option lists stay null when their
        /// elements are absent, and the rate data type falls back to DoubleLongUnsigned.
        /// </summary>
        internal static CetusStatusClass ParseXml_CetusStatusClass(string xmlValue, MeterClass meterclass) {
            CetusStatusClass objClass = new CetusStatusClass();
            string obis = "";
            List<OptionValueInfo> optValues1 = null;
            List<OptionValueInfo> optValues2 = null;
            // Default used when no LED_RATE_DATATYPE element is present; otherwise GetDateType
            // maps the element text.
            RegisterType ledrateDataType = RegisterType.DoubleLongUnsigned;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            XmlElement elem = doc.DocumentElement;

            // Same traversal as the other parsers: the children of the root's first child, matched
            // case-insensitively.
            foreach (XmlNode childNode in elem.FirstChild) {
                switch (childNode.Name.ToUpper()) {
                    case "OBIS":
                        obis = Common.Common.OBISCode2Hex(childNode.InnerText);
                        break;
                    case "CLASSID":
                        UInt16 classid = System.Convert.ToUInt16(childNode.InnerText);
                        break;
                    case "ATTRIBUTEID":
                        byte _attrindex = System.Convert.ToByte(childNode.InnerText);
                        break;
                    case "LED_SOURCE_OPTIONS":
                        optValues1 = ParseXmlOfOptionValues(childNode);
                        break;
                    case "LED_RATE_OPTIONS":
                        optValues2 = ParseXmlOfOptionValues(childNode);
                        break;
                    case "LED_RATE_DATATYPE":
                        ledrateDataType = GetDateType(childNode.InnerText);
                        break;
                }
            }

            // The DataClass is built only after the loop, so it gets the final OBIS even if the
            // OBIS element comes after the other settings; without an OBIS element it gets the
            // empty string.
            DataClass objDataClass = new DataClass(meterclass, obis);
            objClass.DataClass = objDataClass;
            objClass.LED_source_Options = optValues1;
            objClass.LED_rate_Options = optValues2;
            objClass.LED_rate_DataType = ledrateDataType;
            return objClass;
        }

        /// <summary>
        /// Reads an XML flag: after trimming and lowercasing, only "1" and "true" give true, and
        /// everything else gives false, including "yes", "0" and an empty string. Example: " TRUE "
        /// becomes "true" and gives true. A null src throws NullReferenceException at Trim.
        /// </summary>
        public static bool GetBoolValueFromXml(string src) {
            bool result = false;
            string s = src.Trim().ToLower();
            if (s.Equals("1") || s.Equals("true")) {
                result = true;
            } else {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds a TimeClock from XML. OBIS and RIGHTS are handled by switch cases, and all other
        /// names go through the if-chain in default, comparing lowercased names. Attributes 2, 5
        /// and 6 each carry the same group of deviation, status and week settings, each with its
        /// own defaults.
        /// </summary>
        internal static TimeClock ParseXml_TimeClock(string xmlValue, MeterClass meterclass) {
            TimeClock objClass = new TimeClock(meterclass);
            string obis = "";
            // An empty list, not null, so a clock built without a RIGHTS element still has a
            // non-null lstRight.
            List<RightInfo> lstRights = new List<RightInfo>();
            string sAttr5_FixSetHundredsecondsVal = "00";
            // Null here marks attr6_fixsethundredsecondsval as not given; the fallback after the
            // loop depends on telling absent apart from present.
            string sAttr6_FixSetHundredsecondsVal = null;
            bool bAttr2_IsFixSetDeviation = false;
            string sAttr2_FixSetDeviationVal = "8000";
            bool bAttr2_IsFixSetStatus = false;
            string sAttr2_FixSetStatusVal = "FF";
            bool bAttr2_IsFixSetWeek = false;

            bool bAttr5_IsFixSetDeviation = false;
            string sAttr5_FixSetDeviationVal = "8000";
            bool bAttr5_IsFixSetStatus = false;
            string sAttr5_FixSetStatusVal = "FF";
            bool bAttr5_IsFixSetWeek = false;

            bool bAttr6_IsFixSetDeviation = false;
            string sAttr6_FixSetDeviationVal = "8000";
            bool bAttr6_IsFixSetStatus = false;
            string sAttr6_FixSetStatusVal = "FF";
            bool bAttr6_IsFixSetWeek = false;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            XmlElement elem = doc.DocumentElement;

            foreach (XmlNode childNode in elem.FirstChild) {
                // Lowercasing makes the element names case-insensitive, the same effect the other
                // parsers get with ToUpper.
                switch (childNode.Name.ToLower()) {
                    case "obis":
                        obis = Common.Common.OBISCode2Hex(childNode.InnerText);
                        break;
                    case "rights":
                        lstRights = ParseXmlOfRights(childNode);
                        break;
                    
                    // Any name not matched in the chain below is ignored without error.
                    default:

                        if (childNode.Name.ToLower().Equals("classid")) {
                            UInt16 classid = System.Convert.ToUInt16(childNode.InnerText);
                        } else if (childNode.Name.ToLower().Equals("attributeid")) {
                            byte _attrindex = System.Convert.ToByte(childNode.InnerText);
                        } else if (childNode.Name.ToLower().Equals("attr5_fixsethundredsecondsval")) {
                            sAttr5_FixSetHundredsecondsVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr6_fixsethundredsecondsval")) {
                            sAttr6_FixSetHundredsecondsVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr2_isfixsetdeviation")) {
                            // GetBoolValueFromXml already trims and lowercases, so the same flag
                            // text gives the same result here as in the other parsers.
                            bAttr2_IsFixSetDeviation = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr2_isfixsetstatus")) {
                            bAttr2_IsFixSetStatus = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr2_fixsetdeviationval")) {
                            sAttr2_FixSetDeviationVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr2_fixsetstatusval")) {
                            sAttr2_FixSetStatusVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr2_isfixsetweek")) {
                            bAttr2_IsFixSetWeek = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr5_isfixsetdeviation")) {
                            bAttr5_IsFixSetDeviation = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr5_isfixsetstatus")) {
                            bAttr5_IsFixSetStatus = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr5_fixsetdeviationval")) {
                            sAttr5_FixSetDeviationVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr5_fixsetstatusval")) {
                            sAttr5_FixSetStatusVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr5_isfixsetweek")) {
                            bAttr5_IsFixSetWeek = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr6_isfixsetdeviation")) {
                            bAttr6_IsFixSetDeviation = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr6_isfixsetstatus")) {
                            bAttr6_IsFixSetStatus = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        } else if (childNode.Name.ToLower().Equals("attr6_fixsetdeviationval")) {
                            sAttr6_FixSetDeviationVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr6_fixsetstatusval")) {
                            sAttr6_FixSetStatusVal = childNode.InnerText.Trim();
                        } else if (childNode.Name.ToLower().Equals("attr6_isfixsetweek")) {
                            bAttr6_IsFixSetWeek = GetBoolValueFromXml(childNode.InnerText.Trim().ToLower());
                        }
                        break;
                }
            }
            objClass.oBis = obis;
            objClass.lstRight = lstRights;
            objClass.Attr5_FixSetHundredsecondsVal = sAttr5_FixSetHundredsecondsVal;
            // When attr6_fixsethundredsecondsval is absent, attribute 6 copies attribute 5's
            // value. Example: only attr5 is given as "50", so both get "50"; neither is given, so
            // both get "00". An attr6 element with blank text sets "" after Trim, which is not
            // null, so no fallback happens.
            objClass.Attr6_FixSetHundredsecondsVal = sAttr6_FixSetHundredsecondsVal ?? sAttr5_FixSetHundredsecondsVal;
            objClass.Attr2_IsFixSetDeviation = bAttr2_IsFixSetDeviation;
            objClass.Attr2_IsFixSetStatus = bAttr2_IsFixSetStatus;
            objClass.Attr2_FixSetDeviationVal = sAttr2_FixSetDeviationVal;
            objClass.Attr2_FixSetStatusVal = sAttr2_FixSetStatusVal;
            objClass.Attr2_IsFixSetWeek = bAttr2_IsFixSetWeek;
            objClass.Attr5_IsFixSetDeviation = bAttr5_IsFixSetDeviation;
            objClass.Attr5_IsFixSetStatus = bAttr5_IsFixSetStatus;
            objClass.Attr5_FixSetDeviationVal = sAttr5_FixSetDeviationVal;
            objClass.Attr5_FixSetStatusVal = sAttr5_FixSetStatusVal;
            objClass.Attr5_IsFixSetWeek = bAttr5_IsFixSetWeek;
            objClass.Attr6_IsFixSetDeviation = bAttr6_IsFixSetDeviation;
            objClass.Attr6_IsFixSetStatus = bAttr6_IsFixSetStatus;
            objClass.Attr6_FixSetDeviationVal = sAttr6_FixSetDeviationVal;
            objClass.Attr6_FixSetStatusVal = sAttr6_FixSetStatusVal;
            objClass.Attr6_IsFixSetWeek = bAttr6_IsFixSetWeek;
            return objClass;
        }

        /// <summary>
        /// Builds a Holiday from XML with fallback OBIS, maximum day and special-day field type.
        /// Unlike ActiveCalendar and TimeClock, lstRight stays null when there is no RIGHTS
        /// element.
        /// </summary>
        internal static Holiday ParseXml_Holiday(string xmlValue, MeterClass meterclass) {
            // OBIS used when the XML has no OBIS element; when one is present it is replaced by
            // the OBISCode2Hex conversion of the element text.
            string obis = "00000B0000FF";
            int iMaxDay = 31;
            int iSpecialDayFieldDataType = 9;
            List<RightInfo> lstRights = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            XmlElement elem = doc.DocumentElement;

            foreach (XmlNode childNode in elem.FirstChild) {
                switch (childNode.Name.ToUpper()) {
                    case "OBIS":
                        obis = Common.Common.OBISCode2Hex(childNode.InnerText);
                        break;
                    case "CLASSID":
                        UInt16 classid = System.Convert.ToUInt16(childNode.InnerText);
                        break;
                    case "ATTRIBUTEID":
                        byte _attrindex = System.Convert.ToByte(childNode.InnerText);
                        break;
                    case "MAXDAY":
                        // MAXDAY replaces the default of 31 with any Int32 text; non-numeric text
                        // throws FormatException.
                        iMaxDay = Convert.ToInt32(childNode.InnerText);
                        break;
                    case "SPECIALDAYFIELDDATATYPE":
                        iSpecialDayFieldDataType = Convert.ToInt32(childNode.InnerText);
                        break;
                    case "RIGHTS":
                        lstRights = ParseXmlOfRights(childNode);
                        break;
                }
            }
            // The object initializer assigns the values after the constructor runs, so the parsed
            // values override anything the constructor set for these four properties.
            return new Holiday(meterclass) { oBis = obis, MaxDay = iMaxDay, SpecialDayFieldDataType = iSpecialDayFieldDataType, lstRight = lstRights };
        }

        /// <summary>
        /// Builds an ImageTransferClass. The object is created before the loop with a fallback
        /// OBIS; OBIS and RIGHTS are written onto it as soon as they are read, and the transfer
        /// settings are applied after the loop.
        /// </summary>
        internal static ImageTransferClass ParseXml_ImageTransferClass(string xmlValue, MeterClass Meter) {
            string obis = "00002C0000FF";
            // Transfer settings used when their elements are absent: confirmed service on, and
            // both frame intervals 500.
            bool bIsConfirmService = true;
            Int32 iDlmsIntervalTime = 500;
            Int32 iHdlcFrameInterval = 500;
            Byte SecurityControlValue = 0x30;
            bool bSecurityControlValue = false;
            Byte ConfirmServiceValue = 0xc1;
            bool bConfirmServiceValue = false;
            List<RightInfo> lstRights = null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            XmlElement elem = doc.DocumentElement;

            // Constructed with the fallback OBIS so that it exists before the loop; a later OBIS
            // element overwrites oBis, and without one the constructor's OBIS stands.
            ImageTransferClass objClass = new ImageTransferClass(Meter, obis);

            foreach (XmlNode childNode in elem.FirstChild) {
                switch (childNode.Name.ToUpper()) {
                    case "OBIS":
                        obis = Common.Common.OBISCode2Hex(childNode.InnerText);
                        // Written immediately, so if OBIS repeats, each occurrence overwrites oBis
                        // and the last one wins.
                        objClass.oBis = obis;
                        break;
                    case "RIGHTS":
                        lstRights = ParseXmlOfRights(childNode);
                        // Without a RIGHTS element lstRight is not touched here and keeps whatever
                        // the constructor gave it.
                        objClass.lstRight = lstRights;
                        break;
                    case "CLASSID":
                        UInt16 classid = System.Convert.ToUInt16(childNode.InnerText);
                        break;
                    case "ATTRIBUTEID":
                        byte _attrindex = System.Convert.ToByte(childNode.InnerText);
                        break;
                    case "ISCONFIRMSERVICE":
                        bIsConfirmService = GetBoolValueFromXml(childNode.InnerText);
                        break;
                    case "DLMSFRAMEINTERVAL":
                        iDlmsIntervalTime = Convert.ToInt32(childNode.InnerText);
                        break;
                    case "HDLCFRAMEINTERVAL":
                        iHdlcFrameInterval = Convert.ToInt32(childNode.InnerText);
                        break;
                    case "CONFIRMSERVICEVALUE":
                        // Parsed as hexadecimal: "C1" gives 0xC1 (193). Text above FF throws
                        // OverflowException, and non-hex text throws FormatException. The flag
                        // records that the element was present.
                        ConfirmServiceValue = Convert.ToByte(childNode.InnerText, 16);
                        bConfirmServiceValue = true;
                        break;
                    case "CONFIRMSECURITYCONTROLVALUE":
                        SecurityControlValue = Convert.ToByte(childNode.InnerText, 16);
                        bSecurityControlValue = true;
                        break;
                }
            }
            objClass.IsConfirmService = bIsConfirmService;
            objClass.DlmsFrameInterval = iDlmsIntervalTime;
            objClass.HdlcFrameInterval = iHdlcFrameInterval;
            // The two conformance values are written only when their elements appeared, so without
            // them the object keeps the values its constructor set.
            if (bConfirmServiceValue) {
                objClass.ConformanceServiceValue = ConfirmServiceValue;
            }
            if (bSecurityControlValue) {
                objClass.ConformanceSecurityControlValue = SecurityControlValue;
            }
            return objClass;
        }
        #endregion

        /// <summary>
        /// Fills the caller's ref variables from the XML: OBIS text becomes hex through
        /// OBISCode2Hex, CLASSID and ATTRIBUTEID are parsed as decimal, DATATYPE is mapped by
        /// GetDateType, and STATUSWORD becomes a bit list. A variable whose element is absent keeps
        /// the value the caller passed in, so callers must initialise them. Example: XML with only
        /// OBIS leaves classid, attrindex, datatype and stateList unchanged.
        /// </summary>
        internal static void ParseXml(string xmlValue, ref string obis, ref ushort classid, ref byte attrindex, ref RegisterType datatype, ref List<StateWordRec> stateList) {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            XmlElement elem = doc.DocumentElement;

            // Same layout as the other parsers: one setting per child of the root's first child,
            // with names compared in upper case.
            foreach (XmlNode childNode in elem.FirstChild) {
                switch (childNode.Name.ToUpper()) {
                    case "OBIS":
                        obis = Common.Common.OBISCode2Hex(childNode.InnerText);
                        break;
                    case "CLASSID":
                        // Convert.ToUInt16 and Convert.ToByte throw FormatException on non-numeric
                        // text and OverflowException above 65535 and 255 respectively.
                        classid = System.Convert.ToUInt16(childNode.InnerText);
                        break;
                    case "ATTRIBUTEID":
                        attrindex = System.Convert.ToByte(childNode.InnerText);
                        break;
                    case "DATATYPE":
                        datatype = GetDateType(childNode.InnerText);
                        break;
                    case "STATUSWORD":
                        // A STATUSWORD element replaces the caller's list with a new one rather
                        // than adding to it.
                        stateList = ParseStatusWord(childNode);
                        break;
                }
            }
        }

        /// <summary>
        /// Turns each child that has both a "name" and a "value" attribute into a StateWordRec.
        /// Children missing either attribute are skipped without error, and a node with no such
        /// children gives an empty list, never null.
        /// </summary>
        private static List<StateWordRec> ParseStatusWord(XmlNode node) {
            List<StateWordRec> result = new List<StateWordRec>();
            foreach (XmlNode childNode in node.ChildNodes) {
                // Text and comment nodes have a null Attributes collection, so this check skips
                // them instead of throwing.
                if (childNode.Attributes != null) {
                    XmlAttribute attrName = childNode.Attributes["name"];
                    if (attrName != null) {
                        XmlAttribute attrValue = childNode.Attributes["value"];
                        if (attrValue != null) {
                            StateWordRec state = new StateWordRec();
                            // The value attribute is parsed as a decimal byte used as the bit
                            // number: value="3" gives Bit 3. Non-numeric text throws
                            // FormatException, and a number above 255 throws OverflowException,
                            // which aborts the whole list.
                            state.Bit = Convert.ToByte(attrValue.Value);
                            state.Name = attrName.Value;
                            // Every record starts with Global.C_Default as its value, whatever the
                            // XML says; only Bit and Name come from the attributes.
                            state.Value = Global.C_Default;
                            result.Add(state);
                        }
                    }
                }
            }
            return result;
        }
    }
}
