/*
 * Reads and writes two meter objects through a DLMS operator and shows them on one tab page. The
 * first is a low-credit-warning flag bound to a checkbox. The second is a packed record holding a
 * no-buzzer time window, a CO2 factor, a tariff count and up to eight tariff prices. Every button
 * handler wraps its work between Global.Start and Global.End and turns any exception into error
 * status text. Setting the record validates the text boxes, then FillValue packs the controls into
 * one hex string for DataItem.Set; reading calls DataItem.Read, and ShowOthers unpacks Result pair
 * by pair back into the controls.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melsazo.DLMS;
using SmartSet.Common;

using BLL;
using Utils;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

#endregion

namespace SmartSet.Forms.TUNA
{
	/// <summary>
	/// Both DataItem fields are created once with the form, so each Read leaves its Result on the
	/// same instance that ShowOthers later parses.
	/// </summary>
	public class TunaMeterSettingForm : SmartSet.Forms.Read.TabPageForm
	{
		/// <summary>
		/// Declared as a Bool register; ReadLowCreditWarning accepts its Result as the text TRUE/1
		/// or FALSE/0.
		/// </summary>
		private DataItem lowCreditWarning = new DataItem("Low credit warning", "0.0.96.50.1.255", 1, 2, RegisterType.Bool, "--");
		/// <summary>
		/// Register type Undefined: the value given to Set is the hex string built by FillValue,
		/// and Result is parsed back as hex pairs.
		/// </summary>
		private DataItem noBizzerCo2TariffPrice = new DataItem("noBizzerCo2TariffPrice", "0.0.96.50.2.255", 1, 2, RegisterType.Undefined, "--");
		/// <summary>
		/// Operator passed to every Read and Set on this page; only the second constructor assigns
		/// it.
		/// </summary>
		private BLL.DLMSOperator dlmsOper;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_MeterSettings;
        private System.Windows.Forms.CheckBox ck_LowCreditWarning;
        protected System.Windows.Forms.Button btn_ReadLowCreditWarning;
        protected System.Windows.Forms.Button btn_SetLowCreditWarning;
        private System.Windows.Forms.GroupBox gb_Other;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_CO2;
        private System.Windows.Forms.DateTimePicker dtp_End;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_Start;
        private System.Windows.Forms.NumericUpDown ud_TariffNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox tb_CO2;
        private System.Windows.Forms.Panel pnl_Price;
        private System.Windows.Forms.Panel pnl_T1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnl_T8;
        private System.Windows.Forms.MaskedTextBox tb_T8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnl_T4;
        private System.Windows.Forms.MaskedTextBox tb_T4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnl_T7;
        private System.Windows.Forms.MaskedTextBox tb_T7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pnl_T3;
        private System.Windows.Forms.MaskedTextBox tb_T3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnl_T6;
        private System.Windows.Forms.MaskedTextBox tb_T6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnl_T2;
        private System.Windows.Forms.MaskedTextBox tb_T2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnl_T5;
        private System.Windows.Forms.MaskedTextBox tb_T5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox tb_T1;
        protected System.Windows.Forms.Button btn_ReadOther;
        protected System.Windows.Forms.Button btn_SetOther;

		public TunaMeterSettingForm()
        {
			this.InitializeComponent();
		}

        /// <summary>
        /// Stores the operator that all DataItem reads and sets on this page use.
        /// </summary>
        public TunaMeterSettingForm(BLL.DLMSOperator dlms)
        {
            this.InitializeComponent();
            this.dlmsOper = dlms;
        }


        /// <summary>
        /// Shows pnl_T1 up to pnl_T&lt;n&gt; and hides the rest; for example, a value of 3 makes
        /// panels 1-3 visible and 4-8 hidden. Also runs when ShowOthers assigns the count read from
        /// the meter.
        /// </summary>
        private void ud_TariffNum_ValueChanged(object sender, EventArgs e)
        {
            int tariffNum = (int)ud_TariffNum.Value;
            for (int i = 1; i <= 8; i++)
            {
                Panel p = this.FindPanel("pnl_T" + i.ToString());

                if (p != null)
                {
                    p.Visible = (i <= tariffNum);
                }
            }
        }

        /// <summary>
        /// Looks only among the direct children of pnl_Price; returns null when the name is absent
        /// or belongs to a control that is not a Panel.
        /// </summary>
        private Panel FindPanel(string name)
        {
            Control p = pnl_Price.Controls[name];
            if (p != null && p is Panel)
            {
                return pnl_Price.Controls[name] as Panel;
            }
            return null;
        }

		/// <summary>
		/// Global.End sits in finally so it runs after both success and an exception; the exception
		/// message goes to the status bar in error state instead of propagating.
		/// </summary>
		private void btn_ReadLowCreditWarning_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
			try
            {
                this.ReadLowCreditWarning();
			}
			catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
			}
            finally
            {
                Global.End(sender as Button, this);
            }
		}

        /// <summary>
        /// Any Result other than the four accepted spellings (compared after ToUpper) is reported
        /// as a failed read and leaves the checkbox unchanged.
        /// </summary>
        private void ReadLowCreditWarning()
        {
            if (this.lowCreditWarning != null)
            {
                this.lowCreditWarning.Read(this.dlmsOper, true);
                switch (this.lowCreditWarning.Result.ToUpper())
                {
                    case "TRUE":
                    case "1":
                        this.ck_LowCreditWarning.Checked = true;
                        this.ShowStatusText(Const.S_Read + this.ck_LowCreditWarning.Text + " " + Const.S_Succ);
                        break;
                    case "FALSE":
                    case "0":
                        this.ck_LowCreditWarning.Checked = false;
                        this.ShowStatusText(Const.S_Read + this.ck_LowCreditWarning.Text + " " + Const.S_Succ);
                        break;
                    default:
                        this.ShowStatusText(Const.S_Read + this.ck_LowCreditWarning.Text + " " + Const.S_Fail, en_state.en_error);
                        break;
                }
            }
        }

        /// <summary>
        /// Same Start/try/finally wrapping as the read handler.
        /// </summary>
        private void btn_SetLowCreditWarning_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.SetLowCreditWarning();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Sends the checkbox state as a bool; the status text follows the bool returned by Set.
        /// </summary>
        private void SetLowCreditWarning()
        {
            if (this.lowCreditWarning != null)
            {
                if (this.lowCreditWarning.Set(this.dlmsOper, this.ck_LowCreditWarning.Checked, false))
                {
                    this.ShowStatusText(Const.S_Set + this.ck_LowCreditWarning.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.ck_LowCreditWarning.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Nothing is sent when CheckOtherValid returns false, because its own message box has
        /// already named the field to fix.
        /// </summary>
        private void btn_SetOther_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckOtherValid())
                {
                    this.SetOther();
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Checks the CO2 box first, then only tariffs 1..ud_TariffNum, so hidden rows are ignored.
        /// Stops at the first text Convert.ToDecimal rejects, focuses that box and returns false.
        /// This keeps the same conversions in GetCo2quotiety and GetTariffPrice from throwing on
        /// these fields.
        /// </summary>
        private bool CheckOtherValid()
        {
            try
            {
                Convert.ToDecimal(tb_CO2.Text);
            }
            catch (Exception)
            {
                DialogForm.Msg(lab_CO2.Text + " is invalid, Please check it.");
                tb_CO2.Focus();
                return false;
            }

            for (int i = 1; i <= ud_TariffNum.Value; i++)
            {
                MaskedTextBox tb = FindMaskTextBox(i);

                if (tb != null)
                {
                    try
                    {
                        Convert.ToDecimal(tb.Text);
                    }
                    catch (Exception)
                    {
                        DialogForm.Msg("Tariff " + i.ToString() + " price is invalid, Please check it.");
                        tb.Focus();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Packs every control in the group into one value and writes it with a single Set call, so
        /// the window, factor, count and prices are written together.
        /// </summary>
        private void SetOther()
        {
            if (this.noBizzerCo2TariffPrice != null)
            {
                string v = this.FillValue();

                if (this.noBizzerCo2TariffPrice.Set(this.dlmsOper, v, false))
                {
                    this.ShowStatusText(Const.S_Set + this.gb_Other.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.gb_Other.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Field order is start hour, start minute, end hour, end minute, CO2 factor, tariff count,
        /// then prices; hours, minutes and count are two hex digits each, so 08:30 gives "081E".
        /// ShowOthers reads the same order: ss[0..3] time, ss[4..5] factor, ss[6] count, ss[7]
        /// onward prices.
        /// </summary>
        private string FillValue()
        {
            return dtp_Start.Value.Hour.ToString("X2")
                    + dtp_Start.Value.Minute.ToString("X2")
                    + dtp_End.Value.Hour.ToString("X2")
                    + dtp_End.Value.Minute.ToString("X2")
                    + GetCo2quotiety()
                    + ((byte)ud_TariffNum.Value).ToString("X2")
                    + GetTariffPrice();
        }

        /// <summary>
        /// Each price is scaled by 100 and cast to ushort before Global.LowPostionAtHeader, so
        /// 12.50 becomes 1250. Only rows 1..ud_TariffNum are appended, so the string length follows
        /// the count byte.
        /// </summary>
        private string GetTariffPrice()
        {
            string tariffPrice = "";
            decimal num = ud_TariffNum.Value;
            for (int i = 1; i <= num; i++)
            {
                MaskedTextBox tb = FindMaskTextBox(i);

                if (tb != null)
                {
                    decimal price = Convert.ToDecimal(tb.Text);
                    price *= 100;
                    tariffPrice += Global.LowPostionAtHeader((ushort)price);
                }
            }
            return tariffPrice;
        }

        /// <summary>
        /// Resolves row n by finding panel pnl_T&lt;n&gt; and then tb_T&lt;n&gt; inside it; returns
        /// null for an index with no such panel, such as 9.
        /// </summary>
        private MaskedTextBox FindMaskTextBox(int index)
        {
            Panel p = this.FindPanel("pnl_T" + index.ToString());
            if (p != null)
            {
                Control e = p.Controls["tb_T" + index.ToString()];
                if (e != null && e is MaskedTextBox)
                {
                    return e as MaskedTextBox;
                }
            }

            return null;
        }

        /// <summary>
        /// Scales the CO2 factor by 1000 to a ushort, so 1.234 becomes 1234, then passes it to
        /// Global.LowPostionAtHeader; ShowOthers divides by 1000 to reverse this.
        /// </summary>
        private string GetCo2quotiety()
        {
            return Global.LowPostionAtHeader((ushort)(Convert.ToDecimal(tb_CO2.Text) * 1000));
        }

        /// <summary>
        /// Same wrapping; also catches exceptions raised by ShowOthers while parsing, which end up
        /// as error status text.
        /// </summary>
        private void btn_ReadOther_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ReadOther();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// A Result longer than 17 characters, that is at least nine two-character pairs, covers
        /// the time window, factor, count and one price; shorter results are reported as a failed
        /// read.
        /// </summary>
        private void ReadOther()
        {
            if (this.noBizzerCo2TariffPrice != null)
            {
                this.noBizzerCo2TariffPrice.Read(this.dlmsOper, true);
                if (this.noBizzerCo2TariffPrice.Result.Length > 17)
                {
                    this.ShowOthers();
                    this.ShowStatusText(Const.S_Read + this.gb_Other.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.gb_Other.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        private void ShowOthers()
        {
            if (this.noBizzerCo2TariffPrice != null)
            {
                // ss holds Result cut into pieces of length 2, each converted below as one hex
                // byte.
                string[] ss = Global.StringSplitWithDivLength(this.noBizzerCo2TariffPrice.Result, 2);
                if (ss.Length > 8)
                {
                    byte startHour = Convert.ToByte(ss[0], 16);
                    byte startMinute = Convert.ToByte(ss[1], 16);
                    dtp_Start.Value = new DateTime(2000, 1, 1, startHour, startMinute, 0);

                    byte endHour = Convert.ToByte(ss[2], 16);
                    byte endMinute = Convert.ToByte(ss[3], 16);
                    dtp_End.Value = new DateTime(2000, 1, 1, endHour, endMinute, 0);

                    // The first byte of the pair is taken as the low byte: pieces "D2" then "04"
                    // give 4*256+210 = 1234, shown as 1.234.
                    tb_CO2.Text = ((Convert.ToByte(ss[5], 16) * 256 + Convert.ToByte(ss[4], 16)) / 1000.0).ToString();
                    // Assigning a new count fires ud_TariffNum_ValueChanged, so the visible price
                    // rows follow the meter's count.
                    ud_TariffNum.Value = Convert.ToByte(ss[6], 16);
                    // Prices are read as byte pairs from index 7 on, and how many are read comes
                    // from the data length, not the count byte. Row index (i-7)/2+1 maps i=7 to
                    // tariff 1 and i=9 to tariff 2; rows past 8 have no text box and are skipped.
                    for (int i = 7; i < ss.Length; i += 2)
                    {
                        // A trailing single byte with no partner is ignored.
                        if (i + 1 < ss.Length)
                        {
                            ushort tmp = (ushort)(Convert.ToByte(ss[i + 1], 16) * 256 + Convert.ToByte(ss[i], 16));
                            MaskedTextBox tb = this.FindMaskTextBox((i - 7) / 2 + 1);
                            if (tb != null)
                            {
                                // Divides by 100 and left-pads the integer part to three
                                // characters to line up with the mask "990.00"; 1250 gives "12.5",
                                // then " 12.5".
                                string s = (tmp / 100.0).ToString();
                                string[] ss2 = s.Split(new char[]{'.'});
                                if (ss2.Length > 0)
                                {
                                    s = ss2[0].PadLeft(3, ' ');
                                }

                                if (ss2.Length > 1)
                                {
                                    s += "." + ss2[1];
                                }
                                tb.Text = s;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs both reads in turn, and each handler has its own try/finally, so a failed warning
        /// read does not stop the record read.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            this.btn_ReadLowCreditWarning_Click(sender, e);
            this.btn_ReadOther_Click(sender, e);
        }

        /// <summary>
        /// Runs both sets in turn; the record set still validates its fields before sending.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            this.btn_SetLowCreditWarning_Click(sender, e);
            this.btn_SetOther_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the page layout. Rows pnl_T2..pnl_T8 start hidden and ud_TariffNum starts at 1
        /// within the range 1..8, matching what ud_TariffNum_ValueChanged would show. Names must
        /// keep the pnl_T&lt;n&gt;/tb_T&lt;n&gt; pattern, because FindPanel and FindMaskTextBox
        /// look the controls up by Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_MeterSettings = new System.Windows.Forms.GroupBox();
            this.gb_Other = new System.Windows.Forms.GroupBox();
            this.btn_ReadOther = new System.Windows.Forms.Button();
            this.btn_SetOther = new System.Windows.Forms.Button();
            this.pnl_Price = new System.Windows.Forms.Panel();
            this.pnl_T8 = new System.Windows.Forms.Panel();
            this.tb_T8 = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnl_T4 = new System.Windows.Forms.Panel();
            this.tb_T4 = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pnl_T7 = new System.Windows.Forms.Panel();
            this.tb_T7 = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pnl_T3 = new System.Windows.Forms.Panel();
            this.tb_T3 = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pnl_T6 = new System.Windows.Forms.Panel();
            this.tb_T6 = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnl_T2 = new System.Windows.Forms.Panel();
            this.tb_T2 = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnl_T5 = new System.Windows.Forms.Panel();
            this.tb_T5 = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnl_T1 = new System.Windows.Forms.Panel();
            this.tb_T1 = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ud_TariffNum = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_CO2 = new System.Windows.Forms.MaskedTextBox();
            this.lab_CO2 = new System.Windows.Forms.Label();
            this.dtp_End = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_Start = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ReadLowCreditWarning = new System.Windows.Forms.Button();
            this.btn_SetLowCreditWarning = new System.Windows.Forms.Button();
            this.ck_LowCreditWarning = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_MeterSettings.SuspendLayout();
            this.gb_Other.SuspendLayout();
            this.pnl_Price.SuspendLayout();
            this.pnl_T8.SuspendLayout();
            this.pnl_T4.SuspendLayout();
            this.pnl_T7.SuspendLayout();
            this.pnl_T3.SuspendLayout();
            this.pnl_T6.SuspendLayout();
            this.pnl_T2.SuspendLayout();
            this.pnl_T5.SuspendLayout();
            this.pnl_T1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_TariffNum)).BeginInit();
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
            this.tabPage1.Controls.Add(this.gb_MeterSettings);
            this.tabPage1.Text = "Meter Settings";
            // 
            // gb_MeterSettings
            // 
            this.gb_MeterSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_MeterSettings.Controls.Add(this.gb_Other);
            this.gb_MeterSettings.Controls.Add(this.btn_ReadLowCreditWarning);
            this.gb_MeterSettings.Controls.Add(this.btn_SetLowCreditWarning);
            this.gb_MeterSettings.Controls.Add(this.ck_LowCreditWarning);
            this.gb_MeterSettings.Location = new System.Drawing.Point(54, 43);
            this.gb_MeterSettings.Name = "gb_MeterSettings";
            this.gb_MeterSettings.Size = new System.Drawing.Size(504, 375);
            this.gb_MeterSettings.TabIndex = 0;
            this.gb_MeterSettings.TabStop = false;
            this.gb_MeterSettings.Text = "Meter settings";
            // 
            // gb_Other
            // 
            this.gb_Other.Controls.Add(this.btn_ReadOther);
            this.gb_Other.Controls.Add(this.btn_SetOther);
            this.gb_Other.Controls.Add(this.pnl_Price);
            this.gb_Other.Controls.Add(this.ud_TariffNum);
            this.gb_Other.Controls.Add(this.label5);
            this.gb_Other.Controls.Add(this.tb_CO2);
            this.gb_Other.Controls.Add(this.lab_CO2);
            this.gb_Other.Controls.Add(this.dtp_End);
            this.gb_Other.Controls.Add(this.label3);
            this.gb_Other.Controls.Add(this.dtp_Start);
            this.gb_Other.Controls.Add(this.label2);
            this.gb_Other.Controls.Add(this.label1);
            this.gb_Other.Location = new System.Drawing.Point(43, 76);
            this.gb_Other.Name = "gb_Other";
            this.gb_Other.Size = new System.Drawing.Size(412, 279);
            this.gb_Other.TabIndex = 33;
            this.gb_Other.TabStop = false;
            this.gb_Other.Text = "Others";
            // 
            // btn_ReadOther
            // 
            this.btn_ReadOther.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadOther.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadOther.Location = new System.Drawing.Point(248, 243);
            this.btn_ReadOther.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadOther.Name = "btn_ReadOther";
            this.btn_ReadOther.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadOther.TabIndex = 33;
            this.btn_ReadOther.Text = "Read";
            this.btn_ReadOther.UseVisualStyleBackColor = true;
            this.btn_ReadOther.Click += new System.EventHandler(this.btn_ReadOther_Click);
            // 
            // btn_SetOther
            // 
            this.btn_SetOther.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetOther.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetOther.Location = new System.Drawing.Point(307, 243);
            this.btn_SetOther.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetOther.Name = "btn_SetOther";
            this.btn_SetOther.Size = new System.Drawing.Size(53, 26);
            this.btn_SetOther.TabIndex = 34;
            this.btn_SetOther.Text = "Set";
            this.btn_SetOther.UseVisualStyleBackColor = true;
            this.btn_SetOther.Click += new System.EventHandler(this.btn_SetOther_Click);
            // 
            // pnl_Price
            // 
            this.pnl_Price.Controls.Add(this.pnl_T8);
            this.pnl_Price.Controls.Add(this.pnl_T4);
            this.pnl_Price.Controls.Add(this.pnl_T7);
            this.pnl_Price.Controls.Add(this.pnl_T3);
            this.pnl_Price.Controls.Add(this.pnl_T6);
            this.pnl_Price.Controls.Add(this.pnl_T2);
            this.pnl_Price.Controls.Add(this.pnl_T5);
            this.pnl_Price.Controls.Add(this.pnl_T1);
            this.pnl_Price.Location = new System.Drawing.Point(52, 130);
            this.pnl_Price.Name = "pnl_Price";
            this.pnl_Price.Size = new System.Drawing.Size(307, 109);
            this.pnl_Price.TabIndex = 9;
            // 
            // pnl_T8
            // 
            this.pnl_T8.Controls.Add(this.tb_T8);
            this.pnl_T8.Controls.Add(this.label10);
            this.pnl_T8.Location = new System.Drawing.Point(175, 82);
            this.pnl_T8.Name = "pnl_T8";
            this.pnl_T8.Size = new System.Drawing.Size(129, 27);
            this.pnl_T8.TabIndex = 7;
            this.pnl_T8.Visible = false;
            // 
            // tb_T8
            // 
            this.tb_T8.Location = new System.Drawing.Point(81, 2);
            this.tb_T8.Mask = "990.00";
            this.tb_T8.Name = "tb_T8";
            this.tb_T8.Size = new System.Drawing.Size(45, 22);
            this.tb_T8.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 16);
            this.label10.TabIndex = 8;
            this.label10.Text = "Tariff 8 price";
            // 
            // pnl_T4
            // 
            this.pnl_T4.Controls.Add(this.tb_T4);
            this.pnl_T4.Controls.Add(this.label11);
            this.pnl_T4.Location = new System.Drawing.Point(0, 82);
            this.pnl_T4.Name = "pnl_T4";
            this.pnl_T4.Size = new System.Drawing.Size(129, 27);
            this.pnl_T4.TabIndex = 6;
            this.pnl_T4.Visible = false;
            // 
            // tb_T4
            // 
            this.tb_T4.Location = new System.Drawing.Point(81, 2);
            this.tb_T4.Mask = "990.00";
            this.tb_T4.Name = "tb_T4";
            this.tb_T4.Size = new System.Drawing.Size(45, 22);
            this.tb_T4.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 16);
            this.label11.TabIndex = 8;
            this.label11.Text = "Tariff 4 price";
            // 
            // pnl_T7
            // 
            this.pnl_T7.Controls.Add(this.tb_T7);
            this.pnl_T7.Controls.Add(this.label12);
            this.pnl_T7.Location = new System.Drawing.Point(175, 55);
            this.pnl_T7.Name = "pnl_T7";
            this.pnl_T7.Size = new System.Drawing.Size(129, 27);
            this.pnl_T7.TabIndex = 5;
            this.pnl_T7.Visible = false;
            // 
            // tb_T7
            // 
            this.tb_T7.Location = new System.Drawing.Point(81, 2);
            this.tb_T7.Mask = "990.00";
            this.tb_T7.Name = "tb_T7";
            this.tb_T7.Size = new System.Drawing.Size(45, 22);
            this.tb_T7.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(2, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 16);
            this.label12.TabIndex = 8;
            this.label12.Text = "Tariff 7 price";
            // 
            // pnl_T3
            // 
            this.pnl_T3.Controls.Add(this.tb_T3);
            this.pnl_T3.Controls.Add(this.label13);
            this.pnl_T3.Location = new System.Drawing.Point(0, 55);
            this.pnl_T3.Name = "pnl_T3";
            this.pnl_T3.Size = new System.Drawing.Size(129, 27);
            this.pnl_T3.TabIndex = 4;
            this.pnl_T3.Visible = false;
            // 
            // tb_T3
            // 
            this.tb_T3.Location = new System.Drawing.Point(81, 2);
            this.tb_T3.Mask = "990.00";
            this.tb_T3.Name = "tb_T3";
            this.tb_T3.Size = new System.Drawing.Size(45, 22);
            this.tb_T3.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(2, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 16);
            this.label13.TabIndex = 8;
            this.label13.Text = "Tariff 3 price";
            // 
            // pnl_T6
            // 
            this.pnl_T6.Controls.Add(this.tb_T6);
            this.pnl_T6.Controls.Add(this.label8);
            this.pnl_T6.Location = new System.Drawing.Point(175, 28);
            this.pnl_T6.Name = "pnl_T6";
            this.pnl_T6.Size = new System.Drawing.Size(129, 27);
            this.pnl_T6.TabIndex = 3;
            this.pnl_T6.Visible = false;
            // 
            // tb_T6
            // 
            this.tb_T6.Location = new System.Drawing.Point(81, 2);
            this.tb_T6.Mask = "990.00";
            this.tb_T6.Name = "tb_T6";
            this.tb_T6.Size = new System.Drawing.Size(45, 22);
            this.tb_T6.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 16);
            this.label8.TabIndex = 8;
            this.label8.Text = "Tariff 6 price";
            // 
            // pnl_T2
            // 
            this.pnl_T2.Controls.Add(this.tb_T2);
            this.pnl_T2.Controls.Add(this.label9);
            this.pnl_T2.Location = new System.Drawing.Point(0, 28);
            this.pnl_T2.Name = "pnl_T2";
            this.pnl_T2.Size = new System.Drawing.Size(129, 27);
            this.pnl_T2.TabIndex = 2;
            this.pnl_T2.Visible = false;
            // 
            // tb_T2
            // 
            this.tb_T2.Location = new System.Drawing.Point(81, 2);
            this.tb_T2.Mask = "990.00";
            this.tb_T2.Name = "tb_T2";
            this.tb_T2.Size = new System.Drawing.Size(45, 22);
            this.tb_T2.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 16);
            this.label9.TabIndex = 8;
            this.label9.Text = "Tariff 2 price";
            // 
            // pnl_T5
            // 
            this.pnl_T5.Controls.Add(this.tb_T5);
            this.pnl_T5.Controls.Add(this.label7);
            this.pnl_T5.Location = new System.Drawing.Point(175, 1);
            this.pnl_T5.Name = "pnl_T5";
            this.pnl_T5.Size = new System.Drawing.Size(129, 27);
            this.pnl_T5.TabIndex = 1;
            this.pnl_T5.Visible = false;
            // 
            // tb_T5
            // 
            this.tb_T5.Location = new System.Drawing.Point(81, 2);
            this.tb_T5.Mask = "990.00";
            this.tb_T5.Name = "tb_T5";
            this.tb_T5.Size = new System.Drawing.Size(45, 22);
            this.tb_T5.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 16);
            this.label7.TabIndex = 8;
            this.label7.Text = "Tariff 5 price";
            // 
            // pnl_T1
            // 
            this.pnl_T1.Controls.Add(this.tb_T1);
            this.pnl_T1.Controls.Add(this.label6);
            this.pnl_T1.Location = new System.Drawing.Point(0, 1);
            this.pnl_T1.Name = "pnl_T1";
            this.pnl_T1.Size = new System.Drawing.Size(129, 27);
            this.pnl_T1.TabIndex = 0;
            // 
            // tb_T1
            // 
            this.tb_T1.Location = new System.Drawing.Point(81, 2);
            this.tb_T1.Mask = "990.00";
            this.tb_T1.Name = "tb_T1";
            this.tb_T1.Size = new System.Drawing.Size(45, 22);
            this.tb_T1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "Tariff 1 price";
            // 
            // ud_TariffNum
            // 
            this.ud_TariffNum.Location = new System.Drawing.Point(168, 101);
            this.ud_TariffNum.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.ud_TariffNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ud_TariffNum.Name = "ud_TariffNum";
            this.ud_TariffNum.Size = new System.Drawing.Size(60, 22);
            this.ud_TariffNum.TabIndex = 8;
            this.ud_TariffNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ud_TariffNum.ValueChanged += new System.EventHandler(this.ud_TariffNum_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(55, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Tariff num";
            // 
            // tb_CO2
            // 
            this.tb_CO2.Location = new System.Drawing.Point(168, 65);
            this.tb_CO2.Mask = "0.000";
            this.tb_CO2.Name = "tb_CO2";
            this.tb_CO2.Size = new System.Drawing.Size(60, 22);
            this.tb_CO2.TabIndex = 6;
            // 
            // lab_CO2
            // 
            this.lab_CO2.AutoSize = true;
            this.lab_CO2.Location = new System.Drawing.Point(55, 68);
            this.lab_CO2.Name = "lab_CO2";
            this.lab_CO2.Size = new System.Drawing.Size(84, 16);
            this.lab_CO2.TabIndex = 5;
            this.lab_CO2.Text = "CO2 quotiety";
            // 
            // dtp_End
            // 
            this.dtp_End.CustomFormat = "HH:mm";
            this.dtp_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_End.Location = new System.Drawing.Point(277, 29);
            this.dtp_End.Name = "dtp_End";
            this.dtp_End.ShowUpDown = true;
            this.dtp_End.Size = new System.Drawing.Size(61, 22);
            this.dtp_End.TabIndex = 4;
            this.dtp_End.Value = new System.DateTime(2013, 3, 20, 23, 59, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(277, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "End";
            // 
            // dtp_Start
            // 
            this.dtp_Start.CustomFormat = "HH:mm";
            this.dtp_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Start.Location = new System.Drawing.Point(168, 29);
            this.dtp_Start.Name = "dtp_Start";
            this.dtp_Start.ShowUpDown = true;
            this.dtp_Start.Size = new System.Drawing.Size(61, 22);
            this.dtp_Start.TabIndex = 2;
            this.dtp_Start.Value = new System.DateTime(2013, 3, 20, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Start";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "No buzzer time";
            // 
            // btn_ReadLowCreditWarning
            // 
            this.btn_ReadLowCreditWarning.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadLowCreditWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadLowCreditWarning.Location = new System.Drawing.Point(333, 35);
            this.btn_ReadLowCreditWarning.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadLowCreditWarning.Name = "btn_ReadLowCreditWarning";
            this.btn_ReadLowCreditWarning.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadLowCreditWarning.TabIndex = 31;
            this.btn_ReadLowCreditWarning.Text = "Read";
            this.btn_ReadLowCreditWarning.UseVisualStyleBackColor = true;
            this.btn_ReadLowCreditWarning.Click += new System.EventHandler(this.btn_ReadLowCreditWarning_Click);
            // 
            // btn_SetLowCreditWarning
            // 
            this.btn_SetLowCreditWarning.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetLowCreditWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetLowCreditWarning.Location = new System.Drawing.Point(395, 35);
            this.btn_SetLowCreditWarning.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetLowCreditWarning.Name = "btn_SetLowCreditWarning";
            this.btn_SetLowCreditWarning.Size = new System.Drawing.Size(53, 26);
            this.btn_SetLowCreditWarning.TabIndex = 32;
            this.btn_SetLowCreditWarning.Text = "Set";
            this.btn_SetLowCreditWarning.UseVisualStyleBackColor = true;
            this.btn_SetLowCreditWarning.Click += new System.EventHandler(this.btn_SetLowCreditWarning_Click);
            // 
            // ck_LowCreditWarning
            // 
            this.ck_LowCreditWarning.AutoSize = true;
            this.ck_LowCreditWarning.Location = new System.Drawing.Point(43, 35);
            this.ck_LowCreditWarning.Name = "ck_LowCreditWarning";
            this.ck_LowCreditWarning.Size = new System.Drawing.Size(134, 20);
            this.ck_LowCreditWarning.TabIndex = 1;
            this.ck_LowCreditWarning.Text = "Low credit warning";
            this.ck_LowCreditWarning.UseVisualStyleBackColor = true;
            // 
            // TunaMeterSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TunaMeterSettingForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_MeterSettings.ResumeLayout(false);
            this.gb_MeterSettings.PerformLayout();
            this.gb_Other.ResumeLayout(false);
            this.gb_Other.PerformLayout();
            this.pnl_Price.ResumeLayout(false);
            this.pnl_T8.ResumeLayout(false);
            this.pnl_T8.PerformLayout();
            this.pnl_T4.ResumeLayout(false);
            this.pnl_T4.PerformLayout();
            this.pnl_T7.ResumeLayout(false);
            this.pnl_T7.PerformLayout();
            this.pnl_T3.ResumeLayout(false);
            this.pnl_T3.PerformLayout();
            this.pnl_T6.ResumeLayout(false);
            this.pnl_T6.PerformLayout();
            this.pnl_T2.ResumeLayout(false);
            this.pnl_T2.PerformLayout();
            this.pnl_T5.ResumeLayout(false);
            this.pnl_T5.PerformLayout();
            this.pnl_T1.ResumeLayout(false);
            this.pnl_T1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_TariffNum)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
