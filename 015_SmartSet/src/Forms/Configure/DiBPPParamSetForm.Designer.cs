using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class DiBPPParamSetForm : SmartSet.Forms.Read.TabPageForm
    {

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void btn_TimeThresholdForVoltageSwell3_Set_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSwell3Valid())
                {
                    SetTimeThresholdForVoltageSwell3();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        private void SetTimeThresholdForVoltageSwell3()
        {
            if (timeThresholdForVoltageSwell3 != null)
            {
                if (timeThresholdForVoltageSwell3.Set(dlmsOper, this.tb_TimeThresholdForVoltageSwell3.Text, false))
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "3 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "3 " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        private bool CheckTimeThresholdForVoltageSwell3Valid()
        {
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSwell3.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSwell.Text);
                tb_TimeThresholdForVoltageSwell3.Focus();
                return false;
            }
            return true;
        }

        private void btn_TimeThresholdForVoltageSwell4_Set_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSwell4Valid())
                {
                    SetTimeThresholdForVoltageSwell4();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        private void SetTimeThresholdForVoltageSwell4()
        {
            if (timeThresholdForVoltageSwell4 != null)
            {
                if (timeThresholdForVoltageSwell4.Set(dlmsOper, this.tb_TimeThresholdForVoltageSwell4.Text, false))
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "4 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "4 " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        private bool CheckTimeThresholdForVoltageSwell4Valid()
        {
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSwell4.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSwell.Text);
                tb_TimeThresholdForVoltageSwell4.Focus();
                return false;
            }
            return true;
        }


        private void tb_ReferVoltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }



        private void btn_ReadChConfig_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadChConfig();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadChConfig()
        {
            if (ChConfigClass != null)
            {
                ChConfigClass.Read(dlmsOper, true);
                tb_ChConfig.Text = ChConfigClass.ResultNoUnit;
            }
        }

        private void btn_SetChConfig_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetChConfig();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private bool SetChConfig()
        {
            if (!string.IsNullOrEmpty(tb_ChConfig.Text) && ChConfigClass != null)
            {
                if (ChConfigClass.Set(dlmsOper, tb_ChConfig.Text, false))
                {
                    ShowStatusText(Const.S_Set + this.lab_ChConfig.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lab_ChConfig.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }


        private void btn_ReadSagVoltageThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadSagVoltageThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadSagVoltageThreshold()
        {
            if (SagVoltageThresholdClass != null)
            {
                SagVoltageThresholdClass.Read(dlmsOper, true);
                tb_SagVoltageThreshold.Text = SagVoltageThresholdClass.ResultNoUnit;
            }
        }

        private void btn_SetSagVoltageThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetSagVoltageThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private bool SetSagVoltageThreshold()
        {
            if (!string.IsNullOrEmpty(tb_SagVoltageThreshold.Text) && SagVoltageThresholdClass != null)
            {
                if (SagVoltageThresholdClass.Set(dlmsOper, tb_SagVoltageThreshold.Text, false))
                {
                    ShowStatusText(Const.S_Set + this.lab_SagVoltageThreshold.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lab_SagVoltageThreshold.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_ReadSwellVoltageThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadSwellVoltageThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadSwellVoltageThreshold()
        {
            if (SwellVoltageThresholdClass != null)
            {
                SwellVoltageThresholdClass.Read(dlmsOper, true);
                tb_SwellVoltageThreshold.Text = SwellVoltageThresholdClass.ResultNoUnit;
            }
        }

        private void btn_SetSwellVoltageThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetSwellVoltageThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private bool SetSwellVoltageThreshold()
        {
            if (!string.IsNullOrEmpty(tb_SwellVoltageThreshold.Text))
            {
                if (SwellVoltageThresholdClass.Set(dlmsOper, tb_SwellVoltageThreshold.Text, false))
                {
                    ShowStatusText(Const.S_Set + this.lab_SagVoltageThreshold.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lab_SagVoltageThreshold.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_ReadSagTimeThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadSagTimeThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadSagTimeThreshold()
        {
            if (SagTimeThresholdClass != null)
            {
                SagTimeThresholdClass.Read(dlmsOper, true);
                tb_SagTimeThreshold.Text = SagTimeThresholdClass.ResultNoUnit;
            }
        }

        private void btn_SetSagTimeThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetSagTimeThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private bool SetSagTimeThreshold()
        {
            if (!string.IsNullOrEmpty(tb_SagTimeThreshold.Text) && SagTimeThresholdClass != null)
            {
                if (SagTimeThresholdClass.Set(dlmsOper, tb_SagTimeThreshold.Text, false))
                {
                    ShowStatusText(Const.S_Set + this.lab_SagTimeThreshold.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lab_SagTimeThreshold.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_ReadSwellTimeThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadSwellTimeThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadSwellTimeThreshold()
        {
            if (SwellTimeThresholdClass != null)
            {
                SwellTimeThresholdClass.Read(dlmsOper, true);
                tb_SwellTimeThreshold.Text = SwellTimeThresholdClass.ResultNoUnit;
            }
        }

        private void btn_SetSwellTimeThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetSwellTimeThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private bool SetSwellTimeThreshold()
        {
            if (!string.IsNullOrEmpty(tb_SwellTimeThreshold.Text) && SwellTimeThresholdClass != null)
            {
                if (SwellTimeThresholdClass.Set(dlmsOper, tb_SwellTimeThreshold.Text, false))
                {
                    ShowStatusText(Const.S_Set + this.lab_SwellTimeThreshold.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lab_SwellTimeThreshold.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_activationHdProtectRead_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadHdProtectActiation();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadHdProtectActiation()
        {
            if (HardwareProtectionActive != null && dlmsOper != null)
            {
                HardwareProtectionActive.Read(dlmsOper, true);
                if (HardwareProtectionActive.Result != null && !string.IsNullOrEmpty(HardwareProtectionActive.Result) && HardwareProtectionActive.Result != "--")
                {
                    this.tb_activationHdProtect.Text = this.HardwareProtectionActive.ResultNoUnit;
                    ShowStatusText(Const.S_Read + HardwareProtectionActive.Name + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + HardwareProtectionActive.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_activationHdProtectSet_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetHdProtectActiation();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private bool SetHdProtectActiation()
        {
            if (!string.IsNullOrEmpty(tb_activationHdProtect.Text) && HardwareProtectionActive != null)
            {
                var val = Convert.ToUInt16(tb_activationHdProtect.Text.Trim());
                if (HardwareProtectionActive.Set(dlmsOper, val, false))
                {
                    ShowStatusText(Const.S_Set + HardwareProtectionActive.Name + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + HardwareProtectionActive.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_configureFileCreatorRead_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadConfigureFileCreator();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadConfigureFileCreator()
        {
            if (ConfigureFileCreator != null && dlmsOper != null)
            {
                ConfigureFileCreator.Read(dlmsOper, true);
                if (ConfigureFileCreator.Result != null && !string.IsNullOrEmpty(ConfigureFileCreator.Result) && ConfigureFileCreator.Result != "--")
                {
                    this.tb_configureFileCreator.Text = this.ConfigureFileCreator.ResultNoUnit;
                    ShowStatusText(Const.S_Read + ConfigureFileCreator.Name + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + ConfigureFileCreator.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_meterProductionYearRead_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadMeterProductionYearRead();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadMeterProductionYearRead()
        {
            if (MeterProductionYear != null && dlmsOper != null)
            {
                MeterProductionYear.Read(dlmsOper, true);
                if (MeterProductionYear.Result != null && !string.IsNullOrEmpty(MeterProductionYear.Result) && MeterProductionYear.Result != "--")
                {
                    this.tb_meterProductionYear.Text = this.MeterProductionYear.ResultNoUnit;
                    ShowStatusText(Const.S_Read + MeterProductionYear.Name + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + MeterProductionYear.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {

        }

        private void btn_configureFileCreatorSet_Click(object sender, EventArgs e)
        {

        }

        private void btn_ReadNoPowerFailureAll_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadNoPowerFailureAll();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadNoPowerFailureAll()
        {
            if (NumberOfLongPowerFailuresAllPhases != null && dlmsOper != null)
            {
                NumberOfLongPowerFailuresAllPhases.Read(dlmsOper, true);
                if (NumberOfLongPowerFailuresAllPhases.Result != null && !string.IsNullOrEmpty(NumberOfLongPowerFailuresAllPhases.Result) && NumberOfLongPowerFailuresAllPhases.Result != "--")
                {
                    this.tb_NoPowerFailureAll.Text = NumberOfLongPowerFailuresAllPhases.ResultNoUnit;
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresAllPhases.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresAllPhases.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadNoPowerFailureL1_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadNoPowerFailureL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadNoPowerFailureL1()
        {
            if (NumberOfLongPowerFailuresL1Phases != null && dlmsOper != null)
            {
                NumberOfLongPowerFailuresL1Phases.Read(dlmsOper, true);
                if (NumberOfLongPowerFailuresL1Phases.Result != null && !string.IsNullOrEmpty(NumberOfLongPowerFailuresL1Phases.Result) && NumberOfLongPowerFailuresL1Phases.Result != "--")
                {
                    this.tb_NoPowerFailureL1.Text = NumberOfLongPowerFailuresL1Phases.ResultNoUnit;
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresL1Phases.Name.ToLower()+ " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresL1Phases.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadNoPowerFailureL2_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadNoPowerFailureL2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadNoPowerFailureL2()
        {
            if (NumberOfLongPowerFailuresL2Phases != null && dlmsOper != null)
            {
                NumberOfLongPowerFailuresL2Phases.Read(dlmsOper, true);
                if (NumberOfLongPowerFailuresL2Phases.Result != null && !string.IsNullOrEmpty(NumberOfLongPowerFailuresL2Phases.Result) && NumberOfLongPowerFailuresL2Phases.Result != "--")
                {
                    this.tb_NoPowerFailureL2.Text = NumberOfLongPowerFailuresL2Phases.ResultNoUnit;
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresL2Phases.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresL2Phases.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadNoPowerFailureL3_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadNoPowerFailureL3();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadNoPowerFailureL3()
        {
            if (NumberOfLongPowerFailuresL3Phases != null && dlmsOper != null)
            {
                NumberOfLongPowerFailuresL3Phases.Read(dlmsOper, true);
                if (NumberOfLongPowerFailuresL3Phases.Result != null && !string.IsNullOrEmpty(NumberOfLongPowerFailuresL3Phases.Result) && NumberOfLongPowerFailuresL3Phases.Result != "--")
                {
                    this.tb_NoPowerFailureL3.Text = NumberOfLongPowerFailuresL3Phases.ResultNoUnit;
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresL3Phases.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + NumberOfLongPowerFailuresL3Phases.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_MaximumDeviation_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadMaximumDeviation();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadMaximumDeviation()
        {
            if (MaximumDeviation != null && dlmsOper != null)
            {
                MaximumDeviation.Read(dlmsOper, true);
                if (MaximumDeviation.Result != null && !string.IsNullOrEmpty(MaximumDeviation.Result) && MaximumDeviation.Result != "--")
                {
                    this.tb_MaximumDeviation.Text = MaximumDeviation.ResultNoUnit;
                    ShowStatusText(Const.S_Read + MaximumDeviation.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + MaximumDeviation.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetMaximumDeviation_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetMaximumDeviation();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private bool SetMaximumDeviation()
        {
            if (!string.IsNullOrEmpty(tb_MaximumDeviation.Text) && MaximumDeviation != null)
            {
                if (MaximumDeviation.Set(dlmsOper, tb_MaximumDeviation.Text, false))
                {
                    ShowStatusText(Const.S_Set + " " + MaximumDeviation.Name.ToLower() + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + MaximumDeviation.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void tb_MaximumDeviation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void btn_ReadServerSystemTitle_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadServerSystemTitle();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadServerSystemTitle()
        {
            if (securitySetupClass != null && dlmsOper != null)
            {
                if (securitySetupClass.ReadServerSystemTitle(dlmsOper))
                {
                    this.tb_serverSystemTitle.Text = securitySetupClass.ServerSystemTitle;
                    ShowStatusText(Const.S_Read + lb_ServerSystemTitle.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_ServerSystemTitle.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetServerSystemTitle_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetServerSystemTitle();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void SetServerSystemTitle()
        {
            if (!string.IsNullOrEmpty(tb_serverSystemTitle.Text))
            {
                string val = tb_serverSystemTitle.Text.Trim();
                if (securitySetupClass != null && dlmsOper != null)
                {
                    securitySetupClass.ServerSystemTitle = val;

                    if (securitySetupClass.SetServerSystemTitle(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + " " + lb_ServerSystemTitle.Text.ToLower() + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + " " + lb_ServerSystemTitle.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

    }
}
