/*
 * Extends the payment configuration form with a choice of UTC, Normal or Local time format for the
 * no-disconnect calendar. The three radio buttons sit inside gb_NoDisconnectCalendar, with UTC
 * checked by default. The ProcessDateTime override applies the chosen Global conversion to both
 * the start and end times it receives by reference.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    public partial class PaymentConfigWithTimeFormatForm:PaymentConfigForm
    {
        private IContainer components;
        private System.Windows.Forms.RadioButton rb_Local;
        private System.Windows.Forms.RadioButton rb_Normal;
        private System.Windows.Forms.RadioButton rb_Utc;
        /// <summary>
        /// InitializeComponent adds radio buttons to the inherited calendar group, so the base
        /// calendar controls are set up first.
        /// </summary>
        public PaymentConfigWithTimeFormatForm()
        {
            CreateNoDisconnectCalendarControls();
            InitializeComponent();
        }


        public PaymentConfigWithTimeFormatForm(PaymentConfigClass paymentConfig, BLL.DLMSOperator dlms): base(paymentConfig, dlms)
        {
            // Stores the same configuration object the base constructor receives; later reads and
            // writes go through paymentConfigClass.
            paymentConfigClass = paymentConfig;
            CreateNoDisconnectCalendarControls();
            InitializeComponent();
        }

        /// <summary>
        /// Both times always get the same format. The buttons share one container, so at most one
        /// is checked; if none were, both times would pass through unchanged.
        /// </summary>
        protected override void ProcessDateTime(ref CustomDateTime StartTime, ref CustomDateTime EndTime)
        {
            if (rb_Utc.Checked)
            {
                StartTime = Global.UTCFormatCustomDateTime(StartTime);
                EndTime = Global.UTCFormatCustomDateTime(EndTime);
            }
            else if (rb_Local.Checked)
            {
                StartTime = Global.LocalFormatCustomDateTime(StartTime);
                EndTime = Global.LocalFormatCustomDateTime(EndTime);
            }
            else if (rb_Normal.Checked)
            {
                StartTime = Global.NormalFormatCustomDateTime(StartTime);
                EndTime = Global.NormalFormatCustomDateTime(EndTime);
            }
        }

        #region Component Designer generated code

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
            this.rb_Local = new System.Windows.Forms.RadioButton();
            this.rb_Normal = new System.Windows.Forms.RadioButton();
            this.rb_Utc = new System.Windows.Forms.RadioButton();
            this.gb_NoDisconnectCalendar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ReadExportEnergy
            // 
            this.btn_ReadExportEnergy.Location = new System.Drawing.Point(553, 25);
            // 
            // btn_ReadTouBlockCredit
            // 
            this.btn_ReadTouBlockCredit.Location = new System.Drawing.Point(553, 25);
            // 
            // btn_ReadTouBlockEnergy
            // 
            this.btn_ReadTouBlockEnergy.Location = new System.Drawing.Point(553, 25);
            // 
            // btn_ReadTouOnlyCredit
            // 
            this.btn_ReadTouOnlyCredit.Location = new System.Drawing.Point(553, 154);
            // 
            // btn_ReadTouOnlyEnergy
            // 
            this.btn_ReadTouOnlyEnergy.Location = new System.Drawing.Point(553, 149);
            // 
            // btn_ReadNoDisconnectCalendar
            // 
            this.btn_ReadNoDisconnectCalendar.Location = new System.Drawing.Point(484, 205);
            // 
            // btn_SetNoDisconnectCalendar
            // 
            this.btn_SetNoDisconnectCalendar.Location = new System.Drawing.Point(541, 205);
            // 
            // btn_AddCalendar
            // 
            this.btn_AddCalendar.Location = new System.Drawing.Point(484, 253);
            // 
            // btn_DelListeningWindow
            // 
            this.btn_DelListeningWindow.Location = new System.Drawing.Point(541, 253);
            // 
            // lv_NoDisconnectCalendar
            // 
            this.lv_NoDisconnectCalendar.Size = new System.Drawing.Size(579, 159);
            // 
            // gb_NoDisconnectCalendar
            // 
            this.gb_NoDisconnectCalendar.Controls.Add(this.rb_Local);
            this.gb_NoDisconnectCalendar.Controls.Add(this.rb_Normal);
            this.gb_NoDisconnectCalendar.Controls.Add(this.rb_Utc);
            this.gb_NoDisconnectCalendar.Location = new System.Drawing.Point(8, 50);
            this.gb_NoDisconnectCalendar.Size = new System.Drawing.Size(603, 299);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.cdt_StartTime, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.lab_StartTime, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.lv_NoDisconnectCalendar, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.btn_DelListeningWindow, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.btn_AddCalendar, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.btn_SetNoDisconnectCalendar, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.btn_ReadNoDisconnectCalendar, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.cdt_EndTime, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.lab_EndTime, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.rb_Utc, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.rb_Normal, 0);
            this.gb_NoDisconnectCalendar.Controls.SetChildIndex(this.rb_Local, 0);
            // 
            // rb_Local
            // 
            this.rb_Local.AutoSize = true;
            this.rb_Local.Location = new System.Drawing.Point(273, 183);
            this.rb_Local.Name = "rb_Local";
            this.rb_Local.Size = new System.Drawing.Size(57, 20);
            this.rb_Local.TabIndex = 36;
            this.rb_Local.Text = "Local";
            this.rb_Local.UseVisualStyleBackColor = true;
            // 
            // rb_Normal
            // 
            this.rb_Normal.AutoSize = true;
            this.rb_Normal.Location = new System.Drawing.Point(181, 183);
            this.rb_Normal.Name = "rb_Normal";
            this.rb_Normal.Size = new System.Drawing.Size(67, 20);
            this.rb_Normal.TabIndex = 35;
            this.rb_Normal.Text = "Normal";
            this.rb_Normal.UseVisualStyleBackColor = true;
            // 
            // rb_Utc
            // 
            this.rb_Utc.AutoSize = true;
            this.rb_Utc.Checked = true;
            this.rb_Utc.Location = new System.Drawing.Point(105, 183);
            this.rb_Utc.Name = "rb_Utc";
            this.rb_Utc.Size = new System.Drawing.Size(51, 20);
            this.rb_Utc.TabIndex = 34;
            this.rb_Utc.TabStop = true;
            this.rb_Utc.Text = "UTC";
            this.rb_Utc.UseVisualStyleBackColor = true;
            // 
            // PaymentConfigWithTimeFormatForm
            // 
            this.ClientSize = new System.Drawing.Size(645, 531);
            this.Name = "PaymentConfigWithTimeFormatForm";
            this.gb_NoDisconnectCalendar.ResumeLayout(false);
            this.gb_NoDisconnectCalendar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
