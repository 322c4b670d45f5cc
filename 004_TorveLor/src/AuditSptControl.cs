/*
 * Provides a script-editing control for audit scripts, built on the ProgramScriptControl base
 * class. The constructor runs the designer layout and sets the script type to audit. It then sets
 * every parameter item it names to the get request type with match-data validation. The
 * GetRootElement override makes the XML root an element named AuditScript instead of whatever the
 * base supplies.
 */
using TorveLor.ClassLib;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TorveLor
{
    /// <summary>
    /// None of the items configured below is declared here; because the class is not partial, they
    /// come from ProgramScriptControl.
    /// </summary>
    public class AuditSptControl : TorveLor.ProgramScriptControl
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public AuditSptControl()
        {
            // Runs before any settings are applied, so these values replace anything the designer
            // layout may have left on the items.
            InitializeComponent();

            // Tags the control as an audit script.
            this.scriptType = en_ScriptType.st_Audit;

            // Each configured item gets the same pair of settings: rt_GetRequest for its request
            // type and vt_MatchData for its validation type.
            this.sPPASerialNumber.requestType = RequestType.rt_GetRequest;
            this.sPPASerialNumber.valiateType = ValiateType.vt_MatchData;

            this.underVoltageThreshold.requestType = RequestType.rt_GetRequest;
            this.underVoltageThreshold.valiateType = ValiateType.vt_MatchData;

            this.overVoltageThreshold.requestType = RequestType.rt_GetRequest;
            this.overVoltageThreshold.valiateType = ValiateType.vt_MatchData;

            this.exportEnergySetting.requestType = RequestType.rt_GetRequest;
            this.exportEnergySetting.valiateType = ValiateType.vt_MatchData;

            // The six tariff time slots are set one by one with the same pair; a new slot needs
            // its own two lines here.
            this.scheduledTariffTime1.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffTime1.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffTime2.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffTime2.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffTime3.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffTime3.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffTime4.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffTime4.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffTime5.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffTime5.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffTime6.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffTime6.valiateType = ValiateType.vt_MatchData;

            // The six tariff rates mirror the six time slots above and use the same settings.
            this.scheduledTariffRate1.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffRate1.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffRate2.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffRate2.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffRate3.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffRate3.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffRate4.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffRate4.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffRate5.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffRate5.valiateType = ValiateType.vt_MatchData;
            this.scheduledTariffRate6.requestType = RequestType.rt_GetRequest;
            this.scheduledTariffRate6.valiateType = ValiateType.vt_MatchData;

            this.scheduledPackageActivationDate.requestType = RequestType.rt_GetRequest;
            this.scheduledPackageActivationDate.valiateType = ValiateType.vt_MatchData;

            // The commit item also uses get and match here, like every other item.
            this.commitScheduledPackage.requestType = RequestType.rt_GetRequest;
            this.commitScheduledPackage.valiateType = ValiateType.vt_MatchData;

            // The energy and power load profile period and capture-object items use the same
            // settings as all the other items.
            this.energyLoadProfilePeriod.requestType = RequestType.rt_GetRequest;
            this.energyLoadProfilePeriod.valiateType = ValiateType.vt_MatchData;

            this.energyLoadProfileCapObj.requestType = RequestType.rt_GetRequest;
            this.energyLoadProfileCapObj.valiateType = ValiateType.vt_MatchData;

            this.powerLoadProfilePeriod.requestType = RequestType.rt_GetRequest;
            this.powerLoadProfilePeriod.valiateType = ValiateType.vt_MatchData;

            this.powerLoadProfileCapObj.requestType = RequestType.rt_GetRequest;
            this.powerLoadProfileCapObj.valiateType = ValiateType.vt_MatchData;
        }

        protected override XmlElement GetRootElement(XmlDocument xmlDoc)
        {
            // A null document yields a null root rather than an exception, so callers must check
            // the result.
            if (xmlDoc != null)
            {
                // The element is created by the given document but not attached to it.
                return xmlDoc.CreateElement("AuditScript");
            }
            return null;
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose; base.Dispose still runs
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(727, 544);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 544);
            this.panel2.Size = new System.Drawing.Size(727, 34);
            // 
            // AuditSptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "AuditSptControl";
            this.Size = new System.Drawing.Size(727, 578);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
