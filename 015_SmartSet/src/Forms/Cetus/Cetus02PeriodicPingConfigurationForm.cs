/*
 * Edits a five-field periodic ping setting on a meter over DLMS, using a Windows form and a data
 * class. The form's Read button fills the text boxes from
 * Cetus02PeriodicPingConfigurationClass.Read, which parses an XML Structure reply. Set checks the
 * boxes, converts them into the class's public fields, and then
 * Cetus02PeriodicPingConfigurationClass.Set builds the matching XML Structure and sends it. When
 * the class's IsShowSaveToBinFile is true, Set first opens a menu offering either a meter write or
 * a save to a bin file. The save sets a DLMS flag and passes the returned set PDU value to
 * BinFileClass. The form and the class share state through the class's fields, so those fields
 * must be filled before Set runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using BLL;
using System.Xml;

namespace SmartSet.Forms.Cetus
{
	/// <summary>
	/// Form for the ping settings; its handlers rely on the dlmsOper and myClass passed to the
	/// two-argument constructor.
	/// </summary>
	public class Cetus02PeriodicPingConfigurationForm : BasicForm
	{
		/// <summary>
		/// Connection passed to every Read and Set call on myClass.
		/// </summary>
		private DLMSOperator dlmsOper = null;
		/// <summary>
		/// Carries the five values between the text boxes and the meter; its IsShowSaveToBinFile
		/// decides whether Set shows the option menu.
		/// </summary>
		private Cetus02PeriodicPingConfigurationClass myClass = null;
		/// <summary>
		/// Leaves dlmsOper and myClass null and builds no option menu.
		/// </summary>
		public Cetus02PeriodicPingConfigurationForm()
		{
			InitializeComponent();
		}
		public Cetus02PeriodicPingConfigurationForm(DLMSOperator DlmsOper, Cetus02PeriodicPingConfigurationClass _class)
		{
			InitializeComponent();
			this.dlmsOper = DlmsOper;
			myClass = _class;
            // Runs after myClass is stored, because InitSetOption reads
            // myClass.IsShowSaveToBinFile.
            this.InitSetOption();
		}

		/// <summary>
		/// Clears the boxes first, so a failed read leaves them empty instead of showing stale
		/// values; Read either returns true or throws, so its failures arrive through the catch
		/// with the exception message.
		/// </summary>
		private void btn_read_Click(object sender, System.EventArgs e)
		{
            // Global.Start and Global.End bracket the operation on the clicked button; End sits in
            // finally so it runs even after an exception.
            Global.Start((Button)sender, this);
			try
			{
				txtPingDestination.Clear();
				txtPingTimer.Clear();
				txtNum_pings.Clear();
				txtMultiplication_factor.Clear();
				txtNumber_of_retries.Clear();

				if(myClass.Read(dlmsOper))
				{
					txtPingDestination.Text = myClass.Ping_Destination.ToString();
					txtPingTimer.Text = myClass.Ping_Timer.ToString();
					txtNum_pings.Text = myClass.Num_pings.ToString();
					txtMultiplication_factor.Text = myClass.Multiplication_factor.ToString();
					txtNumber_of_retries.Text = myClass.Number_of_retries.ToString();
					
					this.ShowStatusText(Const.S_Read + gbPeriodicPingConfiguration.Text + " "+Const.S_Succ, en_state.en_normal);
				}
				else
				{
					this.ShowStatusText(Const.S_Read + gbPeriodicPingConfiguration.Text + " "+Const.S_Fail, en_state.en_error);
				}
			}
			catch(Exception ex)
			{
				this.ShowStatusText(Const.S_Read + gbPeriodicPingConfiguration.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
			}
            finally
            {
                Global.End((Button)sender, this);
            }

		}

        /// <summary>
        /// Closing is left to whatever is attached to onDelagateClose; with nothing attached, the
        /// click does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

		/// <summary>
		/// Checks the boxes in screen order and stops at the first empty one, focusing it; the
		/// destination accepts any non-empty text, and other bad numeric text is left to the
		/// conversions below.
		/// </summary>
		private void btn_Set_Click(object sender, System.EventArgs e)
		{
			if(this.txtPingDestination.Text == "")
			{
				this.ShowStatusText(this.labPingDestination.Text + " is null!", en_state.en_warning);
				this.txtPingDestination.Focus();
				return;
			}
			if(this.txtPingTimer.Text == "")
			{
				this.ShowStatusText(this.labPingTimer.Text + " is null!", en_state.en_warning);
				this.txtPingTimer.Focus();
				return;
			}
			if(this.txtNum_pings.Text == "")
			{
				this.ShowStatusText(this.labNum_pings.Text + " is null!", en_state.en_warning);
				this.txtNum_pings.Focus();
				return;
			}
			if(this.txtMultiplication_factor.Text == "")
			{
				this.ShowStatusText(this.labMultiplication_factor.Text + " is null!", en_state.en_warning);
				this.txtMultiplication_factor.Focus();
				return;
			}
			if(this.txtNumber_of_retries.Text == "")
			{
				this.ShowStatusText(this.labNumber_of_retries.Text + " is null!", en_state.en_warning);
				this.txtNumber_of_retries.Focus();
				return;
			}			
			// Each Convert.ToUInt16 throws on non-digits or on values above 65535. That exception
			// is caught here and reported in the status text. Only the timer box filters
			// keystrokes.
			try
			{
				this.myClass.Ping_Destination = this.txtPingDestination.Text;
				this.myClass.Ping_Timer = Convert.ToUInt16(this.txtPingTimer.Text);
				this.myClass.Num_pings = Convert.ToUInt16(this.txtNum_pings.Text);
				this.myClass.Multiplication_factor = Convert.ToUInt16(this.txtMultiplication_factor.Text);
				this.myClass.Number_of_retries = Convert.ToUInt16(this.txtNumber_of_retries.Text);
			}
			catch(Exception ex)
			{
				this.ShowStatusText(Const.S_Set + gbPeriodicPingConfiguration.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
				return;
			}
			
			// With the option menu enabled, the write waits for the user's menu choice; otherwise
			// it goes straight to Set.
			if(this.myClass.IsShowSaveToBinFile)
            {
                // Opens the menu at the button's right edge, 5 pixels below its top, in the
                // button's own coordinates.
                this.cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                this.Set();
            }
		}

        /// <summary>
        /// Used by both the direct path and the Set to Meter menu item; calls myClass.Set without
        /// the bin-file argument, so IsJustReturnSetPdu is set false before sending.
        /// </summary>
        private void Set()
        {
            Global.Start(this.btn_Set, this);
            try
            {
                if (this.myClass.Set(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + gbPeriodicPingConfiguration.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + gbPeriodicPingConfiguration.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(Const.S_Set + gbPeriodicPingConfiguration.Text+" " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
        /// <summary>
        /// Hands keystroke filtering to Global.CheckNumber.
        /// </summary>
        private void txStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        #region Set Option

        /// <summary>
        /// These exist on every form, but the menu gets items, sizes and click handlers only when
        /// InitSetOption finds IsShowSaveToBinFile true.
        /// </summary>
        private ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();
        private System.Windows.Forms.ContextMenuStrip cmsSetOption = new System.Windows.Forms.ContextMenuStrip();
        
        private void InitSetOption()
        {
            if (this.myClass.IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetOption_SetToMeter,
                this.tsSetOption_SaveToBinFile});
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);

                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);

                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }
        }
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            this.Set();
        }

        /// <summary>
        /// Returns at once when btn_Set is hidden, which the Load handler decides from showType;
        /// the button is disabled and the wait cursor shown during the call, and both are restored
        /// in finally.
        /// </summary>
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            if (this.btn_Set.Visible == false)
            {
                return;
            }
            this.btn_Set.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.ReturnSetPdu();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.btn_Set.Enabled = true;
            }
        }

        /// <summary>
        /// Runs myClass.Set with the bin-file argument set; on a false result it adds the DLMS
        /// layer's ErrorMessage to the status text, which the plain Set path does not show.
        /// </summary>
        private void ReturnSetPdu()
        {
            Global.Start(this.btn_Set, this);
            try
            {
                if (this.myClass.Set(this.dlmsOper, true))
                {
                    this.ShowStatusText(Const.S_SaveToBinFile + this.gbPeriodicPingConfiguration.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_SaveToBinFile + this.gbPeriodicPingConfiguration.Text + " "
                        + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(Const.S_SaveToBinFile + this.gbPeriodicPingConfiguration.Text+" " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
        #endregion
        /// <summary>
        /// The DesignMode guard keeps the showType check from running in the designer; btn_Set
        /// stays visible only for ST_All or ST_Set, and that visibility also gates the save-to-bin
        /// path.
        /// </summary>
        private void Cetus02PeriodicPingConfigurationForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.btn_Set.Visible = showType == EN_ShowType.ST_All || showType == EN_ShowType.ST_Set;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbPeriodicPingConfiguration;
        private System.Windows.Forms.TextBox txtPingDestination;
        private System.Windows.Forms.Label labPingDestination;
        private System.Windows.Forms.TextBox txtPingTimer;
        private System.Windows.Forms.Label labPingTimer;
        private System.Windows.Forms.TextBox txtNumber_of_retries;
        private System.Windows.Forms.Label labNumber_of_retries;
        private System.Windows.Forms.TextBox txtMultiplication_factor;
        private System.Windows.Forms.Label labMultiplication_factor;
        private System.Windows.Forms.TextBox txtNum_pings;
        private System.Windows.Forms.Label labNum_pings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the Read, Set, Exit, timer KeyPress and Load
        /// handlers; SuspendLayout and ResumeLayout batch the layout work.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbPeriodicPingConfiguration = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNumber_of_retries = new System.Windows.Forms.TextBox();
            this.labNumber_of_retries = new System.Windows.Forms.Label();
            this.txtMultiplication_factor = new System.Windows.Forms.TextBox();
            this.labMultiplication_factor = new System.Windows.Forms.Label();
            this.txtNum_pings = new System.Windows.Forms.TextBox();
            this.labNum_pings = new System.Windows.Forms.Label();
            this.txtPingTimer = new System.Windows.Forms.TextBox();
            this.labPingTimer = new System.Windows.Forms.Label();
            this.txtPingDestination = new System.Windows.Forms.TextBox();
            this.labPingDestination = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbPeriodicPingConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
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
            this.btn_read.Location = new System.Drawing.Point(272, 3);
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
            this.btn_Set.Location = new System.Drawing.Point(396, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbPeriodicPingConfiguration
            // 
            this.gbPeriodicPingConfiguration.Controls.Add(this.label3);
            this.gbPeriodicPingConfiguration.Controls.Add(this.label4);
            this.gbPeriodicPingConfiguration.Controls.Add(this.label2);
            this.gbPeriodicPingConfiguration.Controls.Add(this.label1);
            this.gbPeriodicPingConfiguration.Controls.Add(this.txtNumber_of_retries);
            this.gbPeriodicPingConfiguration.Controls.Add(this.labNumber_of_retries);
            this.gbPeriodicPingConfiguration.Controls.Add(this.txtMultiplication_factor);
            this.gbPeriodicPingConfiguration.Controls.Add(this.labMultiplication_factor);
            this.gbPeriodicPingConfiguration.Controls.Add(this.txtNum_pings);
            this.gbPeriodicPingConfiguration.Controls.Add(this.labNum_pings);
            this.gbPeriodicPingConfiguration.Controls.Add(this.txtPingTimer);
            this.gbPeriodicPingConfiguration.Controls.Add(this.labPingTimer);
            this.gbPeriodicPingConfiguration.Controls.Add(this.txtPingDestination);
            this.gbPeriodicPingConfiguration.Controls.Add(this.labPingDestination);
            this.gbPeriodicPingConfiguration.Location = new System.Drawing.Point(30, 94);
            this.gbPeriodicPingConfiguration.Name = "gbPeriodicPingConfiguration";
            this.gbPeriodicPingConfiguration.Size = new System.Drawing.Size(602, 259);
            this.gbPeriodicPingConfiguration.TabIndex = 6;
            this.gbPeriodicPingConfiguration.TabStop = false;
            this.gbPeriodicPingConfiguration.Text = "Periodic Ping Configuration";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(421, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 16);
            this.label3.TabIndex = 21;
            this.label3.Text = "(range 1-100)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(421, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 20;
            this.label4.Text = "(range 1-100)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(421, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 16);
            this.label2.TabIndex = 19;
            this.label2.Text = "(range 1-100)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(421, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "(Unit:minutes)";
            // 
            // txtNumber_of_retries
            // 
            this.txtNumber_of_retries.Location = new System.Drawing.Point(228, 199);
            this.txtNumber_of_retries.Name = "txtNumber_of_retries";
            this.txtNumber_of_retries.Size = new System.Drawing.Size(187, 22);
            this.txtNumber_of_retries.TabIndex = 17;
            // 
            // labNumber_of_retries
            // 
            this.labNumber_of_retries.Location = new System.Drawing.Point(6, 202);
            this.labNumber_of_retries.Name = "labNumber_of_retries";
            this.labNumber_of_retries.Size = new System.Drawing.Size(216, 16);
            this.labNumber_of_retries.TabIndex = 16;
            this.labNumber_of_retries.Text = "Number_of_retries:";
            this.labNumber_of_retries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMultiplication_factor
            // 
            this.txtMultiplication_factor.Location = new System.Drawing.Point(228, 159);
            this.txtMultiplication_factor.Name = "txtMultiplication_factor";
            this.txtMultiplication_factor.Size = new System.Drawing.Size(187, 22);
            this.txtMultiplication_factor.TabIndex = 15;
            // 
            // labMultiplication_factor
            // 
            this.labMultiplication_factor.Location = new System.Drawing.Point(6, 162);
            this.labMultiplication_factor.Name = "labMultiplication_factor";
            this.labMultiplication_factor.Size = new System.Drawing.Size(216, 16);
            this.labMultiplication_factor.TabIndex = 14;
            this.labMultiplication_factor.Text = "Multiplication_factor:";
            this.labMultiplication_factor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNum_pings
            // 
            this.txtNum_pings.Location = new System.Drawing.Point(228, 119);
            this.txtNum_pings.Name = "txtNum_pings";
            this.txtNum_pings.Size = new System.Drawing.Size(187, 22);
            this.txtNum_pings.TabIndex = 13;
            // 
            // labNum_pings
            // 
            this.labNum_pings.Location = new System.Drawing.Point(6, 122);
            this.labNum_pings.Name = "labNum_pings";
            this.labNum_pings.Size = new System.Drawing.Size(216, 16);
            this.labNum_pings.TabIndex = 12;
            this.labNum_pings.Text = "Num-pings:";
            this.labNum_pings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPingTimer
            // 
            this.txtPingTimer.Location = new System.Drawing.Point(228, 79);
            this.txtPingTimer.Name = "txtPingTimer";
            this.txtPingTimer.Size = new System.Drawing.Size(187, 22);
            this.txtPingTimer.TabIndex = 11;
            this.txtPingTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // labPingTimer
            // 
            this.labPingTimer.Location = new System.Drawing.Point(6, 82);
            this.labPingTimer.Name = "labPingTimer";
            this.labPingTimer.Size = new System.Drawing.Size(216, 16);
            this.labPingTimer.TabIndex = 10;
            this.labPingTimer.Text = "Ping Timer:";
            this.labPingTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPingDestination
            // 
            this.txtPingDestination.Location = new System.Drawing.Point(228, 39);
            this.txtPingDestination.Name = "txtPingDestination";
            this.txtPingDestination.Size = new System.Drawing.Size(187, 22);
            this.txtPingDestination.TabIndex = 9;
            // 
            // labPingDestination
            // 
            this.labPingDestination.Location = new System.Drawing.Point(6, 42);
            this.labPingDestination.Name = "labPingDestination";
            this.labPingDestination.Size = new System.Drawing.Size(216, 16);
            this.labPingDestination.TabIndex = 8;
            this.labPingDestination.Text = "Ping Destination:";
            this.labPingDestination.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cetus02PeriodicPingConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbPeriodicPingConfiguration);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02PeriodicPingConfigurationForm";
            this.Text = "Periodic Ping Configuration";
            this.Load += new System.EventHandler(this.Cetus02PeriodicPingConfigurationForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbPeriodicPingConfiguration.ResumeLayout(false);
            this.gbPeriodicPingConfiguration.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
	}


	/// <summary>
	/// Holds the periodic ping values and converts them to and from the XML used by Global's DLMS
	/// helpers, addressed by oBis, Classid and AttrIndex.
	/// </summary>
	public class Cetus02PeriodicPingConfigurationClass : BaseClass
	{
		private MeterClass meterClass = null;
		private UInt16 Classid  = 1;
		private Byte AttrIndex = 2;    // for Periodic Ping Configuration
        public String Ping_Destination;
        public UInt16 Ping_Timer;
        public UInt16 Num_pings;
        public UInt16 Multiplication_factor;
        public UInt16 Number_of_retries;
	
		/// <summary>
		/// Assigns Classid and AttrIndex the same values as their initializers; the parameterless
		/// constructor relies on the initializers alone.
		/// </summary>
		public Cetus02PeriodicPingConfigurationClass(MeterClass meter, string obis)
		{
			meterClass = meter;
			oBis = obis;
			Classid = 1;
			AttrIndex = 2;
		}
        public Cetus02PeriodicPingConfigurationClass()
        {
        }
		/// <summary>
		/// Takes the first node of the reply, whose Qty attribute is parsed as hex and must be 5;
		/// the children are then read in order as an octet string followed by four 16-bit hex
		/// values. Any other count throws, so the method returns true or throws and never returns
		/// false.
		/// </summary>
		public bool Read(DLMSOperator dlmsOper)
		{
			bool ret = true;

			try
			{
				XmlNode node = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
				if(Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 5)
				{
					XmlNode childnode = node.FirstChild;
					Ping_Destination = Global.OctetStringToString(childnode.Attributes["Value"].Value);
					childnode = childnode.NextSibling;
					// Hex parse, so a Value of "001E" gives 30; a value beyond FFFF throws
					// OverflowException.
					Ping_Timer = Convert.ToUInt16(childnode.Attributes["Value"].Value, 16);
					childnode = childnode.NextSibling;
					Num_pings = Convert.ToUInt16(childnode.Attributes["Value"].Value, 16);
					childnode = childnode.NextSibling;
					Multiplication_factor = Convert.ToUInt16(childnode.Attributes["Value"].Value, 16);
					childnode = childnode.NextSibling;
					Number_of_retries = Convert.ToUInt16(childnode.Attributes["Value"].Value, 16);
				}
				else
				{
					throw new Exception("GetResponse Data error.");
				}
			}
			catch(Exception ex)
			{
				ret = false;
				throw ex;
			}

			return ret;
		}

		/// <summary>
		/// Builds a Structure with Qty "0005" and the five children in the order Read expects, so
		/// values written here read back the same way.
		/// </summary>
		public bool Set(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
		{
			bool ret = false;
			try
			{
				XmlDocument doc = new XmlDocument();
				XmlElement element, itemelement;

                element = doc.CreateElement("Structure");
                element.SetAttribute("Qty", "0005");
                itemelement = doc.CreateElement("OctetString");
                itemelement.SetAttribute("Value", Global.StringToOctetString(this.Ping_Destination));
                element.AppendChild(itemelement);
                itemelement = doc.CreateElement("LongUnsigned");
                // X4 writes four uppercase hex digits: for example, Ping_Timer 30 becomes "001E"
                // and 65535 becomes "FFFF".
                itemelement.SetAttribute("Value", this.Ping_Timer.ToString("X4"));
                element.AppendChild(itemelement);
                itemelement = doc.CreateElement("LongUnsigned");
                itemelement.SetAttribute("Value", this.Num_pings.ToString("X4"));
                element.AppendChild(itemelement);
                itemelement = doc.CreateElement("LongUnsigned");
                itemelement.SetAttribute("Value", this.Multiplication_factor.ToString("X4"));
                element.AppendChild(itemelement);
                itemelement = doc.CreateElement("LongUnsigned");
                itemelement.SetAttribute("Value", this.Number_of_retries.ToString("X4"));
                element.AppendChild(itemelement);

                // True only when the class allows bin files and the caller asked for one; the
                // non-short-circuit & evaluates both bool operands.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = this.IsShowSaveToBinFile & IsDoSaveToBinFile;
				// A false result from the send leaves ret false, which the form reports as a
				// failure; exceptions go on to the form's catch.
				if(Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, Classid, AttrIndex, element))
				{
                    if (this.IsShowSaveToBinFile & IsDoSaveToBinFile)
                    {
                        // In the bin-file case, after a successful call, the value collected in
                        // JustReturnSetPduValue goes to the bin file and the flag is then cleared.
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }
                    ret = true;
				}
			}
			catch(Exception ex)
			{
                throw ex;
			}

			return ret;
		}
	}
}
