/*
 * Extends the base register-monitor form with threshold editing and monitored-value writing, and
 * shows or hides each part according to access rights. Thresholds move between the device object
 * and a one-column grid: ShowThreshold fills the grid from registerMonitorClass.Thresholds, and
 * FillThreshold copies the grid back into it just before SetThreshold writes through dlmsOperator.
 * The monitored value is built from three text boxes and written by its own Set button. On load,
 * each attribute right (ids 2, 3 and 4) decides which group boxes and buttons appear, and the
 * combined Read and Set buttons are then derived from those choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    public partial class JadeRegisterMonitorForm:RegisterMonitorForm
    {
        /// <summary>
        /// Disposed in Dispose.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Button btn_DeleteThreshold;
        private System.Windows.Forms.Button btn_AddThreshold;
        private System.Windows.Forms.Button btn_SetThreshold;
        /// <summary>
        /// Editable replacement for the inherited lv_Thresholds, which InitializeComponent hides;
        /// each non-placeholder row holds one threshold string in its only column, col1.
        /// </summary>
        private System.Windows.Forms.DataGridView gv_Thresholds;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        /// <summary>
        /// Writes the monitored value (class id, logical name, attribute index) to the device.
        /// </summary>
        private Button bt_SetMonitor;


        public JadeRegisterMonitorForm()
        {
            // InitializeComponent moves inherited controls such as gb_Threshold and adds new ones
            // to them, so the base control setup runs first.
            CreateRegisterMonitorControls();
            InitializeComponent();
        }

        /// <summary>
        /// Same order as the parameterless constructor; the base stores the DLMS operator and
        /// monitor object used by every read and set below.
        /// </summary>
        public JadeRegisterMonitorForm(BLL.DLMSOperator dlmsoper, RegisterMonitorClass registermonitorclass)
            : base(dlmsoper, registermonitorclass)
        {
            CreateRegisterMonitorControls();
            InitializeComponent();
        }

        private void btn_SetThreshold_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so End runs for the same button whether
            // SetThreshold succeeds, fails or throws.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SetThreshold();
            }
            catch (System.Exception ex)
            {
                // Exceptions from filling or writing thresholds surface only as a status message,
                // so the form stays open.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }


        /// <summary>
        /// Returns true only after a successful device write; when registerMonitorClass is null
        /// nothing is sent and false is returned.
        /// </summary>
        private bool SetThreshold()
        {
            if (registerMonitorClass != null)
            {
                // Copies the grid into the monitor object first, so the write sends what is on
                // screen rather than the last values read.
                FillThreshold();
                if (registerMonitorClass.SetThreshold(dlmsOperator))
                {
                    ShowStatusText(Const.S_Set + gb_Threshold.Text + " " + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else
                {
                    // The failure text appends the DLMS layer's error message after the group box
                    // caption.
                    ShowStatusText(Const.S_Set + gb_Threshold.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillThreshold()
        {
            if (registerMonitorClass != null)
            {
                List<string> list = new List<string>();
                foreach (DataGridViewRow row in gv_Thresholds.Rows)
                {
                    // Skips the grid's blank placeholder row for new entries, which has no value
                    // to send.
                    if (!row.IsNewRow)
                    {
                        // A row added with Add but left empty has a null cell value, so ToString
                        // throws here; the exception reaches the click handler's catch.
                        string v = row.Cells[0].Value.ToString();
                        list.Add(v);
                    }
                }
                // Replaces the whole list, so rows deleted in the grid are dropped from the next
                // write.
                registerMonitorClass.Thresholds = list;
            }
        }

        protected override void ShowThreshold()
        {
            // Clears first so repeated reads do not stack rows; a null Thresholds list leaves the
            // grid empty.
            gv_Thresholds.Rows.Clear();
            if (registerMonitorClass != null && registerMonitorClass.Thresholds != null)
            {
                foreach (var item in registerMonitorClass.Thresholds)
                {
                
                    gv_Thresholds.Rows.Add(new String[]{item});
                }
            }
        }

        private void btn_AddThreshold_Click(object sender, EventArgs e)
        {
            // Adds an empty row for the user to type a threshold into.
            gv_Thresholds.Rows.Add();
        }

        private void btn_DeleteThreshold_Click(object sender, EventArgs e)
        {
            // Removes only the first selected row, and never the placeholder row; with the grid's
            // default selection mode a row counts as selected only when picked by its header.
            if (gv_Thresholds.SelectedRows.Count > 0 && !gv_Thresholds.SelectedRows[0].IsNewRow)
            {
                gv_Thresholds.Rows.RemoveAt(gv_Thresholds.SelectedRows[0].Index);
            }
        }

        /// <summary>
        /// The combined Set button runs the actions write and then the threshold write, each only
        /// if its own button is visible under the access rights; the monitored value is not written
        /// here.
        /// </summary>
        protected override void btn_Set_Click(object sender, EventArgs e)
        {
            if (btn_SetActions.Visible)
            {
                btn_SetActions_Click(sender,e);
            
            }
            if (btn_SetThreshold.Visible)
            {
                btn_SetThreshold_Click(sender, e);
            
            }
        }

        private void JadeRegisterMonitorForm_Load(object sender, EventArgs e)
        {
            // Does nothing in the designer or when no rights are listed, leaving every control at
            // its designer visibility.
            if (!this.DesignMode&&registerMonitorClass.lstRight!=null&&registerMonitorClass.lstRight.Count>0)
            {
                foreach (var item in registerMonitorClass.lstRight)
                {
                    // Only attribute rights are used; method rights are ignored.
                    if (item.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (item.Id)
                        {
                            // Attribute 2 governs the threshold group; ST_All leaves the Add and
                            // Del buttons as they are, while ST_Read hides them because the grid
                            // cannot be written.
                            case 2:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_Threshold.Visible = true;
                                        btn_ReadThreshold.Visible = true;
                                        btn_SetThreshold.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_Threshold.Visible = true;
                                        btn_ReadThreshold.Visible = true;
                                        btn_SetThreshold.Visible = false;
                                        btn_AddThreshold.Visible = false;
                                        btn_DeleteThreshold.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        gb_Threshold.Visible = true;
                                        btn_ReadThreshold.Visible = false;
                                        btn_SetThreshold.Visible = true;
                                        btn_AddThreshold.Visible = true;
                                        btn_DeleteThreshold.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_Threshold.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // Attribute 3 governs the monitored-value group; an unlisted right
                            // falls back to read-only.
                            case 3:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        gb_MonVal.Visible = false;
                                        break;
                                    case EN_ShowType.ST_All:
                                        gb_MonVal.Visible = true;
                                        btn_MonValue_Read.Visible = true;
                                        bt_SetMonitor.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_MonVal.Visible = true;
                                        btn_MonValue_Read.Visible = true;
                                        bt_SetMonitor.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        gb_MonVal.Visible = true;
                                        btn_MonValue_Read.Visible = false;
                                        bt_SetMonitor.Visible = true;
                                        break;
                                    default:
                                        gb_MonVal.Visible = true;
                                        btn_MonValue_Read.Visible = true;
                                        bt_SetMonitor.Visible = false;
                                        break;
                                }
                                break;
                            // Attribute 4 governs the actions group; only ST_Read hides btn_Add
                            // and btn_Del.
                            case 4:
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_Actions.Visible = true;
                                        btn_ReadActions.Visible = true;
                                        btn_SetActions.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_Actions.Visible = true;
                                        btn_ReadActions.Visible = true;
                                        btn_SetActions.Visible = false;
                                        btn_Add.Visible = false;
                                        btn_Del.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        gb_Actions.Visible = true;
                                        btn_ReadActions.Visible = false;
                                        btn_SetActions.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_Actions.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:

                                break;
                        }
                    }
                }

                // The combined Read button is shown when at least one group's read button is
                // visible.
                btn_read.Visible = btn_ReadThreshold.Visible || btn_MonValue_Read.Visible || btn_ReadActions.Visible;

                // Mirrors btn_Set_Click, which calls only the actions and threshold set handlers.
                btn_Set.Visible = btn_SetActions.Visible || btn_SetThreshold.Visible;
            }
        }

        private void bt_SetMonitor_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (registerMonitorClass != null)
                {
                    // Convert throws on empty or non-numeric text or a value outside UInt16; the
                    // catch below reports it.
                    registerMonitorClass.MonitoredValue.ClassId = Convert.ToUInt16(tb_ClassID.Text);
                    registerMonitorClass.MonitoredValue.OBIS = SmartSet.Common.Common.OBISCode2Hex(tb_LogicalName.Text);
                    // The attribute index is parsed as a signed byte, so only -128 to 127 is
                    // accepted.
                    registerMonitorClass.MonitoredValue.AttributeIndex = Convert.ToSByte(tb_Attr.Text);
                    // The three fields are written into MonitoredValue before the call, so they
                    // replace whatever was last read.
                    if (registerMonitorClass.SetMonitorValue(dlmsOperator))
                    {
                        ShowStatusText(Const.S_Set + gb_MonVal.Text + " " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + gb_MonVal.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }



        #region Component Designer generated code

        /// <summary>
        /// Disposes the container's components, then lets the base release the inherited controls.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_AddThreshold = new System.Windows.Forms.Button();
            this.btn_DeleteThreshold = new System.Windows.Forms.Button();
            this.btn_SetThreshold = new System.Windows.Forms.Button();
            this.gv_Thresholds = new System.Windows.Forms.DataGridView();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bt_SetMonitor = new System.Windows.Forms.Button();
            this.gb_Threshold.SuspendLayout();
            this.gb_MonVal.SuspendLayout();
            this.gb_Actions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Thresholds)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_MonValue_Read
            // 
            this.btn_MonValue_Read.Location = new System.Drawing.Point(446, 39);
            this.btn_MonValue_Read.Size = new System.Drawing.Size(80, 26);
            // 
            // btn_SetActions
            // 
            this.btn_SetActions.Location = new System.Drawing.Point(529, 56);
            this.btn_SetActions.Size = new System.Drawing.Size(80, 26);
            // 
            // btn_ReadActions
            // 
            this.btn_ReadActions.Location = new System.Drawing.Point(529, 23);
            this.btn_ReadActions.Size = new System.Drawing.Size(80, 26);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(529, 158);
            this.btn_Del.Size = new System.Drawing.Size(80, 26);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(529, 126);
            this.btn_Add.Size = new System.Drawing.Size(80, 26);
            // 
            // gb_Threshold
            // 
            this.gb_Threshold.Controls.Add(this.btn_DeleteThreshold);
            this.gb_Threshold.Controls.Add(this.btn_AddThreshold);
            this.gb_Threshold.Controls.Add(this.btn_SetThreshold);
            this.gb_Threshold.Controls.Add(this.gv_Thresholds);
            this.gb_Threshold.Location = new System.Drawing.Point(8, 52);
            this.gb_Threshold.Size = new System.Drawing.Size(626, 157);
            this.gb_Threshold.Controls.SetChildIndex(this.lv_Thresholds, 0);
            this.gb_Threshold.Controls.SetChildIndex(this.gv_Thresholds, 0);
            this.gb_Threshold.Controls.SetChildIndex(this.btn_SetThreshold, 0);
            this.gb_Threshold.Controls.SetChildIndex(this.btn_AddThreshold, 0);
            this.gb_Threshold.Controls.SetChildIndex(this.btn_DeleteThreshold, 0);
            this.gb_Threshold.Controls.SetChildIndex(this.btn_ReadThreshold, 0);
            // 
            // btn_ReadThreshold
            // 
            this.btn_ReadThreshold.Location = new System.Drawing.Point(529, 23);
            this.btn_ReadThreshold.Size = new System.Drawing.Size(80, 26);
            // 
            // lv_Thresholds
            // 
            this.lv_Thresholds.Visible = false;
            // 
            // gb_MonVal
            // 
            this.gb_MonVal.Controls.Add(this.bt_SetMonitor);
            this.gb_MonVal.Location = new System.Drawing.Point(8, 233);
            this.gb_MonVal.Size = new System.Drawing.Size(626, 69);
            this.gb_MonVal.Controls.SetChildIndex(this.tb_ClassID, 0);
            this.gb_MonVal.Controls.SetChildIndex(this.tb_LogicalName, 0);
            this.gb_MonVal.Controls.SetChildIndex(this.btn_MonValue_Read, 0);
            this.gb_MonVal.Controls.SetChildIndex(this.tb_Attr, 0);
            this.gb_MonVal.Controls.SetChildIndex(this.bt_SetMonitor, 0);
            // 
            // gb_Actions
            // 
            this.gb_Actions.Location = new System.Drawing.Point(8, 308);
            this.gb_Actions.Size = new System.Drawing.Size(626, 208);
            // 
            // tabControl1
            // 
            this.tabControl1.ItemSize = new System.Drawing.Size(1, 1);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Size = new System.Drawing.Size(642, 510);
            // 
            // btn_AddThreshold
            // 
            this.btn_AddThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddThreshold.Location = new System.Drawing.Point(529, 96);
            this.btn_AddThreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddThreshold.Name = "btn_AddThreshold";
            this.btn_AddThreshold.Size = new System.Drawing.Size(80, 26);
            this.btn_AddThreshold.TabIndex = 9;
            this.btn_AddThreshold.Text = "Add";
            this.btn_AddThreshold.UseVisualStyleBackColor = true;
            this.btn_AddThreshold.Click += new System.EventHandler(this.btn_AddThreshold_Click);
            // 
            // btn_DeleteThreshold
            // 
            this.btn_DeleteThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DeleteThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DeleteThreshold.Location = new System.Drawing.Point(529, 127);
            this.btn_DeleteThreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DeleteThreshold.Name = "btn_DeleteThreshold";
            this.btn_DeleteThreshold.Size = new System.Drawing.Size(80, 26);
            this.btn_DeleteThreshold.TabIndex = 10;
            this.btn_DeleteThreshold.Text = "Del";
            this.btn_DeleteThreshold.UseVisualStyleBackColor = true;
            this.btn_DeleteThreshold.Click += new System.EventHandler(this.btn_DeleteThreshold_Click);
            // 
            // btn_SetThreshold
            // 
            this.btn_SetThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetThreshold.Location = new System.Drawing.Point(529, 54);
            this.btn_SetThreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetThreshold.Name = "btn_SetThreshold";
            this.btn_SetThreshold.Size = new System.Drawing.Size(80, 26);
            this.btn_SetThreshold.TabIndex = 6;
            this.btn_SetThreshold.Text = "Set";
            this.btn_SetThreshold.UseVisualStyleBackColor = true;
            this.btn_SetThreshold.Click += new System.EventHandler(this.btn_SetThreshold_Click);
            // 
            // gv_Thresholds
            // 
            this.gv_Thresholds.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_Thresholds.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gv_Thresholds.ColumnHeadersHeight = 24;
            this.gv_Thresholds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col1});
            this.gv_Thresholds.Location = new System.Drawing.Point(14, 22);
            this.gv_Thresholds.Name = "gv_Thresholds";
            this.gv_Thresholds.RowTemplate.Height = 23;
            this.gv_Thresholds.Size = new System.Drawing.Size(499, 130);
            this.gv_Thresholds.TabIndex = 11;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle4.Format = "\"{0:d}.{1:d}.{2:d}.{3:d}.{4:d}.{5:d}\" ";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.col1.DefaultCellStyle = dataGridViewCellStyle4;
            this.col1.HeaderText = "Threshold";
            this.col1.Name = "col1";
            // 
            // bt_SetMonitor
            // 
            this.bt_SetMonitor.Location = new System.Drawing.Point(529, 39);
            this.bt_SetMonitor.Name = "bt_SetMonitor";
            this.bt_SetMonitor.Size = new System.Drawing.Size(80, 26);
            this.bt_SetMonitor.TabIndex = 11;
            this.bt_SetMonitor.Text = "Set";
            this.bt_SetMonitor.UseVisualStyleBackColor = true;
            this.bt_SetMonitor.Click += new System.EventHandler(this.bt_SetMonitor_Click);
            // 
            // JadeRegisterMonitorForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "JadeRegisterMonitorForm";
            this.Load += new System.EventHandler(this.JadeRegisterMonitorForm_Load);
            this.gb_Threshold.ResumeLayout(false);
            this.gb_MonVal.ResumeLayout(false);
            this.gb_MonVal.PerformLayout();
            this.gb_Actions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Thresholds)).EndInit();
            this.ResumeLayout(false);

        }

        

        #endregion






    }
}
