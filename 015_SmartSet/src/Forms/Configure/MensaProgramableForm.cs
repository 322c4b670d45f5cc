/*
 * Form tab that reads and writes one meter value, the key set function, over the DLMS connection
 * given at construction. Its own Read and Set buttons and the btn_read and btn_Set buttons lead to
 * the same handlers. Those handlers wrap the work in Global.Start and Global.End and turn any
 * exception into an error status. Reading copies the item's Result into tb_keySetFunction, and
 * setting sends that box's trimmed text back to the meter.
 */
using System;
using System.Windows.Forms;
using SmartSet.Properties;
using Melsazo.DLMS;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    public class MensaProgramableForm : TabPageForm
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, and then ReadKeySet and SetKeySet
        /// do nothing.
        /// </summary>
        BLL.DLMSOperator dlmsOper = null;

        //DataItem
        DataItem loadControl = new DataItem("Load Control", "1.0.96.50.48.255", 1, 2, RegisterType.OctetString, "");
        DataItem keySetfunction = new DataItem("Key Set Function", "1.0.96.50.49.255", 1, 2, RegisterType.Unsigned, "");
        /********************************************************************/
        //初始化
    
        public MensaProgramableForm()
        {
           
            InitializeComponent();         
           
        }

        public MensaProgramableForm(BLL.DLMSOperator _dlmsOper)
        {
            InitializeComponent();

            dlmsOper = _dlmsOper;
        }

      //Programmable Parameters


        private void btn_keySetRead_Click(object sender, EventArgs e)
        {
            // Global.End runs in the finally block, so it pairs with this call even when the read
            // throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadKeySet();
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
        /// <summary>
        /// Without a connection nothing happens; otherwise the item is read and its Result text
        /// replaces the box contents.
        /// </summary>
        private void ReadKeySet()
        {

            if (dlmsOper != null)
            {

                keySetfunction.Read(dlmsOper, true);
                tb_keySetFunction.Text = keySetfunction.Result;

            }

        }
        private void btn_keySetfunctionSet_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetKeySet();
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
        private void SetKeySet()
        {

            // A box that is empty or only whitespace skips the write and shows no status message.
            if (dlmsOper != null && !string.IsNullOrEmpty(tb_keySetFunction.Text.Trim()))
            {
                string s = tb_keySetFunction.Text.Trim();
                // A false return gets its own status text here, while thrown errors reach the
                // catch in the click handler.
                if (keySetfunction.Set(dlmsOper, s, false))
                {
                    ShowStatusText("Set key function ok.");
                }
                else
                {
                    ShowStatusText("Set key function failled");
                }

            }

        }


        private void btn_read_Click(object sender, EventArgs e)
        {
            // The sender is passed on unchanged, so Global.Start and Global.End act on btn_read
            // rather than btn_keySetRead.
            btn_keySetRead_Click(sender, e);

        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            btn_keySetfunctionSet_Click(sender, e);
        }
      

        /// <summary>
        /// The designer container is released only on an explicit dispose; the base form then
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
        
        private System.ComponentModel.IContainer components;



        #region Windows Form Designer generated code

        //Programmable 
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_keySetfunctionSet;
        private System.Windows.Forms.Button btn_keySetRead;
        private System.Windows.Forms.TextBox tb_keySetFunction;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_keySetfunctionSet = new System.Windows.Forms.Button();
            this.btn_keySetRead = new System.Windows.Forms.Button();
            this.tb_keySetFunction = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
          

            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();

            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            this.btn_read.Click += new EventHandler(btn_read_Click);
            this.btn_Set.Click += new EventHandler(btn_Set_Click);

            //
            //Programable parameters
            //
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Text = "Programable parameters";
            
            this.groupBox2.Anchor = AnchorStyles.None;
            this.groupBox2.Controls.Add(this.btn_keySetfunctionSet);
            this.groupBox2.Controls.Add(this.btn_keySetRead);
            this.groupBox2.Controls.Add(this.tb_keySetFunction);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(57, 181);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(503, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Key change limitation";
            //
            // btn_keySetfunctionSet
            //
            this.btn_keySetfunctionSet.Location = new System.Drawing.Point(426, 39);
            this.btn_keySetfunctionSet.Name = "btn_keySetfunctionSet";
            this.btn_keySetfunctionSet.Size = new System.Drawing.Size(57, 23);
            this.btn_keySetfunctionSet.TabIndex = 3;
            this.btn_keySetfunctionSet.Text = "Set";
            this.btn_keySetfunctionSet.UseVisualStyleBackColor = true;
            this.btn_keySetfunctionSet.Click += new System.EventHandler(this.btn_keySetfunctionSet_Click);
            //
            // btn_keySetRead
            //
            this.btn_keySetRead.Location = new System.Drawing.Point(366, 38);
            this.btn_keySetRead.Name = "btn_keySetRead";
            this.btn_keySetRead.Size = new System.Drawing.Size(54, 23);
            this.btn_keySetRead.TabIndex = 2;
            this.btn_keySetRead.Text = "Read";
            this.btn_keySetRead.UseVisualStyleBackColor = true;
            this.btn_keySetRead.Click += new System.EventHandler(this.btn_keySetRead_Click);
            //
            // tb_keySetFunction
            //
            this.tb_keySetFunction.Location = new System.Drawing.Point(165, 40);
            this.tb_keySetFunction.Name = "tb_keySetFunction";
            this.tb_keySetFunction.Size = new System.Drawing.Size(185, 22);
            this.tb_keySetFunction.TabIndex = 1;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Key change limitation";
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MensaProgramableForm";
            this.Text = "MensaProgramableForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }


}
