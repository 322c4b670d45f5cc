/*
 * Shows a meter's demand registers and maximum-demand registers in two grids and reads or writes
 * them through a DLMS operator. On load it builds the column headers, then adds one row per
 * register from the meter's cached status, with "--" placeholders and a checked checkbox in the
 * last column. Each Read button copies every row's checkbox into the item state at the same
 * position, asks meter.meterbasicstatus to read, then overwrites the placeholder cells of checked
 * rows. The demand Set button first parses Period and NumberOfPeriods from the grid into the
 * cached registers, then writes. Grid rows and list entries are matched only by position, so row
 * order and list order must stay aligned.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Utils;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Both grids follow one layout: NO and Name in columns 0 and 1, register values next, and a
    /// checkbox last that marks which rows take part in a read or set.
    /// </summary>
    public class AmberDemandReadForm : BasicForm
    {
        /// <summary>
        /// Passed unchanged to every ReadDemandInfo, SetDemandInfo and ReadDemandMaxInfo call. It
        /// stays null when the parameterless constructor is used.
        /// </summary>
        protected DLMSOperator dlmsoper;
        /// <summary>
        /// Its meterbasicstatus holds the cached Demandinfo and Demandmaxinfo and performs the
        /// meter reads and writes. The Load handler dereferences it, so the form needs the
        /// two-argument constructor before it is shown.
        /// </summary>
        protected MeterClass meter;

        /// <summary>
        /// constructor
        /// </summary>
        public AmberDemandReadForm()
        {
            // Only builds the controls and leaves dlmsoper and meter null.
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the demand max grid header
        /// </summary>
        private void InitDemandMaxGridHead()
        {
            DataGridViewTextBoxColumn dgvCol = null;

            // These six text columns take indices 0 to 5, which puts the checkbox at index 6.
            // UpdateDemandMaxInfo and buttonDemandMaxRead_Click read Cells[6], so inserting a
            // column here shifts that index.
            String[] list = { "NO", "Name", "Value", "Scaler", "Status", "CaptureTime" };

            foreach (string header in list)
            {
                dgvCol = new DataGridViewTextBoxColumn();
                dgvCol.HeaderText = header;
                // This is only a starting width. UpdateDemandMaxInfo switches the grid to
                // DisplayedCells autosizing after the first read.
                dgvCol.Width = 42;
                dgv_demandmax.Columns.Add(dgvCol);
            }

            DataGridViewCheckBoxColumn chkBoxCol = new DataGridViewCheckBoxColumn();
            chkBoxCol.HeaderText = "Invalid";
            chkBoxCol.Width = 40;
            dgv_demandmax.Columns.Add(chkBoxCol);

        }

        /// <summary>
        /// Initialize the demand grid header
        /// </summary>
        private void InitDemandDataGridHead()
        {
            DataGridViewTextBoxColumn dgvCol = null;

            // These twelve text columns take indices 0 to 11, which puts the checkbox at 12.
            // buttonDemandSet_Click reads Period from column 10 and NumberOfPeriods from column
            // 11.
            String[] list = {  "NO", "Name", "CurrentAverageValue", "LastAverageValue", "Unit", "Scaler", "UnitId", "Status", "CaptureTime",
                          "StartTimeCurrent", "Period", "NumberOfPeriods" };

            foreach (string header in list)
            {
                dgvCol = new DataGridViewTextBoxColumn();
                dgvCol.HeaderText = header;
                dgvCol.Width = 42;
                dgv_demand.Columns.Add(dgvCol);
            }

            DataGridViewCheckBoxColumn chkBoxCol = new DataGridViewCheckBoxColumn();
            chkBoxCol.HeaderText = "Invalid";
            chkBoxCol.Width = 40;
            dgv_demand.Columns.Add(chkBoxCol);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="_dlmsoper">DLMS opeartor</param>
        /// <param name="_meter">meter object</param>
        public AmberDemandReadForm(DLMSOperator _dlmsoper, MeterClass _meter)
        {
            InitializeComponent();
            this.dlmsoper = _dlmsoper;
            // The references are only stored here. Nothing is read from them until the Load event
            // fires.
            this.meter = _meter;
        }

        /// <summary>
        /// Update the demand MAX data
        /// </summary>
        /// <param name="demandinfomaxClass">value to be set</param>
        private void UpdateDemandMaxInfo(DemandMaxInfoClass demandinfomaxClass)
        {
            // Row i is paired with DemandMaxValueList[i]. LoadDemandMaxInfo builds exactly one row
            // per list item, so the two counts match.
            int rowCount = dgv_demandmax.Rows.Count;

            for (int i = 0; i < rowCount; i++)
            {
                // Starts at 2 to skip NO and Name. The four values then fill columns 2 to 5 in
                // header order.
                int colIndex = 2;

                DataGridViewRow dgvRow = dgv_demandmax.Rows[i];

                // Only checked rows are refreshed. Unchecked rows keep their earlier text, which
                // is "--" if they have never been read.
                if (Convert.ToBoolean(dgvRow.Cells[6].Value))
                {
                    dgvRow.Cells[colIndex++].Value = demandinfomaxClass.DemandMaxValueList[i]._demandmax.Value.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfomaxClass.DemandMaxValueList[i]._demandmax.Scaler.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfomaxClass.DemandMaxValueList[i]._demandmax.Status.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfomaxClass.DemandMaxValueList[i]._demandmax.CaptureTime.ToString();
                }
            }
            // Widths are fitted only after real values replace the "--" placeholders.
            dgv_demandmax.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        /// <summary>
        /// Update the demand data
        /// </summary>
        /// <param name="demandinfoClass">value to be set</param>
        private void UpdateDemandInfo(DemandInfoClass demandinfoClass)
        {
            int rowCount = dgv_demand.Rows.Count;

            for (int i = 0; i < rowCount; i++)
            {
                // The ten values fill columns 2 to 11. For example, StartTimeCurrent lands in 9,
                // Period in 10 and NumberOfPeriods in 11, matching the header list.
                int colIndex = 2;

                DataGridViewRow dgvRow = dgv_demand.Rows[i];

                // Column 12 is the checkbox column. Rows left unchecked are skipped and keep their
                // current cells.
                if (Convert.ToBoolean(dgvRow.Cells[12].Value))
                {
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.CurrentAverageValue.ToString();//2
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.LastAverageValue.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.Unit.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.Scaler.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.UnitId.ToString();//6
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.Status.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.CaptureTime.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.StartTimeCurrent.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.Period.ToString();
                    dgvRow.Cells[colIndex++].Value = demandinfoClass.DemandValueList[i]._demandreg.NumberOfPeriods.ToString();//10
                }
            }
            dgv_demand.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        /// <summary>
        /// Load the demand MAX data
        /// </summary>
        /// <param name="demandmaxinfoClass">value to be set</param>
        private void LoadDemandMaxInfo(DemandMaxInfoClass demandmaxinfoClass)
        {
            // Clearing first keeps a repeated load from duplicating rows. A null argument leaves
            // the grid empty.
            dgv_demandmax.Rows.Clear();
            if (demandmaxinfoClass != null)
            {
                DataGridViewRow dgvRow = null;
                DataGridViewTextBoxCell dgvTxtCell = null;
                DataGridViewCheckBoxCell dgvChkCell = null;
                // Numbering is 1-based for display only. Row position, not this number, is what
                // pairs a row with its list entry.
                int i = 1;

                foreach (DemandMaxItem item in demandmaxinfoClass.DemandMaxValueList)
                {
                    dgvRow = new DataGridViewRow();
                    //NO
                    dgvTxtCell = new DataGridViewTextBoxCell();
                    dgvTxtCell.Value = i.ToString();
                    i++;
                    dgvRow.Cells.Add(dgvTxtCell);

                    //Name
                    dgvTxtCell = new DataGridViewTextBoxCell();
                    dgvTxtCell.Value = item._dataitem.Name;
                    dgvRow.Cells.Add(dgvTxtCell);

                    // Four placeholders cover Value, Scaler, Status and CaptureTime. This gives 7
                    // cells, one for each column built by InitDemandMaxGridHead.
                    for (int j = 0; j < 4; j++)
                    {
                        dgvTxtCell = new DataGridViewTextBoxCell();
                        dgvTxtCell.Value = "--";
                        dgvRow.Cells.Add(dgvTxtCell);
                    }
                    //Invalid
                    dgvChkCell = new DataGridViewCheckBoxCell();
                    dgvChkCell.ThreeState = false;
                    // Every row starts checked, so the first read fetches all of them.
                    dgvChkCell.Value = true;
                    dgvRow.Cells.Add(dgvChkCell);

                    dgvRow.Height = 30;
                    dgv_demandmax.Rows.Add(dgvRow);
                }
            }
        }

        /// <summary>
        /// Load the demand data
        /// </summary>
        /// <param name="demandinfoClass">value to be set</param>
        private void LoadDemandInfo(DemandInfoClass demandinfoClass)
        {
            dgv_demand.Rows.Clear();
            if (demandinfoClass != null)
            {
                DataGridViewRow dgvRow = null;
                DataGridViewTextBoxCell dgvTxtCell = null;
                DataGridViewCheckBoxCell dgvChkCell = null;

                // Always four rows, named from four fixed register properties. The update and set
                // paths index DemandValueList by this same row position.
                string[] arry = new string[] { demandinfoClass.Dmd_Reg1_ActiveEnergyImport_A.Name, demandinfoClass.Dmd_Reg2_ActiveEnergyExport_A.Name,
                                               demandinfoClass.Dmd_Reg3_ActiveEnergyImport_R.Name, demandinfoClass.Dmd_Reg4_ActiveEnergyExport_R.Name };

                for (int i = 0; i < 4; i++)
                {
                    dgvRow = new DataGridViewRow();
                    //NO
                    dgvTxtCell = new DataGridViewTextBoxCell();
                    dgvTxtCell.Value = (i + 1).ToString();
                    dgvRow.Cells.Add(dgvTxtCell);

                    //Name
                    dgvTxtCell = new DataGridViewTextBoxCell();
                    dgvTxtCell.Value = arry[i];
                    dgvRow.Cells.Add(dgvTxtCell);

                    // Ten placeholders fill columns 2 to 11, giving 13 cells, one for each demand
                    // column.
                    for (int j = 0; j < 10; j++)
                    {
                        dgvTxtCell = new DataGridViewTextBoxCell();
                        dgvTxtCell.Value = "--";
                        dgvRow.Cells.Add(dgvTxtCell);
                    }
                    //Invalid
                    dgvChkCell = new DataGridViewCheckBoxCell();
                    dgvChkCell.ThreeState = false;
                    dgvChkCell.Value = true;
                    dgvRow.Cells.Add(dgvChkCell);

                    dgvRow.Height = 30;
                    dgv_demand.Rows.Add(dgvRow);
                }
            }
        }

        /// <summary>
        /// load the event event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AmberDemandReadForm_Load(object sender, EventArgs e)
        {
            // Headers must exist before rows are added, because DataGridView refuses rows when it
            // has no columns.
            InitDemandDataGridHead();
            InitDemandMaxGridHead();

            // Fills from the already cached status without talking to the meter.
            LoadDemandInfo(meter.meterbasicstatus.Demandinfo);//read flash demand data
            LoadDemandMaxInfo(meter.meterbasicstatus.Demandmaxinfo);//read flash demand max data
        }

        /// <summary>
        /// read the demand info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDemandRead_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the operation. End sits in finally, so it runs
            // even when the read throws.
            Global.Start((Button)sender, this);
            // Assigned before every operation, so the status object reports progress to this form.
            meter.meterbasicstatus.onDelegateProgress = onDelegateProgress;

            try
            {
                // Pushes each row's checkbox to the matching item, in row order, so the read
                // covers only checked registers.
                int index = 0;
                foreach (DataGridViewRow dgvRow in dgv_demand.Rows)
                {
                    bool bRead = Convert.ToBoolean(dgvRow.Cells[12].Value);
                    meter.meterbasicstatus.Demandinfo.SetItemState(index++, bRead);
                }

                // The read has to finish before UpdateDemandInfo copies the refreshed values into
                // the checked rows.
                meter.meterbasicstatus.ReadDemandInfo(dlmsoper);

                UpdateDemandInfo(meter.meterbasicstatus.Demandinfo);
            }
            catch (Exception error)
            {
                // A failure is shown as an error status. Rows already updated are not rolled back.
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        
        /// <summary>
        /// set the demand info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDemandSet_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            meter.meterbasicstatus.onDelegateProgress = onDelegateProgress;

            try
            {
                int index = 0;
                foreach (DataGridViewRow dgvRow in dgv_demand.Rows)
                {
                    bool bRead = Convert.ToBoolean(dgvRow.Cells[12].Value);

                    // The user edits the text in columns 11 and 10. A value that fails to parse
                    // leaves the cached register unchanged. For example, "15" sets 15, while "--",
                    // or "70000" for the ushort, is ignored.
                    string numberofperiod = dgvRow.Cells[11].Value.ToString();
                    string period = dgvRow.Cells[10].Value.ToString();
                    ushort tempnumberofperiod = 0;
                    uint tempperiod = 0;

                    if (ushort.TryParse(numberofperiod, out tempnumberofperiod))
                    {
                        meter.meterbasicstatus.Demandinfo.DemandValueList[index]._demandreg.NumberOfPeriods = tempnumberofperiod;
                    }

                    if (uint.TryParse(period, out tempperiod))
                    {
                        meter.meterbasicstatus.Demandinfo.DemandValueList[index]._demandreg.Period = tempperiod;
                    }
                    // The state is set after the values so that SetDemandInfo sees both for this
                    // index.
                    meter.meterbasicstatus.Demandinfo.SetItemState(index++, bRead);
                }

                // The grid is not refreshed afterwards. A Read is needed to see what the meter now
                // holds.
                meter.meterbasicstatus.SetDemandInfo(dlmsoper);
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
     
        /// <summary>
        /// read the demand Max info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDemandMaxRead_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            meter.meterbasicstatus.onDelegateProgress = onDelegateProgress;

            try
            {
                int index = 0;
                foreach (DataGridViewRow dgvRow in dgv_demandmax.Rows)
                {
                    // Column 6 is the checkbox column of the maximum-demand grid.
                    bool bRead = Convert.ToBoolean(dgvRow.Cells[6].Value);
                    meter.meterbasicstatus.Demandmaxinfo.SetItemState(index++, bRead);
                }

                // ReadDemandMaxInfo fills Demandmaxinfo, and UpdateDemandMaxInfo then copies the
                // values into the checked rows.
                meter.meterbasicstatus.ReadDemandMaxInfo(dlmsoper);

                UpdateDemandMaxInfo(meter.meterbasicstatus.Demandmaxinfo);
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv_demand = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonDemandSet = new System.Windows.Forms.Button();
            this.buttonDemandRead = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgv_demandmax = new System.Windows.Forms.DataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonDemandMaxSet = new System.Windows.Forms.Button();
            this.buttonDemandMaxRead = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demand)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demandmax)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 226);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv_demand);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 187);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Demand Register";
            // 
            // dgv_demand
            // 
            this.dgv_demand.AllowUserToAddRows = false;
            this.dgv_demand.AllowUserToDeleteRows = false;
            this.dgv_demand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_demand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_demand.Location = new System.Drawing.Point(3, 18);
            this.dgv_demand.Name = "dgv_demand";
            this.dgv_demand.RowTemplate.Height = 23;
            this.dgv_demand.Size = new System.Drawing.Size(636, 166);
            this.dgv_demand.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonDemandSet);
            this.panel3.Controls.Add(this.buttonDemandRead);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 187);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(642, 39);
            this.panel3.TabIndex = 0;
            // 
            // buttonDemandSet
            // 
            this.buttonDemandSet.Location = new System.Drawing.Point(555, 2);
            this.buttonDemandSet.Name = "buttonDemandSet";
            this.buttonDemandSet.Size = new System.Drawing.Size(75, 34);
            this.buttonDemandSet.TabIndex = 1;
            this.buttonDemandSet.Text = "Set";
            this.buttonDemandSet.UseVisualStyleBackColor = true;
            this.buttonDemandSet.Click += new System.EventHandler(this.buttonDemandSet_Click);
            // 
            // buttonDemandRead
            // 
            this.buttonDemandRead.Location = new System.Drawing.Point(467, 2);
            this.buttonDemandRead.Name = "buttonDemandRead";
            this.buttonDemandRead.Size = new System.Drawing.Size(75, 34);
            this.buttonDemandRead.TabIndex = 0;
            this.buttonDemandRead.Text = "Read";
            this.buttonDemandRead.UseVisualStyleBackColor = true;
            this.buttonDemandRead.Click += new System.EventHandler(this.buttonDemandRead_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 226);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 305);
            this.panel2.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgv_demandmax);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(642, 259);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Maximum Demand Register";
            // 
            // dgv_demandmax
            // 
            this.dgv_demandmax.AllowUserToAddRows = false;
            this.dgv_demandmax.AllowUserToDeleteRows = false;
            this.dgv_demandmax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_demandmax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_demandmax.Location = new System.Drawing.Point(3, 18);
            this.dgv_demandmax.Name = "dgv_demandmax";
            this.dgv_demandmax.RowTemplate.Height = 23;
            this.dgv_demandmax.Size = new System.Drawing.Size(636, 238);
            this.dgv_demandmax.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonDemandMaxSet);
            this.panel4.Controls.Add(this.buttonDemandMaxRead);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 259);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(642, 46);
            this.panel4.TabIndex = 0;
            // 
            // buttonDemandMaxSet
            // 
            this.buttonDemandMaxSet.Location = new System.Drawing.Point(555, 4);
            this.buttonDemandMaxSet.Name = "buttonDemandMaxSet";
            this.buttonDemandMaxSet.Size = new System.Drawing.Size(75, 39);
            this.buttonDemandMaxSet.TabIndex = 1;
            this.buttonDemandMaxSet.Text = "Set";
            this.buttonDemandMaxSet.UseVisualStyleBackColor = true;
            // 
            // buttonDemandMaxRead
            // 
            this.buttonDemandMaxRead.Location = new System.Drawing.Point(467, 3);
            this.buttonDemandMaxRead.Name = "buttonDemandMaxRead";
            this.buttonDemandMaxRead.Size = new System.Drawing.Size(75, 40);
            this.buttonDemandMaxRead.TabIndex = 0;
            this.buttonDemandMaxRead.Text = "Read";
            this.buttonDemandMaxRead.UseVisualStyleBackColor = true;
            this.buttonDemandMaxRead.Click += new System.EventHandler(this.buttonDemandMaxRead_Click);
            // 
            // AmberDemandReadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmberDemandReadForm";
            this.Text = "AmberDemandReadForm";
            this.Load += new System.EventHandler(this.AmberDemandReadForm_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demand)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demandmax)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Holds the four demand register rows with 13 columns, built in the Load handler.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_demand;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonDemandSet;
        private System.Windows.Forms.Button buttonDemandRead;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Holds one row per maximum-demand item with 7 columns, built in the Load handler.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_demandmax;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button buttonDemandMaxSet;
        private System.Windows.Forms.Button buttonDemandMaxRead;

    }
}
