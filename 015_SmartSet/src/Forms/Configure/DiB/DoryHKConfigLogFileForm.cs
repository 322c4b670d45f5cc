/*
 * Converts a log-file configuration between numeric controls and a string of hex bytes, and adds
 * an "Other" tab for one extra meter value read or written over DLMS. ShowConfigLogFile takes
 * configLogFileClass.LogFile, passes it through Global.ReBackSeparatorValues, splits it on ';' and
 * parses each entry as a hex byte into a control. FillConfigLogFile walks the same controls in the
 * same order and writes the string back as two-digit hex with no separator. The form's general
 * Read and Set buttons act here only when the Other tab is selected, calling the same per-item
 * handlers, which bracket work with Global.Start/Global.End and report exceptions through
 * ShowStatusText.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure.DiB
{
    public class DoryHKConfigLogFileForm : HvctConfigureLogFileForm
    {
        #region Fileds
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These two controls hold the last two bytes of the log string (positions 63 and 64),
        /// after all the controls the base form provides.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numEvent46;
        protected System.Windows.Forms.Label label14;
        protected System.Windows.Forms.NumericUpDown numEvent45;
        protected System.Windows.Forms.Label label15;

        #region Other
        /// <summary>
        /// The Other tab holds one threshold control; the panel with its own Read/Set buttons is
        /// hidden in InitializeComponent, so in practice the tab is served through the general
        /// btn_read and btn_Set buttons.
        /// </summary>
        private System.Windows.Forms.TabPage tab_Other;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lab_ReactivePowerLimitExceedThreshold;
        private System.Windows.Forms.NumericUpDown ud_ReactivePowerLimitExceedThreshold;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btn_SetReactivePowerLimitExceedThreshold;
        private System.Windows.Forms.Button btn_ReadReactivePowerLimitExceedThreshold;

        /// <summary>
        /// The item read and written for the Other tab; ReadReactivePowerLimitExceedThreshold
        /// treats a result equal to "--" or Const.S_ReadNullValue as a failed read.
        /// </summary>
        private DataItem reactivePowerLimitExceedThreshold = new DataItem("Reactive Power Limit Exceeded Threshold",
            Const.DiBReactivePowerLimitExceedThresholdOct, 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        #endregion Other
        #endregion Fileds

        #region Constructors
        public DoryHKConfigLogFileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands both arguments to the base constructor; the methods below use the inherited
        /// dlmsOper and configLogFileClass.
        /// </summary>
        public
            DoryHKConfigLogFileForm(DLMSOperator dlmsoper,
            ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Methods

        #region Override Methods
        /// <summary>
        /// Fills the controls from configLogFileClass.LogFile; a null object or LogFile leaves
        /// every control as it was.
        /// </summary>
        protected override void ShowConfigLogFile()
        {
            if (configLogFileClass != null && configLogFileClass.LogFile != null)
            {
                // Each entry must be plain hex: Convert.ToByte(x, 16) throws FormatException or
                // OverflowException, and nothing here catches it, so one bad entry stops filling
                // part way and passes the exception to the caller.
                String[] values = Global.ReBackSeparatorValues(Convert.ToString(configLogFileClass.LogFile)).Split(';');
                int len = values.Length;
                // At least 64 entries (indices 0 to 63) are required; a shorter value changes no
                // control at all.
                if (len > 63)
                {
                    numX1.Text = Convert.ToByte(values[0], 16).ToString();
                    numX2.Text = Convert.ToByte(values[1], 16).ToString();
                    numX3.Text = Convert.ToByte(values[2], 16).ToString();
                    numX4.Text = Convert.ToByte(values[3], 16).ToString();
                    numX5.Text = Convert.ToByte(values[4], 16).ToString();
                    numX6.Text = Convert.ToByte(values[5], 16).ToString();
                    numX7.Text = Convert.ToByte(values[6], 16).ToString();
                    numX8.Text = Convert.ToByte(values[7], 16).ToString();
                    numX9.Text = Convert.ToByte(values[8], 16).ToString();
                    numEarthingUnbalancePercent.Text = Convert.ToByte(values[9], 16).ToString();
                    numEarthingStartCurrent.Text = Convert.ToByte(values[10], 16).ToString();
                    // Each 16-bit voltage setting is stored low byte first. For example, entries
                    // "98" at 11 and "08" at 12 give 0x08 * 0x100 + 0x98 = 2048 + 152 = 2200, the
                    // Minimum of numUnderVThreshold.
                    numUnderVThreshold.Text = Convert.ToUInt16(Convert.ToByte(values[12], 16) * 0x100 + Convert.ToByte(values[11], 16)).ToString();
                    numUnderVHysteresis.Text = Convert.ToUInt16(Convert.ToUInt16(values[14], 16) * 0x100 + Convert.ToByte(values[13], 16)).ToString();
                    numOverVThreshold.Text = Convert.ToUInt16(Convert.ToByte(values[16], 16) * 0x100 + Convert.ToByte(values[15], 16)).ToString();
                    numOverVHysteresis.Text = Convert.ToUInt16(Convert.ToByte(values[18], 16) * 0x100 + Convert.ToByte(values[17], 16)).ToString();
                    #region events
                    // Entries 19 to 62 map one byte per event control. The order has to match
                    // FillConfigLogFile exactly: numEvent37_Ins and numEvent38_Ins sit at 55 and
                    // 56, before numEvent37 and numEvent38 at 57 and 58.
                    numEvent1.Text = Convert.ToByte(values[19], 16).ToString();
                    numEvent2.Text = Convert.ToByte(values[20], 16).ToString();
                    numEvent3.Text = Convert.ToByte(values[21], 16).ToString();
                    numEvent4.Text = Convert.ToByte(values[22], 16).ToString();
                    numEvent5.Text = Convert.ToByte(values[23], 16).ToString();
                    numEvent6.Text = Convert.ToByte(values[24], 16).ToString();
                    numEvent7.Text = Convert.ToByte(values[25], 16).ToString();
                    numEvent8.Text = Convert.ToByte(values[26], 16).ToString();
                    numEvent9.Text = Convert.ToByte(values[27], 16).ToString();
                    numEvent10.Text = Convert.ToByte(values[28], 16).ToString();
                    numEvent11.Text = Convert.ToByte(values[29], 16).ToString();
                    numEvent12.Text = Convert.ToByte(values[30], 16).ToString();
                    numEvent13.Text = Convert.ToByte(values[31], 16).ToString();
                    numEvent14.Text = Convert.ToByte(values[32], 16).ToString();
                    numEvent15.Text = Convert.ToByte(values[33], 16).ToString();
                    numEvent16.Text = Convert.ToByte(values[34], 16).ToString();
                    numEvent17.Text = Convert.ToByte(values[35], 16).ToString();
                    numEvent18.Text = Convert.ToByte(values[36], 16).ToString();
                    numEvent19.Text = Convert.ToByte(values[37], 16).ToString();
                    numEvent20.Text = Convert.ToByte(values[38], 16).ToString();
                    numEvent21.Text = Convert.ToByte(values[39], 16).ToString();
                    numEvent22.Text = Convert.ToByte(values[40], 16).ToString();
                    numEvent23.Text = Convert.ToByte(values[41], 16).ToString();
                    numEvent24.Text = Convert.ToByte(values[42], 16).ToString();
                    numEvent25.Text = Convert.ToByte(values[43], 16).ToString();
                    numEvent26.Text = Convert.ToByte(values[44], 16).ToString();
                    numEvent27.Text = Convert.ToByte(values[45], 16).ToString();
                    numEvent28.Text = Convert.ToByte(values[46], 16).ToString();
                    numEvent29.Text = Convert.ToByte(values[47], 16).ToString();
                    numEvent30.Text = Convert.ToByte(values[48], 16).ToString();
                    numEvent31.Text = Convert.ToByte(values[49], 16).ToString();
                    numEvent32.Text = Convert.ToByte(values[50], 16).ToString();
                    numEvent33.Text = Convert.ToByte(values[51], 16).ToString();
                    numEvent34.Text = Convert.ToByte(values[52], 16).ToString();
                    numEvent35.Text = Convert.ToByte(values[53], 16).ToString();
                    numEvent36.Text = Convert.ToByte(values[54], 16).ToString();
                    numEvent37_Ins.Text = Convert.ToByte(values[55], 16).ToString();
                    numEvent38_Ins.Text = Convert.ToByte(values[56], 16).ToString();
                    numEvent37.Text = Convert.ToByte(values[57], 16).ToString();
                    numEvent38.Text = Convert.ToByte(values[58], 16).ToString();
                    numEvent39.Text = Convert.ToByte(values[59], 16).ToString();
                    numEvent40.Text = Convert.ToByte(values[60], 16).ToString();
                    numEvent41.Text = Convert.ToByte(values[61], 16).ToString();
                    numEvent42.Text = Convert.ToByte(values[62], 16).ToString();
                    #endregion
                    #region Event 45
                    numEvent45.Text = Convert.ToByte(values[63], 16).ToString();
                    #endregion
                    #region Event 46
                    // Event 46 is optional on input: a value with exactly 64 entries leaves
                    // numEvent46 unchanged. FillConfigLogFile still always writes it.
                    if (len > 64)
                        numEvent46.Text = Convert.ToByte(values[64], 16).ToString();
                    #endregion
                }
            }
        }

        /// <summary>
        /// Rebuilds LogFile from the controls as 65 bytes (130 hex characters): 11 single bytes, 4
        /// two-byte voltage values and 46 event bytes. Hidden controls such as numX1 are included,
        /// because only Value is read and visibility is never checked.
        /// </summary>
        protected override void FillConfigLogFile()
        {
            if (configLogFileClass != null)
            {
                // The output has no ';' separators, while ShowConfigLogFile splits on ';' after
                // Global.ReBackSeparatorValues, so the two are meant to work as a pair.
                StringBuilder sb = new StringBuilder();
                #region Long General Configuration
                // Convert.ToByte on a decimal throws OverflowException above 255, so each
                // control's Maximum must stay within a byte for this to succeed.
                sb.Append(Convert.ToByte(numX1.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX2.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX3.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX4.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX5.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX6.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX7.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX8.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numX9.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEarthingUnbalancePercent.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEarthingStartCurrent.Value).ToString("X2"));
                // ShowConfigLogFile reads each of these pairs low byte first, so what
                // Global.LowPostionAtHeader returns must line up with that order for a save and
                // reload to give back the same number.
                sb.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numUnderVThreshold.Value)));
                sb.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numUnderVHysteresis.Value)));
                sb.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numOverVThreshold.Value)));
                sb.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numOverVHysteresis.Value)));
                #endregion Long General Configuration
                #region Log Event
                sb.Append(Convert.ToByte(numEvent1.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent2.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent3.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent4.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent5.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent6.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent7.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent8.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent9.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent10.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent11.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent12.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent13.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent14.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent15.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent16.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent17.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent18.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent19.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent20.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent21.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent22.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent23.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent24.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent25.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent26.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent27.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent28.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent29.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent30.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent31.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent32.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent33.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent34.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent35.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent36.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent37_Ins.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent38_Ins.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent37.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent38.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent39.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent40.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent41.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numEvent42.Value).ToString("X2"));
                #endregion Log Event
                #region Event 45
                // numEvent45 and numEvent46 have Minimum and Maximum both set to 10 in
                // InitializeComponent. Because NumericUpDown.Value always stays inside that range,
                // both bytes are written as "0A".
                sb.Append(Convert.ToByte(numEvent45.Value).ToString("X2"));
                #endregion Event 45
                #region Event 46
                sb.Append(Convert.ToByte(numEvent46.Value).ToString("X2"));
                #endregion Event 46
                // With a null configLogFileClass nothing is built and LogFile stays untouched.
                configLogFileClass.LogFile = sb.ToString();
            }
        }
        #endregion Override Methods

        /// <summary>
        /// Takes no action unless the Other tab is selected.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            #region Button Click Story
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                #region Other Read

                if (tabControl1.SelectedTab == tab_Other)
                {
                    // The same sender is passed on, so the inner handler runs its own
                    // Global.Start/Global.End around the same button inside this pair. It also
                    // catches its own exceptions, so this catch sees only errors from the tab
                    // check.
                    btn_ReadReactivePowerLimitExceedThreshold_Click(sender, e);
                }

                #endregion
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
            #endregion
        }

        /// <summary>
        /// Shows a failure as status text instead of throwing, using the exception message.
        /// </summary>
        private void btn_ReadReactivePowerLimitExceedThreshold_Click(object sender, EventArgs e)
        {
            #region Button Click Story
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                ReadReactivePowerLimitExceedThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
            #endregion
        }

        /// <summary>
        /// Reads the item from the meter and copies it into ud_ReactivePowerLimitExceedThreshold.
        /// It returns true only when a usable value arrived; callers here ignore the result.
        /// </summary>
        private bool ReadReactivePowerLimitExceedThreshold()
        {
            if (reactivePowerLimitExceedThreshold != null)
            {
                // Read fills ResultNoUnit, which is checked right after. On failure the status
                // line shows dlmsOper.GetClassDLMS.ErrorMessage.
                reactivePowerLimitExceedThreshold.Read(dlmsOper, false);
                if (reactivePowerLimitExceedThreshold.ResultNoUnit.CompareTo(Const.S_ReadNullValue) != 0
                    && reactivePowerLimitExceedThreshold.ResultNoUnit.CompareTo("--") != 0)
                {
                    // The text must parse as a byte and lie within the control's range of 1 to 100
                    // (Minimum set to 1, default Maximum 100). A result of "0" or "150" makes the
                    // Value setter throw ArgumentOutOfRangeException, which the click handler
                    // shows as an error.
                    ud_ReactivePowerLimitExceedThreshold.Value =
                        Convert.ToByte(reactivePowerLimitExceedThreshold.ResultNoUnit);
                    ShowStatusText(Const.S_Read + lab_ReactivePowerLimitExceedThreshold.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + lab_ReactivePowerLimitExceedThreshold.Text + " " + Const.S_Fail + ":" +
                            dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            // Also reached when the DataItem field is null. No status text is shown in that case.
            return false;
        }

        /// <summary>
        /// Mirrors btn_read_Click for writing: only the Other tab is acted on, through the per-item
        /// set handler.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                #region Other Set

                if (tabControl1.SelectedTab == tab_Other)
                {
                    btn_SetReactivePowerLimitExceedThreshold_Click(sender, e);
                }

                #endregion
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Same Start/End and error-reporting pattern as the per-item read handler.
        /// </summary>
        private void btn_SetReactivePowerLimitExceedThreshold_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                SetReactivePowerLimitExceedThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Writes the control's current decimal value through the DataItem. The result is true only
        /// when Set reports success; otherwise the DLMS error message is shown.
        /// </summary>
        private bool SetReactivePowerLimitExceedThreshold()
        {
            if (reactivePowerLimitExceedThreshold != null)
            {
                if (reactivePowerLimitExceedThreshold.Set(dlmsOper, ud_ReactivePowerLimitExceedThreshold.Value, false))
                {
                    ShowStatusText(Const.S_Set + lab_ReactivePowerLimitExceedThreshold.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Set + lab_ReactivePowerLimitExceedThreshold.Text + " " + Const.S_Fail + ":" +
                            dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }
        #endregion Methods

        /// <summary>
        /// 窗口Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoryHKConfigLogFileForm_Load(object sender, EventArgs e)
        {
        }

        #region Designer Compoent
        #region Dispose
        /// <summary>
        /// Disposes the designer container, if one exists, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// Builds the two new event controls and the Other tab, and moves or hides controls the
        /// base form provides. groupBox2 receives numEvent45 and numEvent46 but is set to Visible =
        /// false. The two per-item buttons sit in panel3, which is hidden and only 10 pixels wide.
        /// The general btn_read and btn_Set Click events are wired here to this form's handlers.
        /// numUnderVThreshold is limited to 1100 to 2200 and numOverVThreshold to 2200 to 3300.
        /// </summary>
        private void InitializeComponent()
        {
            this.numEvent46 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numEvent45 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.tab_Other = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lab_ReactivePowerLimitExceedThreshold = new System.Windows.Forms.Label();
            this.ud_ReactivePowerLimitExceedThreshold = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_SetReactivePowerLimitExceedThreshold = new System.Windows.Forms.Button();
            this.btn_ReadReactivePowerLimitExceedThreshold = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38_Ins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37_Ins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent40)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.gb_LogFileConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent45)).BeginInit();
            this.tab_Other.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ReactivePowerLimitExceedThreshold)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // numEvent38_Ins
            // 
            this.numEvent38_Ins.Location = new System.Drawing.Point(205, 180);
            this.numEvent38_Ins.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent38_Ins, "Log number for the event SWELL");
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(174, 183);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label12, "Log number for the event SWELL");
            // 
            // numEvent37_Ins
            // 
            this.numEvent37_Ins.Location = new System.Drawing.Point(123, 180);
            this.numEvent37_Ins.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent37_Ins, "Log number for the event SAG");
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(92, 183);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label13, "Log number for the event SAG");
            // 
            // numEvent39
            // 
            this.numEvent39.Location = new System.Drawing.Point(452, 180);
            this.numEvent39.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent39, "Log number for the event Date & Time changes");
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(420, 183);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label2, "Log number for the event Date & Time changes");
            // 
            // numEvent38
            // 
            this.numEvent38.Location = new System.Drawing.Point(369, 180);
            this.numEvent38.Size = new System.Drawing.Size(41, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent38, "Log number for the event demand reset");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(338, 183);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label3, "Log number for the event demand reset");
            // 
            // numEvent37
            // 
            this.numEvent37.Location = new System.Drawing.Point(287, 180);
            this.numEvent37.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent37, "Log number for the event meter reprogramming");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(256, 183);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label4, "Log number for the event meter reprogramming");
            // 
            // numEvent36
            // 
            this.numEvent36.Location = new System.Drawing.Point(41, 180);
            this.numEvent36.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent36, "Log number for the event demand deviations end");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 183);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label5, "Log number for the event demand deviations end");
            // 
            // numEvent35
            // 
            this.numEvent35.Location = new System.Drawing.Point(538, 149);
            this.numEvent35.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent35, "Log number for the event demand deviations start");
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(506, 152);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label6, "Log number for the event demand deviations start");
            // 
            // numEvent34
            // 
            this.numEvent34.Location = new System.Drawing.Point(452, 149);
            this.numEvent34.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent34, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "end");
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(420, 152);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label7, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "end");
            // 
            // numEvent33
            // 
            this.numEvent33.Location = new System.Drawing.Point(369, 149);
            this.numEvent33.Size = new System.Drawing.Size(41, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent33, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "start");
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(338, 152);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label8, "Log number for the event relay is disconnected but  customer is not disconnected " +
                    "start");
            // 
            // numEvent42
            // 
            this.numEvent42.Location = new System.Drawing.Point(123, 211);
            this.numEvent42.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent42, "Log number for the event access meter with wrong password");
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(92, 214);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label9, "Log number for the event access meter with wrong password");
            // 
            // numEvent41
            // 
            this.numEvent41.Location = new System.Drawing.Point(41, 211);
            this.numEvent41.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent41, "Log number for the event access meter with right password");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 214);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label10, "Log number for the event access meter with right password");
            // 
            // numEvent40
            // 
            this.numEvent40.Location = new System.Drawing.Point(538, 180);
            this.numEvent40.Size = new System.Drawing.Size(40, 22);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent40, "Log number for the event tariff change, tariff rate changes");
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(506, 183);
            // 
            // toolTipEventLog
            // 
            this.toolTipEventLog.SetToolTip(this.label11, "Log number for the event tariff change, tariff rate changes");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numEvent46);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.numEvent45);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Location = new System.Drawing.Point(570, 197);
            this.groupBox2.Size = new System.Drawing.Size(587, 262);
            this.groupBox2.Visible = false;
            this.groupBox2.Controls.SetChildIndex(this.numEvent40, 0);
            this.groupBox2.Controls.SetChildIndex(this.label11, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent39, 0);
            this.groupBox2.Controls.SetChildIndex(this.label2, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent38, 0);
            this.groupBox2.Controls.SetChildIndex(this.label3, 0);
            this.groupBox2.Controls.SetChildIndex(this.label4, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent37, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent42, 0);
            this.groupBox2.Controls.SetChildIndex(this.label9, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent41, 0);
            this.groupBox2.Controls.SetChildIndex(this.label10, 0);
            this.groupBox2.Controls.SetChildIndex(this.label101, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent1, 0);
            this.groupBox2.Controls.SetChildIndex(this.label102, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent2, 0);
            this.groupBox2.Controls.SetChildIndex(this.label103, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent3, 0);
            this.groupBox2.Controls.SetChildIndex(this.label104, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent4, 0);
            this.groupBox2.Controls.SetChildIndex(this.label105, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent5, 0);
            this.groupBox2.Controls.SetChildIndex(this.label106, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent6, 0);
            this.groupBox2.Controls.SetChildIndex(this.label107, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent7, 0);
            this.groupBox2.Controls.SetChildIndex(this.label108, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent8, 0);
            this.groupBox2.Controls.SetChildIndex(this.label109, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent9, 0);
            this.groupBox2.Controls.SetChildIndex(this.label110, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent10, 0);
            this.groupBox2.Controls.SetChildIndex(this.label111, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent11, 0);
            this.groupBox2.Controls.SetChildIndex(this.label112, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent12, 0);
            this.groupBox2.Controls.SetChildIndex(this.label129, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent17, 0);
            this.groupBox2.Controls.SetChildIndex(this.label128, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent18, 0);
            this.groupBox2.Controls.SetChildIndex(this.label113, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent13, 0);
            this.groupBox2.Controls.SetChildIndex(this.label114, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent14, 0);
            this.groupBox2.Controls.SetChildIndex(this.label115, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent15, 0);
            this.groupBox2.Controls.SetChildIndex(this.label130, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent16, 0);
            this.groupBox2.Controls.SetChildIndex(this.label127, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent19, 0);
            this.groupBox2.Controls.SetChildIndex(this.label126, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent20, 0);
            this.groupBox2.Controls.SetChildIndex(this.label125, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent21, 0);
            this.groupBox2.Controls.SetChildIndex(this.label124, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent22, 0);
            this.groupBox2.Controls.SetChildIndex(this.label123, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent23, 0);
            this.groupBox2.Controls.SetChildIndex(this.label122, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent24, 0);
            this.groupBox2.Controls.SetChildIndex(this.label121, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent25, 0);
            this.groupBox2.Controls.SetChildIndex(this.label120, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent26, 0);
            this.groupBox2.Controls.SetChildIndex(this.label119, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent27, 0);
            this.groupBox2.Controls.SetChildIndex(this.label118, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent28, 0);
            this.groupBox2.Controls.SetChildIndex(this.label117, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent29, 0);
            this.groupBox2.Controls.SetChildIndex(this.label116, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent30, 0);
            this.groupBox2.Controls.SetChildIndex(this.label131, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent31, 0);
            this.groupBox2.Controls.SetChildIndex(this.label140, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent32, 0);
            this.groupBox2.Controls.SetChildIndex(this.label1, 0);
            this.groupBox2.Controls.SetChildIndex(this.label8, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent33, 0);
            this.groupBox2.Controls.SetChildIndex(this.label7, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent34, 0);
            this.groupBox2.Controls.SetChildIndex(this.label6, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent35, 0);
            this.groupBox2.Controls.SetChildIndex(this.label5, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent36, 0);
            this.groupBox2.Controls.SetChildIndex(this.label13, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent37_Ins, 0);
            this.groupBox2.Controls.SetChildIndex(this.label12, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent38_Ins, 0);
            this.groupBox2.Controls.SetChildIndex(this.label15, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent45, 0);
            this.groupBox2.Controls.SetChildIndex(this.label14, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent46, 0);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 242);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // numOverVHysteresis
            // 
            this.numOverVHysteresis.Location = new System.Drawing.Point(414, 87);
            this.numOverVHysteresis.Size = new System.Drawing.Size(82, 22);
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(115, 93);
            // 
            // numOverVThreshold
            // 
            this.numOverVThreshold.Location = new System.Drawing.Point(414, 182);
            this.numOverVThreshold.Maximum = new decimal(new int[] {
            3300,
            0,
            0,
            0});
            this.numOverVThreshold.Minimum = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.numOverVThreshold.Size = new System.Drawing.Size(82, 22);
            this.numOverVThreshold.Value = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(115, 185);
            // 
            // numUnderVThreshold
            // 
            this.numUnderVThreshold.Location = new System.Drawing.Point(414, 136);
            this.numUnderVThreshold.Maximum = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.numUnderVThreshold.Minimum = new decimal(new int[] {
            1100,
            0,
            0,
            0});
            this.numUnderVThreshold.Size = new System.Drawing.Size(82, 22);
            this.numUnderVThreshold.Value = new decimal(new int[] {
            1100,
            0,
            0,
            0});
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(115, 139);
            // 
            // numEarthingStartCurrent
            // 
            this.numEarthingStartCurrent.Location = new System.Drawing.Point(25, 54);
            this.numEarthingStartCurrent.Size = new System.Drawing.Size(53, 22);
            this.numEarthingStartCurrent.Visible = false;
            // 
            // lab_2
            // 
            this.lab_2.Location = new System.Drawing.Point(-120, 57);
            this.lab_2.Visible = false;
            // 
            // numEarthingUnbalancePercent
            // 
            this.numEarthingUnbalancePercent.Location = new System.Drawing.Point(25, 24);
            this.numEarthingUnbalancePercent.Size = new System.Drawing.Size(53, 22);
            this.numEarthingUnbalancePercent.Visible = false;
            // 
            // numUnderVHysteresis
            // 
            this.numUnderVHysteresis.Location = new System.Drawing.Point(414, 44);
            this.numUnderVHysteresis.Size = new System.Drawing.Size(82, 22);
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(115, 47);
            // 
            // lab_1
            // 
            this.lab_1.Location = new System.Drawing.Point(-122, 27);
            this.lab_1.Visible = false;
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(-24, 124);
            this.label71.Visible = false;
            // 
            // numX1
            // 
            this.numX1.Location = new System.Drawing.Point(27, 121);
            this.numX1.Size = new System.Drawing.Size(48, 22);
            this.numX1.Visible = false;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(-34, 188);
            this.label74.Visible = false;
            // 
            // numX2
            // 
            this.numX2.Location = new System.Drawing.Point(27, 182);
            this.numX2.Size = new System.Drawing.Size(48, 22);
            this.numX2.Visible = false;
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(-34, 224);
            this.label76.Visible = false;
            // 
            // numX3
            // 
            this.numX3.Location = new System.Drawing.Point(18, 221);
            this.numX3.Size = new System.Drawing.Size(48, 22);
            this.numX3.Visible = false;
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(115, 251);
            this.label78.Size = new System.Drawing.Size(195, 16);
            this.label78.Text = "Over voltage event duration(sec):";
            // 
            // numX4
            // 
            this.numX4.Location = new System.Drawing.Point(414, 248);
            this.numX4.Size = new System.Drawing.Size(82, 22);
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(115, 297);
            this.label80.Size = new System.Drawing.Size(203, 16);
            this.label80.Text = "Under voltage event duration(sec):";
            // 
            // numX5
            // 
            this.numX5.Location = new System.Drawing.Point(414, 294);
            this.numX5.Size = new System.Drawing.Size(82, 22);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(-34, 318);
            this.label82.Visible = false;
            // 
            // numX6
            // 
            this.numX6.Location = new System.Drawing.Point(13, 317);
            this.numX6.Size = new System.Drawing.Size(48, 22);
            this.numX6.Visible = false;
            // 
            // numX9
            // 
            this.numX9.Location = new System.Drawing.Point(18, 285);
            this.numX9.Size = new System.Drawing.Size(48, 22);
            this.numX9.Visible = false;
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(-34, 288);
            this.label88.Visible = false;
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(115, 343);
            this.label84.Size = new System.Drawing.Size(272, 16);
            this.label84.Text = "Meter power off event start time duration(sec):";
            // 
            // numX7
            // 
            this.numX7.Location = new System.Drawing.Point(414, 340);
            this.numX7.Size = new System.Drawing.Size(82, 22);
            // 
            // numX8
            // 
            this.numX8.Location = new System.Drawing.Point(414, 386);
            this.numX8.Size = new System.Drawing.Size(82, 22);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(115, 389);
            this.label86.Size = new System.Drawing.Size(178, 16);
            this.label86.Text = "Magnetic event duration(sec):";
            // 
            // numEvent4
            // 
            this.numEvent4.Location = new System.Drawing.Point(287, 21);
            this.numEvent4.Size = new System.Drawing.Size(40, 22);
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(256, 24);
            // 
            // numEvent3
            // 
            this.numEvent3.Location = new System.Drawing.Point(205, 21);
            this.numEvent3.Size = new System.Drawing.Size(40, 22);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(174, 24);
            // 
            // numEvent2
            // 
            this.numEvent2.Location = new System.Drawing.Point(123, 21);
            this.numEvent2.Size = new System.Drawing.Size(40, 22);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(92, 24);
            // 
            // numEvent1
            // 
            this.numEvent1.Location = new System.Drawing.Point(41, 21);
            this.numEvent1.Size = new System.Drawing.Size(40, 22);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(10, 24);
            // 
            // numEvent16
            // 
            this.numEvent16.Location = new System.Drawing.Point(123, 85);
            this.numEvent16.Size = new System.Drawing.Size(40, 22);
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(92, 88);
            // 
            // numEvent15
            // 
            this.numEvent15.Location = new System.Drawing.Point(41, 85);
            this.numEvent15.Size = new System.Drawing.Size(40, 22);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(10, 88);
            // 
            // numEvent14
            // 
            this.numEvent14.Location = new System.Drawing.Point(538, 53);
            this.numEvent14.Size = new System.Drawing.Size(40, 22);
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(506, 56);
            // 
            // numEvent13
            // 
            this.numEvent13.Location = new System.Drawing.Point(452, 53);
            this.numEvent13.Size = new System.Drawing.Size(40, 22);
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(420, 56);
            // 
            // numEvent18
            // 
            this.numEvent18.Location = new System.Drawing.Point(287, 85);
            this.numEvent18.Size = new System.Drawing.Size(40, 22);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(256, 88);
            // 
            // numEvent17
            // 
            this.numEvent17.Location = new System.Drawing.Point(205, 85);
            this.numEvent17.Size = new System.Drawing.Size(40, 22);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(174, 88);
            // 
            // numEvent12
            // 
            this.numEvent12.Location = new System.Drawing.Point(369, 53);
            this.numEvent12.Size = new System.Drawing.Size(41, 22);
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(338, 56);
            // 
            // numEvent11
            // 
            this.numEvent11.Location = new System.Drawing.Point(287, 53);
            this.numEvent11.Size = new System.Drawing.Size(40, 22);
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(256, 56);
            // 
            // numEvent10
            // 
            this.numEvent10.Location = new System.Drawing.Point(205, 53);
            this.numEvent10.Size = new System.Drawing.Size(40, 22);
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(174, 56);
            // 
            // numEvent9
            // 
            this.numEvent9.Location = new System.Drawing.Point(123, 53);
            this.numEvent9.Size = new System.Drawing.Size(40, 22);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(92, 56);
            // 
            // numEvent8
            // 
            this.numEvent8.Location = new System.Drawing.Point(41, 53);
            this.numEvent8.Size = new System.Drawing.Size(40, 22);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(10, 56);
            // 
            // numEvent7
            // 
            this.numEvent7.Location = new System.Drawing.Point(537, 21);
            this.numEvent7.Size = new System.Drawing.Size(40, 22);
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(506, 24);
            // 
            // numEvent6
            // 
            this.numEvent6.Location = new System.Drawing.Point(452, 21);
            this.numEvent6.Size = new System.Drawing.Size(40, 22);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(420, 24);
            // 
            // numEvent5
            // 
            this.numEvent5.Location = new System.Drawing.Point(369, 21);
            this.numEvent5.Size = new System.Drawing.Size(41, 22);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(338, 24);
            // 
            // numEvent24
            // 
            this.numEvent24.Location = new System.Drawing.Point(205, 117);
            this.numEvent24.Size = new System.Drawing.Size(40, 22);
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(174, 120);
            // 
            // numEvent23
            // 
            this.numEvent23.Location = new System.Drawing.Point(123, 117);
            this.numEvent23.Size = new System.Drawing.Size(40, 22);
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(92, 120);
            // 
            // numEvent22
            // 
            this.numEvent22.Location = new System.Drawing.Point(41, 117);
            this.numEvent22.Size = new System.Drawing.Size(40, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent22, "Log number for \r\nthe event Reactive power limit exceeded end");
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(10, 120);
            this.toolTipEventLog.SetToolTip(this.label124, "Log number for \r\nthe event Reactive power limit exceeded end");
            // 
            // numEvent21
            // 
            this.numEvent21.Location = new System.Drawing.Point(538, 85);
            this.numEvent21.Size = new System.Drawing.Size(40, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent21, "Log number for \r\nthe event Reactive power limit exceeded start");
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(506, 88);
            this.toolTipEventLog.SetToolTip(this.label125, "Log number for \r\nthe event Reactive power limit exceeded start");
            // 
            // numEvent20
            // 
            this.numEvent20.Location = new System.Drawing.Point(452, 85);
            this.numEvent20.Size = new System.Drawing.Size(40, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent20, "Log number for \r\nthe event Magnetic tamper end");
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(420, 88);
            this.toolTipEventLog.SetToolTip(this.label126, "Log number for \r\nthe event Magnetic tamper end");
            // 
            // numEvent19
            // 
            this.numEvent19.Location = new System.Drawing.Point(369, 85);
            this.numEvent19.Size = new System.Drawing.Size(41, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent19, "Log number for \r\nthe event Magnetic tamper start ");
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(338, 88);
            this.toolTipEventLog.SetToolTip(this.label127, "Log number for \r\nthe event Magnetic tamper start ");
            // 
            // numEvent30
            // 
            this.numEvent30.Location = new System.Drawing.Point(123, 149);
            this.numEvent30.Size = new System.Drawing.Size(40, 22);
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(92, 152);
            // 
            // numEvent29
            // 
            this.numEvent29.Location = new System.Drawing.Point(41, 149);
            this.numEvent29.Size = new System.Drawing.Size(40, 22);
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(10, 152);
            // 
            // numEvent28
            // 
            this.numEvent28.Location = new System.Drawing.Point(538, 117);
            this.numEvent28.Size = new System.Drawing.Size(40, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent28, "Log number for the event low battery");
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(506, 120);
            this.toolTipEventLog.SetToolTip(this.label118, "Log number for the event low battery");
            // 
            // numEvent27
            // 
            this.numEvent27.Location = new System.Drawing.Point(452, 117);
            this.numEvent27.Size = new System.Drawing.Size(40, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent27, "Log number for \r\nthe event Communication module pull in/out");
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(420, 120);
            this.toolTipEventLog.SetToolTip(this.label119, "Log number for \r\nthe event Communication module pull in/out");
            // 
            // numEvent26
            // 
            this.numEvent26.Location = new System.Drawing.Point(369, 117);
            this.numEvent26.Size = new System.Drawing.Size(41, 22);
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(338, 120);
            // 
            // numEvent25
            // 
            this.numEvent25.Location = new System.Drawing.Point(287, 117);
            this.numEvent25.Size = new System.Drawing.Size(40, 22);
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(256, 120);
            // 
            // numEvent32
            // 
            this.numEvent32.Location = new System.Drawing.Point(287, 149);
            this.numEvent32.Size = new System.Drawing.Size(40, 22);
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(256, 152);
            // 
            // numEvent31
            // 
            this.numEvent31.Location = new System.Drawing.Point(205, 149);
            this.numEvent31.Size = new System.Drawing.Size(40, 22);
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(174, 152);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Other);
            this.tabControl1.Controls.SetChildIndex(this.tab_Other, 0);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gb_LogFileConfig
            // 
            this.gb_LogFileConfig.Size = new System.Drawing.Size(610, 452);
            // 
            // numEvent46
            // 
            this.numEvent46.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent46.Location = new System.Drawing.Point(287, 211);
            this.numEvent46.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent46.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent46.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent46.Name = "numEvent46";
            this.numEvent46.ReadOnly = true;
            this.numEvent46.Size = new System.Drawing.Size(40, 22);
            this.numEvent46.TabIndex = 105;
            this.toolTipEventLog.SetToolTip(this.numEvent46, "Log number for the event adjust clock");
            this.numEvent46.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(256, 214);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 16);
            this.label14.TabIndex = 104;
            this.label14.Text = "46:";
            this.toolTipEventLog.SetToolTip(this.label14, "Log number for the event adjust clock");
            // 
            // numEvent45
            // 
            this.numEvent45.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent45.Location = new System.Drawing.Point(204, 211);
            this.numEvent45.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent45.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent45.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent45.Name = "numEvent45";
            this.numEvent45.ReadOnly = true;
            this.numEvent45.Size = new System.Drawing.Size(40, 22);
            this.numEvent45.TabIndex = 103;
            this.toolTipEventLog.SetToolTip(this.numEvent45, "Log number for \r\nthe event Firmware upgrade");
            this.numEvent45.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(174, 214);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 16);
            this.label15.TabIndex = 102;
            this.label15.Text = "45:";
            this.toolTipEventLog.SetToolTip(this.label15, "Log number for \r\nthe event Firmware upgrade");
            // 
            // tab_Other
            // 
            this.tab_Other.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Other.Controls.Add(this.panel2);
            this.tab_Other.Location = new System.Drawing.Point(4, 25);
            this.tab_Other.Name = "tab_Other";
            this.tab_Other.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Other.Size = new System.Drawing.Size(617, 456);
            this.tab_Other.TabIndex = 1;
            this.tab_Other.Text = "Other";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(611, 97);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lab_ReactivePowerLimitExceedThreshold);
            this.panel4.Controls.Add(this.ud_ReactivePowerLimitExceedThreshold);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(601, 97);
            this.panel4.TabIndex = 3;
            // 
            // lab_ReactivePowerLimitExceedThreshold
            // 
            this.lab_ReactivePowerLimitExceedThreshold.AutoSize = true;
            this.lab_ReactivePowerLimitExceedThreshold.Location = new System.Drawing.Point(60, 40);
            this.lab_ReactivePowerLimitExceedThreshold.Name = "lab_ReactivePowerLimitExceedThreshold";
            this.lab_ReactivePowerLimitExceedThreshold.Size = new System.Drawing.Size(275, 16);
            this.lab_ReactivePowerLimitExceedThreshold.TabIndex = 1;
            this.lab_ReactivePowerLimitExceedThreshold.Text = "Reactive Power Limit Exceeded Threshold (%)";
            // 
            // ud_ReactivePowerLimitExceedThreshold
            // 
            this.ud_ReactivePowerLimitExceedThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ud_ReactivePowerLimitExceedThreshold.Location = new System.Drawing.Point(384, 37);
            this.ud_ReactivePowerLimitExceedThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_ReactivePowerLimitExceedThreshold.Name = "ud_ReactivePowerLimitExceedThreshold";
            this.ud_ReactivePowerLimitExceedThreshold.Size = new System.Drawing.Size(60, 22);
            this.ud_ReactivePowerLimitExceedThreshold.TabIndex = 2;
            this.ud_ReactivePowerLimitExceedThreshold.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_SetReactivePowerLimitExceedThreshold);
            this.panel3.Controls.Add(this.btn_ReadReactivePowerLimitExceedThreshold);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(601, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 97);
            this.panel3.TabIndex = 0;
            this.panel3.Visible = false;
            // 
            // btn_SetReactivePowerLimitExceedThreshold
            // 
            this.btn_SetReactivePowerLimitExceedThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetReactivePowerLimitExceedThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetReactivePowerLimitExceedThreshold.Location = new System.Drawing.Point(71, 35);
            this.btn_SetReactivePowerLimitExceedThreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetReactivePowerLimitExceedThreshold.Name = "btn_SetReactivePowerLimitExceedThreshold";
            this.btn_SetReactivePowerLimitExceedThreshold.Size = new System.Drawing.Size(53, 26);
            this.btn_SetReactivePowerLimitExceedThreshold.TabIndex = 8;
            this.btn_SetReactivePowerLimitExceedThreshold.Text = "Set";
            this.btn_SetReactivePowerLimitExceedThreshold.UseVisualStyleBackColor = true;
            this.btn_SetReactivePowerLimitExceedThreshold.Click += new System.EventHandler(this.btn_SetReactivePowerLimitExceedThreshold_Click);
            // 
            // btn_ReadReactivePowerLimitExceedThreshold
            // 
            this.btn_ReadReactivePowerLimitExceedThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadReactivePowerLimitExceedThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadReactivePowerLimitExceedThreshold.Location = new System.Drawing.Point(12, 35);
            this.btn_ReadReactivePowerLimitExceedThreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadReactivePowerLimitExceedThreshold.Name = "btn_ReadReactivePowerLimitExceedThreshold";
            this.btn_ReadReactivePowerLimitExceedThreshold.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadReactivePowerLimitExceedThreshold.TabIndex = 7;
            this.btn_ReadReactivePowerLimitExceedThreshold.Text = "Read";
            this.btn_ReadReactivePowerLimitExceedThreshold.UseVisualStyleBackColor = true;
            this.btn_ReadReactivePowerLimitExceedThreshold.Click += new System.EventHandler(this.btn_ReadReactivePowerLimitExceedThreshold_Click);
            // 
            // DoryHKConfigLogFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Name = "DoryHKConfigLogFileForm";
            this.Load += new System.EventHandler(this.DoryHKConfigLogFileForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38_Ins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37_Ins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent40)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.gb_LogFileConfig.ResumeLayout(false);
            this.gb_LogFileConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent45)).EndInit();
            this.tab_Other.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ReactivePowerLimitExceedThreshold)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
        #endregion Designer Compoent
    }
}
