/*
 * Shows one DemandRegisterPeriodPanel per DemandRegisterClass in the supplied list, stacked in
 * pnl_Body, and passes the bottom Read and Set buttons on to every panel in list order. On load,
 * each panel gets the form's receive-state delegate and show type. ST_Null is first turned into
 * ST_All. Any other show type hides Set and moves Read into its slot. Global.Start and Global.End
 * bracket each read or set pass, and an exception shows as error status text.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using BLL;
using System.Drawing;
using System.ComponentModel;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
	/// <summary>
	/// 需量寄存器普通界面
	/// </summary>
	public class DemandRegisterPeriodForm : BasicForm
	{
		/// <summary>
		/// Stays empty when the constructor gets null, so no panels are built.
		/// </summary>
		private List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();
		private List<DemandRegisterPeriodPanel> commonPanelList = new List<DemandRegisterPeriodPanel>();
        
        private DLMSOperator dlmsOper;

		private IContainer components;
		protected Panel pnl_Body;
		protected Panel panel1;
		private Button btn_exit;
		private Button btn_read;
		private Button btn_Set;
		private GroupBox gb_DemandRegister;
		private Label lab_Title;
		private Label lab_CurrentAverageValue;
		private TextBox tb_CurrentAverageValue;
		private TextBox tb_Status;
		private Label lab_Status;
		private Label lab_Unit2;
		private TextBox tb_LastAverageValue;
		private Label lab_LastAverageValue;
		private Label lab_Unit1;
        private TextBox tb_StartTimeCurrent;
        private Label lab_StartTimeCurrent;
        private TextBox tb_CaptureTime;
        private Label lab_CaptureTime;
        private CheckBox ck_NumberOfPeriods;
        private TextBox tb_Period;
        private CheckBox ck_Period;
        private TextBox tb_NumberOfPeriods;
        private Button btn_SetI;
        private Button btn_ReadI;
        private PictureBox pictureBox1;
        private GroupBox gb_CanSet;
        private GroupBox gb_Action;
        private RadioButton rb_Reset;
		private Button btn_Action;
		private RadioButton rb_NextPeriod;

		public DemandRegisterPeriodForm()
		{
			InitializeComponent();
		}

		public DemandRegisterPeriodForm(DemandRegisterListClass DemandRegisterListClass, BLL.DLMSOperator DlmsOper)
		{
			InitializeComponent();

			if (DemandRegisterListClass != null)
			{
				// Keeps the caller's list itself rather than a copy of its items.
				demandRegisterList = DemandRegisterListClass.demandRegisterList;
			}

			this.dlmsOper = DlmsOper;

			// Must run after dlmsOper is assigned, because each panel is built with it.
			InitPanelList();
		}

		/// <summary>
		/// Called once from the constructor, so later changes to demandRegisterList add no panels.
		/// </summary>
		protected virtual void InitPanelList()
		{
			foreach (DemandRegisterClass demandRegisterClass in demandRegisterList)
			{
                DemandRegisterPeriodPanel panel = new DemandRegisterPeriodPanel(demandRegisterClass, dlmsOper);
				commonPanelList.Add(panel);
				panel.Dock = DockStyle.Top;
				pnl_Body.Controls.Add(panel);
				// Only BringToFront has a lasting effect. A control brought to the front docks
				// after earlier ones, so panels stack top to bottom in list order.
				panel.SendToBack();
				panel.BringToFront();
			}
		}

		private void btn_exit_Click(object sender, EventArgs e)
		{
			if (onDelagateClose != null)
				onDelagateClose();
		}

		private void DemandRegisterForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				if (showType == EN_ShowType.ST_Null)
					showType = EN_ShowType.ST_All;

				foreach(DemandRegisterPeriodPanel panel in commonPanelList)
				{
					panel.DelegateRecvState = onDelegateRecState;
					panel.showType = showType;
				}

				// ST_Null was already replaced above, so this is true only for ST_All.
				btn_Set.Visible = ((showType == EN_ShowType.ST_Null) || (showType == EN_ShowType.ST_All));

				if(!btn_Set.Visible)
				{
					btn_read.Location = btn_Set.Location;
				}
			}
		}

		private void btn_read_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);

			try
			{
				// An exception from one panel skips all panels after it in the list.
				ReadDemandRegisterList();
			}
			catch (System.Exception ex)
			{
				ShowStatusText(ex.Message,en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		protected virtual void ReadDemandRegisterList()
		{
			foreach(DemandRegisterPeriodPanel panel in commonPanelList)
			{
				panel.ReadDemandRegister();
			}
		}

		private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Attached only to tb_Period in the hidden template group, not to the generated
			// panels.
			Global.CheckNumber(sender, e);
		}

		private void btn_Set_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);

			try
			{
				SetDemandRegisterList();
			}
			catch (System.Exception ex)
			{
				ShowStatusText(ex.Message,en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		protected virtual void SetDemandRegisterList()
		{
			foreach(DemandRegisterPeriodPanel panel in commonPanelList)
			{
				// Each panel writes its own values, so a failure midway leaves earlier panels
				// already set.
				panel.SetDemandRegister();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// gb_DemandRegister starts hidden and none of its buttons have click handlers; only the
		/// bottom Exit, Read and Set buttons and the Load event are wired.
		/// </summary>
		private void InitializeComponent()
		{
            gb_DemandRegister = new GroupBox();
            gb_Action = new GroupBox();
            rb_Reset = new RadioButton();
            btn_Action = new Button();
            rb_NextPeriod = new RadioButton();
            gb_CanSet = new GroupBox();
            ck_Period = new CheckBox();
            tb_Period = new TextBox();
            btn_SetI = new Button();
            ck_NumberOfPeriods = new CheckBox();
            tb_NumberOfPeriods = new TextBox();
            pictureBox1 = new PictureBox();
            btn_ReadI = new Button();
            tb_StartTimeCurrent = new TextBox();
            lab_StartTimeCurrent = new Label();
            tb_CaptureTime = new TextBox();
            lab_CaptureTime = new Label();
            tb_Status = new TextBox();
            lab_Status = new Label();
            lab_Unit2 = new Label();
            tb_LastAverageValue = new TextBox();
            lab_LastAverageValue = new Label();
            lab_Unit1 = new Label();
            tb_CurrentAverageValue = new TextBox();
            lab_CurrentAverageValue = new Label();
            lab_Title = new Label();
            pnl_Body = new Panel();
            panel1 = new Panel();
            btn_exit = new Button();
            btn_read = new Button();
            btn_Set = new Button();
            gb_DemandRegister.SuspendLayout();
            gb_Action.SuspendLayout();
            gb_CanSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            pnl_Body.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // gb_DemandRegister
            // 
            gb_DemandRegister.Controls.Add(gb_Action);
            gb_DemandRegister.Controls.Add(gb_CanSet);
            gb_DemandRegister.Controls.Add(pictureBox1);
            gb_DemandRegister.Controls.Add(btn_ReadI);
            gb_DemandRegister.Controls.Add(tb_StartTimeCurrent);
            gb_DemandRegister.Controls.Add(lab_StartTimeCurrent);
            gb_DemandRegister.Controls.Add(tb_CaptureTime);
            gb_DemandRegister.Controls.Add(lab_CaptureTime);
            gb_DemandRegister.Controls.Add(tb_Status);
            gb_DemandRegister.Controls.Add(lab_Status);
            gb_DemandRegister.Controls.Add(lab_Unit2);
            gb_DemandRegister.Controls.Add(tb_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_Unit1);
            gb_DemandRegister.Controls.Add(tb_CurrentAverageValue);
            gb_DemandRegister.Controls.Add(lab_CurrentAverageValue);
            gb_DemandRegister.Controls.Add(lab_Title);
            gb_DemandRegister.Dock = DockStyle.Top;
            gb_DemandRegister.Location = new Point(0, 0);
            gb_DemandRegister.Name = "gb_DemandRegister";
            gb_DemandRegister.Size = new Size(638, 162);
            gb_DemandRegister.TabIndex = 0;
            gb_DemandRegister.TabStop = false;
            gb_DemandRegister.Visible = false;
            // 
            // gb_Action
            // 
            gb_Action.Controls.Add(rb_Reset);
            gb_Action.Controls.Add(btn_Action);
            gb_Action.Controls.Add(rb_NextPeriod);
            gb_Action.Location = new Point(338, 117);
            gb_Action.Name = "gb_Action";
            gb_Action.Size = new Size(284, 40);
            gb_Action.TabIndex = 25;
            gb_Action.TabStop = false;
            // 
            // rb_Reset
            // 
            rb_Reset.AutoSize = true;
            rb_Reset.Location = new Point(7, 15);
            rb_Reset.Name = "rb_Reset";
            rb_Reset.Size = new Size(60, 20);
            rb_Reset.TabIndex = 19;
            rb_Reset.TabStop = true;
            rb_Reset.Text = "Reset";
            rb_Reset.UseVisualStyleBackColor = true;
            // 
            // btn_Action
            // 
            btn_Action.Location = new Point(213, 11);
            btn_Action.Name = "btn_Action";
            btn_Action.Size = new Size(66, 27);
            btn_Action.TabIndex = 18;
            btn_Action.Text = "Action";
            btn_Action.UseVisualStyleBackColor = true;
            // 
            // rb_NextPeriod
            // 
            rb_NextPeriod.AutoSize = true;
            rb_NextPeriod.Location = new Point(84, 15);
            rb_NextPeriod.Name = "rb_NextPeriod";
            rb_NextPeriod.Size = new Size(94, 20);
            rb_NextPeriod.TabIndex = 20;
            rb_NextPeriod.TabStop = true;
            rb_NextPeriod.Text = "Next Period";
            rb_NextPeriod.UseVisualStyleBackColor = true;
            // 
            // gb_CanSet
            // 
            gb_CanSet.Controls.Add(ck_Period);
            gb_CanSet.Controls.Add(tb_Period);
            gb_CanSet.Controls.Add(btn_SetI);
            gb_CanSet.Controls.Add(ck_NumberOfPeriods);
            gb_CanSet.Controls.Add(tb_NumberOfPeriods);
            gb_CanSet.Location = new Point(338, 55);
            gb_CanSet.Name = "gb_CanSet";
            gb_CanSet.Size = new Size(284, 61);
            gb_CanSet.TabIndex = 24;
            gb_CanSet.TabStop = false;
            // 
            // ck_Period
            // 
            ck_Period.AutoSize = true;
            ck_Period.Checked = true;
            ck_Period.CheckState = CheckState.Checked;
            ck_Period.Location = new Point(6, 12);
            ck_Period.Name = "ck_Period";
            ck_Period.Size = new Size(97, 20);
            ck_Period.TabIndex = 13;
            ck_Period.Text = "Period(sec):";
            ck_Period.UseVisualStyleBackColor = true;
            // 
            // tb_Period
            // 
            tb_Period.Location = new Point(149, 11);
            tb_Period.Name = "tb_Period";
            tb_Period.Size = new Size(62, 22);
            tb_Period.TabIndex = 14;
            tb_Period.KeyPress += tb_Period_KeyPress;
            // 
            // btn_SetI
            // 
            btn_SetI.Location = new Point(213, 20);
            btn_SetI.Name = "btn_SetI";
            btn_SetI.Size = new Size(66, 27);
            btn_SetI.TabIndex = 22;
            btn_SetI.Text = "Set";
            btn_SetI.UseVisualStyleBackColor = true;
            // 
            // ck_NumberOfPeriods
            // 
            ck_NumberOfPeriods.AutoSize = true;
            ck_NumberOfPeriods.Checked = true;
            ck_NumberOfPeriods.CheckState = CheckState.Checked;
            ck_NumberOfPeriods.Location = new Point(6, 36);
            ck_NumberOfPeriods.Name = "ck_NumberOfPeriods";
            ck_NumberOfPeriods.Size = new Size(141, 20);
            ck_NumberOfPeriods.TabIndex = 15;
            ck_NumberOfPeriods.Text = "Number Of Periods:";
            ck_NumberOfPeriods.UseVisualStyleBackColor = true;
            // 
            // tb_NumberOfPeriods
            // 
            tb_NumberOfPeriods.Location = new Point(149, 35);
            tb_NumberOfPeriods.Name = "tb_NumberOfPeriods";
            tb_NumberOfPeriods.Size = new Size(62, 22);
            tb_NumberOfPeriods.TabIndex = 16;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(27, 137);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 17);
            pictureBox1.TabIndex = 23;
            pictureBox1.TabStop = false;
            // 
            // btn_ReadI
            // 
            btn_ReadI.Location = new Point(167, 132);
            btn_ReadI.Name = "btn_ReadI";
            btn_ReadI.Size = new Size(66, 27);
            btn_ReadI.TabIndex = 21;
            btn_ReadI.Text = "Read";
            btn_ReadI.UseVisualStyleBackColor = true;
            // 
            // tb_StartTimeCurrent
            // 
            tb_StartTimeCurrent.Location = new Point(167, 107);
            tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            tb_StartTimeCurrent.Size = new Size(147, 22);
            tb_StartTimeCurrent.TabIndex = 12;
            // 
            // lab_StartTimeCurrent
            // 
            lab_StartTimeCurrent.AutoSize = true;
            lab_StartTimeCurrent.Location = new Point(23, 110);
            lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            lab_StartTimeCurrent.Size = new Size(118, 16);
            lab_StartTimeCurrent.TabIndex = 11;
            lab_StartTimeCurrent.Text = "Start Time Current:";
            // 
            // tb_CaptureTime
            // 
            tb_CaptureTime.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tb_CaptureTime.Location = new Point(167, 82);
            tb_CaptureTime.Name = "tb_CaptureTime";
            tb_CaptureTime.Size = new Size(147, 21);
            tb_CaptureTime.TabIndex = 10;
            // 
            // lab_CaptureTime
            // 
            lab_CaptureTime.AutoSize = true;
            lab_CaptureTime.Location = new Point(23, 85);
            lab_CaptureTime.Name = "lab_CaptureTime";
            lab_CaptureTime.Size = new Size(89, 16);
            lab_CaptureTime.TabIndex = 9;
            lab_CaptureTime.Text = "Capture Time:";
            // 
            // tb_Status
            // 
            tb_Status.Location = new Point(418, 32);
            tb_Status.Name = "tb_Status";
            tb_Status.Size = new Size(133, 22);
            tb_Status.TabIndex = 8;
            // 
            // lab_Status
            // 
            lab_Status.AutoSize = true;
            lab_Status.Location = new Point(362, 35);
            lab_Status.Name = "lab_Status";
            lab_Status.Size = new Size(50, 16);
            lab_Status.TabIndex = 7;
            lab_Status.Text = "Status:";
            // 
            // lab_Unit2
            // 
            lab_Unit2.AutoSize = true;
            lab_Unit2.Location = new Point(282, 60);
            lab_Unit2.Name = "lab_Unit2";
            lab_Unit2.Size = new Size(0, 16);
            lab_Unit2.TabIndex = 6;
            // 
            // tb_LastAverageValue
            // 
            tb_LastAverageValue.Location = new Point(167, 57);
            tb_LastAverageValue.Name = "tb_LastAverageValue";
            tb_LastAverageValue.Size = new Size(111, 22);
            tb_LastAverageValue.TabIndex = 5;
            // 
            // lab_LastAverageValue
            // 
            lab_LastAverageValue.AutoSize = true;
            lab_LastAverageValue.Location = new Point(23, 60);
            lab_LastAverageValue.Name = "lab_LastAverageValue";
            lab_LastAverageValue.Size = new Size(122, 16);
            lab_LastAverageValue.TabIndex = 4;
            lab_LastAverageValue.Text = "Last Average Value:";
            // 
            // lab_Unit1
            // 
            lab_Unit1.AutoSize = true;
            lab_Unit1.Location = new Point(282, 35);
            lab_Unit1.Name = "lab_Unit1";
            lab_Unit1.Size = new Size(0, 16);
            lab_Unit1.TabIndex = 3;
            // 
            // tb_CurrentAverageValue
            // 
            tb_CurrentAverageValue.Location = new Point(167, 32);
            tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            tb_CurrentAverageValue.Size = new Size(111, 22);
            tb_CurrentAverageValue.TabIndex = 2;
            // 
            // lab_CurrentAverageValue
            // 
            lab_CurrentAverageValue.AutoSize = true;
            lab_CurrentAverageValue.Location = new Point(23, 35);
            lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            lab_CurrentAverageValue.Size = new Size(139, 16);
            lab_CurrentAverageValue.TabIndex = 1;
            lab_CurrentAverageValue.Text = "Current Average Value:";
            // 
            // lab_Title
            // 
            lab_Title.AutoSize = true;
            lab_Title.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lab_Title.Location = new Point(23, 12);
            lab_Title.Name = "lab_Title";
            lab_Title.Size = new Size(36, 16);
            lab_Title.TabIndex = 0;
            lab_Title.Text = "Title";
            // 
            // pnl_Body
            // 
            pnl_Body.AutoScroll = true;
            pnl_Body.BorderStyle = BorderStyle.Fixed3D;
            pnl_Body.Controls.Add(gb_DemandRegister);
            pnl_Body.Dock = DockStyle.Fill;
            pnl_Body.Location = new Point(0, 0);
            pnl_Body.Name = "pnl_Body";
            pnl_Body.Size = new Size(642, 485);
            pnl_Body.TabIndex = 6;
            // 
            // panel1
            // 
            panel1.Controls.Add(btn_exit);
            panel1.Controls.Add(btn_read);
            panel1.Controls.Add(btn_Set);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 485);
            panel1.Name = "panel1";
            panel1.Size = new Size(642, 46);
            panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            btn_exit.Anchor = AnchorStyles.Right;
            btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn_exit.Location = new Point(522, 4);
            btn_exit.Margin = new Padding(3, 5, 3, 5);
            btn_exit.Name = "btn_exit";
            btn_exit.Size = new Size(111, 38);
            btn_exit.TabIndex = 2;
            btn_exit.Text = "Exit";
            btn_exit.UseVisualStyleBackColor = true;
            btn_exit.Click += btn_exit_Click;
            // 
            // btn_read
            // 
            btn_read.Anchor = AnchorStyles.Right;
            btn_read.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn_read.Location = new Point(274, 4);
            btn_read.Margin = new Padding(3, 5, 3, 5);
            btn_read.Name = "btn_read";
            btn_read.Size = new Size(111, 38);
            btn_read.TabIndex = 0;
            btn_read.Text = "Read";
            btn_read.UseVisualStyleBackColor = true;
            btn_read.Click += btn_read_Click;
            // 
            // btn_Set
            // 
            btn_Set.Anchor = AnchorStyles.Right;
            btn_Set.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn_Set.Location = new Point(398, 4);
            btn_Set.Margin = new Padding(3, 5, 3, 5);
            btn_Set.Name = "btn_Set";
            btn_Set.Size = new Size(111, 38);
            btn_Set.TabIndex = 1;
            btn_Set.Tag = "2";
            btn_Set.Text = "Set to meter";
            btn_Set.UseVisualStyleBackColor = true;
            btn_Set.Click += btn_Set_Click;
            // 
            // DemandRegisterPeriodForm
            // 
            ClientSize = new Size(642, 531);
            Controls.Add(pnl_Body);
            Controls.Add(panel1);
            Name = "DemandRegisterPeriodForm";
            Load += DemandRegisterForm_Load;
            gb_DemandRegister.ResumeLayout(false);
            gb_DemandRegister.PerformLayout();
            gb_Action.ResumeLayout(false);
            gb_Action.PerformLayout();
            gb_CanSet.ResumeLayout(false);
            gb_CanSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            pnl_Body.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
		}
		#endregion
	}
}
