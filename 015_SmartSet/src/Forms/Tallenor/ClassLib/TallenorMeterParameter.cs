/*
 * Models one meter's DLMS objects as DataItem entries, each built from a display label, an OBIS
 * code, two numbers, a RegisterType and the "--" placeholder, and reads or writes them through a
 * DLMSOperator. Bulk reads either walk ParameterList, which FillParametersList rebuilds in a fixed
 * order, or call Read on a fixed set of identity and status items. Most setters fill the
 * operator's shared ClassData or ClassRegister object (OBIS code, attribute, data type, value),
 * call SetRequest, and copy the value into the matching item's Result only when the request
 * succeeds. The three string registers hold their last read or written value as text.
 * Capture-depth calls go through the TallenorMeterClass passed to the constructor and return false
 * when none was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BLL;
using DAL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor.ClassLib
{
    /// <summary>
    /// Extends MeterParam. Its private items are exposed through properties marked XmlIgnore, which
    /// XmlSerializer skips. ParameterList and the public DataItem fields carry no XmlIgnore, so
    /// they are what an XML round trip of this object writes and restores, along with any inherited
    /// members.
    /// </summary>
    [Serializable]
    public class TallenorMeterParameter : MeterParam
    {
        #region Private Members
        /// <summary>
        /// Owning meter object. It is used only by the monthly and daily capture-depth methods,
        /// which return false while it is null, for example after the parameterless constructor.
        /// </summary>
        private TallenorMeterClass tallenorMeter = null;
        /// <summary>
        /// Null until FillParametersList runs, or until the ParameterList setter replaces it (for
        /// example during deserialization). Its contents depend on which of these happened last.
        /// </summary>
        private List<DataItem> parameterList = null;

        /// <summary>
        /// Hold text rather than DataItem objects. They start as "--" and change only when the
        /// matching Read... or Set... method below runs. The Set methods store the decimal text of
        /// the written UInt32.
        /// </summary>
        private string alarmRegister = "--";
        private string alarmFilterRegister = "--";
        private string eventFilterRegister = "--";
        #endregion

        /// <summary>
        /// Every item in this file carries the same "--" last argument. ReadTransformerRatio...
        /// compares Result with Const.S_ReadNullValue, not with this literal.
        /// </summary>
        private DataItem dateTime = new DataItem("Date time",
            "0.0.1.0.0.255", 8, 2, RegisterType.VisibleString, "--");
        private DataItem logicalDeviceName = new DataItem("Logical Device Number",
            "0.0.42.0.0.255", 1, 2, RegisterType.VisibleString, "--");
        private DataItem meterSerialNumber = new DataItem("Meter Serial Number",
            "0.0.96.1.0.255", 1, 2, RegisterType.OctetString, "--");
        private DataItem manufacturerSerialNumber = new DataItem("Manufacturer Serial Number",
            "0.0.96.1.1.255", 1, 2, RegisterType.OctetString, "--");
        private DataItem sppaSerialNumber = new DataItem("SPPA Serial Number",
            "0.0.96.1.2.255", 1, 2, RegisterType.OctetString, "--");
        private DataItem meterModel = new DataItem("Meter Model",
            "0.0.96.1.3.255", 1, 2, RegisterType.OctetString, "--");
        private DataItem firmwareVersion = new DataItem("Firmware Version",
            "1.0.0.2.0.255", 1, 2, RegisterType.VisibleString, "--");
        private DataItem meterPhaseType = new DataItem("Meter Phase Type",
            "1.0.0.2.4.255", 1, 2, RegisterType.VisibleString, "--");
        /// <summary>
        /// Current and voltage transformer ratios are stored as four separate items, numerator and
        /// denominator. Nothing in this class combines them into one ratio.
        /// </summary>
        private DataItem transformerRatioCurrentNum = new DataItem("Transformer Ratio - Current (num)",
            "1.0.0.4.2.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem transformerRatioVoltageNum = new DataItem("Transformer Ratio - Voltage (num)",
            "1.0.0.4.3.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem transformerRatioCurrentDen = new DataItem("Transformer Ratio - Current (den)",
            "1.0.0.4.5.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem transformerRatioVoltageDen = new DataItem("Transformer Ratio - Voltage (den)",
            "1.0.0.4.6.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        /// <summary>
        /// Counters and timestamps that ReadParameters reads and no method here writes.
        /// </summary>
        private DataItem powerOffCount = new DataItem("Power Off Count", "0.0.96.7.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem restartCount = new DataItem("Restart Count", "0.0.192.1.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem powerOnTime = new DataItem("Power On Time", "0.0.192.2.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem cumulativeBillingCount = new DataItem("Cumulative Billing Count", "1.0.0.1.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem consumerRequestInfomation = new DataItem("Consumer Request Infomation", "0.0.96.13.0.255", 1, 2, RegisterType.VisibleString, "--");
        /// <summary>
        /// This line and the next share one OBIS code and differ only in the fourth constructor
        /// argument (2 versus 4), so they are two separate items for the same object. The HAN and
        /// WAN pairs below follow the same pattern with their own codes.
        /// </summary>
        private DataItem nanCommunicationQuality = new DataItem("NAN Communication Quality", "0.1.96.12.5.255", 4, 2, RegisterType.VisibleString, "--");
        private DataItem nanConnectivityStatus = new DataItem("NAN Connectivity Status", "0.1.96.12.5.255", 4, 4, RegisterType.VisibleString, "--");

        private DataItem hanCommunicationQuality = new DataItem("HAN Communication Quality", "0.2.96.12.5.255", 4, 2, RegisterType.VisibleString, "--");
        private DataItem hanConnectivityStatus = new DataItem("HAN Connectivity Status", "0.2.96.12.5.255", 4, 4, RegisterType.VisibleString, "--");

        private DataItem wanCommunicationQuality = new DataItem("WAN Communication Quality", "0.3.96.12.5.255", 4, 2, RegisterType.VisibleString, "--");
        private DataItem wanConnectivityStatus = new DataItem("WAN Connectivity Status", "0.3.96.12.5.255", 4, 4, RegisterType.VisibleString, "--");

        private DataItem totalProgramCount = new DataItem("Total Program Count", "0.0.96.2.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private DataItem lastProgramDateTime = new DataItem("Last Program Date&Time", "0.0.96.2.1.255", 1, 2, RegisterType.VisibleString, "--");
        private DataItem lastBillingDateTime = new DataItem("Last Billing Date&Time", "1.0.0.1.2.255", 1, 2, RegisterType.VisibleString, "--");
        private DataItem paymentType = new DataItem("Payment Type", "0.0.96.1.4.255", 1, 2, RegisterType.VisibleString, "--");

        /// <summary>
        /// From here on the items are public fields rather than private fields behind XmlIgnore
        /// properties. The setters below update them directly, and XmlSerializer would include
        /// them. Items created with 3 as the third argument are written through ClassRegister;
        /// those created with 1 are written through ClassData.
        /// </summary>
        public DataItem underVoltageThreshold = new DataItem("Under Voltage Threshold (%)", "1.0.12.31.0.255", 3, 2, RegisterType.Float32, "--");
        public DataItem overVoltageThreshold = new DataItem("Over Voltage Threshold (%)", "1.0.12.35.0.255", 3, 2, RegisterType.Float32, "--");
        public DataItem missingVoltageThreshold = new DataItem("Missing Voltage Threshold(%)", "1.0.12.39.0.255", 3, 2, RegisterType.Float32, "--");
        public DataItem underVoltagePersistenceTime = new DataItem("Under Voltage Persistence Time(s)", "1.0.12.43.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem overVoltagePersistenceTime = new DataItem("Over Voltage Persistence Time(s)", "1.0.12.44.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem missingVoltagePersistenceTime = new DataItem("Missing Voltage Persistence Time(s)", "1.0.12.45.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        /// <summary>
        /// Both energy settings are typed VisibleString. SetExportEnergySetting fills ClassData
        /// with that type, while SetBiDirectionEnergySetting hands the value to DataItem.Set
        /// instead.
        /// </summary>
        public DataItem exportEnergySetting = new DataItem("Export Energy Setting", "1.65.94.65.11.255", 1, 2, RegisterType.VisibleString, "--");
        public DataItem BiDirectionEnergySetting = new DataItem("Bi-direction Energy Setting", "1.65.94.65.12.255", 1, 2, RegisterType.VisibleString, "--");
        public DataItem demandPeriod = new DataItem("Demand Period(min)", "1.0.0.8.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem billingDate = new DataItem("Billing Date(day)", "1.0.0.8.6.255", 1, 2, RegisterType.VisibleString, "--");
        /// <summary>
        /// The field name and the display label "Scheme No" differ. SetMeterProgramTariffName
        /// writes this item.
        /// </summary>
        public DataItem meterProgramTariffName = new DataItem("Scheme No", "0.0.96.1.10.255", 1, 2, RegisterType.VisibleString, "--");
        /// <summary>
        /// Written by SetPlusConst. It is not part of ParameterList or of ReadParameters.
        /// </summary>
        public DataItem meterElectronicPulseConstant = new DataItem("Meter electronic pulse constant", "1.0.0.3.3.255", 1, 2, RegisterType.LongUnsigned, "--");
        public DataItem meterElectronicPulseOutType = new DataItem("Meter electronic pulse out type", "1.0.0.3.128.255", 1, 2, RegisterType.Enum, "--");
        public DataItem CurrentReversalThreshold = new DataItem("Current reversal Threshold", "1.0.96.128.52.255", 3, 2, RegisterType.Float32, "--");
        public DataItem UnauthorisedExportOfEnergyThreshold = new DataItem("Unauthorised export of Energy Threshold", "1.0.96.128.51.255", 3, 2, RegisterType.Float32, "--");
        public DataItem StrongMagneticFieldActivatedPersistenceTime = new DataItem("Strong Magnetic Field activated Persistence Time", "0.0.96.128.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem StrongMagneticFieldDeActivatedPersistenceTime = new DataItem("Strong Magnetic Field Deactivated Persistence Time", "0.0.96.128.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem CurrentReversalPersistenceTime = new DataItem("Current reversal Persistence Time", "1.0.96.128.7.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem UnauthorisedexportofEnergyPersistenceTime = new DataItem("Unauthorised export of Energy Persistence Time", "1.0.96.128.5.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem WrongPhaseSequencePersistenceTime = new DataItem("Wrong Phase sequence Persistence Time", "1.0.96.128.3.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem DspPageOneTime = new DataItem("Display page one time", "0.0.96.8.128.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem DspPageTwoTime = new DataItem("Display page Two time", "0.0.96.8.129.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem DspPageThreeTime = new DataItem("Display page Three time", "0.0.96.8.130.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem DspReturnButtonTime = new DataItem("Display return to button time", "0.0.96.8.131.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem IntervalForOutputPulse = new DataItem("Interval for output pulse", "1.0.0.8.128.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem WidthForOutputPulse = new DataItem("Width for output pulse", "1.0.0.8.129.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");

        /// <summary>
        /// Written only through DataItem.Set in SetModbusAddress and never read in this class.
        /// </summary>
        public DataItem ModbusAddress = new DataItem("Modbus Address", "0.65.0.30.5.255", 1, 2, RegisterType.VisibleString, "--");

        /// <summary>
        /// The parameterless constructor lets XmlSerializer create the object. It leaves
        /// tallenorMeter and parameterList null, so capture-depth calls return false until the list
        /// is filled or assigned.
        /// </summary>
        public TallenorMeterParameter()
        {
        }
        /// <summary>
        /// Keeps the meter reference for the capture-depth methods. It builds ParameterList
        /// immediately, so the list is ready before any read.
        /// </summary>
        public TallenorMeterParameter(TallenorMeterClass meter)
        {
            this.tallenorMeter = meter;
            FillParametersList();
        }

        #region Public Member Members

        /// <summary>
        /// This property and the similar ones below are plain wrappers over the private items.
        /// Assigning one replaces the DataItem object, but any ParameterList built earlier still
        /// holds the old object until FillParametersList runs again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DataItem LogicalDeviceName1
        {
            get { return logicalDeviceName; }
            set { logicalDeviceName = value; }
        }
        /// <summary>
        /// This is the only property here without XmlIgnore, so it carries the item list through
        /// XML serialization. ReadParametersWithList rebuilds it before reading, so contents
        /// assigned here are replaced on the next read.
        /// </summary>
        public List<DataItem> ParameterList
        {
            get { return parameterList; }
            set { parameterList = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem LastBillingDateTime
        {
            get { return lastBillingDateTime; }
            set { lastBillingDateTime = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem LastProgramDateTime
        {
            get { return lastProgramDateTime; }
            set { lastProgramDateTime = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem TotalProgramCount
        {
            get { return totalProgramCount; }
            set { totalProgramCount = value; }
        }
        /// <summary>
        /// The alarm register as text. ReadAlarmRegister fills it from the meter, and
        /// SetAlarmRegister fills it with the decimal text of a successfully written value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string AlarmRegister
        {
            get { return alarmRegister; }
            set { alarmRegister = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string AlarmFilterRegister
        {
            get { return alarmFilterRegister; }
            set { alarmFilterRegister = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string EventFilterRegister
        {
            get { return eventFilterRegister; }
            set { eventFilterRegister = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem WanConnectivityStatus
        {
            get { return wanConnectivityStatus; }
            set { wanConnectivityStatus = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem WanCommunicationQuality
        {
            get { return wanCommunicationQuality; }
            set { wanCommunicationQuality = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem HanConnectivityStatus
        {
            get { return hanConnectivityStatus; }
            set { hanConnectivityStatus = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem HanCommunicationQuality
        {
            get { return hanCommunicationQuality; }
            set { hanCommunicationQuality = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem NanConnectivityStatus
        {
            get { return nanConnectivityStatus; }
            set { nanConnectivityStatus = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem NanCommunicationQuality
        {
            get { return nanCommunicationQuality; }
            set { nanCommunicationQuality = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem ConsumerRequestInfomation
        {
            get { return consumerRequestInfomation; }
            set { consumerRequestInfomation = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem CumulativeBillingCount
        {
            get { return cumulativeBillingCount; }
            set { cumulativeBillingCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem PowerOnTime
        {
            get { return powerOnTime; }
            set { powerOnTime = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem RestartCount
        {
            get { return restartCount; }
            set { restartCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem PowerOffCount
        {
            get { return powerOffCount; }
            set { powerOffCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem TransformerRatioVoltageDen
        {
            get { return transformerRatioVoltageDen; }
            set { transformerRatioVoltageDen = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem TransformerRatioCurrentDen
        {
            get { return transformerRatioCurrentDen; }
            set { transformerRatioCurrentDen = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem TransformerRatioVoltageNum
        {
            get { return transformerRatioVoltageNum; }
            set { transformerRatioVoltageNum = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem TransformerRatioCurrentNum
        {
            get { return transformerRatioCurrentNum; }
            set { transformerRatioCurrentNum = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem MeterPhaseType
        {
            get { return meterPhaseType; }
            set { meterPhaseType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem MeterModel
        {
            get { return meterModel; }
            set { meterModel = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem SppaSerialNumber
        {
            get { return sppaSerialNumber; }
            set { sppaSerialNumber = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem ManufacturerSerialNumber
        {
            get { return manufacturerSerialNumber; }
            set { manufacturerSerialNumber = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DataItem SerialNumber
        {
            get { return meterSerialNumber; }
            set { meterSerialNumber = value; }
        }

        /// <summary>
        /// Rebuilds the list of 39 items in a fixed order, and ReadParametersWithList reads them in
        /// that order. Calling it again does not add duplicates, because the list is cleared first.
        /// Items left out include the pulse constant, the reversal, magnetic and phase-sequence
        /// items, the display and output-pulse timings, and ModbusAddress.
        /// </summary>
        private void FillParametersList()
        {
            // Creates the list on first use. This covers the parameterless-constructor path, where
            // the field starts out null.
            if (parameterList == null)
                parameterList = new List<DataItem>();

            // Clearing the list keeps the same List object. Any reference taken earlier from
            // ParameterList sees the new contents.
            parameterList.Clear();
            parameterList.Add(dateTime);
            parameterList.Add(logicalDeviceName);
            parameterList.Add(meterSerialNumber);
            parameterList.Add(manufacturerSerialNumber);
            parameterList.Add(sppaSerialNumber);
            parameterList.Add(meterModel);
            parameterList.Add(paymentType);
            parameterList.Add(firmwareVersion);
            parameterList.Add(meterPhaseType);
            parameterList.Add(transformerRatioCurrentNum);
            parameterList.Add(transformerRatioVoltageNum);
            parameterList.Add(transformerRatioCurrentDen);
            parameterList.Add(transformerRatioVoltageDen);
            parameterList.Add(powerOffCount);
            parameterList.Add(restartCount);
            parameterList.Add(powerOnTime);
            // ParameterList returns the same field as parameterList, so this call and the other
            // capitalised ones add to the same list.
            ParameterList.Add(cumulativeBillingCount);
            parameterList.Add(consumerRequestInfomation);
            parameterList.Add(nanCommunicationQuality);
            parameterList.Add(nanConnectivityStatus);
            parameterList.Add(hanCommunicationQuality);
            parameterList.Add(hanConnectivityStatus);
            parameterList.Add(wanCommunicationQuality);
            parameterList.Add(wanConnectivityStatus);
            parameterList.Add(totalProgramCount);
            parameterList.Add(lastProgramDateTime);
            ParameterList.Add(lastBillingDateTime);
            parameterList.Add(underVoltageThreshold);
            parameterList.Add(overVoltageThreshold);
            parameterList.Add(missingVoltageThreshold);
            parameterList.Add(underVoltagePersistenceTime);
            parameterList.Add(overVoltagePersistenceTime);
            parameterList.Add(missingVoltagePersistenceTime);
            parameterList.Add(exportEnergySetting);
            parameterList.Add(BiDirectionEnergySetting);
            parameterList.Add(demandPeriod);
            parameterList.Add(billingDate);
            parameterList.Add(meterProgramTariffName);
            // meterElectronicPulseOutType comes last; meterElectronicPulseConstant, declared just
            // before it, is not added.
            ParameterList.Add(meterElectronicPulseOutType);
            
        }

        /// <summary>
        /// Reads every ParameterList item in list order. It returns true even when dlmsOper is
        /// null, in which case nothing is read. If any Read throws, the loop stops at that item,
        /// later items keep their previous Result, and the method returns false.
        /// </summary>
        internal bool ReadParametersWithList(DLMSOperator dlmsOper)
        {
            try
            {
                // Rebuilding first restores the full set of field items, even if ParameterList was
                // replaced by deserialization or an external setter.
                FillParametersList();
                if (dlmsOper != null)
                {
                    foreach (DataItem item in parameterList)
                    {
                        // The second argument is true for every read call in this class.
                        item.Read(dlmsOper, true);
                    }
                }
               return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads 24 identity, counter and link-status items one by one, through the properties
        /// rather than the list. It leaves out dateTime, logicalDeviceName, paymentType and all
        /// programmable items. A null operator reads nothing, and exceptions from Read are not
        /// caught here.
        /// </summary>
        internal void ReadParameters(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                ManufacturerSerialNumber.Read(dlmsOper, true);
                SerialNumber.Read(dlmsOper, true);
                SppaSerialNumber.Read(dlmsOper, true);
                MeterModel.Read(dlmsOper, true);
                FirmwareVersion.Read(dlmsOper, true);
                MeterPhaseType.Read(dlmsOper, true);
                // The order here is current numerator, current denominator, voltage numerator,
                // voltage denominator. ParameterList uses current num, voltage num, current den,
                // voltage den instead.
                TransformerRatioCurrentNum.Read(dlmsOper, true);
                TransformerRatioCurrentDen.Read(dlmsOper, true);
                TransformerRatioVoltageNum.Read(dlmsOper, true);
                TransformerRatioVoltageDen.Read(dlmsOper, true);
                PowerOffCount.Read(dlmsOper, true);
                RestartCount.Read(dlmsOper, true);
                PowerOnTime.Read(dlmsOper, true);
                CumulativeBillingCount.Read(dlmsOper, true);
                ConsumerRequestInfomation.Read(dlmsOper, true);
                NanCommunicationQuality.Read(dlmsOper, true);
                NanConnectivityStatus.Read(dlmsOper, true);
                HanCommunicationQuality.Read(dlmsOper, true);
                HanConnectivityStatus.Read(dlmsOper, true);
                WanCommunicationQuality.Read(dlmsOper, true);
                WanConnectivityStatus.Read(dlmsOper, true);
                TotalProgramCount.Read(dlmsOper, true);
                LastProgramDateTime.Read(dlmsOper, true);
                LastBillingDateTime.Read(dlmsOper, true);
            }
        }
        /// <summary>
        /// Reads only the under- and over-voltage thresholds. The remaining programmable items have
        /// setters but no read here.
        /// </summary>
        internal void ReadProgrammableParam(DLMSOperator dlmsOper)
        {
                underVoltageThreshold.Read(dlmsOper, true);
                overVoltageThreshold.Read(dlmsOper, true);
        }
        /// <summary>
        /// Fetches the register through Global.GetOBISValue and stores whatever text it returns.
        /// Nothing happens when dlmsOper is null, so AlarmRegister keeps its old text.
        /// </summary>
        internal void ReadAlarmRegister(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                AlarmRegister = Global.GetOBISValue(dlmsOper, "0.0.97.98.0.255", "1", (byte)2);
            }
        }
        /// <summary>
        /// Same pattern as ReadAlarmRegister, on the alarm filter object at 0.0.97.98.10.255.
        /// </summary>
        internal void ReadAlarmFilterRegister(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                AlarmFilterRegister = Global.GetOBISValue(dlmsOper, "0.0.97.98.10.255", "1", (byte)2);
            }
        }
            
        /// <summary>
        /// Same pattern for the event filter register. The result goes to EventFilterRegister.
        /// </summary>
        internal void ReadEventFilterRegister(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                EventFilterRegister = Global.GetOBISValue(dlmsOper, "0.0.96.11.130.255", "1", (byte)2);
            }
        }

        /// <summary>
        /// Writes a 32-bit unsigned value to the alarm register. It returns false when dlmsOper is
        /// null or SetRequest fails, and AlarmRegister is then left unchanged.
        /// </summary>
        internal bool SetAlarmRegister(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                // The ClassData object belongs to the operator and is shared by every ClassData
                // setter. That is why all four properties are assigned before SetRequest each
                // time, so no OBIS code, attribute or type from an earlier call reaches this
                // request.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.97.98.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    // For example, writing 4096 successfully leaves AlarmRegister as "4096". The
                    // stored text is the requested value, not a value read back from the meter.
                    this.AlarmRegister = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Mirrors SetAlarmRegister for the alarm filter object. The success and failure handling
        /// is the same.
        /// </summary>
        internal bool SetAlarmFilterRegister(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.97.98.10.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.AlarmFilterRegister = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Mirrors SetAlarmRegister for the event filter object. Only a successful SetRequest
        /// updates EventFilterRegister.
        /// </summary>
        internal bool SetEventFilterRegister(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.11.130.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.EventFilterRegister = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Register-class writes use ClassRegister in the same four-step way as the ClassData
        /// setters. The value goes out as Float32, and on success underVoltageThreshold.Result is
        /// set from it.
        /// </summary>
        internal bool SetUnderVoltageThreshold(DLMSOperator dlmsOper, Single value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.12.31.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.Float32;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    // Single.ToString follows the current culture. For example, 90.5 becomes
                    // "90.5" or "90,5", depending on the machine's settings.
                    this.underVoltageThreshold.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Writes meterElectronicPulseConstant as LongUnsigned through ClassData. The parameter is
        /// UInt64, and the unchanged value is placed in Value.
        /// </summary>
        internal bool SetPlusConst(DLMSOperator dlmsOper, UInt64 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("1.0.0.3.3.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.meterElectronicPulseConstant.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Same as SetUnderVoltageThreshold, for the over-voltage threshold object.
        /// </summary>
        internal bool SetOverVoltageThreshold(DLMSOperator dlmsOper, Single value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.12.35.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.Float32;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.overVoltageThreshold.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same as SetUnderVoltageThreshold, for the missing-voltage threshold object.
        /// </summary>
        internal bool SetMissingVoltageThreshold(DLMSOperator dlmsOper, Single value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.12.39.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.Float32;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.missingVoltageThreshold.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Persistence times go out as LongUnsigned through ClassRegister. On success the decimal
        /// text of the UInt32 is stored, so 30 becomes "30".
        /// </summary>
        internal bool SetUnderVoltagePersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.12.43.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.underVoltagePersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same pattern as SetUnderVoltagePersistenceTime, for the over-voltage persistence object.
        /// </summary>
        internal bool SetOverVoltagePersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.12.44.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.overVoltagePersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same pattern as SetUnderVoltagePersistenceTime, for the missing-voltage persistence
        /// object.
        /// </summary>
        internal bool SetMissingVoltagePersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.12.45.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.missingVoltagePersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Sends the UInt32 through ClassData with type VisibleString. On success
        /// exportEnergySetting.Result becomes the decimal text of the value.
        /// </summary>
        internal bool SetExportEnergySetting(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("1.65.94.65.11.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.VisibleString;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.exportEnergySetting.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Delegates the write to DataItem.Set with false as the third argument and returns its
        /// outcome. Unlike the ClassData and ClassRegister setters, this method assigns no Result
        /// itself.
        /// </summary>
        internal bool SetBiDirectionEnergySetting(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                if (BiDirectionEnergySetting.Set(dlmsOper, value, false))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Display and output-pulse timings go out through ClassRegister as DoubleLongUnsigned, and
        /// the value is then copied into the public item's Result.
        /// </summary>
        internal bool SetDspPageOneTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("0.0.96.8.128.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.DspPageOneTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The only public setter. It returns the result of ModbusAddress.Set, or false when
        /// dlmsOper is null.
        /// </summary>
        public bool SetModbusAddress(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                if (ModbusAddress.Set(dlmsOper, value, false))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Same pattern as SetDspPageOneTime, for display page two.
        /// </summary>
        internal bool SetDspPageTwoTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("0.0.96.8.129.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.DspPageTwoTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Same pattern as SetDspPageOneTime, for display page three.
        /// </summary>
        internal bool SetDspPageThreeTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("0.0.96.8.130.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.DspPageThreeTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Same pattern as SetDspPageOneTime. On success it updates DspReturnButtonTime.
        /// </summary>
        internal bool SetDspReturnButton(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("0.0.96.8.131.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.DspReturnButtonTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Writes demandPeriod as DoubleLongUnsigned through ClassData. On success Result holds the
        /// decimal text, so 15 becomes "15".
        /// </summary>
        internal bool SetDemandPeriod(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("1.0.0.8.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.demandPeriod.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Takes text rather than a number and sends it as VisibleString. On success the same text
        /// becomes billingDate.Result.
        /// </summary>
        internal bool SetBillingDate(DLMSOperator dlmsOper, String value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("1.0.0.8.6.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.VisibleString;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.billingDate.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Sends the text as VisibleString to the object behind meterProgramTariffName, the item
        /// labelled "Scheme No".
        /// </summary>
        internal bool SetMeterProgramTariffName(DLMSOperator dlmsOper, String value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.1.10.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.VisibleString;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.meterProgramTariffName.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Takes a String and places it in ClassRegister.Value with type DoubleLongUnsigned.
        /// IntervalForOutputPulse.Result receives the same text on success.
        /// </summary>
        internal bool SetIntervalForOutputPulse(DLMSOperator dlmsOper, String value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.0.8.128.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.IntervalForOutputPulse.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same pattern as SetIntervalForOutputPulse, for the output pulse width object.
        /// </summary>
        internal bool SetWidthForOutputPulse(DLMSOperator dlmsOper, String value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.0.8.129.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.DoubleLongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.WidthForOutputPulse.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Sends the given text with type Enum through ClassData. On success
        /// meterElectronicPulseOutType.Result receives that text.
        /// </summary>
        internal bool SetElectronicPlusOutType(DLMSOperator dlmsOper, String value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("1.0.0.3.128.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.Enum;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    this.meterElectronicPulseOutType.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Asks the owning meter's monthly billing profile to read its entry count. It returns the
        /// outcome, or false when there is no operator or no owning meter.
        /// </summary>
        internal bool ReadMonthlyCaptureMaxItems(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                if (tallenorMeter != null)
                {  
                        if (tallenorMeter.tallenorMonthlyBillingLoadProfile.ReadProfileEntries(dlmsOper))
                            return true;
                        else
                            return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Assigns ProfileEntries before calling SetProfileEntries, so the profile object keeps the
        /// new value even when the write fails.
        /// </summary>
        internal bool SetMonthlyCaptureMaxItems(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                if (tallenorMeter != null)
                {
                        tallenorMeter.tallenorMonthlyBillingLoadProfile.ProfileEntries = value;
                        if (tallenorMeter.tallenorMonthlyBillingLoadProfile.SetProfileEntries(dlmsOper))
                            return true;
                        else
                            return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Daily counterpart of ReadMonthlyCaptureMaxItems, using tallenorDailyBillingLoadProfile.
        /// </summary>
        internal bool ReadDailyCaptureMaxItems(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                if (tallenorMeter != null)
                {
                        if (tallenorMeter.tallenorDailyBillingLoadProfile.ReadProfileEntries(dlmsOper))
                            return true;
                        else
                            return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Daily counterpart of SetMonthlyCaptureMaxItems. ProfileEntries is assigned first here as
        /// well.
        /// </summary>
        internal bool SetDailyCaptureMaxItems(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                if (tallenorMeter != null)
                {
                        tallenorMeter.tallenorDailyBillingLoadProfile.ProfileEntries = value;
                         if (tallenorMeter.tallenorDailyBillingLoadProfile.SetProfileEntries(dlmsOper))
                             return true;
                         else
                             return false;

                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Float32 write through ClassRegister. On success CurrentReversalThreshold.Result gets the
        /// culture-formatted text of the value.
        /// </summary>
        internal bool SetCurrentReversalThreshold(DLMSOperator dlmsOper, Single value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.96.128.52.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.Float32;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.CurrentReversalThreshold.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;

        }
        /// <summary>
        /// Overload taking Single. A call with a float argument binds here, and a call with a uint
        /// argument binds to the UInt32 overload below. Both target 1.0.96.128.7.255 with type
        /// LongUnsigned and update CurrentReversalPersistenceTime.
        /// </summary>
        internal bool SetCurrentReversalPersistenceTime(DLMSOperator dlmsOper, Single value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.96.128.7.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.CurrentReversalPersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
            
        }
        /// <summary>
        /// Float32 write for the unauthorised export threshold. Only a successful SetRequest
        /// updates UnauthorisedExportOfEnergyThreshold.Result.
        /// </summary>
        internal bool SetUnauthorisedExportOfEnergyThreshold(DLMSOperator dlmsOper, Single value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.96.128.51.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.Float32;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.UnauthorisedExportOfEnergyThreshold.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Single overload. It pairs with the UInt32 version below, and both write 1.0.96.128.5.255
        /// and update UnauthorisedexportofEnergyPersistenceTime.
        /// </summary>
        internal bool SetUnauthorisedExportOfEnergyPersistenceTime(DLMSOperator dlmsOper, Single value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.96.128.5.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.UnauthorisedexportofEnergyPersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// LongUnsigned write through ClassRegister. On success
        /// StrongMagneticFieldActivatedPersistenceTime.Result is set.
        /// </summary>
        internal bool SetStrongMagneticFieldActivatedPersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("0.0.96.128.1.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.StrongMagneticFieldActivatedPersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same pattern as the activated variant above, on 0.0.96.128.2.255.
        /// </summary>
        internal bool SetStrongMagneticFieldDeactivatedPersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("0.0.96.128.2.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.StrongMagneticFieldDeActivatedPersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// UInt32 overload of SetCurrentReversalPersistenceTime. Apart from the parameter type, it
        /// matches the Single version.
        /// </summary>
        internal bool SetCurrentReversalPersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.96.128.7.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.CurrentReversalPersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
         /// <summary>
         /// UInt32 overload of SetUnauthorisedExportOfEnergyPersistenceTime. Its request and result
         /// handling match the Single version.
         /// </summary>
         internal bool SetUnauthorisedExportOfEnergyPersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.96.128.5.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.UnauthorisedexportofEnergyPersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// LongUnsigned write through ClassRegister. On success
        /// WrongPhaseSequencePersistenceTime.Result is set.
        /// </summary>
        internal bool SetWrongPhaseSequencePersistenceTime(DLMSOperator dlmsOper, UInt32 value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = Common.Common.OBISCode2Hex("1.0.96.128.3.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = (byte)2;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.DataType = RegisterType.LongUnsigned;
                dlmsOper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                {
                    this.WrongPhaseSequencePersistenceTime.Result = value.ToString();
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        internal void SetProgrammableParam(DLMSOperator dlmsOper)
        {
        }

        /// <summary>
        /// Reads the current-ratio numerator. It reports success only when Result afterwards
        /// differs from Const.S_ReadNullValue, and a null operator gives false without a read.
        /// </summary>
        internal bool ReadTransformerRatioCurrentNum(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                transformerRatioCurrentNum.Read(dlmsOper, true);
                if (transformerRatioCurrentNum.Result != Const.S_ReadNullValue)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Denominator counterpart of ReadTransformerRatioCurrentNum, with the same success test.
        /// </summary>
        internal bool ReadTransformerRatioCurrentDen(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                transformerRatioCurrentDen.Read(dlmsOper, true);
                if (transformerRatioCurrentDen.Result != Const.S_ReadNullValue)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Delegates to DataItem.Set with false as the third argument and returns its result, or
        /// false for a null operator.
        /// </summary>
        internal bool SetTransformerRatioCurrentNum(DLMSOperator dlmsOper, uint value)
        {
            if (dlmsOper != null)
            {
                return transformerRatioCurrentNum.Set(dlmsOper, value, false);
            }

            return false;
        }

        /// <summary>
        /// Denominator counterpart of SetTransformerRatioCurrentNum.
        /// </summary>
        internal bool SetTransformerRatioCurrentDen(DLMSOperator dlmsOper, uint value)
        {
            if (dlmsOper != null)
            {
                return transformerRatioCurrentDen.Set(dlmsOper, value, false);
            }

            return false;
        }
     
        #endregion

    }

}
