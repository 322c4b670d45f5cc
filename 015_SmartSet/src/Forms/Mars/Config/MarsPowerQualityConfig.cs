/*
 * Reads and writes a meter's power-quality thresholds and their time thresholds through a DLMS
 * operator, with one row per parameter holding a caption, text box, unit label, Read button and
 * Set button. Every parameter is an object inside the status object taken from the meter at
 * construction. Read helpers call that object's Read, then copy its ResultNoUnit and Unit into the
 * row, and Set handlers send the text box value, some first scaled by 10 or 1000 into an integer
 * string. All button handlers wrap their work in Global.Start/Global.End and send exception
 * messages to the status bar. The page-level Read button runs seventeen reads in row order, and
 * Save to XML copies the same seventeen text boxes into the shared XML configuration.
 */
#region

using System;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using SmartSet.Forms;
using SmartSet.Forms.Mars.ClassLib;
using BLL;
using System.IO;

#endregion

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// The form keeps three links, set only by the two-argument constructor: the meter, the DLMS
    /// operator passed to every Read and Set call, and the meter's status object, whose parameter
    /// objects carry the read result, unit and name shown on the page.
    /// </summary>
    public class MarsPowerQualityConfig : TabPageForm
    {
        /// <summary>
        /// Holds every parameter row. The designer turns on AutoScroll because the rows run from y
        /// 11 down to y 736, while the panel's designed height is 484.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Each row follows the same naming: btn_set_ and btn_read_ buttons, an lbu_ unit label
        /// that shows "(--)" until a successful read reports a unit, a tb_ text box, and a caption
        /// label.
        /// </summary>
        private Button btn_set_threPowerLower;
        private Button btn_read_threPowerLower;
        private Label lbu_threPowerLower;
        private TextBox tb_threPowerLower;
        private Label label40;
        private Button btn_set_timeThreCurrTHDUpperL1;
        private Button btn_read_timeThreCurrTHDUpperL1;
        private Label lbu_timeThreCurrTHDUpperL1;
        private TextBox tb_timeThreCurrTHDUpperL1;
        private Label label37;
        private Button btn_set_threCurrTHDUpperL1;
        private Button btn_read_threCurrTHDUpperL1;
        private Label lbu_threCurrTHDUpperL1;
        private TextBox tb_threCurrTHDUpperL1;
        private Label label35;
        private Button btn_set_timeThreVoltTHDUpperL1;
        private Button btn_read_timeThreVoltTHDUpperL1;
        private Label lbu_timeThreVoltTHDUpperL1;
        private TextBox tb_timeThreVoltTHDUpperL1;
        private Label label33;
        private Button btn_set_threVoltTHDUpperL1;
        private Button btn_read_threVoltTHDUpperL1;
        private Label lbu_threVoltTHDUpperL1;
        private TextBox tb_threVoltTHDUpperL1;
        private Label label29;
        private Button btn_set_timeThreCurrInverL1;
        private Button btn_read_timeThreCurrInverL1;
        private Label lbu_timeThreCurrInverL1;
        private TextBox tb_timeThreCurrInverL1;
        private Label label26;
        private Button btn_set_timeThreCurrUnbalance;
        private Button btn_read_timeThreCurrUnbalance;
        private Label lbu_timeThreCurrUnbalance;
        private TextBox tb_timeThreCurrUnbalance;
        private Label label25;
        private Button btn_set_threCurrUnblance1;
        private Button btn_read_threCurrUnblance;
        private Label lbu_threCurrUnbalance;
        private TextBox tb_threCurrUnbalance;
        private Label label21;
        private Button btn_set_timeThreCurrAbsL1;
        private Button btn_read_timeThreCurrAbsL1;
        private Label lbu_timeThreCurrAbsL1;
        private TextBox tb_timeThreCurrAbsL1;
        private Label label18;
        private Button btn_set_threCurrAbsL1;
        private Button btn_read_threCurrAbsL1;
        private Label lbu_threCurrAbsL1;
        private TextBox tb_threCurrAbsL1;
        private Label label19;
        private Button btn_set_timeThreVlotUnbalance;
        private Button btn_read_timeThreVlotUnbalance;
        private Label lbu_timeThreVlotUnbalance;
        private TextBox tb_timeThreVlotUnbalance;
        private Label label17;
        private Button btn_set_threVoltUnbalance;
        private Button btn_read_threVoltUnbalance;
        private Label lbu_threVoltUnbalance;
        private TextBox tb_threVoltUnbalance;
        private Label label7;
        private Button btn_set_timeThreVoltIncL1;
        private Button btn_read_timeThreVoltIncL1;
        private Label lbu_timeThreVoltIncL1;
        private TextBox tb_timeThreVoltIncL1;
        private Label label5;
        private Button btn_set_timeThrePowerLower;
        private Button btn_read_timeThrePowerLower;
        private Label lbu_timeThrePowerLower;
        private TextBox tb_timeThrePowerLower;
        private Label label16;
        private Label lb_threVolReduL1;
        private TextBox tb_threVolReduL1;
        private Label lbu_threVolReduL1;
        private Button btn_read_threVolReducL1;
        private Button btn_Set_threVolReducL1;
        private Button btn_set_threVoltIncL1;
        private Button btn_read_threVoltIncL1;
        private Label lbu_threVoltIncL1;
        private TextBox tb_threVoltIncL1;
        private Label label12;
        private Label label6;
        private TextBox tb_timeThreVoltReduL1;
        private Label lbu_timeThreVoltReduL1;
        private Button btn_read_TimeThreVoltReduL1;
        private Button btn_set_TimeThreVoltReduL1;
        /// <summary>
        /// Added to the inherited bottom panel1 in InitializeComponent; its click handler copies
        /// the row values to the XML configuration.
        /// </summary>
        private Button buttonSaveFile;
        /// <summary>
        /// Used in the constructor, where it supplies marsBasicStatus.
        /// </summary>
        private MarsMeterClass meter;
        /// <summary>
        /// Passed to every Read and Set call on this page. Its GetClassDLMS.ErrorMessage supplies
        /// the failure detail in most status messages. The read helpers do nothing when it is null.
        /// </summary>
        private DLMSOperator dlmsOperator;
        /// <summary>
        /// The read helpers null-check the parameter objects inside this status object, but not
        /// this field itself.
        /// </summary>
        private SmartSet.Forms.Mars.ClassLib.MarsBasicStatusClass marsBasicStatus;
        /// <summary>
        /// The absence text boxes, captions, unit labels and buttons are all created with Visible =
        /// false, so their handlers run only if something shows them.
        /// </summary>
        private TextBox textBoxHighAbsence;
        private TextBox textBoxLowAbsence;
        private Label label2;
        private Label label1;
        private Button buttonHighAbsenceThresholdSet;
        private Button buttonLowAbsenceThresholdSet;
        private Button buttonHighAbsenceThresholdRead;
        private Label labelHighAbsence;
        private Button buttonLowAbsenceThresholdRead;
        private Label labelLowAbsence;
        /// <summary>
        /// Designer container released in Dispose. InitializeComponent never assigns it, so it
        /// stays null unless other code adds components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls. meter, dlmsOperator and marsBasicStatus stay null, so this
        /// instance has no meter to talk to.
        /// </summary>
        public MarsPowerQualityConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Connects the page to a meter. _meter must be non-null, because its marsBasicStatusClass
        /// is read here. dlmsOper may be null, in which case every read helper returns without
        /// touching the meter.
        /// </summary>
        public MarsPowerQualityConfig(MarsMeterClass _meter, DLMSOperator dlmsOper)
        {
            InitializeComponent();
            meter = _meter;
            dlmsOperator = dlmsOper;
            // The status object is fetched once. Later reads and sets all go through this stored
            // reference, not back through the meter.
            marsBasicStatus = meter.marsBasicStatusClass;
        }

        /// <summary>
        /// Bulk read, bound to the inherited btn_read. Seventeen reads run in a fixed order inside
        /// one try, so the first exception skips all later reads and only its message is shown.
        /// Each read overwrites the status text, so after a clean run the visible message is the
        /// one from the time threshold for power lower. The absence thresholds are not read here.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start receives the clicked button and this form before any meter traffic.
            // Global.End in the finally block pairs with it even when a read throws.
            Global.Start((Button)sender, this);
            try
            {
                // The order matches the rows from top to bottom and the _T1 to _T17 slots filled
                // by SavePowerQuality.
                ReadThreVoltReduL1();
                ReadTimeThreVoltReduL1();
                ReadThreVoltIncL1();
                ReadTimeThreVoltIncL1();
                ReadThreVoltUnbalance();
                ReadTimeThreVoltUnbalance();
                ReadThreCurrAbsL1();
                ReadTimeThreCurrAbsL1();
                ReadThreCurrUnblance();
                ReadTimeThreCurrUnbalance();
                ReadTimeThreCurrInverL1();
                ReadThreVoltThdUpperL1();
                ReadTimeThreVoltTHDUpperL1();
                ReadThreCurrTHDUperL1();
                ReadTimeThreCurrTHDUpperL1();
                ReadThrePowerLower();
                ReadTimeThrePowerLower();
            }
            catch (Exception ex)
            {
                // The exception message goes to the status bar in error state and is not rethrown,
                // so the form stays usable.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Bound to the inherited Set button, which MarsPowerQualityConfig_Load hides, so writes
        /// happen only through the per-row Set buttons.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Per-row read for the voltage reduction threshold. It has the same Start, try, catch and
        /// finally shape as the bulk read, but covers a single parameter.
        /// </summary>
        private void btn_read_threVolReducL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThreVoltReduL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the voltage reduction threshold. Unlike most helpers, it reports fixed messages
        /// without the DLMS error text and without error state. It hands display to
        /// ShowThreVoltReduL1, so the text box and unit label are refreshed even after a failed
        /// read.
        /// </summary>
        private void ReadThreVoltReduL1()
        {
            // The guard makes the helper a silent no-op, with no status message, when the
            // parameter object or the operator is missing.
            if (this.marsBasicStatus.ThreVoltReduL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThreVoltReduL1.Read(dlmsOperator, true);
                // A Result of "--" is how every read helper on this page recognises a failed read.
                if (this.marsBasicStatus.ThreVoltReduL1.Result != "--")
                {
                    ShowStatusText("Read threshold voltage reducation L1 OK");
                }
                else
                {
                    ShowStatusText("Read  threshold voltage reducation L1 filed");
                }
                // Runs on both branches, so the text box shows whatever ResultNoUnit holds after
                // the attempt.
                ShowThreVoltReduL1();
            }

        }

        /// <summary>
        /// Copies ResultNoUnit into the text box. When the trimmed Unit is non-empty, it writes the
        /// unit in parentheses: a unit " V " becomes "(V)". An empty unit leaves the label's
        /// previous text, which starts as "(--)". Unit must be non-null because Trim is called on
        /// it.
        /// </summary>
        private void ShowThreVoltReduL1()
        {
            tb_threVolReduL1.Text = this.marsBasicStatus.ThreVoltReduL1.ResultNoUnit;

            if (this.marsBasicStatus.ThreVoltReduL1.Unit.Trim().CompareTo("") != 0)
            {
                lbu_threVolReduL1.Text = "(" + this.marsBasicStatus.ThreVoltReduL1.Unit.Trim() + ")";
            }
        }

        private void btn_Set_threVolReducL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                double val = Convert.ToDouble(tb_threVolReduL1.Text) * 10;
                String valstr = val.ToString("F0");
                // Set reports success as a bool. The status text is built from the Set button's
                // text and the row caption, with the operator's DLMS error message appended on
                // failure.
                if (this.marsBasicStatus.ThreVoltReduL1.Set(dlmsOperator, valstr, false))
                {
                    ShowStatusText(this.btn_Set_threVolReducL1.Text + " " + this.lb_threVolReduL1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_Set_threVolReducL1.Text + " " + this.lb_threVolReduL1.Text + " " + Const.S_Fail+ ":" +this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the time threshold for voltage reduction, in the same wrapper shape.
        /// </summary>
        private void btn_read_TimeThreVoltReduL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreVoltReduL1();

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for voltage reduction. The unit label changes only on success,
        /// but the text box is always overwritten with ResultNoUnit, even after a failure. Status
        /// messages are fixed strings without the DLMS error text.
        /// </summary>
        private void ReadTimeThreVoltReduL1()
        {
            if (this.marsBasicStatus.TimeThreVoltReduL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreVoltReduL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreVoltReduL1.Result != "--")
                {
                    ShowStatusText("Read time threshold voltage reducation L1 OK");
                    if (this.marsBasicStatus.TimeThreVoltReduL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreVoltReduL1.Text = "(" + this.marsBasicStatus.TimeThreVoltReduL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read time threshold voltage reducation L1 failed");
                }
                tb_timeThreVoltReduL1.Text = this.marsBasicStatus.TimeThreVoltReduL1.ResultNoUnit;
            }

        }

        /// <summary>
        /// Performs the same display steps as the success path of ReadTimeThreVoltReduL1, but the
        /// unit label is written whenever a unit is present, regardless of Result. The read helper
        /// does its own display inline instead of calling this method.
        /// </summary>
        private void ShowTimeThreVoltReduL1()
        {
            tb_timeThreVoltReduL1.Text = this.marsBasicStatus.TimeThreVoltReduL1.ResultNoUnit;

            if (this.marsBasicStatus.TimeThreVoltReduL1.Unit.Trim().CompareTo("") != 0)
            {
                lbu_timeThreVoltReduL1.Text = "(" + this.marsBasicStatus.TimeThreVoltReduL1.Unit.Trim() + ")";
            }
        }

        /// <summary>
        /// Sends the text box value unchanged, with no parsing or scaling, so any validation
        /// happens inside Set. Status messages use the parameter's Name in lower case.
        /// </summary>
        private void btn_set_TimeThreVoltReduL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreVoltReduL1.Set(this.dlmsOperator, this.tb_timeThreVoltReduL1.Text, false))
                {
                    ShowStatusText("set " + this.marsBasicStatus.TimeThreVoltReduL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreVoltReduL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Per-row read for the voltage increase threshold.
        /// </summary>
        private void btn_read_threVoltIncL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThreVoltIncL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the voltage increase threshold. Like the two helpers above, it uses fixed status
        /// messages without DLMS error detail. The unit label is updated only on success, while the
        /// text box is always updated.
        /// </summary>
        private void ReadThreVoltIncL1()
        {
            if (this.marsBasicStatus.ThreVoltIncrL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThreVoltIncrL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.ThreVoltIncrL1.Result != "--")
                {
                    ShowStatusText("Read threshold voltage increase L1 OK");
                    if (this.marsBasicStatus.ThreVoltIncrL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_threVoltIncL1.Text = "(" + this.marsBasicStatus.ThreVoltIncrL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read threshold voltage increase L1 failed");
                }
                tb_threVoltIncL1.Text = this.marsBasicStatus.ThreVoltIncrL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// Uses the same ×10 integer scaling as voltage reduction: "253" becomes 2530 and is sent
        /// as "2530", and "25.34" becomes about 253.4 and is sent as "253". Unparseable text throws
        /// and nothing is sent.
        /// </summary>
        private void btn_set_threVoltIncL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                double val = Convert.ToDouble(tb_threVoltIncL1.Text) * 10;
                String valstr = val.ToString("F0");
                if (this.marsBasicStatus.ThreVoltIncrL1.Set(dlmsOperator, valstr, false))
                {
                    ShowStatusText("set " + this.marsBasicStatus.ThreVoltIncrL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreVoltIncrL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the time threshold for voltage increase.
        /// </summary>
        private void btn_read_timeThreVoltIncL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreVoltIncL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// From this helper on, the read helpers share one form: the success status is built from
        /// the lower-cased Name and Const.S_Succ, and the failure status adds Const.S_Fail, the
        /// DLMS error message and error state.
        /// </summary>
        private void ReadTimeThreVoltIncL1()
        {
            if (this.marsBasicStatus.TimeThreVoltIncL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreVoltIncL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreVoltIncL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreVoltIncL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThreVoltIncL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreVoltIncL1.Text = "(" + this.marsBasicStatus.TimeThreVoltIncL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    // Failure detail comes from the operator's last DLMS error, so it describes
                    // whatever call failed most recently on that operator.
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreVoltIncL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                // Written after either branch, so a failed read still replaces the text box
                // content with ResultNoUnit.
                tb_timeThreVoltIncL1.Text = this.marsBasicStatus.TimeThreVoltIncL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the time threshold text as typed, without scaling.
        /// </summary>
        private void btn_set_timeThreVoltIncL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreVoltIncL1.Set(this.dlmsOperator, this.tb_timeThreVoltIncL1.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreVoltIncL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreVoltIncL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Per-row read for the voltage unbalance threshold.
        /// </summary>
        private void btn_read_threVoltUnbalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThreVoltUnbalance();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the voltage unbalance threshold. The unit goes to lbu_threVoltUnbalance and the
        /// value goes to tb_threVoltUnbalance.
        /// </summary>
        private void ReadThreVoltUnbalance()
        {
            if (this.marsBasicStatus.ThreVoltUnbalance != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThreVoltUnbalance.Read(dlmsOperator, true);
                if (this.marsBasicStatus.ThreVoltUnbalance.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreVoltUnbalance.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.ThreVoltUnbalance.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_threVoltUnbalance.Text = "(" + this.marsBasicStatus.ThreVoltUnbalance.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreVoltUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_threVoltUnbalance.Text = this.marsBasicStatus.ThreVoltUnbalance.ResultNoUnit;
            }
        }

        /// <summary>
        /// Scales the voltage unbalance threshold by 10 before sending, like the other voltage
        /// thresholds: "2" becomes 20 and is sent as "20", and "2.46" becomes about 24.6 and is
        /// sent as "25".
        /// </summary>
        private void btn_set_threVoltUnbalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                double val = Convert.ToDouble(tb_threVoltUnbalance.Text) * 10;
                String valstr = val.ToString("F0");
                if (this.marsBasicStatus.ThreVoltUnbalance.Set(dlmsOperator, valstr, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreVoltUnbalance.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreVoltUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the time threshold for voltage unbalance. The control names use the
        /// spelling "Vlot", while the parameter object uses "Volt".
        /// </summary>
        private void btn_read_timeThreVlotUnbalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreVoltUnbalance();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for voltage unbalance into the sixth row, which is also the _T6
        /// save slot.
        /// </summary>
        private void ReadTimeThreVoltUnbalance()
        {
            if (this.marsBasicStatus.TimeThreVoltUnbalance != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreVoltUnbalance.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreVoltUnbalance.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreVoltUnbalance.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThreVoltUnbalance.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreVlotUnbalance.Text = "(" + this.marsBasicStatus.TimeThreVoltUnbalance.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreVoltUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_timeThreVlotUnbalance.Text = this.marsBasicStatus.TimeThreVoltUnbalance.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the voltage unbalance time threshold text without scaling.
        /// </summary>
        private void btn_set_timeThreVlotUnbalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreVoltUnbalance.Set(dlmsOperator, this.tb_timeThreVlotUnbalance.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreVoltUnbalance.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreVoltUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the current absence threshold.
        /// </summary>
        private void btn_read_threCurrAbsL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThreCurrAbsL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the current absence threshold into the seventh row, which is also the _T7 save
        /// slot.
        /// </summary>
        private void ReadThreCurrAbsL1()
        {
            if (this.marsBasicStatus.ThreCurrAbsL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThreCurrAbsL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.ThreCurrAbsL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreCurrAbsL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.ThreCurrAbsL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_threCurrAbsL1.Text = "(" + this.marsBasicStatus.ThreCurrAbsL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreCurrAbsL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_threCurrAbsL1.Text = this.marsBasicStatus.ThreCurrAbsL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// Current thresholds are scaled by 1000, not by 10: "0.05" becomes 50 and is sent as "50",
        /// and "1.2345" becomes about 1234.5 and is rounded by "F0" to a whole number. Non-numeric
        /// text throws before Set is reached.
        /// </summary>
        private void btn_set_threCurrAbsL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                double val = Convert.ToDouble(tb_threCurrAbsL1.Text) * 1000;
                String valstr = val.ToString("F0");
                if (this.marsBasicStatus.ThreCurrAbsL1.Set(dlmsOperator, valstr, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreCurrAbsL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreCurrAbsL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the time threshold for current absence.
        /// </summary>
        private void btn_read_timeThreCurrAbsL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreCurrAbsL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for current absence into the eighth row, which is also the _T8
        /// save slot.
        /// </summary>
        private void ReadTimeThreCurrAbsL1()
        {
            if (this.marsBasicStatus.TimeThreCurrAbsL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreCurrAbsL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreCurrAbsL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrAbsL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThreCurrAbsL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreCurrAbsL1.Text = "(" + this.marsBasicStatus.TimeThreCurrAbsL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrAbsL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_timeThreCurrAbsL1.Text = this.marsBasicStatus.TimeThreCurrAbsL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the current absence time threshold text without scaling.
        /// </summary>
        private void btn_set_timeThreCurrAbsL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreCurrAbsL1.Set(this.dlmsOperator, this.tb_timeThreCurrAbsL1.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrAbsL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrAbsL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Per-row read for the current unbalance threshold. The handler and button names use the
        /// spelling "Unblance".
        /// </summary>
        private void btn_read_threCurrUnblance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThreCurrUnblance();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the current unbalance threshold into lbu_threCurrUnbalance and
        /// tb_threCurrUnbalance, which is the _T9 save slot.
        /// </summary>
        private void ReadThreCurrUnblance()
        {
            if (this.marsBasicStatus.ThreCurrUnbalance != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThreCurrUnbalance.Read(dlmsOperator, true);
                if (this.marsBasicStatus.ThreCurrUnbalance.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreCurrUnbalance.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.ThreCurrUnbalance.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_threCurrUnbalance.Text = "(" + this.marsBasicStatus.ThreCurrUnbalance.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreCurrUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_threCurrUnbalance.Text = this.marsBasicStatus.ThreCurrUnbalance.ResultNoUnit;
            }
        }

        /// <summary>
        /// Scales by 1000, as the current absence threshold does: "0.2" becomes 200 and is sent as
        /// "200".
        /// </summary>
        private void btn_set_threCurrUnblance1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                double val = Convert.ToDouble(tb_threCurrUnbalance.Text) * 1000;
                String valstr = val.ToString("F0");
                if (this.marsBasicStatus.ThreCurrUnbalance.Set(dlmsOperator, valstr, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreCurrUnbalance.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreCurrUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Per-row read for the time threshold for current unbalance.
        /// </summary>
        private void btn_read_timeThreCurrUnbalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreCurrUnbalance();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for current unbalance into the tenth row, which is also the
        /// _T10 save slot.
        /// </summary>
        private void ReadTimeThreCurrUnbalance()
        {
            if (this.marsBasicStatus.TimeThreCurrUnbalance != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreCurrUnbalance.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreCurrUnbalance.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrUnbalance.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThreCurrUnbalance.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreCurrUnbalance.Text = "(" + this.marsBasicStatus.TimeThreCurrUnbalance.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_timeThreCurrUnbalance.Text = this.marsBasicStatus.TimeThreCurrUnbalance.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the current unbalance time threshold text without scaling.
        /// </summary>
        private void btn_set_timeThreCurrUnbalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreCurrUnbalance.Set(this.dlmsOperator, this.tb_timeThreCurrUnbalance.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrUnbalance.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrUnbalance.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the time threshold for current inversion. This row has no matching
        /// value-threshold row on the page.
        /// </summary>
        private void btn_read_timeThreCurrInverL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreCurrInverL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for current inversion into the eleventh row, which is also the
        /// _T11 save slot.
        /// </summary>
        private void ReadTimeThreCurrInverL1()
        {
            if (this.marsBasicStatus.TimeThreCurrInverL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreCurrInverL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreCurrInverL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrInverL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThreCurrInverL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreCurrInverL1.Text = "(" + this.marsBasicStatus.TimeThreCurrInverL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrInverL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_timeThreCurrInverL1.Text = this.marsBasicStatus.TimeThreCurrInverL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// Reads the high-level absence threshold into the hidden absence controls. It is reached
        /// only from buttonHighAbsenceThresholdRead, which is not part of the bulk read.
        /// </summary>
        private void ReadHighCurrentAbsence()
        {
            if (this.marsBasicStatus.HighLevelAbsenceThreshold != null && dlmsOperator != null)
            {
                this.marsBasicStatus.HighLevelAbsenceThreshold.Read(dlmsOperator, true);
                if (this.marsBasicStatus.HighLevelAbsenceThreshold.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.HighLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.HighLevelAbsenceThreshold.Unit.Trim().CompareTo("") != 0)
                    {
                        labelHighAbsence.Text = "(" + this.marsBasicStatus.HighLevelAbsenceThreshold.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.HighLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                textBoxHighAbsence.Text = this.marsBasicStatus.HighLevelAbsenceThreshold.ResultNoUnit;
            }
        }
        /// <summary>
        /// Reads the low-level absence threshold into the hidden absence controls. It is reached
        /// only from buttonLowAbsenceThresholdRead.
        /// </summary>
        private void ReadLowCurrentAbsence()
        {
            if (this.marsBasicStatus.LowLevelAbsenceThreshold != null && dlmsOperator != null)
            {
                this.marsBasicStatus.LowLevelAbsenceThreshold.Read(dlmsOperator, true);
                if (this.marsBasicStatus.LowLevelAbsenceThreshold.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.LowLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.LowLevelAbsenceThreshold.Unit.Trim().CompareTo("") != 0)
                    {
                        labelLowAbsence.Text = "(" + this.marsBasicStatus.LowLevelAbsenceThreshold.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.LowLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                textBoxLowAbsence.Text = this.marsBasicStatus.LowLevelAbsenceThreshold.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the current inversion time threshold text without scaling.
        /// </summary>
        private void btn_set_timeThreCurrInverL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreCurrInverL1.Set(this.dlmsOperator, this.tb_timeThreCurrInverL1.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrInverL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrInverL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Per-row read for the voltage THD upper threshold.
        /// </summary>
        private void btn_read_threVoltTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThreVoltThdUpperL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the voltage THD upper threshold. The status object's member is spelled "Uper",
        /// while the controls use "Upper".
        /// </summary>
        private void ReadThreVoltThdUpperL1()
        {
            if (this.marsBasicStatus.ThreVoltTHDUperL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThreVoltTHDUperL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.ThreVoltTHDUperL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.ThreVoltTHDUperL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_threVoltTHDUpperL1.Text = "(" + this.marsBasicStatus.ThreVoltTHDUperL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_threVoltTHDUpperL1.Text = this.marsBasicStatus.ThreVoltTHDUperL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// The voltage THD threshold is sent as typed with no ×10 scaling, unlike the other voltage
        /// thresholds on this page.
        /// </summary>
        private void btn_set_threVoltTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.ThreVoltTHDUperL1.Set(this.dlmsOperator, this.tb_threVoltTHDUpperL1.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Per-row read for the time threshold for voltage THD upper.
        /// </summary>
        private void btn_read_timeThreVoltTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreVoltTHDUpperL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for voltage THD upper into the thirteenth row, which is also
        /// the _T13 save slot.
        /// </summary>
        private void ReadTimeThreVoltTHDUpperL1()
        {
            if (this.marsBasicStatus.TimeThreVoltTHDUperL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreVoltTHDUperL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreVoltTHDUperL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThreVoltTHDUperL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreVoltTHDUpperL1.Text = "(" + this.marsBasicStatus.TimeThreVoltTHDUperL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_timeThreVoltTHDUpperL1.Text = this.marsBasicStatus.TimeThreVoltTHDUperL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the voltage THD time threshold text without scaling.
        /// </summary>
        private void btn_set_timeThreVoltTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreVoltTHDUperL1.Set(this.dlmsOperator, this.tb_timeThreVoltTHDUpperL1.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreVoltTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the current THD upper threshold.
        /// </summary>
        private void btn_read_threCurrTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThreCurrTHDUperL1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the current THD upper threshold into the fourteenth row, which is also the _T14
        /// save slot.
        /// </summary>
        private void ReadThreCurrTHDUperL1()
        {
            if (this.marsBasicStatus.ThreCurrTHDUperL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThreCurrTHDUperL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.ThreCurrTHDUperL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.ThreCurrTHDUperL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_threCurrTHDUpperL1.Text = "(" + this.marsBasicStatus.ThreCurrTHDUperL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_threCurrTHDUpperL1.Text = this.marsBasicStatus.ThreCurrTHDUperL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// The current THD threshold is sent as typed, without the ×1000 scaling applied to the
        /// current absence and unbalance thresholds.
        /// </summary>
        private void btn_set_threCurrTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.ThreCurrTHDUperL1.Set(this.dlmsOperator, this.tb_threCurrTHDUpperL1.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the time threshold for current THD upper.
        /// </summary>
        private void btn_read_timeThreCurrTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThreCurrTHDUpperL1();

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for current THD upper into the fifteenth row, which is also the
        /// _T15 save slot.
        /// </summary>
        private void ReadTimeThreCurrTHDUpperL1()
        {
            if (this.marsBasicStatus.TimeThreCurrTHDUperL1 != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThreCurrTHDUperL1.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThreCurrTHDUperL1.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThreCurrTHDUperL1.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThreCurrTHDUpperL1.Text = "(" + this.marsBasicStatus.TimeThreCurrTHDUperL1.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_timeThreCurrTHDUpperL1.Text = this.marsBasicStatus.TimeThreCurrTHDUperL1.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the current THD time threshold text without scaling.
        /// </summary>
        private void btn_set_timeThreCurrTHDUpperL1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThreCurrTHDUperL1.Set(this.dlmsOperator, this.tb_timeThreCurrTHDUpperL1.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThreCurrTHDUperL1.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the power-lower threshold.
        /// </summary>
        private void btn_read_threPowerLower_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThrePowerLower();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the power-lower threshold into the sixteenth row, which is also the _T16 save
        /// slot.
        /// </summary>
        private void ReadThrePowerLower()
        {
            if (this.marsBasicStatus.ThrePowerLower != null && dlmsOperator != null)
            {
                this.marsBasicStatus.ThrePowerLower.Read(dlmsOperator, true);
                if (this.marsBasicStatus.ThrePowerLower.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThrePowerLower.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.ThrePowerLower.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_threPowerLower.Text = "(" + this.marsBasicStatus.ThrePowerLower.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.ThrePowerLower.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_threPowerLower.Text = this.marsBasicStatus.ThrePowerLower.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the power-lower threshold text without scaling.
        /// </summary>
        private void btn_set_threPowerLower_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.ThrePowerLower.Set(this.dlmsOperator, this.tb_threPowerLower.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThrePowerLower.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.ThrePowerLower.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Per-row read for the time threshold for power lower.
        /// </summary>
        private void btn_read_timeThrePowerLower_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThrePowerLower();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the time threshold for power lower. It is the last read in the bulk sequence, so
        /// its status message is the one left visible after a clean bulk read.
        /// </summary>
        private void ReadTimeThrePowerLower()
        {
            if (this.marsBasicStatus.TimeThrePowerLower != null && dlmsOperator != null)
            {
                this.marsBasicStatus.TimeThrePowerLower.Read(dlmsOperator, true);
                if (this.marsBasicStatus.TimeThrePowerLower.Result != "--")
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThrePowerLower.Name.ToLower() + " " + Const.S_Succ);
                    if (this.marsBasicStatus.TimeThrePowerLower.Unit.Trim().CompareTo("") != 0)
                    {
                        lbu_timeThrePowerLower.Text = "(" + this.marsBasicStatus.TimeThrePowerLower.Unit.Trim() + ")";
                    }
                }
                else
                {
                    ShowStatusText("Read " + this.marsBasicStatus.TimeThrePowerLower.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                tb_timeThrePowerLower.Text = this.marsBasicStatus.TimeThrePowerLower.ResultNoUnit;
            }
        }

        /// <summary>
        /// Sends the power-lower time threshold text without scaling.
        /// </summary>
        private void btn_set_timeThrePowerLower_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.marsBasicStatus.TimeThrePowerLower.Set(this.dlmsOperator, this.tb_timeThrePowerLower.Text, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThrePowerLower.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.TimeThrePowerLower.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Moves the inherited bulk Read button to the Set button's position and hides Set. The
        /// bottom panel then offers Read, Save to XML and the inherited exit button.
        /// </summary>
        private void MarsPowerQualityConfig_Load(object sender, EventArgs e)
        {
            this.btn_read.Location = this.btn_Set.Location;
            this.btn_Set.Visible = false;
        }

        /// <summary>
        /// Copies the seventeen visible text boxes into the shared Mars configuration and persists
        /// it. The values are stored exactly as displayed, not as the scaled strings sent to the
        /// meter, so "23.5" is saved as "23.5", not "235". The absence text boxes are not saved.
        /// </summary>
        private void SavePowerQuality()
        {
            // GetInstant returns the shared XML object. Its MarsConfig is changed in place, so
            // other users of that instance see the new values before Save runs.
            SmartSet.XML.SmartMarsConfig smartMars = SmartSet.XML.SmartSetXML.GetInstant().MarsConfig;
            smartMars._PowerQualityParameterSetup._T1 = tb_threVolReduL1.Text;
            smartMars._PowerQualityParameterSetup._T2 = tb_timeThreVoltReduL1.Text;
            smartMars._PowerQualityParameterSetup._T3 = tb_threVoltIncL1.Text;
            smartMars._PowerQualityParameterSetup._T4 = tb_timeThreVoltIncL1.Text;
            smartMars._PowerQualityParameterSetup._T5 = tb_threVoltUnbalance.Text;
            smartMars._PowerQualityParameterSetup._T6 = tb_timeThreVlotUnbalance.Text;
            smartMars._PowerQualityParameterSetup._T7 = tb_threCurrAbsL1.Text;
            smartMars._PowerQualityParameterSetup._T8 = tb_timeThreCurrAbsL1.Text;
            smartMars._PowerQualityParameterSetup._T9 = tb_threCurrUnbalance.Text;
            smartMars._PowerQualityParameterSetup._T10 = tb_timeThreCurrUnbalance.Text;
            smartMars._PowerQualityParameterSetup._T11 = tb_timeThreCurrInverL1.Text;
            smartMars._PowerQualityParameterSetup._T12 = tb_threVoltTHDUpperL1.Text;
            smartMars._PowerQualityParameterSetup._T13 = tb_timeThreVoltTHDUpperL1.Text;
            smartMars._PowerQualityParameterSetup._T14 = tb_threCurrTHDUpperL1.Text;
            smartMars._PowerQualityParameterSetup._T15 = tb_timeThreCurrTHDUpperL1.Text;
            smartMars._PowerQualityParameterSetup._T16 = tb_threPowerLower.Text;
            smartMars._PowerQualityParameterSetup._T17 = tb_timeThrePowerLower.Text;
            // Save is static and persists the shared instance. If it throws, the success message
            // below is skipped and the caller's catch reports the error.
            SmartSet.XML.SmartSetXML.Save();
            // The status message includes the default XML path, so the user can see where the file
            // was written.
            ShowStatusText("Save Power Quality Parameter OK(Path:" + SmartSet.XML.SmartSetXML.GetDefXMLPath() + ")");
        }
        /// <summary>
        /// Save to XML handler. The catch handles only SystemException and its subclasses; any
        /// other exception leaves this handler after Global.End has run in the finally block.
        /// </summary>
        private void buttonSaveFile_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Clears the previous read or set message first, so a leftover status does not sit
                // beside the save result.
                ShowStatusText("");
                SavePowerQuality();
            }
            catch (System.SystemException ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Handler of a hidden button. It reads the low-level absence threshold.
        /// </summary>
        private void buttonLowAbsenceThresholdRead_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadLowCurrentAbsence();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Handler of a hidden button. It reads the high-level absence threshold.
        /// </summary>
        private void buttonHighAbsenceThresholdRead_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadHighCurrentAbsence();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Handler of a hidden button. It writes the low-level absence threshold.
        /// </summary>
        private void buttonLowAbsenceThresholdSet_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                string valueString = textBoxLowAbsence.Text;
                // Uses the same ×1000 integer scaling as the current thresholds: "1.5" becomes
                // 1500 and is sent as "1500". Empty text throws FormatException, which the catch
                // shows.
                valueString = (Convert.ToDouble(valueString) * 1000).ToString("F0");
                if (this.marsBasicStatus.LowLevelAbsenceThreshold.Set(dlmsOperator, valueString, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.LowLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.LowLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Handler of a hidden button. It writes the high-level absence threshold with the same
        /// ×1000 scaling as the low-level one.
        /// </summary>
        private void buttonHighAbsenceThresholdSet_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                string valueString = textBoxHighAbsence.Text;
                valueString = (Convert.ToDouble(valueString) * 1000).ToString("F0");
                if (this.marsBasicStatus.HighLevelAbsenceThreshold.Set(dlmsOperator, valueString, false))
                {
                    ShowStatusText("Set " + this.marsBasicStatus.HighLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + this.marsBasicStatus.HighLevelAbsenceThreshold.Name.ToLower() + " " + Const.S_Fail + ":" + this.dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch runs only if
            // other code has added components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the control tree, including every row control added to
            // panel2.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It adds Save to XML to the inherited panel1 and calls SetChildIndex
        /// four times, each moving a control to index 0, which leaves btn_exit first, then
        /// btn_read, btn_Set and buttonSaveFile. It wires the inherited Read and Set buttons to
        /// this page's handlers, titles the inherited tab "Power quality", and places rows in fixed
        /// columns: caption near x 10, text box near 270, unit near 400, Read near 440 and Set near
        /// 505. The absence row controls are set invisible, and the Load handler is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonLowAbsenceThresholdSet = new System.Windows.Forms.Button();
            this.buttonHighAbsenceThresholdSet = new System.Windows.Forms.Button();
            this.buttonHighAbsenceThresholdRead = new System.Windows.Forms.Button();
            this.buttonLowAbsenceThresholdRead = new System.Windows.Forms.Button();
            this.textBoxHighAbsence = new System.Windows.Forms.TextBox();
            this.textBoxLowAbsence = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_set_threPowerLower = new System.Windows.Forms.Button();
            this.btn_read_threPowerLower = new System.Windows.Forms.Button();
            this.lbu_threPowerLower = new System.Windows.Forms.Label();
            this.tb_threPowerLower = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.btn_set_timeThreCurrTHDUpperL1 = new System.Windows.Forms.Button();
            this.btn_read_timeThreCurrTHDUpperL1 = new System.Windows.Forms.Button();
            this.lbu_timeThreCurrTHDUpperL1 = new System.Windows.Forms.Label();
            this.tb_timeThreCurrTHDUpperL1 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.btn_set_threCurrTHDUpperL1 = new System.Windows.Forms.Button();
            this.btn_read_threCurrTHDUpperL1 = new System.Windows.Forms.Button();
            this.lbu_threCurrTHDUpperL1 = new System.Windows.Forms.Label();
            this.tb_threCurrTHDUpperL1 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btn_set_timeThreVoltTHDUpperL1 = new System.Windows.Forms.Button();
            this.btn_read_timeThreVoltTHDUpperL1 = new System.Windows.Forms.Button();
            this.lbu_timeThreVoltTHDUpperL1 = new System.Windows.Forms.Label();
            this.tb_timeThreVoltTHDUpperL1 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.btn_set_threVoltTHDUpperL1 = new System.Windows.Forms.Button();
            this.btn_read_threVoltTHDUpperL1 = new System.Windows.Forms.Button();
            this.lbu_threVoltTHDUpperL1 = new System.Windows.Forms.Label();
            this.tb_threVoltTHDUpperL1 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btn_set_timeThreCurrInverL1 = new System.Windows.Forms.Button();
            this.btn_read_timeThreCurrInverL1 = new System.Windows.Forms.Button();
            this.lbu_timeThreCurrInverL1 = new System.Windows.Forms.Label();
            this.tb_timeThreCurrInverL1 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btn_set_timeThreCurrUnbalance = new System.Windows.Forms.Button();
            this.btn_read_timeThreCurrUnbalance = new System.Windows.Forms.Button();
            this.lbu_timeThreCurrUnbalance = new System.Windows.Forms.Label();
            this.tb_timeThreCurrUnbalance = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btn_set_threCurrUnblance1 = new System.Windows.Forms.Button();
            this.btn_read_threCurrUnblance = new System.Windows.Forms.Button();
            this.lbu_threCurrUnbalance = new System.Windows.Forms.Label();
            this.tb_threCurrUnbalance = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btn_set_timeThreCurrAbsL1 = new System.Windows.Forms.Button();
            this.btn_read_timeThreCurrAbsL1 = new System.Windows.Forms.Button();
            this.lbu_timeThreCurrAbsL1 = new System.Windows.Forms.Label();
            this.tb_timeThreCurrAbsL1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btn_set_threCurrAbsL1 = new System.Windows.Forms.Button();
            this.btn_read_threCurrAbsL1 = new System.Windows.Forms.Button();
            this.lbu_threCurrAbsL1 = new System.Windows.Forms.Label();
            this.tb_threCurrAbsL1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btn_set_timeThreVlotUnbalance = new System.Windows.Forms.Button();
            this.btn_read_timeThreVlotUnbalance = new System.Windows.Forms.Button();
            this.lbu_timeThreVlotUnbalance = new System.Windows.Forms.Label();
            this.tb_timeThreVlotUnbalance = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btn_set_threVoltUnbalance = new System.Windows.Forms.Button();
            this.btn_read_threVoltUnbalance = new System.Windows.Forms.Button();
            this.lbu_threVoltUnbalance = new System.Windows.Forms.Label();
            this.tb_threVoltUnbalance = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_set_timeThreVoltIncL1 = new System.Windows.Forms.Button();
            this.btn_read_timeThreVoltIncL1 = new System.Windows.Forms.Button();
            this.lbu_timeThreVoltIncL1 = new System.Windows.Forms.Label();
            this.tb_timeThreVoltIncL1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_set_timeThrePowerLower = new System.Windows.Forms.Button();
            this.labelHighAbsence = new System.Windows.Forms.Label();
            this.labelLowAbsence = new System.Windows.Forms.Label();
            this.btn_read_timeThrePowerLower = new System.Windows.Forms.Button();
            this.lbu_timeThrePowerLower = new System.Windows.Forms.Label();
            this.tb_timeThrePowerLower = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lb_threVolReduL1 = new System.Windows.Forms.Label();
            this.tb_threVolReduL1 = new System.Windows.Forms.TextBox();
            this.lbu_threVolReduL1 = new System.Windows.Forms.Label();
            this.btn_read_threVolReducL1 = new System.Windows.Forms.Button();
            this.btn_Set_threVolReducL1 = new System.Windows.Forms.Button();
            this.btn_set_threVoltIncL1 = new System.Windows.Forms.Button();
            this.btn_read_threVoltIncL1 = new System.Windows.Forms.Button();
            this.lbu_threVoltIncL1 = new System.Windows.Forms.Label();
            this.tb_threVoltIncL1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_timeThreVoltReduL1 = new System.Windows.Forms.TextBox();
            this.lbu_timeThreVoltReduL1 = new System.Windows.Forms.Label();
            this.btn_read_TimeThreVoltReduL1 = new System.Windows.Forms.Button();
            this.btn_set_TimeThreVoltReduL1 = new System.Windows.Forms.Button();
            this.buttonSaveFile = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonSaveFile);
            this.panel1.Controls.SetChildIndex(this.buttonSaveFile, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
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
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Text = "Power quality";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.buttonLowAbsenceThresholdSet);
            this.panel2.Controls.Add(this.buttonHighAbsenceThresholdSet);
            this.panel2.Controls.Add(this.buttonHighAbsenceThresholdRead);
            this.panel2.Controls.Add(this.buttonLowAbsenceThresholdRead);
            this.panel2.Controls.Add(this.textBoxHighAbsence);
            this.panel2.Controls.Add(this.textBoxLowAbsence);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btn_set_threPowerLower);
            this.panel2.Controls.Add(this.btn_read_threPowerLower);
            this.panel2.Controls.Add(this.lbu_threPowerLower);
            this.panel2.Controls.Add(this.tb_threPowerLower);
            this.panel2.Controls.Add(this.label40);
            this.panel2.Controls.Add(this.btn_set_timeThreCurrTHDUpperL1);
            this.panel2.Controls.Add(this.btn_read_timeThreCurrTHDUpperL1);
            this.panel2.Controls.Add(this.lbu_timeThreCurrTHDUpperL1);
            this.panel2.Controls.Add(this.tb_timeThreCurrTHDUpperL1);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Controls.Add(this.btn_set_threCurrTHDUpperL1);
            this.panel2.Controls.Add(this.btn_read_threCurrTHDUpperL1);
            this.panel2.Controls.Add(this.lbu_threCurrTHDUpperL1);
            this.panel2.Controls.Add(this.tb_threCurrTHDUpperL1);
            this.panel2.Controls.Add(this.label35);
            this.panel2.Controls.Add(this.btn_set_timeThreVoltTHDUpperL1);
            this.panel2.Controls.Add(this.btn_read_timeThreVoltTHDUpperL1);
            this.panel2.Controls.Add(this.lbu_timeThreVoltTHDUpperL1);
            this.panel2.Controls.Add(this.tb_timeThreVoltTHDUpperL1);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.btn_set_threVoltTHDUpperL1);
            this.panel2.Controls.Add(this.btn_read_threVoltTHDUpperL1);
            this.panel2.Controls.Add(this.lbu_threVoltTHDUpperL1);
            this.panel2.Controls.Add(this.tb_threVoltTHDUpperL1);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.btn_set_timeThreCurrInverL1);
            this.panel2.Controls.Add(this.btn_read_timeThreCurrInverL1);
            this.panel2.Controls.Add(this.lbu_timeThreCurrInverL1);
            this.panel2.Controls.Add(this.tb_timeThreCurrInverL1);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.btn_set_timeThreCurrUnbalance);
            this.panel2.Controls.Add(this.btn_read_timeThreCurrUnbalance);
            this.panel2.Controls.Add(this.lbu_timeThreCurrUnbalance);
            this.panel2.Controls.Add(this.tb_timeThreCurrUnbalance);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.btn_set_threCurrUnblance1);
            this.panel2.Controls.Add(this.btn_read_threCurrUnblance);
            this.panel2.Controls.Add(this.lbu_threCurrUnbalance);
            this.panel2.Controls.Add(this.tb_threCurrUnbalance);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.btn_set_timeThreCurrAbsL1);
            this.panel2.Controls.Add(this.btn_read_timeThreCurrAbsL1);
            this.panel2.Controls.Add(this.lbu_timeThreCurrAbsL1);
            this.panel2.Controls.Add(this.tb_timeThreCurrAbsL1);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.btn_set_threCurrAbsL1);
            this.panel2.Controls.Add(this.btn_read_threCurrAbsL1);
            this.panel2.Controls.Add(this.lbu_threCurrAbsL1);
            this.panel2.Controls.Add(this.tb_threCurrAbsL1);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.btn_set_timeThreVlotUnbalance);
            this.panel2.Controls.Add(this.btn_read_timeThreVlotUnbalance);
            this.panel2.Controls.Add(this.lbu_timeThreVlotUnbalance);
            this.panel2.Controls.Add(this.tb_timeThreVlotUnbalance);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.btn_set_threVoltUnbalance);
            this.panel2.Controls.Add(this.btn_read_threVoltUnbalance);
            this.panel2.Controls.Add(this.lbu_threVoltUnbalance);
            this.panel2.Controls.Add(this.tb_threVoltUnbalance);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.btn_set_timeThreVoltIncL1);
            this.panel2.Controls.Add(this.btn_read_timeThreVoltIncL1);
            this.panel2.Controls.Add(this.lbu_timeThreVoltIncL1);
            this.panel2.Controls.Add(this.tb_timeThreVoltIncL1);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btn_set_timeThrePowerLower);
            this.panel2.Controls.Add(this.labelHighAbsence);
            this.panel2.Controls.Add(this.labelLowAbsence);
            this.panel2.Controls.Add(this.btn_read_timeThrePowerLower);
            this.panel2.Controls.Add(this.lbu_timeThrePowerLower);
            this.panel2.Controls.Add(this.tb_timeThrePowerLower);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.lb_threVolReduL1);
            this.panel2.Controls.Add(this.tb_threVolReduL1);
            this.panel2.Controls.Add(this.lbu_threVolReduL1);
            this.panel2.Controls.Add(this.btn_read_threVolReducL1);
            this.panel2.Controls.Add(this.btn_Set_threVolReducL1);
            this.panel2.Controls.Add(this.btn_set_threVoltIncL1);
            this.panel2.Controls.Add(this.btn_read_threVoltIncL1);
            this.panel2.Controls.Add(this.lbu_threVoltIncL1);
            this.panel2.Controls.Add(this.tb_threVoltIncL1);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.tb_timeThreVoltReduL1);
            this.panel2.Controls.Add(this.lbu_timeThreVoltReduL1);
            this.panel2.Controls.Add(this.btn_read_TimeThreVoltReduL1);
            this.panel2.Controls.Add(this.btn_set_TimeThreVoltReduL1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 484);
            this.panel2.TabIndex = 41;
            // 
            // buttonLowAbsenceThresholdSet
            // 
            this.buttonLowAbsenceThresholdSet.Location = new System.Drawing.Point(507, 690);
            this.buttonLowAbsenceThresholdSet.Name = "buttonLowAbsenceThresholdSet";
            this.buttonLowAbsenceThresholdSet.Size = new System.Drawing.Size(49, 23);
            this.buttonLowAbsenceThresholdSet.TabIndex = 45;
            this.buttonLowAbsenceThresholdSet.Text = "Set";
            this.buttonLowAbsenceThresholdSet.UseVisualStyleBackColor = true;
            this.buttonLowAbsenceThresholdSet.Visible = false;
            this.buttonLowAbsenceThresholdSet.Click += new System.EventHandler(this.buttonLowAbsenceThresholdSet_Click);
            // 
            // buttonHighAbsenceThresholdSet
            // 
            this.buttonHighAbsenceThresholdSet.Location = new System.Drawing.Point(507, 726);
            this.buttonHighAbsenceThresholdSet.Name = "buttonHighAbsenceThresholdSet";
            this.buttonHighAbsenceThresholdSet.Size = new System.Drawing.Size(49, 23);
            this.buttonHighAbsenceThresholdSet.TabIndex = 45;
            this.buttonHighAbsenceThresholdSet.Text = "Set";
            this.buttonHighAbsenceThresholdSet.UseVisualStyleBackColor = true;
            this.buttonHighAbsenceThresholdSet.Visible = false;
            this.buttonHighAbsenceThresholdSet.Click += new System.EventHandler(this.buttonHighAbsenceThresholdSet_Click);
            // 
            // buttonHighAbsenceThresholdRead
            // 
            this.buttonHighAbsenceThresholdRead.Location = new System.Drawing.Point(439, 726);
            this.buttonHighAbsenceThresholdRead.Name = "buttonHighAbsenceThresholdRead";
            this.buttonHighAbsenceThresholdRead.Size = new System.Drawing.Size(48, 23);
            this.buttonHighAbsenceThresholdRead.TabIndex = 44;
            this.buttonHighAbsenceThresholdRead.Text = "Read";
            this.buttonHighAbsenceThresholdRead.UseVisualStyleBackColor = true;
            this.buttonHighAbsenceThresholdRead.Visible = false;
            this.buttonHighAbsenceThresholdRead.Click += new System.EventHandler(this.buttonHighAbsenceThresholdRead_Click);
            // 
            // buttonLowAbsenceThresholdRead
            // 
            this.buttonLowAbsenceThresholdRead.Location = new System.Drawing.Point(439, 690);
            this.buttonLowAbsenceThresholdRead.Name = "buttonLowAbsenceThresholdRead";
            this.buttonLowAbsenceThresholdRead.Size = new System.Drawing.Size(48, 23);
            this.buttonLowAbsenceThresholdRead.TabIndex = 44;
            this.buttonLowAbsenceThresholdRead.Text = "Read";
            this.buttonLowAbsenceThresholdRead.UseVisualStyleBackColor = true;
            this.buttonLowAbsenceThresholdRead.Visible = false;
            this.buttonLowAbsenceThresholdRead.Click += new System.EventHandler(this.buttonLowAbsenceThresholdRead_Click);
            // 
            // textBoxHighAbsence
            // 
            this.textBoxHighAbsence.Location = new System.Drawing.Point(269, 730);
            this.textBoxHighAbsence.Name = "textBoxHighAbsence";
            this.textBoxHighAbsence.Size = new System.Drawing.Size(129, 22);
            this.textBoxHighAbsence.TabIndex = 212;
            this.textBoxHighAbsence.Visible = false;
            // 
            // textBoxLowAbsence
            // 
            this.textBoxLowAbsence.Location = new System.Drawing.Point(272, 694);
            this.textBoxLowAbsence.Name = "textBoxLowAbsence";
            this.textBoxLowAbsence.Size = new System.Drawing.Size(123, 22);
            this.textBoxLowAbsence.TabIndex = 212;
            this.textBoxLowAbsence.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 700);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 16);
            this.label2.TabIndex = 211;
            this.label2.Text = "Low level current absence threshold";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 736);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 16);
            this.label1.TabIndex = 211;
            this.label1.Text = "High level current absence threshold";
            this.label1.Visible = false;
            // 
            // btn_set_threPowerLower
            // 
            this.btn_set_threPowerLower.Location = new System.Drawing.Point(511, 618);
            this.btn_set_threPowerLower.Name = "btn_set_threPowerLower";
            this.btn_set_threPowerLower.Size = new System.Drawing.Size(49, 23);
            this.btn_set_threPowerLower.TabIndex = 210;
            this.btn_set_threPowerLower.Text = "Set";
            this.btn_set_threPowerLower.UseVisualStyleBackColor = true;
            this.btn_set_threPowerLower.Click += new System.EventHandler(this.btn_set_threPowerLower_Click);
            // 
            // btn_read_threPowerLower
            // 
            this.btn_read_threPowerLower.Location = new System.Drawing.Point(445, 618);
            this.btn_read_threPowerLower.Name = "btn_read_threPowerLower";
            this.btn_read_threPowerLower.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threPowerLower.TabIndex = 209;
            this.btn_read_threPowerLower.Text = "Read";
            this.btn_read_threPowerLower.UseVisualStyleBackColor = true;
            this.btn_read_threPowerLower.Click += new System.EventHandler(this.btn_read_threPowerLower_Click);
            // 
            // lbu_threPowerLower
            // 
            this.lbu_threPowerLower.AutoSize = true;
            this.lbu_threPowerLower.Location = new System.Drawing.Point(406, 625);
            this.lbu_threPowerLower.Name = "lbu_threPowerLower";
            this.lbu_threPowerLower.Size = new System.Drawing.Size(24, 16);
            this.lbu_threPowerLower.TabIndex = 208;
            this.lbu_threPowerLower.Text = "(--)";
            // 
            // tb_threPowerLower
            // 
            this.tb_threPowerLower.Location = new System.Drawing.Point(275, 619);
            this.tb_threPowerLower.Name = "tb_threPowerLower";
            this.tb_threPowerLower.Size = new System.Drawing.Size(123, 22);
            this.tb_threPowerLower.TabIndex = 207;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 625);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(136, 16);
            this.label40.TabIndex = 206;
            this.label40.Text = "Threshold power lower";
            // 
            // btn_set_timeThreCurrTHDUpperL1
            // 
            this.btn_set_timeThreCurrTHDUpperL1.Location = new System.Drawing.Point(511, 578);
            this.btn_set_timeThreCurrTHDUpperL1.Name = "btn_set_timeThreCurrTHDUpperL1";
            this.btn_set_timeThreCurrTHDUpperL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThreCurrTHDUpperL1.TabIndex = 195;
            this.btn_set_timeThreCurrTHDUpperL1.Text = "Set";
            this.btn_set_timeThreCurrTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_set_timeThreCurrTHDUpperL1.Click += new System.EventHandler(this.btn_set_timeThreCurrTHDUpperL1_Click);
            // 
            // btn_read_timeThreCurrTHDUpperL1
            // 
            this.btn_read_timeThreCurrTHDUpperL1.Location = new System.Drawing.Point(445, 578);
            this.btn_read_timeThreCurrTHDUpperL1.Name = "btn_read_timeThreCurrTHDUpperL1";
            this.btn_read_timeThreCurrTHDUpperL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThreCurrTHDUpperL1.TabIndex = 194;
            this.btn_read_timeThreCurrTHDUpperL1.Text = "Read";
            this.btn_read_timeThreCurrTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_read_timeThreCurrTHDUpperL1.Click += new System.EventHandler(this.btn_read_timeThreCurrTHDUpperL1_Click);
            // 
            // lbu_timeThreCurrTHDUpperL1
            // 
            this.lbu_timeThreCurrTHDUpperL1.AutoSize = true;
            this.lbu_timeThreCurrTHDUpperL1.Location = new System.Drawing.Point(406, 585);
            this.lbu_timeThreCurrTHDUpperL1.Name = "lbu_timeThreCurrTHDUpperL1";
            this.lbu_timeThreCurrTHDUpperL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreCurrTHDUpperL1.TabIndex = 193;
            this.lbu_timeThreCurrTHDUpperL1.Text = "(--)";
            // 
            // tb_timeThreCurrTHDUpperL1
            // 
            this.tb_timeThreCurrTHDUpperL1.Location = new System.Drawing.Point(275, 579);
            this.tb_timeThreCurrTHDUpperL1.Name = "tb_timeThreCurrTHDUpperL1";
            this.tb_timeThreCurrTHDUpperL1.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreCurrTHDUpperL1.TabIndex = 192;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 585);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(222, 16);
            this.label37.TabIndex = 191;
            this.label37.Text = "Time threshold for current THD Upper";
            // 
            // btn_set_threCurrTHDUpperL1
            // 
            this.btn_set_threCurrTHDUpperL1.Location = new System.Drawing.Point(511, 533);
            this.btn_set_threCurrTHDUpperL1.Name = "btn_set_threCurrTHDUpperL1";
            this.btn_set_threCurrTHDUpperL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_threCurrTHDUpperL1.TabIndex = 180;
            this.btn_set_threCurrTHDUpperL1.Text = "Set";
            this.btn_set_threCurrTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_set_threCurrTHDUpperL1.Click += new System.EventHandler(this.btn_set_threCurrTHDUpperL1_Click);
            // 
            // btn_read_threCurrTHDUpperL1
            // 
            this.btn_read_threCurrTHDUpperL1.Location = new System.Drawing.Point(445, 533);
            this.btn_read_threCurrTHDUpperL1.Name = "btn_read_threCurrTHDUpperL1";
            this.btn_read_threCurrTHDUpperL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threCurrTHDUpperL1.TabIndex = 179;
            this.btn_read_threCurrTHDUpperL1.Text = "Read";
            this.btn_read_threCurrTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_read_threCurrTHDUpperL1.Click += new System.EventHandler(this.btn_read_threCurrTHDUpperL1_Click);
            // 
            // lbu_threCurrTHDUpperL1
            // 
            this.lbu_threCurrTHDUpperL1.AutoSize = true;
            this.lbu_threCurrTHDUpperL1.Location = new System.Drawing.Point(406, 540);
            this.lbu_threCurrTHDUpperL1.Name = "lbu_threCurrTHDUpperL1";
            this.lbu_threCurrTHDUpperL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_threCurrTHDUpperL1.TabIndex = 178;
            this.lbu_threCurrTHDUpperL1.Text = "(--)";
            // 
            // tb_threCurrTHDUpperL1
            // 
            this.tb_threCurrTHDUpperL1.Location = new System.Drawing.Point(275, 534);
            this.tb_threCurrTHDUpperL1.Name = "tb_threCurrTHDUpperL1";
            this.tb_threCurrTHDUpperL1.Size = new System.Drawing.Size(123, 22);
            this.tb_threCurrTHDUpperL1.TabIndex = 177;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 540);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(190, 16);
            this.label35.TabIndex = 176;
            this.label35.Text = "threshold for current THD Upper";
            // 
            // btn_set_timeThreVoltTHDUpperL1
            // 
            this.btn_set_timeThreVoltTHDUpperL1.Location = new System.Drawing.Point(511, 497);
            this.btn_set_timeThreVoltTHDUpperL1.Name = "btn_set_timeThreVoltTHDUpperL1";
            this.btn_set_timeThreVoltTHDUpperL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThreVoltTHDUpperL1.TabIndex = 165;
            this.btn_set_timeThreVoltTHDUpperL1.Text = "Set";
            this.btn_set_timeThreVoltTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_set_timeThreVoltTHDUpperL1.Click += new System.EventHandler(this.btn_set_timeThreVoltTHDUpperL1_Click);
            // 
            // btn_read_timeThreVoltTHDUpperL1
            // 
            this.btn_read_timeThreVoltTHDUpperL1.Location = new System.Drawing.Point(445, 497);
            this.btn_read_timeThreVoltTHDUpperL1.Name = "btn_read_timeThreVoltTHDUpperL1";
            this.btn_read_timeThreVoltTHDUpperL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThreVoltTHDUpperL1.TabIndex = 164;
            this.btn_read_timeThreVoltTHDUpperL1.Text = "Read";
            this.btn_read_timeThreVoltTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_read_timeThreVoltTHDUpperL1.Click += new System.EventHandler(this.btn_read_timeThreVoltTHDUpperL1_Click);
            // 
            // lbu_timeThreVoltTHDUpperL1
            // 
            this.lbu_timeThreVoltTHDUpperL1.AutoSize = true;
            this.lbu_timeThreVoltTHDUpperL1.Location = new System.Drawing.Point(406, 504);
            this.lbu_timeThreVoltTHDUpperL1.Name = "lbu_timeThreVoltTHDUpperL1";
            this.lbu_timeThreVoltTHDUpperL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreVoltTHDUpperL1.TabIndex = 163;
            this.lbu_timeThreVoltTHDUpperL1.Text = "(--)";
            // 
            // tb_timeThreVoltTHDUpperL1
            // 
            this.tb_timeThreVoltTHDUpperL1.Location = new System.Drawing.Point(275, 498);
            this.tb_timeThreVoltTHDUpperL1.Name = "tb_timeThreVoltTHDUpperL1";
            this.tb_timeThreVoltTHDUpperL1.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreVoltTHDUpperL1.TabIndex = 162;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 504);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(225, 16);
            this.label33.TabIndex = 161;
            this.label33.Text = "Time threshold for Voltage THD Upper";
            // 
            // btn_set_threVoltTHDUpperL1
            // 
            this.btn_set_threVoltTHDUpperL1.Location = new System.Drawing.Point(511, 456);
            this.btn_set_threVoltTHDUpperL1.Name = "btn_set_threVoltTHDUpperL1";
            this.btn_set_threVoltTHDUpperL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_threVoltTHDUpperL1.TabIndex = 150;
            this.btn_set_threVoltTHDUpperL1.Text = "Set";
            this.btn_set_threVoltTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_set_threVoltTHDUpperL1.Click += new System.EventHandler(this.btn_set_threVoltTHDUpperL1_Click);
            // 
            // btn_read_threVoltTHDUpperL1
            // 
            this.btn_read_threVoltTHDUpperL1.Location = new System.Drawing.Point(445, 456);
            this.btn_read_threVoltTHDUpperL1.Name = "btn_read_threVoltTHDUpperL1";
            this.btn_read_threVoltTHDUpperL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threVoltTHDUpperL1.TabIndex = 149;
            this.btn_read_threVoltTHDUpperL1.Text = "Read";
            this.btn_read_threVoltTHDUpperL1.UseVisualStyleBackColor = true;
            this.btn_read_threVoltTHDUpperL1.Click += new System.EventHandler(this.btn_read_threVoltTHDUpperL1_Click);
            // 
            // lbu_threVoltTHDUpperL1
            // 
            this.lbu_threVoltTHDUpperL1.AutoSize = true;
            this.lbu_threVoltTHDUpperL1.Location = new System.Drawing.Point(406, 463);
            this.lbu_threVoltTHDUpperL1.Name = "lbu_threVoltTHDUpperL1";
            this.lbu_threVoltTHDUpperL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_threVoltTHDUpperL1.TabIndex = 148;
            this.lbu_threVoltTHDUpperL1.Text = "(--)";
            // 
            // tb_threVoltTHDUpperL1
            // 
            this.tb_threVoltTHDUpperL1.Location = new System.Drawing.Point(275, 457);
            this.tb_threVoltTHDUpperL1.Name = "tb_threVoltTHDUpperL1";
            this.tb_threVoltTHDUpperL1.Size = new System.Drawing.Size(123, 22);
            this.tb_threVoltTHDUpperL1.TabIndex = 147;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 463);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(193, 16);
            this.label29.TabIndex = 146;
            this.label29.Text = "threshold for Voltage THD Upper";
            // 
            // btn_set_timeThreCurrInverL1
            // 
            this.btn_set_timeThreCurrInverL1.Location = new System.Drawing.Point(507, 418);
            this.btn_set_timeThreCurrInverL1.Name = "btn_set_timeThreCurrInverL1";
            this.btn_set_timeThreCurrInverL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThreCurrInverL1.TabIndex = 135;
            this.btn_set_timeThreCurrInverL1.Text = "Set";
            this.btn_set_timeThreCurrInverL1.UseVisualStyleBackColor = true;
            this.btn_set_timeThreCurrInverL1.Click += new System.EventHandler(this.btn_set_timeThreCurrInverL1_Click);
            // 
            // btn_read_timeThreCurrInverL1
            // 
            this.btn_read_timeThreCurrInverL1.Location = new System.Drawing.Point(441, 418);
            this.btn_read_timeThreCurrInverL1.Name = "btn_read_timeThreCurrInverL1";
            this.btn_read_timeThreCurrInverL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThreCurrInverL1.TabIndex = 134;
            this.btn_read_timeThreCurrInverL1.Text = "Read";
            this.btn_read_timeThreCurrInverL1.UseVisualStyleBackColor = true;
            this.btn_read_timeThreCurrInverL1.Click += new System.EventHandler(this.btn_read_timeThreCurrInverL1_Click);
            // 
            // lbu_timeThreCurrInverL1
            // 
            this.lbu_timeThreCurrInverL1.AutoSize = true;
            this.lbu_timeThreCurrInverL1.Location = new System.Drawing.Point(402, 425);
            this.lbu_timeThreCurrInverL1.Name = "lbu_timeThreCurrInverL1";
            this.lbu_timeThreCurrInverL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreCurrInverL1.TabIndex = 133;
            this.lbu_timeThreCurrInverL1.Text = "(--)";
            // 
            // tb_timeThreCurrInverL1
            // 
            this.tb_timeThreCurrInverL1.Location = new System.Drawing.Point(271, 419);
            this.tb_timeThreCurrInverL1.Name = "tb_timeThreCurrInverL1";
            this.tb_timeThreCurrInverL1.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreCurrInverL1.TabIndex = 132;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(11, 425);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(217, 16);
            this.label26.TabIndex = 131;
            this.label26.Text = "Time threshold for current  inversion ";
            // 
            // btn_set_timeThreCurrUnbalance
            // 
            this.btn_set_timeThreCurrUnbalance.Location = new System.Drawing.Point(507, 374);
            this.btn_set_timeThreCurrUnbalance.Name = "btn_set_timeThreCurrUnbalance";
            this.btn_set_timeThreCurrUnbalance.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThreCurrUnbalance.TabIndex = 115;
            this.btn_set_timeThreCurrUnbalance.Text = "Set";
            this.btn_set_timeThreCurrUnbalance.UseVisualStyleBackColor = true;
            this.btn_set_timeThreCurrUnbalance.Click += new System.EventHandler(this.btn_set_timeThreCurrUnbalance_Click);
            // 
            // btn_read_timeThreCurrUnbalance
            // 
            this.btn_read_timeThreCurrUnbalance.Location = new System.Drawing.Point(441, 374);
            this.btn_read_timeThreCurrUnbalance.Name = "btn_read_timeThreCurrUnbalance";
            this.btn_read_timeThreCurrUnbalance.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThreCurrUnbalance.TabIndex = 114;
            this.btn_read_timeThreCurrUnbalance.Text = "Read";
            this.btn_read_timeThreCurrUnbalance.UseVisualStyleBackColor = true;
            this.btn_read_timeThreCurrUnbalance.Click += new System.EventHandler(this.btn_read_timeThreCurrUnbalance_Click);
            // 
            // lbu_timeThreCurrUnbalance
            // 
            this.lbu_timeThreCurrUnbalance.AutoSize = true;
            this.lbu_timeThreCurrUnbalance.Location = new System.Drawing.Point(402, 381);
            this.lbu_timeThreCurrUnbalance.Name = "lbu_timeThreCurrUnbalance";
            this.lbu_timeThreCurrUnbalance.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreCurrUnbalance.TabIndex = 113;
            this.lbu_timeThreCurrUnbalance.Text = "(--)";
            // 
            // tb_timeThreCurrUnbalance
            // 
            this.tb_timeThreCurrUnbalance.Location = new System.Drawing.Point(271, 375);
            this.tb_timeThreCurrUnbalance.Name = "tb_timeThreCurrUnbalance";
            this.tb_timeThreCurrUnbalance.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreCurrUnbalance.TabIndex = 112;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 381);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(218, 16);
            this.label25.TabIndex = 111;
            this.label25.Text = "Time threshold for current unbalance";
            // 
            // btn_set_threCurrUnblance1
            // 
            this.btn_set_threCurrUnblance1.Location = new System.Drawing.Point(507, 330);
            this.btn_set_threCurrUnblance1.Name = "btn_set_threCurrUnblance1";
            this.btn_set_threCurrUnblance1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_threCurrUnblance1.TabIndex = 110;
            this.btn_set_threCurrUnblance1.Text = "Set";
            this.btn_set_threCurrUnblance1.UseVisualStyleBackColor = true;
            this.btn_set_threCurrUnblance1.Click += new System.EventHandler(this.btn_set_threCurrUnblance1_Click);
            // 
            // btn_read_threCurrUnblance
            // 
            this.btn_read_threCurrUnblance.Location = new System.Drawing.Point(441, 330);
            this.btn_read_threCurrUnblance.Name = "btn_read_threCurrUnblance";
            this.btn_read_threCurrUnblance.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threCurrUnblance.TabIndex = 109;
            this.btn_read_threCurrUnblance.Text = "Read";
            this.btn_read_threCurrUnblance.UseVisualStyleBackColor = true;
            this.btn_read_threCurrUnblance.Click += new System.EventHandler(this.btn_read_threCurrUnblance_Click);
            // 
            // lbu_threCurrUnbalance
            // 
            this.lbu_threCurrUnbalance.AutoSize = true;
            this.lbu_threCurrUnbalance.Location = new System.Drawing.Point(402, 337);
            this.lbu_threCurrUnbalance.Name = "lbu_threCurrUnbalance";
            this.lbu_threCurrUnbalance.Size = new System.Drawing.Size(24, 16);
            this.lbu_threCurrUnbalance.TabIndex = 108;
            this.lbu_threCurrUnbalance.Text = "(--)";
            // 
            // tb_threCurrUnbalance
            // 
            this.tb_threCurrUnbalance.Location = new System.Drawing.Point(271, 331);
            this.tb_threCurrUnbalance.Name = "tb_threCurrUnbalance";
            this.tb_threCurrUnbalance.Size = new System.Drawing.Size(123, 22);
            this.tb_threCurrUnbalance.TabIndex = 107;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 337);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(189, 16);
            this.label21.TabIndex = 106;
            this.label21.Text = "Threshold for current unbalance";
            // 
            // btn_set_timeThreCurrAbsL1
            // 
            this.btn_set_timeThreCurrAbsL1.Location = new System.Drawing.Point(507, 291);
            this.btn_set_timeThreCurrAbsL1.Name = "btn_set_timeThreCurrAbsL1";
            this.btn_set_timeThreCurrAbsL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThreCurrAbsL1.TabIndex = 95;
            this.btn_set_timeThreCurrAbsL1.Text = "Set";
            this.btn_set_timeThreCurrAbsL1.UseVisualStyleBackColor = true;
            this.btn_set_timeThreCurrAbsL1.Click += new System.EventHandler(this.btn_set_timeThreCurrAbsL1_Click);
            // 
            // btn_read_timeThreCurrAbsL1
            // 
            this.btn_read_timeThreCurrAbsL1.Location = new System.Drawing.Point(441, 291);
            this.btn_read_timeThreCurrAbsL1.Name = "btn_read_timeThreCurrAbsL1";
            this.btn_read_timeThreCurrAbsL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThreCurrAbsL1.TabIndex = 94;
            this.btn_read_timeThreCurrAbsL1.Text = "Read";
            this.btn_read_timeThreCurrAbsL1.UseVisualStyleBackColor = true;
            this.btn_read_timeThreCurrAbsL1.Click += new System.EventHandler(this.btn_read_timeThreCurrAbsL1_Click);
            // 
            // lbu_timeThreCurrAbsL1
            // 
            this.lbu_timeThreCurrAbsL1.AutoSize = true;
            this.lbu_timeThreCurrAbsL1.Location = new System.Drawing.Point(402, 298);
            this.lbu_timeThreCurrAbsL1.Name = "lbu_timeThreCurrAbsL1";
            this.lbu_timeThreCurrAbsL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreCurrAbsL1.TabIndex = 93;
            this.lbu_timeThreCurrAbsL1.Text = "(--)";
            // 
            // tb_timeThreCurrAbsL1
            // 
            this.tb_timeThreCurrAbsL1.Location = new System.Drawing.Point(271, 292);
            this.tb_timeThreCurrAbsL1.Name = "tb_timeThreCurrAbsL1";
            this.tb_timeThreCurrAbsL1.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreCurrAbsL1.TabIndex = 92;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 298);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(212, 16);
            this.label18.TabIndex = 91;
            this.label18.Text = "Time threshold for current absence ";
            // 
            // btn_set_threCurrAbsL1
            // 
            this.btn_set_threCurrAbsL1.Location = new System.Drawing.Point(507, 253);
            this.btn_set_threCurrAbsL1.Name = "btn_set_threCurrAbsL1";
            this.btn_set_threCurrAbsL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_threCurrAbsL1.TabIndex = 80;
            this.btn_set_threCurrAbsL1.Text = "Set";
            this.btn_set_threCurrAbsL1.UseVisualStyleBackColor = true;
            this.btn_set_threCurrAbsL1.Click += new System.EventHandler(this.btn_set_threCurrAbsL1_Click);
            // 
            // btn_read_threCurrAbsL1
            // 
            this.btn_read_threCurrAbsL1.Location = new System.Drawing.Point(441, 253);
            this.btn_read_threCurrAbsL1.Name = "btn_read_threCurrAbsL1";
            this.btn_read_threCurrAbsL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threCurrAbsL1.TabIndex = 79;
            this.btn_read_threCurrAbsL1.Text = "Read";
            this.btn_read_threCurrAbsL1.UseVisualStyleBackColor = true;
            this.btn_read_threCurrAbsL1.Click += new System.EventHandler(this.btn_read_threCurrAbsL1_Click);
            // 
            // lbu_threCurrAbsL1
            // 
            this.lbu_threCurrAbsL1.AutoSize = true;
            this.lbu_threCurrAbsL1.Location = new System.Drawing.Point(402, 260);
            this.lbu_threCurrAbsL1.Name = "lbu_threCurrAbsL1";
            this.lbu_threCurrAbsL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_threCurrAbsL1.TabIndex = 78;
            this.lbu_threCurrAbsL1.Text = "(--)";
            // 
            // tb_threCurrAbsL1
            // 
            this.tb_threCurrAbsL1.Location = new System.Drawing.Point(271, 254);
            this.tb_threCurrAbsL1.Name = "tb_threCurrAbsL1";
            this.tb_threCurrAbsL1.Size = new System.Drawing.Size(123, 22);
            this.tb_threCurrAbsL1.TabIndex = 77;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 260);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(183, 16);
            this.label19.TabIndex = 76;
            this.label19.Text = "Threshold for current absence ";
            // 
            // btn_set_timeThreVlotUnbalance
            // 
            this.btn_set_timeThreVlotUnbalance.Location = new System.Drawing.Point(507, 211);
            this.btn_set_timeThreVlotUnbalance.Name = "btn_set_timeThreVlotUnbalance";
            this.btn_set_timeThreVlotUnbalance.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThreVlotUnbalance.TabIndex = 75;
            this.btn_set_timeThreVlotUnbalance.Text = "Set";
            this.btn_set_timeThreVlotUnbalance.UseVisualStyleBackColor = true;
            this.btn_set_timeThreVlotUnbalance.Click += new System.EventHandler(this.btn_set_timeThreVlotUnbalance_Click);
            // 
            // btn_read_timeThreVlotUnbalance
            // 
            this.btn_read_timeThreVlotUnbalance.Location = new System.Drawing.Point(441, 211);
            this.btn_read_timeThreVlotUnbalance.Name = "btn_read_timeThreVlotUnbalance";
            this.btn_read_timeThreVlotUnbalance.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThreVlotUnbalance.TabIndex = 74;
            this.btn_read_timeThreVlotUnbalance.Text = "Read";
            this.btn_read_timeThreVlotUnbalance.UseVisualStyleBackColor = true;
            this.btn_read_timeThreVlotUnbalance.Click += new System.EventHandler(this.btn_read_timeThreVlotUnbalance_Click);
            // 
            // lbu_timeThreVlotUnbalance
            // 
            this.lbu_timeThreVlotUnbalance.AutoSize = true;
            this.lbu_timeThreVlotUnbalance.Location = new System.Drawing.Point(402, 218);
            this.lbu_timeThreVlotUnbalance.Name = "lbu_timeThreVlotUnbalance";
            this.lbu_timeThreVlotUnbalance.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreVlotUnbalance.TabIndex = 73;
            this.lbu_timeThreVlotUnbalance.Text = "(--)";
            // 
            // tb_timeThreVlotUnbalance
            // 
            this.tb_timeThreVlotUnbalance.Location = new System.Drawing.Point(271, 212);
            this.tb_timeThreVlotUnbalance.Name = "tb_timeThreVlotUnbalance";
            this.tb_timeThreVlotUnbalance.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreVlotUnbalance.TabIndex = 72;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 218);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(218, 16);
            this.label17.TabIndex = 71;
            this.label17.Text = "Time threshold for voltage unbalance";
            // 
            // btn_set_threVoltUnbalance
            // 
            this.btn_set_threVoltUnbalance.Location = new System.Drawing.Point(507, 174);
            this.btn_set_threVoltUnbalance.Name = "btn_set_threVoltUnbalance";
            this.btn_set_threVoltUnbalance.Size = new System.Drawing.Size(49, 23);
            this.btn_set_threVoltUnbalance.TabIndex = 70;
            this.btn_set_threVoltUnbalance.Text = "Set";
            this.btn_set_threVoltUnbalance.UseVisualStyleBackColor = true;
            this.btn_set_threVoltUnbalance.Click += new System.EventHandler(this.btn_set_threVoltUnbalance_Click);
            // 
            // btn_read_threVoltUnbalance
            // 
            this.btn_read_threVoltUnbalance.Location = new System.Drawing.Point(441, 174);
            this.btn_read_threVoltUnbalance.Name = "btn_read_threVoltUnbalance";
            this.btn_read_threVoltUnbalance.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threVoltUnbalance.TabIndex = 69;
            this.btn_read_threVoltUnbalance.Text = "Read";
            this.btn_read_threVoltUnbalance.UseVisualStyleBackColor = true;
            this.btn_read_threVoltUnbalance.Click += new System.EventHandler(this.btn_read_threVoltUnbalance_Click);
            // 
            // lbu_threVoltUnbalance
            // 
            this.lbu_threVoltUnbalance.AutoSize = true;
            this.lbu_threVoltUnbalance.Location = new System.Drawing.Point(402, 181);
            this.lbu_threVoltUnbalance.Name = "lbu_threVoltUnbalance";
            this.lbu_threVoltUnbalance.Size = new System.Drawing.Size(24, 16);
            this.lbu_threVoltUnbalance.TabIndex = 68;
            this.lbu_threVoltUnbalance.Text = "(--)";
            // 
            // tb_threVoltUnbalance
            // 
            this.tb_threVoltUnbalance.Location = new System.Drawing.Point(271, 175);
            this.tb_threVoltUnbalance.Name = "tb_threVoltUnbalance";
            this.tb_threVoltUnbalance.Size = new System.Drawing.Size(123, 22);
            this.tb_threVoltUnbalance.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(189, 16);
            this.label7.TabIndex = 66;
            this.label7.Text = "Threshold for voltage unbalance";
            // 
            // btn_set_timeThreVoltIncL1
            // 
            this.btn_set_timeThreVoltIncL1.Location = new System.Drawing.Point(507, 132);
            this.btn_set_timeThreVoltIncL1.Name = "btn_set_timeThreVoltIncL1";
            this.btn_set_timeThreVoltIncL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThreVoltIncL1.TabIndex = 55;
            this.btn_set_timeThreVoltIncL1.Text = "Set";
            this.btn_set_timeThreVoltIncL1.UseVisualStyleBackColor = true;
            this.btn_set_timeThreVoltIncL1.Click += new System.EventHandler(this.btn_set_timeThreVoltIncL1_Click);
            // 
            // btn_read_timeThreVoltIncL1
            // 
            this.btn_read_timeThreVoltIncL1.Location = new System.Drawing.Point(441, 132);
            this.btn_read_timeThreVoltIncL1.Name = "btn_read_timeThreVoltIncL1";
            this.btn_read_timeThreVoltIncL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThreVoltIncL1.TabIndex = 54;
            this.btn_read_timeThreVoltIncL1.Text = "Read";
            this.btn_read_timeThreVoltIncL1.UseVisualStyleBackColor = true;
            this.btn_read_timeThreVoltIncL1.Click += new System.EventHandler(this.btn_read_timeThreVoltIncL1_Click);
            // 
            // lbu_timeThreVoltIncL1
            // 
            this.lbu_timeThreVoltIncL1.AutoSize = true;
            this.lbu_timeThreVoltIncL1.Location = new System.Drawing.Point(402, 139);
            this.lbu_timeThreVoltIncL1.Name = "lbu_timeThreVoltIncL1";
            this.lbu_timeThreVoltIncL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreVoltIncL1.TabIndex = 53;
            this.lbu_timeThreVoltIncL1.Text = "(--)";
            // 
            // tb_timeThreVoltIncL1
            // 
            this.tb_timeThreVoltIncL1.Location = new System.Drawing.Point(271, 133);
            this.tb_timeThreVoltIncL1.Name = "tb_timeThreVoltIncL1";
            this.tb_timeThreVoltIncL1.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreVoltIncL1.TabIndex = 52;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(212, 16);
            this.label5.TabIndex = 51;
            this.label5.Text = "Time threshold for voltage Increase ";
            // 
            // btn_set_timeThrePowerLower
            // 
            this.btn_set_timeThrePowerLower.Location = new System.Drawing.Point(511, 652);
            this.btn_set_timeThrePowerLower.Name = "btn_set_timeThrePowerLower";
            this.btn_set_timeThrePowerLower.Size = new System.Drawing.Size(49, 23);
            this.btn_set_timeThrePowerLower.TabIndex = 45;
            this.btn_set_timeThrePowerLower.Text = "Set";
            this.btn_set_timeThrePowerLower.UseVisualStyleBackColor = true;
            this.btn_set_timeThrePowerLower.Click += new System.EventHandler(this.btn_set_timeThrePowerLower_Click);
            // 
            // labelHighAbsence
            // 
            this.labelHighAbsence.AutoSize = true;
            this.labelHighAbsence.Location = new System.Drawing.Point(404, 733);
            this.labelHighAbsence.Name = "labelHighAbsence";
            this.labelHighAbsence.Size = new System.Drawing.Size(24, 16);
            this.labelHighAbsence.TabIndex = 43;
            this.labelHighAbsence.Text = "(--)";
            this.labelHighAbsence.Visible = false;
            // 
            // labelLowAbsence
            // 
            this.labelLowAbsence.AutoSize = true;
            this.labelLowAbsence.Location = new System.Drawing.Point(402, 697);
            this.labelLowAbsence.Name = "labelLowAbsence";
            this.labelLowAbsence.Size = new System.Drawing.Size(24, 16);
            this.labelLowAbsence.TabIndex = 43;
            this.labelLowAbsence.Text = "(--)";
            this.labelLowAbsence.Visible = false;
            // 
            // btn_read_timeThrePowerLower
            // 
            this.btn_read_timeThrePowerLower.Location = new System.Drawing.Point(445, 652);
            this.btn_read_timeThrePowerLower.Name = "btn_read_timeThrePowerLower";
            this.btn_read_timeThrePowerLower.Size = new System.Drawing.Size(48, 23);
            this.btn_read_timeThrePowerLower.TabIndex = 44;
            this.btn_read_timeThrePowerLower.Text = "Read";
            this.btn_read_timeThrePowerLower.UseVisualStyleBackColor = true;
            this.btn_read_timeThrePowerLower.Click += new System.EventHandler(this.btn_read_timeThrePowerLower_Click);
            // 
            // lbu_timeThrePowerLower
            // 
            this.lbu_timeThrePowerLower.AutoSize = true;
            this.lbu_timeThrePowerLower.Location = new System.Drawing.Point(404, 655);
            this.lbu_timeThrePowerLower.Name = "lbu_timeThrePowerLower";
            this.lbu_timeThrePowerLower.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThrePowerLower.TabIndex = 43;
            this.lbu_timeThrePowerLower.Text = "(--)";
            // 
            // tb_timeThrePowerLower
            // 
            this.tb_timeThrePowerLower.Location = new System.Drawing.Point(275, 653);
            this.tb_timeThrePowerLower.Name = "tb_timeThrePowerLower";
            this.tb_timeThrePowerLower.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThrePowerLower.TabIndex = 42;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 659);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(165, 16);
            this.label16.TabIndex = 41;
            this.label16.Text = "Time threshold power lower";
            // 
            // lb_threVolReduL1
            // 
            this.lb_threVolReduL1.AutoSize = true;
            this.lb_threVolReduL1.Location = new System.Drawing.Point(9, 17);
            this.lb_threVolReduL1.Name = "lb_threVolReduL1";
            this.lb_threVolReduL1.Size = new System.Drawing.Size(199, 16);
            this.lb_threVolReduL1.TabIndex = 0;
            this.lb_threVolReduL1.Text = "Threshold for voltage Reducation ";
            // 
            // tb_threVolReduL1
            // 
            this.tb_threVolReduL1.Location = new System.Drawing.Point(269, 11);
            this.tb_threVolReduL1.Name = "tb_threVolReduL1";
            this.tb_threVolReduL1.Size = new System.Drawing.Size(123, 22);
            this.tb_threVolReduL1.TabIndex = 2;
            // 
            // lbu_threVolReduL1
            // 
            this.lbu_threVolReduL1.AutoSize = true;
            this.lbu_threVolReduL1.Location = new System.Drawing.Point(400, 17);
            this.lbu_threVolReduL1.Name = "lbu_threVolReduL1";
            this.lbu_threVolReduL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_threVolReduL1.TabIndex = 3;
            this.lbu_threVolReduL1.Text = "(--)";
            // 
            // btn_read_threVolReducL1
            // 
            this.btn_read_threVolReducL1.Location = new System.Drawing.Point(439, 11);
            this.btn_read_threVolReducL1.Name = "btn_read_threVolReducL1";
            this.btn_read_threVolReducL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threVolReducL1.TabIndex = 4;
            this.btn_read_threVolReducL1.Text = "Read";
            this.btn_read_threVolReducL1.UseVisualStyleBackColor = true;
            this.btn_read_threVolReducL1.Click += new System.EventHandler(this.btn_read_threVolReducL1_Click);
            // 
            // btn_Set_threVolReducL1
            // 
            this.btn_Set_threVolReducL1.Location = new System.Drawing.Point(505, 10);
            this.btn_Set_threVolReducL1.Name = "btn_Set_threVolReducL1";
            this.btn_Set_threVolReducL1.Size = new System.Drawing.Size(49, 23);
            this.btn_Set_threVolReducL1.TabIndex = 5;
            this.btn_Set_threVolReducL1.Text = "Set";
            this.btn_Set_threVolReducL1.UseVisualStyleBackColor = true;
            this.btn_Set_threVolReducL1.Click += new System.EventHandler(this.btn_Set_threVolReducL1_Click);
            // 
            // btn_set_threVoltIncL1
            // 
            this.btn_set_threVoltIncL1.Location = new System.Drawing.Point(505, 92);
            this.btn_set_threVoltIncL1.Name = "btn_set_threVoltIncL1";
            this.btn_set_threVoltIncL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_threVoltIncL1.TabIndex = 35;
            this.btn_set_threVoltIncL1.Text = "Set";
            this.btn_set_threVoltIncL1.UseVisualStyleBackColor = true;
            this.btn_set_threVoltIncL1.Click += new System.EventHandler(this.btn_set_threVoltIncL1_Click);
            // 
            // btn_read_threVoltIncL1
            // 
            this.btn_read_threVoltIncL1.Location = new System.Drawing.Point(439, 92);
            this.btn_read_threVoltIncL1.Name = "btn_read_threVoltIncL1";
            this.btn_read_threVoltIncL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_threVoltIncL1.TabIndex = 34;
            this.btn_read_threVoltIncL1.Text = "Read";
            this.btn_read_threVoltIncL1.UseVisualStyleBackColor = true;
            this.btn_read_threVoltIncL1.Click += new System.EventHandler(this.btn_read_threVoltIncL1_Click);
            // 
            // lbu_threVoltIncL1
            // 
            this.lbu_threVoltIncL1.AutoSize = true;
            this.lbu_threVoltIncL1.Location = new System.Drawing.Point(400, 99);
            this.lbu_threVoltIncL1.Name = "lbu_threVoltIncL1";
            this.lbu_threVoltIncL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_threVoltIncL1.TabIndex = 33;
            this.lbu_threVoltIncL1.Text = "(--)";
            // 
            // tb_threVoltIncL1
            // 
            this.tb_threVoltIncL1.Location = new System.Drawing.Point(269, 93);
            this.tb_threVoltIncL1.Name = "tb_threVoltIncL1";
            this.tb_threVoltIncL1.Size = new System.Drawing.Size(123, 22);
            this.tb_threVoltIncL1.TabIndex = 32;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 99);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(183, 16);
            this.label12.TabIndex = 31;
            this.label12.Text = "Threshold for voltage Increase ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(228, 16);
            this.label6.TabIndex = 16;
            this.label6.Text = "Time threshold for voltage Reducation ";
            // 
            // tb_timeThreVoltReduL1
            // 
            this.tb_timeThreVoltReduL1.Location = new System.Drawing.Point(269, 49);
            this.tb_timeThreVoltReduL1.Name = "tb_timeThreVoltReduL1";
            this.tb_timeThreVoltReduL1.Size = new System.Drawing.Size(123, 22);
            this.tb_timeThreVoltReduL1.TabIndex = 17;
            // 
            // lbu_timeThreVoltReduL1
            // 
            this.lbu_timeThreVoltReduL1.AutoSize = true;
            this.lbu_timeThreVoltReduL1.Location = new System.Drawing.Point(400, 55);
            this.lbu_timeThreVoltReduL1.Name = "lbu_timeThreVoltReduL1";
            this.lbu_timeThreVoltReduL1.Size = new System.Drawing.Size(24, 16);
            this.lbu_timeThreVoltReduL1.TabIndex = 18;
            this.lbu_timeThreVoltReduL1.Text = "(--)";
            // 
            // btn_read_TimeThreVoltReduL1
            // 
            this.btn_read_TimeThreVoltReduL1.Location = new System.Drawing.Point(439, 48);
            this.btn_read_TimeThreVoltReduL1.Name = "btn_read_TimeThreVoltReduL1";
            this.btn_read_TimeThreVoltReduL1.Size = new System.Drawing.Size(48, 23);
            this.btn_read_TimeThreVoltReduL1.TabIndex = 19;
            this.btn_read_TimeThreVoltReduL1.Text = "Read";
            this.btn_read_TimeThreVoltReduL1.UseVisualStyleBackColor = true;
            this.btn_read_TimeThreVoltReduL1.Click += new System.EventHandler(this.btn_read_TimeThreVoltReduL1_Click);
            // 
            // btn_set_TimeThreVoltReduL1
            // 
            this.btn_set_TimeThreVoltReduL1.Location = new System.Drawing.Point(505, 48);
            this.btn_set_TimeThreVoltReduL1.Name = "btn_set_TimeThreVoltReduL1";
            this.btn_set_TimeThreVoltReduL1.Size = new System.Drawing.Size(49, 23);
            this.btn_set_TimeThreVoltReduL1.TabIndex = 20;
            this.btn_set_TimeThreVoltReduL1.Text = "Set";
            this.btn_set_TimeThreVoltReduL1.UseVisualStyleBackColor = true;
            this.btn_set_TimeThreVoltReduL1.Click += new System.EventHandler(this.btn_set_TimeThreVoltReduL1_Click);
            // 
            // buttonSaveFile
            // 
            this.buttonSaveFile.Location = new System.Drawing.Point(12, 4);
            this.buttonSaveFile.Name = "buttonSaveFile";
            this.buttonSaveFile.Size = new System.Drawing.Size(111, 38);
            this.buttonSaveFile.TabIndex = 3;
            this.buttonSaveFile.Text = "Save to XML";
            this.buttonSaveFile.UseVisualStyleBackColor = true;
            this.buttonSaveFile.Click += new System.EventHandler(this.buttonSaveFile_Click);
            // 
            // MarsPowerQualityConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsPowerQualityConfig";
            this.Text = "MarsPowerQualityConfig";
            this.Load += new System.EventHandler(this.MarsPowerQualityConfig_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
