/*
 * Specializes the Opal tariff form in two ways: editing a day profile opens a JadeDayTariffForm
 * built from the tariff's day list, and each day-profile action is listed as start hour, start
 * minute and the script's logical name with its selector. Construction, the active calendar and
 * everything else come from the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    public class JadeTariffForm:OpalTariffForm
    {
        private IContainer components;
        public JadeTariffForm()
        {
            InitializeComponent();
        }

        public JadeTariffForm(BLL.DLMSOperator _dlmsoper, ActiveCalendar _activecalendar): base(_dlmsoper, _activecalendar)
        {
            InitializeComponent();
        }

        protected override DayTariffForm GetDayTariffForm(TariffClass tariff, DayProfile dayprofile)
        {
            // With no tariff there is no day list to edit, so null is returned to the base form.
            if (tariff != null)
            {
                return new JadeDayTariffForm(tariff.DayList, dayprofile);
            }
            return null;
        }


        protected override string GetDayTariffActionString(DayProfileAction action)
        {
            // For a start of hour 6, minute 30 and selector 2 the text reads 6:30[name(2)], where
            // name is the script name passed through Hex2OBISCode.
            return action.StartTime.Hour + ":" + action.StartTime.Minute + "[" + SmartSet.Common.Common.Hex2OBISCode(action.scriptName) + "(" + action.scriptSelector + ")]";
        }

        private void JadeTariffForm_Load(object sender, EventArgs e)
        {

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
            this.tabControl1.SuspendLayout();
            this.gb_weektype.SuspendLayout();
            this.gb_seasontype.SuspendLayout();
            this.pnl_tariff.SuspendLayout();
            this.pnl_seltariff.SuspendLayout();
            this.pnl_acttime.SuspendLayout();
            this.tab_activecalendar.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_weektype
            // 
            this.gb_weektype.Location = new System.Drawing.Point(3, 254);
            // 
            // gb_seasontype
            // 
            this.gb_seasontype.Location = new System.Drawing.Point(3, 244);
            // 
            // lv_season
            // 
            this.lv_season.Size = new System.Drawing.Size(613, 241);
            // 
            // lv_daytariff
            // 
            this.lv_daytariff.Size = new System.Drawing.Size(613, 374);
            // 
            // lv_holiday
            // 
            this.lv_holiday.Location = new System.Drawing.Point(3, 17);
            this.lv_holiday.Size = new System.Drawing.Size(621, 311);
            // 
            // label16
            // 
            this.label16.Size = new System.Drawing.Size(185, 12);
            // 
            // JadeTariffForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(641, 600);
            this.Name = "JadeTariffForm";
            this.Load += new System.EventHandler(this.JadeTariffForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.gb_weektype.ResumeLayout(false);
            this.gb_weektype.PerformLayout();
            this.gb_seasontype.ResumeLayout(false);
            this.gb_seasontype.PerformLayout();
            this.pnl_tariff.ResumeLayout(false);
            this.pnl_seltariff.ResumeLayout(false);
            this.pnl_seltariff.PerformLayout();
            this.pnl_acttime.ResumeLayout(false);
            this.pnl_acttime.PerformLayout();
            this.tab_activecalendar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion








    }
}
