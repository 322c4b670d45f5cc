using System;
using System.Windows.Forms;
using System.ComponentModel;
using SmartSet.SelfControl;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    partial class DataProtectionForm_Method2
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Execute = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbset_protected_attributes_request = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.pagobject_list = new System.Windows.Forms.TabPage();
            this.ctrObject_definition_request = new SmartSet.SelfControl.CtrObject_definition();
            this.pagprotection_parameters = new System.Windows.Forms.TabPage();
            this.ctrProtection_parameters_request = new SmartSet.SelfControl.CtrProtection_parameters();
            this.pagprotected_attributes = new System.Windows.Forms.TabPage();
            this.gbprotection_attributes = new System.Windows.Forms.GroupBox();
            this.ctrDataProtection_Attributes1 = new SmartSet.SelfControl.CtrDataProtection_Attributes();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbset_protected_attributes_request.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.pagobject_list.SuspendLayout();
            this.pagprotection_parameters.SuspendLayout();
            this.pagprotected_attributes.SuspendLayout();
            this.gbprotection_attributes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Execute);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(666, 46);
            this.panel1.TabIndex = 3;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(545, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Execute
            // 
            this.btn_Execute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Execute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Execute.Location = new System.Drawing.Point(423, 4);
            this.btn_Execute.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Execute.Name = "btn_Execute";
            this.btn_Execute.Size = new System.Drawing.Size(111, 38);
            this.btn_Execute.TabIndex = 1;
            this.btn_Execute.Tag = "2";
            this.btn_Execute.Text = "Execute";
            this.btn_Execute.UseVisualStyleBackColor = true;
            this.btn_Execute.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbset_protected_attributes_request);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(666, 485);
            this.panel2.TabIndex = 4;
            // 
            // gbset_protected_attributes_request
            // 
            this.gbset_protected_attributes_request.Controls.Add(this.tabControl2);
            this.gbset_protected_attributes_request.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbset_protected_attributes_request.Location = new System.Drawing.Point(0, 0);
            this.gbset_protected_attributes_request.Name = "gbset_protected_attributes_request";
            this.gbset_protected_attributes_request.Size = new System.Drawing.Size(666, 485);
            this.gbset_protected_attributes_request.TabIndex = 1;
            this.gbset_protected_attributes_request.TabStop = false;
            this.gbset_protected_attributes_request.Text = "set_protected_attributes_request";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.pagobject_list);
            this.tabControl2.Controls.Add(this.pagprotection_parameters);
            this.tabControl2.Controls.Add(this.pagprotected_attributes);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 18);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(660, 464);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // pagobject_list
            // 
            this.pagobject_list.BackColor = System.Drawing.SystemColors.Control;
            this.pagobject_list.Controls.Add(this.ctrObject_definition_request);
            this.pagobject_list.Location = new System.Drawing.Point(4, 25);
            this.pagobject_list.Name = "pagobject_list";
            this.pagobject_list.Padding = new System.Windows.Forms.Padding(3);
            this.pagobject_list.Size = new System.Drawing.Size(652, 435);
            this.pagobject_list.TabIndex = 0;
            this.pagobject_list.Text = "object_list";
            // 
            // ctrObject_definition_request
            // 
            this.ctrObject_definition_request.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrObject_definition_request.List_object_definition = null;
            this.ctrObject_definition_request.Location = new System.Drawing.Point(3, 3);
            this.ctrObject_definition_request.Name = "ctrObject_definition_request";
            this.ctrObject_definition_request.ShowType = SmartSet.EN_ShowType.ST_All;
            this.ctrObject_definition_request.Size = new System.Drawing.Size(646, 429);
            this.ctrObject_definition_request.TabIndex = 0;
            // 
            // pagprotection_parameters
            // 
            this.pagprotection_parameters.BackColor = System.Drawing.SystemColors.Control;
            this.pagprotection_parameters.Controls.Add(this.ctrProtection_parameters_request);
            this.pagprotection_parameters.Location = new System.Drawing.Point(4, 22);
            this.pagprotection_parameters.Name = "pagprotection_parameters";
            this.pagprotection_parameters.Padding = new System.Windows.Forms.Padding(3);
            this.pagprotection_parameters.Size = new System.Drawing.Size(192, 74);
            this.pagprotection_parameters.TabIndex = 1;
            this.pagprotection_parameters.Text = "protection_parameters";
            // 
            // ctrProtection_parameters_request
            // 
            this.ctrProtection_parameters_request.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrProtection_parameters_request.List_protection_parameters = null;
            this.ctrProtection_parameters_request.Location = new System.Drawing.Point(3, 3);
            this.ctrProtection_parameters_request.Name = "ctrProtection_parameters_request";
            this.ctrProtection_parameters_request.ShowType = SmartSet.EN_ShowType.ST_All;
            this.ctrProtection_parameters_request.Size = new System.Drawing.Size(186, 68);
            this.ctrProtection_parameters_request.TabIndex = 0;
            // 
            // pagprotected_attributes
            // 
            this.pagprotected_attributes.BackColor = System.Drawing.SystemColors.Control;
            this.pagprotected_attributes.Controls.Add(this.gbprotection_attributes);
            this.pagprotected_attributes.Location = new System.Drawing.Point(4, 25);
            this.pagprotected_attributes.Name = "pagprotected_attributes";
            this.pagprotected_attributes.Size = new System.Drawing.Size(652, 435);
            this.pagprotected_attributes.TabIndex = 2;
            this.pagprotected_attributes.Text = "protected_attributes";
            // 
            // gbprotection_attributes
            // 
            this.gbprotection_attributes.Controls.Add(this.ctrDataProtection_Attributes1);
            this.gbprotection_attributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbprotection_attributes.Location = new System.Drawing.Point(0, 0);
            this.gbprotection_attributes.Name = "gbprotection_attributes";
            this.gbprotection_attributes.Size = new System.Drawing.Size(652, 435);
            this.gbprotection_attributes.TabIndex = 107;
            this.gbprotection_attributes.TabStop = false;
            this.gbprotection_attributes.Text = "protected_attributes";
            // 
            // ctrDataProtection_Attributes1
            // 
            this.ctrDataProtection_Attributes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrDataProtection_Attributes1.EKey = "";
            this.ctrDataProtection_Attributes1.Location = new System.Drawing.Point(3, 18);
            this.ctrDataProtection_Attributes1.Name = "ctrDataProtection_Attributes1";
            this.ctrDataProtection_Attributes1.ProtectedAttributes = "";
            this.ctrDataProtection_Attributes1.ShowType = SmartSet.EN_ShowType.ST_All;
            this.ctrDataProtection_Attributes1.Size = new System.Drawing.Size(646, 414);
            this.ctrDataProtection_Attributes1.SystemTitle = "";
            this.ctrDataProtection_Attributes1.TabIndex = 0;
            // 
            // DataProtectionForm_Method2
            // 
            this.ClientSize = new System.Drawing.Size(666, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DataProtectionForm_Method2";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbset_protected_attributes_request.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.pagobject_list.ResumeLayout(false);
            this.pagprotection_parameters.ResumeLayout(false);
            this.pagprotected_attributes.ResumeLayout(false);
            this.gbprotection_attributes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_Execute;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbset_protected_attributes_request;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage pagobject_list;
        private CtrObject_definition ctrObject_definition_request;
        private System.Windows.Forms.TabPage pagprotection_parameters;
        private CtrProtection_parameters ctrProtection_parameters_request;
        private TabPage pagprotected_attributes;
        private GroupBox gbprotection_attributes;
        private CtrDataProtection_Attributes ctrDataProtection_Attributes1;
    }
}
