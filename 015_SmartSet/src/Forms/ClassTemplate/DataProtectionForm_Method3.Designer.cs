using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.SelfControl;

namespace SmartSet.Forms.ClassTemplate
{
    partial class DataProtectionForm_Method3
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Execute = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabCtrMain = new System.Windows.Forms.TabControl();
            this.pagInvocationParameters = new System.Windows.Forms.TabPage();
            this.gbget_protected_attributes_request = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.pagobject_method = new System.Windows.Forms.TabPage();
            this.txmethod_index = new System.Windows.Forms.TextBox();
            this.lbmethod_index = new System.Windows.Forms.Label();
            this.txlogical_name = new System.Windows.Forms.TextBox();
            this.lblogical_name = new System.Windows.Forms.Label();
            this.txclass_id = new System.Windows.Forms.TextBox();
            this.lbclass_id = new System.Windows.Forms.Label();
            this.pagprotection_parameters = new System.Windows.Forms.TabPage();
            this.ctrProtection_parameters_request = new SmartSet.SelfControl.CtrProtection_parameters();
            this.pagprotected_method_invocation_parameters = new System.Windows.Forms.TabPage();
            this.gbprotected_method_invocation_parameters = new System.Windows.Forms.GroupBox();
            this.txprotected_method_invocation_parameters = new System.Windows.Forms.RichTextBox();
            this.pagReturnParameters = new System.Windows.Forms.TabPage();
            this.gbProtection_parameters_response = new System.Windows.Forms.GroupBox();
            this.gbprotected_method_return_parameters = new System.Windows.Forms.GroupBox();
            this.txprotected_method_return_parameters = new System.Windows.Forms.RichTextBox();
            this.ctrProtection_parameters_response = new SmartSet.SelfControl.CtrProtection_parameters();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabCtrMain.SuspendLayout();
            this.pagInvocationParameters.SuspendLayout();
            this.gbget_protected_attributes_request.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.pagobject_method.SuspendLayout();
            this.pagprotection_parameters.SuspendLayout();
            this.pagprotected_method_invocation_parameters.SuspendLayout();
            this.gbprotected_method_invocation_parameters.SuspendLayout();
            this.pagReturnParameters.SuspendLayout();
            this.gbProtection_parameters_response.SuspendLayout();
            this.gbprotected_method_return_parameters.SuspendLayout();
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
            this.tabControl2.Controls.Add(this.pagobject_method);
            this.tabControl2.Controls.Add(this.pagprotection_parameters);
            this.tabControl2.Controls.Add(this.pagprotected_method_invocation_parameters);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 18);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(646, 429);
            this.tabControl2.TabIndex = 0;
            // 
            // pagobject_method
            // 
            this.pagobject_method.BackColor = System.Drawing.SystemColors.Control;
            this.pagobject_method.Controls.Add(this.txmethod_index);
            this.pagobject_method.Controls.Add(this.lbmethod_index);
            this.pagobject_method.Controls.Add(this.txlogical_name);
            this.pagobject_method.Controls.Add(this.lblogical_name);
            this.pagobject_method.Controls.Add(this.txclass_id);
            this.pagobject_method.Controls.Add(this.lbclass_id);
            this.pagobject_method.Location = new System.Drawing.Point(4, 25);
            this.pagobject_method.Name = "pagobject_method";
            this.pagobject_method.Padding = new System.Windows.Forms.Padding(3);
            this.pagobject_method.Size = new System.Drawing.Size(638, 400);
            this.pagobject_method.TabIndex = 0;
            this.pagobject_method.Text = "object_method";
            // 
            // txmethod_index
            // 
            this.txmethod_index.Location = new System.Drawing.Point(117, 85);
            this.txmethod_index.Name = "txmethod_index";
            this.txmethod_index.Size = new System.Drawing.Size(178, 22);
            this.txmethod_index.TabIndex = 5;
            // 
            // lbmethod_index
            // 
            this.lbmethod_index.AutoSize = true;
            this.lbmethod_index.Location = new System.Drawing.Point(26, 88);
            this.lbmethod_index.Name = "lbmethod_index";
            this.lbmethod_index.Size = new System.Drawing.Size(89, 16);
            this.lbmethod_index.TabIndex = 4;
            this.lbmethod_index.Text = "method_index";
            // 
            // txlogical_name
            // 
            this.txlogical_name.Location = new System.Drawing.Point(117, 52);
            this.txlogical_name.Name = "txlogical_name";
            this.txlogical_name.Size = new System.Drawing.Size(178, 22);
            this.txlogical_name.TabIndex = 3;
            // 
            // lblogical_name
            // 
            this.lblogical_name.AutoSize = true;
            this.lblogical_name.Location = new System.Drawing.Point(31, 55);
            this.lblogical_name.Name = "lblogical_name";
            this.lblogical_name.Size = new System.Drawing.Size(84, 16);
            this.lblogical_name.TabIndex = 2;
            this.lblogical_name.Text = "logical_name";
            // 
            // txclass_id
            // 
            this.txclass_id.Location = new System.Drawing.Point(117, 18);
            this.txclass_id.Name = "txclass_id";
            this.txclass_id.Size = new System.Drawing.Size(178, 22);
            this.txclass_id.TabIndex = 1;
            // 
            // lbclass_id
            // 
            this.lbclass_id.AutoSize = true;
            this.lbclass_id.Location = new System.Drawing.Point(59, 21);
            this.lbclass_id.Name = "lbclass_id";
            this.lbclass_id.Size = new System.Drawing.Size(56, 16);
            this.lbclass_id.TabIndex = 0;
            this.lbclass_id.Text = "class_id";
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
            this.ctrProtection_parameters_request.ShowType = EN_ShowType.ST_All;
            this.ctrProtection_parameters_request.Size = new System.Drawing.Size(632, 394);
            this.ctrProtection_parameters_request.TabIndex = 0;
            // 
            // pagprotected_method_invocation_parameters
            // 
            this.pagprotected_method_invocation_parameters.BackColor = System.Drawing.SystemColors.Control;
            this.pagprotected_method_invocation_parameters.Controls.Add(this.gbprotected_method_invocation_parameters);
            this.pagprotected_method_invocation_parameters.Location = new System.Drawing.Point(4, 25);
            this.pagprotected_method_invocation_parameters.Name = "pagprotected_method_invocation_parameters";
            this.pagprotected_method_invocation_parameters.Size = new System.Drawing.Size(638, 400);
            this.pagprotected_method_invocation_parameters.TabIndex = 2;
            this.pagprotected_method_invocation_parameters.Text = "protected_method_invocation_parameters";
            // 
            // gbprotected_method_invocation_parameters
            // 
            this.gbprotected_method_invocation_parameters.Controls.Add(this.txprotected_method_invocation_parameters);
            this.gbprotected_method_invocation_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbprotected_method_invocation_parameters.Location = new System.Drawing.Point(0, 0);
            this.gbprotected_method_invocation_parameters.Name = "gbprotected_method_invocation_parameters";
            this.gbprotected_method_invocation_parameters.Size = new System.Drawing.Size(638, 400);
            this.gbprotected_method_invocation_parameters.TabIndex = 107;
            this.gbprotected_method_invocation_parameters.TabStop = false;
            this.gbprotected_method_invocation_parameters.Text = "protected_method_invocation_parameters";
            // 
            // txprotected_method_invocation_parameters
            // 
            this.txprotected_method_invocation_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txprotected_method_invocation_parameters.Location = new System.Drawing.Point(3, 18);
            this.txprotected_method_invocation_parameters.Name = "txprotected_method_invocation_parameters";
            this.txprotected_method_invocation_parameters.Size = new System.Drawing.Size(632, 379);
            this.txprotected_method_invocation_parameters.TabIndex = 105;
            this.txprotected_method_invocation_parameters.Text = "";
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
            this.gbProtection_parameters_response.Controls.Add(this.gbprotected_method_return_parameters);
            this.gbProtection_parameters_response.Controls.Add(this.ctrProtection_parameters_response);
            this.gbProtection_parameters_response.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProtection_parameters_response.Location = new System.Drawing.Point(3, 3);
            this.gbProtection_parameters_response.Name = "gbProtection_parameters_response";
            this.gbProtection_parameters_response.Size = new System.Drawing.Size(652, 450);
            this.gbProtection_parameters_response.TabIndex = 1;
            this.gbProtection_parameters_response.TabStop = false;
            this.gbProtection_parameters_response.Text = "get_protected_attributes_response";
            // 
            // gbprotected_method_return_parameters
            // 
            this.gbprotected_method_return_parameters.Controls.Add(this.txprotected_method_return_parameters);
            this.gbprotected_method_return_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbprotected_method_return_parameters.Location = new System.Drawing.Point(3, 332);
            this.gbprotected_method_return_parameters.Name = "gbprotected_method_return_parameters";
            this.gbprotected_method_return_parameters.Size = new System.Drawing.Size(646, 115);
            this.gbprotected_method_return_parameters.TabIndex = 106;
            this.gbprotected_method_return_parameters.TabStop = false;
            this.gbprotected_method_return_parameters.Text = "protected_method_return_parameters";
            // 
            // txprotected_method_return_parameters
            // 
            this.txprotected_method_return_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txprotected_method_return_parameters.Location = new System.Drawing.Point(3, 18);
            this.txprotected_method_return_parameters.Name = "txprotected_method_return_parameters";
            this.txprotected_method_return_parameters.ReadOnly = true;
            this.txprotected_method_return_parameters.Size = new System.Drawing.Size(640, 94);
            this.txprotected_method_return_parameters.TabIndex = 105;
            this.txprotected_method_return_parameters.Text = "";
            // 
            // ctrProtection_parameters_response
            // 
            this.ctrProtection_parameters_response.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrProtection_parameters_response.List_protection_parameters = null;
            this.ctrProtection_parameters_response.Location = new System.Drawing.Point(3, 18);
            this.ctrProtection_parameters_response.Name = "ctrProtection_parameters_response";
            this.ctrProtection_parameters_response.ShowType = EN_ShowType.ST_Read;
            this.ctrProtection_parameters_response.Size = new System.Drawing.Size(646, 314);
            this.ctrProtection_parameters_response.TabIndex = 1;
            // 
            // DataProtectionForm_Method3
            // 
            this.ClientSize = new System.Drawing.Size(666, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DataProtectionForm_Method3";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabCtrMain.ResumeLayout(false);
            this.pagInvocationParameters.ResumeLayout(false);
            this.gbget_protected_attributes_request.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.pagobject_method.ResumeLayout(false);
            this.pagobject_method.PerformLayout();
            this.pagprotection_parameters.ResumeLayout(false);
            this.pagprotected_method_invocation_parameters.ResumeLayout(false);
            this.gbprotected_method_invocation_parameters.ResumeLayout(false);
            this.pagReturnParameters.ResumeLayout(false);
            this.gbProtection_parameters_response.ResumeLayout(false);
            this.gbprotected_method_return_parameters.ResumeLayout(false);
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
        private System.Windows.Forms.TabPage pagobject_method;
        private System.Windows.Forms.TabPage pagprotection_parameters;
        private SmartSet.SelfControl.CtrProtection_parameters ctrProtection_parameters_request;
        private System.Windows.Forms.TabPage pagReturnParameters;
        private System.Windows.Forms.GroupBox gbProtection_parameters_response;
        private SmartSet.SelfControl.CtrProtection_parameters ctrProtection_parameters_response;
        private System.Windows.Forms.GroupBox gbprotected_method_return_parameters;
        private System.Windows.Forms.RichTextBox txprotected_method_return_parameters;
        private System.Windows.Forms.TabPage pagprotected_method_invocation_parameters;
        private System.Windows.Forms.GroupBox gbprotected_method_invocation_parameters;
        private System.Windows.Forms.RichTextBox txprotected_method_invocation_parameters;
        private System.Windows.Forms.TextBox txmethod_index;
        private System.Windows.Forms.Label lbmethod_index;
        private System.Windows.Forms.TextBox txlogical_name;
        private System.Windows.Forms.Label lblogical_name;
        private System.Windows.Forms.TextBox txclass_id;
        private System.Windows.Forms.Label lbclass_id;
    }
}
