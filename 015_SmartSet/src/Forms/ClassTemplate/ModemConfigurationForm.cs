/*
 * Lets the user read and write three modem settings through a shared ModemConfiguratioClass model
 * and a DLMSOperator: the comm speed, a list of initialization strings and a list of modem profile
 * entries. Each section follows the same path: a click handler brackets the work with Global.Start
 * and Global.End and turns exceptions into status text; a Read method asks the model to fetch from
 * the device and then a Show method copies the model into the controls; a Set method first runs a
 * Fill method that copies the controls into the model and then asks the model to send it. The Read
 * and Set buttons at the bottom run every section whose own button is visible, and the Load
 * handler sets that visibility from the model's rights list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;


namespace SmartSet.Forms.ClassTemplate
{
    public partial class ModemConfigurationForm : BasicForm
    {
        /// <summary>
        /// Model shared by all three sections; Show methods only read from it, Fill methods
        /// overwrite its properties before each Set.
        /// </summary>
        protected ModemConfiguratioClass modemConfiguratioClass;
        /// <summary>
        /// Passed to every read and set call on the model; its GetClassDLMS.ErrorMessage supplies
        /// the text shown when one of them returns false.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// Leaves both fields null, so the guarded read and set methods below do nothing when
        /// called.
        /// </summary>
        public ModemConfigurationForm()
        {
            InitializeComponent();
        }

        public ModemConfigurationForm(ModemConfiguratioClass modemConfiguratio, BLL.DLMSOperator dlms)
        {
            // InitializeComponent runs before the fields are stored; the Load handler, which reads
            // the model's rights list, fires later when the form is shown.
            InitializeComponent();

            modemConfiguratioClass = modemConfiguratio;
            dlmsOper = dlms;
        }

        /// <summary>
        /// Does not close the form itself; it only raises onDelagateClose when a subscriber is
        /// attached, so closing is up to the owner.
        /// </summary>
        private void btn_exit_Click(Object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
                this.onDelagateClose();
        }


        /// <summary>
        /// When called from btn_read_Click, sender is the bottom Read button, so Global.Start and
        /// Global.End receive that button instead of this one.
        /// </summary>
        private void btn_ReadCommSpeed_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCommSpeed();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                // Runs in finally so every Global.Start is matched by Global.End, even when the
                // read throws.
                Global.End((Button)sender, this);
            }
        }

        private void ReadCommSpeed()
        {
            // Both fields must be set; otherwise the click ends with no status message at all.
            if (modemConfiguratioClass != null && dlmsOper != null)
            {
                if (modemConfiguratioClass.ReadCommSpeed(dlmsOper))
                {
                    ShowCommSpeed();
                    ShowStatusText(SmartSet.Const.S_Read + " " + lab_CommSpeed.Text + " " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Read + " " + lab_CommSpeed.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowCommSpeed()
        {
            if (modemConfiguratioClass != null)
            {
                // Only an enum value from 0 to the item count minus one maps to a list entry; with
                // the ten speeds listed, a value of 5 selects "(5)9600", while 12 is written into
                // the text box as "12".
                if ((int)modemConfiguratioClass.CommSpeed < cb_CommSpeed.Items.Count && (int)modemConfiguratioClass.CommSpeed >= 0)
                {
                    cb_CommSpeed.SelectedIndex = (int)modemConfiguratioClass.CommSpeed;
                }
                else
                {
                    cb_CommSpeed.Text = ((int)modemConfiguratioClass.CommSpeed).ToString();
                }
            }
        }

        private void btn_SetCommSpeed_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCommSpeedValid())
                {
                    SetCommSpeed();
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns false and moves focus to the speed box when no list entry is selected, which
        /// keeps FillCommSpeed from casting -1 to the enum.
        /// </summary>
        private bool CheckCommSpeedValid()
        {

            if (cb_CommSpeed.SelectedIndex == -1)
            {
                {
                    DialogForm.Msg("Please select " + lab_CommSpeed.Text);
                    cb_CommSpeed.Focus();
                    return false;
                }
            }
            return true;
        }

        private void SetCommSpeed()
        {
            if (modemConfiguratioClass != null && dlmsOper != null)
            {
                // The model is updated from the box before sending, so a failed send still leaves
                // the new speed in the model.
                FillCommSpeed();
                if (modemConfiguratioClass.SetCommSpeed(dlmsOper))
                {
                    ShowStatusText(SmartSet.Const.S_Set + " " + lab_CommSpeed.Text + " " + SmartSet.Const.S_Succ);
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Set + " " + lab_CommSpeed.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillCommSpeed()
        {
            if (modemConfiguratioClass != null)
            {
                // Relies on the list order matching the enum's numeric values: index 3, "(3)2400",
                // becomes CommSpeed value 3.
                modemConfiguratioClass.CommSpeed = (Melsazo.DLMS.CommSpeed)cb_CommSpeed.SelectedIndex;
            }
        }


        private void btn_ReadInitializationString_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadInitializationString();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        /// <summary>
        /// Returns true only when the model reports a successful read; with no model it returns
        /// false without a status message.
        /// </summary>
        private bool ReadInitializationString()
        {
            if (modemConfiguratioClass != null)
            {
                if (modemConfiguratioClass.ReadInitializationString(dlmsOper))
                {
                    ShowInitializationString();
                    ShowStatusText(SmartSet.Const.S_Read + gb_InitializationString.Text + " " + SmartSet.Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Read + gb_InitializationString.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the grid from scratch, one row per model entry: request and response go through
        /// EncodeResult with codes 3 and 4, and the delay is shown as plain text.
        /// </summary>
        protected virtual void ShowInitializationString()
        {
            if (modemConfiguratioClass != null)
            {
                gv_InitializationString.Rows.Clear();
                foreach (Melsazo.DLMS.ModemInitializationString mis in modemConfiguratioClass.InitializationStrings)
                {
                    // The codes 3 and 4 must stay paired with the DecodeResult calls in
                    // FillInitializationString, or text shown here would not round-trip back to
                    // the model.
                    gv_InitializationString.Rows.Add(modemConfiguratioClass.EncodeResult(3, mis.Request).ToString(),
                                                     modemConfiguratioClass.EncodeResult(4, mis.Response).ToString(),
                                                     mis.DelayAfterResponse.ToString());
                }
            }
        }


        private void btn_SetInitializationString_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetInitializationString();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool SetInitializationString()
        {
            if (modemConfiguratioClass != null)
            {
                // Grid contents replace the model's list before the send, so rows deleted with Del
                // are gone from the model too, whether or not the send succeeds.
                FillInitializationString();
                if (modemConfiguratioClass.SetInitializationString(dlmsOper))
                {
                    ShowStatusText(SmartSet.Const.S_Set + gb_InitializationString.Text + " " + SmartSet.Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Set + gb_InitializationString.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a fresh list from all grid rows except the editing placeholder row and assigns it
        /// to the model in one step, so a row that throws leaves the model's previous list in
        /// place.
        /// </summary>
        protected virtual void FillInitializationString()
        {
            if (modemConfiguratioClass != null)
            {
                List<Melsazo.DLMS.ModemInitializationString> initStrings = new List<Melsazo.DLMS.ModemInitializationString>();
                foreach (DataGridViewRow gr in gv_InitializationString.Rows)
                {
                    if (!gr.IsNewRow)
                    {
                        Melsazo.DLMS.ModemInitializationString mis = new Melsazo.DLMS.ModemInitializationString();
                        // An empty request or response cell has a null Value, so ToString throws
                        // here; the exception reaches the click handler, which shows its message.
                        mis.Request = modemConfiguratioClass.DecodeResult(3, gr.Cells[0].Value.ToString()).ToString();
                        mis.Response = modemConfiguratioClass.DecodeResult(4, gr.Cells[1].Value.ToString()).ToString();
                        // Convert.ToUInt16 turns an empty cell into 0, throws FormatException on
                        // non-numeric text and OverflowException outside 0 to 65535, for example
                        // on "70000".
                        mis.DelayAfterResponse = Convert.ToUInt16(gr.Cells[2].Value);
                        initStrings.Add(mis);
                    }
                }
                modemConfiguratioClass.InitializationStrings = initStrings;
            }
        }

        /// <summary>
        /// Removes only the first selected row and does nothing when no whole row is selected or
        /// the selection is the placeholder row; the device is not changed until Set is clicked.
        /// </summary>
        private void btn_DelInitializationString_Click(object sender, System.EventArgs e)
        {
            if (gv_InitializationString.SelectedRows.Count > 0
                && !gv_InitializationString.SelectedRows[0].IsNewRow)
                gv_InitializationString.Rows.RemoveAt(gv_InitializationString.SelectedRows[0].Index);
        }


        private void btn_ReadModemProfile_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadModemProfile();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        /// <summary>
        /// Same flow as ReadInitializationString, but the result fills the single-column profile
        /// grid.
        /// </summary>
        private bool ReadModemProfile()
        {
            if (modemConfiguratioClass != null)
            {
                if (modemConfiguratioClass.ReadModemProfile(dlmsOper))
                {
                    ShowModemProfile();
                    ShowStatusText(SmartSet.Const.S_Read + gb_ModemProfile.Text + " " + SmartSet.Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Read + gb_ModemProfile.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Each profile string is shown through EncodeResult with code 4, matching the DecodeResult
        /// call in FillModemProfile.
        /// </summary>
        protected virtual void ShowModemProfile()
        {
            if (modemConfiguratioClass != null)
            {
                gv_ModemProfile.Rows.Clear();
                foreach (string mp in modemConfiguratioClass.ModemProfile)
                {
                    gv_ModemProfile.Rows.Add(modemConfiguratioClass.EncodeResult(4, mp).ToString());
                }
            }
        }

        private void btn_SetModemProfile_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetModemProfile();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool SetModemProfile()
        {
            if (modemConfiguratioClass != null)
            {
                // As with the initialization strings, the grid replaces the model's profile list
                // before the send is attempted.
                FillModemProfile();
                if (modemConfiguratioClass.SetModemProfile(dlmsOper))
                {
                    ShowStatusText(SmartSet.Const.S_Set + gb_ModemProfile.Text + " " + SmartSet.Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Set + gb_ModemProfile.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Skips the placeholder row; a row whose cell is empty throws on ToString and the model
        /// keeps its previous list.
        /// </summary>
        private void FillModemProfile()
        {
            if (modemConfiguratioClass != null)
            {
                List<string> modemProfile = new List<string>();
                foreach (DataGridViewRow gr in gv_ModemProfile.Rows)
                {
                    if (!gr.IsNewRow)
                    {
                        string mp = gr.Cells[0].Value.ToString();
                        mp = modemConfiguratioClass.DecodeResult(4, mp).ToString();
                        modemProfile.Add(mp);
                    }
                }
                modemConfiguratioClass.ModemProfile = modemProfile;
            }
        }

        /// <summary>
        /// Acts like btn_DelInitializationString_Click but on the profile grid: first selected row
        /// only, never the placeholder row.
        /// </summary>
        private void btn_DelModemProfile_Click(object sender, System.EventArgs e)
        {
            if (gv_ModemProfile.SelectedRows.Count > 0
                && !gv_ModemProfile.SelectedRows[0].IsNewRow)
                gv_ModemProfile.Rows.RemoveAt(gv_ModemProfile.SelectedRows[0].Index);
        }

        /// <summary>
        /// Visibility stands for permission here, so hidden sections are skipped; each called
        /// handler catches its own exceptions, so a failing section does not stop the ones after
        /// it.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (btn_ReadCommSpeed.Visible) this.btn_ReadCommSpeed_Click(sender, e);
            if (btn_ReadInitializationString.Visible) this.btn_ReadInitializationString_Click(sender, e);
            if (btn_ReadModemProfile.Visible) this.btn_ReadModemProfile_Click(sender, e);
        }

        /// <summary>
        /// Runs comm speed, then initialization strings, then modem profile; if no speed is
        /// selected, the prompt appears and that section is skipped, but the other two are still
        /// sent.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (btn_SetCommSpeed.Visible) this.btn_SetCommSpeed_Click(sender, e);
            if (btn_SetInitializationString.Visible) this.btn_SetInitializationString_Click(sender, e);
            if (btn_SetModemProfile.Visible) this.btn_SetModemProfile_Click(sender, e);
        }

        /// <summary>
        /// Applies per-section rights to control visibility; with an empty or null rights list
        /// nothing changes and the designer defaults, all sections visible, remain.
        /// </summary>
        private void ModemConfigurationForm_Load(object sender, EventArgs e)
        {
            // DesignMode is tested first, so the model is not touched while the form is open in
            // the designer.
            if (!this.DesignMode
                && modemConfiguratioClass.lstRight != null
                && modemConfiguratioClass.lstRight.Count > 0)
            {
                // Entries are applied in list order, so when two entries share an Id the later one
                // decides; entries not marked as attributes, unknown Ids and unlisted rights leave
                // visibility unchanged.
                foreach (RightInfo rif in modemConfiguratioClass.lstRight)
                {
                    if (rif.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (rif.Id)
                        {
                            // Unlike the grid sections, this section has no group box to hide, so
                            // the label, box and both buttons are switched one by one.
                            case Melsazo.Common.FuncID.ModemCOnfig_ReadSet_CommSpeed:
                                switch (rif.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_CommSpeed.Visible = true;
                                        cb_CommSpeed.Visible = true;
                                        btn_ReadCommSpeed.Visible = true;
                                        btn_SetCommSpeed.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_CommSpeed.Visible = true;
                                        cb_CommSpeed.Visible = true;
                                        btn_ReadCommSpeed.Visible = true;
                                        btn_SetCommSpeed.Visible = false;
                                        break;
                                    // Write-only access keeps the box visible, because a value
                                    // must be chosen before Set can send it.
                                    case EN_ShowType.ST_Set:
                                        lab_CommSpeed.Visible = true;
                                        cb_CommSpeed.Visible = true;
                                        btn_ReadCommSpeed.Visible = false;
                                        btn_SetCommSpeed.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_CommSpeed.Visible = false;
                                        cb_CommSpeed.Visible = false;
                                        btn_ReadCommSpeed.Visible = false;
                                        btn_SetCommSpeed.Visible = false;
                                        break;
                                }
                                break;
                            case Melsazo.Common.FuncID.ModemCOnfig_ReadSet_InitializationString:
                                switch (rif.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_InitializationString.Visible = true;
                                        btn_ReadInitializationString.Visible = true;
                                        btn_SetInitializationString.Visible = true;
                                        btn_DelInitializationString.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_InitializationString.Visible = true;
                                        btn_ReadInitializationString.Visible = true;
                                        btn_SetInitializationString.Visible = false;
                                        btn_DelInitializationString.Visible = false;
                                        break;
                                    // Del stays visible with Set but not with Read, because
                                    // deleting rows only matters when the list can be sent back.
                                    case EN_ShowType.ST_Set:
                                        gb_InitializationString.Visible = true;
                                        btn_ReadInitializationString.Visible = false;
                                        btn_SetInitializationString.Visible = true;
                                        btn_DelInitializationString.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_InitializationString.Visible = false;
                                        btn_ReadInitializationString.Visible = false;
                                        btn_SetInitializationString.Visible = false;
                                        btn_DelInitializationString.Visible = false;
                                        break;

                                }
                                break;
                            case Melsazo.Common.FuncID.ModemCOnfig_ReadSet_ModemProfile:
                                switch (rif.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_ModemProfile.Visible = true;
                                        btn_ReadModemProfile.Visible = true;
                                        btn_SetModemProfile.Visible = true;
                                        btn_DelModemProfile.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_ModemProfile.Visible = true;
                                        btn_ReadModemProfile.Visible = true;
                                        btn_SetModemProfile.Visible = false;
                                        btn_DelModemProfile.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        gb_ModemProfile.Visible = true;
                                        btn_ReadModemProfile.Visible = false;
                                        btn_SetModemProfile.Visible = true;
                                        btn_DelModemProfile.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_ModemProfile.Visible = false;
                                        btn_ReadModemProfile.Visible = false;
                                        btn_SetModemProfile.Visible = false;
                                        btn_DelModemProfile.Visible = false;
                                        break;
                                }
                                break;
                        }
                    }
                }
                // Derived from the section buttons just set, so the bottom buttons disappear only
                // when no section offers that action; the comm speed label plays no part.
                btn_read.Visible = btn_ReadCommSpeed.Visible || btn_ReadInitializationString.Visible || btn_ReadModemProfile.Visible;
                btn_Set.Visible = btn_SetCommSpeed.Visible || btn_SetInitializationString.Visible || btn_SetModemProfile.Visible;
            }
        }
    }
}
