using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The designer half of the poly-phase parameter form: the controls its handlers name, laid out
    /// as one row per item (label, value, unit, Read, Set), and the data items they read and set.
    /// </summary>
    public partial class DiBPPParamSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private DLMSOperator dlmsOper;

        // OBIS codes: the ratio, reference voltage and the numbered sag/swell thresholds are those
        // PPBasicStatusForm reads for the same quantities; the long power failure counters, the
        // year of manufacture (Device ID 5), the clock time shift limit and the security setup
        // object are the DLMS/COSEM standard's codes (IEC 62056-6-1) as other forms here use them;
        // the single sag/swell thresholds are the standard's codes for any-phase voltage
        // (1.0.12.31/35/43/44 with E = 0). None of these comes from the meter's own documentation.
        private DataItem PTDenominator = new DataItem("PT - denominator", "1.0.0.4.6.255", 1, 2, RegisterType.DoubleLong, "--");
        private DataItem referVoltage = new DataItem("Reference voltage", "1.0.0.6.4.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem thresholdForVoltageSag1 = new DataItem("Threshold for voltage sag 1", "1.0.12.31.1.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem thresholdForVoltageSag2 = new DataItem("Threshold for voltage sag 2", "1.0.12.31.2.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem thresholdForVoltageSwell1 = new DataItem("Threshold for voltage swell 1", "1.0.12.35.1.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem thresholdForVoltageSwell2 = new DataItem("Threshold for voltage swell 2", "1.0.12.35.2.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSag1 = new DataItem("Time threshold for voltage sag 1", "1.0.12.43.1.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSag2 = new DataItem("Time threshold for voltage sag 2", "1.0.12.43.2.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSag3 = new DataItem("Time threshold for voltage sag 3", "1.0.12.43.3.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSag4 = new DataItem("Time threshold for voltage sag 4", "1.0.12.43.4.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSwell1 = new DataItem("Time threshold for voltage swell 1", "1.0.12.44.1.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSwell2 = new DataItem("Time threshold for voltage swell 2", "1.0.12.44.2.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSwell3 = new DataItem("Time threshold for voltage swell 3", "1.0.12.44.3.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem timeThresholdForVoltageSwell4 = new DataItem("Time threshold for voltage swell 4", "1.0.12.44.4.255", 3, 2, RegisterType.DoubleLong, "--");
        private DataItem SagVoltageThresholdClass = new DataItem("Threshold for voltage sag", "1.0.12.31.0.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem SwellVoltageThresholdClass = new DataItem("Threshold for voltage swell", "1.0.12.35.0.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem SagTimeThresholdClass = new DataItem("Time threshold for voltage sag", "1.0.12.43.0.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem SwellTimeThresholdClass = new DataItem("Time threshold for voltage swell", "1.0.12.44.0.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem MeterProductionYear = new DataItem("Year of manufacture", "0.0.96.1.4.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem NumberOfLongPowerFailuresAllPhases = new DataItem("Number of long power failures in any phase", "0.0.96.7.5.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem NumberOfLongPowerFailuresL1Phases = new DataItem("Number of long power failures L1", "0.0.96.7.6.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem NumberOfLongPowerFailuresL2Phases = new DataItem("Number of long power failures L2", "0.0.96.7.7.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem NumberOfLongPowerFailuresL3Phases = new DataItem("Number of long power failures L3", "0.0.96.7.8.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem MaximumDeviation = new DataItem("Clock time shift limit", "1.0.0.9.11.255", 3, 2, RegisterType.Undefined, "--");
        // The channel configuration and the hardware protection activation have no standard code
        // and the sources name none for this meter: they stay null, which their handlers skip.
        private DataItem ChConfigClass = null;
        private DataItem HardwareProtectionActive = null;
        private DataItem ConfigureFileCreator;
        private SecuritySetupClass securitySetupClass;

        private Label lab_PTNumerator, lab_PTDenominator, lab_ReferVoltage, lab_ReferVoltageUnit;
        private Label lab_ThresholdForVoltageSag1Unit, lab_ThresholdForVoltageSag2Unit, lab_ThresholdForVoltageSwell1Unit, lab_ThresholdForVoltageSwell2Unit;
        private Label lab_TimeThresholdForVoltageSag1Unit, lab_TimeThresholdForVoltageSag2Unit, lab_TimeThresholdForVoltageSag3Unit, lab_TimeThresholdForVoltageSag4Unit;
        private Label lab_TimeThresholdForVoltageSwell1_Unit, lab_TimeThresholdForVoltageSwell2_Unit, lab_TimeThresholdForVoltageSwell3_Unit, lab_TimeThresholdForVoltageSwell4_Unit;
        private Label lab_ChConfig, lab_SagVoltageThreshold, lab_SagTimeThreshold, lab_SwellTimeThreshold, lb_ServerSystemTitle;
        private TextBox tb_PTNumerator, tb_PTDenominator, tb_ReferVoltage;
        private TextBox tb_ThresholdForVoltageSag1, tb_ThresholdForVoltageSag2, tb_ThresholdForVoltageSwell1, tb_ThresholdForVoltageSwell2;
        private TextBox tb_TimeThresholdForVoltageSag1, tb_TimeThresholdForVoltageSag2, tb_TimeThresholdForVoltageSag3, tb_TimeThresholdForVoltageSag4;
        private TextBox tb_TimeThresholdForVoltageSwell1, tb_TimeThresholdForVoltageSwell2, tb_TimeThresholdForVoltageSwell3, tb_TimeThresholdForVoltageSwell4;
        private TextBox tb_ChConfig, tb_SagVoltageThreshold, tb_SwellVoltageThreshold, tb_SagTimeThreshold, tb_SwellTimeThreshold;
        private TextBox tb_activationHdProtect, tb_configureFileCreator, tb_meterProductionYear;
        private TextBox tb_NoPowerFailureAll, tb_NoPowerFailureL1, tb_NoPowerFailureL2, tb_NoPowerFailureL3;
        private TextBox tb_MaximumDeviation, tb_serverSystemTitle;
        private GroupBox gb_ThresholdForVoltageSag, gb_ThresholdForVoltageSwell, gb_TimeThresholdForVoltageSag, gb_TimeThresholdForVoltageSwell;

        public DiBPPParamSetForm(DLMSOperator dlmsoper, MeterClass meter)
        {
            dlmsOper = dlmsoper;
            ConfigureFileCreator = meter.ConfigFileCreator;
            securitySetupClass = new SecuritySetupClass(meter, "00002B0000FF");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            GroupBox general = Group(page, "Parameters", out _);
            Row(general, "PT - numerator", out lab_PTNumerator, out tb_PTNumerator, out _, null, null);
            Row(general, "PT - denominator", out lab_PTDenominator, out tb_PTDenominator, out _, btn_PTDenominator_Read_Click, btn_PTDenominator_Set_Click);
            Row(general, "Reference voltage", out lab_ReferVoltage, out tb_ReferVoltage, out lab_ReferVoltageUnit, btn_ReferVoltage_Read_Click, btn_ReferVoltage_Set_Click);
            tb_ReferVoltage.KeyPress += tb_ReferVoltage_KeyPress;

            Group(page, "Threshold for voltage sag", out gb_ThresholdForVoltageSag);
            Row(gb_ThresholdForVoltageSag, "1", out _, out tb_ThresholdForVoltageSag1, out lab_ThresholdForVoltageSag1Unit, btn_ThresholdForVoltageSag1_Read_Click, btn_ThresholdForVoltageSag1_Set_Click);
            Row(gb_ThresholdForVoltageSag, "2", out _, out tb_ThresholdForVoltageSag2, out lab_ThresholdForVoltageSag2Unit, btn_ThresholdForVoltageSag2_Read_Click, btn_ThresholdForVoltageSag2_Set_Click);
            Group(page, "Threshold for voltage swell", out gb_ThresholdForVoltageSwell);
            Row(gb_ThresholdForVoltageSwell, "1", out _, out tb_ThresholdForVoltageSwell1, out lab_ThresholdForVoltageSwell1Unit, btn_ThresholdForVoltageSwell1_Read_Click, btn_ThresholdForVoltageSwell1_Set_Click);
            Row(gb_ThresholdForVoltageSwell, "2", out _, out tb_ThresholdForVoltageSwell2, out lab_ThresholdForVoltageSwell2Unit, btn_ThresholdForVoltageSwell2_Read_Click, btn_ThresholdForVoltageSwell2_Set_Click);
            Group(page, "Time threshold for voltage sag", out gb_TimeThresholdForVoltageSag);
            Row(gb_TimeThresholdForVoltageSag, "1", out _, out tb_TimeThresholdForVoltageSag1, out lab_TimeThresholdForVoltageSag1Unit, btn_TimeThresholdForVoltageSag1_Read_Click, btn_TimeThresholdForVoltageSag1_Set_Click);
            Row(gb_TimeThresholdForVoltageSag, "2", out _, out tb_TimeThresholdForVoltageSag2, out lab_TimeThresholdForVoltageSag2Unit, btn_TimeThresholdForVoltageSag2_Read_Click, btn_TimeThresholdForVoltageSag2_Set_Click);
            Row(gb_TimeThresholdForVoltageSag, "3", out _, out tb_TimeThresholdForVoltageSag3, out lab_TimeThresholdForVoltageSag3Unit, btn_TimeThresholdForVoltageSag3_Read_Click, btn_TimeThresholdForVoltageSag3_Set_Click);
            Row(gb_TimeThresholdForVoltageSag, "4", out _, out tb_TimeThresholdForVoltageSag4, out lab_TimeThresholdForVoltageSag4Unit, btn_TimeThresholdForVoltageSag4_Read_Click, btn_TimeThresholdForVoltageSag4_Set_Click);
            Group(page, "Time threshold for voltage swell", out gb_TimeThresholdForVoltageSwell);
            Row(gb_TimeThresholdForVoltageSwell, "1", out _, out tb_TimeThresholdForVoltageSwell1, out lab_TimeThresholdForVoltageSwell1_Unit, btn_TimeThresholdForVoltageSwell1_Read_Click, btn_TimeThresholdForVoltageSwell1_Set_Click);
            Row(gb_TimeThresholdForVoltageSwell, "2", out _, out tb_TimeThresholdForVoltageSwell2, out lab_TimeThresholdForVoltageSwell2_Unit, btn_TimeThresholdForVoltageSwell2_Read_Click, btn_TimeThresholdForVoltageSwell2_Set_Click);
            Row(gb_TimeThresholdForVoltageSwell, "3", out _, out tb_TimeThresholdForVoltageSwell3, out lab_TimeThresholdForVoltageSwell3_Unit, btn_TimeThresholdForVoltageSwell3_Read_Click, btn_TimeThresholdForVoltageSwell3_Set_Click);
            Row(gb_TimeThresholdForVoltageSwell, "4", out _, out tb_TimeThresholdForVoltageSwell4, out lab_TimeThresholdForVoltageSwell4_Unit, btn_TimeThresholdForVoltageSwell4_Read_Click, btn_TimeThresholdForVoltageSwell4_Set_Click);

            GroupBox other = Group(page, "Configuration", out _);
            Row(other, "Ch configuration", out lab_ChConfig, out tb_ChConfig, out _, btn_ReadChConfig_Click, btn_SetChConfig_Click);
            Row(other, "Sag voltage threshold", out lab_SagVoltageThreshold, out tb_SagVoltageThreshold, out _, btn_ReadSagVoltageThreshold_Click, btn_SetSagVoltageThreshold_Click);
            Row(other, "Swell voltage threshold", out _, out tb_SwellVoltageThreshold, out _, btn_ReadSwellVoltageThreshold_Click, btn_SetSwellVoltageThreshold_Click);
            Row(other, "Sag time threshold", out lab_SagTimeThreshold, out tb_SagTimeThreshold, out _, btn_ReadSagTimeThreshold_Click, btn_SetSagTimeThreshold_Click);
            Row(other, "Swell time threshold", out lab_SwellTimeThreshold, out tb_SwellTimeThreshold, out _, btn_ReadSwellTimeThreshold_Click, btn_SetSwellTimeThreshold_Click);
            Row(other, "Hardware protection activation", out _, out tb_activationHdProtect, out _, btn_activationHdProtectRead_Click, btn_activationHdProtectSet_Click);
            Row(other, "Configure file creator", out _, out tb_configureFileCreator, out _, btn_configureFileCreatorRead_Click, btn_configureFileCreatorSet_Click);
            Row(other, "Meter production year", out _, out tb_meterProductionYear, out _, btn_meterProductionYearRead_Click, null);
            Row(other, "Maximum deviation", out _, out tb_MaximumDeviation, out _, btn_MaximumDeviation_Click, btn_SetMaximumDeviation_Click);
            tb_MaximumDeviation.KeyPress += tb_MaximumDeviation_KeyPress;
            Row(other, "Server system title", out lb_ServerSystemTitle, out tb_serverSystemTitle, out _, btn_ReadServerSystemTitle_Click, btn_SetServerSystemTitle_Click);

            GroupBox failures = Group(page, "Number of long power failures", out _);
            Row(failures, "All phases", out _, out tb_NoPowerFailureAll, out _, btn_ReadNoPowerFailureAll_Click, null);
            Row(failures, "L1", out _, out tb_NoPowerFailureL1, out _, btn_ReadNoPowerFailureL1_Click, null);
            Row(failures, "L2", out _, out tb_NoPowerFailureL2, out _, btn_ReadNoPowerFailureL2_Click, null);
            Row(failures, "L3", out _, out tb_NoPowerFailureL3, out _, btn_ReadNoPowerFailureL3_Click, null);

            btn_read.Click += btn_read_Click;
            tabPage1.Text = "Parameters";
            tabPage1.Controls.Add(page);
        }

        /// <summary>A group box whose rows stack top-down.</summary>
        private static GroupBox Group(Control parent, string text, out GroupBox gb)
        {
            gb = new GroupBox { Text = text, AutoSize = true };
            gb.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true });
            parent.Controls.Add(gb);
            return gb;
        }

        /// <summary>One row: caption, value box, unit, and the Read/Set buttons where a handler is given.</summary>
        private static void Row(GroupBox gb, string text, out Label lab, out TextBox tb, out Label unit, EventHandler read, EventHandler set)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            lab = new Label { Text = text, Width = 180, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            tb = new TextBox { Width = 160 };
            unit = new Label { AutoSize = true };
            row.Controls.AddRange(new Control[] { lab, tb, unit });
            if (read != null)
            {
                Button btn = new Button { Text = "Read" };
                btn.Click += read;
                row.Controls.Add(btn);
            }
            if (set != null)
            {
                Button btn = new Button { Text = "Set" };
                btn.Click += set;
                row.Controls.Add(btn);
            }
            gb.Controls[0].Controls.Add(row);
        }
    }
}
