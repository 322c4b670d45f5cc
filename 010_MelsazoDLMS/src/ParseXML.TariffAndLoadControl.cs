/*
 * Converts the child elements of an XML node into typed tariff, payment, load-control, network and
 * meter records. Each Object-returning converter takes a parent element and reads its children by
 * position, not by name, via FirstChild/NextSibling, taking each child's "Value" attribute.
 * Numbers are parsed as hexadecimal, while labels, addresses and keys stay as raw strings and
 * dates go through CustomDateTime.Parse. List converters loop over the children and hand each one
 * to a matching single-record helper. Because callers get back an Object, they must cast it to the
 * concrete record or list type these methods build.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    partial class ParseXML
    {
        #region 常用解析函数

        /// <summary>
        /// Expects exactly two positional children, payment mode then account status, each a hex
        /// byte. For example "02" becomes 2. A value wider than a byte such as "100" makes
        /// Convert.ToByte throw OverflowException, and a missing second child makes the NextSibling
        /// read throw NullReferenceException.
        /// </summary>
        private static Object XmlToAccountModeStatus(XmlNode Child)
        {
            AccountModeStatus bValue = new AccountModeStatus(); 

            XmlNode childNode = Child.FirstChild;
            bValue.PaymentMode = Convert.ToByte(childNode.Attributes["Value"].Value, 16);
            childNode = childNode.NextSibling;
            bValue.AccountStatus = Convert.ToByte(childNode.Attributes["Value"].Value, 16);
            
            return bValue;
        }

        /// <summary>
        /// Reads three children in order. The first two are hex bytes for Mode and Format, and the
        /// third is copied unparsed into Oper as a string.
        /// </summary>
        private static Object XmlToSelectionObjectDefinition(XmlNode Child)
        {
            SelectionObjectDefinition bValue = new SelectionObjectDefinition();

            XmlNode childNode = Child.FirstChild;
            bValue.Mode = Convert.ToByte(childNode.Attributes["Value"].Value, 16);
            childNode = childNode.NextSibling;
            bValue.Format = Convert.ToByte(childNode.Attributes["Value"].Value, 16);
            childNode = childNode.NextSibling;
            bValue.Oper = childNode.Attributes["Value"].Value;

            return bValue;
        }

        /// <summary>
        /// The shape of the returned list depends only on the first child's element name. If it is
        /// "Structure", every child is parsed as a caller-id/call-type pair. Otherwise every
        /// child's raw Value goes into a List&lt;string&gt;. Callers therefore have to type-test
        /// the Object they receive.
        /// </summary>
        private static Object XmlToAllowedCallers(XmlNode Child)
        {
            List<AllowedCallersElement> bValue = new List<AllowedCallersElement>();
            List<string> strValue = new List<string>();
            XmlNodeList childList = Child.ChildNodes;

            // With no children there is nothing to inspect, so an empty
            // List<AllowedCallersElement> is returned, never the string list.
            if(childList.Count > 0)
            {
                // Only the first child is checked. Every later child is assumed to be of the same
                // kind and is parsed the same way.
                if(childList[0].Name == "Structure")
                {
                    foreach(XmlNode childNode in childList)
                    {
                        bValue.Add(XmlToAllowedCallersElement(childNode));
                    }

                    return bValue;
                }
                else
                {
                    foreach(XmlNode childNode in childList)
                    {
                        strValue.Add(childNode.Attributes["Value"].Value);
                    }

                    return strValue;
                }
            }
            else
            {
                return bValue;
            }
        }

        /// <summary>
        /// Each caller structure holds the caller id as a raw string, followed by the call type as
        /// a hex byte.
        /// </summary>
        private static AllowedCallersElement XmlToAllowedCallersElement(XmlNode aElement)
        {
            AllowedCallersElement bValue = new AllowedCallersElement();

            XmlNode typeNode = aElement.FirstChild;
            bValue.CallerId = typeNode.Attributes["Value"].Value;
            typeNode = typeNode.NextSibling;
            bValue.CallType = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            return bValue;
        }

        /// <summary>
        /// Builds one PrimeNode per child and keeps document order. An element with no children
        /// yields an empty list.
        /// </summary>
        private static Object XmlToPrimeNodes(XmlNode Child)
        {
            List<PrimeNode> bValue = new List<PrimeNode>();

            XmlNodeList typeList = Child.ChildNodes;
            foreach(XmlNode typeNode in typeList)
            {
                bValue.Add(XmlToPrimeNode(typeNode));
            }

            return bValue;
        }

        /// <summary>
        /// Seven positional children. Eui48 and SerialNumber are kept as raw strings. The five
        /// fields in between are hex UInt16 values, so "0010" gives 16, and anything above FFFF
        /// throws OverflowException.
        /// </summary>
        private static PrimeNode XmlToPrimeNode(XmlNode Child)
        {
            PrimeNode bValue = new PrimeNode();

            XmlNode childNode = Child.FirstChild;
            bValue.Eui48 = childNode.Attributes["Value"].Value;

            childNode = childNode.NextSibling;
            bValue.Sid = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);

            childNode = childNode.NextSibling;
            bValue.Lnid = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);

            childNode = childNode.NextSibling;
            bValue.Level = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);

            childNode = childNode.NextSibling;
            bValue.Lsid = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);

            childNode = childNode.NextSibling;
            bValue.Addr432 = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);

            childNode = childNode.NextSibling;
            bValue.SerialNumber = childNode.Attributes["Value"].Value;

            return bValue;
        }

        /// <summary>
        /// Three positional children. The start interval is read as a 32-bit hex value, and the
        /// multiplication factor and retry count as 16-bit hex values.
        /// </summary>
        private static Object XmlToPhyRandomisation(XmlNode Child)
        {
            PhyRandomisation bValue = new PhyRandomisation();

            XmlNode childNode = Child.FirstChild;
            bValue.RandomisationStartInterval = Convert.ToUInt32(childNode.Attributes["Value"].Value, 16);

            childNode = childNode.NextSibling;
            bValue.MultiplicationFactor = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);

            childNode = childNode.NextSibling;
            bValue.NumberOfRetries = Convert.ToUInt16(childNode.Attributes["Value"].Value, 16);

            return bValue;
        }

        /// <summary>
        /// Each child becomes one AdjacentCellInfoType, in document order.
        /// </summary>
        private static Object XmlToAdjacentCellInfos(XmlNode Child)
        {
            var dataList = new List<AdjacentCellInfoType>();
            XmlNodeList typeList = Child.ChildNodes;
            foreach(XmlNode typeNode in typeList)
            {
                dataList.Add(XmlToAdjacentCellInfoType(typeNode));
            }

            return dataList;
        }

        /// <summary>
        /// SignalQuality is read as UInt16 here. A value such as "0100" (256) is accepted, even
        /// though the cell-info converters below read the same field as a byte.
        /// </summary>
        private static AdjacentCellInfoType XmlToAdjacentCellInfoType(XmlNode aciNode)
        {
            var tmpData = new AdjacentCellInfoType();
            var datNode = aciNode.FirstChild;
            tmpData.CellID = Convert.ToUInt32(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.SignalQuality = Convert.ToUInt16(datNode.Attributes["Value"].Value, 16);

            return tmpData;
        }

        /// <summary>
        /// Four positional children. CellID and SignalQuality are written into the nested
        /// AdjacentCellInfo, while LocationID and Ber sit on the outer record. The order is CellID,
        /// LocationID, SignalQuality, Ber, so the nested fields are not read back to back.
        /// </summary>
        private static Object XmlToCellInfoType(XmlNode Child)
        {
            var tmpData = new CellInfoType();
            var datNode = Child.FirstChild;
            tmpData.AdjacentCellInfo.CellID = Convert.ToUInt32(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.LocationID = Convert.ToUInt16(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            // Read as a byte, so "1F" gives 31 but "0100" throws OverflowException.
            tmpData.AdjacentCellInfo.SignalQuality = Convert.ToByte(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.Ber = Convert.ToByte(datNode.Attributes["Value"].Value, 16);

            return tmpData;
        }

        /// <summary>
        /// Reads the same first four children in the same order as XmlToCellInfoType, then three
        /// more for mcc, mnc and channel_number. An element carrying only the four shorter fields
        /// makes the fifth NextSibling read throw NullReferenceException.
        /// </summary>
        private static Object XmlToCellInfoTypeV1(XmlNode Child)
        {
            var tmpData = new CellInfoTypeV1();
            var datNode = Child.FirstChild;
            tmpData.AdjacentCellInfo.CellID = Convert.ToUInt32(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.LocationID = Convert.ToUInt16(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.AdjacentCellInfo.SignalQuality = Convert.ToByte(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.Ber = Convert.ToByte(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.mcc = Convert.ToUInt16(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.mnc = Convert.ToUInt16(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.channel_number = Convert.ToUInt32(datNode.Attributes["Value"].Value, 16);

            return tmpData;
        }

        /// <summary>
        /// Five positional children: a status flag, two Certification_res codes, an LED source and
        /// an LED rate.
        /// </summary>
        private static Object XmlToCertificateType(XmlNode Child)
        {
            CertificateType tmpData = new CertificateType();
            var datNode = Child.FirstChild;
            // Only the exact string "00" gives false. Any other text, including "0" or "000",
            // counts as certified.
            tmpData.certification_status = ((datNode.Attributes["Value"].Value=="00")? false : true);
            datNode = datNode.NextSibling;
            // The energy code is parsed as UInt16 but the demand code as a byte before the cast. A
            // demand value above FF therefore throws, while the same value in the energy field is
            // accepted.
            tmpData.Engergy = (Certification_res)Convert.ToUInt16(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.Demand = (Certification_res)Convert.ToByte(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.certification_LED_source = Convert.ToUInt16(datNode.Attributes["Value"].Value, 16);
            datNode = datNode.NextSibling;
            tmpData.certification_LED_rate = Convert.ToUInt32(datNode.Attributes["Value"].Value, 16);

            return tmpData;
        }

        /// <summary>
        /// Each child's Value string is handed to CustomDateTime.Parse, one date-time per child, in
        /// document order.
        /// </summary>
        private static Object XmlToCustomDateTimes(XmlNode Child)
        {
            var dataList = new List<CustomDateTime>();
            foreach(var datNode in Child.ChildNodes)
            {
                var tmp = CustomDateTime.Parse(((XmlNode)datNode).Attributes["Value"].Value);
                dataList.Add(tmp);
            }

            return dataList;
        }

        /// <summary>
        /// Unlike most converters here, this one tolerates short or mismatched input instead of
        /// throwing on it. With no children it returns the record just as it was constructed.
        /// </summary>
        private static Object XmlToUTRNValue(XmlNode Child)
        {
            var tmpData = new UTRN_Value();
            var  datNode = Child.FirstChild;
            if (null == datNode)
                return tmpData;

            // The first child is used only if it is an OctetString element. Any other element name
            // leaves Value as an empty string.
            if(datNode.Name == "OctetString")
            {
                tmpData.Value = (datNode.Attributes["Value"].Value);
            }
            else
            {
                tmpData.Value = "";
            }

            datNode = datNode.NextSibling;

            // If there is no second child, Mode is left at whatever the constructor gave it. This
            // differs from the explicit 0 set below when the second child is present but is not an
            // Enum.
            if (null == datNode)
                return tmpData;
            if(datNode.Name == "Enum")
            {
                tmpData.Mode = Convert.ToByte(datNode.Attributes["Value"].Value, 16);
            }
            else
            {
                tmpData.Mode = 0;
            }

            return tmpData;
        }

        /// <summary>
        /// Three positional children: a backup date-time string, an extended PAN id kept as raw
        /// text, and a container element whose children are the backed-up devices.
        /// </summary>
        private static Object XmlToBackupDevices(XmlNode Child)
        {
            var tmpData = new BackupDevices();
            var datNode = Child.FirstChild;
            var strValue = datNode.Attributes["Value"].Value;   //日期格式字符串
            tmpData.BackupDateTime = CustomDateTime.Parse(strValue);
            datNode = datNode.NextSibling;
            strValue = (datNode.Attributes["Value"].Value);
            tmpData.ExtendedPanId = strValue;
            datNode = datNode.NextSibling;
            tmpData.DevicesBackup = XmlToDevicesBackupList(datNode);

            return tmpData;
        }

        /// <summary>
        /// Each device element must hold two children, a MAC address and a hashed link key, and
        /// both are copied as strings without conversion. A device element with fewer children
        /// throws NullReferenceException.
        /// </summary>
        private static List<DeviceBackup> XmlToDevicesBackupList(XmlNode dataNode)
        {
            var deviceBackupList = new List<DeviceBackup>();
            DeviceBackup deviceBackup;
            string tmp;

            foreach (var node in dataNode.ChildNodes)
            {
                deviceBackup = new DeviceBackup();
                var node2 = ((XmlNode) node).FirstChild;
                tmp = (node2.Attributes["Value"].Value);
                deviceBackup.MacAddress = tmp;
                var node3 = node2.NextSibling;
                tmp = node3.Attributes["Value"].Value;
                deviceBackup.HashedTCLinkKey = tmp;
                deviceBackupList.Add(deviceBackup);
            }
            return deviceBackupList;
        }

        /// <summary>
        /// Builds one request/response entry per child, in document order.
        /// </summary>
        private static Object XmlToModemInitializationStrings(XmlNode Child)
        {
            List<ModemInitializationString> tmpDataList = new List<ModemInitializationString>();

            foreach (var typeNode in Child.ChildNodes)
            {
                tmpDataList.Add(XmlToModemInitializationString((XmlNode)typeNode));
            }

            return tmpDataList;
        }

        /// <summary>
        /// Declared without new, so ModemInitializationString must be a value type. All of its
        /// fields have to be assigned before the return, and this method assigns Request, Response
        /// and DelayAfterResponse.
        /// </summary>
        private static ModemInitializationString XmlToModemInitializationString(XmlNode aNode)
        {
            ModemInitializationString tmpData;
            XmlNode typeNode = aNode.FirstChild;

            tmpData.Request = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.Response = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            // The delay is a hex UInt16, so "01F4" gives 500.
            tmpData.DelayAfterResponse = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

            return tmpData;
        }

        /// <summary>
        /// Each child is one event response, made of an event id plus a nested list of individual
        /// responses.
        /// </summary>
        private static Object XmlToLoadControlEventResponses(XmlNode Child)
        {
            List<LoadControlEventResponse> tmpDataList = new List<LoadControlEventResponse>();

            foreach (var typeNode in Child.ChildNodes)
            {
                tmpDataList.Add(XmlToLoadControlEventResponse((XmlNode)typeNode));
            }

            return tmpDataList;
        }

        /// <summary>
        /// The first child is the event id as a hex UInt32. The second child is a container whose
        /// children are each an 11-field response structure. The record is a value type, so both
        /// fields are set before it is returned.
        /// </summary>
        private static LoadControlEventResponse XmlToLoadControlEventResponse(XmlNode aNode)
        {
            LoadControlEventResponse tmpData;
            XmlNode typeNode = aNode.FirstChild;

            tmpData.EventId = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);

            #region 解析响应到事件复合数据结构中
            typeNode = typeNode.NextSibling;
            XmlNodeList rList = typeNode.ChildNodes;
            tmpData.LoadControlResponses = new List<LoadControlResponse>();
            foreach (var rNode in rList)
            {
                // The same cursor variable is reused for the inner walk. After the loop it points
                // inside the last response, so the outer sequence cannot be continued from it.
                typeNode = ((XmlNode)rNode).FirstChild;
                LoadControlResponse tmpResp = new LoadControlResponse();

                tmpResp.EventStatus = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.EventStatusTimeFromDevice = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.EventStatusTimeFromEsp = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.CriticalityLevelApplied = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.CoolingTempApplied = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.HeatingTempApplied = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                // Read as a signed byte, so two's complement applies: "F6" gives -10 and "0A"
                // gives 10.
                tmpResp.AvgLoadAdjPercApplied = Convert.ToSByte(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.DutyCycleApplied = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.EventControl = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                tmpResp.SignatureType = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

                typeNode = typeNode.NextSibling;
                // The signature is kept as the raw Value string, with no hex decoding.
                tmpResp.Signature = (typeNode.Attributes["Value"].Value);

                tmpData.LoadControlResponses.Add(tmpResp);
            }
            #endregion

            return tmpData;
        }

        /// <summary>
        /// Each child becomes one LoadControlEvent, in document order.
        /// </summary>
        private static Object XmlToLoadControlEvents(XmlNode Child)
        {
            List<LoadControlEvent> tmpDataList = new List<LoadControlEvent>();

            foreach (var typeNode in Child.ChildNodes)
            {
                tmpDataList.Add(XmlToLoadControlEvent((XmlNode)typeNode));
            }

            return tmpDataList;
        }

        /// <summary>
        /// Thirteen positional children fill every field of this value-type record. Widths differ
        /// between fields, so each child must fit the converter used at its position. For example,
        /// EnrolmentGroup is a byte and StartTime a UInt32.
        /// </summary>
        private static LoadControlEvent XmlToLoadControlEvent(XmlNode aNode)
        {
            LoadControlEvent tmpData;
            XmlNode typeNode = aNode.FirstChild;

            tmpData.EventId = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.DeviceClass = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.EnrolmentGroup = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.StartTime = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.DurationMinutes = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.CriticalityLevel = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.CoolingTempOffset = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.HeatingTempOffset = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            // The temperature set points are signed 16-bit values parsed from hex. "FFFF" gives -1
            // and "0A28" gives 2600, because base-16 parsing reads the full width as two's
            // complement.
            tmpData.CoolingTempSet = Convert.ToInt16(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.HeatingTempSet = Convert.ToInt16(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            // A signed byte, so "E2" gives -30.
            tmpData.AvgLoadAdjPerc = Convert.ToSByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.DutyCycle = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.EventControl = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            return tmpData;
        }

        /// <summary>
        /// Delegates each child to XmlToScriptType. The cast throws InvalidCastException if that
        /// call returns anything other than a ScriptType.
        /// </summary>
        private static Object XmlToScriptTypes(XmlNode Child)
        {
            var dataList = new List<ScriptType>();
            foreach(var datNode in Child.ChildNodes)
            {
                dataList.Add((ScriptType)XmlToScriptType((XmlNode)datNode));
            }

            return dataList;
        }

        /// <summary>
        /// Five positional children. The message id and duration are parsed as hex, while the
        /// message text, control field and MAC address are kept as raw strings.
        /// </summary>
        private static Object XmlToZigBeeMessage(XmlNode Child)
        {
            var bValue = new ZigBeeMessage();
            var typeNode = Child.FirstChild;

            bValue.MessageID = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            bValue.Message = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            bValue.Duration = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            bValue.MessageControl = (String)(typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            bValue.MacAddress = (typeNode.Attributes["Value"].Value);
            

            return bValue;
        }

        /// <summary>
        /// Nine positional children. The first is the tariff name as text. BlockThresholdsChange is
        /// kept as its raw string, while the other seven change flags become booleans.
        /// </summary>
        private static Object XmlToTariffInformation(XmlNode Child)
        {
            TariffInformation bValue = new TariffInformation();
            XmlNode typeNode = Child.FirstChild;
            bValue.TariffName = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            // A flag is true only for the exact text "01". The strings "1", "001" and "FF" all
            // give false.
            bValue.PriceMatrixChange = typeNode.Attributes["Value"].Value == "01";

            typeNode = typeNode.NextSibling;
            bValue.StandingChargeChange = typeNode.Attributes["Value"].Value == "01";

            typeNode = typeNode.NextSibling;
            bValue.CalendarChange = typeNode.Attributes["Value"].Value == "01";

            typeNode = typeNode.NextSibling;
            bValue.BlockConfigurationChange = typeNode.Attributes["Value"].Value == "01";

            typeNode = typeNode.NextSibling;
            bValue.BlockThresholdsChange = typeNode.Attributes["Value"].Value;

            typeNode = typeNode.NextSibling;
            bValue.RateLabelChange = typeNode.Attributes["Value"].Value == "01";

            typeNode = typeNode.NextSibling;
            bValue.SpecialDaysChange = typeNode.Attributes["Value"].Value == "01";

            typeNode = typeNode.NextSibling;
            bValue.CurrencyChange = typeNode.Attributes["Value"].Value == "01";

            return bValue;
        }

        /// <summary>
        /// Each label element has two children. The first is the price label text, and the second
        /// is a nested structure whose own two children give the TOU rate's class id and logical
        /// name.
        /// </summary>
        private static Object XmlToTariffRateLabels(XmlNode Child)
        {
            List<TariffRateLabel> bValue = new List<TariffRateLabel>();
            XmlNodeList childList = Child.ChildNodes;

            foreach(XmlNode childNode in childList)
            {
                TariffRateLabel item = new TariffRateLabel();

                XmlNode typeNode = childNode.FirstChild;

                item.PriceLabel = (typeNode.Attributes["Value"].Value);
                typeNode = typeNode.NextSibling;

                // Descends into the nested structure. From here the cursor walks that structure's
                // children, not the label element's.
                typeNode = typeNode.FirstChild;

                // The class id is a hex UInt16, so "0014" gives 20.
                item.TouRate.ClassId = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);
                typeNode = typeNode.NextSibling;

                item.TouRate.LogicalName = (typeNode.Attributes["Value"].Value);

                bValue.Add(item);
            }

            return bValue;
        }

        /// <summary>
        /// The layout is chosen from the child count alone. There are 48 children for a flat matrix
        /// (mode 1), 32 for a 4×8 season matrix (mode 2), 8 for a flat block matrix (mode 3), and
        /// any other count for a 4×9 block-season matrix (mode 4).
        /// </summary>
        private static Object XmlToPriceMatrixInSSWG(XmlNode Child)
        {
            PriceMatrixInSSWG bValue;
            if(Child.ChildNodes.Count == 48) //UnitPriceMatrix
            {
                bValue = new PriceMatrixInSSWG(1);

                XmlNode typeNode = Child.FirstChild;
                for(int index = 0; index < 48; index ++)     //MaxTouRatesSwg=48
                {
                    // Each slot is filled in child order. The null check stops reading, without
                    // throwing, once the children run out.
                    if(typeNode != null)
                    {
                        bValue.PriceMatrix[index] = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
                        typeNode = typeNode.NextSibling;
                    }
                }
            }
            else if(Child.ChildNodes.Count == 32) //SeasonUnitPriceMatrix
            {
                bValue = new PriceMatrixInSSWG(2);

                XmlNode typeNode = Child.FirstChild;
                // Children are laid out row by row, eight per season. The 11th child (index 10)
                // goes to BlockPriceMatrix[1, 2], because 10 / 8 = 1 and 10 % 8 = 2.
                for(int i = 0; i < 4; i++)		 //MaxSeasonsSwg=4 ,i 表示 季节序号
                {
                    for(int j = 0; j < 8; j++)	 //MaxTouRatesSwg=8,j  表示 费率序号
                    {
                        if(typeNode != null)
                        {
                            bValue.BlockPriceMatrix[i, j] = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
                            typeNode = typeNode.NextSibling;
                        }
                    }
                }
            }
            else if(Child.ChildNodes.Count == 8)//BlockUnitPriceMatrix
            {
                bValue = new PriceMatrixInSSWG(3);
                XmlNode typeNode = Child.FirstChild;
                for(int i = 0; i < 8; i ++)      //TouRateLabelsSwgLen=8
                {
                    if(typeNode != null)
                    {
                        bValue.PriceMatrix[i] = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
                        typeNode = typeNode.NextSibling;
                    }
                }
            }
            else//BlockSeasonUnitPriceMatrix
            {
                // This branch is reached for every count other than 48, 32 or 8, and it reads up
                // to 36 values, filling 9 per row. With 20 children, rows 0 and 1 are filled, row
                // 2 gets two values, and the remaining cells keep whatever PriceMatrixInSSWG(4)
                // gave them. Children beyond the 36th are ignored.
                bValue = new PriceMatrixInSSWG(4);

                XmlNode typeNode = Child.FirstChild;
                for(int i = 0; i < 4; i++)       //StrcutTwoDimTou.nRow: 季度数，BlockUnitPriceMatrix
                {
                    for(int j = 0; j < 9; j++)   //StrcutTwoDimTou.nCoumn：费率数
                    {
                        if(typeNode != null)
                        {
                            bValue.BlockPriceMatrix[i, j] = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
                            typeNode = typeNode.NextSibling;
                        }
                    }
                }
            }
            return bValue;
        }

        /// <summary>
        /// Builds one demand-management period per child, in document order.
        /// </summary>
        private static Object XmlToDemandManagementPeriods(XmlNode Child)     
        {
            List<DemandManagementPeriod> tmpData = new List<DemandManagementPeriod>();

            foreach(var typeNode in Child.ChildNodes)
            {
                tmpData.Add(XmlToDemandManagementPeriod((XmlNode)typeNode));
            }

            return tmpData;
        }

        /// <summary>
        /// Five positional children: period type, start and end date-times, a signed decrease
        /// percentage, and an absolute power value as a hex UInt32.
        /// </summary>
        private static DemandManagementPeriod XmlToDemandManagementPeriod(XmlNode aNode)
        {
            DemandManagementPeriod tmpData = new DemandManagementPeriod();
            XmlNode typeNode = aNode.FirstChild;

            tmpData.PeriodType = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.StartDateTime = CustomDateTime.Parse(typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.EndDateTime = CustomDateTime.Parse(typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            // A signed byte, so "EC" gives -20.
            tmpData.DecreasePercentage = Convert.ToSByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.AbsolutePowerValue = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);

            return tmpData;
        }

        /// <summary>
        /// Keeps each child's Value string exactly as written, with no numeric conversion.
        /// </summary>
        private static Object XmlToSimpleArray(XmlNode Child)
        {
            List<String> tmpData = new List<string>();

            foreach(var typeNode in Child.ChildNodes)
            {
                tmpData.Add(((XmlNode)typeNode).Attributes["Value"].Value);
            }

            return tmpData;
        }

        /// <summary>
        /// The number of elements comes from the parent's hex "Qty" attribute, not from its child
        /// count. "0A" means ten reads. If Qty exceeds the number of children, the cursor becomes
        /// null and the read throws, and extra children beyond Qty are ignored.
        /// </summary>
        private static Object XmlToInt16Array(XmlNode Child)
        {
            List<Int16> tmpData = new List<short>();

            int qty = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            var typeNode = Child.FirstChild;
            for(int i = 0; i < qty; i++)
            {
                // Parsed as a signed 16-bit value from hex, so "FFFE" gives -2.
                tmpData.Add(Convert.ToInt16(typeNode.Attributes["Value"].Value, 16));
                typeNode = typeNode.NextSibling;
            }

            return tmpData;
        }

        /// <summary>
        /// Each child element is converted into one NetworkDevice, in document order.
        /// </summary>
        private static Object XmlToNetworkDeviceList(XmlNode Child)
        {
            List<NetworkDevice> tmpData = new List<NetworkDevice>();

            XmlNodeList targetList = Child.ChildNodes;
            if(targetList != null)
            {
                foreach(var typeNode in targetList)
                {
                    tmpData.Add(XmlToNetworkDevice((XmlNode)typeNode));
                }
            }

            return tmpData;
        }

        /// <summary>
        /// Thirteen positional children, in this order: MAC address and status as text, three
        /// signed RSSI values, three unsigned LQI values, a last-communication date-time, then hop
        /// count, failure count, success count and application version as hex bytes.
        /// </summary>
        private static NetworkDevice XmlToNetworkDevice(XmlNode Child)
        {
            NetworkDevice tmpData = new NetworkDevice();
            XmlNode typeNode = Child.FirstChild;
            if(typeNode != null)
            {
                tmpData.MacAddress = (typeNode.Attributes["Value"].Value);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.Status = (typeNode.Attributes["Value"].Value);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                // RSSI is read as a signed byte, so "B5" gives -75, whereas the LQI fields below
                // are unsigned and the same "B5" would give 181.
                tmpData.MaxRssi = Convert.ToSByte(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.AverageRssi = Convert.ToSByte(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.MinRssi = Convert.ToSByte(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.MaxLqi = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.AverageLqi = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.MinLqi = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            }
            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.LastCommunicationDateTime = CustomDateTime.Parse(typeNode.Attributes["Value"].Value);
            }
            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.NumberOfHope = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            }
            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.TransmissionFailure = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            }
            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.TransmissionSusses = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                tmpData.ApplicationVersion = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            }
            return tmpData;
        }

        /// <summary>
        /// Each child becomes one RegisterActMask, in document order.
        /// </summary>
        private static Object XmlToRegisterActMaskList(XmlNode Child)
        {
            List<RegisterActMask> tmpData = new List<RegisterActMask>();

            XmlNodeList targetList = Child.ChildNodes;
            if(targetList != null)
            {
                foreach(var typeNode in targetList)
                {
                    tmpData.Add(XmlToRegisterActMask((XmlNode)typeNode));
                }
            }

            return tmpData;
        }

        /// <summary>
        /// Two positional children: the mask name as text, then a container whose children are each
        /// a hex byte index. An empty container gives an empty IndexList.
        /// </summary>
        private static RegisterActMask XmlToRegisterActMask(XmlNode aNode)
        {
            RegisterActMask tmpData = new RegisterActMask();
            XmlNode typeNode = aNode.FirstChild;
            tmpData.MaskName = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            XmlNodeList targetList = typeNode.ChildNodes;
            if(targetList != null)
            {
                tmpData.IndexList = new List<Byte>();
                foreach(var tmpNode in targetList)
                {
                    var tmp = Convert.ToByte(((XmlNode)tmpNode).Attributes["Value"].Value, 16);
                    tmpData.IndexList.Add(tmp);
                }
            }

            return tmpData;
        }

        /// <summary>
        /// Each child is converted into one class-id/logical-name pair, in document order.
        /// </summary>
        private static Object XmlToObjectDefinitionList(XmlNode Child)
        {
            var tmpData = new List<ObjectDefinition>();

            var dList = Child.ChildNodes;
            if(dList != null)
            {
                foreach(var dNode in dList)
                {
                    var tmp = XmlToObjectDefinition((XmlNode)dNode);
                    tmpData.Add(tmp);
                }
            }

            return tmpData;
        }

        /// <summary>
        /// The class id is a hex UInt16 and the logical name is kept as its raw string.
        /// </summary>
        private static ObjectDefinition XmlToObjectDefinition(XmlNode aNode)
        {
            var tmpData = new ObjectDefinition();
            var typeNode = aNode.FirstChild;
            tmpData.ClassId = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);
            
            typeNode = typeNode.NextSibling;
            tmpData.LogicalName = (typeNode.Attributes["Value"].Value);

            return tmpData;
        }


        /// <summary>
        /// Five positional children, each a hex UInt32: Monthly, Daily, Load, Alarm and Other, in
        /// that order.
        /// </summary>
        private static Object XmlToReportProfileAutomaticallyFilter(XmlNode Child)
        {
            var bValue = new ReportProfileAutomaticallyFilter();
            var typeNode = Child.FirstChild;
            if (typeNode != null)
            {
                bValue.Monthly = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                bValue.Daily = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                bValue.Load = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                bValue.Alarm = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                bValue.Other = Convert.ToUInt32(typeNode.Attributes["Value"].Value, 16);
            }

            return bValue;
        }

        /// <summary>
        /// Two positional children, each a hex byte cast directly to its enum. For example, "01"
        /// becomes (PaymentMode)1. The cast does not check whether the number is a defined enum
        /// member.
        /// </summary>
        private static Object XmlToOperatingModeDefinition(XmlNode Child)
        {
            OperatingModeDefinition bValue = new OperatingModeDefinition();
            XmlNode typeNode = Child.FirstChild;
            if(typeNode != null)
            {
                Byte tempInt = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
                bValue.PaymentMode = (PaymentMode)tempInt;
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                Byte tempInt = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
                bValue.TouMode = (TouMode)tempInt;
            }

            return bValue;
        }

        /// <summary>
        /// Three positional children copied as raw strings: consumer name, supplier name and
        /// supplier caller id.
        /// </summary>
        private static Object XmlToConsumerSupplierPartner(XmlNode Child)
        {
            ConsumerSupplierPartner bValue = new ConsumerSupplierPartner();

            XmlNode typeNode = Child.FirstChild;
            if(typeNode != null)
            {
                bValue.ConsumerName = (typeNode.Attributes["Value"].Value);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                bValue.SupplierName = (typeNode.Attributes["Value"].Value);
            }

            typeNode = typeNode.NextSibling;
            if(typeNode != null)
            {
                bValue.SupplierCallerId = (typeNode.Attributes["Value"].Value);
            }

            return bValue;
        }

        /// <summary>
        /// Each child is converted into one MeterParamStatus, in document order.
        /// </summary>
        private static Object XmlToMeterParamStatusArray(XmlNode Child)
        {
            List<MeterParamStatus> tmpData = new List<MeterParamStatus>();

            XmlNodeList targetList = Child.ChildNodes;
            if(targetList != null)
            {
                foreach(var typeNode in targetList)
                {
                    tmpData.Add(XmlToMeterParamStatus((XmlNode)typeNode));
                }
            }

            return tmpData;
        }

        /// <summary>
        /// Seven required positional children are followed by an optional eighth, Snr. The first
        /// seven throw if missing or malformed, and only Snr is guarded.
        /// </summary>
        private static MeterParamStatus XmlToMeterParamStatus(XmlNode aNode)
        {
            MeterParamStatus tmpData = new MeterParamStatus();
            XmlNode typeNode = aNode.FirstChild;

            tmpData.SapId = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.LogicalDevName = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.MeterVersion = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.ModemVersion = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.LastSuccessTime = CustomDateTime.Parse(typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.LastCommTime = CustomDateTime.Parse(typeNode.Attributes["Value"].Value);
            
            typeNode = typeNode.NextSibling;
            tmpData.DownloadStatus = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            // If the eighth child is absent (NextSibling is null) or has no Value attribute, the
            // exception is swallowed and Snr becomes an empty string. This lets older seven-field
            // entries parse.
            try
            {
                typeNode = typeNode.NextSibling;
                tmpData.Snr = typeNode.Attributes["Value"].Value;
            }
            catch
            {
                tmpData.Snr = string.Empty;
            }

            return tmpData;
        }

        /// <summary>
        /// Like XmlToInt16Array, the entry count is taken from the parent's hex "Qty" attribute.
        /// For example, "03" reads three children, whatever the actual child count.
        /// </summary>
        private static Object XmlToNewMeterParamEntrys(XmlNode Child)
        {
            List<NewMeterParamEntry> tmpData = new List<NewMeterParamEntry>();

            int qty = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            var typeNode = Child.FirstChild;
            for(int i = 0; i < qty; i++)
            {
                tmpData.Add(XmlToNewMeterParamEntry(typeNode));
                typeNode = typeNode.NextSibling;
            }

            return tmpData;
        }

        /// <summary>
        /// Six positional children. SapId is a hex UInt16, the name and communication attribute are
        /// raw strings, and the communication type, device type and enable flag are hex bytes.
        /// </summary>
        private static NewMeterParamEntry XmlToNewMeterParamEntry(XmlNode aNode)
        {
            NewMeterParamEntry tmpData = new NewMeterParamEntry();
            var typeNode = aNode.FirstChild;
            tmpData.SapId = Convert.ToUInt16(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.LogicalDevName = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.CommunicationType = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.CommunicationAttr = (typeNode.Attributes["Value"].Value);

            typeNode = typeNode.NextSibling;
            tmpData.DevType = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);

            typeNode = typeNode.NextSibling;
            tmpData.DevEnable = Convert.ToByte(typeNode.Attributes["Value"].Value, 16);
            return tmpData;
        }

        #endregion
    }
}
