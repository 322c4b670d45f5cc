using System;
using System.Windows.Forms;
using System.ComponentModel;
using SmartSet.SelfControl;

namespace SmartSet.Forms.ClassTemplate
{
    partial class DataProtectionForm_Method1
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
            this.tabCtrMain = new System.Windows.Forms.TabControl();
            this.pagInvocationParameters = new System.Windows.Forms.TabPage();
            this.gbget_protected_attributes_request = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.pagobject_list = new System.Windows.Forms.TabPage();
            this.ctrObject_definition_request = new SmartSet.SelfControl.CtrObject_definition();
            this.pagprotection_parameters = new System.Windows.Forms.TabPage();
            this.ctrProtection_parameters_request = new SmartSet.SelfControl.CtrProtection_parameters();
            this.pagReturnParameters = new System.Windows.Forms.TabPage();
            this.gbProtection_parameters_response = new System.Windows.Forms.GroupBox();
            this.gbprotection_attributes = new System.Windows.Forms.GroupBox();
            this.ctrDataProtection_Attributes1 = new SmartSet.SelfControl.CtrDataProtection_Attributes();
            this.ctrProtection_parameters_response = new SmartSet.SelfControl.CtrProtection_parameters();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabCtrMain.SuspendLayout();
            this.pagInvocationParameters.SuspendLayout();
            this.gbget_protected_attributes_request.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.pagobject_list.SuspendLayout();
            this.pagprotection_parameters.SuspendLayout();
            this.pagReturnParameters.SuspendLayout();
            this.gbProtection_parameters_response.SuspendLayout();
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
            this.panel2.Controls.Add(this.tabCtrMain);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(666, 485);
            this.panel2.TabIndex = 4;
            // 
            // tabCtrMain
            // 
            this.tabCtrMain.Controls.Add(this.pagInvocationParameters);
            this.tabCtrMain.Controls.Add(this.pagReturnParameters);
            this.tabCtrMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrMain.Location = new System.Drawing.Point(0, 0);
            this.tabCtrMain.Name = "tabCtrMain";
            this.tabCtrMain.SelectedIndex = 0;
            this.tabCtrMain.Size = new System.Drawing.Size(666, 485);
            this.tabCtrMain.TabIndex = 0;
            // 
            // pagInvocationParameters
            // 
            this.pagInvocationParameters.BackColor = System.Drawing.SystemColors.Control;
            this.pagInvocationParameters.Controls.Add(this.gbget_protected_attributes_request);
            this.pagInvocationParameters.Location = new System.Drawing.Point(4, 25);
            this.pagInvocationParameters.Name = "pagInvocationParameters";
            this.pagInvocationParameters.Padding = new System.Windows.Forms.Padding(3);
            this.pagInvocationParameters.Size = new System.Drawing.Size(658, 456);
            this.pagInvocationParameters.TabIndex = 0;
            this.pagInvocationParameters.Text = "Invocation Parameters";
            // 
            // gbget_protected_attributes_request
            // 
            this.gbget_protected_attributes_request.Controls.Add(this.tabControl2);
            this.gbget_protected_attributes_request.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbget_protected_attributes_request.Location = new System.Drawing.Point(3, 3);
            this.gbget_protected_attributes_request.Name = "gbget_protected_attributes_request";
            this.gbget_protected_attributes_request.Size = new System.Drawing.Size(652, 450);
            this.gbget_protected_attributes_request.TabIndex = 0;
            this.gbget_protected_attributes_request.TabStop = false;
            this.gbget_protected_attributes_request.Text = "get_protected_attributes_request";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.pagobject_list);
            this.tabControl2.Controls.Add(this.pagprotection_parameters);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 18);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(646, 429);
            this.tabControl2.TabIndex = 0;
            // 
            // pagobject_list
            // 
            this.pagobject_list.BackColor = System.Drawing.SystemColors.Control;
            this.pagobject_list.Controls.Add(this.ctrObject_definition_request);
            this.pagobject_list.Location = new System.Drawing.Point(4, 25);
            this.pagobject_list.Name = "pagobject_list";
            this.pagobject_list.Padding = new System.Windows.Forms.Padding(3);
            this.pagobject_list.Size = new System.Drawing.Size(638, 400);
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
            this.ctrObject_definition_request.Size = new System.Drawing.Size(632, 394);
            this.ctrObject_definition_request.TabIndex = 0;
            // 
            // pagprotection_parameters
            // 
            this.pagprotection_parameters.BackColor = System.Drawing.SystemColors.Control;
            this.pagprotection_parameters.Controls.Add(this.ctrProtection_parameters_request);
            this.pagprotection_parameters.Location = new System.Drawing.Point(4, 25);
            this.pagprotection_parameters.Name = "pagprotection_parameters";
            this.pagprotection_parameters.Padding = new System.Windows.Forms.Padding(3);
            this.pagprotection_parameters.Size = new System.Drawing.Size(638, 400);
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
            this.ctrProtection_parameters_request.Size = new System.Drawing.Size(632, 394);
            this.ctrProtection_parameters_request.TabIndex = 0;
            // 
            // pagReturnParameters
            // 
            this.pagReturnParameters.BackColor = System.Drawing.SystemColors.Control;
            this.pagReturnParameters.Controls.Add(this.gbProtection_parameters_response);
            this.pagReturnParameters.Location = new System.Drawing.Point(4, 25);
            this.pagReturnParameters.Name = "pagReturnParameters";
            this.pagReturnParameters.Padding = new System.Windows.Forms.Padding(3);
            this.pagReturnParameters.Size = new System.Drawing.Size(658, 456);
            this.pagReturnParameters.TabIndex = 1;
            this.pagReturnParameters.Text = "Return Parameters";
            // 
            // gbProtection_parameters_response
            // 
            this.gbProtection_parameters_response.Controls.Add(this.gbprotection_attributes);
            this.gbProtection_parameters_response.Controls.Add(this.ctrProtection_parameters_response);
            this.gbProtection_parameters_response.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProtection_parameters_response.Location = new System.Drawing.Point(3, 3);
            this.gbProtection_parameters_response.Name = "gbProtection_parameters_response";
            this.gbProtection_parameters_response.Size = new System.Drawing.Size(652, 450);
            this.gbProtection_parameters_response.TabIndex = 1;
            this.gbProtection_parameters_response.TabStop = false;
            this.gbProtection_parameters_response.Text = "get_protected_attributes_response";
            // 
            // gbprotection_attributes
            // 
            this.gbprotection_attributes.Controls.Add(this.ctrDataProtection_Attributes1);
            this.gbprotection_attributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbprotection_attributes.Location = new System.Drawing.Point(3, 254);
            this.gbprotection_attributes.Name = "gbprotection_attributes";
            this.gbprotection_attributes.Size = new System.Drawing.Size(646, 193);
            this.gbprotection_attributes.TabIndex = 106;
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
            this.ctrDataProtection_Attributes1.ShowType = SmartSet.EN_ShowType.ST_Read;
            this.ctrDataProtection_Attributes1.Size = new System.Drawing.Size(640, 172);
            this.ctrDataProtection_Attributes1.SystemTitle = "";
            this.ctrDataProtection_Attributes1.TabIndex = 0;
            // 
            // ctrProtection_parameters_response
            // 
            this.ctrProtection_parameters_response.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrProtection_parameters_response.List_protection_parameters = null;
            this.ctrProtection_parameters_response.Location = new System.Drawing.Point(3, 18);
            this.ctrProtection_parameters_response.Name = "ctrProtection_parameters_response";
            this.ctrProtection_parameters_response.ShowType = SmartSet.EN_ShowType.ST_Read;
            this.ctrProtection_parameters_response.Size = new System.Drawing.Size(646, 236);
            this.ctrProtection_parameters_response.TabIndex = 1;
            // 
            // DataProtectionForm_Method1
            // 
            this.ClientSize = new System.Drawing.Size(666, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DataProtectionForm_Method1";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabCtrMain.ResumeLayout(false);
            this.pagInvocationParameters.ResumeLayout(false);
            this.gbget_protected_attributes_request.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.pagobject_list.ResumeLayout(false);
            this.pagprotection_parameters.ResumeLayout(false);
            this.pagReturnParameters.ResumeLayout(false);
            this.gbProtection_parameters_response.ResumeLayout(false);
            this.gbprotection_attributes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_Execute;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabCtrMain;
        private System.Windows.Forms.TabPage pagInvocationParameters;
        private System.Windows.Forms.GroupBox gbget_protected_attributes_request;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage pagobject_list;
        private CtrObject_definition ctrObject_definition_request;
        private System.Windows.Forms.TabPage pagprotection_parameters;
        private CtrProtection_parameters ctrProtection_parameters_request;
        private System.Windows.Forms.TabPage pagReturnParameters;
        private GroupBox gbprotection_attributes;
        private CtrProtection_parameters ctrProtection_parameters_response;
        private CtrDataProtection_Attributes ctrDataProtection_Attributes1;
        private GroupBox gbProtection_parameters_response;
    }
}
