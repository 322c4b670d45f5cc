/*
 * Turns XML configuration text into the objects that the meter-reading screens use, and writes
 * colored lines into RichTextBox logs. ParseMultiReadXml walks each child of a read list and takes
 * its type attribute. It hands the child's XML to a per-type parser such as ParseXml,
 * ParseLoadProfileXml or ParseDemandRegisterXml. For most types it then wraps the parsed OBIS code
 * and rights in a new object built with the shared MeterClass. The other parsers each load their
 * own XmlDocument and read child tags by upper-cased name. WriteLog and showInformation re-enter
 * themselves on the UI thread when called from another thread, then append, color and scroll.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using FarsiLibrary.Win;
using System.Drawing;
using System.Xml;
using BLL;
using SmartSet.Forms.ClassTemplate;


namespace SmartSet
{
    public partial class Global
    {
        #region Xml 信息相关方法

        /// <summary>
        /// Builds a MultiReadClass for meterclass from a read-list XML string, with one
        /// Struct_ReadItemInfo per non-comment child of the root, in document order. LoadXml throws
        /// XmlException on malformed text. A root with no children yields an empty lstReadItem.
        /// </summary>
        internal static MultiReadClass ParseMultiReadXml(String XmlValue, MeterClass meterclass)
        {
            MultiReadClass multiRead = new MultiReadClass(meterclass);
            // The list is created here, so the result holds a non-null list even when no child is
            // added.
            multiRead.lstReadItem = new List<Struct_ReadItemInfo>();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            XmlElement Ele = doc.DocumentElement;
            // iIndex counts only the items added, so it is each item's position in lstReadItem,
            // and comments do not advance it. For example, a comment between two readers gives
            // them indexes 0 and 1.
            int iIndex = 0;
            // Only direct children of the root are visited. Nested elements are left to the
            // per-type parsers, which receive the child's OuterXml.
            foreach (System.Xml.XmlNode item in Ele.ChildNodes)
            {
                if (item.NodeType == System.Xml.XmlNodeType.Comment)
                {
                    continue;
                }
                Struct_ReadItemInfo readItem;
                readItem = new Struct_ReadItemInfo();
                readItem.iIndex = iIndex;
                // Throws NullReferenceException if a child has no name or type attribute. Like
                // ParseXml, this loop skips comments.
                readItem.sName = item.Attributes["name"].Value;
                // Spaces are stripped here and case is dropped at the switch, so "Read Load
                // Profile" and "readloadprofile" land in the same case.
                readItem.sType = item.Attributes["type"].Value.Replace(" ", "");

                // These three fields are cleared explicitly, and each case below sets a single
                // result field.
                readItem.timeClock = null;
                readItem.LoadProfileEx = null;
                readItem.commonListClass = null;


                // Scratch outputs for the ref overload of ParseXml. The sections below reset the
                // string, number and list outputs before each call, so a value from an earlier
                // child is not carried into the next object.
                string testCOM;
                ushort testU16;
                byte testByte;
                List<RightInfo> testList = null;
                List<AttributeDataTypeInfo> testAttributeDataTypeList = null;
                bool testBool = false;

                // ToLower makes the match case-insensitive. An unknown type does not throw; it is
                // recorded with sException set and still added to the list.
                switch (readItem.sType.ToLower())
                {
                    // The three clock types share one path. Only the OBIS code and rights from
                    // ParseXml are copied into the TimeClock; the class and attribute IDs it
                    // returns are not used here.
                    case "clock":
                    case "timeclock":
                    case "clocknodaylight":
                        TimeClock timeClock = new TimeClock(meterclass);
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        // ParseXml gets the child's OuterXml, so it sees this element with its own
                        // attributes and tags, not the whole document.
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        timeClock.oBis = testCOM;
                        timeClock.lstRight = testList;
                        readItem.timeClock = timeClock;
                        break;
                    // Common-list types use the list overload of ParseXml, which turns every
                    // non-comment child of this element into a DataItem.
                    case "commonlist":
                    case "commonlistform":
                    case "readcommonlistwithunit":
                    case "readcommonlistwithunitform":
                    case "readcommonlistwithunitexform":
                        CommonListClass commonListClass = new CommonListClass();
                        commonListClass.dataItemList = Global.ParseXml(item.OuterXml);
                        readItem.commonListClass = commonListClass;
                        break;
                    // All these load profile variants are parsed the same way by
                    // ParseLoadProfileXml, and nothing here tells them apart.
                    case "loadprofileextend":
                    case "loadprofilewithdescription":
                    case "readloadprofilewithoutresetform":
                    case "readloadprofilewithdescription":
                    case "readloadprofile":
                    case "loadprofilewithdescriptionnoresetnocapture":
                    case "loadprofilewithdescriptionnoresetshowcapture":
                    case "loadprofilewithdescriptionshowresetnocapture":
                    case "loadprofilewithdescriptioncombox":
                    case "readloadprofilewithdescriptionnoresetnocapture":
                    case "readloadprofilewithdescriptionnoresetshowcapture":
                    case "readloadprofilewithdescriptionshowresetnocapture":
                    case "readloadprofilewithdescriptionwithoutreset":
                        readItem.LoadProfileEx = Global.ParseLoadProfileXml(item.OuterXml);
                        break;
                    // GPS and event-log filter readers both become a DataListClass filled by
                    // ParseDataClassXml.
                    case "gpscoordinatesform":
                    case "eventlogfilterform":
                        DataListClass dataListClass = new DataListClass();
                        dataListClass.dataList = Global.ParseDataClassXml(item.OuterXml);
                        readItem.dataListClass = dataListClass;
                        break;
                    case "extendedregisterlistform":
                        ExtendedRegisterListClass extendedRegisterListClass = new ExtendedRegisterListClass();
                        extendedRegisterListClass.extendedRegisterList = Global.ParseExtendedRegisterXml(item.OuterXml);
                        readItem.extendedRegisterListClass = extendedRegisterListClass;
                        break;
                    // Here the OBIS code goes into the constructor, so ParseXml must run before
                    // the SecuritySetupClass is created. The clock path instead sets it after
                    // construction.
                    case "securitysetupform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        SecuritySetupClass securitySetupClass = new SecuritySetupClass(meterclass, testCOM);
                        securitySetupClass.lstRight = testList;
                        readItem.securitySetup = securitySetupClass;
                        break;
                    // Both tariff schedule variants feed an ActiveCalendar. Its OBIS property is
                    // set after construction, as with TimeClock and Holiday.
                    case "tariffschedulewithcalendarname":
                    case "tariffschedule":
                        ActiveCalendar activecalendar = new ActiveCalendar(meterclass);
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        activecalendar.OBIS = testCOM;
                        activecalendar.lstRight = testList;
                        readItem.activecalendar = activecalendar;
                        break;
                    case "holiday":
                        Holiday holiday = new Holiday(meterclass);
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        holiday.oBis = testCOM;
                        holiday.lstRight = testList;
                        readItem.holidayClass = holiday;
                        break;
                    case "registeractivationform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        // The register activation object takes the parsed OBIS code in its
                        // constructor, and the rights are attached afterwards.
                        RegisterActivationClass registerActivation = new RegisterActivationClass(meterclass, testCOM);
                        registerActivation.lstRight = testList;
                        readItem.registerActivationClass = registerActivation;
                        break;
                    // The extended and plain script table forms share ScriptTableClass.
                    case "scripttableexform":
                    case "scripttableform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        Forms.Commands.ScriptTableClass ScriptTableClass = new Forms.Commands.ScriptTableClass(meterclass, testCOM);
                        ScriptTableClass.lstRight = testList;
                        readItem.scriptTableClass = ScriptTableClass;
                        break;
                    case "singleactionscheduleform":
                    case "singleactionscheduleshowweekform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        SingleActionSchedule singleactionschedule = new SingleActionSchedule(meterclass, testCOM);
                        singleactionschedule.lstRight = testList;
                        readItem.singleAction = singleactionschedule;
                        break;
                    case "limiterform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        LimiterClass limiterClass = new LimiterClass(meterclass, testCOM);
                        limiterClass.lstRight = testList;
                        readItem.limiterClass = limiterClass;
                        break;
                    case "zirconthresholdform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        // LimiterClass1 is a separate type from LimiterClass, so the threshold
                        // form fills limiterClass1 while the limiter form fills limiterClass.
                        LimiterClass1 limiterClass1 = new LimiterClass1(meterclass, testCOM);
                        limiterClass1.lstRight = testList;
                        readItem.limiterClass1 = limiterClass1;
                        break;
                    case "disconnectcontrolform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        testList = null;
                        testAttributeDataTypeList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref testList, ref testAttributeDataTypeList, ref testBool);
                        DisconnectClass disconnectClass = new DisconnectClass(meterclass, testCOM);
                        disconnectClass.lstRight = testList;
                        readItem.disconnControlClass = disconnectClass;
                        break;
                    case "registermonitorform":
                        testCOM = "";
                        testU16 = 0;
                        testByte = 0;
                        // This overload also returns a RegisterType, which becomes the threshold
                        // type. Undefined is the value kept if the XML gives none.
                        RegisterType type = RegisterType.Undefined;
                        string testSXmlTest = "";
                        testList = null;
                        Global.ParseXml(item.OuterXml, ref testCOM, ref testU16, ref testByte, ref type, ref testSXmlTest, ref testList);
                        RegisterMonitorClass registerMonitorClass = new RegisterMonitorClass(meterclass, testCOM);
                        registerMonitorClass.ThresholdType = type;
                        registerMonitorClass.lstRight = testList;
                        readItem.registerMonitorClass = registerMonitorClass;
                        break;
                    // The port list comes from ConfigListXml rather than ParseXml, so it holds
                    // that helper's item list and no separate rights list.
                    case "mbusportform":
                        Forms.ClassTemplate.Jade.ConfigListClass configListClass = new Forms.ClassTemplate.Jade.ConfigListClass(meterclass);
                        configListClass.dataItemList = Global.ConfigListXml(item.OuterXml);
                        readItem.portList = configListClass;
                        break;
                    case "cetusstatusform":
                        // Variables declared in one switch section are in scope for the whole
                        // switch block. The later sections therefore assign xmlOBIS, xmlClassID,
                        // xmlAttributeID and xmlRight before each use instead of declaring them
                        // again.
                        string xmlOBIS = "";
                        ushort xmlClassID = 0;
                        byte xmlAttributeID = 0;
                        List<RightInfo> xmlRight = null;

                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        DataClass dataClass = new DataClass(meterclass, xmlOBIS);
                        dataClass.lstRight = xmlRight;
                        readItem.dataClass = dataClass;
                        break;
                    // Both demand register forms produce a DemandRegisterListClass filled by
                    // ParseDemandRegisterXml.
                    case "demandregisterlistreadform":
                    case "demandregisterlistform":
                        DemandRegisterListClass demandRegisterListClass = new DemandRegisterListClass();
                        demandRegisterListClass.demandRegisterList = Global.ParseDemandRegisterXml(item.OuterXml);
                        readItem.demandRegisterListClass = demandRegisterListClass;
                        break;
                    case "iechdlcsetupform":
                        // From here the sections follow one pattern: reset the outputs, parse the
                        // OBIS code and rights, pass the OBIS code to the constructor, then assign
                        // lstRight. IecHdlcSetupClass is built without meterclass.
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.iecHdlcSetupClass = new Forms.Configure.IecHdlcSetupClass(xmlOBIS);
                        readItem.iecHdlcSetupClass.lstRight = xmlRight;
                        break;
                    case "tcpudpsetupform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.tcpUdpSetupClass = new Forms.Configure.TcpUdpSetupClass(meterclass, xmlOBIS);
                        readItem.tcpUdpSetupClass.lstRight = xmlRight;
                        break;
                    case "ltemonitoringform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.lTEmonitoringClass = new Forms.Configure.LTEmonitoringClass(meterclass, xmlOBIS);
                        readItem.lTEmonitoringClass.lstRight = xmlRight;
                        break;
                    case "ltemonitoring11form":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.lTEmonitoring11Class = new Forms.Configure.LTEmonitoring11Class(meterclass, xmlOBIS);
                        readItem.lTEmonitoring11Class.lstRight = xmlRight;
                        break;
                    case "ipv4setupform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.iPv4SetupClass = new Forms.Configure.IPv4SetupClass(meterclass, xmlOBIS);
                        readItem.iPv4SetupClass.lstRight = xmlRight;
                        break;
                    case "pushsetupform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.pushSetupClass = new Forms.Configure.PushSetupClass(meterclass, xmlOBIS);
                        readItem.pushSetupClass.lstRight = xmlRight;
                        break;
                    case "macaddresssetupform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.macAddressSetupClass = new Forms.ClassTemplate.MacAddressSetupClass(meterclass, xmlOBIS);
                        readItem.macAddressSetupClass.lstRight = xmlRight;
                        break;
                    case "autoconnectform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.autoConnectClass = new Forms.ClassTemplate.AutoConnectClass(meterclass, xmlOBIS);
                        readItem.autoConnectClass.lstRight = xmlRight;
                        break;
                    case "g3plcmaccountersform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.g3PlcMacLayerCountersClss = new Forms.Configure.G3PlcMacLayerCounters(meterclass, xmlOBIS);
                        readItem.g3PlcMacLayerCountersClss.lstRight = xmlRight;
                        break;
                    case "g3plcmacsetup":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.g3PlcMacSetupClass = new Forms.Configure.G3PlcMacSetupClass(meterclass, xmlOBIS);
                        readItem.g3PlcMacSetupClass.lstRight = xmlRight;
                        break;
                    case "g3plc6lowpanadaptationlayersetup":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.g3Plc6LoWPANAdaptationLayerSetupClass = new Forms.Configure.G3Plc6LoWPANAdaptationLayerSetupClass(meterclass, xmlOBIS);
                        readItem.g3Plc6LoWPANAdaptationLayerSetupClass.lstRight = xmlRight;
                        break;
                    case "normastatuswordform":
                        // NormaStatusWordClass receives the raw element XML and does its own
                        // parsing, so no ParseXml call is made here.
                        readItem.normaStatusWordClass = new Forms.Read.NormaStatusWordClass(meterclass, item.OuterXml);
                        break;
                    case "creditform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.creditClass = new CreditClass(meterclass, xmlOBIS);
                        readItem.creditClass.lstRight = xmlRight;
                        break;
                    case "accountform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.accountClass = new AccountClass(meterclass, xmlOBIS);
                        readItem.accountClass.lstRight = xmlRight;
                        break;
                    case "tokengatewayform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.tokenGatewayClass = new TokenGatewayClass(meterclass, xmlOBIS);
                        readItem.tokenGatewayClass.lstRight = xmlRight;
                        break;
                    case "associationlnform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.associationLNClass = new AssociationLNClass(meterclass, xmlOBIS);
                        readItem.associationLNClass.lstRight = xmlRight;
                        break;
                    case "mbusclientform":
                    // All four M-Bus client variants share MBusClientSetupClass and fill the same
                    // field.
                    case "mbusclientsmr5form":
                    case "mbusclientnorma16form":
                    case "mbusclientsmr5detailivform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.mbusClientSetupClass = new Forms.Configure.MBusClientSetupClass(meterclass, xmlOBIS);
                        readItem.mbusClientSetupClass.lstRight = xmlRight;
                        break;
                    case "cetus05lreventobjectform":
                        xmlOBIS = "";
                        xmlClassID = 0;
                        xmlAttributeID = 0;
                        xmlRight = null;
                        Global.ParseXml(item.OuterXml, ref xmlOBIS, ref xmlClassID, ref xmlAttributeID, ref xmlRight, ref testAttributeDataTypeList, ref testBool);
                        readItem.cetus05LREventObjectClass = new Cetus05LREventObjectClass(meterclass, xmlOBIS);
                        readItem.cetus05LREventObjectClass.lstRight = xmlRight;
                        break;
                    // These three types are accepted but get no parsed object and no sException.
                    // They are still added to the list with no result field set in this method.
                    case "lionsmssteptariffform":
                        break;
                    case "lionsmssteptariffformnormal":
                        break;
                    case "abeletariffform":
                        break;
                    default:
                        // This only marks the item, so one unknown entry does not stop the rest of
                        // the list from loading.
                        readItem.sException = "Not Defined";
                        break;
                }
                // The item is added after the switch whichever case ran, so lstReadItem has one
                // entry per non-comment child.
                multiRead.lstReadItem.Add(readItem);
                iIndex++;
            }

            return multiRead;
        }
        #endregion


        #region Log打印

        /// <summary>
        /// 记录日志
        /// </summary>
        internal static void WriteLog(RichTextBox rtb_Log, string cmd, Color color)
        {
            // Off the UI thread the method re-invokes itself through Invoke, which blocks until
            // the UI thread has run it. The return stops the body from also running on the calling
            // thread.
            if (rtb_Log.InvokeRequired)//等待异步  
            {
                rtb_Log.Invoke(new MethodInvoker(delegate
                {
                    Global.WriteLog(rtb_Log, cmd, color);
                }));
                return;
            }

            int startIndex = 0;
            int length = 0;

            // Once the box holds more than 200 lines it is emptied entirely before the new text
            // goes in, so old history is dropped rather than trimmed.
            if (rtb_Log.Lines.Length > 200)
            {
                rtb_Log.Clear();
            }

            // startIndex is the text length before appending, so the selection below covers
            // exactly the appended cmd. No newline is added here, so callers include their own.
            startIndex = rtb_Log.Text.Length;
            length = cmd.Length;
            rtb_Log.AppendText(cmd);

            rtb_Log.Select(startIndex, length);
            // Only protocol frame lines take the caller's color, and any other text is forced to
            // MediumBlue whatever color was passed. For example, a line starting "Recv:" uses
            // color, while one starting "Open" is MediumBlue.
            if (cmd.StartsWith("Send:") || cmd.StartsWith("Recv:") || cmd.StartsWith("Send Decrypt:") || cmd.StartsWith("Recv Decrypt:"))
            {
                rtb_Log.SelectionColor = color;
            }
            else
            {
                rtb_Log.SelectionColor = System.Drawing.Color.MediumBlue;
            }
            // Decrypted frames also get a LightCyan background. The leading space in " Decrypt:"
            // matches both "Send Decrypt:" and "Recv Decrypt:", wherever that text appears in cmd.
            if (cmd.Contains(" Decrypt:"))//解密
            {
                rtb_Log.SelectionBackColor = System.Drawing.Color.LightCyan;
            }
            // DeselectAll leaves the caret at the start of the new text, and ScrollToCaret then
            // brings it into view.
            rtb_Log.DeselectAll();
            rtb_Log.ScrollToCaret();
        }

        /// <summary>
        /// Appends msg as one timestamped line, with the text colored by status and the background
        /// picked by iType. It clears the box first once the box exceeds MaxLineOfShow lines.
        /// </summary>
        internal static void showInformation(RichTextBox txtMemo,
             String msg,
             en_state status = en_state.en_normal,
             Int32 iType = 2,
             Int32 MaxLineOfShow = 10000)
        {
            // Off the UI thread the call is repeated through Invoke with the same arguments, and
            // the return keeps the body from running twice.
            if (txtMemo.InvokeRequired)
            {
                txtMemo.Invoke(
                         new Action(() => { showInformation(txtMemo, msg, status, iType, MaxLineOfShow); }));

                return;
            }
            // The check runs before the append. With the default 10000, a box holding 10001 lines
            // is wiped and then gets the new line.
            if (txtMemo.Lines.Length > MaxLineOfShow)
                txtMemo.Clear();

            int startIndex = 0;
            int length = 0;

            // Each line is prefixed with local time to the millisecond and two spaces, and ends
            // with "\n". The selection below therefore covers the timestamp, the message and the
            // newline.
            string tmpMsg = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg + "\n";
            startIndex = txtMemo.Text.Length;
            length = tmpMsg.Length;
            txtMemo.AppendText(tmpMsg);
            txtMemo.Select(startIndex, length);
            // status picks the text color: normal is green, warning dark orange, error dark red,
            // and any other value black.
            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green :
                                     status == en_state.en_warning ? Color.DarkOrange :
                                     status == en_state.en_error ? Color.DarkRed : Color.Black;//根据Type状态显示不同的颜色
            // iType picks the background: 0 is light yellow, 1 azure, and anything else light
            // gray, including the default 2.
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow :
                                         iType == 1 ? Color.Azure : Color.LightGray;
            txtMemo.DeselectAll();
            txtMemo.ScrollToCaret();
        }

        internal static void ShowModifyParametersByENCSForm(DLMSOperator dlmsOper)
        {
            // Opens MeterENCSForm for dlmsOper as a modal settings dialog, with four of its tab
            // pages removed before it is shown.
            Tools.MeterENCSForm testFormEncy = new Tools.MeterENCSForm(dlmsOper, null, null);

            testFormEncy.tabControlMain.TabPages.Remove(testFormEncy.pagConnDiscStep);
            testFormEncy.tabControlMain.TabPages.Remove(testFormEncy.pagSendPDU);
            testFormEncy.tabControlMain.TabPages.Remove(testFormEncy.pagDecrypt);
            testFormEncy.tabControlMain.TabPages.Remove(testFormEncy.pagEncrypt);
            testFormEncy.Text = "Option - Setting";
            // Logging is turned off before showing. ShowDialog blocks until the dialog closes, so
            // this method returns only after the user is done with it.
            testFormEncy.MonitorLog = false;

            testFormEncy.ShowDialog();


        }
        #endregion



        #region  解析Xml několika function

        /// <summary>
        /// 解析XML类表数据
        /// </summary>
        internal static List<SmartSet.Forms.Read.DataItem> ParseXml(String XmlValue)
        {
            // Turns every non-comment child of the root into one DataItem. Tags are read by
            // upper-cased name, so their case does not matter; unlisted tags are ignored and a
            // repeated tag keeps its last value.
            List<SmartSet.Forms.Read.DataItem> lstDataItem = new List<SmartSet.Forms.Read.DataItem>();
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(XmlValue);
            var xmlNode = xmlDoc.DocumentElement;
            foreach (System.Xml.XmlNode item in xmlNode.ChildNodes)
            {
                if (item.NodeType != System.Xml.XmlNodeType.Comment)
                {
                    string obis = "";
                    string shortName = "";
                    ushort classID = 0;
                    byte attribute = 0;
                    RegisterType type = RegisterType.Undefined;
                    StrFormat f = StrFormat.sf_None;
                    string fullRegisterType = string.Empty;
                    EN_ShowType showType = EN_ShowType.ST_All;
                    List<KeyValuePair<int, string>> lstEnumInfo = null;
                    bool bIsShowSaveToBinFile = false;
                    foreach (System.Xml.XmlNode child in item.ChildNodes)
                    {
                        string strXmlNodeName = child.Name.ToUpper();
                        switch (strXmlNodeName)
                        {
                            case "OBIS":
                                obis = child.InnerText;
                                break;
                            case "CLASSID":
                                // Convert.ToUInt16 and Convert.ToByte throw on text that is not a
                                // number or is out of range. For example, an ATTRIBUTEID of 300
                                // overflows a byte and aborts the whole parse.
                                classID = Convert.ToUInt16(child.InnerText);
                                break;
                            case "ATTRIBUTEID":
                                attribute = Convert.ToByte(child.InnerText);
                                break;
                            case "DATATYPE":
                                // The raw text is kept in fullRegisterType alongside the parsed
                                // type. A type resolved as Bool forces the Bool format, and any
                                // other type takes its format from GetStrFormat on the same text.
                                type = GetDateType(child.InnerText);
                                fullRegisterType = child.InnerText;
                                if (type == RegisterType.Bool)
                                {
                                    f = StrFormat.sf_Bool;
                                }
                                else
                                {
                                    f = GetStrFormat(child.InnerText);
                                }
                                break;
                            case "NAME":
                                shortName = child.InnerText;
                                break;
                            case "RIGHT":
                                // Only the first letter of the trimmed, upper-cased text counts.
                                // "read" becomes "R" and gives ST_Read, while "Write" becomes "W",
                                // matches nothing and leaves ST_All; empty text also leaves
                                // ST_All.
                                string strRight = child.InnerText.Trim().ToUpper();
                                if (!string.IsNullOrEmpty(strRight) && strRight.Length > 1)
                                {
                                    strRight = strRight.Substring(0, 1);
                                }
                                switch (strRight)
                                {
                                    case "R": showType = EN_ShowType.ST_Read; break;
                                    case "S": showType = EN_ShowType.ST_Set; break;
                                    case "V": showType = EN_ShowType.ST_View; break;
                                    case "A": showType = EN_ShowType.ST_All; break;
                                    default: break;
                                }
                                break;
                            case "ENUMITEMS":
                                // Without an ENUMITEMS tag, lstEnumInfo stays null rather than
                                // empty.
                                lstEnumInfo = ParseXmlOfEnumItems(child);
                                break;
                            case "ISSHOWSAVETOBINFILE":
                                bIsShowSaveToBinFile = GetBoolValueFromXml(child.InnerText);
                                break;
                        }
                    }
                    // Tags that are missing keep the defaults set above: an empty OBIS, class 0,
                    // attribute 0 and RegisterType.Undefined. "--" is passed as the initial value.
                    var tmp = new Forms.Read.DataItem(shortName, obis, classID, attribute, type, "--");
                    // The string format chosen from DATATYPE becomes the item's parse class. With
                    // no DATATYPE tag, it is built from sf_None.
                    tmp.ParseClass = Global.GetParseClass(f);
                    tmp.fullRegisterType = fullRegisterType;
                    tmp.showType = showType;
                    tmp.lstEnumInfo = lstEnumInfo;
                    tmp.IsShowSaveToBinFile = bIsShowSaveToBinFile;
                    lstDataItem.Add(tmp);//追加一行  返回
                }
            }

            return lstDataItem;

        }

        /// <summary>
        /// Builds one RoseThresholdClass per child of the root, in document order. A child with
        /// none of these tags gets class ID 3, attribute 2, type Long, and an empty OBIS code and
        /// name.
        /// </summary>
        internal static List<SmartSet.Forms.Configure.Rose.RoseThresholdClass> ParseXml_RoseThresholdClass(string XmlValue)
        {
            List<SmartSet.Forms.Configure.Rose.RoseThresholdClass> lsts = new List<Forms.Configure.Rose.RoseThresholdClass>();
            var doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            var Ele = doc.DocumentElement;
            // Comment nodes are not skipped here. A comment has no child nodes, so it adds an
            // entry with the defaults above.
            foreach (System.Xml.XmlNode item in Ele.ChildNodes)
            {
                string obis = "";
                string name = "";
                ushort classid = 3;
                byte attribute = 2;
                RegisterType type = RegisterType.Long;
                foreach (System.Xml.XmlNode child in item.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            obis = child.InnerText;
                            break;
                        case "CLASSID":
                            classid = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attribute = Convert.ToByte(child.InnerText);
                            break;
                        case "DATATYPE":
                            type = GetDateType(child.InnerText);
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                    }
                }

                // The constructor takes obis, type and name first, then class ID and attribute,
                // which is a different order from DataItem's.
                Forms.Configure.Rose.RoseThresholdClass temp = new Forms.Configure.Rose.RoseThresholdClass(obis, type, name, classid, attribute);
                lsts.Add(temp);
            }
            return lsts;//返回具体内容

        }

        /// <summary>
        /// Reads a root whose children describe a structure object and returns one StructClass.
        /// Class ID defaults to 1 and attribute to 2.
        /// </summary>
        internal static SmartSet.Forms.Configure.StructClass ParseXml_StructClass(String XmlValue)
        {
            SmartSet.Forms.Configure.StructClass structList = new Forms.Configure.StructClass();
            var doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            XmlElement Ele = doc.DocumentElement;
            // lstStructInfo is created once outside the loop, so entries from every child collect
            // in one dictionary. structList is replaced on each pass, so the result comes from the
            // last child, and an empty root returns the parameterless StructClass.
            Dictionary<string, string> lstStructInfo = new Dictionary<string, string>();
            foreach (System.Xml.XmlNode item in Ele.ChildNodes)
            {
                string obis = "";
                string name = "";
                ushort classid = 1;
                byte attribute = 2;

                foreach (System.Xml.XmlNode child in item.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            obis = child.InnerText;
                            break;
                        case "CLASSID":
                            classid = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attribute = Convert.ToByte(child.InnerText);
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                        case "STRUCTINFO":
                            foreach (System.Xml.XmlNode signalNode in child.ChildNodes)
                            {
                                // Each STRUCTINFO child is read by attribute position: the second
                                // attribute is the key and the first is the value, so swapping
                                // their order in the XML swaps key and value. Dictionary.Add
                                // throws ArgumentException on a repeated key, and a node with
                                // fewer than two attributes fails.
                                lstStructInfo.Add(signalNode.Attributes[1].Value, signalNode.Attributes[0].Value);
                            }
                            break;
                        case "RIGHTS":
                            ParseXmlOfRights(child);
                            break;
                    }
                }

                // The shared dictionary is passed in on every pass, so each rebuilt object sees
                // all entries gathered so far.
                structList = new Forms.Configure.StructClass(obis, name, lstStructInfo, classid, attribute);
            }

            return structList;

        }

        /// <summary>
        /// Works like ParseXml_StructClass, but STRUCTINFO may hold a node named "Array" whose
        /// children fill a separate array dictionary. Both dictionaries span all children, and the
        /// last child decides the result.
        /// </summary>
        internal static SmartSet.Forms.Configure.StructIncludeArrayClass ParseXml_StructIncludeArrayClass(string XmlValue)
        {
            SmartSet.Forms.Configure.StructIncludeArrayClass structIncludeArrayResult = new Forms.Configure.StructIncludeArrayClass();
            var doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            // xmlNode is the root element, which is also where the right attribute is read below.
            XmlNode xmlNode = doc.DocumentElement;
            Dictionary<string, string> lstStructInfo = new Dictionary<string, string>();
            Dictionary<string, string> lstArratInfo = new Dictionary<string, string>();
            foreach (System.Xml.XmlNode item in xmlNode.ChildNodes)
            {
                string obis = "";
                string name = "";
                ushort classid = 1;
                byte attribute = 2;

                foreach (System.Xml.XmlNode child in item.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            obis = child.InnerText;
                            break;
                        case "CLASSID":
                            classid = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attribute = Convert.ToByte(child.InnerText);
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                        case "STRUCTINFO":
                            foreach (System.Xml.XmlNode signalNode in child.ChildNodes)
                            {
                                // The name test is case-sensitive, so "array" is treated as an
                                // ordinary struct entry. continue keeps the Array element itself
                                // out of lstStructInfo.
                                if (signalNode.Name == "Array")
                                {
                                    foreach (System.Xml.XmlNode arrayItem in signalNode.ChildNodes)
                                    {
                                        // Array entries follow the same positional rule: the
                                        // second attribute is the key and the first is the value,
                                        // and a repeated key throws.
                                        lstArratInfo.Add(arrayItem.Attributes[1].Value, arrayItem.Attributes[0].Value);
                                    }
                                    continue;
                                }

                                lstStructInfo.Add(signalNode.Attributes[1].Value, signalNode.Attributes[0].Value);
                            }
                            break;
                        case "RIGHTS":
                            ParseXmlOfRights(child);
                            break;
                    }
                }

                structIncludeArrayResult = new Forms.Configure.StructIncludeArrayClass(obis, name, lstStructInfo, lstArratInfo, classid, attribute);
                // The right attribute is read from the root element, not from the child, and the
                // match is case-sensitive. "R" gives ST_Read, "W" gives ST_Set and any other value
                // ST_All; with no attribute, ShowType keeps whatever the constructor set.
                if (xmlNode.Attributes["right"] != null)
                {
                    switch (xmlNode.Attributes["right"].Value)
                    {
                        case "R": structIncludeArrayResult.ShowType = EN_ShowType.ST_Read; break;
                        case "W": structIncludeArrayResult.ShowType = EN_ShowType.ST_Set; break;
                        default: structIncludeArrayResult.ShowType = EN_ShowType.ST_All; break;
                    }
                }
            }
            return structIncludeArrayResult;
        }

        #endregion

    }
}
