namespace TorveLor
{
    partial class CompatibilityScriptControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_parameterName = new System.Windows.Forms.Panel();
            this.cb_ParameterName = new System.Windows.Forms.CheckBox();
            this.gb_list = new System.Windows.Forms.GroupBox();
            this.cb_dataforlist = new System.Windows.Forms.ComboBox();
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_del = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.tb_dataforlist = new System.Windows.Forms.TextBox();
            this.lb_listdata = new System.Windows.Forms.ListBox();
            this.pnl_Node = new System.Windows.Forms.Panel();
            this.pnl_dataContainer = new System.Windows.Forms.Panel();
            this.gb_matchdata = new System.Windows.Forms.GroupBox();
            this.cb_dataformatch = new System.Windows.Forms.ComboBox();
            this.tb_dataformatch = new System.Windows.Forms.TextBox();
            this.gb_range = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tb_max = new System.Windows.Forms.TextBox();
            this.tb_min = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.Pnl_ScopeValidate = new System.Windows.Forms.Panel();
            this.gb_validate = new System.Windows.Forms.GroupBox();
            this.rb_matchdata = new System.Windows.Forms.RadioButton();
            this.rb_range = new System.Windows.Forms.RadioButton();
            this.rb_list = new System.Windows.Forms.RadioButton();
            this.gb_scope = new System.Windows.Forms.GroupBox();
            this.rb_scope_auditonly = new System.Windows.Forms.RadioButton();
            this.rb_scope_programonly = new System.Windows.Forms.RadioButton();
            this.rb_scope_allScripts = new System.Windows.Forms.RadioButton();
            this.pnl_parameterName.SuspendLayout();
            this.gb_list.SuspendLayout();
            this.pnl_Node.SuspendLayout();
            this.pnl_dataContainer.SuspendLayout();
            this.gb_matchdata.SuspendLayout();
            this.gb_range.SuspendLayout();
            this.Pnl_ScopeValidate.SuspendLayout();
            this.gb_validate.SuspendLayout();
            this.gb_scope.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_parameterName
            // 
            this.pnl_parameterName.Controls.Add(this.cb_ParameterName);
            this.pnl_parameterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_parameterName.Location = new System.Drawing.Point(0, 0);
            this.pnl_parameterName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_parameterName.Name = "pnl_parameterName";
            this.pnl_parameterName.Size = new System.Drawing.Size(718, 40);
            this.pnl_parameterName.TabIndex = 1;
            // 
            // cb_ParameterName
            // 
            this.cb_ParameterName.AutoSize = true;
            this.cb_ParameterName.Checked = true;
            this.cb_ParameterName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ParameterName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ParameterName.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.cb_ParameterName.Location = new System.Drawing.Point(14, 12);
            this.cb_ParameterName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_ParameterName.Name = "cb_ParameterName";
            this.cb_ParameterName.Size = new System.Drawing.Size(121, 20);
            this.cb_ParameterName.TabIndex = 0;
            this.cb_ParameterName.Text = "ParameterName";
            this.cb_ParameterName.UseVisualStyleBackColor = true;
            this.cb_ParameterName.CheckedChanged += new System.EventHandler(this.cb_ParameterName_CheckedChanged);
            // 
            // gb_list
            // 
            this.gb_list.Controls.Add(this.cb_dataforlist);
            this.gb_list.Controls.Add(this.btn_clear);
            this.gb_list.Controls.Add(this.btn_del);
            this.gb_list.Controls.Add(this.btn_add);
            this.gb_list.Controls.Add(this.tb_dataforlist);
            this.gb_list.Controls.Add(this.lb_listdata);
            this.gb_list.Location = new System.Drawing.Point(0, 0);
            this.gb_list.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_list.Name = "gb_list";
            this.gb_list.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_list.Size = new System.Drawing.Size(419, 132);
            this.gb_list.TabIndex = 9;
            this.gb_list.TabStop = false;
            this.gb_list.Text = "List ";
            // 
            // cb_dataforlist
            // 
            this.cb_dataforlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dataforlist.FormattingEnabled = true;
            this.cb_dataforlist.Location = new System.Drawing.Point(244, 61);
            this.cb_dataforlist.Name = "cb_dataforlist";
            this.cb_dataforlist.Size = new System.Drawing.Size(142, 24);
            this.cb_dataforlist.TabIndex = 10;
            this.cb_dataforlist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_dataforlist_KeyPress);
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(323, 100);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(66, 23);
            this.btn_clear.TabIndex = 9;
            this.btn_clear.Text = "Clear";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_del
            // 
            this.btn_del.Location = new System.Drawing.Point(247, 26);
            this.btn_del.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(142, 26);
            this.btn_del.TabIndex = 7;
            this.btn_del.Text = "Del";
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(247, 100);
            this.btn_add.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(58, 23);
            this.btn_add.TabIndex = 6;
            this.btn_add.Text = "Add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // tb_dataforlist
            // 
            this.tb_dataforlist.Location = new System.Drawing.Point(247, 61);
            this.tb_dataforlist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_dataforlist.Name = "tb_dataforlist";
            this.tb_dataforlist.Size = new System.Drawing.Size(142, 22);
            this.tb_dataforlist.TabIndex = 8;
            this.tb_dataforlist.Visible = false;
            // 
            // lb_listdata
            // 
            this.lb_listdata.FormattingEnabled = true;
            this.lb_listdata.ItemHeight = 16;
            this.lb_listdata.Location = new System.Drawing.Point(7, 23);
            this.lb_listdata.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lb_listdata.Name = "lb_listdata";
            this.lb_listdata.Size = new System.Drawing.Size(231, 100);
            this.lb_listdata.TabIndex = 5;
            // 
            // pnl_Node
            // 
            this.pnl_Node.Controls.Add(this.pnl_dataContainer);
            this.pnl_Node.Controls.Add(this.Pnl_ScopeValidate);
            this.pnl_Node.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Node.Location = new System.Drawing.Point(0, 40);
            this.pnl_Node.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Node.Name = "pnl_Node";
            this.pnl_Node.Size = new System.Drawing.Size(718, 136);
            this.pnl_Node.TabIndex = 3;
            // 
            // pnl_dataContainer
            // 
            this.pnl_dataContainer.Controls.Add(this.gb_matchdata);
            this.pnl_dataContainer.Controls.Add(this.gb_range);
            this.pnl_dataContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_dataContainer.Location = new System.Drawing.Point(293, 0);
            this.pnl_dataContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_dataContainer.Name = "pnl_dataContainer";
            this.pnl_dataContainer.Size = new System.Drawing.Size(425, 136);
            this.pnl_dataContainer.TabIndex = 9;
            // 
            // gb_matchdata
            // 
            this.gb_matchdata.Controls.Add(this.cb_dataformatch);
            this.gb_matchdata.Controls.Add(this.tb_dataformatch);
            this.gb_matchdata.Controls.Add(this.gb_list);
            this.gb_matchdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_matchdata.Location = new System.Drawing.Point(0, 0);
            this.gb_matchdata.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_matchdata.Name = "gb_matchdata";
            this.gb_matchdata.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_matchdata.Size = new System.Drawing.Size(425, 136);
            this.gb_matchdata.TabIndex = 0;
            this.gb_matchdata.TabStop = false;
            this.gb_matchdata.Text = "Match Data";
            // 
            // cb_dataformatch
            // 
            this.cb_dataformatch.FormattingEnabled = true;
            this.cb_dataformatch.Location = new System.Drawing.Point(97, 65);
            this.cb_dataformatch.Name = "cb_dataformatch";
            this.cb_dataformatch.Size = new System.Drawing.Size(208, 24);
            this.cb_dataformatch.TabIndex = 1;
            this.cb_dataformatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_dataformatch_KeyPress);
            // 
            // tb_dataformatch
            // 
            this.tb_dataformatch.Location = new System.Drawing.Point(97, 104);
            this.tb_dataformatch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_dataformatch.Name = "tb_dataformatch";
            this.tb_dataformatch.Size = new System.Drawing.Size(208, 22);
            this.tb_dataformatch.TabIndex = 0;
            this.tb_dataformatch.Visible = false;
            this.tb_dataformatch.WordWrap = false;
            // 
            // gb_range
            // 
            this.gb_range.Controls.Add(this.label21);
            this.gb_range.Controls.Add(this.tb_max);
            this.gb_range.Controls.Add(this.tb_min);
            this.gb_range.Controls.Add(this.label22);
            this.gb_range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_range.Location = new System.Drawing.Point(0, 0);
            this.gb_range.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_range.Name = "gb_range";
            this.gb_range.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_range.Size = new System.Drawing.Size(425, 136);
            this.gb_range.TabIndex = 4;
            this.gb_range.TabStop = false;
            this.gb_range.Text = "Range";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(58, 44);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 16);
            this.label21.TabIndex = 0;
            this.label21.Text = "Min";
            // 
            // tb_max
            // 
            this.tb_max.Location = new System.Drawing.Point(127, 84);
            this.tb_max.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_max.Name = "tb_max";
            this.tb_max.Size = new System.Drawing.Size(205, 22);
            this.tb_max.TabIndex = 3;
            // 
            // tb_min
            // 
            this.tb_min.Location = new System.Drawing.Point(127, 44);
            this.tb_min.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_min.Name = "tb_min";
            this.tb_min.Size = new System.Drawing.Size(205, 22);
            this.tb_min.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(58, 87);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(33, 16);
            this.label22.TabIndex = 2;
            this.label22.Text = "Max";
            // 
            // Pnl_ScopeValidate
            // 
            this.Pnl_ScopeValidate.Controls.Add(this.gb_validate);
            this.Pnl_ScopeValidate.Controls.Add(this.gb_scope);
            this.Pnl_ScopeValidate.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_ScopeValidate.Location = new System.Drawing.Point(0, 0);
            this.Pnl_ScopeValidate.Name = "Pnl_ScopeValidate";
            this.Pnl_ScopeValidate.Size = new System.Drawing.Size(293, 136);
            this.Pnl_ScopeValidate.TabIndex = 11;
            // 
            // gb_validate
            // 
            this.gb_validate.Controls.Add(this.rb_matchdata);
            this.gb_validate.Controls.Add(this.rb_range);
            this.gb_validate.Controls.Add(this.rb_list);
            this.gb_validate.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_validate.Location = new System.Drawing.Point(155, 0);
            this.gb_validate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_validate.Name = "gb_validate";
            this.gb_validate.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_validate.Size = new System.Drawing.Size(132, 136);
            this.gb_validate.TabIndex = 8;
            this.gb_validate.TabStop = false;
            this.gb_validate.Text = "Validate";
            // 
            // rb_matchdata
            // 
            this.rb_matchdata.AutoSize = true;
            this.rb_matchdata.Checked = true;
            this.rb_matchdata.Location = new System.Drawing.Point(10, 46);
            this.rb_matchdata.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_matchdata.Name = "rb_matchdata";
            this.rb_matchdata.Size = new System.Drawing.Size(93, 20);
            this.rb_matchdata.TabIndex = 0;
            this.rb_matchdata.TabStop = true;
            this.rb_matchdata.Text = "Match Data";
            this.rb_matchdata.UseVisualStyleBackColor = true;
            this.rb_matchdata.CheckedChanged += new System.EventHandler(this.rb_Validate_CheckedChanged);
            // 
            // rb_range
            // 
            this.rb_range.AutoSize = true;
            this.rb_range.Location = new System.Drawing.Point(10, 66);
            this.rb_range.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_range.Name = "rb_range";
            this.rb_range.Size = new System.Drawing.Size(63, 20);
            this.rb_range.TabIndex = 2;
            this.rb_range.Text = "Range";
            this.rb_range.UseVisualStyleBackColor = true;
            this.rb_range.Visible = false;
            this.rb_range.CheckedChanged += new System.EventHandler(this.rb_Validate_CheckedChanged);
            // 
            // rb_list
            // 
            this.rb_list.AutoSize = true;
            this.rb_list.Location = new System.Drawing.Point(10, 94);
            this.rb_list.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_list.Name = "rb_list";
            this.rb_list.Size = new System.Drawing.Size(47, 20);
            this.rb_list.TabIndex = 1;
            this.rb_list.Text = "List";
            this.rb_list.UseVisualStyleBackColor = true;
            this.rb_list.CheckedChanged += new System.EventHandler(this.rb_Validate_CheckedChanged);
            // 
            // gb_scope
            // 
            this.gb_scope.Controls.Add(this.rb_scope_auditonly);
            this.gb_scope.Controls.Add(this.rb_scope_programonly);
            this.gb_scope.Controls.Add(this.rb_scope_allScripts);
            this.gb_scope.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_scope.Location = new System.Drawing.Point(0, 0);
            this.gb_scope.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_scope.Name = "gb_scope";
            this.gb_scope.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_scope.Size = new System.Drawing.Size(155, 136);
            this.gb_scope.TabIndex = 5;
            this.gb_scope.TabStop = false;
            this.gb_scope.Text = "Scope";
            // 
            // rb_scope_auditonly
            // 
            this.rb_scope_auditonly.AutoSize = true;
            this.rb_scope_auditonly.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_scope_auditonly.Location = new System.Drawing.Point(14, 114);
            this.rb_scope_auditonly.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_scope_auditonly.Name = "rb_scope_auditonly";
            this.rb_scope_auditonly.Size = new System.Drawing.Size(104, 20);
            this.rb_scope_auditonly.TabIndex = 2;
            this.rb_scope_auditonly.Tag = "2";
            this.rb_scope_auditonly.Text = "Auditing Only";
            this.rb_scope_auditonly.UseVisualStyleBackColor = true;
            this.rb_scope_auditonly.Visible = false;
            this.rb_scope_auditonly.CheckedChanged += new System.EventHandler(this.rb_scope_CheckedChanged);
            // 
            // rb_scope_programonly
            // 
            this.rb_scope_programonly.AutoSize = true;
            this.rb_scope_programonly.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_scope_programonly.Location = new System.Drawing.Point(14, 87);
            this.rb_scope_programonly.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_scope_programonly.Name = "rb_scope_programonly";
            this.rb_scope_programonly.Size = new System.Drawing.Size(134, 20);
            this.rb_scope_programonly.TabIndex = 1;
            this.rb_scope_programonly.Tag = "1";
            this.rb_scope_programonly.Text = "Programming Only";
            this.rb_scope_programonly.UseVisualStyleBackColor = true;
            this.rb_scope_programonly.Visible = false;
            this.rb_scope_programonly.CheckedChanged += new System.EventHandler(this.rb_scope_CheckedChanged);
            // 
            // rb_scope_allScripts
            // 
            this.rb_scope_allScripts.AutoSize = true;
            this.rb_scope_allScripts.Checked = true;
            this.rb_scope_allScripts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_scope_allScripts.Location = new System.Drawing.Point(14, 66);
            this.rb_scope_allScripts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_scope_allScripts.Name = "rb_scope_allScripts";
            this.rb_scope_allScripts.Size = new System.Drawing.Size(86, 20);
            this.rb_scope_allScripts.TabIndex = 0;
            this.rb_scope_allScripts.TabStop = true;
            this.rb_scope_allScripts.Tag = "0";
            this.rb_scope_allScripts.Text = "All Scripts";
            this.rb_scope_allScripts.UseVisualStyleBackColor = true;
            this.rb_scope_allScripts.CheckedChanged += new System.EventHandler(this.rb_scope_CheckedChanged);
            // 
            // CompatibilityScriptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_Node);
            this.Controls.Add(this.pnl_parameterName);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CompatibilityScriptControl";
            this.Size = new System.Drawing.Size(718, 180);
            this.Load += new System.EventHandler(this.CompatibilityScriptControl_Load);
            this.pnl_parameterName.ResumeLayout(false);
            this.pnl_parameterName.PerformLayout();
            this.gb_list.ResumeLayout(false);
            this.gb_list.PerformLayout();
            this.pnl_Node.ResumeLayout(false);
            this.pnl_dataContainer.ResumeLayout(false);
            this.gb_matchdata.ResumeLayout(false);
            this.gb_matchdata.PerformLayout();
            this.gb_range.ResumeLayout(false);
            this.gb_range.PerformLayout();
            this.Pnl_ScopeValidate.ResumeLayout(false);
            this.gb_validate.ResumeLayout(false);
            this.gb_validate.PerformLayout();
            this.gb_scope.ResumeLayout(false);
            this.gb_scope.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_parameterName;
        private System.Windows.Forms.Panel pnl_Node;
        private System.Windows.Forms.Panel pnl_dataContainer;
        private System.Windows.Forms.GroupBox gb_matchdata;
        private System.Windows.Forms.GroupBox gb_range;
        private System.Windows.Forms.GroupBox gb_list;
        private System.Windows.Forms.Button btn_del;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox gb_validate;
        private System.Windows.Forms.GroupBox gb_scope;
        private System.Windows.Forms.Panel Pnl_ScopeValidate;
        public System.Windows.Forms.CheckBox cb_ParameterName;
        public System.Windows.Forms.TextBox tb_min;
        public System.Windows.Forms.RadioButton rb_matchdata;
        public System.Windows.Forms.RadioButton rb_range;
        public System.Windows.Forms.RadioButton rb_list;
        public System.Windows.Forms.RadioButton rb_scope_auditonly;
        public System.Windows.Forms.RadioButton rb_scope_programonly;
        public System.Windows.Forms.RadioButton rb_scope_allScripts;
        public System.Windows.Forms.TextBox tb_dataforlist;
        public System.Windows.Forms.TextBox tb_max;
        public System.Windows.Forms.ListBox lb_listdata;
        public System.Windows.Forms.TextBox tb_dataformatch;
        public System.Windows.Forms.Button btn_add;
        public System.Windows.Forms.ComboBox cb_dataforlist;
        public System.Windows.Forms.Button btn_clear;
        public System.Windows.Forms.ComboBox cb_dataformatch;
    }
}
