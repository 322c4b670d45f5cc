/*
 * Lets the user pick which groups of meter settings a batch operation covers, then either save the
 * meter configuration to a file or write it to the meter. On load, the flags in the shared
 * BatchSettingClass are copied into the checkboxes. Save copies the checkboxes back into the
 * flags, asks for a .conf path and exports the meter object as XML. Set asks for confirmation and
 * passes the DLMSOperator to the meter object's BatchSetting. The parameterless constructor leaves
 * both fields null, so loading and saving then do nothing.
 */
#region

using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

#endregion

namespace SmartSet.Forms.Configure
{
    public partial class BatchSettingForm : BasicForm
    {
        /// <summary>
        /// Shared with the caller: this form writes the flags, the save path and the creator name
        /// into it, so the caller sees those changes.
        /// </summary>
        private BatchSettingClass batchSettingClass;
        /// <summary>
        /// Used only as the argument to MeterClass.BatchSetting when writing to the meter.
        /// </summary>
        private DLMSOperator dlmsOper;
        public BatchSettingForm()
        {
            InitializeComponent();
        }
        public BatchSettingForm(DLMSOperator dlmsoper,BatchSettingClass batchsettingclass)
        {
            InitializeComponent();
            dlmsOper = dlmsoper;
            batchSettingClass = batchsettingclass;
            
        }

        private void BatchSettingForm_Load(object sender, EventArgs e)
        {
            ShowBatchSetting();
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // The form does not close itself; closing is delegated to the handler set through
            // BasicForm, and nothing happens if none is set.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }

        }
        /// <summary>
        /// Walks the children of gb_Synchronise and one level into nested containers, which reaches
        /// the checkboxes inside gb_Time and groupBox1; a checkbox nested any deeper would not be
        /// toggled.
        /// </summary>
        private void ck_sel_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control con in this.gb_Synchronise.Controls)
            {
                if(con is CheckBox)  ((CheckBox)con).Checked = this.ck_sel.Checked;
                else
                {
                    foreach (Control con1 in con.Controls)
                    {
                        if (con1 is CheckBox) ((CheckBox)con1).Checked = this.ck_sel.Checked;
                    }
                }
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the work, and the finally block makes sure End
            // runs even when saving throws.
            Global.Start((Button)sender, this);
            try
            {
                SaveBatchSetting();
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown; their message goes to the status text.
                ShowStatusText(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        private void SaveBatchSetting()
        {
            if (batchSettingClass != null)
            {
                // Runs before the dialog, so the flags and the creator name are stored in
                // batchSettingClass even if the user cancels.
                PopulateBatchSetting();                
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Config files (*.conf)|*.conf";
                // Builds a default name of the form "<serial> (yyyy-MM-dd HHmmss).conf"; the time
                // part uses no colons, which Windows does not allow in file names.
                sfd.FileName = batchSettingClass.SerialNo + " (" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").conf";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    batchSettingClass.batchSettingPath = sfd.FileName;
                    MeterClass meterClass = batchSettingClass.MeterClass;
                    // The file is written from a new MeterClass, built on the same _xmlconfig and
                    // filled by Copy, rather than from the shared object itself.
                    MeterClass newMeterClass = new MeterClass(meterClass._xmlconfig);
                    newMeterClass.Copy(meterClass);
                    if (newMeterClass != null)
                    {
                        // ExportXML reports success as a bool, and false is shown in the error
                        // state.
                        if (newMeterClass.ExportXML(batchSettingClass.batchSettingPath))
                        {
                            ShowStatusText(btn_Save.Text + " " + Const.S_Succ);
                        }
                        else ShowStatusText(btn_Save.Text + " " + Const.S_Fail, en_state.en_error);
                    }
                } 
            }
        }
        private void PopulateBatchSetting()
        {
            if (batchSettingClass != null)
            {
                batchSettingClass.bCalendar = cb_Calendar.Checked;
                batchSettingClass.bTimeZone = cb_TimeZone.Checked;
                // A hidden sync-limit checkbox counts as unchecked, even if its Checked property
                // is true.
                batchSettingClass.bSyncLimit = cb_SyncLimit.Checked && cb_SyncLimit.Visible;
                batchSettingClass.bDayLightSaving = cb_DaylightSaving.Checked;
                batchSettingClass.bPassiveTariff = cb_PassiveTariff.Checked;
                batchSettingClass.bDefaultTariff = cb_DefaultTariff.Checked;
                batchSettingClass.bHoliday = cb_Holiday.Checked;
                batchSettingClass.bTariffSwitchTime = cb_TariffSwitchTime.Checked;
                batchSettingClass.bBillingManagement = cb_BillingManagement.Checked;
                batchSettingClass.bDemandManagement = cb_DemandManagement.Checked;
                batchSettingClass.bDisplayList = cb_DisplayList.Checked;
                batchSettingClass.bEnergyLoadProfile = cb_EnergyParameter.Checked;
                batchSettingClass.bPowerQualityLoadProfile = cb_PowerQualityParameter.Checked;
                batchSettingClass.bMetrology = cb_Metrology.Checked;
                batchSettingClass.bLoadControl = cb_LoadControl.Checked;
                batchSettingClass.bLogFile = cb_LogFile.Checked;

                // When a ConfigFileCreator exists, it is stamped with the logged-in user's name
                // before saving.
                if (batchSettingClass.MeterClass.ConfigFileCreator != null)
                {
                    string Name = Global.userman.UserName;
                    batchSettingClass.MeterClass.ConfigFileCreator.Result = Name;
                }
            }
        }
        /// <summary>
        /// Mirrors PopulateBatchSetting in the other direction, but it sets cb_SyncLimit without
        /// checking whether it is visible.
        /// </summary>
        private void ShowBatchSetting()
        {
            if (batchSettingClass != null)
            {
                cb_Calendar.Checked = batchSettingClass.bCalendar;
                cb_TimeZone.Checked = batchSettingClass.bTimeZone;
                cb_SyncLimit.Checked = batchSettingClass.bSyncLimit;
                cb_DaylightSaving.Checked = batchSettingClass.bDayLightSaving;
                cb_PassiveTariff.Checked = batchSettingClass.bPassiveTariff;
                cb_DefaultTariff.Checked = batchSettingClass.bDefaultTariff;
                cb_Holiday.Checked = batchSettingClass.bHoliday;
                cb_TariffSwitchTime.Checked = batchSettingClass.bTariffSwitchTime;
                cb_BillingManagement.Checked = batchSettingClass.bBillingManagement ;
                cb_DemandManagement.Checked = batchSettingClass.bDemandManagement;
                cb_DisplayList.Checked = batchSettingClass.bDisplayList ;
                cb_EnergyParameter.Checked = batchSettingClass.bEnergyLoadProfile;
                cb_PowerQualityParameter.Checked = batchSettingClass.bPowerQualityLoadProfile;
                cb_Metrology.Checked = batchSettingClass.bMetrology;
                cb_LoadControl.Checked = batchSettingClass.bLoadControl;
                cb_LogFile.Checked = batchSettingClass.bLogFile;
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetBatchSetting();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetBatchSetting()
        {
            // Declining the confirmation leaves the meter untouched, and only a true result from
            // BatchSetting produces a status message.
            if(Global.GetAnswered(Const.S_Warn,"Are you sure to batch set meter?","Yes","No"))
            {
                if (batchSettingClass.MeterClass != null)
                {
                    if (batchSettingClass.MeterClass.BatchSetting(dlmsOper))
                    {
                        ShowStatusText("Batch setting " + Const.S_Succ);
                    }
                }
            }
        }
    }
}
