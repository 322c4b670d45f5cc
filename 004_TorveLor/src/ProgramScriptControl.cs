/*
 * Builds an XML script of DLMS/COSEM set requests from a meter-programming form. The user ticks
 * checkboxes to choose which settings to send. CheckedChanged handlers enable the matching inputs
 * and keep linked boxes in step, such as each tariff time with its rate and the activation date
 * with the commit flag. On save, FillCosemPduList copies each ticked input into its preconfigured
 * CosemPduClass field and collects those fields in cosemPduList, and GetScriptElement wraps them
 * in nested elements that Save writes to Script.xml. The capture-object lists filled in the
 * constructor feed the combo boxes and the two load-profile controls when the control loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorveLor.ClassLib;

namespace TorveLor
{
    public partial class ProgramScriptControl : BaseControl
    {
        #region define variant

        /// <summary>
        /// Each PDU field is built once with a fixed logical name, class id, attribute index, data
        /// type and request kind. Only its value changes, through GeneratoValue, each time
        /// FillCosemPduList runs, so the same instance is reused and overwritten on every save.
        /// </summary>
        public CosemPduClass sPPASerialNumber = new CosemPduClass("0.0.96.1.2.255", "1", "2", BLL.TallenorXml.DataType.OctetString, RequestType.rt_SetRequest);
        /// <summary>
        /// Under- and over-voltage thresholds are both declared Int16. Their text comes straight
        /// from the text boxes, whose Leave handlers check the 50–100 and 100–150 formats.
        /// </summary>
        public CosemPduClass underVoltageThreshold = new CosemPduClass("1.0.12.31.0.255", "3", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);
        public CosemPduClass overVoltageThreshold = new CosemPduClass("1.0.12.35.0.255", "3", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);
        /// <summary>
        /// Receives 1 or 0 depending on which of the two radio buttons is checked; Enable is
        /// checked by default in the designer.
        /// </summary>
        public CosemPduClass exportEnergySetting = new CosemPduClass("1.65.94.65.11.255", "1", "2", BLL.TallenorXml.DataType.Unsigned, RequestType.rt_SetRequest);

        /// <summary>
        /// Six scheduled-tariff slots. Time slot n pairs with rate slot n below and with ck_Timen,
        /// dtp_Timen, ck_Raten and ud_Raten on the form, and the handlers keep each pair ticked
        /// together.
        /// </summary>
        public CosemPduClass scheduledTariffTime1 = new CosemPduClass("1.65.0.100.1.255", "1", "2", BLL.TallenorXml.DataType.Time, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffTime2 = new CosemPduClass("1.65.0.100.2.255", "1", "2", BLL.TallenorXml.DataType.Time, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffTime3 = new CosemPduClass("1.65.0.100.3.255", "1", "2", BLL.TallenorXml.DataType.Time, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffTime4 = new CosemPduClass("1.65.0.100.4.255", "1", "2", BLL.TallenorXml.DataType.Time, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffTime5 = new CosemPduClass("1.65.0.100.5.255", "1", "2", BLL.TallenorXml.DataType.Time, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffTime6 = new CosemPduClass("1.65.0.100.6.255", "1", "2", BLL.TallenorXml.DataType.Time, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffRate1 = new CosemPduClass("1.65.0.101.1.255", "1", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffRate2 = new CosemPduClass("1.65.0.101.2.255", "1", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffRate3 = new CosemPduClass("1.65.0.101.3.255", "1", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffRate4 = new CosemPduClass("1.65.0.101.4.255", "1", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffRate5 = new CosemPduClass("1.65.0.101.5.255", "1", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);
        public CosemPduClass scheduledTariffRate6 = new CosemPduClass("1.65.0.101.6.255", "1", "2", BLL.TallenorXml.DataType.Int16, RequestType.rt_SetRequest);

        /// <summary>
        /// The activation date and the commit flag travel together. Ticking the date box also ticks
        /// the commit box and sets its text to 1, so both PDUs are normally added in the same save.
        /// </summary>
        public CosemPduClass scheduledPackageActivationDate = new CosemPduClass("1.65.94.65.24.255", "1", "2", BLL.TallenorXml.DataType.DateTime, RequestType.rt_SetRequest);
        public CosemPduClass commitScheduledPackage = new CosemPduClass("1.65.94.65.25.255", "1", "2", BLL.TallenorXml.DataType.Unsigned, RequestType.rt_SetRequest);
        /// <summary>
        /// The period PDU and the capture-object PDU of each load profile share one logical name
        /// and class id. They differ only in attribute index: 4 carries the period in seconds and 3
        /// carries the list of captured objects.
        /// </summary>
        public CosemPduClass energyLoadProfilePeriod = new CosemPduClass("1.0.99.1.0.255", "7", "4", BLL.TallenorXml.DataType.UInt32, RequestType.rt_SetRequest);
        public CosemPduClass energyLoadProfileCapObj = new CosemPduClass("1.0.99.1.0.255", "7", "3", BLL.TallenorXml.DataType.CaptureObject, RequestType.rt_SetRequest);
        public CosemPduClass powerLoadProfilePeriod = new CosemPduClass("1.0.99.2.0.255", "7", "4", BLL.TallenorXml.DataType.UInt32, RequestType.rt_SetRequest);
        public CosemPduClass powerLoadProfileCapObj = new CosemPduClass("1.0.99.2.0.255", "7", "3", BLL.TallenorXml.DataType.CaptureObject, RequestType.rt_SetRequest);
        #endregion

        /// <summary>
        /// Field initializers create both capture-object lists before this body runs, so the fill
        /// methods find them non-null. The lists must be filled here, before Load, because the Load
        /// handler copies them into the combo boxes and the two UcLoadProfile controls.
        /// </summary>
        public ProgramScriptControl()
        {
            InitializeComponent();
            FillEnergyLoadProfileCapObjList();
            FillPowerLoadProfileCapObjList();
        }

        #region property
        /// <summary>
        /// energyLoadProfileCapObjList
        /// </summary>
        public List<CaptureObjInf> energyLoadProfileCapObjList = new List<CaptureObjInf>();

        /// <summary>
        /// powerLoadProfileCapObjList
        /// </summary>
        public List<CaptureObjInf> powerLoadProfileCapObjList = new List<CaptureObjInf>();

        /// <summary>
        /// cosemPduList
        /// </summary>
        public List<CosemPduClass> cosemPduList = new List<CosemPduClass>();

        #endregion

        #region Method
        /// <summary>
        /// FillEnergyLoadProfileCapObjList
        /// </summary>
        private void FillEnergyLoadProfileCapObjList()
        {
            // Adds eleven entries in a fixed order, which is also the order the combo boxes and
            // the energy load-profile control show them in. Each entry pairs a display name with a
            // capture object given by class id, attribute index and a twelve-digit hex logical
            // name. Calling this twice would append a second copy, since nothing clears the list.
            if (energyLoadProfileCapObjList != null)
            {
                CaptureObjInf captureobj = new CaptureObjInf();
                captureobj.Name = "Time Stamp";
                captureobj.capObj = new Melsazo.DLMS.CaptureObject() { ClassId = 8, AttributeIndex = 2, OBIS = "0000010000FF" };
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Consumption Active Energy - Wh - Import";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100011D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Consumption Active Energy - Wh - Export";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100021D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "ConsumptionReactive Energy-Varh –Import";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100031D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Consumption Reactive Energy-Varh –Export";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100041D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Consumption Reactive (Q1) Energy - varh - Import";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100051D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Consumption Reactive (Q2) Energy - varh - Import";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100061D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Consumption Reactive (Q3) Energy - varh - Export";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100071D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Consumption Reactive (Q4) Energy - varh - Export";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100081D00FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Status";
                captureobj.capObj.ClassId = 1;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0000600A01FF";
                energyLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Sequence Number";
                captureobj.capObj.ClassId = 1;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0000600A05FF";
                energyLoadProfileCapObjList.Add(captureobj);
            }
        }

        /// <summary>
        /// FillPowerLoadProfileCapObjList
        /// </summary>
        private void FillPowerLoadProfileCapObjList()
        {
            // Builds fourteen entries in the same shape as the energy list, matching the fourteen
            // cb_PowerCapObj slots filled on Load. The Status and Sequence Number entries use
            // logical names different from their energy counterparts, so the two profiles capture
            // separate objects for them.
            if (powerLoadProfileCapObjList != null)
            {
                CaptureObjInf captureobj = new CaptureObjInf();
                captureobj.Name = "Time Stamp";
                captureobj.capObj.ClassId = 8;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0000010000FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Min Active Power - kW";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100010300FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Min Reactive Power - kVAr";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100030300FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Average Active Power - kW";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100010400FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Average Reactive Power - kVAr";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100030400FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Max Active Power - kW";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100010600FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Max Reactive Power - kVAr";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100030600FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Instantaneous Active Power - kW";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100010700FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Instantaneous Reactive Power - kVAr";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100030700FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Instantaneous Voltage L1";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100200700FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Instantaneous Voltage L2";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100340700FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Signed Instantaneous Voltage L3";
                captureobj.capObj.ClassId = 3;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0100480700FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Status";
                captureobj.capObj.ClassId = 1;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0000600A02FF";
                powerLoadProfileCapObjList.Add(captureobj);

                captureobj = new CaptureObjInf();
                captureobj.Name = "Sequence Number";
                captureobj.capObj.ClassId = 1;
                captureobj.capObj.AttributeIndex = 2;
                captureobj.capObj.OBIS = "0000600A06FF";
                powerLoadProfileCapObjList.Add(captureobj);
            }
        }

        /// <summary>
        /// GetScriptElement
        /// </summary>
        public System.Xml.XmlElement GetScriptElement(System.Xml.XmlDocument xmlDoc)
        {
            // Rebuilds cosemPduList from the current form state first, so the script reflects what
            // is ticked at the moment of the call. The result is ProgramScript > DLMSCOSEM >
            // DlmsDeviceOperations, with one child per PDU in list order. For example, with only
            // the two voltage thresholds ticked, Length is 2 and there are two children. Returns
            // null when xmlDoc is null or GetRootElement returns null.
            if (xmlDoc != null && cosemPduList != null)
            {
                FillCosemPduList();
                System.Xml.XmlElement root = GetRootElement(xmlDoc);
                if (root != null)
                {
                    System.Xml.XmlElement scriptElem = xmlDoc.CreateElement("DLMSCOSEM");
                    System.Xml.XmlElement scriptChild = xmlDoc.CreateElement("DlmsDeviceOperations");

                    System.Xml.XmlAttribute att = xmlDoc.CreateAttribute("Length");
                    // Length is read after FillCosemPduList, so it always equals the number of
                    // children appended in the loop below.
                    att.Value = cosemPduList.Count.ToString();
                    scriptChild.SetAttributeNode(att);

                    foreach (ClassLib.CosemPduClass cosempdu in cosemPduList)
                    {
                        // Each PDU serialises itself against the same document, so the element can
                        // be appended here without importing it.
                        System.Xml.XmlElement cosempduElem = cosempdu.GetCosemPduXmlElement(xmlDoc);
                        scriptChild.AppendChild(cosempduElem);
                    }

                    scriptElem.AppendChild(scriptChild);
                    root.AppendChild(scriptElem);
                    // The returned element is created by xmlDoc but not yet attached to it; the
                    // caller decides where it goes, as Save does under DeviceScript.
                    return root;
                }
            }

            return null;
        }

        /// <summary>
        /// GetRootElement
        /// </summary>
        protected virtual System.Xml.XmlElement GetRootElement(System.Xml.XmlDocument xmlDoc)
        {
            // Virtual so a derived control can return a different root. The DLMSCOSEM subtree is
            // appended under whatever element it returns, and null here makes GetScriptElement
            // return null.
            if (xmlDoc != null)
            {
                return xmlDoc.CreateElement("ProgramScript");
            }

            return null;
        }

        private void tb_UnderVoltageThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by the threshold text boxes and both period text boxes in the designer.
            // Digits, backspace (char code 8), minus and period pass through, and any other typed
            // key is swallowed by setting Handled. The full format of the thresholds is checked
            // only when focus leaves the box.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// FillCosemPduList
        /// </summary>
        public void FillCosemPduList()
        {
            if (cosemPduList != null)
            {
                // Clearing first lets this run repeatedly without duplicate entries. PDUs are then
                // added in the fixed order of the checks below, not in the order the user ticked
                // them.
                cosemPduList.Clear();

                if (ck_SPPASerialNumber.Checked)
                {
                    sPPASerialNumber.GeneratoValue(this.tb_SPPASerialNumber.Text);
                    cosemPduList.Add(sPPASerialNumber);
                }

                if (ck_UnderVoltageThreshold.Checked)
                {
                    underVoltageThreshold.GeneratoValue(this.tb_UnderVoltageThreshold.Text);
                    cosemPduList.Add(underVoltageThreshold);
                }

                if (ck_OverVoltageThreshold.Checked)
                {
                    overVoltageThreshold.GeneratoValue(this.tb_OverVoltageThreshold.Text);
                    cosemPduList.Add(overVoltageThreshold);
                }

                if (ck_ExportEnergySetting.Checked)
                {
                    // Enable maps to 1 and Disable to 0. The two radio buttons share panel4, so
                    // exactly one is checked.
                    exportEnergySetting.GeneratoValue((rb_ExportEnergySettingEnable.Checked)?"1":"0");
                    cosemPduList.Add(exportEnergySetting);
                }

                if (ck_Time1.Checked)
                {
                    // The picker's hour, minute and second become strings, with 0 as the fourth
                    // argument. For example, 07:30 gives 7, 30, 0, 0. The date part of the picker
                    // is ignored, and seconds are 0 unless set in code, because the picker shows
                    // only hours and minutes.
                    scheduledTariffTime1.GeneratoValue(new Melsazo.DLMS.CustomTime(dtp_Time1.Value.Hour.ToString(), dtp_Time1.Value.Minute.ToString(), dtp_Time1.Value.Second.ToString(), "0"));
                    cosemPduList.Add(scheduledTariffTime1);
                }

                if (ck_Time2.Checked)
                {
                    scheduledTariffTime2.GeneratoValue(new Melsazo.DLMS.CustomTime(dtp_Time2.Value.Hour.ToString(), dtp_Time2.Value.Minute.ToString(), dtp_Time2.Value.Second.ToString(), "0"));
                    cosemPduList.Add(scheduledTariffTime2);
                }

                if (ck_Time3.Checked)
                {
                    scheduledTariffTime3.GeneratoValue(new Melsazo.DLMS.CustomTime(dtp_Time3.Value.Hour.ToString(), dtp_Time3.Value.Minute.ToString(), dtp_Time3.Value.Second.ToString(), "0"));
                    cosemPduList.Add(scheduledTariffTime3);
                }

                if (ck_Time4.Checked)
                {
                    scheduledTariffTime4.GeneratoValue(new Melsazo.DLMS.CustomTime(dtp_Time4.Value.Hour.ToString(), dtp_Time4.Value.Minute.ToString(), dtp_Time4.Value.Second.ToString(), "0"));
                    cosemPduList.Add(scheduledTariffTime4);
                }

                if (ck_Time5.Checked)
                {
                    scheduledTariffTime5.GeneratoValue(new Melsazo.DLMS.CustomTime(dtp_Time5.Value.Hour.ToString(), dtp_Time5.Value.Minute.ToString(), dtp_Time5.Value.Second.ToString(), "0"));
                    cosemPduList.Add(scheduledTariffTime5);
                }

                if (ck_Time6.Checked)
                {
                    scheduledTariffTime6.GeneratoValue(new Melsazo.DLMS.CustomTime(dtp_Time6.Value.Hour.ToString(), dtp_Time6.Value.Minute.ToString(), dtp_Time6.Value.Second.ToString(), "0"));
                    cosemPduList.Add(scheduledTariffTime6);
                }

                if (ck_Rate1.Checked)
                {
                    // The NumericUpDown value is a decimal turned into a string with the current
                    // culture, so its decimal separator follows that culture.
                    scheduledTariffRate1.GeneratoValue(ud_Rate1.Value.ToString());
                    cosemPduList.Add(scheduledTariffRate1);
                }

                if (ck_Rate2.Checked)
                {
                    scheduledTariffRate2.GeneratoValue(ud_Rate2.Value.ToString());
                    cosemPduList.Add(scheduledTariffRate2);
                }

                if (ck_Rate3.Checked)
                {
                    scheduledTariffRate3.GeneratoValue(ud_Rate3.Value.ToString());
                    cosemPduList.Add(scheduledTariffRate3);
                }

                if (ck_Rate4.Checked)
                {
                    scheduledTariffRate4.GeneratoValue(ud_Rate4.Value.ToString());
                    cosemPduList.Add(scheduledTariffRate4);
                }

                if (ck_Rate5.Checked)
                {
                    scheduledTariffRate5.GeneratoValue(ud_Rate5.Value.ToString());
                    cosemPduList.Add(scheduledTariffRate5);
                }

                if (ck_Rate6.Checked)
                {
                    scheduledTariffRate6.GeneratoValue(ud_Rate6.Value.ToString());
                    cosemPduList.Add(scheduledTariffRate6);
                }

                if (ck_ScheduledPackageActivationDate.Checked)
                {
                    // Year, month and day come from dtp_ActDate, and hour and minute from
                    // dtp_ActTime, with a fixed FF as the fourth argument and 0 seconds. For
                    // example, a time of 08:15 gives year, month, day, FF, 8, 15, 0.
                    scheduledPackageActivationDate.GeneratoValue(new Melsazo.DLMS.CustomDateTime(dtp_ActDate.Value.Year.ToString(), dtp_ActDate.Value.Month.ToString(), dtp_ActDate.Value.Day.ToString(), "FF", dtp_ActTime.Value.Hour.ToString(), dtp_ActTime.Value.Minute.ToString(), "0"));
                    cosemPduList.Add(scheduledPackageActivationDate);
                }

                if (ck_CommitScheduledPackage.Checked)
                {
                    // The text is 1 whenever this box is ticked, because
                    // ck_ScheduledPackageActivationDate_CheckedChanged sets the two together.
                    commitScheduledPackage.GeneratoValue(tb_CommitScheduledPackage.Text);
                    cosemPduList.Add(commitScheduledPackage);
                }

                if (uc_EnergyLoadProfile.ckb_loadProfilePeriod.Checked)
                {
                    // The load-profile settings are read from the UcLoadProfile controls. Their
                    // combo holds minutes, converted here to seconds: selecting 15 sends 900.
                    // SetEnergyLoadProfile selects the first entry on Load, so SelectedItem is set
                    // when this runs.
                    energyLoadProfilePeriod.GeneratoValue((Convert.ToInt32(uc_EnergyLoadProfile.cb_ProfilePeriod.SelectedItem.ToString()) * 60).ToString());
                    cosemPduList.Add(energyLoadProfilePeriod);
                }

                if (uc_EnergyLoadProfile.ckb_LoadProfileParameter.Checked)
                {
                    // Collects the capture object stored in the Tag of each selected list-view
                    // item, in list-view order, and skips items without a Tag. If the list view is
                    // empty, no capture-object PDU is added even though the box is ticked.
                    List<Melsazo.DLMS.CaptureObject> list = new List<Melsazo.DLMS.CaptureObject>();
                    if (uc_EnergyLoadProfile.lv_SelectedCaptureObjects.Items.Count > 0)
                    {
                        for (int i = 0; i < uc_EnergyLoadProfile.lv_SelectedCaptureObjects.Items.Count; i++)
                        {
                            ListViewItem item = uc_EnergyLoadProfile.lv_SelectedCaptureObjects.Items[i];
                            if (item != null && item.Tag != null)
                            {
                                CaptureObjInf capOBJ = (CaptureObjInf)item.Tag;
                                list.Add(capOBJ.capObj);
                            }
                        }
                        energyLoadProfileCapObj.GeneratoValue(list);
                        cosemPduList.Add(energyLoadProfileCapObj);
                    }
                }

                if (uc_PowerLoadProfile.ckb_loadProfilePeriod.Checked)
                {
                    // Same minutes-to-seconds conversion as the energy profile: selecting 60 sends
                    // 3600.
                    powerLoadProfilePeriod.GeneratoValue((Convert.ToInt32(uc_PowerLoadProfile.cb_ProfilePeriod.SelectedItem.ToString()) * 60).ToString());
                    cosemPduList.Add(powerLoadProfilePeriod);
                }

                if (uc_PowerLoadProfile.ckb_LoadProfileParameter.Checked)
                {
                    // Same as the energy case. The order of the selected list view becomes the
                    // order of the list passed to GeneratoValue.
                    List<Melsazo.DLMS.CaptureObject> list = new List<Melsazo.DLMS.CaptureObject>();
                    if (uc_PowerLoadProfile.lv_SelectedCaptureObjects.Items.Count > 0)
                    {
                        for (int i = 0; i < uc_PowerLoadProfile.lv_SelectedCaptureObjects.Items.Count; i++)
                        {
                            ListViewItem item = uc_PowerLoadProfile.lv_SelectedCaptureObjects.Items[i];
                            if (item != null && item.Tag != null)
                            {
                                CaptureObjInf capOBJ = (CaptureObjInf)item.Tag;
                                list.Add(capOBJ.capObj);
                            }
                        }
                        powerLoadProfileCapObj.GeneratoValue(list);
                        cosemPduList.Add(powerLoadProfileCapObj);
                    }
                }
            }
        }

        /// <summary>
        /// Save
        /// </summary>
        public void Save()
        {
            // Produces DeviceScript > ProgramScript > DLMSCOSEM > DlmsDeviceOperations and writes
            // it to Script.xml in the application base directory. XmlDocument.Save replaces an
            // existing file of that name. BaseDirectory ends with a path separator, so the file
            // name is appended directly.
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = GetScriptElement(xmlDoc);
            System.Xml.XmlElement rootElem = xmlDoc.CreateElement("DeviceScript");
            System.Xml.XmlNode rootNode = xmlDoc.AppendChild(rootElem);
            rootNode.AppendChild(root);
            xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory+"Script.xml");
        }
        #endregion

        #region Event
        private void btn_Save_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void ProgramScriptControl_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has filled both capture-object lists, so the combos and
            // the load-profile controls receive the full lists. The Set calls also make sure each
            // period combo has its minute choices and select the first one, which FillCosemPduList
            // depends on when it reads SelectedItem.
            FillEnergyLoadProfileCapObjCombox();
            FillPowerLoadProfileCapObjCombox();
            SetEnergyLoadProfile();
            SetPowerLoadProfile();
        }

        /// <summary>
        /// FillPowerLoadProfileCapObjCombox
        /// </summary>
        private void FillPowerLoadProfileCapObjCombox()
        {
            // The bound 15 covers slots 1 to 14, one per cb_PowerCapObj combo in the panel. A name
            // that is not found returns null from the Controls indexer and is skipped.
            for (int i = 1; i < 15; i++)
            {
                ComboBox cb = (ComboBox)this.pnl_PowerLoadProfile.Controls["cb_PowerCapObj" + i.ToString()];
                if (cb != null)
                {
                    FillCapObjCombox(cb, this.powerLoadProfileCapObjList);
                }
            }
        }

        /// <summary>
        /// FillEnergyLoadProfileCapObjCombox
        /// </summary>
        private void FillEnergyLoadProfileCapObjCombox()
        {
            // Slots 1 to 11 match the eleven cb_EnergyCapObj combos in pnl_EnergyLoadProfile.
            for (int i = 1; i < 12; i++)
            {
                ComboBox cb = (ComboBox)this.pnl_EnergyLoadProfile.Controls["cb_EnergyCapObj" + i.ToString()];
                if (cb != null)
                {
                    FillCapObjCombox(cb, this.energyLoadProfileCapObjList);
                }
            }
        }

        private void FillCapObjCombox(ComboBox cb, List<CaptureObjInf> List)
        {
            if (cb != null && List!=null)
            {
                // Clears before adding, so a repeated fill does not duplicate entries. The items
                // are the CaptureObjInf objects themselves, shared with the source list, so each
                // combo shows their string form and a selection hands back the same object.
                cb.Items.Clear();
                foreach (CaptureObjInf capObj in List)
                {
                    cb.Items.Add(capObj);
                }
            }
        }

        private void ck_EnergyCapObj1_CheckedChanged(object sender, EventArgs e)
        {
            // Every ck_EnergyCapObj checkbox is wired to this handler. Its Tag string holds the
            // slot number, so ck_EnergyCapObj7 with Tag 7 drives cb_EnergyCapObj7. Ticking enables
            // the combo and selects its first entry if none is selected yet. Unticking only
            // disables the combo and keeps its selection.
            CheckBox ck = (CheckBox)sender;
            int slot = Convert.ToInt32(ck.Tag);

            ComboBox cb = (ComboBox)this.pnl_EnergyLoadProfile.Controls["cb_EnergyCapObj" + slot.ToString()];
            if (cb != null)
            {
                cb.Enabled = ck.Checked;
                if (ck.Checked && cb.Items.Count > 0 && cb.SelectedIndex == -1)
                {
                    cb.SelectedIndex = 0;
                }
            }
        }

        private void ck_PowerCapObj1_CheckedChanged(object sender, EventArgs e)
        {
            // Same slot lookup for the power panel: Tags 1 to 14 select cb_PowerCapObj1 to
            // cb_PowerCapObj14.
            CheckBox ck = (CheckBox)sender;
            int slot = Convert.ToInt32(ck.Tag);

            ComboBox cb = (ComboBox)this.pnl_PowerLoadProfile.Controls["cb_PowerCapObj" + slot.ToString()];
            if (cb != null)
            {
                cb.Enabled = ck.Checked;
                if (ck.Checked && cb.Items.Count > 0 && cb.SelectedIndex == -1)
                {
                    cb.SelectedIndex = 0;
                }
            }
        }

        private void ck_EnergyLoadProfileParameter_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the parameter box enables all eleven slot checkboxes. Unticking disables
            // them but leaves their checked state and their combos as they were.
            for (int i = 1; i < 12; i++)
            {
                CheckBox ck = this.pnl_EnergyLoadProfile.Controls["ck_EnergyCapObj" + i.ToString()] as CheckBox;
                if (ck != null)
                {
                    ck.Enabled = this.ck_EnergyLoadProfileParameter.Checked;
                }
            }
        }

        private void ck_PowerLoadProfileParameter_CheckedChanged(object sender, EventArgs e)
        {
            // Same for the fourteen power slots, keyed on ck_PowerLoadProfileParameter.
            for (int i = 1; i < 15; i++)
            {
                CheckBox ck = this.pnl_PowerLoadProfile.Controls["ck_PowerCapObj" + i.ToString()] as CheckBox;
                if (ck != null)
                {
                    ck.Enabled = this.ck_PowerLoadProfileParameter.Checked;
                }
            }
        }

        /// <summary>
        /// CheckValid
        /// </summary>
        public bool CheckValid()
        {
            // Checks only that each ticked field has a value and stops at the first empty one,
            // showing a message that names its checkbox. Format checks are done separately by the
            // Leave handlers. Returns true when no ticked field is empty.
            if (ck_SPPASerialNumber.Checked)
            {
                if (string.IsNullOrEmpty(tb_SPPASerialNumber.Text))
                {
                    MessageBox.Show("Please fill " + ck_SPPASerialNumber.Text);
                    return false;
                }
            }

            if (ck_UnderVoltageThreshold.Checked)
            {
                if (string.IsNullOrEmpty(tb_UnderVoltageThreshold.Text))
                {
                    MessageBox.Show("Please fill " + ck_UnderVoltageThreshold.Text);
                    return false;
                }
            }

            if (ck_OverVoltageThreshold.Checked)
            {
                if (string.IsNullOrEmpty(tb_OverVoltageThreshold.Text))
                {
                    MessageBox.Show("Please fill " + ck_OverVoltageThreshold.Text);
                    return false;
                }
            }

            if (ck_CommitScheduledPackage.Checked)
            {
                if (string.IsNullOrEmpty(tb_CommitScheduledPackage.Text))
                {
                    MessageBox.Show("Please fill " + ck_CommitScheduledPackage.Text);
                    return false;
                }
            }

            if (ck_EnergyLoadProfilePeriod.Checked)
            {
                // The energy period is taken from cb_energyProfilePeriod; its CheckedChanged
                // handler selects the first entry whenever the combo is enabled.
                if (string.IsNullOrEmpty(cb_energyProfilePeriod.SelectedItem.ToString()))
                {
                    MessageBox.Show("Please fill " + ck_EnergyLoadProfilePeriod.Text);
                    return false;
                }
            }

            if (ck_PowerLoadProfilePeriod.Checked)
            {
                if (string.IsNullOrEmpty(tb_PowerLoadProfilePeriod.Text))
                {
                    MessageBox.Show("Please fill " + ck_PowerLoadProfilePeriod.Text);
                    return false;
                }
            }
            return true;
        }

        private bool ValidateDada(string value, System.Text.RegularExpressions.Regex regex)
        {
            // Null or empty text fails just like a regex mismatch. Either way the user sees the
            // same message and the method returns false.
            if (!string.IsNullOrEmpty(value) && regex.IsMatch(value))
            {
                return true;
            }
            MessageBox.Show("Please fill a right number");
            return false;
        }

        private void tb_UnderVoltageThreshold_Leave(object sender, EventArgs e)
        {
            // Accepts 50 to 99 with an optional fraction, or exactly 100. For example, 75.5 and
            // 100 pass, while 49 and 100.0 fail. Surrounding spaces are trimmed before matching.
            ValidateDada(this.tb_UnderVoltageThreshold.Text.Trim(), new System.Text.RegularExpressions.Regex(@"^([5-9]\d\.\d+|[5-9]\d|100)$"));
        }

        private void tb_OverVoltageThreshold_Leave(object sender, EventArgs e)
        {
            // Accepts 100 to 149 with an optional fraction, or exactly 150. For example, 120.25
            // and 150 pass, while 99 and 150.5 fail.
            ValidateDada(this.tb_OverVoltageThreshold.Text.Trim(), new System.Text.RegularExpressions.Regex(@"^(1[0-4]\d\.\d+|1[0-4]\d|150)$"));
        }

        private void ck_SPPASerialNumber_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnabledStatus(ck_SPPASerialNumber, tb_SPPASerialNumber);
        }

        private void tb_SPPASerialNumber_Leave(object sender, EventArgs e)
        {
            // Requires one or more ASCII letters or digits; the designer also limits the box to
            // nine characters.
            ValidateDada(this.tb_SPPASerialNumber.Text.Trim(), new System.Text.RegularExpressions.Regex("^[A-Za-z0-9]+$"));
        }

        private void ChangeEnabledStatus(CheckBox source, Control target)
        {
            // The target's Enabled follows the source's Checked. The target's value is left as it
            // is, so unticking keeps whatever was typed.
            if (!source.Checked)
            {
                target.Enabled = false;
            }
            else
            {
                target.Enabled = true;
            }
        }

        private void ChangeEnabledStatus(CheckBox source, CheckBox ckbTar, Control tar1, Control tar2)
        {
            // Ticking a time also ticks its rate and enables the rate checkbox, time picker and
            // rate box; unticking clears and disables all three. Setting ckbTar.Checked raises the
            // rate's CheckedChanged, whose handler assigns an equal value, so no further events
            // follow.
            if (!source.Checked)
            {
                ckbTar.Checked = false;
                ckbTar.Enabled = false;
                tar1.Enabled = false;
                tar2.Enabled = false;
            }
            else
            {
                ckbTar.Checked = true;
                ckbTar.Enabled = true;
                tar1.Enabled = true;
                tar2.Enabled = true;
            }
        }

        private void ck_UnderVoltageThreshold_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnabledStatus(ck_UnderVoltageThreshold, tb_UnderVoltageThreshold);
        }

        private void ck_OverVoltageThreshold_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnabledStatus(ck_OverVoltageThreshold, tb_OverVoltageThreshold);
        }

        private void ck_Time1_CheckedChanged(object sender, EventArgs e)
        {
            // TimeEnabled runs first, so later slots are unticked and disabled before this slot's
            // own rate and picker are toggled.
            TimeEnabled();
            ChangeEnabledStatus(ck_Time1, ck_Rate1, dtp_Time1, ud_Rate1);
        }

        private void ck_Rate1_CheckedChanged(object sender, EventArgs e)
        {
            // Forces the rate box back to the state of its time box, so a direct click on it is
            // undone and a rate is added exactly when its time is. The assignment raises
            // CheckedChanged again only if the value differs, and that second call assigns an
            // equal value and stops.
            ck_Rate1.Checked = ck_Time1.Checked;
        }

        private void ck_Time2_CheckedChanged(object sender, EventArgs e)
        {
            TimeEnabled();
            ChangeEnabledStatus(ck_Time2, ck_Rate2, dtp_Time2, ud_Rate2);
        }

        private void ck_Rate2_CheckedChanged(object sender, EventArgs e)
        {
            ck_Rate2.Checked = ck_Time2.Checked;
        }

        private void ck_Time3_CheckedChanged(object sender, EventArgs e)
        {
            TimeEnabled();
            ChangeEnabledStatus(ck_Time3, ck_Rate3, dtp_Time3, ud_Rate3);
        }

        private void ck_Rate3_CheckedChanged(object sender, EventArgs e)
        {
            ck_Rate3.Checked = ck_Time3.Checked;
        }

        private void ck_Time4_CheckedChanged(object sender, EventArgs e)
        {
            TimeEnabled();
            ChangeEnabledStatus(ck_Time4, ck_Rate4, dtp_Time4, ud_Rate4);
        }

        private void ck_Rate4_CheckedChanged(object sender, EventArgs e)
        {
            ck_Rate4.Checked = ck_Time4.Checked;
        }

        private void ck_Time5_CheckedChanged(object sender, EventArgs e)
        {
            TimeEnabled();
            ChangeEnabledStatus(ck_Time5, ck_Rate5, dtp_Time5, ud_Rate5);
        }

        private void ck_Rate5_CheckedChanged(object sender, EventArgs e)
        {
            ck_Rate5.Checked = ck_Time5.Checked;
        }

        private void ck_Time6_CheckedChanged(object sender, EventArgs e)
        {
            TimeEnabled();
            ChangeEnabledStatus(ck_Time6, ck_Rate6, dtp_Time6, ud_Rate6);
        }

        private void ck_Rate6_CheckedChanged(object sender, EventArgs e)
        {
            ck_Rate6.Checked = ck_Time6.Checked;
        }

        /// <summary>
        /// Keeps the ticked time slots contiguous from slot 1: slot n+1 is enabled only while slot
        /// n is ticked, and unticking slot n unticks and disables every later slot. For example,
        /// with slots 1 to 4 ticked, unticking slot 2 clears 3 and 4 and disables 3 to 6. Each
        /// Checked change made here raises that slot's CheckedChanged, which calls this method
        /// again and clears the slot's rate pair.
        /// </summary>
        private void TimeEnabled()
        {
            if (ck_Time1.Checked)
            {
                // Only the next slot is enabled here. Slots further on are left to the checks
                // below, which disable them until their own predecessor is ticked.
                ck_Time2.Enabled = true;
            }
            else
            {
                ck_Time2.Checked = false;
                ck_Time3.Checked = false;
                ck_Time4.Checked = false;
                ck_Time5.Checked = false;
                ck_Time6.Checked = false;

                ck_Time2.Enabled = false;
                ck_Time3.Enabled = false;
                ck_Time4.Enabled = false;
                ck_Time5.Enabled = false;
                ck_Time6.Enabled = false;
            }

            if (ck_Time2.Checked)
            {
                ck_Time3.Enabled = true;
            }
            else
            {
                ck_Time3.Checked = false;
                ck_Time4.Checked = false;
                ck_Time5.Checked = false;
                ck_Time6.Checked = false;

                ck_Time3.Enabled = false;
                ck_Time4.Enabled = false;
                ck_Time5.Enabled = false;
                ck_Time6.Enabled = false;
            }

            if (ck_Time3.Checked)
            {
                ck_Time4.Enabled = true;
            }
            else
            {
                ck_Time4.Checked = false;
                ck_Time5.Checked = false;
                ck_Time6.Checked = false;

                ck_Time4.Enabled = false;
                ck_Time5.Enabled = false;
                ck_Time6.Enabled = false;
            }

            if (ck_Time4.Checked)
            {
                ck_Time5.Enabled = true;
            }
            else
            {
                ck_Time5.Checked = false;
                ck_Time6.Checked = false;

                ck_Time5.Enabled = false;
                ck_Time6.Enabled = false;
            }

            if (ck_Time5.Checked)
            {
                ck_Time6.Enabled = true;
            }
            else
            {
                ck_Time6.Checked = false;

                ck_Time6.Enabled = false;
            }
        }

        private void ck_ScheduledPackageActivationDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date and time pickers follow the box. The commit box is ticked and given the
            // text 1 along with it, and is unticked, disabled and emptied when it is cleared.
            // ck_CommitScheduledPackage_CheckedChanged then keeps the two boxes equal.
            ChangeEnabledStatus(ck_ScheduledPackageActivationDate, dtp_ActDate);
            ChangeEnabledStatus(ck_ScheduledPackageActivationDate, dtp_ActTime);

            if (ck_ScheduledPackageActivationDate.Checked)
            {
                ck_CommitScheduledPackage.Checked = true;
                ck_CommitScheduledPackage.Enabled = true;
                tb_CommitScheduledPackage.Enabled = true;
                tb_CommitScheduledPackage.Text = "1";
            }
            else
            {
                ck_CommitScheduledPackage.Checked = false;
                ck_CommitScheduledPackage.Enabled = false;
                tb_CommitScheduledPackage.Text = "";
                tb_CommitScheduledPackage.Enabled = false;
            }
        }

        private void ck_CommitScheduledPackage_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the commit box equal to the activation-date box and undoes direct clicks; the
            // reassignment raises CheckedChanged once more only when the value changed.
            ck_CommitScheduledPackage.Checked = ck_ScheduledPackageActivationDate.Checked;
        }

        private void ck_EnergyLoadProfilePeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the period combo. The first time it is enabled the minute choices are added,
            // and every enable selects the first one, 1. CheckValid reads this combo, while
            // FillCosemPduList reads the period from uc_EnergyLoadProfile.
            ChangeEnabledStatus(ck_EnergyLoadProfilePeriod, cb_energyProfilePeriod);
            if (cb_energyProfilePeriod.Enabled)
            {
                if (cb_energyProfilePeriod.Items.Count <= 0)
                    cb_energyProfilePeriod.Items.AddRange(new string[] { "1", "5", "10", "15", "30", "60" });
                cb_energyProfilePeriod.SelectedIndex = 0;
            }
        }

        private void SetEnergyLoadProfile()
        {
            // Labels the group, hands the control the capture-object list built in the
            // constructor, and makes sure its period combo holds the minute choices with the first
            // one selected. The Count check keeps a repeated call from adding the choices twice.
            this.uc_EnergyLoadProfile.groupBox1.Text = "Energy Load Profile";
            this.uc_EnergyLoadProfile.FillCaptureObjList(this.energyLoadProfileCapObjList);
            if (this.uc_EnergyLoadProfile.cb_ProfilePeriod.Items.Count <= 0)
                this.uc_EnergyLoadProfile.cb_ProfilePeriod.Items.AddRange(new string[] { "1", "5", "10", "15", "30", "60" });

            this.uc_EnergyLoadProfile.cb_ProfilePeriod.SelectedIndex = 0;
        }

        private void SetPowerLoadProfile()
        {
            // Same setup for the power profile, using the fourteen-entry power list and the same 1
            // to 60 minute choices.
            this.uc_PowerLoadProfile.groupBox1.Text = "Power Load Profile";
            this.uc_PowerLoadProfile.FillCaptureObjList(this.powerLoadProfileCapObjList);
            if (this.uc_PowerLoadProfile.cb_ProfilePeriod.Items.Count <= 0)
                this.uc_PowerLoadProfile.cb_ProfilePeriod.Items.AddRange(new string[] { "1", "5", "10", "15", "30", "60" });

            this.uc_PowerLoadProfile.cb_ProfilePeriod.SelectedIndex = 0;
        }
        #endregion

        public en_ScriptType scriptType;
    }
}
