/*
 * Reads and writes a meter's load-control settings and reads or operates its relay through a DLMS
 * operator, on two tab pages. Button handlers wrap each operation in Global.Start/Global.End and
 * turn any exception into a status message. Load-control values travel as one string in
 * loadControlClass.LoadControlConfig: reading parses it into the spinners, and setting rebuilds it
 * from them first. The relay tab points the shared classDisconnect object at its OBIS code before
 * every read or method call. Both collaborators come only from the two-argument constructor.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
	public class TunaLoadControlForm : TabPageForm
	{

		System.ComponentModel.IContainer components=null;
		/// <summary>
		/// Null when the parameterless constructor is used; the relay methods check it and report
		/// "Not find dlms object."
		/// </summary>
		protected BLL.DLMSOperator dlmsOper;
		/// <summary>
		/// Null-checked by every load-control method, which then do nothing at all.
		/// </summary>
		protected LoadControlClass loadControlClass=null;
		GroupBox gb_LoadControl;
		Label lab_OverCurrentThreshold;
		protected NumericUpDown ud_OverCurrentThreshold;
		protected NumericUpDown ud_OverCurrentStartDetectContinueTime;
		Label lab_OverCurrentStartDetectContinueTime;
		protected NumericUpDown ud_OverCurrentEndDetectContinueTime;
		Label lab_OverCurrentEndDetectContinueTime;
		protected NumericUpDown ud_OverVoltageEndDetectContinueTime;
		Label lab_OverVoltageEndDetectContinueTime;
		protected NumericUpDown ud_OverVoltageStartDetectContinueTime;
		Label lab_OverVoltageStartDetectContinueTime;
		protected NumericUpDown ud_OverVoltageThreshold;
		Label lab_OverVoltageThreshold;
		protected NumericUpDown ud_DemandControlThreshold;
		Label label1;
		private TabPage tab_RelayControl;
		protected GroupBox groupBox1;
		protected RadioButton rb_discMethod;
		protected Button btn_exec;
		protected RadioButton rb_connMethod;
		private GroupBox groupBox8;
		protected RadioButton rb_outputclose;
		protected RadioButton rb_outputopen;
		protected Button btn_readoutput;
		private Label label2;
		private Label lab_Status;

		public TunaLoadControlForm()
		{
			InitializeComponent();
		}

		public TunaLoadControlForm(LoadControlClass loadControl,BLL.DLMSOperator dlms)
		{
			InitializeComponent();
			loadControlClass = loadControl;
			dlmsOper = dlms;	
		}

		private void btn_read_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender,this);
			// The catch sends the exception text to the status line, and the finally runs
			// Global.End even when the read throws.
			try
			{
				ReadLoadControl();
			}
			catch(Exception ex)
			{
				ShowStatusText(ex.Message,en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender,this);
			}
		}

		private void ReadLoadControl()
		{
			if(loadControlClass!=null)
			{
				if(loadControlClass.ReadLoadControlConfig(dlmsOper))
				{
					ShowLoadControl();
					ShowStatusText(Const.S_Read+this.gb_LoadControl.Text+" "+Const.S_Succ);
				}
				else
					ShowStatusText(Const.S_Read+this.gb_LoadControl.Text+" "+Const.S_Fail+":"+dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
			}
		}

		/// <summary>
		/// If the control cannot hold a parsed value, assigning Value throws
		/// ArgumentOutOfRangeException, which btn_read_Click reports as an error.
		/// </summary>
		private void ShowLoadControl()
		{
			if(loadControlClass!=null)
			{
				// The configuration is turned into a string, passed through
				// Global.ReBackSeparatorValues and split on ';' into hex byte fields.
				string s = Global.ReBackSeparatorValues(System.Convert.ToString(loadControlClass.LoadControlConfig));
				string[] sa = s.Split(';');
				// At least eleven fields are needed. With fewer, the spinners keep their old
				// values and the read is still reported as a success.
				if(sa.Length>10)
				{
					ud_OverCurrentThreshold.Value=System.Convert.ToByte(sa[0],16);
					// Two-byte times are stored with the low byte first, for example sa[1]="B4"
					// and sa[2]="00" give 0*256+180 = 180 seconds.
					ud_OverCurrentStartDetectContinueTime.Value=System.Convert.ToByte(sa[2],16)*256+System.Convert.ToByte(sa[1],16);
					ud_OverCurrentEndDetectContinueTime.Value=System.Convert.ToByte(sa[4],16)*256+System.Convert.ToByte(sa[3],16);
					ud_OverVoltageThreshold.Value=System.Convert.ToByte(sa[5],16);
					ud_OverVoltageStartDetectContinueTime.Value=System.Convert.ToByte(sa[7],16)*256+System.Convert.ToByte(sa[6],16);
					ud_OverVoltageEndDetectContinueTime.Value=System.Convert.ToByte(sa[9],16)*256+System.Convert.ToByte(sa[8],16);
                    ud_DemandControlThreshold.Value = System.Convert.ToByte(sa[10], 16);
				}
			}
		}

		private void btn_Set_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender,this);
			try
			{
				SetLoadControl();
			}
			catch(Exception ex)
			{
				ShowStatusText(ex.Message,en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender,this);
			}
		}

		private void SetLoadControl()
		{
			if(loadControlClass!=null)
			{
				// Must run before the write, because SetLoadControlConfig sends whatever string
				// LoadControlConfig holds.
				FillLoadControl();
				if(loadControlClass.SetLoadControlConfig(dlmsOper))
				{
					ShowStatusText(Const.S_Set+gb_LoadControl.Text+" "+Const.S_Succ);
				}
				else
					ShowStatusText(Const.S_Set+gb_LoadControl.Text+" "+Const.S_Fail+":"+dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
			}
		}

		private void FillLoadControl()
		{
			if(loadControlClass!=null)
			{
				// Appends fields in the same order that ShowLoadControl reads them, with no
				// separators. The spinner limits (at most 150 for thresholds, 65535 for times)
				// keep the Byte and UInt16 conversions in range.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append(System.Convert.ToByte(this.ud_OverCurrentThreshold.Value).ToString("X2"));
				sb.Append(Global.LowPostionAtHeader(System.Convert.ToUInt16(ud_OverCurrentStartDetectContinueTime.Value)));
				sb.Append(Global.LowPostionAtHeader(System.Convert.ToUInt16(ud_OverCurrentEndDetectContinueTime.Value)));


				sb.Append(System.Convert.ToByte(ud_OverVoltageThreshold.Value).ToString("X2"));
				sb.Append(Global.LowPostionAtHeader(System.Convert.ToUInt16(ud_OverVoltageStartDetectContinueTime.Value)));
				sb.Append(Global.LowPostionAtHeader(System.Convert.ToUInt16(ud_OverVoltageEndDetectContinueTime.Value)));
                sb.Append(System.Convert.ToByte(ud_DemandControlThreshold.Value).ToString("X2"));
				loadControlClass.LoadControlConfig = sb.ToString();
			}
		}

		private void btn_readoutput_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender,this);
			try
			{
				ReadOutput();
			}
			catch(Exception ex)
			{
				ShowStatusText(ex.Message,en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender,this);
			}
		}

		private void ReadOutput()
		{
			if(dlmsOper!=null)
			{
				// classDisconnect is shared with ExecMethod, so its OBIS code and attribute are
				// reassigned before each Get.
				dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
				dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 0x02;
				if(dlmsOper.GetClassDLMS.classDisconnect.Get())
				{
					ShowOutputState();
					ShowStatusText("Read output state "+Const.S_Succ);
				}
				else
					ShowStatusText("Read output state failed:"+dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
			}
			else
				ShowStatusText("Not find dlms object.");
		}

		private void ShowOutputState()
		{
			if(dlmsOper!=null)
			{
				// True is shown as "Disconnected" and false as "Connected". The hidden radio
				// buttons rb_outputclose and rb_outputopen are never updated.
				bool b = dlmsOper.GetClassDLMS.classDisconnect.OutputState;
				lab_Status.Text = b?"Disconnected":"Connected";
			}
		}

		private void btn_exec_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender,this);
			try
			{
				ExecMethod();
			}
			catch(Exception ex)
			{
				ShowStatusText(ex.Message,en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender,this);
			}
		}

		private void ExecMethod()
		{
			if(dlmsOper!=null)
			{
				dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
				// rb_connMethod starts checked. If neither button were checked, nothing would be
				// sent and no status would be shown.
				if(this.rb_connMethod.Checked)
				{
					if(dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect())
					{
						ShowStatusText("Send "+rb_connMethod.Text+" command OK");
					}
					else
						ShowStatusText("Send "+rb_connMethod.Text+" command failed:"+dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
				}
				else if(this.rb_discMethod.Checked)
				{
					// Disconnect passes 0 while reconnect takes no argument. The radio buttons'
					// Tag values are not read here.
					if(dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0))
					{
						ShowStatusText("Send "+rb_discMethod.Text+" command OK");
					}
					else
						ShowStatusText("Send "+rb_discMethod.Text+" command failed:"+dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
				}
			}
			else
				ShowStatusText("Not find dlms object.");
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Read and Set act only on the load-control page, so they are hidden while the relay
			// tab is selected.
			btn_read.Visible=tabControl1.SelectedTab==tabPage1;
			btn_Set.Visible=tabControl1.SelectedTab==tabPage1;
		}

		private void TunaLoadControlForm_Load(object sender, System.EventArgs e)
		{
			// In the designer the handler returns at once; at run time it has nothing further to
			// do.
			if(this.DesignMode)
				return;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is never assigned in InitializeComponent, so this branch is skipped
				// unless something else sets it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gb_LoadControl = new System.Windows.Forms.GroupBox();
            this.ud_DemandControlThreshold = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.ud_OverVoltageEndDetectContinueTime = new System.Windows.Forms.NumericUpDown();
            this.lab_OverVoltageEndDetectContinueTime = new System.Windows.Forms.Label();
            this.ud_OverVoltageStartDetectContinueTime = new System.Windows.Forms.NumericUpDown();
            this.lab_OverVoltageStartDetectContinueTime = new System.Windows.Forms.Label();
            this.ud_OverVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_OverVoltageThreshold = new System.Windows.Forms.Label();
            this.ud_OverCurrentEndDetectContinueTime = new System.Windows.Forms.NumericUpDown();
            this.lab_OverCurrentEndDetectContinueTime = new System.Windows.Forms.Label();
            this.ud_OverCurrentStartDetectContinueTime = new System.Windows.Forms.NumericUpDown();
            this.lab_OverCurrentStartDetectContinueTime = new System.Windows.Forms.Label();
            this.ud_OverCurrentThreshold = new System.Windows.Forms.NumericUpDown();
            this.lab_OverCurrentThreshold = new System.Windows.Forms.Label();
            this.tab_RelayControl = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_discMethod = new System.Windows.Forms.RadioButton();
            this.btn_exec = new System.Windows.Forms.Button();
            this.rb_connMethod = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_Status = new System.Windows.Forms.Label();
            this.rb_outputclose = new System.Windows.Forms.RadioButton();
            this.rb_outputopen = new System.Windows.Forms.RadioButton();
            this.btn_readoutput = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_LoadControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DemandControlThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageEndDetectContinueTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageStartDetectContinueTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverCurrentEndDetectContinueTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverCurrentStartDetectContinueTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverCurrentThreshold)).BeginInit();
            this.tab_RelayControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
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
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_RelayControl);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Controls.SetChildIndex(this.tab_RelayControl, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb_LoadControl);
            this.tabPage1.Text = "Load control";
            // 
            // gb_LoadControl
            // 
            this.gb_LoadControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_LoadControl.Controls.Add(this.ud_DemandControlThreshold);
            this.gb_LoadControl.Controls.Add(this.label1);
            this.gb_LoadControl.Controls.Add(this.ud_OverVoltageEndDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.lab_OverVoltageEndDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.ud_OverVoltageStartDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.lab_OverVoltageStartDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.ud_OverVoltageThreshold);
            this.gb_LoadControl.Controls.Add(this.lab_OverVoltageThreshold);
            this.gb_LoadControl.Controls.Add(this.ud_OverCurrentEndDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.lab_OverCurrentEndDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.ud_OverCurrentStartDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.lab_OverCurrentStartDetectContinueTime);
            this.gb_LoadControl.Controls.Add(this.ud_OverCurrentThreshold);
            this.gb_LoadControl.Controls.Add(this.lab_OverCurrentThreshold);
            this.gb_LoadControl.Location = new System.Drawing.Point(59, 40);
            this.gb_LoadControl.Name = "gb_LoadControl";
            this.gb_LoadControl.Size = new System.Drawing.Size(524, 398);
            this.gb_LoadControl.TabIndex = 0;
            this.gb_LoadControl.TabStop = false;
            this.gb_LoadControl.Text = "Load control";
            // 
            // ud_DemandControlThreshold
            // 
            this.ud_DemandControlThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_DemandControlThreshold.Location = new System.Drawing.Point(369, 344);
            this.ud_DemandControlThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_DemandControlThreshold.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.ud_DemandControlThreshold.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ud_DemandControlThreshold.Name = "ud_DemandControlThreshold";
            this.ud_DemandControlThreshold.Size = new System.Drawing.Size(72, 22);
            this.ud_DemandControlThreshold.TabIndex = 66;
            this.ud_DemandControlThreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 347);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 16);
            this.label1.TabIndex = 65;
            this.label1.Text = "Demand control threshold(%*Un*Imax)";
            // 
            // ud_OverVoltageEndDetectContinueTime
            // 
            this.ud_OverVoltageEndDetectContinueTime.BackColor = System.Drawing.SystemColors.Window;
            this.ud_OverVoltageEndDetectContinueTime.Location = new System.Drawing.Point(369, 273);
            this.ud_OverVoltageEndDetectContinueTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_OverVoltageEndDetectContinueTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ud_OverVoltageEndDetectContinueTime.Name = "ud_OverVoltageEndDetectContinueTime";
            this.ud_OverVoltageEndDetectContinueTime.Size = new System.Drawing.Size(72, 22);
            this.ud_OverVoltageEndDetectContinueTime.TabIndex = 64;
            this.ud_OverVoltageEndDetectContinueTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lab_OverVoltageEndDetectContinueTime
            // 
            this.lab_OverVoltageEndDetectContinueTime.AutoSize = true;
            this.lab_OverVoltageEndDetectContinueTime.Location = new System.Drawing.Point(84, 276);
            this.lab_OverVoltageEndDetectContinueTime.Name = "lab_OverVoltageEndDetectContinueTime";
            this.lab_OverVoltageEndDetectContinueTime.Size = new System.Drawing.Size(254, 16);
            this.lab_OverVoltageEndDetectContinueTime.TabIndex = 63;
            this.lab_OverVoltageEndDetectContinueTime.Text = "Over voltage end detect continue time(sec)";
            // 
            // ud_OverVoltageStartDetectContinueTime
            // 
            this.ud_OverVoltageStartDetectContinueTime.BackColor = System.Drawing.SystemColors.Window;
            this.ud_OverVoltageStartDetectContinueTime.Location = new System.Drawing.Point(369, 231);
            this.ud_OverVoltageStartDetectContinueTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_OverVoltageStartDetectContinueTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ud_OverVoltageStartDetectContinueTime.Name = "ud_OverVoltageStartDetectContinueTime";
            this.ud_OverVoltageStartDetectContinueTime.Size = new System.Drawing.Size(72, 22);
            this.ud_OverVoltageStartDetectContinueTime.TabIndex = 62;
            this.ud_OverVoltageStartDetectContinueTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lab_OverVoltageStartDetectContinueTime
            // 
            this.lab_OverVoltageStartDetectContinueTime.AutoSize = true;
            this.lab_OverVoltageStartDetectContinueTime.Location = new System.Drawing.Point(84, 234);
            this.lab_OverVoltageStartDetectContinueTime.Name = "lab_OverVoltageStartDetectContinueTime";
            this.lab_OverVoltageStartDetectContinueTime.Size = new System.Drawing.Size(259, 16);
            this.lab_OverVoltageStartDetectContinueTime.TabIndex = 61;
            this.lab_OverVoltageStartDetectContinueTime.Text = "Over voltage start detect continue time(sec)";
            // 
            // ud_OverVoltageThreshold
            // 
            this.ud_OverVoltageThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_OverVoltageThreshold.Location = new System.Drawing.Point(369, 189);
            this.ud_OverVoltageThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_OverVoltageThreshold.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.ud_OverVoltageThreshold.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ud_OverVoltageThreshold.Name = "ud_OverVoltageThreshold";
            this.ud_OverVoltageThreshold.Size = new System.Drawing.Size(72, 22);
            this.ud_OverVoltageThreshold.TabIndex = 60;
            this.ud_OverVoltageThreshold.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // lab_OverVoltageThreshold
            // 
            this.lab_OverVoltageThreshold.AutoSize = true;
            this.lab_OverVoltageThreshold.Location = new System.Drawing.Point(84, 192);
            this.lab_OverVoltageThreshold.Name = "lab_OverVoltageThreshold";
            this.lab_OverVoltageThreshold.Size = new System.Drawing.Size(176, 16);
            this.lab_OverVoltageThreshold.TabIndex = 59;
            this.lab_OverVoltageThreshold.Text = "Over voltage threshold(%*Un)";
            // 
            // ud_OverCurrentEndDetectContinueTime
            // 
            this.ud_OverCurrentEndDetectContinueTime.BackColor = System.Drawing.SystemColors.Window;
            this.ud_OverCurrentEndDetectContinueTime.Location = new System.Drawing.Point(369, 120);
            this.ud_OverCurrentEndDetectContinueTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_OverCurrentEndDetectContinueTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ud_OverCurrentEndDetectContinueTime.Name = "ud_OverCurrentEndDetectContinueTime";
            this.ud_OverCurrentEndDetectContinueTime.Size = new System.Drawing.Size(72, 22);
            this.ud_OverCurrentEndDetectContinueTime.TabIndex = 58;
            this.ud_OverCurrentEndDetectContinueTime.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // lab_OverCurrentEndDetectContinueTime
            // 
            this.lab_OverCurrentEndDetectContinueTime.AutoSize = true;
            this.lab_OverCurrentEndDetectContinueTime.Location = new System.Drawing.Point(84, 123);
            this.lab_OverCurrentEndDetectContinueTime.Name = "lab_OverCurrentEndDetectContinueTime";
            this.lab_OverCurrentEndDetectContinueTime.Size = new System.Drawing.Size(254, 16);
            this.lab_OverCurrentEndDetectContinueTime.TabIndex = 57;
            this.lab_OverCurrentEndDetectContinueTime.Text = "Over current end detect continue time(sec)";
            // 
            // ud_OverCurrentStartDetectContinueTime
            // 
            this.ud_OverCurrentStartDetectContinueTime.BackColor = System.Drawing.SystemColors.Window;
            this.ud_OverCurrentStartDetectContinueTime.Location = new System.Drawing.Point(369, 78);
            this.ud_OverCurrentStartDetectContinueTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_OverCurrentStartDetectContinueTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ud_OverCurrentStartDetectContinueTime.Name = "ud_OverCurrentStartDetectContinueTime";
            this.ud_OverCurrentStartDetectContinueTime.Size = new System.Drawing.Size(72, 22);
            this.ud_OverCurrentStartDetectContinueTime.TabIndex = 56;
            this.ud_OverCurrentStartDetectContinueTime.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // lab_OverCurrentStartDetectContinueTime
            // 
            this.lab_OverCurrentStartDetectContinueTime.AutoSize = true;
            this.lab_OverCurrentStartDetectContinueTime.Location = new System.Drawing.Point(84, 81);
            this.lab_OverCurrentStartDetectContinueTime.Name = "lab_OverCurrentStartDetectContinueTime";
            this.lab_OverCurrentStartDetectContinueTime.Size = new System.Drawing.Size(259, 16);
            this.lab_OverCurrentStartDetectContinueTime.TabIndex = 55;
            this.lab_OverCurrentStartDetectContinueTime.Text = "Over current start detect continue time(sec)";
            // 
            // ud_OverCurrentThreshold
            // 
            this.ud_OverCurrentThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.ud_OverCurrentThreshold.Location = new System.Drawing.Point(369, 36);
            this.ud_OverCurrentThreshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ud_OverCurrentThreshold.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.ud_OverCurrentThreshold.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ud_OverCurrentThreshold.Name = "ud_OverCurrentThreshold";
            this.ud_OverCurrentThreshold.Size = new System.Drawing.Size(72, 22);
            this.ud_OverCurrentThreshold.TabIndex = 54;
            this.ud_OverCurrentThreshold.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // lab_OverCurrentThreshold
            // 
            this.lab_OverCurrentThreshold.AutoSize = true;
            this.lab_OverCurrentThreshold.Location = new System.Drawing.Point(84, 39);
            this.lab_OverCurrentThreshold.Name = "lab_OverCurrentThreshold";
            this.lab_OverCurrentThreshold.Size = new System.Drawing.Size(188, 16);
            this.lab_OverCurrentThreshold.TabIndex = 0;
            this.lab_OverCurrentThreshold.Text = "Over current threshold(%*Imax)";
            // 
            // tab_RelayControl
            // 
            this.tab_RelayControl.BackColor = System.Drawing.SystemColors.Control;
            this.tab_RelayControl.Controls.Add(this.groupBox1);
            this.tab_RelayControl.Controls.Add(this.groupBox8);
            this.tab_RelayControl.Location = new System.Drawing.Point(4, 25);
            this.tab_RelayControl.Name = "tab_RelayControl";
            this.tab_RelayControl.Padding = new System.Windows.Forms.Padding(3);
            this.tab_RelayControl.Size = new System.Drawing.Size(642, 490);
            this.tab_RelayControl.TabIndex = 1;
            this.tab_RelayControl.Text = "Relay control";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.rb_discMethod);
            this.groupBox1.Controls.Add(this.btn_exec);
            this.groupBox1.Controls.Add(this.rb_connMethod);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(80, 277);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(483, 85);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Relay operation";
            // 
            // rb_discMethod
            // 
            this.rb_discMethod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_discMethod.Location = new System.Drawing.Point(196, 36);
            this.rb_discMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_discMethod.Name = "rb_discMethod";
            this.rb_discMethod.Size = new System.Drawing.Size(100, 21);
            this.rb_discMethod.TabIndex = 1;
            this.rb_discMethod.TabStop = true;
            this.rb_discMethod.Tag = "0";
            this.rb_discMethod.Text = "Disconnect";
            this.rb_discMethod.UseVisualStyleBackColor = true;
            // 
            // btn_exec
            // 
            this.btn_exec.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_exec.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_exec.Location = new System.Drawing.Point(363, 32);
            this.btn_exec.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exec.Name = "btn_exec";
            this.btn_exec.Size = new System.Drawing.Size(88, 32);
            this.btn_exec.TabIndex = 0;
            this.btn_exec.Text = "Execute";
            this.btn_exec.UseVisualStyleBackColor = true;
            this.btn_exec.Click += new System.EventHandler(this.btn_exec_Click);
            // 
            // rb_connMethod
            // 
            this.rb_connMethod.Checked = true;
            this.rb_connMethod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_connMethod.Location = new System.Drawing.Point(43, 36);
            this.rb_connMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_connMethod.Name = "rb_connMethod";
            this.rb_connMethod.Size = new System.Drawing.Size(100, 21);
            this.rb_connMethod.TabIndex = 2;
            this.rb_connMethod.TabStop = true;
            this.rb_connMethod.Tag = "2";
            this.rb_connMethod.Text = "Connect";
            this.rb_connMethod.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.lab_Status);
            this.groupBox8.Controls.Add(this.rb_outputclose);
            this.groupBox8.Controls.Add(this.rb_outputopen);
            this.groupBox8.Controls.Add(this.btn_readoutput);
            this.groupBox8.Location = new System.Drawing.Point(80, 128);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(483, 85);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Relay state";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 16);
            this.label2.TabIndex = 28;
            this.label2.Text = "State:";
            // 
            // lab_Status
            // 
            this.lab_Status.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_Status.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lab_Status.Location = new System.Drawing.Point(127, 38);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(168, 25);
            this.lab_Status.TabIndex = 27;
            this.lab_Status.Text = "Unknown";
            this.lab_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_outputclose
            // 
            this.rb_outputclose.AutoSize = true;
            this.rb_outputclose.Location = new System.Drawing.Point(85, 21);
            this.rb_outputclose.Name = "rb_outputclose";
            this.rb_outputclose.Size = new System.Drawing.Size(88, 20);
            this.rb_outputclose.TabIndex = 1;
            this.rb_outputclose.TabStop = true;
            this.rb_outputclose.Text = "Connected";
            this.rb_outputclose.UseVisualStyleBackColor = true;
            this.rb_outputclose.Visible = false;
            // 
            // rb_outputopen
            // 
            this.rb_outputopen.AutoSize = true;
            this.rb_outputopen.Location = new System.Drawing.Point(196, 21);
            this.rb_outputopen.Name = "rb_outputopen";
            this.rb_outputopen.Size = new System.Drawing.Size(105, 20);
            this.rb_outputopen.TabIndex = 2;
            this.rb_outputopen.TabStop = true;
            this.rb_outputopen.Text = "Disconnected";
            this.rb_outputopen.UseVisualStyleBackColor = true;
            this.rb_outputopen.Visible = false;
            // 
            // btn_readoutput
            // 
            this.btn_readoutput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_readoutput.Location = new System.Drawing.Point(362, 34);
            this.btn_readoutput.Name = "btn_readoutput";
            this.btn_readoutput.Size = new System.Drawing.Size(88, 32);
            this.btn_readoutput.TabIndex = 0;
            this.btn_readoutput.Text = "Read";
            this.btn_readoutput.UseVisualStyleBackColor = true;
            this.btn_readoutput.Click += new System.EventHandler(this.btn_readoutput_Click);
            // 
            // TunaLoadControlForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TunaLoadControlForm";
            this.Load += new System.EventHandler(this.TunaLoadControlForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_LoadControl.ResumeLayout(false);
            this.gb_LoadControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DemandControlThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageEndDetectContinueTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageStartDetectContinueTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverCurrentEndDetectContinueTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverCurrentStartDetectContinueTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverCurrentThreshold)).EndInit();
            this.tab_RelayControl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
