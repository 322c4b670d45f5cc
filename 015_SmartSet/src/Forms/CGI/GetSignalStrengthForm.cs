/*
 * Reads a GSM signal strength reading from a device over DLMS and shows the value, scaler and unit
 * in text boxes. Two DataItem fields share the same logical name and the same third argument,
 * differing only in the fourth argument (2 versus 3). The value button reads the first item, and
 * the scaler/unit button reads the second. Each button handler brackets its read with Global.Start
 * and Global.End and turns any exception into an error status message. On load, the client and
 * logical-device combo boxes get default selections.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BLL;

namespace SmartSet.Forms.CGI
{
    public class GetSignalStrengthForm : GGIForm
    {
        private System.ComponentModel.IContainer components = null;

        #region variable

        /// <summary>
        /// Item read by the Value button; its result fills tb_Value.
        /// </summary>
        SmartSet.Forms.Read.DataItem dataItem = new SmartSet.Forms.Read.DataItem("GSM signal strength", "0.0.96.12.5.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        /// <summary>
        /// Same logical name as dataItem; its fourth argument is 3 rather than 2, and it supplies
        /// the scaler and unit.
        /// </summary>
        SmartSet.Forms.Read.DataItem dataItemSU = new SmartSet.Forms.Read.DataItem("GSM signal strength", "0.0.96.12.5.255", 3, 3, Melsazo.DLMS.RegisterType.Undefined, "--");
        #endregion variable

        #region Constructor
        public GetSignalStrengthForm()
        {
            InitializeComponent();
        }


        public GetSignalStrengthForm(DLMSOperator dlms, SmartSet.Forms.Configure.DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
        }

        private void GetSignalStrengthForm_Load(object sender, EventArgs e)
        {
            // These indexes require the client list to hold at least two entries and the
            // logical-device list at least three, or WinForms throws ArgumentOutOfRangeException.
            cb_Client.SelectedIndex = 1;
            cb_LogicalDevice.SelectedIndex = 2;
        }
        #endregion Constructor
        #region Read Value function

        private void btn_ReadValue_Click(object sender, EventArgs e)
        {
            // Start runs before the try so that End in the finally block always pairs with it,
            // even when the read throws; the cast assumes the handler is wired to a Button.
            Global.Start((Button)sender, this);

            try
            {
                ReadValue();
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

        private void ReadValue()
        {
            if (dataItem == null)
                return;
            dataItem.Read(this.dlmsOper, false);
            // Only the bare value goes here; the unit is read separately through dataItemSU.
            this.tb_Value.Text = dataItem.ResultNoUnit;
        }

        #endregion Read Value function


        #region Read Scaler
        private void btn_ReadScalerUnit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ReadScalerUnit();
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

        private void ReadScalerUnit()
        {

            if (dataItemSU == null)
                return;
            dataItemSU.Read(this.dlmsOper, false);
            this.tb_Scaler.Text = dataItemSU.Scaler;
            // The numeric unit id is turned into a string and looked up through DbAcsClass to get
            // display text.
            this.tb_Unit.Text = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(dataItemSU.UnitID.ToString());

           
        }

        #endregion Read Scaler

        #region Dispose
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_ReadScalerUnit = new System.Windows.Forms.Button();
            this.tb_Unit = new System.Windows.Forms.TextBox();
            this.lab_Unit = new System.Windows.Forms.Label();
            this.tb_Scaler = new System.Windows.Forms.TextBox();
            this.lab_Scaler = new System.Windows.Forms.Label();
            this.btn_ReadValue = new System.Windows.Forms.Button();
            this.tb_Value = new System.Windows.Forms.TextBox();
            this.lab_Value = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btn_ReadScalerUnit);
            this.tabPage1.Controls.Add(this.tb_Unit);
            this.tabPage1.Controls.Add(this.lab_Unit);
            this.tabPage1.Controls.Add(this.tb_Scaler);
            this.tabPage1.Controls.Add(this.lab_Scaler);
            this.tabPage1.Controls.Add(this.btn_ReadValue);
            this.tabPage1.Controls.Add(this.tb_Value);
            this.tabPage1.Controls.Add(this.lab_Value);
            this.tabPage1.Text = "Get Signal Strength";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_Value, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Value, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadValue, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_Scaler, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Scaler, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_Unit, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Unit, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadScalerUnit, 0);
            this.tabPage1.Controls.SetChildIndex(this.label1, 0);
            // 
            // btn_ReadScalerUnit
            // 
            this.btn_ReadScalerUnit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadScalerUnit.Location = new System.Drawing.Point(411, 348);
            this.btn_ReadScalerUnit.Name = "btn_ReadScalerUnit";
            this.btn_ReadScalerUnit.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadScalerUnit.TabIndex = 20;
            this.btn_ReadScalerUnit.Text = "Read";
            this.btn_ReadScalerUnit.UseVisualStyleBackColor = true;
            this.btn_ReadScalerUnit.Click += new System.EventHandler(this.btn_ReadScalerUnit_Click);
            // 
            // tb_Unit
            // 
            this.tb_Unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Unit.Location = new System.Drawing.Point(200, 351);
            this.tb_Unit.Name = "tb_Unit";
            this.tb_Unit.Size = new System.Drawing.Size(188, 22);
            this.tb_Unit.TabIndex = 19;
            // 
            // lab_Unit
            // 
            this.lab_Unit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Unit.AutoSize = true;
            this.lab_Unit.Location = new System.Drawing.Point(107, 354);
            this.lab_Unit.Name = "lab_Unit";
            this.lab_Unit.Size = new System.Drawing.Size(31, 16);
            this.lab_Unit.TabIndex = 18;
            this.lab_Unit.Text = "Unit";
            // 
            // tb_Scaler
            // 
            this.tb_Scaler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Scaler.Location = new System.Drawing.Point(200, 277);
            this.tb_Scaler.Name = "tb_Scaler";
            this.tb_Scaler.Size = new System.Drawing.Size(188, 22);
            this.tb_Scaler.TabIndex = 16;
            // 
            // lab_Scaler
            // 
            this.lab_Scaler.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Scaler.AutoSize = true;
            this.lab_Scaler.Location = new System.Drawing.Point(107, 280);
            this.lab_Scaler.Name = "lab_Scaler";
            this.lab_Scaler.Size = new System.Drawing.Size(45, 16);
            this.lab_Scaler.TabIndex = 15;
            this.lab_Scaler.Text = "Scaler";
            // 
            // btn_ReadValue
            // 
            this.btn_ReadValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadValue.Location = new System.Drawing.Point(411, 200);
            this.btn_ReadValue.Name = "btn_ReadValue";
            this.btn_ReadValue.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadValue.TabIndex = 14;
            this.btn_ReadValue.Text = "Read";
            this.btn_ReadValue.UseVisualStyleBackColor = true;
            this.btn_ReadValue.Click += new System.EventHandler(this.btn_ReadValue_Click);
            // 
            // tb_Value
            // 
            this.tb_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Value.Location = new System.Drawing.Point(200, 203);
            this.tb_Value.Name = "tb_Value";
            this.tb_Value.Size = new System.Drawing.Size(188, 22);
            this.tb_Value.TabIndex = 13;
            // 
            // lab_Value
            // 
            this.lab_Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Value.AutoSize = true;
            this.lab_Value.Location = new System.Drawing.Point(107, 206);
            this.lab_Value.Name = "lab_Value";
            this.lab_Value.Size = new System.Drawing.Size(41, 16);
            this.lab_Value.TabIndex = 12;
            this.lab_Value.Text = "Value";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "GSM signal strength ";
            // 
            // GetSignalStrengthForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "GetSignalStrengthForm";
            this.Load += new System.EventHandler(this.GetSignalStrengthForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }



        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_ReadScalerUnit;
        private System.Windows.Forms.TextBox tb_Unit;
        private System.Windows.Forms.Label lab_Unit;
        private System.Windows.Forms.TextBox tb_Scaler;
        private System.Windows.Forms.Label lab_Scaler;
        private System.Windows.Forms.Button btn_ReadValue;
        private System.Windows.Forms.TextBox tb_Value;
        private System.Windows.Forms.Label lab_Value;

        #endregion 
    }
}
