/*
 * Lets a user add or remove three profile objects in the object list of a DLMS Association LN
 * through one shared DLMSOperator. Each of the three Set buttons follows the same pattern. The
 * click handler brackets the work with Global.Start and Global.End and turns any exception into an
 * error status. The matching setter builds an object list entry, points the operator's association
 * class at 0.0.40.0.0.255, and calls AddObject or RemoveObject depending on which radio button is
 * checked. The Enable radio buttons start checked, so pressing Set without changing anything adds
 * the object.
 */
using System;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor
{
    public partial class TallenorAssociationLNForm : TabPageForm
    {
        private AssociationLNClass associationLn;
        /// <summary>
        /// Null when the parameterless constructor is used; each setter then returns without doing
        /// anything or showing a status.
        /// </summary>
        private DLMSOperator dlmsOperator;

        /// <summary>
        /// Leaves dlmsOperator null, so the Set buttons have no effect on this instance.
        /// </summary>
        public TallenorAssociationLNForm()
        {
            InitializeComponent();
        }

        public TallenorAssociationLNForm(DLMSOperator dlmsOper)
        {
            InitializeComponent();
            this.dlmsOperator = dlmsOper;
        }

        /// <summary>
        /// Global.End sits in finally so it runs even when the setter throws; the exception message
        /// is shown as an error status instead of leaving the event handler.
        /// </summary>
        private void btn_SetMonthlyBillingProfile_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMonthlyBillingProfile();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The user sees one of three status texts: success for add, success for remove, or failure
        /// when the chosen call returns false.
        /// </summary>
        private void SetMonthlyBillingProfile()
        {
            if (dlmsOperator != null)
            {
                ObjectListElement activateObjEle = new ObjectListElement();
                // Class id 7 with version 1 is the DLMS profile generic interface class, used for
                // all three profile entries.
                activateObjEle.ClassId = 0x07;
                activateObjEle.Version = 0x01;
                // The logical name is written as a dotted OBIS string and converted by
                // OBISCode2Hex; apart from the radio buttons and texts, this is the only value
                // that differs between the three setters.
                activateObjEle.LogicalName = Common.Common.OBISCode2Hex("1.0.98.1.0.255");
                // Empty attribute and method access lists, so the entry carries only class,
                // version and logical name.
                activateObjEle.AccessRight = new _AccessRight
                {
                    AttributeAccess = new AttributeAccessItem[0],
                    MethodAccess = new MethodAccessItem[0],
                };

                // Set on every call because the association class is reached through the shared
                // operator, so any logical name left there by earlier code is replaced by
                // 0.0.40.0.0.255, the current association, before the add or remove.
                dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = Common.Common.OBISCode2Hex("0.0.40.0.0.255");

                if (rb_monthlyEnable.Checked)
                {
                    if (dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.AddObject(activateObjEle))
                    {
                        ShowStatusText("Enable monthly billing profile object ok.");
                        return;
                    }
                }
                else if (rb_monthDisable.Checked)
                {
                    if (dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.RemoveObject(activateObjEle))
                    {
                        ShowStatusText("Disable monthly billing profile  object ok.");
                        return;
                    }
                }

                // Reached when AddObject or RemoveObject returns false, or when neither radio
                // button is checked.
                ShowStatusText("Set monthly billing profile failed.");
            }
        }

        /// <summary>
        /// Same bracketing and error handling as the monthly handler.
        /// </summary>
        private void btn_SetDailyBillingProfile_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetDailyBillingProfile();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same steps as SetMonthlyBillingProfile, with logical name 1.0.98.2.0.255 and the daily
        /// radio buttons.
        /// </summary>
        private void SetDailyBillingProfile()
        {
            if (dlmsOperator != null)
            {
                ObjectListElement activateObjEle = new ObjectListElement();
                activateObjEle.ClassId = 0x07;
                activateObjEle.Version = 0x01;
                activateObjEle.LogicalName = Common.Common.OBISCode2Hex("1.0.98.2.0.255");

                activateObjEle.AccessRight = new _AccessRight
                {
                    AttributeAccess = new AttributeAccessItem[0],
                    MethodAccess = new MethodAccessItem[0],
                };

                dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = Common.Common.OBISCode2Hex("0.0.40.0.0.255");

                if (rb_dailyEnable.Checked)
                {
                    if (dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.AddObject(activateObjEle))
                    {
                        ShowStatusText("Enable daily billing profile object ok.");
                        return;
                    }
                }
                else if (rb_dailyDisable.Checked)
                {
                    if (dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.RemoveObject(activateObjEle))
                    {
                        ShowStatusText("Disable daily billing profile  object ok.");
                        return;
                    }
                }

                ShowStatusText("Set daily billing profile failed.");
            }
        }

        /// <summary>
        /// Same bracketing and error handling as the monthly handler.
        /// </summary>
        private void btn_SetPowerLoadProfile_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetPowerLoadProfile();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same steps as SetMonthlyBillingProfile, with logical name 1.0.99.2.0.255 and the power
        /// load radio buttons.
        /// </summary>
        private void SetPowerLoadProfile()
        {
            if (dlmsOperator != null)
            {
                ObjectListElement activateObjEle = new ObjectListElement();
                activateObjEle.ClassId = 0x07;
                activateObjEle.Version = 0x01;
                activateObjEle.LogicalName = Common.Common.OBISCode2Hex("1.0.99.2.0.255");
                activateObjEle.AccessRight = new _AccessRight
                {
                    AttributeAccess = new AttributeAccessItem[0],
                    MethodAccess = new MethodAccessItem[0],
                };

                dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = Common.Common.OBISCode2Hex("0.0.40.0.0.255");

                if (rb_PowerLoadEnable.Checked)
                {
                    if (dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.AddObject(activateObjEle))
                    {
                        ShowStatusText("Enable power load profile object ok.");
                        return;
                    }
                }
                else if (rb_PowerLoadDisable.Checked)
                {
                    if (dlmsOperator.GetClassDLMS._classDLMS.ClassAssociationLN.RemoveObject(activateObjEle))
                    {
                        ShowStatusText("Disable power load profile  object ok.");
                        return;
                    }
                }

                ShowStatusText("Set power load profile failed.");
            }
        }
    }
}
