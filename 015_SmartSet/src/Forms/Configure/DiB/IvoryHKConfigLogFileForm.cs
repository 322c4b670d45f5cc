/*
 * A log-file configuration form built on SPConfigureLogFileForm. It converts a list of hex fields
 * held in configLogFileClass.LogFile into numeric controls, and converts those controls back into
 * one hex string, keeping the same field order. It also adds an "Other" tab that reads and writes
 * one meter value through dlmsOper. The inherited Read and Set buttons act here only when that tab
 * is selected, and they pass control to the handlers for that value. InitializeComponent expects
 * the base class to have created the inherited controls already, because it rearranges them, hides
 * some and adds two fixed event numbers.
 */
using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using System.Text;

namespace SmartSet.Forms.Configure.DiB
{
    public class IvoryHKConfigLogFileForm : SPConfigureLogFileForm
    {
        /// <summary>
        /// This field hides the container declared by the base class. Dispose below disposes this
        /// one before it calls the base Dispose.
        /// </summary>
        private new System.ComponentModel.IContainer components;
        /// <summary>
        /// numEvent33 and numEvent34 are the event slots 33 and 34 added by this form.
        /// InitializeComponent makes both read-only and pins them to 10, because Minimum, Maximum
        /// and Value are all 10.
        /// </summary>
        protected NumericUpDown numEvent34;
        protected Label label2;
        protected NumericUpDown numEvent33;
        protected Label label3;
        private TabPage tab_Other;
        private Panel panel2;
        private Panel panel3;
        private NumericUpDown ud_ReactivePowerLimitExceedThreshold;
        private Label lab_ReactivePowerLimitExceedThreshold;
        private Button btn_SetReactivePowerLimitExceedThreshold;
        private Button btn_ReadReactivePowerLimitExceedThreshold;
        private Panel panel4;
        /// <summary>
        /// The threshold is built once, with the form, and is shared by the Read and Set methods
        /// below. "--" is passed here as its unit, and that same text is treated as "no value" when
        /// reading.
        /// </summary>
        DataItem reactivePowerLimitExceedThreshold = new DataItem("Reactive Power Limit Exceeded Threshold", Const.DiBReactivePowerLimitExceedThresholdOct,
                                                                       3, 2, RegisterType.Integer, "--");

        public IvoryHKConfigLogFileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first and stores the operator and the config object.
        /// InitializeComponent then adjusts inherited controls, so those controls must already
        /// exist.
        /// </summary>
        public IvoryHKConfigLogFileForm(DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method does nothing when the config object or its LogFile is null, or when there
        /// are fewer than 52 fields. A field that is not valid hex makes Convert throw. A value
        /// outside a control's Minimum or Maximum makes NumericUpDown throw. For example, arr[51]
        /// must be 10 for numEvent33. Either exception goes to the caller, and controls filled
        /// before it keep their new values.
        /// </summary>
        protected override void ShowConfigLogFile()
        {
            string[] arr;
            if (configLogFileClass != null && configLogFileClass.LogFile != null)
            {
                arr = Global.ReBackSeparatorValues(configLogFileClass.LogFile.ToString()).Split(';');
                // Indices 0–51 are required. Index 52 is optional and is checked separately below.
                if (arr.Length > 51)
                {
                    numX1.Value = Convert.ToByte(arr[0], 16);
                    numX2.Value = Convert.ToByte(arr[1], 16);
                    numX3.Value = Convert.ToByte(arr[2], 16);
                    numX4.Value = Convert.ToByte(arr[3], 16);
                    numX5.Value = Convert.ToByte(arr[4], 16);
                    numX6.Value = Convert.ToByte(arr[5], 16);
                    numX7.Value = Convert.ToByte(arr[6], 16);
                    numX8.Value = Convert.ToByte(arr[7], 16);
                    numX9.Value = Convert.ToByte(arr[8], 16);
                    numEarthingUnbalancePercent.Value = Convert.ToByte(arr[9], 16);
                    numEarthingStartCurrent.Value = Convert.ToByte(arr[10], 16);
                    // Each 16-bit value is rebuilt as high*256+low, with the lower index holding
                    // the low byte. For example, arr[11]="D0" and arr[12]="07" give 7*256+208 =
                    // 2000, which falls inside the 1100–2200 range of this control.
                    numUnderVThreshold.Value = Convert.ToUInt16(Convert.ToByte(arr[12], 16) * 256 + Convert.ToByte(arr[11], 16));
                    numUnderVHysteresis.Value = Convert.ToUInt16(Convert.ToUInt16(arr[14], 16) * 256 + Convert.ToByte(arr[13], 16));
                    numOverVThreshold.Value = Convert.ToUInt16(Convert.ToByte(arr[16], 16) * 256 + Convert.ToByte(arr[15], 16));
                    numOverVHysteresis.Value = Convert.ToUInt16(Convert.ToByte(arr[18], 16) * 256 + Convert.ToByte(arr[17], 16));
                    numEvent1.Value = Convert.ToByte(arr[19], 16);
                    numEvent2.Value = Convert.ToByte(arr[20], 16);
                    numEvent3.Value = Convert.ToByte(arr[21], 16);
                    numEvent4.Value = Convert.ToByte(arr[22], 16);
                    numEvent5.Value = Convert.ToByte(arr[23], 16);
                    numEvent6.Value = Convert.ToByte(arr[24], 16);
                    numEvent7.Value = Convert.ToByte(arr[25], 16);
                    numEvent8.Value = Convert.ToByte(arr[26], 16);
                    numEvent9.Value = Convert.ToByte(arr[27], 16);
                    numEvent10.Value = Convert.ToByte(arr[28], 16);
                    numEvent11.Value = Convert.ToByte(arr[29], 16);
                    numEvent12.Value = Convert.ToByte(arr[30], 16);
                    numEvent13.Value = Convert.ToByte(arr[31], 16);
                    numEvent14.Value = Convert.ToByte(arr[32], 16);
                    numEvent15.Value = Convert.ToByte(arr[33], 16);
                    numEvent16.Value = Convert.ToByte(arr[34], 16);
                    numEvent17.Value = Convert.ToByte(arr[35], 16);
                    numEvent18.Value = Convert.ToByte(arr[36], 16);
                    numEvent19.Value = Convert.ToByte(arr[37], 16);
                    numEvent20.Value = Convert.ToByte(arr[38], 16);
                    numEvent21.Value = Convert.ToByte(arr[39], 16);
                    numEvent22.Value = Convert.ToByte(arr[40], 16);
                    numEvent23.Value = Convert.ToByte(arr[41], 16);
                    numEvent24.Value = Convert.ToByte(arr[42], 16);
                    numEvent25.Value = Convert.ToByte(arr[43], 16);
                    numEvent26.Value = Convert.ToByte(arr[44], 16);
                    numEvent27.Value = Convert.ToByte(arr[45], 16);
                    numEvent28.Value = Convert.ToByte(arr[46], 16);
                    numEvent29.Value = Convert.ToByte(arr[47], 16);
                    numEvent30.Value = Convert.ToByte(arr[48], 16);
                    numEvent31.Value = Convert.ToByte(arr[49], 16);
                    numEvent32.Value = Convert.ToByte(arr[50], 16);
                    numEvent33.Value = Convert.ToByte(arr[51], 16);
                    // When the input has only 52 fields, numEvent34 keeps its current value, which
                    // is the fixed 10.
                    if (arr.Length > 52)
                        numEvent34.Value = Convert.ToByte(arr[52], 16);
                }
            }
        }

        /// <summary>
        /// Each byte is written as two uppercase hex digits with no separator, so 16 becomes "10".
        /// The order is 11 single bytes, then four 16-bit values, then all 34 event numbers.
        /// numEvent34 is always written, even if the parsed input had no field 52. A control value
        /// above 255 makes Convert.ToByte throw OverflowException before LogFile is replaced.
        /// </summary>
        protected override void FillConfigLogFile()
        {
            if (configLogFileClass != null)
            {
                StringBuilder bytes = new StringBuilder();

                bytes.Append(Convert.ToByte(numX1.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX2.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX3.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX4.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX5.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX6.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX7.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX8.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numX9.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEarthingUnbalancePercent.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEarthingStartCurrent.Value).ToString("X2"));

                // The 16-bit values go through Global.LowPostionAtHeader in the same order that
                // ShowConfigLogFile reads indices 11–18.
                bytes.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numUnderVThreshold.Value)));
                bytes.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numUnderVHysteresis.Value)));
                bytes.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numOverVThreshold.Value)));
                bytes.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numOverVHysteresis.Value)));

                bytes.Append(Convert.ToByte(numEvent1.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent2.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent3.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent4.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent5.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent6.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent7.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent8.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent9.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent10.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent11.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent12.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent13.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent14.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent15.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent16.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent17.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent18.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent19.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent20.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent21.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent22.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent23.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent24.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent25.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent26.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent27.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent28.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent29.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent30.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent31.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent32.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent33.Value).ToString("X2"));
                bytes.Append(Convert.ToByte(numEvent34.Value).ToString("X2"));
                configLogFileClass.LogFile = bytes.ToString();
            }
        }

        /// <summary>
        /// Global.Start and Global.End bracket the operation on the clicked button. End runs in
        /// finally, so it also runs after an exception. An exception is reported in the status text
        /// rather than passed on.
        /// </summary>
        private void btn_ReadReactivePowerLimitExceedThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadReactivePowerLimitExceedThreshold();
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The method returns true only when the meter returned a usable value and the control
        /// accepted it. A result equal to Const.S_ReadNullValue or "--" is reported as a failure,
        /// with the DLMS error message. The result is parsed as a decimal byte. Text that is not a
        /// number, a value above 255, or a value outside the control's range (minimum 1, default
        /// maximum 100) throws, and the click handler reports it.
        /// </summary>
        private bool ReadReactivePowerLimitExceedThreshold()
        {
            if (reactivePowerLimitExceedThreshold != null)
            {
                reactivePowerLimitExceedThreshold.Read(dlmsOper, false);
                if (reactivePowerLimitExceedThreshold.ResultNoUnit.CompareTo(Const.S_ReadNullValue) != 0 &&
                    reactivePowerLimitExceedThreshold.ResultNoUnit.CompareTo("--") != 0)
                {
                    ud_ReactivePowerLimitExceedThreshold.Value = Convert.ToByte(reactivePowerLimitExceedThreshold.ResultNoUnit);
                    ShowStatusText(Const.S_Read + lab_ReactivePowerLimitExceedThreshold.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + lab_ReactivePowerLimitExceedThreshold.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void btn_SetReactivePowerLimitExceedThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetReactivePowerLimitExceedThreshold();
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The control's decimal value is passed to DataItem.Set as it is. On failure the status
        /// shows the DLMS error message and the method returns false. None of the callers shown
        /// here use the return value.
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
                    ShowStatusText(Const.S_Set + lab_ReactivePowerLimitExceedThreshold.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// This handles the inherited Read button. On the Other tab it calls the threshold read
        /// handler with the same sender. That makes Global.Start and Global.End run nested on the
        /// same button, and the inner End runs before the outer one. On any other tab this handler
        /// does nothing.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedTab == tab_Other)
                {
                    btn_ReadReactivePowerLimitExceedThreshold_Click(sender, e);
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// This mirrors btn_read_Click for the inherited Set button, including the nested Start and
        /// End calls on the same button.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedTab == tab_Other)
                {
                    btn_SetReactivePowerLimitExceedThreshold_Click(sender, e);
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The local container is disposed only on explicit disposal. The base Dispose always runs
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This adds numEvent33 and numEvent34 to the inherited groupBox2 and then hides that
        /// group. It also moves many inherited controls, hides numX1–3, numX6, numX9 and the
        /// earthing controls, and disables several event slots. It sets the over-voltage range to
        /// 2200–3300 and the under-voltage range to 1100–2200, with a default of 2000. The Other
        /// tab holds the threshold control with a minimum of 1. The panel with its own Read and Set
        /// buttons is hidden, so the value is read and written through the shared btn_read and
        /// btn_Set, which are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.numEvent34 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numEvent33 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.tab_Other = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lab_ReactivePowerLimitExceedThreshold = new System.Windows.Forms.Label();
            this.ud_ReactivePowerLimitExceedThreshold = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_SetReactivePowerLimitExceedThreshold = new System.Windows.Forms.Button();
            this.btn_ReadReactivePowerLimitExceedThreshold = new System.Windows.Forms.Button();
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
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).BeginInit();
            this.tab_Other.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ReactivePowerLimitExceedThreshold)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numEvent34);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.numEvent33);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(588, 217);
            this.groupBox2.Size = new System.Drawing.Size(582, 224);
            this.groupBox2.Visible = false;
            this.groupBox2.Controls.SetChildIndex(this.label3, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent33, 0);
            this.groupBox2.Controls.SetChildIndex(this.label2, 0);
            this.groupBox2.Controls.SetChildIndex(this.numEvent34, 0);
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
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 199);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // numOverVHysteresis
            // 
            this.numOverVHysteresis.Location = new System.Drawing.Point(414, 85);
            this.numOverVHysteresis.Size = new System.Drawing.Size(82, 22);
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(115, 91);
            // 
            // numOverVThreshold
            // 
            this.numOverVThreshold.Location = new System.Drawing.Point(414, 134);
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
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(115, 137);
            // 
            // numUnderVThreshold
            // 
            this.numUnderVThreshold.Location = new System.Drawing.Point(414, 180);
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
            2000,
            0,
            0,
            0});
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(115, 183);
            // 
            // numEarthingStartCurrent
            // 
            this.numEarthingStartCurrent.Location = new System.Drawing.Point(23, 47);
            this.numEarthingStartCurrent.Size = new System.Drawing.Size(53, 22);
            this.numEarthingStartCurrent.Visible = false;
            // 
            // lab_2
            // 
            this.lab_2.Location = new System.Drawing.Point(-201, 50);
            this.lab_2.Visible = false;
            // 
            // numEarthingUnbalancePercent
            // 
            this.numEarthingUnbalancePercent.Location = new System.Drawing.Point(21, 15);
            this.numEarthingUnbalancePercent.Size = new System.Drawing.Size(53, 22);
            this.numEarthingUnbalancePercent.Visible = false;
            // 
            // numUnderVHysteresis
            // 
            this.numUnderVHysteresis.Location = new System.Drawing.Point(414, 42);
            this.numUnderVHysteresis.Size = new System.Drawing.Size(82, 22);
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(115, 45);
            // 
            // lab_1
            // 
            this.lab_1.Location = new System.Drawing.Point(-230, 18);
            this.lab_1.Visible = false;
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(-169, 106);
            this.label71.Visible = false;
            // 
            // numX1
            // 
            this.numX1.Location = new System.Drawing.Point(26, 103);
            this.numX1.Size = new System.Drawing.Size(53, 22);
            this.numX1.Visible = false;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(-178, 78);
            this.label74.Visible = false;
            // 
            // numX2
            // 
            this.numX2.Location = new System.Drawing.Point(19, 75);
            this.numX2.Size = new System.Drawing.Size(53, 22);
            this.numX2.Visible = false;
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(-192, 134);
            this.label76.Visible = false;
            // 
            // numX3
            // 
            this.numX3.Location = new System.Drawing.Point(26, 131);
            this.numX3.Size = new System.Drawing.Size(53, 22);
            this.numX3.Visible = false;
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(115, 249);
            this.label78.Size = new System.Drawing.Size(195, 16);
            this.label78.Text = "Over voltage event duration(sec):";
            // 
            // numX4
            // 
            this.numX4.Location = new System.Drawing.Point(414, 246);
            this.numX4.Size = new System.Drawing.Size(82, 22);
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(115, 295);
            this.label80.Size = new System.Drawing.Size(203, 16);
            this.label80.Text = "Under voltage event duration(sec):";
            // 
            // numX5
            // 
            this.numX5.Location = new System.Drawing.Point(414, 292);
            this.numX5.Size = new System.Drawing.Size(82, 22);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(-34, 255);
            this.label82.Visible = false;
            // 
            // numX6
            // 
            this.numX6.Location = new System.Drawing.Point(19, 252);
            this.numX6.Size = new System.Drawing.Size(53, 22);
            this.numX6.Visible = false;
            // 
            // numX9
            // 
            this.numX9.Location = new System.Drawing.Point(19, 304);
            this.numX9.Size = new System.Drawing.Size(53, 22);
            this.numX9.Visible = false;
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(-29, 308);
            this.label88.Visible = false;
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(115, 341);
            this.label84.Size = new System.Drawing.Size(272, 16);
            this.label84.Text = "Meter power off event start time duration(sec):";
            // 
            // numX7
            // 
            this.numX7.Location = new System.Drawing.Point(414, 338);
            this.numX7.Size = new System.Drawing.Size(82, 22);
            // 
            // numX8
            // 
            this.numX8.Location = new System.Drawing.Point(414, 384);
            this.numX8.Size = new System.Drawing.Size(82, 22);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(115, 387);
            this.label86.Size = new System.Drawing.Size(178, 16);
            this.label86.Text = "Magnetic event duration(sec):";
            // 
            // numEvent4
            // 
            this.numEvent4.Enabled = false;
            this.numEvent4.Location = new System.Drawing.Point(287, 32);
            this.numEvent4.Size = new System.Drawing.Size(38, 22);
            // 
            // label104
            // 
            this.label104.Enabled = false;
            this.label104.Location = new System.Drawing.Point(257, 35);
            // 
            // numEvent3
            // 
            this.numEvent3.Enabled = false;
            this.numEvent3.Location = new System.Drawing.Point(205, 32);
            this.numEvent3.Size = new System.Drawing.Size(38, 22);
            // 
            // label103
            // 
            this.label103.Enabled = false;
            this.label103.Location = new System.Drawing.Point(175, 35);
            // 
            // numEvent2
            // 
            this.numEvent2.Enabled = false;
            this.numEvent2.Location = new System.Drawing.Point(123, 32);
            this.numEvent2.Size = new System.Drawing.Size(38, 22);
            // 
            // label102
            // 
            this.label102.Enabled = false;
            // 
            // numEvent1
            // 
            this.numEvent1.Enabled = false;
            this.numEvent1.Size = new System.Drawing.Size(38, 22);
            // 
            // label101
            // 
            this.label101.Enabled = false;
            this.label101.Location = new System.Drawing.Point(11, 35);
            // 
            // numEvent16
            // 
            this.numEvent16.Location = new System.Drawing.Point(123, 96);
            this.numEvent16.Size = new System.Drawing.Size(38, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent16, "Log number for \r\nReactive power limit exceeded ");
            // 
            // label130
            // 
            this.toolTipEventLog.SetToolTip(this.label130, "Log number for \r\nReactive power limit exceeded end");
            // 
            // numEvent15
            // 
            this.numEvent15.Size = new System.Drawing.Size(38, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent15, "Log number for \r\nReactive power limit exceeded start");
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(11, 99);
            this.toolTipEventLog.SetToolTip(this.label115, "Log number for \r\nReactive power limit exceeded start");
            // 
            // numEvent14
            // 
            this.numEvent14.Location = new System.Drawing.Point(533, 64);
            this.numEvent14.Size = new System.Drawing.Size(38, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent14, "Log number for \r\nthe event Magnetic tamper end");
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(503, 67);
            this.toolTipEventLog.SetToolTip(this.label114, "Log number for \r\nthe event Magnetic tamper end");
            // 
            // numEvent13
            // 
            this.numEvent13.Location = new System.Drawing.Point(451, 64);
            this.numEvent13.Size = new System.Drawing.Size(38, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent13, "Log number for \r\nthe event Magnetic tamper start");
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(421, 67);
            this.toolTipEventLog.SetToolTip(this.label113, "Log number for \r\nthe event Magnetic tamper start");
            // 
            // numEvent18
            // 
            this.numEvent18.Location = new System.Drawing.Point(287, 96);
            this.numEvent18.Size = new System.Drawing.Size(38, 22);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(257, 99);
            // 
            // numEvent17
            // 
            this.numEvent17.Location = new System.Drawing.Point(205, 96);
            this.numEvent17.Size = new System.Drawing.Size(38, 22);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(175, 99);
            // 
            // numEvent12
            // 
            this.numEvent12.Location = new System.Drawing.Point(369, 64);
            this.numEvent12.Size = new System.Drawing.Size(38, 22);
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(339, 67);
            // 
            // numEvent11
            // 
            this.numEvent11.Location = new System.Drawing.Point(287, 64);
            this.numEvent11.Size = new System.Drawing.Size(38, 22);
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(257, 67);
            // 
            // numEvent10
            // 
            this.numEvent10.Location = new System.Drawing.Point(205, 64);
            this.numEvent10.Size = new System.Drawing.Size(38, 22);
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(175, 67);
            // 
            // numEvent9
            // 
            this.numEvent9.Location = new System.Drawing.Point(123, 64);
            this.numEvent9.Size = new System.Drawing.Size(38, 22);
            // 
            // numEvent8
            // 
            this.numEvent8.Size = new System.Drawing.Size(38, 22);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(11, 67);
            // 
            // numEvent7
            // 
            this.numEvent7.Location = new System.Drawing.Point(533, 32);
            this.numEvent7.Size = new System.Drawing.Size(38, 22);
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(503, 35);
            // 
            // numEvent6
            // 
            this.numEvent6.Enabled = false;
            this.numEvent6.Location = new System.Drawing.Point(451, 32);
            this.numEvent6.Size = new System.Drawing.Size(38, 22);
            // 
            // label106
            // 
            this.label106.Enabled = false;
            this.label106.Location = new System.Drawing.Point(421, 35);
            // 
            // numEvent5
            // 
            this.numEvent5.Enabled = false;
            this.numEvent5.Location = new System.Drawing.Point(369, 32);
            this.numEvent5.Size = new System.Drawing.Size(38, 22);
            // 
            // label105
            // 
            this.label105.Enabled = false;
            this.label105.Location = new System.Drawing.Point(339, 35);
            // 
            // numEvent24
            // 
            this.numEvent24.Location = new System.Drawing.Point(205, 128);
            this.numEvent24.Size = new System.Drawing.Size(38, 22);
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(175, 131);
            // 
            // numEvent23
            // 
            this.numEvent23.Location = new System.Drawing.Point(123, 128);
            this.numEvent23.Size = new System.Drawing.Size(38, 22);
            // 
            // numEvent22
            // 
            this.numEvent22.Enabled = false;
            this.numEvent22.Size = new System.Drawing.Size(38, 22);
            // 
            // label124
            // 
            this.label124.Enabled = false;
            this.label124.Location = new System.Drawing.Point(11, 131);
            // 
            // numEvent21
            // 
            this.numEvent21.Location = new System.Drawing.Point(533, 96);
            this.numEvent21.Size = new System.Drawing.Size(38, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent21, "Log number for the event low battery");
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(503, 99);
            this.toolTipEventLog.SetToolTip(this.label125, "Log number for the event low battery");
            // 
            // numEvent20
            // 
            this.numEvent20.Location = new System.Drawing.Point(451, 96);
            this.numEvent20.Size = new System.Drawing.Size(38, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent20, "Log number for \r\nthe event communication module pull in/out");
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(421, 99);
            this.toolTipEventLog.SetToolTip(this.label126, "Log number for \r\nthe event communication module pull in/out");
            // 
            // numEvent19
            // 
            this.numEvent19.Location = new System.Drawing.Point(369, 96);
            this.numEvent19.Size = new System.Drawing.Size(38, 22);
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(339, 99);
            // 
            // numEvent30
            // 
            this.numEvent30.Location = new System.Drawing.Point(123, 160);
            this.numEvent30.Size = new System.Drawing.Size(38, 22);
            // 
            // numEvent29
            // 
            this.numEvent29.Size = new System.Drawing.Size(38, 22);
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(11, 163);
            // 
            // numEvent28
            // 
            this.numEvent28.Location = new System.Drawing.Point(533, 128);
            this.numEvent28.Size = new System.Drawing.Size(38, 22);
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(503, 131);
            // 
            // numEvent27
            // 
            this.numEvent27.Location = new System.Drawing.Point(451, 128);
            this.numEvent27.Size = new System.Drawing.Size(38, 22);
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(421, 131);
            // 
            // numEvent26
            // 
            this.numEvent26.Enabled = false;
            this.numEvent26.Location = new System.Drawing.Point(369, 128);
            this.numEvent26.Size = new System.Drawing.Size(38, 22);
            // 
            // label120
            // 
            this.label120.Enabled = false;
            this.label120.Location = new System.Drawing.Point(339, 131);
            // 
            // numEvent25
            // 
            this.numEvent25.Enabled = false;
            this.numEvent25.Location = new System.Drawing.Point(287, 128);
            this.numEvent25.Size = new System.Drawing.Size(38, 22);
            // 
            // label121
            // 
            this.label121.Enabled = false;
            this.label121.Location = new System.Drawing.Point(257, 131);
            // 
            // numEvent32
            // 
            this.numEvent32.Location = new System.Drawing.Point(287, 160);
            this.numEvent32.Size = new System.Drawing.Size(38, 22);
            this.toolTipEventLog.SetToolTip(this.numEvent32, "Log number for \r\nthe event acces meter with wrong password.");
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(257, 163);
            this.toolTipEventLog.SetToolTip(this.label140, "Log number for \r\nthe event acces meter with wrong password.");
            // 
            // numEvent31
            // 
            this.numEvent31.Location = new System.Drawing.Point(205, 160);
            this.numEvent31.Size = new System.Drawing.Size(38, 22);
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(175, 163);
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
            // numEvent34
            // 
            this.numEvent34.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent34.Location = new System.Drawing.Point(451, 161);
            this.numEvent34.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent34.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent34.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent34.Name = "numEvent34";
            this.numEvent34.ReadOnly = true;
            this.numEvent34.Size = new System.Drawing.Size(38, 22);
            this.numEvent34.TabIndex = 81;
            this.toolTipEventLog.SetToolTip(this.numEvent34, "Log number for the event adjust clock ");
            this.numEvent34.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(421, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 16);
            this.label2.TabIndex = 80;
            this.label2.Text = "34:";
            this.toolTipEventLog.SetToolTip(this.label2, "Log number for the event adjust clock ");
            // 
            // numEvent33
            // 
            this.numEvent33.BackColor = System.Drawing.SystemColors.Window;
            this.numEvent33.Location = new System.Drawing.Point(369, 161);
            this.numEvent33.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numEvent33.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent33.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEvent33.Name = "numEvent33";
            this.numEvent33.ReadOnly = true;
            this.numEvent33.Size = new System.Drawing.Size(38, 22);
            this.numEvent33.TabIndex = 79;
            this.toolTipEventLog.SetToolTip(this.numEvent33, "Log number for \r\nthe event Firmware upgrade");
            this.numEvent33.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(339, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 16);
            this.label3.TabIndex = 78;
            this.label3.Text = "33:";
            this.toolTipEventLog.SetToolTip(this.label3, "Log number for \r\nthe event Firmware upgrade");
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
            this.panel2.TabIndex = 0;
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
            // IvoryHKConfigLogFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Name = "IvoryHKConfigLogFileForm";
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
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).EndInit();
            this.tab_Other.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ReactivePowerLimitExceedThreshold)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
