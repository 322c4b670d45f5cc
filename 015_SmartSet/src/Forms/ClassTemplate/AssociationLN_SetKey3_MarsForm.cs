/*
 * Lets a user read and write three LLS keys on a meter, one row per client: Admin, Installer and
 * Reader. Each row has its own AssociationLNClass, created in the constructor with logical names
 * 0.0.40.0.1.255, 0.0.40.0.2.255 and 0.0.40.0.3.255. The row's Read and Set buttons move the key
 * between its text box and that object. The object then talks to the meter through the shared
 * DLMSOperator. Each click handler brackets the work with Global.Start and Global.End and reports
 * the outcome with ShowStatusText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SmartSet.Common;
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Mars
    /// </summary>
    public class AssociationLN_SetKey3_MarsForm : BasicForm
    {
        /// <summary>
        /// Index 1, 2 and 3 of these objects pair with tb_LlsKey1..3 and with the captions
        /// lab_Secret, label1 and label2.
        /// </summary>
        public AssociationLNClass marsAssociationLNClass_LN1;
        public AssociationLNClass marsAssociationLNClass_LN2;
        public AssociationLNClass marsAssociationLNClass_LN3;
        private MeterClass meterClass;
        /// <summary>
        /// Every read and set in this form goes through this operator, and failure messages take
        /// their detail from its GetClassDLMS.ErrorMessage.
        /// </summary>
        protected DLMSOperator dlmsOper;

        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Label lab_Secret;
        protected System.Windows.Forms.TextBox tb_LlsKey1;
        protected System.Windows.Forms.Button btn_ReadSecret1;
        protected System.Windows.Forms.Button btn_SetSecret1;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox tb_LlsKey2;
        protected System.Windows.Forms.Button btn_ReadSecret2;
        protected System.Windows.Forms.Button btn_SetSecret2;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.TextBox tb_LlsKey3;
        protected System.Windows.Forms.Button btn_ReadSecret3;
        protected System.Windows.Forms.Button btn_SetSecret3;

        public AssociationLN_SetKey3_MarsForm(DLMSOperator DlmsOper, MeterClass _meterClass)
        {
            // The controls are built first, so the text boxes and labels exist before any handler
            // uses them.
            InitializeComponent();
            dlmsOper = DlmsOper;
            meterClass = _meterClass;

            // Each logical name passes through OBISCode2Hex before it reaches AssociationLNClass;
            // the three names differ only in the fifth field (1, 2, 3).
            marsAssociationLNClass_LN1 = new AssociationLNClass(meterClass, Common.Common.OBISCode2Hex("0.0.40.0.1.255"));
            marsAssociationLNClass_LN2 = new AssociationLNClass(meterClass, Common.Common.OBISCode2Hex("0.0.40.0.2.255"));
            marsAssociationLNClass_LN3 = new AssociationLNClass(meterClass, Common.Common.OBISCode2Hex("0.0.40.0.3.255"));

        }



        private void btn_ReadSecret1_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End get the same button and form, and End sits in finally so
            // it runs even when the read throws; the exception's message goes to the status bar.
            Global.Start((Button)sender, this);
            try
            {
                ReadSecret1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Returns true only when the LN1 object exists and ReadSecret succeeds; only then is
        /// LlsKey copied into tb_LlsKey1, so on failure the box keeps its old text. The status text
        /// joins Const.S_Read, the row caption and S_Succ or S_Fail; on failure the DLMS error
        /// message follows a colon.
        /// </summary>
        private bool ReadSecret1()
        {

            if (marsAssociationLNClass_LN1 != null)
            {
                if (marsAssociationLNClass_LN1.ReadSecret(dlmsOper))
                {
                    tb_LlsKey1.Text = marsAssociationLNClass_LN1.LlsKey;
                    ShowStatusText(Const.S_Read + " " + lab_Secret.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_Secret.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_ReadSecret2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSecret2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Same steps as ReadSecret1 for the LN2 object and tb_LlsKey2, with label1's caption in
        /// the status text.
        /// </summary>
        private bool ReadSecret2()
        {

            if (marsAssociationLNClass_LN2 != null)
            {
                if (marsAssociationLNClass_LN2.ReadSecret(dlmsOper))
                {
                    tb_LlsKey2.Text = marsAssociationLNClass_LN2.LlsKey;
                    ShowStatusText(Const.S_Read + " " + label1.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + label1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_ReadSecret3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSecret3();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Same steps as ReadSecret1 for the LN3 object and tb_LlsKey3, with label2's caption in
        /// the status text.
        /// </summary>
        private bool ReadSecret3()
        {

            if (marsAssociationLNClass_LN3 != null)
            {
                if (marsAssociationLNClass_LN3.ReadSecret(dlmsOper))
                {
                    tb_LlsKey3.Text = marsAssociationLNClass_LN3.LlsKey;
                    ShowStatusText(Const.S_Read + " " + label2.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + label2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void btn_SetSecret1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSecret1();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// The text box value is written into LlsKey before SetSecret, so the meter receives
        /// exactly what is typed; nothing here checks its length or format. If the set fails,
        /// LlsKey still holds the typed value.
        /// </summary>
        private bool SetSecret1()
        {

            if (marsAssociationLNClass_LN1 != null)
            {
                marsAssociationLNClass_LN1.LlsKey = tb_LlsKey1.Text;
                if (marsAssociationLNClass_LN1.SetSecret(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_Secret.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_Secret.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
            return false;
        }

        private void btn_SetSecret2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSecret2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Same steps as SetSecret1 for row 2 (tb_LlsKey2, label1).
        /// </summary>
        private bool SetSecret2()
        {

            if (marsAssociationLNClass_LN2 != null)
            {
                marsAssociationLNClass_LN2.LlsKey = tb_LlsKey2.Text;
                if (marsAssociationLNClass_LN2.SetSecret(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + label1.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + label1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }

            return false;
        }

        private void btn_SetSecret3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSecret3();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }
        /// <summary>
        /// Same steps as SetSecret1 for row 3 (tb_LlsKey3, label2).
        /// </summary>
        private bool SetSecret3()
        {

            if (marsAssociationLNClass_LN3 != null)
            {
                marsAssociationLNClass_LN3.LlsKey = tb_LlsKey3.Text;
                if (marsAssociationLNClass_LN3.SetSecret(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + label2.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + label2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
            return false;
        }

        /// <summary>
        /// Reads rows 1, 2 and 3 in turn. Their return values are ignored, so a failed read does
        /// not stop the next one, but an exception skips the remaining rows. The status bar is left
        /// showing whichever message came last.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSecret1();
                ReadSecret2();
                ReadSecret3();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }

        }

       

        /// <summary>
        /// Closing is left to whoever set onDelagateClose; when it is null, the click does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then hands off to the base
        /// class.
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
        /// Lays out the three key rows at y 35, 85 and 133, each with a caption, a text box, a Read
        /// button and a Set button, above a bottom-docked panel holding Exit, Read and Set to
        /// meter. btn_read and the three per-row Read buttons start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.lab_Secret = new System.Windows.Forms.Label();
            this.tb_LlsKey1 = new System.Windows.Forms.TextBox();
            this.btn_ReadSecret1 = new System.Windows.Forms.Button();
            this.btn_SetSecret1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_LlsKey2 = new System.Windows.Forms.TextBox();
            this.btn_ReadSecret2 = new System.Windows.Forms.Button();
            this.btn_SetSecret2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_LlsKey3 = new System.Windows.Forms.TextBox();
            this.btn_ReadSecret3 = new System.Windows.Forms.Button();
            this.btn_SetSecret3 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 11;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_read.Location = new System.Drawing.Point(398, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Visible = false;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_Set.Location = new System.Drawing.Point(398, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // lab_Secret
            // 
            this.lab_Secret.AutoSize = true;
            this.lab_Secret.Location = new System.Drawing.Point(52, 38);
            this.lab_Secret.Name = "lab_Secret";
            this.lab_Secret.Size = new System.Drawing.Size(134, 16);
            this.lab_Secret.TabIndex = 38;
            this.lab_Secret.Text = "Admin client LLS Key";
            // 
            // tb_LlsKey1
            // 
            this.tb_LlsKey1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_LlsKey1.Location = new System.Drawing.Point(197, 35);
            this.tb_LlsKey1.Name = "tb_LlsKey1";
            this.tb_LlsKey1.Size = new System.Drawing.Size(199, 22);
            this.tb_LlsKey1.TabIndex = 37;
            // 
            // btn_ReadSecret1
            // 
            this.btn_ReadSecret1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadSecret1.Location = new System.Drawing.Point(342, 33);
            this.btn_ReadSecret1.Name = "btn_ReadSecret1";
            this.btn_ReadSecret1.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadSecret1.TabIndex = 36;
            this.btn_ReadSecret1.Tag = "1";
            this.btn_ReadSecret1.Text = "Read";
            this.btn_ReadSecret1.UseVisualStyleBackColor = true;
            this.btn_ReadSecret1.Visible = false;
            this.btn_ReadSecret1.Click += new System.EventHandler(this.btn_ReadSecret1_Click);
            // 
            // btn_SetSecret1
            // 
            this.btn_SetSecret1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetSecret1.Location = new System.Drawing.Point(414, 33);
            this.btn_SetSecret1.Name = "btn_SetSecret1";
            this.btn_SetSecret1.Size = new System.Drawing.Size(66, 27);
            this.btn_SetSecret1.TabIndex = 35;
            this.btn_SetSecret1.Text = "Set";
            this.btn_SetSecret1.UseVisualStyleBackColor = true;
            this.btn_SetSecret1.Click += new System.EventHandler(this.btn_SetSecret1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 16);
            this.label1.TabIndex = 42;
            this.label1.Text = "Installer client LLS Key";
            // 
            // tb_LlsKey2
            // 
            this.tb_LlsKey2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_LlsKey2.Location = new System.Drawing.Point(197, 85);
            this.tb_LlsKey2.Name = "tb_LlsKey2";
            this.tb_LlsKey2.Size = new System.Drawing.Size(199, 22);
            this.tb_LlsKey2.TabIndex = 41;
            // 
            // btn_ReadSecret2
            // 
            this.btn_ReadSecret2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadSecret2.Location = new System.Drawing.Point(342, 83);
            this.btn_ReadSecret2.Name = "btn_ReadSecret2";
            this.btn_ReadSecret2.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadSecret2.TabIndex = 40;
            this.btn_ReadSecret2.Tag = "1";
            this.btn_ReadSecret2.Text = "Read";
            this.btn_ReadSecret2.UseVisualStyleBackColor = true;
            this.btn_ReadSecret2.Visible = false;
            this.btn_ReadSecret2.Click += new System.EventHandler(this.btn_ReadSecret2_Click);
            // 
            // btn_SetSecret2
            // 
            this.btn_SetSecret2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetSecret2.Location = new System.Drawing.Point(414, 83);
            this.btn_SetSecret2.Name = "btn_SetSecret2";
            this.btn_SetSecret2.Size = new System.Drawing.Size(66, 27);
            this.btn_SetSecret2.TabIndex = 39;
            this.btn_SetSecret2.Text = "Set";
            this.btn_SetSecret2.UseVisualStyleBackColor = true;
            this.btn_SetSecret2.Click += new System.EventHandler(this.btn_SetSecret2_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = "Reader client LLS Key";
            // 
            // tb_LlsKey3
            // 
            this.tb_LlsKey3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_LlsKey3.Location = new System.Drawing.Point(197, 133);
            this.tb_LlsKey3.Name = "tb_LlsKey3";
            this.tb_LlsKey3.Size = new System.Drawing.Size(199, 22);
            this.tb_LlsKey3.TabIndex = 45;
            // 
            // btn_ReadSecret3
            // 
            this.btn_ReadSecret3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadSecret3.Location = new System.Drawing.Point(342, 131);
            this.btn_ReadSecret3.Name = "btn_ReadSecret3";
            this.btn_ReadSecret3.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadSecret3.TabIndex = 44;
            this.btn_ReadSecret3.Tag = "1";
            this.btn_ReadSecret3.Text = "Read";
            this.btn_ReadSecret3.UseVisualStyleBackColor = true;
            this.btn_ReadSecret3.Visible = false;
            this.btn_ReadSecret3.Click += new System.EventHandler(this.btn_ReadSecret3_Click);
            // 
            // btn_SetSecret3
            // 
            this.btn_SetSecret3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetSecret3.Location = new System.Drawing.Point(414, 131);
            this.btn_SetSecret3.Name = "btn_SetSecret3";
            this.btn_SetSecret3.Size = new System.Drawing.Size(66, 27);
            this.btn_SetSecret3.TabIndex = 43;
            this.btn_SetSecret3.Text = "Set";
            this.btn_SetSecret3.UseVisualStyleBackColor = true;
            this.btn_SetSecret3.Click += new System.EventHandler(this.btn_SetSecret3_Click);
            // 
            // AssociationLN_SetKey3_MarsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_LlsKey3);
            this.Controls.Add(this.btn_ReadSecret3);
            this.Controls.Add(this.btn_SetSecret3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_LlsKey2);
            this.Controls.Add(this.btn_ReadSecret2);
            this.Controls.Add(this.btn_SetSecret2);
            this.Controls.Add(this.lab_Secret);
            this.Controls.Add(this.tb_LlsKey1);
            this.Controls.Add(this.btn_ReadSecret1);
            this.Controls.Add(this.btn_SetSecret1);
            this.Controls.Add(this.panel1);
            this.Name = "AssociationLN_SetKey3_MarsForm";
            this.Text = "AssociationLN_SetKey3_MarsForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
