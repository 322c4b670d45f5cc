/*
 * Shows and edits one block of meter logging settings on a tab page: twelve durations, seven
 * thresholds and twenty-two event log counts, each held in a NumericUpDown control. The Read
 * button asks the shared configuration object to fetch its LogFile value over the supplied DLMS
 * operator. ShowConfigLogFile then splits that value on ';' and loads each hex field into its
 * control. The Set button runs the reverse path: FillConfigLogFile packs every control into one
 * hex string in the same field order and stores it in LogFile, and the configuration object sends
 * it. Both buttons report the outcome through the status text of the base tab page form.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// Derives from the shared tab page form, which supplies the Read and Set buttons, the tab page
    /// that the group box is placed on, and ShowStatusText.
    /// </summary>
    public class TunaConfigLogForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Link passed to the configuration object on each read and set; its
        /// GetClassDLMS.ErrorMessage text is appended to the status when either one returns false.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the LogFile value exchanged with the meter; the form reads it after a successful
        /// read and overwrites it before each set.
        /// </summary>
        protected Forms.Configure.ConfigLogFileClass configLogFileClass;

        /// <summary>
        /// With this constructor both fields stay null, so the null guards in ReadConfigLogFile and
        /// SetConfigLogFile make the Read and Set buttons do nothing and show no status message.
        /// </summary>
        public TunaConfigLogForm()
        {
            InitializeComponent();
        }

        public TunaConfigLogForm(BLL.DLMSOperator dlmsoper, Forms.Configure.ConfigLogFileClass configlogfileclass)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.configLogFileClass = configlogfileclass;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the operation with the clicked button and this
            // form. End sits in finally, so it runs after success, after a caught exception, and
            // despite the return inside catch.
            Global.Start((Button)sender, this);

            try
            {
                ReadConfigLogFile();
            }
            catch (Exception ex)
            {
                // Any exception, such as a format or range error while loading controls, surfaces
                // here as its raw message in error state. Controls assigned before the throw keep
                // their new values.
                ShowStatusText(ex.Message, en_state.en_error);
                return;
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The boolean result of the read only chooses the message; on false the controls are left
        /// untouched and the DLMS error text is shown instead.
        /// </summary>
        private void ReadConfigLogFile()
        {
            if (configLogFileClass != null)
            {
                if (configLogFileClass.ReadConfigLogFile(dlmsOper))
                {
                    ShowConfigLogFile();

                    ShowStatusText(Const.S_Read + this.gb_LogFileConfig.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + this.gb_LogFileConfig.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Does nothing when the configuration object or its LogFile is null, so the controls keep
        /// their designer defaults or their last shown values.
        /// </summary>
        protected void ShowConfigLogFile()
        {
            if ((this.configLogFileClass != null) && (this.configLogFileClass.LogFile != null))
            {
                // LogFile is converted to a string and passed through Global.ReBackSeparatorValues
                // before splitting; each ';'-separated entry must be one hex byte.
                string[] sList = Global.ReBackSeparatorValues(Convert.ToString(this.configLogFileClass.LogFile)).Split(new char[] { ';' });

                // At least 53 entries are needed: indices 0 to 23 hold twelve two-byte durations,
                // 24 to 30 seven one-byte thresholds, and 31 to 52 twenty-two one-byte event
                // counts. A shorter list is skipped without a message, and entries past index 52
                // are not read.
                if (sList.Length > 52)
                {
                    // Each duration is little-endian: the even index is the low byte and the next
                    // odd one is the high byte. For example, entries "2C" and "01" give 1 * 256 +
                    // 44 = 300. A value outside the control's 1 to 900 range throws
                    // ArgumentOutOfRangeException, and a non-hex entry makes Convert.ToByte throw
                    // FormatException.
                    this.numX1.Value = Convert.ToByte(sList[1], 16) * 256 + Convert.ToByte(sList[0], 16); //X1
                    this.numX2.Value = Convert.ToByte(sList[3], 16) * 256 + Convert.ToByte(sList[2], 16); //X2
                    this.numX3.Value = Convert.ToByte(sList[5], 16) * 256 + Convert.ToByte(sList[4], 16); //X3
                    this.numX4.Value = Convert.ToByte(sList[7], 16) * 256 + Convert.ToByte(sList[6], 16); //X4
                    this.numX5.Value = Convert.ToByte(sList[9], 16) * 256 + Convert.ToByte(sList[8], 16); //X5
                    this.numX6.Value = Convert.ToByte(sList[11], 16) * 256 + Convert.ToByte(sList[10], 16); //X6
                    this.numX7.Value = Convert.ToByte(sList[13], 16) * 256 + Convert.ToByte(sList[12], 16); //X7
                    this.numX8.Value = Convert.ToByte(sList[15], 16) * 256 + Convert.ToByte(sList[14], 16); //X8
                    this.numX9.Value = Convert.ToByte(sList[17], 16) * 256 + Convert.ToByte(sList[16], 16); //X9
                    this.numX10.Value = Convert.ToByte(sList[19], 16) * 256 + Convert.ToByte(sList[18], 16); //X10
                    this.numX11.Value = Convert.ToByte(sList[21], 16) * 256 + Convert.ToByte(sList[20], 16); //X11

                    this.numX12.Value = Convert.ToByte(sList[23], 16) * 256 + Convert.ToByte(sList[22], 16); //X12

                    // Single-byte fields go straight into their controls, so each must fall within
                    // that control's designer range. Examples are 1 to 60 for voltage missing, 100
                    // to 150 for high voltage and 60 to 100 for low voltage; the remaining
                    // controls keep the default maximum of 100.
                    this.ud_VoltageMissingThreshold.Value = Convert.ToByte(sList[24], 16); //VoltageMissingThreshold
                    this.ud_CurrentImbalanceThreshold.Value = Convert.ToByte(sList[25], 16); //CurrentImbalanceThreshold
                    this.ud_CurrentCircuitShortThreshold.Value = Convert.ToByte(sList[26], 16); //CurrentCircuitShortThreshold
                    this.ud_HighNeutralCurrentThreshold.Value = Convert.ToByte(sList[27], 16); //HighNeutralCurrentThreshold

                    this.ud_HighVoltageThreshold.Value = Convert.ToByte(sList[28], 16); //HighVoltageThreshold
                    this.ud_LowVoltageThreshold.Value = Convert.ToByte(sList[29], 16); //LowvoltageThreshold

                    this.ud_EarthLoadThreshold.Value = Convert.ToByte(sList[30], 16); //EarthLoadThreshold

                    // Event log counts fill indices 31 to 52 in numeric order, one byte each, and
                    // every one must lie between 10 and 50.
                    this.numEvent1.Value = Convert.ToByte(sList[31], 16); //EventLogValue_log1
                    this.numEvent2.Value = Convert.ToByte(sList[32], 16); //EventLogValue_log2
                    this.numEvent3.Value = Convert.ToByte(sList[33], 16); //EventLogValue_log3
                    this.numEvent4.Value = Convert.ToByte(sList[34], 16); //EventLogValue_log4
                    this.numEvent5.Value = Convert.ToByte(sList[35], 16); //EventLogValue_log5
                    this.numEvent6.Value = Convert.ToByte(sList[36], 16); //EventLogValue_log6
                    this.numEvent7.Value = Convert.ToByte(sList[37], 16); //EventLogValue_log7
                    this.numEvent8.Value = Convert.ToByte(sList[38], 16); //EventLogValue_log8
                    this.numEvent9.Value = Convert.ToByte(sList[39], 16); //EventLogValue_log9
                    this.numEvent10.Value = Convert.ToByte(sList[40], 16); //EventLogValue_log10
                    this.numEvent11.Value = Convert.ToByte(sList[41], 16); //EventLogValue_log11
                    this.numEvent12.Value = Convert.ToByte(sList[42], 16); //EventLogValue_log12
                    this.numEvent13.Value = Convert.ToByte(sList[43], 16); //EventLogValue_log13
                    this.numEvent14.Value = Convert.ToByte(sList[44], 16); //EventLogValue_log14
                    this.numEvent15.Value = Convert.ToByte(sList[45], 16); //EventLogValue_log15
                    this.numEvent16.Value = Convert.ToByte(sList[46], 16); //EventLogValue_log16
                    this.numEvent17.Value = Convert.ToByte(sList[47], 16); //EventLogValue_log17
                    this.numEvent18.Value = Convert.ToByte(sList[48], 16); //EventLogValue_log18
                    this.numEvent19.Value = Convert.ToByte(sList[49], 16); //EventLogValue_log19
                    this.numEvent20.Value = Convert.ToByte(sList[50], 16); //EventLogValue_log20
                    this.numEvent21.Value = Convert.ToByte(sList[51], 16); //EventLogValue_log21
                    this.numEvent22.Value = Convert.ToByte(sList[52], 16); //EventLogValue_log22
                }
            }
        }

        /// <summary>
        /// Same bracket and error handling as the Read button, wrapped around a write instead.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                SetConfigLogFile();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                return;
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Packs the controls first and then sends, because SetConfigLogFile on the configuration
        /// object sends whatever LogFile holds at that moment.
        /// </summary>
        private void SetConfigLogFile()
        {
            if (configLogFileClass != null)
            {
                // Replaces the LogFile value left by the last read with the current control
                // values.
                FillConfigLogFile();

                // As with reading, the boolean result only selects the success or failure message;
                // LogFile keeps the packed string either way.
                if (configLogFileClass.SetConfigLogFile(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gb_LogFileConfig.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_LogFileConfig.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Virtual so a derived form can change the packed layout. The default writes fields in the
        /// same order that ShowConfigLogFile reads them, and writes nothing when the configuration
        /// object is null.
        /// </summary>
        protected virtual void FillConfigLogFile()
        {
            if (configLogFileClass != null)
            {
                // Fields are appended back to back with no separator between them.
                StringBuilder m_Send = new StringBuilder();

                // Each duration goes through Global.LowPostionAtHeader as a 16-bit value; the
                // controls cap durations at 900, so Convert.ToUInt16 cannot overflow here.
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX1.Value))); //X1
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX2.Value))); //X2
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX3.Value))); //X3
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX4.Value))); //X4
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX5.Value))); //X5
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX6.Value))); //X6
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX7.Value))); //X7
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX8.Value))); //X8

                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX9.Value))); //X9
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX10.Value))); //X10
                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX11.Value))); //X11

                m_Send.Append(SmartSet.Global.LowPostionAtHeader(Convert.ToUInt16(this.numX12.Value))); //X12

                // Thresholds are appended as two uppercase hex digits each. Convert.ToByte rounds
                // the decimal value and would throw OverflowException above 255, which these
                // control ranges never reach.
                m_Send.Append(Convert.ToByte(this.ud_VoltageMissingThreshold.Value).ToString("X2")); //VoltageMissingThreshold
                m_Send.Append(Convert.ToByte(this.ud_CurrentImbalanceThreshold.Value).ToString("X2")); //CurrentImbalanceThreshold
                m_Send.Append(Convert.ToByte(this.ud_CurrentCircuitShortThreshold.Value).ToString("X2")); //CurrentCircuitShortThreshold
                m_Send.Append(Convert.ToByte(this.ud_HighNeutralCurrentThreshold.Value).ToString("X2")); //HighNeutralCurrentThreshold

                m_Send.Append(Convert.ToByte(this.ud_HighVoltageThreshold.Value).ToString("X2")); //HighVoltageThreshold
                m_Send.Append(Convert.ToByte(this.ud_LowVoltageThreshold.Value).ToString("X2")); //LowvoltageThreshold

                m_Send.Append(Convert.ToByte(this.ud_EarthLoadThreshold.Value).ToString("X2")); //EarthLoadThreshold

                // Event counts follow as one two-digit hex byte each, so 10 becomes "0A" and 50
                // becomes "32".
                m_Send.Append(Convert.ToByte(this.numEvent1.Value).ToString("X2")); //EventLogValue_log1
                m_Send.Append(Convert.ToByte(this.numEvent2.Value).ToString("X2")); //EventLogValue_log2
                m_Send.Append(Convert.ToByte(this.numEvent3.Value).ToString("X2")); //EventLogValue_log3
                m_Send.Append(Convert.ToByte(this.numEvent4.Value).ToString("X2")); //EventLogValue_log4
                m_Send.Append(Convert.ToByte(this.numEvent5.Value).ToString("X2")); //EventLogValue_log5
                m_Send.Append(Convert.ToByte(this.numEvent6.Value).ToString("X2")); //EventLogValue_log6
                m_Send.Append(Convert.ToByte(this.numEvent7.Value).ToString("X2")); //EventLogValue_log7
                m_Send.Append(Convert.ToByte(this.numEvent8.Value).ToString("X2")); //EventLogValue_log8
                m_Send.Append(Convert.ToByte(this.numEvent9.Value).ToString("X2")); //EventLogValue_log9
                m_Send.Append(Convert.ToByte(this.numEvent10.Value).ToString("X2")); //EventLogValue_log10
                m_Send.Append(Convert.ToByte(this.numEvent11.Value).ToString("X2")); //EventLogValue_log11
                m_Send.Append(Convert.ToByte(this.numEvent12.Value).ToString("X2")); //EventLogValue_log12
                m_Send.Append(Convert.ToByte(this.numEvent13.Value).ToString("X2")); //EventLogValue_log13
                m_Send.Append(Convert.ToByte(this.numEvent14.Value).ToString("X2")); //EventLogValue_log14
                m_Send.Append(Convert.ToByte(this.numEvent15.Value).ToString("X2")); //EventLogValue_log15
                m_Send.Append(Convert.ToByte(this.numEvent16.Value).ToString("X2")); //EventLogValue_log16
                m_Send.Append(Convert.ToByte(this.numEvent17.Value).ToString("X2")); //EventLogValue_log17
                m_Send.Append(Convert.ToByte(this.numEvent18.Value).ToString("X2")); //EventLogValue_log18
                m_Send.Append(Convert.ToByte(this.numEvent19.Value).ToString("X2")); //EventLogValue_log19
                m_Send.Append(Convert.ToByte(this.numEvent20.Value).ToString("X2")); //EventLogValue_log20
                m_Send.Append(Convert.ToByte(this.numEvent21.Value).ToString("X2")); //EventLogValue_log21
                m_Send.Append(Convert.ToByte(this.numEvent22.Value).ToString("X2")); //EventLogValue_log22

                // The packed string replaces LogFile in one assignment after every control has
                // been converted, so a conversion error earlier leaves LogFile unchanged.
                configLogFileClass.LogFile = m_Send.ToString();
            }
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its Text, "Log file configure" in the designer, is inserted into every success and
        /// failure status message for both read and set.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_LogFileConfig;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Label label1;
        /// <summary>
        /// The numEvent controls are declared out of numeric order; their position in the payload
        /// comes only from ShowConfigLogFile and FillConfigLogFile.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numEvent19;
        protected System.Windows.Forms.Label label127;
        protected System.Windows.Forms.NumericUpDown numEvent16;
        protected System.Windows.Forms.Label label130;
        protected System.Windows.Forms.NumericUpDown numEvent15;
        protected System.Windows.Forms.Label label115;
        protected System.Windows.Forms.NumericUpDown numEvent14;
        protected System.Windows.Forms.Label label114;
        protected System.Windows.Forms.NumericUpDown numEvent13;
        protected System.Windows.Forms.Label label113;
        protected System.Windows.Forms.NumericUpDown numEvent18;
        protected System.Windows.Forms.Label label128;
        protected System.Windows.Forms.NumericUpDown numEvent17;
        protected System.Windows.Forms.Label label129;
        protected System.Windows.Forms.NumericUpDown numEvent12;
        protected System.Windows.Forms.Label label112;
        protected System.Windows.Forms.NumericUpDown numEvent11;
        protected System.Windows.Forms.Label label111;
        protected System.Windows.Forms.NumericUpDown numEvent10;
        protected System.Windows.Forms.Label label110;
        protected System.Windows.Forms.NumericUpDown numEvent9;
        protected System.Windows.Forms.Label label109;
        protected System.Windows.Forms.NumericUpDown numEvent8;
        protected System.Windows.Forms.Label label108;
        protected System.Windows.Forms.NumericUpDown numEvent7;
        protected System.Windows.Forms.Label label107;
        protected System.Windows.Forms.NumericUpDown numEvent6;
        protected System.Windows.Forms.Label label106;
        protected System.Windows.Forms.NumericUpDown numEvent5;
        protected System.Windows.Forms.Label label105;
        protected System.Windows.Forms.NumericUpDown numEvent4;
        protected System.Windows.Forms.Label label104;
        protected System.Windows.Forms.NumericUpDown numEvent3;
        protected System.Windows.Forms.Label label103;
        protected System.Windows.Forms.NumericUpDown numEvent2;
        protected System.Windows.Forms.Label label102;
        protected System.Windows.Forms.NumericUpDown numEvent1;
        protected System.Windows.Forms.Label label101;
        protected System.Windows.Forms.Label label71;
        /// <summary>
        /// All twelve numX duration controls allow 1 to 900 seconds, as their labels state. They
        /// are ReadOnly, so their values change only through the spin arrows or code.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numX1;
        protected System.Windows.Forms.Label label74;
        protected System.Windows.Forms.NumericUpDown numX2;
        protected System.Windows.Forms.Label label76;
        protected System.Windows.Forms.NumericUpDown numX3;
        protected System.Windows.Forms.Label label78;
        protected System.Windows.Forms.NumericUpDown numX4;
        protected System.Windows.Forms.Label label80;
        protected System.Windows.Forms.NumericUpDown numX5;
        protected System.Windows.Forms.Label label82;
        protected System.Windows.Forms.NumericUpDown numX6;
        protected System.Windows.Forms.Label label84;
        protected System.Windows.Forms.NumericUpDown numX7;
        protected System.Windows.Forms.NumericUpDown numX8;
        protected System.Windows.Forms.Label label86;
        protected System.Windows.Forms.NumericUpDown ud_HighNeutralCurrentThreshold;
        protected System.Windows.Forms.Label lab_HighNeutralCurrentThreshold;
        protected System.Windows.Forms.NumericUpDown ud_CurrentImbalanceThreshold;
        protected System.Windows.Forms.Label lab_CurrentImbalanceThreshold;
        protected System.Windows.Forms.NumericUpDown ud_VoltageMissingThreshold;
        protected System.Windows.Forms.NumericUpDown ud_CurrentCircuitShortThreshold;
        protected System.Windows.Forms.Label lab_CurrentCircuitShortThreshold;
        protected System.Windows.Forms.Label lab_VoltageMissingThreshold;
        /// <summary>
        /// Balloon tooltip created inside the components container; InitializeComponent attaches
        /// each duration and event count description to both the label and the control.
        /// </summary>
        protected System.Windows.Forms.ToolTip toolTipEventLog;
        protected System.Windows.Forms.Label lab_X9;
        protected System.Windows.Forms.NumericUpDown numX9;
        protected System.Windows.Forms.Label lab_X10;
        protected System.Windows.Forms.NumericUpDown numX10;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.NumericUpDown numX11;
        protected System.Windows.Forms.NumericUpDown numX12;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.NumericUpDown ud_LowVoltageThreshold;
        protected System.Windows.Forms.Label lab_LowVoltageThreshold;
        protected System.Windows.Forms.NumericUpDown ud_HighVoltageThreshold;
        protected System.Windows.Forms.Label lab_HighVoltageThreshold;
        protected System.Windows.Forms.NumericUpDown numEvent22;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.NumericUpDown numEvent21;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.NumericUpDown numEvent20;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.NumericUpDown ud_EarthLoadThreshold;
        protected System.Windows.Forms.Label lab_EarthLoadThreshold;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the tooltip that was created with it; this
            // runs only on the managed disposal path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal always runs after the container, whether or not managed resources are
            // being released.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gb_LogFileConfig = new System.Windows.Forms.GroupBox();
            this.ud_EarthLoadThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_EarthLoadThreshold = new System.Windows.Forms.Label();
            this.ud_LowVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_LowVoltageThreshold = new System.Windows.Forms.Label();
            this.ud_HighVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_HighVoltageThreshold = new System.Windows.Forms.Label();
            this.lab_X9 = new System.Windows.Forms.Label();
            this.numX9 = new System.Windows.Forms.NumericUpDown();
            this.lab_X10 = new System.Windows.Forms.Label();
            this.numX10 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numX11 = new System.Windows.Forms.NumericUpDown();
            this.numX12 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numEvent22 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numEvent21 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numEvent20 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numEvent19 = new System.Windows.Forms.NumericUpDown();
            this.label127 = new System.Windows.Forms.Label();
            this.numEvent16 = new System.Windows.Forms.NumericUpDown();
            this.label130 = new System.Windows.Forms.Label();
            this.numEvent15 = new System.Windows.Forms.NumericUpDown();
            this.label115 = new System.Windows.Forms.Label();
            this.numEvent14 = new System.Windows.Forms.NumericUpDown();
            this.label114 = new System.Windows.Forms.Label();
            this.numEvent13 = new System.Windows.Forms.NumericUpDown();
            this.label113 = new System.Windows.Forms.Label();
            this.numEvent18 = new System.Windows.Forms.NumericUpDown();
            this.label128 = new System.Windows.Forms.Label();
            this.numEvent17 = new System.Windows.Forms.NumericUpDown();
            this.label129 = new System.Windows.Forms.Label();
            this.numEvent12 = new System.Windows.Forms.NumericUpDown();
            this.label112 = new System.Windows.Forms.Label();
            this.numEvent11 = new System.Windows.Forms.NumericUpDown();
            this.label111 = new System.Windows.Forms.Label();
            this.numEvent10 = new System.Windows.Forms.NumericUpDown();
            this.label110 = new System.Windows.Forms.Label();
            this.numEvent9 = new System.Windows.Forms.NumericUpDown();
            this.label109 = new System.Windows.Forms.Label();
            this.numEvent8 = new System.Windows.Forms.NumericUpDown();
            this.label108 = new System.Windows.Forms.Label();
            this.numEvent7 = new System.Windows.Forms.NumericUpDown();
            this.label107 = new System.Windows.Forms.Label();
            this.numEvent6 = new System.Windows.Forms.NumericUpDown();
            this.label106 = new System.Windows.Forms.Label();
            this.numEvent5 = new System.Windows.Forms.NumericUpDown();
            this.label105 = new System.Windows.Forms.Label();
            this.numEvent4 = new System.Windows.Forms.NumericUpDown();
            this.label104 = new System.Windows.Forms.Label();
            this.numEvent3 = new System.Windows.Forms.NumericUpDown();
            this.label103 = new System.Windows.Forms.Label();
            this.numEvent2 = new System.Windows.Forms.NumericUpDown();
            this.label102 = new System.Windows.Forms.Label();
            this.numEvent1 = new System.Windows.Forms.NumericUpDown();
            this.label101 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.numX1 = new System.Windows.Forms.NumericUpDown();
            this.label74 = new System.Windows.Forms.Label();
            this.numX2 = new System.Windows.Forms.NumericUpDown();
            this.label76 = new System.Windows.Forms.Label();
            this.numX3 = new System.Windows.Forms.NumericUpDown();
            this.label78 = new System.Windows.Forms.Label();
            this.numX4 = new System.Windows.Forms.NumericUpDown();
            this.label80 = new System.Windows.Forms.Label();
            this.numX5 = new System.Windows.Forms.NumericUpDown();
            this.label82 = new System.Windows.Forms.Label();
            this.numX6 = new System.Windows.Forms.NumericUpDown();
            this.label84 = new System.Windows.Forms.Label();
            this.numX7 = new System.Windows.Forms.NumericUpDown();
            this.numX8 = new System.Windows.Forms.NumericUpDown();
            this.label86 = new System.Windows.Forms.Label();
            this.ud_HighNeutralCurrentThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_HighNeutralCurrentThreshold = new System.Windows.Forms.Label();
            this.ud_CurrentImbalanceThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_CurrentImbalanceThreshold = new System.Windows.Forms.Label();
            this.ud_VoltageMissingThreshold = new System.Windows.Forms.NumericUpDown();
            this.ud_CurrentCircuitShortThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_CurrentCircuitShortThreshold = new System.Windows.Forms.Label();
            this.lab_VoltageMissingThreshold = new System.Windows.Forms.Label();
            this.toolTipEventLog = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_LogFileConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_EarthLoadThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_LowVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_HighVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX12)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_HighNeutralCurrentThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_CurrentImbalanceThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_VoltageMissingThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_CurrentCircuitShortThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb_LogFileConfig);
            this.tabPage1.Text = "Log file";
            // 
            // gb_LogFileConfig
            // 
            this.gb_LogFileConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_LogFileConfig.Controls.Add(this.ud_EarthLoadThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_EarthLoadThreshold);
            this.gb_LogFileConfig.Controls.Add(this.ud_LowVoltageThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_LowVoltageThreshold);
            this.gb_LogFileConfig.Controls.Add(this.ud_HighVoltageThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_HighVoltageThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_X9);
            this.gb_LogFileConfig.Controls.Add(this.numX9);
            this.gb_LogFileConfig.Controls.Add(this.lab_X10);
            this.gb_LogFileConfig.Controls.Add(this.numX10);
            this.gb_LogFileConfig.Controls.Add(this.label4);
            this.gb_LogFileConfig.Controls.Add(this.numX11);
            this.gb_LogFileConfig.Controls.Add(this.numX12);
            this.gb_LogFileConfig.Controls.Add(this.label5);
            this.gb_LogFileConfig.Controls.Add(this.groupBox2);
            this.gb_LogFileConfig.Controls.Add(this.label71);
            this.gb_LogFileConfig.Controls.Add(this.numX1);
            this.gb_LogFileConfig.Controls.Add(this.label74);
            this.gb_LogFileConfig.Controls.Add(this.numX2);
            this.gb_LogFileConfig.Controls.Add(this.label76);
            this.gb_LogFileConfig.Controls.Add(this.numX3);
            this.gb_LogFileConfig.Controls.Add(this.label78);
            this.gb_LogFileConfig.Controls.Add(this.numX4);
            this.gb_LogFileConfig.Controls.Add(this.label80);
            this.gb_LogFileConfig.Controls.Add(this.numX5);
            this.gb_LogFileConfig.Controls.Add(this.label82);
            this.gb_LogFileConfig.Controls.Add(this.numX6);
            this.gb_LogFileConfig.Controls.Add(this.label84);
            this.gb_LogFileConfig.Controls.Add(this.numX7);
            this.gb_LogFileConfig.Controls.Add(this.numX8);
            this.gb_LogFileConfig.Controls.Add(this.label86);
            this.gb_LogFileConfig.Controls.Add(this.ud_HighNeutralCurrentThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_HighNeutralCurrentThreshold);
            this.gb_LogFileConfig.Controls.Add(this.ud_CurrentImbalanceThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_CurrentImbalanceThreshold);
            this.gb_LogFileConfig.Controls.Add(this.ud_VoltageMissingThreshold);
            this.gb_LogFileConfig.Controls.Add(this.ud_CurrentCircuitShortThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_CurrentCircuitShortThreshold);
            this.gb_LogFileConfig.Controls.Add(this.lab_VoltageMissingThreshold);
            this.gb_LogFileConfig.Location = new System.Drawing.Point(15, 12);
            this.gb_LogFileConfig.Name = "gb_LogFileConfig";
            this.gb_LogFileConfig.Size = new System.Drawing.Size(612, 466);
            this.gb_LogFileConfig.TabIndex = 0;
            this.gb_LogFileConfig.TabStop = false;
            this.gb_LogFileConfig.Text = "Log file configure";
            // 
            // ud_EarthLoadThreshold
            // 
            this.ud_EarthLoadThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_EarthLoadThreshold.Location = new System.Drawing.Point(214, 121);
            this.ud_EarthLoadThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_EarthLoadThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_EarthLoadThreshold.Name = "ud_EarthLoadThreshold";
            this.ud_EarthLoadThreshold.ReadOnly = true;
            this.ud_EarthLoadThreshold.Size = new System.Drawing.Size(54, 22);
            this.ud_EarthLoadThreshold.TabIndex = 127;
            this.ud_EarthLoadThreshold.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lab_EarthLoadThreshold
            // 
            this.lab_EarthLoadThreshold.AutoSize = true;
            this.lab_EarthLoadThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_EarthLoadThreshold.Location = new System.Drawing.Point(39, 123);
            this.lab_EarthLoadThreshold.Name = "lab_EarthLoadThreshold";
            this.lab_EarthLoadThreshold.Size = new System.Drawing.Size(124, 16);
            this.lab_EarthLoadThreshold.TabIndex = 126;
            this.lab_EarthLoadThreshold.Text = "Earth load threshold";
            // 
            // ud_LowVoltageThreshold
            // 
            this.ud_LowVoltageThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_LowVoltageThreshold.Location = new System.Drawing.Point(517, 89);
            this.ud_LowVoltageThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_LowVoltageThreshold.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ud_LowVoltageThreshold.Name = "ud_LowVoltageThreshold";
            this.ud_LowVoltageThreshold.ReadOnly = true;
            this.ud_LowVoltageThreshold.Size = new System.Drawing.Size(54, 22);
            this.ud_LowVoltageThreshold.TabIndex = 125;
            this.ud_LowVoltageThreshold.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // lab_LowVoltageThreshold
            // 
            this.lab_LowVoltageThreshold.AutoSize = true;
            this.lab_LowVoltageThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LowVoltageThreshold.Location = new System.Drawing.Point(332, 92);
            this.lab_LowVoltageThreshold.Name = "lab_LowVoltageThreshold";
            this.lab_LowVoltageThreshold.Size = new System.Drawing.Size(132, 16);
            this.lab_LowVoltageThreshold.TabIndex = 124;
            this.lab_LowVoltageThreshold.Text = "Low voltage threshold";
            // 
            // ud_HighVoltageThreshold
            // 
            this.ud_HighVoltageThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_HighVoltageThreshold.Location = new System.Drawing.Point(214, 89);
            this.ud_HighVoltageThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_HighVoltageThreshold.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.ud_HighVoltageThreshold.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ud_HighVoltageThreshold.Name = "ud_HighVoltageThreshold";
            this.ud_HighVoltageThreshold.ReadOnly = true;
            this.ud_HighVoltageThreshold.Size = new System.Drawing.Size(54, 22);
            this.ud_HighVoltageThreshold.TabIndex = 123;
            this.ud_HighVoltageThreshold.Value = new decimal(new int[] {
            115,
            0,
            0,
            0});
            // 
            // lab_HighVoltageThreshold
            // 
            this.lab_HighVoltageThreshold.AutoSize = true;
            this.lab_HighVoltageThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_HighVoltageThreshold.Location = new System.Drawing.Point(39, 92);
            this.lab_HighVoltageThreshold.Name = "lab_HighVoltageThreshold";
            this.lab_HighVoltageThreshold.Size = new System.Drawing.Size(135, 16);
            this.lab_HighVoltageThreshold.TabIndex = 122;
            this.lab_HighVoltageThreshold.Text = "High voltage threshold";
            // 
            // lab_X9
            // 
            this.lab_X9.AutoSize = true;
            this.lab_X9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_X9.Location = new System.Drawing.Point(39, 219);
            this.lab_X9.Name = "lab_X9";
            this.lab_X9.Size = new System.Drawing.Size(55, 16);
            this.lab_X9.TabIndex = 114;
            this.lab_X9.Text = "X9(sec):";
            this.toolTipEventLog.SetToolTip(this.lab_X9, "Detection duration for high voltage");
            // 
            // numX9
            // 
            this.numX9.BackColor = System.Drawing.SystemColors.Window;
            this.numX9.Location = new System.Drawing.Point(100, 216);
            this.numX9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX9.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX9.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX9.Name = "numX9";
            this.numX9.ReadOnly = true;
            this.numX9.Size = new System.Drawing.Size(54, 22);
            this.numX9.TabIndex = 115;
            this.toolTipEventLog.SetToolTip(this.numX9, "Detection duration for high voltage");
            this.numX9.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // lab_X10
            // 
            this.lab_X10.AutoSize = true;
            this.lab_X10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_X10.Location = new System.Drawing.Point(177, 219);
            this.lab_X10.Name = "lab_X10";
            this.lab_X10.Size = new System.Drawing.Size(62, 16);
            this.lab_X10.TabIndex = 116;
            this.lab_X10.Text = "X10(sec):";
            this.toolTipEventLog.SetToolTip(this.lab_X10, "Detection duration for low voltage");
            // 
            // numX10
            // 
            this.numX10.BackColor = System.Drawing.SystemColors.Window;
            this.numX10.Location = new System.Drawing.Point(241, 216);
            this.numX10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX10.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX10.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX10.Name = "numX10";
            this.numX10.ReadOnly = true;
            this.numX10.Size = new System.Drawing.Size(54, 22);
            this.numX10.TabIndex = 117;
            this.toolTipEventLog.SetToolTip(this.numX10, "Detection duration for low voltage");
            this.numX10.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(315, 219);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 16);
            this.label4.TabIndex = 118;
            this.label4.Text = "X11(sec):";
            this.toolTipEventLog.SetToolTip(this.label4, "Detection duration for energy reversal");
            // 
            // numX11
            // 
            this.numX11.BackColor = System.Drawing.SystemColors.Window;
            this.numX11.Location = new System.Drawing.Point(380, 216);
            this.numX11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX11.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX11.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX11.Name = "numX11";
            this.numX11.ReadOnly = true;
            this.numX11.Size = new System.Drawing.Size(54, 22);
            this.numX11.TabIndex = 119;
            this.toolTipEventLog.SetToolTip(this.numX11, "Detection duration for energy reversal");
            this.numX11.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // numX12
            // 
            this.numX12.BackColor = System.Drawing.SystemColors.Window;
            this.numX12.Location = new System.Drawing.Point(519, 216);
            this.numX12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX12.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX12.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX12.Name = "numX12";
            this.numX12.ReadOnly = true;
            this.numX12.Size = new System.Drawing.Size(54, 22);
            this.numX12.TabIndex = 121;
            this.toolTipEventLog.SetToolTip(this.numX12, "Detection duration for earth load");
            this.numX12.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(453, 219);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 16);
            this.label5.TabIndex = 120;
            this.label5.Text = "X12(sec):";
            this.toolTipEventLog.SetToolTip(this.label5, "Detection duration for earth load");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numEvent22);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numEvent21);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.numEvent20);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.numEvent19);
            this.groupBox2.Controls.Add(this.label127);
            this.groupBox2.Controls.Add(this.numEvent16);
            this.groupBox2.Controls.Add(this.label130);
            this.groupBox2.Controls.Add(this.numEvent15);
            this.groupBox2.Controls.Add(this.label115);
            this.groupBox2.Controls.Add(this.numEvent14);
            this.groupBox2.Controls.Add(this.label114);
            this.groupBox2.Controls.Add(this.numEvent13);
            this.groupBox2.Controls.Add(this.label113);
            this.groupBox2.Controls.Add(this.numEvent18);
            this.groupBox2.Controls.Add(this.label128);
            this.groupBox2.Controls.Add(this.numEvent17);
            this.groupBox2.Controls.Add(this.label129);
            this.groupBox2.Controls.Add(this.numEvent12);
            this.groupBox2.Controls.Add(this.label112);
            this.groupBox2.Controls.Add(this.numEvent11);
            this.groupBox2.Controls.Add(this.label111);
            this.groupBox2.Controls.Add(this.numEvent10);
            this.groupBox2.Controls.Add(this.label110);
            this.groupBox2.Controls.Add(this.numEvent9);
            this.groupBox2.Controls.Add(this.label109);
            this.groupBox2.Controls.Add(this.numEvent8);
            this.groupBox2.Controls.Add(this.label108);
            this.groupBox2.Controls.Add(this.numEvent7);
            this.groupBox2.Controls.Add(this.label107);
            this.groupBox2.Controls.Add(this.numEvent6);
            this.groupBox2.Controls.Add(this.label106);
            this.groupBox2.Controls.Add(this.numEvent5);
            this.groupBox2.Controls.Add(this.label105);
            this.groupBox2.Controls.Add(this.numEvent4);
            this.groupBox2.Controls.Add(this.label104);
            this.groupBox2.Controls.Add(this.numEvent3);
            this.groupBox2.Controls.Add(this.label103);
            this.groupBox2.Controls.Add(this.numEvent2);
            this.groupBox2.Controls.Add(this.label102);
            this.groupBox2.Controls.Add(this.numEvent1);
            this.groupBox2.Controls.Add(this.label101);
            this.groupBox2.Location = new System.Drawing.Point(37, 249);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(539, 198);
            this.groupBox2.TabIndex = 113;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Event log number";
            // 
            // numEvent22
            // 
            this.numEvent22.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent22.Location = new System.Drawing.Point(156, 143);
            this.numEvent22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent22.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent22.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent22.Name = "numEvent22";
            this.numEvent22.ReadOnly = true;
            this.numEvent22.Size = new System.Drawing.Size(47, 22);
            this.numEvent22.TabIndex = 83;
            this.toolTipEventLog.SetToolTip(this.numEvent22, "log sum for access meter without correct password");
            this.numEvent22.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(125, 146);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 16);
            this.label8.TabIndex = 82;
            this.label8.Text = "22:";
            this.toolTipEventLog.SetToolTip(this.label8, "log sum for access meter without correct password");
            // 
            // numEvent21
            // 
            this.numEvent21.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent21.Location = new System.Drawing.Point(51, 143);
            this.numEvent21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent21.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent21.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent21.Name = "numEvent21";
            this.numEvent21.ReadOnly = true;
            this.numEvent21.Size = new System.Drawing.Size(47, 22);
            this.numEvent21.TabIndex = 81;
            this.toolTipEventLog.SetToolTip(this.numEvent21, "log sum for access meter with correct password");
            this.numEvent21.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 146);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 16);
            this.label7.TabIndex = 80;
            this.label7.Text = "21:";
            this.toolTipEventLog.SetToolTip(this.label7, "log sum for access meter with correct password");
            // 
            // numEvent20
            // 
            this.numEvent20.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent20.Location = new System.Drawing.Point(471, 113);
            this.numEvent20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent20.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent20.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent20.Name = "numEvent20";
            this.numEvent20.ReadOnly = true;
            this.numEvent20.Size = new System.Drawing.Size(47, 22);
            this.numEvent20.TabIndex = 79;
            this.toolTipEventLog.SetToolTip(this.numEvent20, "log sum for tarrif change events");
            this.numEvent20.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(440, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 16);
            this.label6.TabIndex = 78;
            this.label6.Text = "20:";
            this.toolTipEventLog.SetToolTip(this.label6, "log sum for tarrif change events");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(20, 171);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(435, 15);
            this.label1.TabIndex = 77;
            this.label1.Text = "* Please move cursor to the event log number to see that event log description.";
            // 
            // numEvent19
            // 
            this.numEvent19.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent19.Location = new System.Drawing.Point(366, 113);
            this.numEvent19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent19.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent19.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent19.Name = "numEvent19";
            this.numEvent19.ReadOnly = true;
            this.numEvent19.Size = new System.Drawing.Size(47, 22);
            this.numEvent19.TabIndex = 50;
            this.toolTipEventLog.SetToolTip(this.numEvent19, "log sum for RTC change events");
            this.numEvent19.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(335, 116);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(26, 16);
            this.label127.TabIndex = 49;
            this.label127.Text = "19:";
            this.toolTipEventLog.SetToolTip(this.label127, "log sum for RTC change events");
            // 
            // numEvent16
            // 
            this.numEvent16.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent16.Location = new System.Drawing.Point(51, 113);
            this.numEvent16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent16.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent16.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent16.Name = "numEvent16";
            this.numEvent16.ReadOnly = true;
            this.numEvent16.Size = new System.Drawing.Size(47, 22);
            this.numEvent16.TabIndex = 46;
            this.toolTipEventLog.SetToolTip(this.numEvent16, "log sum for demand deviation end");
            this.numEvent16.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(20, 116);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(26, 16);
            this.label130.TabIndex = 43;
            this.label130.Text = "16:";
            this.toolTipEventLog.SetToolTip(this.label130, "log sum for demand deviation end");
            // 
            // numEvent15
            // 
            this.numEvent15.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent15.Location = new System.Drawing.Point(471, 83);
            this.numEvent15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent15.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent15.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent15.Name = "numEvent15";
            this.numEvent15.ReadOnly = true;
            this.numEvent15.Size = new System.Drawing.Size(47, 22);
            this.numEvent15.TabIndex = 42;
            this.toolTipEventLog.SetToolTip(this.numEvent15, "log sum for demand deviation start");
            this.numEvent15.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(440, 86);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(26, 16);
            this.label115.TabIndex = 41;
            this.label115.Text = "15:";
            this.toolTipEventLog.SetToolTip(this.label115, "log sum for demand deviation start");
            // 
            // numEvent14
            // 
            this.numEvent14.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent14.Location = new System.Drawing.Point(366, 83);
            this.numEvent14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent14.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent14.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent14.Name = "numEvent14";
            this.numEvent14.ReadOnly = true;
            this.numEvent14.Size = new System.Drawing.Size(47, 22);
            this.numEvent14.TabIndex = 40;
            this.toolTipEventLog.SetToolTip(this.numEvent14, "log sum for relay control dut to demand limitation");
            this.numEvent14.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(335, 86);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(26, 16);
            this.label114.TabIndex = 39;
            this.label114.Text = "14:";
            this.toolTipEventLog.SetToolTip(this.label114, "log sum for relay control dut to demand limitation");
            // 
            // numEvent13
            // 
            this.numEvent13.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent13.Location = new System.Drawing.Point(261, 83);
            this.numEvent13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent13.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent13.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent13.Name = "numEvent13";
            this.numEvent13.ReadOnly = true;
            this.numEvent13.Size = new System.Drawing.Size(47, 22);
            this.numEvent13.TabIndex = 38;
            this.toolTipEventLog.SetToolTip(this.numEvent13, "log sum for relay connect due to manual operation");
            this.numEvent13.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(230, 86);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(26, 16);
            this.label113.TabIndex = 37;
            this.label113.Text = "13:";
            this.toolTipEventLog.SetToolTip(this.label113, "log sum for relay connect due to manual operation");
            // 
            // numEvent18
            // 
            this.numEvent18.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent18.Location = new System.Drawing.Point(261, 113);
            this.numEvent18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent18.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent18.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent18.Name = "numEvent18";
            this.numEvent18.ReadOnly = true;
            this.numEvent18.Size = new System.Drawing.Size(47, 22);
            this.numEvent18.TabIndex = 48;
            this.toolTipEventLog.SetToolTip(this.numEvent18, "log sum for demand reset");
            this.numEvent18.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(230, 116);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(26, 16);
            this.label128.TabIndex = 47;
            this.label128.Text = "18:";
            this.toolTipEventLog.SetToolTip(this.label128, "log sum for demand reset");
            // 
            // numEvent17
            // 
            this.numEvent17.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent17.Location = new System.Drawing.Point(156, 113);
            this.numEvent17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent17.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent17.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent17.Name = "numEvent17";
            this.numEvent17.ReadOnly = true;
            this.numEvent17.Size = new System.Drawing.Size(47, 22);
            this.numEvent17.TabIndex = 45;
            this.toolTipEventLog.SetToolTip(this.numEvent17, "log sum for program events");
            this.numEvent17.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(125, 116);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(26, 16);
            this.label129.TabIndex = 44;
            this.label129.Text = "17:";
            this.toolTipEventLog.SetToolTip(this.label129, "log sum for program events");
            // 
            // numEvent12
            // 
            this.numEvent12.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent12.Location = new System.Drawing.Point(156, 83);
            this.numEvent12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent12.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent12.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent12.Name = "numEvent12";
            this.numEvent12.ReadOnly = true;
            this.numEvent12.Size = new System.Drawing.Size(47, 22);
            this.numEvent12.TabIndex = 36;
            this.toolTipEventLog.SetToolTip(this.numEvent12, "log sum for relay diconnect by command(low credit)");
            this.numEvent12.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(125, 86);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(26, 16);
            this.label112.TabIndex = 35;
            this.label112.Text = "12:";
            this.toolTipEventLog.SetToolTip(this.label112, "log sum for relay diconnect by command(low credit)");
            // 
            // numEvent11
            // 
            this.numEvent11.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent11.Location = new System.Drawing.Point(51, 83);
            this.numEvent11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent11.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent11.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent11.Name = "numEvent11";
            this.numEvent11.ReadOnly = true;
            this.numEvent11.Size = new System.Drawing.Size(47, 22);
            this.numEvent11.TabIndex = 34;
            this.toolTipEventLog.SetToolTip(this.numEvent11, "log sum for relay control to over voltage");
            this.numEvent11.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(20, 86);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(26, 16);
            this.label111.TabIndex = 33;
            this.label111.Text = "11:";
            this.toolTipEventLog.SetToolTip(this.label111, "log sum for relay control to over voltage");
            // 
            // numEvent10
            // 
            this.numEvent10.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent10.Location = new System.Drawing.Point(471, 53);
            this.numEvent10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent10.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent10.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent10.Name = "numEvent10";
            this.numEvent10.ReadOnly = true;
            this.numEvent10.Size = new System.Drawing.Size(47, 22);
            this.numEvent10.TabIndex = 32;
            this.toolTipEventLog.SetToolTip(this.numEvent10, "log sum for relay control to over current");
            this.numEvent10.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(440, 56);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(26, 16);
            this.label110.TabIndex = 31;
            this.label110.Text = "10:";
            this.toolTipEventLog.SetToolTip(this.label110, "log sum for relay control to over current");
            // 
            // numEvent9
            // 
            this.numEvent9.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent9.Location = new System.Drawing.Point(366, 53);
            this.numEvent9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent9.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent9.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent9.Name = "numEvent9";
            this.numEvent9.ReadOnly = true;
            this.numEvent9.Size = new System.Drawing.Size(47, 22);
            this.numEvent9.TabIndex = 30;
            this.toolTipEventLog.SetToolTip(this.numEvent9, "log sum for relay control by command");
            this.numEvent9.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(335, 56);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(19, 16);
            this.label109.TabIndex = 29;
            this.label109.Text = "9:";
            this.toolTipEventLog.SetToolTip(this.label109, "log sum for relay control by command");
            // 
            // numEvent8
            // 
            this.numEvent8.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent8.Location = new System.Drawing.Point(261, 53);
            this.numEvent8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent8.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent8.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent8.Name = "numEvent8";
            this.numEvent8.ReadOnly = true;
            this.numEvent8.Size = new System.Drawing.Size(47, 22);
            this.numEvent8.TabIndex = 28;
            this.toolTipEventLog.SetToolTip(this.numEvent8, "log sum for power on events");
            this.numEvent8.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(230, 56);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(19, 16);
            this.label108.TabIndex = 27;
            this.label108.Text = "8:";
            this.toolTipEventLog.SetToolTip(this.label108, "log sum for power on events");
            // 
            // numEvent7
            // 
            this.numEvent7.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent7.Location = new System.Drawing.Point(156, 53);
            this.numEvent7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent7.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent7.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent7.Name = "numEvent7";
            this.numEvent7.ReadOnly = true;
            this.numEvent7.Size = new System.Drawing.Size(47, 22);
            this.numEvent7.TabIndex = 26;
            this.toolTipEventLog.SetToolTip(this.numEvent7, "log sum for power off events");
            this.numEvent7.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(125, 56);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(19, 16);
            this.label107.TabIndex = 25;
            this.label107.Text = "7:";
            this.toolTipEventLog.SetToolTip(this.label107, "log sum for power off events");
            // 
            // numEvent6
            // 
            this.numEvent6.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent6.Location = new System.Drawing.Point(51, 53);
            this.numEvent6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent6.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent6.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent6.Name = "numEvent6";
            this.numEvent6.ReadOnly = true;
            this.numEvent6.Size = new System.Drawing.Size(47, 22);
            this.numEvent6.TabIndex = 20;
            this.toolTipEventLog.SetToolTip(this.numEvent6, "log sum for clock drift events");
            this.numEvent6.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(20, 56);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(19, 16);
            this.label106.TabIndex = 19;
            this.label106.Text = "6:";
            this.toolTipEventLog.SetToolTip(this.label106, "log sum for clock drift events");
            // 
            // numEvent5
            // 
            this.numEvent5.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent5.Location = new System.Drawing.Point(471, 23);
            this.numEvent5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent5.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent5.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent5.Name = "numEvent5";
            this.numEvent5.ReadOnly = true;
            this.numEvent5.Size = new System.Drawing.Size(47, 22);
            this.numEvent5.TabIndex = 18;
            this.toolTipEventLog.SetToolTip(this.numEvent5, "log sum for clock doubtful events");
            this.numEvent5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(440, 26);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(19, 16);
            this.label105.TabIndex = 17;
            this.label105.Text = "5:";
            this.toolTipEventLog.SetToolTip(this.label105, "log sum for clock doubtful events");
            // 
            // numEvent4
            // 
            this.numEvent4.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent4.Location = new System.Drawing.Point(366, 23);
            this.numEvent4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent4.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent4.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent4.Name = "numEvent4";
            this.numEvent4.ReadOnly = true;
            this.numEvent4.Size = new System.Drawing.Size(47, 22);
            this.numEvent4.TabIndex = 16;
            this.toolTipEventLog.SetToolTip(this.numEvent4, "log sum for clock invalid events");
            this.numEvent4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(335, 26);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(19, 16);
            this.label104.TabIndex = 15;
            this.label104.Text = "4:";
            this.toolTipEventLog.SetToolTip(this.label104, "log sum for clock invalid events");
            // 
            // numEvent3
            // 
            this.numEvent3.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent3.Location = new System.Drawing.Point(261, 23);
            this.numEvent3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent3.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent3.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent3.Name = "numEvent3";
            this.numEvent3.ReadOnly = true;
            this.numEvent3.Size = new System.Drawing.Size(47, 22);
            this.numEvent3.TabIndex = 14;
            this.toolTipEventLog.SetToolTip(this.numEvent3, "log sum for current related events");
            this.numEvent3.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(230, 26);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(19, 16);
            this.label103.TabIndex = 13;
            this.label103.Text = "3:";
            this.toolTipEventLog.SetToolTip(this.label103, "log sum for current related events");
            // 
            // numEvent2
            // 
            this.numEvent2.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent2.Location = new System.Drawing.Point(156, 23);
            this.numEvent2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent2.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent2.Name = "numEvent2";
            this.numEvent2.ReadOnly = true;
            this.numEvent2.Size = new System.Drawing.Size(47, 22);
            this.numEvent2.TabIndex = 12;
            this.toolTipEventLog.SetToolTip(this.numEvent2, "log sum for other tamper events");
            this.numEvent2.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(125, 26);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(19, 16);
            this.label102.TabIndex = 11;
            this.label102.Text = "2:";
            this.toolTipEventLog.SetToolTip(this.label102, "log sum for other tamper events");
            // 
            // numEvent1
            // 
            this.numEvent1.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent1.Location = new System.Drawing.Point(51, 23);
            this.numEvent1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent1.Name = "numEvent1";
            this.numEvent1.ReadOnly = true;
            this.numEvent1.Size = new System.Drawing.Size(47, 22);
            this.numEvent1.TabIndex = 10;
            this.toolTipEventLog.SetToolTip(this.numEvent1, "Log sum for voltage related events");
            this.numEvent1.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(20, 26);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(19, 16);
            this.label101.TabIndex = 9;
            this.label101.Text = "1:";
            this.toolTipEventLog.SetToolTip(this.label101, "Log sum for voltage related events");
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(39, 163);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(55, 16);
            this.label71.TabIndex = 95;
            this.label71.Text = "X1(sec):";
            this.toolTipEventLog.SetToolTip(this.label71, "Detection duration for voltage missing");
            // 
            // numX1
            // 
            this.numX1.BackColor = System.Drawing.SystemColors.Window;
            this.numX1.Location = new System.Drawing.Point(100, 160);
            this.numX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX1.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX1.Name = "numX1";
            this.numX1.ReadOnly = true;
            this.numX1.Size = new System.Drawing.Size(56, 22);
            this.numX1.TabIndex = 96;
            this.toolTipEventLog.SetToolTip(this.numX1, "Detection duration for voltage missing");
            this.numX1.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(177, 163);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(55, 16);
            this.label74.TabIndex = 97;
            this.label74.Text = "X2(sec):";
            this.toolTipEventLog.SetToolTip(this.label74, "Detection duration for current reversal");
            // 
            // numX2
            // 
            this.numX2.BackColor = System.Drawing.SystemColors.Window;
            this.numX2.Location = new System.Drawing.Point(241, 160);
            this.numX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX2.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX2.Name = "numX2";
            this.numX2.ReadOnly = true;
            this.numX2.Size = new System.Drawing.Size(54, 22);
            this.numX2.TabIndex = 98;
            this.toolTipEventLog.SetToolTip(this.numX2, "Detection duration for current reversal");
            this.numX2.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(315, 163);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(55, 16);
            this.label76.TabIndex = 99;
            this.label76.Text = "X3(sec):";
            this.toolTipEventLog.SetToolTip(this.label76, "Detection duration for current imbalance");
            // 
            // numX3
            // 
            this.numX3.BackColor = System.Drawing.SystemColors.Window;
            this.numX3.Location = new System.Drawing.Point(380, 160);
            this.numX3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX3.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX3.Name = "numX3";
            this.numX3.ReadOnly = true;
            this.numX3.Size = new System.Drawing.Size(54, 22);
            this.numX3.TabIndex = 100;
            this.toolTipEventLog.SetToolTip(this.numX3, "Detection duration for current imbalance");
            this.numX3.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(453, 163);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(55, 16);
            this.label78.TabIndex = 101;
            this.label78.Text = "X4(sec):";
            this.toolTipEventLog.SetToolTip(this.label78, "Detection duration for current circuit short");
            // 
            // numX4
            // 
            this.numX4.BackColor = System.Drawing.SystemColors.Window;
            this.numX4.Location = new System.Drawing.Point(519, 160);
            this.numX4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX4.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX4.Name = "numX4";
            this.numX4.ReadOnly = true;
            this.numX4.Size = new System.Drawing.Size(54, 22);
            this.numX4.TabIndex = 102;
            this.toolTipEventLog.SetToolTip(this.numX4, "Detection duration for current circuit short");
            this.numX4.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(39, 191);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(55, 16);
            this.label80.TabIndex = 103;
            this.label80.Text = "X5(sec):";
            this.toolTipEventLog.SetToolTip(this.label80, "Detection duration for high neutral current");
            // 
            // numX5
            // 
            this.numX5.BackColor = System.Drawing.SystemColors.Window;
            this.numX5.Location = new System.Drawing.Point(100, 188);
            this.numX5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX5.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX5.Name = "numX5";
            this.numX5.ReadOnly = true;
            this.numX5.Size = new System.Drawing.Size(54, 22);
            this.numX5.TabIndex = 104;
            this.toolTipEventLog.SetToolTip(this.numX5, "Detection duration for high neutral current");
            this.numX5.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(177, 191);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(55, 16);
            this.label82.TabIndex = 105;
            this.label82.Text = "X6(sec):";
            this.toolTipEventLog.SetToolTip(this.label82, "Detection duration for magnet tamper");
            // 
            // numX6
            // 
            this.numX6.BackColor = System.Drawing.SystemColors.Window;
            this.numX6.Location = new System.Drawing.Point(241, 188);
            this.numX6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX6.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX6.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX6.Name = "numX6";
            this.numX6.ReadOnly = true;
            this.numX6.Size = new System.Drawing.Size(54, 22);
            this.numX6.TabIndex = 106;
            this.toolTipEventLog.SetToolTip(this.numX6, "Detection duration for magnet tamper");
            this.numX6.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.Location = new System.Drawing.Point(315, 191);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(55, 16);
            this.label84.TabIndex = 107;
            this.label84.Text = "X7(sec):";
            this.toolTipEventLog.SetToolTip(this.label84, "Detection duration for phase sequence reversal");
            // 
            // numX7
            // 
            this.numX7.BackColor = System.Drawing.SystemColors.Window;
            this.numX7.Location = new System.Drawing.Point(380, 188);
            this.numX7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX7.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX7.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX7.Name = "numX7";
            this.numX7.ReadOnly = true;
            this.numX7.Size = new System.Drawing.Size(54, 22);
            this.numX7.TabIndex = 108;
            this.toolTipEventLog.SetToolTip(this.numX7, "Detection duration for phase sequence reversal");
            this.numX7.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // numX8
            // 
            this.numX8.BackColor = System.Drawing.SystemColors.Window;
            this.numX8.Location = new System.Drawing.Point(519, 188);
            this.numX8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX8.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numX8.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX8.Name = "numX8";
            this.numX8.ReadOnly = true;
            this.numX8.Size = new System.Drawing.Size(54, 22);
            this.numX8.TabIndex = 110;
            this.toolTipEventLog.SetToolTip(this.numX8, "Detection duration for power off/on");
            this.numX8.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(453, 191);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(55, 16);
            this.label86.TabIndex = 109;
            this.label86.Text = "X8(sec):";
            this.toolTipEventLog.SetToolTip(this.label86, "Detection duration for power off/on");
            // 
            // ud_HighNeutralCurrentThreshold
            // 
            this.ud_HighNeutralCurrentThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_HighNeutralCurrentThreshold.Location = new System.Drawing.Point(517, 58);
            this.ud_HighNeutralCurrentThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_HighNeutralCurrentThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_HighNeutralCurrentThreshold.Name = "ud_HighNeutralCurrentThreshold";
            this.ud_HighNeutralCurrentThreshold.ReadOnly = true;
            this.ud_HighNeutralCurrentThreshold.Size = new System.Drawing.Size(54, 22);
            this.ud_HighNeutralCurrentThreshold.TabIndex = 94;
            this.ud_HighNeutralCurrentThreshold.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // lab_HighNeutralCurrentThreshold
            // 
            this.lab_HighNeutralCurrentThreshold.AutoSize = true;
            this.lab_HighNeutralCurrentThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_HighNeutralCurrentThreshold.Location = new System.Drawing.Point(332, 61);
            this.lab_HighNeutralCurrentThreshold.Name = "lab_HighNeutralCurrentThreshold";
            this.lab_HighNeutralCurrentThreshold.Size = new System.Drawing.Size(178, 16);
            this.lab_HighNeutralCurrentThreshold.TabIndex = 93;
            this.lab_HighNeutralCurrentThreshold.Text = "High neutral current threshold";
            // 
            // ud_CurrentImbalanceThreshold
            // 
            this.ud_CurrentImbalanceThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_CurrentImbalanceThreshold.Location = new System.Drawing.Point(214, 58);
            this.ud_CurrentImbalanceThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_CurrentImbalanceThreshold.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ud_CurrentImbalanceThreshold.Name = "ud_CurrentImbalanceThreshold";
            this.ud_CurrentImbalanceThreshold.ReadOnly = true;
            this.ud_CurrentImbalanceThreshold.Size = new System.Drawing.Size(54, 22);
            this.ud_CurrentImbalanceThreshold.TabIndex = 88;
            this.ud_CurrentImbalanceThreshold.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // lab_CurrentImbalanceThreshold
            // 
            this.lab_CurrentImbalanceThreshold.AutoSize = true;
            this.lab_CurrentImbalanceThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CurrentImbalanceThreshold.Location = new System.Drawing.Point(39, 61);
            this.lab_CurrentImbalanceThreshold.Name = "lab_CurrentImbalanceThreshold";
            this.lab_CurrentImbalanceThreshold.Size = new System.Drawing.Size(170, 16);
            this.lab_CurrentImbalanceThreshold.TabIndex = 87;
            this.lab_CurrentImbalanceThreshold.Text = "Current imbalance threshold";
            // 
            // ud_VoltageMissingThreshold
            // 
            this.ud_VoltageMissingThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_VoltageMissingThreshold.Location = new System.Drawing.Point(214, 27);
            this.ud_VoltageMissingThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_VoltageMissingThreshold.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ud_VoltageMissingThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_VoltageMissingThreshold.Name = "ud_VoltageMissingThreshold";
            this.ud_VoltageMissingThreshold.ReadOnly = true;
            this.ud_VoltageMissingThreshold.Size = new System.Drawing.Size(54, 22);
            this.ud_VoltageMissingThreshold.TabIndex = 86;
            this.ud_VoltageMissingThreshold.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // ud_CurrentCircuitShortThreshold
            // 
            this.ud_CurrentCircuitShortThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_CurrentCircuitShortThreshold.Location = new System.Drawing.Point(517, 27);
            this.ud_CurrentCircuitShortThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_CurrentCircuitShortThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_CurrentCircuitShortThreshold.Name = "ud_CurrentCircuitShortThreshold";
            this.ud_CurrentCircuitShortThreshold.ReadOnly = true;
            this.ud_CurrentCircuitShortThreshold.Size = new System.Drawing.Size(54, 22);
            this.ud_CurrentCircuitShortThreshold.TabIndex = 85;
            this.ud_CurrentCircuitShortThreshold.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // lab_CurrentCircuitShortThreshold
            // 
            this.lab_CurrentCircuitShortThreshold.AutoSize = true;
            this.lab_CurrentCircuitShortThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CurrentCircuitShortThreshold.Location = new System.Drawing.Point(332, 30);
            this.lab_CurrentCircuitShortThreshold.Name = "lab_CurrentCircuitShortThreshold";
            this.lab_CurrentCircuitShortThreshold.Size = new System.Drawing.Size(179, 16);
            this.lab_CurrentCircuitShortThreshold.TabIndex = 84;
            this.lab_CurrentCircuitShortThreshold.Text = "Current circuit short threshold";
            // 
            // lab_VoltageMissingThreshold
            // 
            this.lab_VoltageMissingThreshold.AutoSize = true;
            this.lab_VoltageMissingThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_VoltageMissingThreshold.Location = new System.Drawing.Point(39, 30);
            this.lab_VoltageMissingThreshold.Name = "lab_VoltageMissingThreshold";
            this.lab_VoltageMissingThreshold.Size = new System.Drawing.Size(158, 16);
            this.lab_VoltageMissingThreshold.TabIndex = 83;
            this.lab_VoltageMissingThreshold.Text = "Voltage missing threshold";
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.IsBalloon = true;
            // 
            // TunaConfigLogForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TunaConfigLogForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_LogFileConfig.ResumeLayout(false);
            this.gb_LogFileConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_EarthLoadThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_LowVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_HighVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX12)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_HighNeutralCurrentThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_CurrentImbalanceThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_VoltageMissingThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_CurrentCircuitShortThreshold)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
