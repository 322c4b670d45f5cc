namespace SmartSet.Forms.Tallenor
{
    partial class TallenorCumulativeEnergyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TallenorCumulativeEnergyForm));
            this.lv_DataItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.ckb_CheckAll = new System.Windows.Forms.CheckBox();
            this.pnl_CumulativeEnergy = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnl_AllDataItems = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnl_selected = new System.Windows.Forms.Panel();
            this.pnl_selList = new System.Windows.Forms.Panel();
            this.lv_Selected = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.pnl_upDown = new System.Windows.Forms.Panel();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.pnl_Operation = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ckb_CheckAll2 = new System.Windows.Forms.CheckBox();
            this.btn_deleted = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.ckb_UserSelected = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnl_CumulativeEnergy.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnl_AllDataItems.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_selected.SuspendLayout();
            this.pnl_selList.SuspendLayout();
            this.pnl_upDown.SuspendLayout();
            this.pnl_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckb_UserSelected);
            this.panel1.Controls.Add(this.ckb_CheckAll);
            this.panel1.Location = new System.Drawing.Point(0, 518);
            this.panel1.Size = new System.Drawing.Size(650, 47);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.ckb_CheckAll, 0);
            this.panel1.Controls.SetChildIndex(this.ckb_UserSelected, 0);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(650, 518);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnl_CumulativeEnergy);
            this.tabPage1.Size = new System.Drawing.Size(642, 489);
            this.tabPage1.Text = "Cumulative Energy";
            // 
            // lv_DataItems
            // 
            this.lv_DataItems.CheckBoxes = true;
            this.lv_DataItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader7});
            this.lv_DataItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_DataItems.GridLines = true;
            this.lv_DataItems.Location = new System.Drawing.Point(0, 0);
            this.lv_DataItems.Name = "lv_DataItems";
            this.lv_DataItems.Size = new System.Drawing.Size(636, 220);
            this.lv_DataItems.TabIndex = 1;
            this.lv_DataItems.UseCompatibleStateImageBehavior = false;
            this.lv_DataItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 278;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "OBIS Code";
            this.columnHeader2.Width = 139;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Class ID";
            this.columnHeader3.Width = 84;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Value";
            this.columnHeader7.Width = 116;
            // 
            // ckb_CheckAll
            // 
            this.ckb_CheckAll.AutoSize = true;
            this.ckb_CheckAll.Checked = true;
            this.ckb_CheckAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_CheckAll.Location = new System.Drawing.Point(12, 14);
            this.ckb_CheckAll.Name = "ckb_CheckAll";
            this.ckb_CheckAll.Size = new System.Drawing.Size(81, 20);
            this.ckb_CheckAll.TabIndex = 4;
            this.ckb_CheckAll.Text = "Check all";
            this.ckb_CheckAll.UseVisualStyleBackColor = true;
            this.ckb_CheckAll.CheckedChanged += new System.EventHandler(this.cb_SelectAll_CheckedChanged);
            // 
            // pnl_CumulativeEnergy
            // 
            this.pnl_CumulativeEnergy.AutoScroll = true;
            this.pnl_CumulativeEnergy.Controls.Add(this.splitContainer1);
            this.pnl_CumulativeEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_CumulativeEnergy.Location = new System.Drawing.Point(3, 3);
            this.pnl_CumulativeEnergy.Name = "pnl_CumulativeEnergy";
            this.pnl_CumulativeEnergy.Size = new System.Drawing.Size(636, 483);
            this.pnl_CumulativeEnergy.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.pnl_AllDataItems);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.pnl_Operation);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(636, 483);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.TabIndex = 5;
            // 
            // pnl_AllDataItems
            // 
            this.pnl_AllDataItems.AutoScroll = true;
            this.pnl_AllDataItems.Controls.Add(this.lv_DataItems);
            this.pnl_AllDataItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_AllDataItems.Location = new System.Drawing.Point(0, 0);
            this.pnl_AllDataItems.Name = "pnl_AllDataItems";
            this.pnl_AllDataItems.Size = new System.Drawing.Size(636, 220);
            this.pnl_AllDataItems.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnl_selected);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 211);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected list";
            // 
            // pnl_selected
            // 
            this.pnl_selected.Controls.Add(this.pnl_selList);
            this.pnl_selected.Controls.Add(this.pnl_upDown);
            this.pnl_selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_selected.Location = new System.Drawing.Point(3, 18);
            this.pnl_selected.Name = "pnl_selected";
            this.pnl_selected.Size = new System.Drawing.Size(630, 190);
            this.pnl_selected.TabIndex = 4;
            // 
            // pnl_selList
            // 
            this.pnl_selList.AutoScroll = true;
            this.pnl_selList.Controls.Add(this.lv_Selected);
            this.pnl_selList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_selList.Location = new System.Drawing.Point(37, 0);
            this.pnl_selList.Name = "pnl_selList";
            this.pnl_selList.Size = new System.Drawing.Size(593, 190);
            this.pnl_selList.TabIndex = 3;
            // 
            // lv_Selected
            // 
            this.lv_Selected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8});
            this.lv_Selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Selected.FullRowSelect = true;
            this.lv_Selected.GridLines = true;
            this.lv_Selected.Location = new System.Drawing.Point(0, 0);
            this.lv_Selected.Name = "lv_Selected";
            this.lv_Selected.Size = new System.Drawing.Size(593, 190);
            this.lv_Selected.TabIndex = 2;
            this.lv_Selected.UseCompatibleStateImageBehavior = false;
            this.lv_Selected.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Name";
            this.columnHeader4.Width = 238;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "OBIS Code";
            this.columnHeader5.Width = 146;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Class ID";
            this.columnHeader6.Width = 95;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Value";
            this.columnHeader8.Width = 84;
            // 
            // pnl_upDown
            // 
            this.pnl_upDown.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_upDown.Controls.Add(this.btn_Up);
            this.pnl_upDown.Controls.Add(this.btn_Down);
            this.pnl_upDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_upDown.Location = new System.Drawing.Point(0, 0);
            this.pnl_upDown.Name = "pnl_upDown";
            this.pnl_upDown.Size = new System.Drawing.Size(37, 190);
            this.pnl_upDown.TabIndex = 4;
            // 
            // btn_Up
            // 
            this.btn_Up.BackColor = System.Drawing.Color.Transparent;
            this.btn_Up.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Up.BackgroundImage")));
            this.btn_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Up.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Up.Location = new System.Drawing.Point(9, 54);
            this.btn_Up.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(24, 22);
            this.btn_Up.TabIndex = 10;
            this.btn_Up.UseVisualStyleBackColor = false;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Down.BackgroundImage")));
            this.btn_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Down.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Down.Location = new System.Drawing.Point(9, 94);
            this.btn_Down.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(24, 22);
            this.btn_Down.TabIndex = 9;
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // pnl_Operation
            // 
            this.pnl_Operation.Controls.Add(this.label1);
            this.pnl_Operation.Controls.Add(this.ckb_CheckAll2);
            this.pnl_Operation.Controls.Add(this.btn_deleted);
            this.pnl_Operation.Controls.Add(this.btn_add);
            this.pnl_Operation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Operation.Location = new System.Drawing.Point(0, 0);
            this.pnl_Operation.Name = "pnl_Operation";
            this.pnl_Operation.Size = new System.Drawing.Size(636, 48);
            this.pnl_Operation.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(636, 2);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            // 
            // ckb_CheckAll2
            // 
            this.ckb_CheckAll2.AutoSize = true;
            this.ckb_CheckAll2.Checked = true;
            this.ckb_CheckAll2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_CheckAll2.Location = new System.Drawing.Point(12, 13);
            this.ckb_CheckAll2.Name = "ckb_CheckAll2";
            this.ckb_CheckAll2.Size = new System.Drawing.Size(81, 20);
            this.ckb_CheckAll2.TabIndex = 5;
            this.ckb_CheckAll2.Text = "Check all";
            this.ckb_CheckAll2.UseVisualStyleBackColor = true;
            this.ckb_CheckAll2.CheckedChanged += new System.EventHandler(this.ck_SelectAll2_CheckedChanged);
            // 
            // btn_deleted
            // 
            this.btn_deleted.Location = new System.Drawing.Point(532, 13);
            this.btn_deleted.Name = "btn_deleted";
            this.btn_deleted.Size = new System.Drawing.Size(75, 23);
            this.btn_deleted.TabIndex = 1;
            this.btn_deleted.Text = "Del";
            this.btn_deleted.UseVisualStyleBackColor = true;
            this.btn_deleted.Click += new System.EventHandler(this.btn_deleted_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(424, 13);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 23);
            this.btn_add.TabIndex = 0;
            this.btn_add.Text = "Add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // ckb_UserSelected
            // 
            this.ckb_UserSelected.AutoSize = true;
            this.ckb_UserSelected.Location = new System.Drawing.Point(102, 14);
            this.ckb_UserSelected.Name = "ckb_UserSelected";
            this.ckb_UserSelected.Size = new System.Drawing.Size(107, 20);
            this.ckb_UserSelected.TabIndex = 5;
            this.ckb_UserSelected.Text = "User selected";
            this.ckb_UserSelected.UseVisualStyleBackColor = true;
            this.ckb_UserSelected.CheckedChanged += new System.EventHandler(this.ckb_Selected_CheckedChanged);
            // 
            // TallenorCumulativeEnergyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TallenorCumulativeEnergyForm";
            this.Text = "TallenorCumulativeEnergyForm";
            this.Load += new System.EventHandler(this.TallenorCumulativeEnergyForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnl_CumulativeEnergy.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnl_AllDataItems.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnl_selected.ResumeLayout(false);
            this.pnl_selList.ResumeLayout(false);
            this.pnl_upDown.ResumeLayout(false);
            this.pnl_Operation.ResumeLayout(false);
            this.pnl_Operation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_DataItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckBox ckb_CheckAll;
        private System.Windows.Forms.CheckBox ckb_UserSelected;
        private System.Windows.Forms.Panel pnl_Operation;
        private System.Windows.Forms.Panel pnl_CumulativeEnergy;
        private System.Windows.Forms.Panel pnl_selected;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.ListView lv_Selected;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_deleted;
        private System.Windows.Forms.Panel pnl_AllDataItems;
        private System.Windows.Forms.Panel pnl_upDown;
        private System.Windows.Forms.Panel pnl_selList;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckb_CheckAll2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
    }
}
