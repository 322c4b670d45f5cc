namespace SmartSet.Forms.Camel
{
    partial class CamelDisplayListForm3
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_AllCaptureObjects = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bt_remove = new System.Windows.Forms.Button();
            this.cb_CheckAll = new System.Windows.Forms.CheckBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_SelectToRight = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bt_InsertToRight = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_CaptureObjects
            // 
            this.lv_CaptureObjects.CheckBoxes = true;
            this.lv_CaptureObjects.Location = new System.Drawing.Point(331, 0);
            this.lv_CaptureObjects.Size = new System.Drawing.Size(282, 414);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.splitter1);
            this.panel5.Controls.Add(this.lv_AllCaptureObjects);
            this.panel5.Controls.SetChildIndex(this.lv_AllCaptureObjects, 0);
            this.panel5.Controls.SetChildIndex(this.splitter1, 0);
            this.panel5.Controls.SetChildIndex(this.panel2, 0);
            this.panel5.Controls.SetChildIndex(this.lv_CaptureObjects, 0);
            // 
            // lv_AllCaptureObjects
            // 
            this.lv_AllCaptureObjects.CheckBoxes = true;
            this.lv_AllCaptureObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6});
            this.lv_AllCaptureObjects.Dock = System.Windows.Forms.DockStyle.Left;
            this.lv_AllCaptureObjects.FullRowSelect = true;
            this.lv_AllCaptureObjects.GridLines = true;
            this.lv_AllCaptureObjects.Location = new System.Drawing.Point(0, 0);
            this.lv_AllCaptureObjects.Name = "lv_AllCaptureObjects";
            this.lv_AllCaptureObjects.ShowItemToolTips = true;
            this.lv_AllCaptureObjects.Size = new System.Drawing.Size(250, 414);
            this.lv_AllCaptureObjects.TabIndex = 2;
            this.lv_AllCaptureObjects.UseCompatibleStateImageBehavior = false;
            this.lv_AllCaptureObjects.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "NO.";
            this.columnHeader5.Width = 35;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "OBIS";
            this.columnHeader4.Width = 116;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Class ID";
            this.columnHeader1.Width = 62;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Attribute";
            this.columnHeader2.Width = 61;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "DisplayDateTime";
            this.columnHeader3.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Description";
            this.columnHeader6.Width = 450;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bt_InsertToRight);
            this.panel2.Controls.Add(this.bt_remove);
            this.panel2.Controls.Add(this.cb_CheckAll);
            this.panel2.Controls.Add(this.bt_Save);
            this.panel2.Controls.Add(this.bt_SelectToRight);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(253, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(78, 414);
            this.panel2.TabIndex = 3;
            // 
            // bt_remove
            // 
            this.bt_remove.Location = new System.Drawing.Point(6, 213);
            this.bt_remove.Name = "bt_remove";
            this.bt_remove.Size = new System.Drawing.Size(64, 23);
            this.bt_remove.TabIndex = 11;
            this.bt_remove.Text = "<<<";
            this.bt_remove.UseVisualStyleBackColor = true;
            this.bt_remove.Click += new System.EventHandler(this.bt_remove_Click);
            // 
            // cb_CheckAll
            // 
            this.cb_CheckAll.AutoSize = true;
            this.cb_CheckAll.Location = new System.Drawing.Point(0, 105);
            this.cb_CheckAll.Name = "cb_CheckAll";
            this.cb_CheckAll.Size = new System.Drawing.Size(81, 20);
            this.cb_CheckAll.TabIndex = 10;
            this.cb_CheckAll.Text = "Check all";
            this.cb_CheckAll.UseVisualStyleBackColor = true;
            this.cb_CheckAll.CheckedChanged += new System.EventHandler(this.cb_CheckAll_CheckedChanged);
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(6, 256);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(64, 23);
            this.bt_Save.TabIndex = 9;
            this.bt_Save.Text = "Save";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_SelectToRight
            // 
            this.bt_SelectToRight.Location = new System.Drawing.Point(6, 174);
            this.bt_SelectToRight.Name = "bt_SelectToRight";
            this.bt_SelectToRight.Size = new System.Drawing.Size(64, 23);
            this.bt_SelectToRight.TabIndex = 8;
            this.bt_SelectToRight.Text = ">>>";
            this.bt_SelectToRight.UseVisualStyleBackColor = true;
            this.bt_SelectToRight.Click += new System.EventHandler(this.bt_SelectToRight_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(250, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 414);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // bt_InsertToRight
            // 
            this.bt_InsertToRight.Location = new System.Drawing.Point(6, 131);
            this.bt_InsertToRight.Name = "bt_InsertToRight";
            this.bt_InsertToRight.Size = new System.Drawing.Size(64, 23);
            this.bt_InsertToRight.TabIndex = 12;
            this.bt_InsertToRight.Text = ">";
            this.bt_InsertToRight.UseVisualStyleBackColor = true;
            this.bt_InsertToRight.Click += new System.EventHandler(this.bt_InsertToRight_Click);
            // 
            // CamelDisplayListForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "CamelDisplayListForm3";
            this.Text = "CamelDisplayListForm3";
            this.Load += new System.EventHandler(this.CamelDisplayListForm3_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.ListView lv_AllCaptureObjects;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.CheckBox cb_CheckAll;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_SelectToRight;
        private System.Windows.Forms.Button bt_remove;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button bt_InsertToRight;

    }
}
