/*
 * Lets the user view and edit a log-file configuration record held by a ConfigLogFileClass, and
 * read it from or write it to a meter through a BLL.DLMSOperator. On load and after a successful
 * read, ShowConfigLogFile splits the record's LogFile text on ';' and loads 51 hex fields into
 * nine X timers, two earthing-tamper values, four 16-bit voltage settings and 32 event log
 * numbers. FillConfigLogFile works the other way: it packs the controls into one hex string, which
 * SetConfigLogFile sends to the meter and which the Leave handler stores back in the record. The
 * channel and record given to the second constructor are shared by every handler. With the
 * parameterless constructor they stay null, and the show, fill, read and set methods do nothing.
 */
namespace SmartSet.Forms.Configure
{
    #region

    using System;

    using SmartSet.Common.Forms;

    #endregion

    public class ConfigLogFileForm : BasicForm
    {
        /// <summary>
        /// Channel passed to the record's read and set calls. Its GetClassDLMS.ErrorMessage
        /// supplies the text after the colon in failure status messages.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// Record whose LogFile property this form displays and overwrites. Every show, fill, read
        /// and set step checks it for null first.
        /// </summary>
        protected ConfigLogFileClass configLogFileClass;

        /// <summary>
        /// Container created in InitializeComponent that owns toolTipEventLog and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the controls only. Because dlmsOper and configLogFileClass stay null, Load shows
        /// nothing, and Read and Set change no values and write no status.
        /// </summary>
        public ConfigLogFileForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the channel and record after the controls exist. Load fires later, so
        /// ShowConfigLogFile sees both when the form is first shown.
        /// </summary>
        public ConfigLogFileForm(
            BLL.DLMSOperator dlmsoper, 
            ConfigLogFileClass configlogfileclass)
        {
            this.InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.configLogFileClass = configlogfileclass;
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ConfigLogFileForm_Load(
            object sender, 
            System.EventArgs e)
        {
            // Fills the controls from whatever LogFile the record already holds, without
            // contacting the meter.
            this.ShowConfigLogFile();
        }

        /// <summary>
        /// Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btn_exit_Click(
            object sender, 
            System.EventArgs e)
        {
            // onDelagateClose comes from BasicForm. The null check skips the call when nothing is
            // attached, and in that case Exit does nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btn_read_Click(
            object sender, 
            System.EventArgs e)
        {
            // Global.Start and Global.End bracket the operation with the clicked button and this
            // form. The finally block pairs End with Start even when the read throws. The cast
            // holds because this handler is wired only to btn_read.
            Global.Start((System.Windows.Forms.Button)sender, this);

            try
            {
                // tab_LogFile is the only page added to tabControl1, so this holds whenever that
                // page is selected.
                if (this.tabControl1.SelectedTab == this.tab_LogFile)
                {
                    this.ReadConfigLogFile();
                }
            }
            catch (System.Exception ex)
            {
                // A bad hex field or an out-of-range control value raised inside ShowConfigLogFile
                // lands here and is shown as an error status instead of escaping the click.
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        
        /// <summary>
        /// Read configLogFileClass
        /// </summary>
        private void ReadConfigLogFile()
        {
            if (null != this.configLogFileClass)
            {
                // Only a true result refreshes the controls. On false they keep their previous
                // values, and the status carries the operator's error message.
                if (true == this.configLogFileClass.ReadConfigLogFile(this.dlmsOper))
                {
                    this.ShowConfigLogFile();
                    // The message is S_Read, then the group box caption "Log file configure", a
                    // space and S_Succ. The caption names the item being read.
                    this.ShowStatusText(
                        SmartSet.Const.S_Read 
                        + this.gb_LogFileConfig.Text 
                        + " " 
                        + SmartSet.Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(
                        SmartSet.Const.S_Read + this.gb_LogFileConfig.Text 
                        + " " 
                        + SmartSet.Const.S_Fail 
                        + ":" 
                        + this.dlmsOper.GetClassDLMS.ErrorMessage, 
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Show configLogFileClass
        /// </summary>
        protected virtual void ShowConfigLogFile()
        {
            if (null != this.configLogFileClass && null != this.configLogFileClass.LogFile)
            {
                // Global.ReBackSeparatorValues prepares the text before the split. The split
                // yields one hex string per field, indexed as used below.
                string[] data = Global.ReBackSeparatorValues(System.Convert.ToString(this.configLogFileClass.LogFile)).Split(';');
                
                // At least 51 fields (indices 0 to 50) are needed, and fields past index 50 are
                // ignored. A shorter list leaves every control unchanged with no message, so a
                // read that returned true still reports success while the old values stay on
                // screen.
                if (data.Length > 50)
                {
                    // Each field is parsed in base 16, so "0A" gives 10. A non-hex field throws
                    // FormatException. A value outside a control's Minimum..Maximum throws
                    // ArgumentOutOfRangeException. Either one stops the copy part way, with the
                    // earlier controls already updated.
                    this.numX1.Value = Convert.ToByte(data[0], 16);
                    this.numX2.Value = Convert.ToByte(data[1], 16);
                    this.numX3.Value = Convert.ToByte(data[2], 16);
                    this.numX4.Value = Convert.ToByte(data[3], 16);
                    this.numX5.Value = Convert.ToByte(data[4], 16);
                    this.numX6.Value = Convert.ToByte(data[5], 16);
                    this.numX7.Value = Convert.ToByte(data[6], 16);
                    this.numX8.Value = Convert.ToByte(data[7], 16);
                    this.numX9.Value = Convert.ToByte(data[8], 16);


                    // Earthing tamper
                    this.numEarthingUnbalancePercent.Value = Convert.ToByte(data[9], 16);
                    this.numEarthingStartCurrent.Value = Convert.ToByte(data[10], 16);


                    // voltage threshold
                    this.numUnderVThreshold.Value = Convert.ToUInt16((Convert.ToByte(data[12], 16) * 256) + Convert.ToByte(data[11], 16));
                    // Each 16-bit setting spans two fields, low byte first. For the under-voltage
                    // threshold above, data[11]="98" and data[12]="08" give 0x08*256+0x98 = 2200,
                    // which is 220.0 V in the 0.1 V units the labels show. Fields 13/14, 15/16 and
                    // 17/18 are read in the same low/high order.
                    this.numUnderVHysteresis.Value = Convert.ToUInt16((Convert.ToUInt16(data[14], 16) * 256) + Convert.ToByte(data[13], 16));
                    this.numOverVThreshold.Value = Convert.ToUInt16((Convert.ToByte(data[16], 16) * 256) + Convert.ToByte(data[15], 16));
                    this.numOverVHysteresis.Value = Convert.ToUInt16((Convert.ToByte(data[18], 16) * 256) + Convert.ToByte(data[17], 16));


                    // Event log number
                    this.numEvent1.Value = Convert.ToByte(data[19], 16);
                    // Fields 19 to 50 map in order to event numbers 1 to 32, so numEventN reads
                    // data[18+N]. Events 28, 31 and 32 accept only 10, so any other value read for
                    // them throws.
                    this.numEvent2.Value = Convert.ToByte(data[20], 16);
                    this.numEvent3.Value = Convert.ToByte(data[21], 16);
                    this.numEvent4.Value = Convert.ToByte(data[22], 16);
                    this.numEvent5.Value = Convert.ToByte(data[23], 16);
                    this.numEvent6.Value = Convert.ToByte(data[24], 16);
                    this.numEvent7.Value = Convert.ToByte(data[25], 16);
                    this.numEvent8.Value = Convert.ToByte(data[26], 16);
                    this.numEvent9.Value = Convert.ToByte(data[27], 16);
                    this.numEvent10.Value = Convert.ToByte(data[28], 16);
                    this.numEvent11.Value = Convert.ToByte(data[29], 16);
                    this.numEvent12.Value = Convert.ToByte(data[30], 16);
                    this.numEvent13.Value = Convert.ToByte(data[31], 16);
                    this.numEvent14.Value = Convert.ToByte(data[32], 16);
                    this.numEvent15.Value = Convert.ToByte(data[33], 16);
                    this.numEvent16.Value = Convert.ToByte(data[34], 16);
                    this.numEvent17.Value = Convert.ToByte(data[35], 16);
                    this.numEvent18.Value = Convert.ToByte(data[36], 16);
                    this.numEvent19.Value = Convert.ToByte(data[37], 16);
                    this.numEvent20.Value = Convert.ToByte(data[38], 16);
                    this.numEvent21.Value = Convert.ToByte(data[39], 16);
                    this.numEvent22.Value = Convert.ToByte(data[40], 16);
                    this.numEvent23.Value = Convert.ToByte(data[41], 16);
                    this.numEvent24.Value = Convert.ToByte(data[42], 16);
                    this.numEvent25.Value = Convert.ToByte(data[43], 16);
                    this.numEvent26.Value = Convert.ToByte(data[44], 16);
                    this.numEvent27.Value = Convert.ToByte(data[45], 16);
                    this.numEvent28.Value = Convert.ToByte(data[46], 16);
                    this.numEvent29.Value = Convert.ToByte(data[47], 16);
                    this.numEvent30.Value = Convert.ToByte(data[48], 16);
                    this.numEvent31.Value = Convert.ToByte(data[49], 16);
                    this.numEvent32.Value = Convert.ToByte(data[50], 16);

                }
            }
        }

        /// <summary>
        /// Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btn_Set_Click(
            object sender, 
            System.EventArgs e)
        {
            // Uses the same Start/End bracketing and tab check as btn_read_Click. A conversion
            // error in FillConfigLogFile or an exception from the set call becomes an error
            // status.
            Global.Start((System.Windows.Forms.Button)sender, this);

            try
            {
                if (this.tabControl1.SelectedTab == this.tab_LogFile)
                {
                    this.SetConfigLogFile();
                }
            }
            catch (System.Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        /// <summary>
        /// Set configLogFileClass
        /// </summary>
        private void SetConfigLogFile()
        {
            if (null != this.configLogFileClass)
            {
                // Filling first makes the record carry what is on screen. Without this step the
                // set call would send whatever LogFile held from the last load, read or Leave.
                this.FillConfigLogFile();
                // Success shows S_Set, the caption and S_Succ. Failure adds S_Fail, a colon and
                // the operator's error message, and no control is changed.
                if (true == this.configLogFileClass.SetConfigLogFile(this.dlmsOper))
                {
                    this.ShowStatusText(SmartSet.Const.S_Set + this.gb_LogFileConfig.Text + " " + SmartSet.Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(
                        SmartSet.Const.S_Set 
                        + this.gb_LogFileConfig.Text 
                        + " " 
                        + SmartSet.Const.S_Fail 
                        + ":" 
                        + this.dlmsOper.GetClassDLMS.ErrorMessage, 
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Fill configLogFileClass
        /// </summary>
        protected virtual void FillConfigLogFile()
        {
            if (null != this.configLogFileClass)
            {
                // Builds one string with no separators, unlike the ';' list ShowConfigLogFile
                // splits. Each byte becomes two uppercase hex digits, so 5 becomes "05" and 180
                // becomes "B4".
                System.Text.StringBuilder strLogData = new System.Text.StringBuilder();

                // The field order must match the indices ShowConfigLogFile reads: nine X timers,
                // two earthing bytes, four 16-bit voltages, then 32 event numbers. Convert.ToByte
                // would overflow above 255, but the control maxima here are at most 250.
                strLogData.Append(Convert.ToByte(this.numX1.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX2.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX3.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX4.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX5.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX6.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX7.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX8.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numX9.Value).ToString("X2"));


                // Earthing tamper
                strLogData.Append(Convert.ToByte(this.numEarthingUnbalancePercent.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEarthingStartCurrent.Value).ToString("X2"));


                // voltage threshold
                strLogData.Append(Global.LowPostionAtHeader(Convert.ToUInt16(this.numUnderVThreshold.Value)));
                // Global.LowPostionAtHeader encodes each 16-bit voltage setting. The largest
                // maxima, 2650 and 200, fit in UInt16, so Convert.ToUInt16 cannot overflow.
                strLogData.Append(Global.LowPostionAtHeader(Convert.ToUInt16(this.numUnderVHysteresis.Value)));
                strLogData.Append(Global.LowPostionAtHeader(Convert.ToUInt16(this.numOverVThreshold.Value)));
                strLogData.Append(Global.LowPostionAtHeader(Convert.ToUInt16(this.numOverVHysteresis.Value)));


                // event log number
                strLogData.Append(Convert.ToByte(this.numEvent1.Value).ToString("X2"));
                // Event numbers 1 to 32 are appended in order, adding 64 hex characters after the
                // voltage block.
                strLogData.Append(Convert.ToByte(this.numEvent2.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent3.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent4.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent5.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent6.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent7.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent8.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent9.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent10.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent11.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent12.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent13.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent14.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent15.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent16.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent17.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent18.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent19.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent20.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent21.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent22.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent23.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent24.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent25.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent26.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent27.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent28.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent29.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent30.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent31.Value).ToString("X2"));
                strLogData.Append(Convert.ToByte(this.numEvent32.Value).ToString("X2"));
                // Replaces the record's LogFile text. Nothing is sent to the meter here;
                // SetConfigLogFile does that.
                this.configLogFileClass.LogFile = strLogData.ToString();
            }
        }

        /// <summary>
        /// Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ConfigLogFileForm_Leave(object sender, System.EventArgs e)
        {
            // Copies the edited values into the record whenever focus leaves the form, so the
            // caller's record follows the controls even without Set to meter. With a null record
            // it does nothing.
            this.FillConfigLogFile();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Disposing the container also disposes toolTipEventLog, which was created with
                // it.
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The control limits set here also bound the values ShowConfigLogFile may load. X1 to X9
        /// allow 1 to 120, except X4 and X5 (1 to 60) and X7 (1 to 250). The under-voltage
        /// threshold allows 1800 to 2300, the over-voltage threshold 2300 to 2650, and both
        /// hysteresis values 10 to 200, all in 0.1 V. Event numbers allow 10 to 50, except 28, 31
        /// and 32, which are fixed at 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_LogFile = new System.Windows.Forms.TabPage();
            this.gb_LogFileConfig = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numEvent32 = new System.Windows.Forms.NumericUpDown();
            this.label140 = new System.Windows.Forms.Label();
            this.numEvent31 = new System.Windows.Forms.NumericUpDown();
            this.label131 = new System.Windows.Forms.Label();
            this.numEvent30 = new System.Windows.Forms.NumericUpDown();
            this.label116 = new System.Windows.Forms.Label();
            this.numEvent29 = new System.Windows.Forms.NumericUpDown();
            this.label117 = new System.Windows.Forms.Label();
            this.numEvent28 = new System.Windows.Forms.NumericUpDown();
            this.label118 = new System.Windows.Forms.Label();
            this.numEvent27 = new System.Windows.Forms.NumericUpDown();
            this.label119 = new System.Windows.Forms.Label();
            this.numEvent26 = new System.Windows.Forms.NumericUpDown();
            this.label120 = new System.Windows.Forms.Label();
            this.numEvent25 = new System.Windows.Forms.NumericUpDown();
            this.label121 = new System.Windows.Forms.Label();
            this.numEvent24 = new System.Windows.Forms.NumericUpDown();
            this.label122 = new System.Windows.Forms.Label();
            this.numEvent23 = new System.Windows.Forms.NumericUpDown();
            this.label123 = new System.Windows.Forms.Label();
            this.numEvent22 = new System.Windows.Forms.NumericUpDown();
            this.label124 = new System.Windows.Forms.Label();
            this.numEvent21 = new System.Windows.Forms.NumericUpDown();
            this.label125 = new System.Windows.Forms.Label();
            this.numEvent20 = new System.Windows.Forms.NumericUpDown();
            this.label126 = new System.Windows.Forms.Label();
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
            this.numX9 = new System.Windows.Forms.NumericUpDown();
            this.label88 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.numX7 = new System.Windows.Forms.NumericUpDown();
            this.numX8 = new System.Windows.Forms.NumericUpDown();
            this.label86 = new System.Windows.Forms.Label();
            this.numOverVHysteresis = new System.Windows.Forms.NumericUpDown();
            this.label100 = new System.Windows.Forms.Label();
            this.numOverVThreshold = new System.Windows.Forms.NumericUpDown();
            this.label98 = new System.Windows.Forms.Label();
            this.numUnderVThreshold = new System.Windows.Forms.NumericUpDown();
            this.label93 = new System.Windows.Forms.Label();
            this.numEarthingStartCurrent = new System.Windows.Forms.NumericUpDown();
            this.lab_2 = new System.Windows.Forms.Label();
            this.numEarthingUnbalancePercent = new System.Windows.Forms.NumericUpDown();
            this.numUnderVHysteresis = new System.Windows.Forms.NumericUpDown();
            this.label96 = new System.Windows.Forms.Label();
            this.lab_1 = new System.Windows.Forms.Label();
            this.toolTipEventLog = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_LogFile.SuspendLayout();
            this.gb_LogFileConfig.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 46);
            this.panel1.TabIndex = 2;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(505, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(257, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(381, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_LogFile);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            this.tabControl1.TabIndex = 3;
            // 
            // tab_LogFile
            // 
            this.tab_LogFile.BackColor = System.Drawing.SystemColors.Control;
            this.tab_LogFile.Controls.Add(this.gb_LogFileConfig);
            this.tab_LogFile.Location = new System.Drawing.Point(4, 25);
            this.tab_LogFile.Name = "tab_LogFile";
            this.tab_LogFile.Padding = new System.Windows.Forms.Padding(3);
            this.tab_LogFile.Size = new System.Drawing.Size(617, 456);
            this.tab_LogFile.TabIndex = 0;
            this.tab_LogFile.Text = "Log File";
            // 
            // gb_LogFileConfig
            // 
            this.gb_LogFileConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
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
            this.gb_LogFileConfig.Controls.Add(this.numX9);
            this.gb_LogFileConfig.Controls.Add(this.label88);
            this.gb_LogFileConfig.Controls.Add(this.label84);
            this.gb_LogFileConfig.Controls.Add(this.numX7);
            this.gb_LogFileConfig.Controls.Add(this.numX8);
            this.gb_LogFileConfig.Controls.Add(this.label86);
            this.gb_LogFileConfig.Controls.Add(this.numOverVHysteresis);
            this.gb_LogFileConfig.Controls.Add(this.label100);
            this.gb_LogFileConfig.Controls.Add(this.numOverVThreshold);
            this.gb_LogFileConfig.Controls.Add(this.label98);
            this.gb_LogFileConfig.Controls.Add(this.numUnderVThreshold);
            this.gb_LogFileConfig.Controls.Add(this.label93);
            this.gb_LogFileConfig.Controls.Add(this.numEarthingStartCurrent);
            this.gb_LogFileConfig.Controls.Add(this.lab_2);
            this.gb_LogFileConfig.Controls.Add(this.numEarthingUnbalancePercent);
            this.gb_LogFileConfig.Controls.Add(this.numUnderVHysteresis);
            this.gb_LogFileConfig.Controls.Add(this.label96);
            this.gb_LogFileConfig.Controls.Add(this.lab_1);
            this.gb_LogFileConfig.Location = new System.Drawing.Point(5, 1);
            this.gb_LogFileConfig.Name = "gb_LogFileConfig";
            this.gb_LogFileConfig.Size = new System.Drawing.Size(610, 448);
            this.gb_LogFileConfig.TabIndex = 0;
            this.gb_LogFileConfig.TabStop = false;
            this.gb_LogFileConfig.Text = "Log file configure";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.numEvent32);
            this.groupBox2.Controls.Add(this.label140);
            this.groupBox2.Controls.Add(this.numEvent31);
            this.groupBox2.Controls.Add(this.label131);
            this.groupBox2.Controls.Add(this.numEvent30);
            this.groupBox2.Controls.Add(this.label116);
            this.groupBox2.Controls.Add(this.numEvent29);
            this.groupBox2.Controls.Add(this.label117);
            this.groupBox2.Controls.Add(this.numEvent28);
            this.groupBox2.Controls.Add(this.label118);
            this.groupBox2.Controls.Add(this.numEvent27);
            this.groupBox2.Controls.Add(this.label119);
            this.groupBox2.Controls.Add(this.numEvent26);
            this.groupBox2.Controls.Add(this.label120);
            this.groupBox2.Controls.Add(this.numEvent25);
            this.groupBox2.Controls.Add(this.label121);
            this.groupBox2.Controls.Add(this.numEvent24);
            this.groupBox2.Controls.Add(this.label122);
            this.groupBox2.Controls.Add(this.numEvent23);
            this.groupBox2.Controls.Add(this.label123);
            this.groupBox2.Controls.Add(this.numEvent22);
            this.groupBox2.Controls.Add(this.label124);
            this.groupBox2.Controls.Add(this.numEvent21);
            this.groupBox2.Controls.Add(this.label125);
            this.groupBox2.Controls.Add(this.numEvent20);
            this.groupBox2.Controls.Add(this.label126);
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
            this.groupBox2.Location = new System.Drawing.Point(21, 210);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(570, 222);
            this.groupBox2.TabIndex = 82;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Event log number";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(13, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(435, 15);
            this.label1.TabIndex = 77;
            this.label1.Text = "* Please move cursor to the event log number to see that event log description.";
            // 
            // numEvent32
            // 
            this.numEvent32.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent32.Location = new System.Drawing.Point(278, 160);
            this.numEvent32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent32.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent32.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent32.Name = "numEvent32";
            this.numEvent32.Size = new System.Drawing.Size(36, 22);
            this.numEvent32.TabIndex = 76;
            this.toolTipEventLog.SetToolTip(this.numEvent32, "Log number for\r\nthe event acces meter with wrong password.");
            this.numEvent32.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(251, 163);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(26, 16);
            this.label140.TabIndex = 75;
            this.label140.Text = "32:";
            this.toolTipEventLog.SetToolTip(this.label140, "Log number for\r\nthe event acces meter with wrong password.");
            // 
            // numEvent31
            // 
            this.numEvent31.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent31.Location = new System.Drawing.Point(199, 160);
            this.numEvent31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent31.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent31.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent31.Name = "numEvent31";
            this.numEvent31.Size = new System.Drawing.Size(36, 22);
            this.numEvent31.TabIndex = 74;
            this.toolTipEventLog.SetToolTip(this.numEvent31, "Log number for\r\nthe event acces meter with right password.");
            this.numEvent31.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(172, 163);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(26, 16);
            this.label131.TabIndex = 73;
            this.label131.Text = "31:";
            this.toolTipEventLog.SetToolTip(this.label131, "Log number for\r\nthe event acces meter with right password.");
            // 
            // numEvent30
            // 
            this.numEvent30.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent30.Location = new System.Drawing.Point(120, 160);
            this.numEvent30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent30.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent30.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent30.Name = "numEvent30";
            this.numEvent30.Size = new System.Drawing.Size(36, 22);
            this.numEvent30.TabIndex = 72;
            this.toolTipEventLog.SetToolTip(this.numEvent30, "Log number for\r\nthe event tariff change, tariff rate changes");
            this.numEvent30.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(93, 163);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(26, 16);
            this.label116.TabIndex = 71;
            this.label116.Text = "30:";
            this.toolTipEventLog.SetToolTip(this.label116, "Log number for\r\nthe event tariff change, tariff rate changes");
            // 
            // numEvent29
            // 
            this.numEvent29.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent29.Location = new System.Drawing.Point(41, 160);
            this.numEvent29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent29.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent29.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent29.Name = "numEvent29";
            this.numEvent29.Size = new System.Drawing.Size(36, 22);
            this.numEvent29.TabIndex = 70;
            this.toolTipEventLog.SetToolTip(this.numEvent29, "Log number for\r\nthe event Date & Time changes");
            this.numEvent29.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(14, 163);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(26, 16);
            this.label117.TabIndex = 69;
            this.label117.Text = "29:";
            this.toolTipEventLog.SetToolTip(this.label117, "Log number for\r\nthe event Date & Time changes");
            // 
            // numEvent28
            // 
            this.numEvent28.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent28.Location = new System.Drawing.Point(515, 128);
            this.numEvent28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent28.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent28.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent28.Name = "numEvent28";
            this.numEvent28.Size = new System.Drawing.Size(36, 22);
            this.numEvent28.TabIndex = 68;
            this.toolTipEventLog.SetToolTip(this.numEvent28, "Log number for\r\nthe event demand reset");
            this.numEvent28.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(488, 131);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(26, 16);
            this.label118.TabIndex = 67;
            this.label118.Text = "28:";
            this.toolTipEventLog.SetToolTip(this.label118, "Log number for\r\nthe event demand reset");
            // 
            // numEvent27
            // 
            this.numEvent27.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent27.Location = new System.Drawing.Point(436, 128);
            this.numEvent27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent27.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent27.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent27.Name = "numEvent27";
            this.numEvent27.Size = new System.Drawing.Size(36, 22);
            this.numEvent27.TabIndex = 66;
            this.toolTipEventLog.SetToolTip(this.numEvent27, "Log number for\r\nthe event meter reprogramming");
            this.numEvent27.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(409, 131);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(26, 16);
            this.label119.TabIndex = 65;
            this.label119.Text = "27:";
            this.toolTipEventLog.SetToolTip(this.label119, "Log number for\r\nthe event meter reprogramming");
            // 
            // numEvent26
            // 
            this.numEvent26.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent26.Location = new System.Drawing.Point(357, 128);
            this.numEvent26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent26.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent26.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent26.Name = "numEvent26";
            this.numEvent26.Size = new System.Drawing.Size(36, 22);
            this.numEvent26.TabIndex = 64;
            this.toolTipEventLog.SetToolTip(this.numEvent26, "Log number for\r\nthe event relay control due to load control algorithm");
            this.numEvent26.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(330, 131);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(26, 16);
            this.label120.TabIndex = 63;
            this.label120.Text = "26:";
            this.toolTipEventLog.SetToolTip(this.label120, "Log number for\r\nthe event relay control due to load control algorithm");
            // 
            // numEvent25
            // 
            this.numEvent25.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent25.Location = new System.Drawing.Point(278, 128);
            this.numEvent25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent25.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent25.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent25.Name = "numEvent25";
            this.numEvent25.Size = new System.Drawing.Size(36, 22);
            this.numEvent25.TabIndex = 62;
            this.toolTipEventLog.SetToolTip(this.numEvent25, "Log number for\r\nthe event remote relay control");
            this.numEvent25.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(251, 131);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(26, 16);
            this.label121.TabIndex = 61;
            this.label121.Text = "25:";
            this.toolTipEventLog.SetToolTip(this.label121, "Log number for\r\nthe event remote relay control");
            // 
            // numEvent24
            // 
            this.numEvent24.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent24.Location = new System.Drawing.Point(199, 128);
            this.numEvent24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent24.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent24.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent24.Name = "numEvent24";
            this.numEvent24.Size = new System.Drawing.Size(36, 22);
            this.numEvent24.TabIndex = 60;
            this.toolTipEventLog.SetToolTip(this.numEvent24, "Log number for\r\nthe event meter power off end");
            this.numEvent24.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(172, 131);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(26, 16);
            this.label122.TabIndex = 59;
            this.label122.Text = "24:";
            this.toolTipEventLog.SetToolTip(this.label122, "Log number for\r\nthe event meter power off end");
            // 
            // numEvent23
            // 
            this.numEvent23.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent23.Location = new System.Drawing.Point(120, 128);
            this.numEvent23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent23.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numEvent23.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent23.Name = "numEvent23";
            this.numEvent23.Size = new System.Drawing.Size(36, 22);
            this.numEvent23.TabIndex = 58;
            this.toolTipEventLog.SetToolTip(this.numEvent23, "Log number for\r\nthe event meter power off start");
            this.numEvent23.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(93, 131);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(26, 16);
            this.label123.TabIndex = 57;
            this.label123.Text = "23:";
            this.toolTipEventLog.SetToolTip(this.label123, "Log number for\r\nthe event meter power off start");
            // 
            // numEvent22
            // 
            this.numEvent22.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent22.Location = new System.Drawing.Point(41, 128);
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
            this.numEvent22.Size = new System.Drawing.Size(36, 22);
            this.numEvent22.TabIndex = 56;
            this.toolTipEventLog.SetToolTip(this.numEvent22, "Log number for\r\ncommunication module pull in/out");
            this.numEvent22.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(14, 131);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(26, 16);
            this.label124.TabIndex = 55;
            this.label124.Text = "22:";
            this.toolTipEventLog.SetToolTip(this.label124, "Log number for\r\ncommunication module pull in/out");
            // 
            // numEvent21
            // 
            this.numEvent21.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent21.Location = new System.Drawing.Point(515, 96);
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
            this.numEvent21.Size = new System.Drawing.Size(36, 22);
            this.numEvent21.TabIndex = 54;
            this.toolTipEventLog.SetToolTip(this.numEvent21, "Log number for\r\nthe event tariff change, future tariff activated");
            this.numEvent21.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(488, 99);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(26, 16);
            this.label125.TabIndex = 53;
            this.label125.Text = "21:";
            this.toolTipEventLog.SetToolTip(this.label125, "Log number for\r\nthe event tariff change, future tariff activated");
            // 
            // numEvent20
            // 
            this.numEvent20.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent20.Location = new System.Drawing.Point(436, 96);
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
            this.numEvent20.Size = new System.Drawing.Size(36, 22);
            this.numEvent20.TabIndex = 52;
            this.toolTipEventLog.SetToolTip(this.numEvent20, "Log number for\r\nthe event clock doubtful end");
            this.numEvent20.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(409, 99);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(26, 16);
            this.label126.TabIndex = 51;
            this.label126.Text = "20:";
            this.toolTipEventLog.SetToolTip(this.label126, "Log number for\r\nthe event clock doubtful end");
            // 
            // numEvent19
            // 
            this.numEvent19.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent19.Location = new System.Drawing.Point(357, 96);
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
            this.numEvent19.Size = new System.Drawing.Size(36, 22);
            this.numEvent19.TabIndex = 50;
            this.toolTipEventLog.SetToolTip(this.numEvent19, "Log number for\r\nthe event clock doubtful start");
            this.numEvent19.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(330, 99);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(26, 16);
            this.label127.TabIndex = 49;
            this.label127.Text = "19:";
            this.toolTipEventLog.SetToolTip(this.label127, "Log number for\r\nthe event clock doubtful start");
            // 
            // numEvent16
            // 
            this.numEvent16.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent16.Location = new System.Drawing.Point(120, 96);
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
            this.numEvent16.Size = new System.Drawing.Size(36, 22);
            this.numEvent16.TabIndex = 46;
            this.toolTipEventLog.SetToolTip(this.numEvent16, "Log number for\r\nthe event magnetic tamper end");
            this.numEvent16.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(93, 99);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(26, 16);
            this.label130.TabIndex = 43;
            this.label130.Text = "16:";
            this.toolTipEventLog.SetToolTip(this.label130, "Log number for\r\nthe event magnetic tamper end");
            // 
            // numEvent15
            // 
            this.numEvent15.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent15.Location = new System.Drawing.Point(41, 96);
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
            this.numEvent15.Size = new System.Drawing.Size(36, 22);
            this.numEvent15.TabIndex = 42;
            this.toolTipEventLog.SetToolTip(this.numEvent15, "Log number for\r\nthe event magnetic tamper start");
            this.numEvent15.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(14, 99);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(26, 16);
            this.label115.TabIndex = 41;
            this.label115.Text = "15:";
            this.toolTipEventLog.SetToolTip(this.label115, "Log number for\r\nthe event magnetic tamper start");
            // 
            // numEvent14
            // 
            this.numEvent14.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent14.Location = new System.Drawing.Point(515, 64);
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
            this.numEvent14.Size = new System.Drawing.Size(36, 22);
            this.numEvent14.TabIndex = 40;
            this.toolTipEventLog.SetToolTip(this.numEvent14, "Log number for\r\nthe event Earthling tamper end");
            this.numEvent14.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(488, 67);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(26, 16);
            this.label114.TabIndex = 39;
            this.label114.Text = "14:";
            this.toolTipEventLog.SetToolTip(this.label114, "Log number for\r\nthe event Earthling tamper end");
            // 
            // numEvent13
            // 
            this.numEvent13.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent13.Location = new System.Drawing.Point(436, 64);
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
            this.numEvent13.Size = new System.Drawing.Size(36, 22);
            this.numEvent13.TabIndex = 38;
            this.toolTipEventLog.SetToolTip(this.numEvent13, "Log number for\r\nthe event Earthling tamper start");
            this.numEvent13.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(409, 67);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(26, 16);
            this.label113.TabIndex = 37;
            this.label113.Text = "13:";
            this.toolTipEventLog.SetToolTip(this.label113, "Log number for\r\nthe event Earthling tamper start");
            // 
            // numEvent18
            // 
            this.numEvent18.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent18.Location = new System.Drawing.Point(278, 96);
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
            this.numEvent18.Size = new System.Drawing.Size(36, 22);
            this.numEvent18.TabIndex = 48;
            this.toolTipEventLog.SetToolTip(this.numEvent18, "Log number for\r\nthe event clock invalid end");
            this.numEvent18.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(251, 99);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(26, 16);
            this.label128.TabIndex = 47;
            this.label128.Text = "18:";
            this.toolTipEventLog.SetToolTip(this.label128, "Log number for\r\nthe event clock invalid end");
            // 
            // numEvent17
            // 
            this.numEvent17.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent17.Location = new System.Drawing.Point(199, 96);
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
            this.numEvent17.Size = new System.Drawing.Size(36, 22);
            this.numEvent17.TabIndex = 45;
            this.toolTipEventLog.SetToolTip(this.numEvent17, "Log number for\r\nthe event clock invalid start");
            this.numEvent17.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(172, 99);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(26, 16);
            this.label129.TabIndex = 44;
            this.label129.Text = "17:";
            this.toolTipEventLog.SetToolTip(this.label129, "Log number for\r\nthe event clock invalid start");
            // 
            // numEvent12
            // 
            this.numEvent12.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent12.Location = new System.Drawing.Point(357, 64);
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
            this.numEvent12.Size = new System.Drawing.Size(36, 22);
            this.numEvent12.TabIndex = 36;
            this.toolTipEventLog.SetToolTip(this.numEvent12, "Log number for\r\nthe event Energy inverse end");
            this.numEvent12.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(330, 67);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(26, 16);
            this.label112.TabIndex = 35;
            this.label112.Text = "12:";
            this.toolTipEventLog.SetToolTip(this.label112, "Log number for\r\nthe event Energy inverse end");
            // 
            // numEvent11
            // 
            this.numEvent11.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent11.Location = new System.Drawing.Point(278, 64);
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
            this.numEvent11.Size = new System.Drawing.Size(36, 22);
            this.numEvent11.TabIndex = 34;
            this.toolTipEventLog.SetToolTip(this.numEvent11, "Log number for\r\nthe event Energy inverse start");
            this.numEvent11.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(251, 67);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(26, 16);
            this.label111.TabIndex = 33;
            this.label111.Text = "11:";
            this.toolTipEventLog.SetToolTip(this.label111, "Log number for\r\nthe event Energy inverse start");
            // 
            // numEvent10
            // 
            this.numEvent10.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent10.Location = new System.Drawing.Point(199, 64);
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
            this.numEvent10.Size = new System.Drawing.Size(36, 22);
            this.numEvent10.TabIndex = 32;
            this.toolTipEventLog.SetToolTip(this.numEvent10, "Log number for\r\nthe event Under Voltage end");
            this.numEvent10.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(172, 67);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(26, 16);
            this.label110.TabIndex = 31;
            this.label110.Text = "10:";
            this.toolTipEventLog.SetToolTip(this.label110, "Log number for\r\nthe event Under Voltage end");
            // 
            // numEvent9
            // 
            this.numEvent9.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent9.Location = new System.Drawing.Point(120, 64);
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
            this.numEvent9.Size = new System.Drawing.Size(36, 22);
            this.numEvent9.TabIndex = 30;
            this.toolTipEventLog.SetToolTip(this.numEvent9, "Log number for\r\nthe event Under Voltage start");
            this.numEvent9.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(93, 67);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(19, 16);
            this.label109.TabIndex = 29;
            this.label109.Text = "9:";
            this.toolTipEventLog.SetToolTip(this.label109, "Log number for\r\nthe event Under Voltage start");
            // 
            // numEvent8
            // 
            this.numEvent8.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent8.Location = new System.Drawing.Point(41, 64);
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
            this.numEvent8.Size = new System.Drawing.Size(36, 22);
            this.numEvent8.TabIndex = 28;
            this.toolTipEventLog.SetToolTip(this.numEvent8, "Log number for\r\nthe event Over Voltage end");
            this.numEvent8.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(14, 67);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(19, 16);
            this.label108.TabIndex = 27;
            this.label108.Text = "8:";
            this.toolTipEventLog.SetToolTip(this.label108, "Log number for\r\nthe event Over Voltage end");
            // 
            // numEvent7
            // 
            this.numEvent7.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent7.Location = new System.Drawing.Point(515, 32);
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
            this.numEvent7.Size = new System.Drawing.Size(36, 22);
            this.numEvent7.TabIndex = 26;
            this.toolTipEventLog.SetToolTip(this.numEvent7, "Log number for\r\nthe event Over Voltage start");
            this.numEvent7.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(488, 35);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(19, 16);
            this.label107.TabIndex = 25;
            this.label107.Text = "7:";
            this.toolTipEventLog.SetToolTip(this.label107, "Log number for\r\nthe event Over Voltage start");
            // 
            // numEvent6
            // 
            this.numEvent6.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent6.Location = new System.Drawing.Point(436, 32);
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
            this.numEvent6.Size = new System.Drawing.Size(36, 22);
            this.numEvent6.TabIndex = 20;
            this.toolTipEventLog.SetToolTip(this.numEvent6, "Log number for\r\nthe event Absence of at least one phase end");
            this.numEvent6.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(409, 35);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(19, 16);
            this.label106.TabIndex = 19;
            this.label106.Text = "6:";
            this.toolTipEventLog.SetToolTip(this.label106, "Log number for\r\nthe event Absence of at least one phase end");
            // 
            // numEvent5
            // 
            this.numEvent5.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent5.Location = new System.Drawing.Point(357, 32);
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
            this.numEvent5.Size = new System.Drawing.Size(36, 22);
            this.numEvent5.TabIndex = 18;
            this.toolTipEventLog.SetToolTip(this.numEvent5, "Log number for\r\nthe event Absence of at least one phase start");
            this.numEvent5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(330, 35);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(19, 16);
            this.label105.TabIndex = 17;
            this.label105.Text = "5:";
            this.toolTipEventLog.SetToolTip(this.label105, "Log number for\r\nthe event Absence of at least one phase start");
            // 
            // numEvent4
            // 
            this.numEvent4.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent4.Location = new System.Drawing.Point(278, 32);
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
            this.numEvent4.Size = new System.Drawing.Size(36, 22);
            this.numEvent4.TabIndex = 16;
            this.toolTipEventLog.SetToolTip(this.numEvent4, "Log number for\r\nthe event Existence of current, despite absence of one or two pha" +
        "ses end");
            this.numEvent4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(251, 35);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(19, 16);
            this.label104.TabIndex = 15;
            this.label104.Text = "4:";
            this.toolTipEventLog.SetToolTip(this.label104, "Log number for\r\nthe event Existence of current, despite absence of one or two pha" +
        "ses end");
            // 
            // numEvent3
            // 
            this.numEvent3.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent3.Location = new System.Drawing.Point(199, 32);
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
            this.numEvent3.Size = new System.Drawing.Size(36, 22);
            this.numEvent3.TabIndex = 14;
            this.toolTipEventLog.SetToolTip(this.numEvent3, "Log number for\r\nthe event Existence of current, despite absence of one or two pha" +
        "ses start");
            this.numEvent3.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(172, 35);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(19, 16);
            this.label103.TabIndex = 13;
            this.label103.Text = "3:";
            this.toolTipEventLog.SetToolTip(this.label103, "Log number for\r\nthe event Existence of current, despite absence of one or two pha" +
        "ses start");
            // 
            // numEvent2
            // 
            this.numEvent2.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent2.Location = new System.Drawing.Point(120, 32);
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
            this.numEvent2.Size = new System.Drawing.Size(36, 22);
            this.numEvent2.TabIndex = 12;
            this.toolTipEventLog.SetToolTip(this.numEvent2, "Log number for\r\nthe event Handling Phase & Neutral end");
            this.numEvent2.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(93, 35);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(19, 16);
            this.label102.TabIndex = 11;
            this.label102.Text = "2:";
            this.toolTipEventLog.SetToolTip(this.label102, "Log number for\r\nthe event Handling Phase & Neutral end");
            // 
            // numEvent1
            // 
            this.numEvent1.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent1.Location = new System.Drawing.Point(41, 32);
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
            this.numEvent1.Size = new System.Drawing.Size(36, 22);
            this.numEvent1.TabIndex = 10;
            this.toolTipEventLog.SetToolTip(this.numEvent1, "Log number for\r\nthe event Handling Phase & Neutral start");
            this.numEvent1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(14, 35);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(19, 16);
            this.label101.TabIndex = 9;
            this.label101.Text = "1:";
            this.toolTipEventLog.SetToolTip(this.label101, "Log number for\r\nthe event Handling Phase & Neutral start");
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(14, 137);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(55, 16);
            this.label71.TabIndex = 56;
            this.label71.Text = "X1(sec):";
            // 
            // numX1
            // 
            this.numX1.BackColor = System.Drawing.SystemColors.Window;
            this.numX1.Location = new System.Drawing.Point(70, 134);
            this.numX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX1.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numX1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX1.Name = "numX1";
            this.numX1.Size = new System.Drawing.Size(45, 22);
            this.numX1.TabIndex = 57;
            this.numX1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(131, 137);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(55, 16);
            this.label74.TabIndex = 59;
            this.label74.Text = "X2(sec):";
            // 
            // numX2
            // 
            this.numX2.BackColor = System.Drawing.SystemColors.Window;
            this.numX2.Location = new System.Drawing.Point(187, 134);
            this.numX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX2.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numX2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX2.Name = "numX2";
            this.numX2.Size = new System.Drawing.Size(43, 22);
            this.numX2.TabIndex = 60;
            this.numX2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(248, 137);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(55, 16);
            this.label76.TabIndex = 62;
            this.label76.Text = "X3(sec):";
            // 
            // numX3
            // 
            this.numX3.BackColor = System.Drawing.SystemColors.Window;
            this.numX3.Location = new System.Drawing.Point(304, 134);
            this.numX3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX3.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numX3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX3.Name = "numX3";
            this.numX3.Size = new System.Drawing.Size(43, 22);
            this.numX3.TabIndex = 63;
            this.numX3.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(365, 137);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(55, 16);
            this.label78.TabIndex = 65;
            this.label78.Text = "X4(sec):";
            // 
            // numX4
            // 
            this.numX4.BackColor = System.Drawing.SystemColors.Window;
            this.numX4.Location = new System.Drawing.Point(421, 134);
            this.numX4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX4.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numX4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX4.Name = "numX4";
            this.numX4.Size = new System.Drawing.Size(43, 22);
            this.numX4.TabIndex = 66;
            this.numX4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(482, 137);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(55, 16);
            this.label80.TabIndex = 68;
            this.label80.Text = "X5(sec):";
            // 
            // numX5
            // 
            this.numX5.BackColor = System.Drawing.SystemColors.Window;
            this.numX5.Location = new System.Drawing.Point(538, 134);
            this.numX5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX5.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numX5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX5.Name = "numX5";
            this.numX5.Size = new System.Drawing.Size(43, 22);
            this.numX5.TabIndex = 69;
            this.numX5.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(14, 168);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(55, 16);
            this.label82.TabIndex = 71;
            this.label82.Text = "X6(sec):";
            // 
            // numX6
            // 
            this.numX6.BackColor = System.Drawing.SystemColors.Window;
            this.numX6.Location = new System.Drawing.Point(70, 165);
            this.numX6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX6.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numX6.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX6.Name = "numX6";
            this.numX6.Size = new System.Drawing.Size(43, 22);
            this.numX6.TabIndex = 72;
            this.numX6.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numX9
            // 
            this.numX9.BackColor = System.Drawing.SystemColors.Window;
            this.numX9.Location = new System.Drawing.Point(421, 165);
            this.numX9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX9.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numX9.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX9.Name = "numX9";
            this.numX9.Size = new System.Drawing.Size(43, 22);
            this.numX9.TabIndex = 81;
            this.numX9.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.Location = new System.Drawing.Point(365, 168);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(55, 16);
            this.label88.TabIndex = 80;
            this.label88.Text = "X9(sec):";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.Location = new System.Drawing.Point(131, 168);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(55, 16);
            this.label84.TabIndex = 74;
            this.label84.Text = "X7(sec):";
            // 
            // numX7
            // 
            this.numX7.BackColor = System.Drawing.SystemColors.Window;
            this.numX7.Location = new System.Drawing.Point(187, 165);
            this.numX7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX7.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numX7.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX7.Name = "numX7";
            this.numX7.Size = new System.Drawing.Size(43, 22);
            this.numX7.TabIndex = 75;
            this.numX7.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // numX8
            // 
            this.numX8.BackColor = System.Drawing.SystemColors.Window;
            this.numX8.Location = new System.Drawing.Point(304, 165);
            this.numX8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numX8.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numX8.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX8.Name = "numX8";
            this.numX8.Size = new System.Drawing.Size(43, 22);
            this.numX8.TabIndex = 78;
            this.numX8.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(248, 168);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(55, 16);
            this.label86.TabIndex = 77;
            this.label86.Text = "X8(sec):";
            // 
            // numOverVHysteresis
            // 
            this.numOverVHysteresis.BackColor = System.Drawing.SystemColors.Window;
            this.numOverVHysteresis.Location = new System.Drawing.Point(535, 57);
            this.numOverVHysteresis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numOverVHysteresis.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numOverVHysteresis.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numOverVHysteresis.Name = "numOverVHysteresis";
            this.numOverVHysteresis.Size = new System.Drawing.Size(48, 22);
            this.numOverVHysteresis.TabIndex = 55;
            this.numOverVHysteresis.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100.Location = new System.Drawing.Point(343, 60);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(181, 16);
            this.label100.TabIndex = 54;
            this.label100.Text = "Over voltage hysteresis(0.1V):";
            // 
            // numOverVThreshold
            // 
            this.numOverVThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.numOverVThreshold.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numOverVThreshold.Location = new System.Drawing.Point(535, 87);
            this.numOverVThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numOverVThreshold.Maximum = new decimal(new int[] {
            2650,
            0,
            0,
            0});
            this.numOverVThreshold.Minimum = new decimal(new int[] {
            2300,
            0,
            0,
            0});
            this.numOverVThreshold.Name = "numOverVThreshold";
            this.numOverVThreshold.Size = new System.Drawing.Size(48, 22);
            this.numOverVThreshold.TabIndex = 52;
            this.numOverVThreshold.Value = new decimal(new int[] {
            2400,
            0,
            0,
            0});
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.Location = new System.Drawing.Point(343, 90);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(174, 16);
            this.label98.TabIndex = 51;
            this.label98.Text = "Over voltage threshold(0.1V):";
            // 
            // numUnderVThreshold
            // 
            this.numUnderVThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.numUnderVThreshold.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUnderVThreshold.Location = new System.Drawing.Point(276, 87);
            this.numUnderVThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numUnderVThreshold.Maximum = new decimal(new int[] {
            2300,
            0,
            0,
            0});
            this.numUnderVThreshold.Minimum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.numUnderVThreshold.Name = "numUnderVThreshold";
            this.numUnderVThreshold.Size = new System.Drawing.Size(48, 22);
            this.numUnderVThreshold.TabIndex = 49;
            this.numUnderVThreshold.Value = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(14, 90);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(182, 16);
            this.label93.TabIndex = 48;
            this.label93.Text = "Under voltage threshold(0.1V):";
            // 
            // numEarthingStartCurrent
            // 
            this.numEarthingStartCurrent.BackColor = System.Drawing.SystemColors.Window;
            this.numEarthingStartCurrent.Location = new System.Drawing.Point(276, 57);
            this.numEarthingStartCurrent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEarthingStartCurrent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEarthingStartCurrent.Name = "numEarthingStartCurrent";
            this.numEarthingStartCurrent.Size = new System.Drawing.Size(48, 22);
            this.numEarthingStartCurrent.TabIndex = 46;
            this.numEarthingStartCurrent.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lab_2
            // 
            this.lab_2.AutoSize = true;
            this.lab_2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_2.Location = new System.Drawing.Point(14, 60);
            this.lab_2.Name = "lab_2";
            this.lab_2.Size = new System.Drawing.Size(216, 16);
            this.lab_2.TabIndex = 45;
            this.lab_2.Text = "Earthling tamper start current(0.1A):";
            // 
            // numEarthingUnbalancePercent
            // 
            this.numEarthingUnbalancePercent.BackColor = System.Drawing.SystemColors.Window;
            this.numEarthingUnbalancePercent.Location = new System.Drawing.Point(276, 27);
            this.numEarthingUnbalancePercent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEarthingUnbalancePercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEarthingUnbalancePercent.Name = "numEarthingUnbalancePercent";
            this.numEarthingUnbalancePercent.Size = new System.Drawing.Size(48, 22);
            this.numEarthingUnbalancePercent.TabIndex = 44;
            this.numEarthingUnbalancePercent.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numUnderVHysteresis
            // 
            this.numUnderVHysteresis.BackColor = System.Drawing.SystemColors.Window;
            this.numUnderVHysteresis.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUnderVHysteresis.Location = new System.Drawing.Point(535, 27);
            this.numUnderVHysteresis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numUnderVHysteresis.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numUnderVHysteresis.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUnderVHysteresis.Name = "numUnderVHysteresis";
            this.numUnderVHysteresis.Size = new System.Drawing.Size(48, 22);
            this.numUnderVHysteresis.TabIndex = 42;
            this.numUnderVHysteresis.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.Location = new System.Drawing.Point(343, 30);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(189, 16);
            this.label96.TabIndex = 41;
            this.label96.Text = "Under voltage hysteresis(0.1V):";
            // 
            // lab_1
            // 
            this.lab_1.AutoSize = true;
            this.lab_1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_1.Location = new System.Drawing.Point(14, 30);
            this.lab_1.Name = "lab_1";
            this.lab_1.Size = new System.Drawing.Size(265, 16);
            this.lab_1.TabIndex = 39;
            this.lab_1.Text = "Earthling tamper unbalanced percentage(%):";
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.IsBalloon = true;
            // 
            // ConfigLogFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ConfigLogFileForm";
            this.Text = "ConfigLogFileForm";
            this.Load += new System.EventHandler(this.ConfigLogFileForm_Load);
            this.Leave += new System.EventHandler(this.ConfigLogFileForm_Leave);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_LogFile.ResumeLayout(false);
            this.gb_LogFileConfig.ResumeLayout(false);
            this.gb_LogFileConfig.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Button btn_exit;

        private System.Windows.Forms.TabPage tab_LogFile;

        protected System.Windows.Forms.GroupBox groupBox2;

        protected System.Windows.Forms.Label label1;

        /// <summary>
        /// Balloon tooltips on each event number box and its label give that event's description,
        /// as the note in label1 tells the user.
        /// </summary>
        protected System.Windows.Forms.ToolTip toolTipEventLog;

        protected System.Windows.Forms.Button btn_read;

        /// <summary>
        /// Range 10 to 200 in 0.1 V. Its low and high bytes are read from fields 17 and 18.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numOverVHysteresis;

        protected System.Windows.Forms.Label label100;

        protected System.Windows.Forms.NumericUpDown numOverVThreshold;

        protected System.Windows.Forms.Label label98;

        protected System.Windows.Forms.NumericUpDown numUnderVThreshold;

        protected System.Windows.Forms.Label label93;

        protected System.Windows.Forms.NumericUpDown numEarthingStartCurrent;

        protected System.Windows.Forms.Label lab_2;

        protected System.Windows.Forms.NumericUpDown numEarthingUnbalancePercent;

        /// <summary>
        /// Range 10 to 200 in 0.1 V with a step of 10. Its low and high bytes are read from fields
        /// 13 and 14.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numUnderVHysteresis;

        protected System.Windows.Forms.Label label96;

        protected System.Windows.Forms.Label lab_1;

        protected System.Windows.Forms.Label label71;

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

        protected System.Windows.Forms.NumericUpDown numX9;

        protected System.Windows.Forms.Label label88;

        protected System.Windows.Forms.Label label84;

        protected System.Windows.Forms.NumericUpDown numX7;

        protected System.Windows.Forms.NumericUpDown numX8;

        protected System.Windows.Forms.Label label86;

        protected System.Windows.Forms.NumericUpDown numEvent4;

        protected System.Windows.Forms.Label label104;

        protected System.Windows.Forms.NumericUpDown numEvent3;

        protected System.Windows.Forms.Label label103;

        protected System.Windows.Forms.NumericUpDown numEvent2;

        protected System.Windows.Forms.Label label102;

        protected System.Windows.Forms.NumericUpDown numEvent1;

        protected System.Windows.Forms.Label label101;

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

        protected System.Windows.Forms.NumericUpDown numEvent24;

        protected System.Windows.Forms.Label label122;

        protected System.Windows.Forms.NumericUpDown numEvent23;

        protected System.Windows.Forms.Label label123;

        protected System.Windows.Forms.NumericUpDown numEvent22;

        protected System.Windows.Forms.Label label124;

        protected System.Windows.Forms.NumericUpDown numEvent21;

        protected System.Windows.Forms.Label label125;

        protected System.Windows.Forms.NumericUpDown numEvent20;

        protected System.Windows.Forms.Label label126;

        protected System.Windows.Forms.NumericUpDown numEvent19;

        protected System.Windows.Forms.Label label127;

        protected System.Windows.Forms.NumericUpDown numEvent30;

        protected System.Windows.Forms.Label label116;

        protected System.Windows.Forms.NumericUpDown numEvent29;

        protected System.Windows.Forms.Label label117;

        protected System.Windows.Forms.NumericUpDown numEvent28;

        protected System.Windows.Forms.Label label118;

        protected System.Windows.Forms.NumericUpDown numEvent27;

        protected System.Windows.Forms.Label label119;

        protected System.Windows.Forms.NumericUpDown numEvent26;

        protected System.Windows.Forms.Label label120;

        protected System.Windows.Forms.NumericUpDown numEvent25;

        protected System.Windows.Forms.Label label121;

        /// <summary>
        /// Minimum, maximum and default are all 10, so this box never changes and always packs as
        /// "0A".
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numEvent32;

        protected System.Windows.Forms.Label label140;

        protected System.Windows.Forms.NumericUpDown numEvent31;

        protected System.Windows.Forms.Label label131;

        protected System.Windows.Forms.TabControl tabControl1;

        protected System.Windows.Forms.Button btn_Set;

        /// <summary>
        /// Its Text is used as the item name in every read and set status message, so renaming the
        /// caption changes those messages.
        /// </summary>
        protected System.Windows.Forms.GroupBox gb_LogFileConfig;
    }
}
