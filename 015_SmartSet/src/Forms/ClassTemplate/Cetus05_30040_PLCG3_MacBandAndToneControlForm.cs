/*
 * Lets the user read and write six PLC-G3 MAC band and tone-mask settings on a meter, using the
 * class object and DLMS operator given to the constructor. Each setting has a Read_ helper and a
 * Set_ helper. A Read_ helper calls the class object and, on success, copies its stored value into
 * the form's controls. A Set_ helper first copies the control values into the class object and
 * then asks it to write. Per-item buttons and the bottom Read/Set buttons call the same helpers.
 * The bottom buttons act only on items whose own button DoComponentRights left visible when the
 * form loaded.
 */
using System;
using System.Windows.Forms;

using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class Cetus05_30040_PLCG3_MacBandAndToneControlForm : BasicForm
    {
        /// <summary>
        /// Holds the value of each attribute after a read or before a write, plus lstRight, the
        /// rights list that DoComponentRights walks; every Read_/Set_ helper does nothing when this
        /// is null.
        /// </summary>
        private Cetus05_30040_PLCG3_MacBandAndToneControlClass cetus05_30040_PLCG3_MacBandAndToneControlClass;
        /// <summary>
        /// Passed to each Read_/Set_ call on the class object; when a call returns false, its
        /// GetClassDLMS.ErrorMessage is appended to the status text.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Builds only the controls and leaves both fields null, so the Read_/Set_ helpers return
        /// without acting.
        /// </summary>
        public Cetus05_30040_PLCG3_MacBandAndToneControlForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent runs first so all controls exist before Load applies rights to them;
        /// the two arguments are only stored here, and nothing is read from the meter until a
        /// button is pressed.
        /// </summary>
        public Cetus05_30040_PLCG3_MacBandAndToneControlForm(Cetus05_30040_PLCG3_MacBandAndToneControlClass _cetus05_30040_PLCG3_MacBandAndToneControlClass, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            this.cetus05_30040_PLCG3_MacBandAndToneControlClass = _cetus05_30040_PLCG3_MacBandAndToneControlClass;
            dlmsOper = dlms;
        }

        /// <summary>
        /// The form does not close itself: the button raises onDelagateClose when a handler is
        /// attached and otherwise does nothing, leaving closing to the host.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Reads every permitted item in one pass, in the order of the Read_ calls below, while
        /// sharing one Start/End bracket and one error handler.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End take the clicked button and this form; End sits in
            // finally, so it runs whether the reads finish or throw.
            Global.Start((Button)sender, this);
            #region 读取
            try
            {
                // An item is read only when its own Read button is visible. Control.Visible also
                // reports false when a parent is hidden, so hiding the group box for attribute 16
                // excludes it too. A helper that gets false back only writes a status message and
                // goes on, so after a full pass the status line shows the last item's result.
                if (btnmac_active_frequency_band_Read.Visible) Read_mac_active_frequency_band();
                if (btnmac_frequency_band_Read.Visible) Read_mac_frequency_band();
                if (btnmac_tone_mask_cen_a_Read.Visible) Read_mac_tone_mask_cen_a();
                if (btnmac_tone_mask_fcc_Read.Visible) Read_mac_tone_mask_fcc();
                if (btnmac_freqband_and_tonemask_new_Read.Visible) Read_mac_freqband_and_tonemask_new();
                if (btnschedule_freqband_tonemask_change_Read.Visible) Read_schedule_freqband_tonemask_change();
            }
            catch (Exception ex)
            {
                // An exception ends the whole pass, and the items after the failing one are
                // skipped. For example, if the CENELEC-A mask read throws, the FCC mask, the _new
                // group and the schedule are not read, and the exception message replaces the
                // status line.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }

        /// <summary>
        /// Writes every permitted item in one pass. It mirrors the bulk read but checks each Set
        /// button, and each Set_ helper pushes the current control values into the class object
        /// before writing.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 写入
            try
            {
                if (btnmac_active_frequency_band_Set.Visible) Set_mac_active_frequency_band();
                if (btnmac_frequency_band_Set.Visible) Set_mac_frequency_band();
                if (btnmac_tone_mask_cen_a_Set.Visible) Set_mac_tone_mask_cen_a();
                if (btnmac_tone_mask_fcc_Set.Visible) Set_mac_tone_mask_fcc();
                // This step can throw while parsing the band text, for example on "abc" or "300".
                // The catch then skips the schedule write, while the four writes before it have
                // already been sent.
                if (btnmac_freqband_and_tonemask_new_Set.Visible) Set_mac_freqband_and_tonemask_new();
                if (btnschedule_freqband_tonemask_change_Set.Visible) Set_schedule_freqband_tonemask_change();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }

        /// <summary>
        /// Has the same body as the Load handler at the end. Rights are applied only at run time,
        /// because DesignMode is true while the designer hosts the form.
        /// </summary>
        private void PPPSetupForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }

        /// <summary>
        /// Shows or hides each row and its Read/Set buttons from lstRight, and derives the
        /// visibility of the two bulk buttons from what was granted. Since the bulk handlers check
        /// per-item button visibility, this method also decides which items they touch.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty list nothing is changed. Every row and both bulk buttons keep
            // their designer state, and the designer leaves them all visible.
            if ((cetus05_30040_PLCG3_MacBandAndToneControlClass.lstRight != null) && (cetus05_30040_PLCG3_MacBandAndToneControlClass.lstRight.Count > 0))
            {
                // Both flags start false and are only ever set to true. A bulk button is therefore
                // shown when at least one entry grants that right, and hidden when none does.
                Boolean m_read = false;
                Boolean m_write = false;
                foreach (RightInfo ri in cetus05_30040_PLCG3_MacBandAndToneControlClass.lstRight)
                {
                    // Only attribute entries are handled; entries of any other type fall through
                    // the switch with no effect.
                    switch (ri.Type)
                    {
                        case en_AttrMethod.en_Attribute:
                            // Attribute ids map to rows: 6 active band, 13 band, 14 CENELEC-A
                            // mask, 15 FCC mask, 16 the _new group, 17 the schedule; other ids are
                            // ignored. An id missing from the list leaves its row visible. When an
                            // id appears twice, the later entry decides the row's visibility, but
                            // the flags keep any true set by the earlier one.
                            switch (ri.Id)
                            {
                                case 6:
                                    switch (ri.Right)
                                    {
                                        // ST_All shows the row with both buttons. ST_Read hides
                                        // Set, and ST_Set hides Read but keeps the value control
                                        // visible so it can be edited. ST_No hides the label, the
                                        // value control and both buttons.
                                        case EN_ShowType.ST_All:
                                            lbmac_active_frequency_band.Visible = true;
                                            pnlmac_active_frequency_band.Visible = true;
                                            btnmac_active_frequency_band_Read.Visible = true;
                                            btnmac_active_frequency_band_Set.Visible = true;
                                            m_read = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lbmac_active_frequency_band.Visible = true;
                                            pnlmac_active_frequency_band.Visible = true;
                                            btnmac_active_frequency_band_Read.Visible = true;
                                            btnmac_active_frequency_band_Set.Visible = false;
                                            m_read = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                            lbmac_active_frequency_band.Visible = true;
                                            pnlmac_active_frequency_band.Visible = true;
                                            btnmac_active_frequency_band_Read.Visible = false;
                                            btnmac_active_frequency_band_Set.Visible = true;
                                            m_write = true;
                                            break;
                                        // ST_No sets neither flag, so it hides only this row and
                                        // cannot switch off a bulk button that another entry
                                        // turned on.
                                        case EN_ShowType.ST_No:
                                            lbmac_active_frequency_band.Visible = false;
                                            pnlmac_active_frequency_band.Visible = false;
                                            btnmac_active_frequency_band_Read.Visible = false;
                                            btnmac_active_frequency_band_Set.Visible = false;
                                            break;
                                    }
                                    break;
                                case 13:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            lbmac_frequency_band.Visible = true;
                                            pnlmac_frequency_band.Visible = true;
                                            btnmac_frequency_band_Read.Visible = true;
                                            btnmac_frequency_band_Set.Visible = true;
                                            m_read = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lbmac_frequency_band.Visible = true;
                                            pnlmac_frequency_band.Visible = true;
                                            btnmac_frequency_band_Read.Visible = true;
                                            btnmac_frequency_band_Set.Visible = false;
                                            m_read = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                            lbmac_frequency_band.Visible = true;
                                            pnlmac_frequency_band.Visible = true;
                                            btnmac_frequency_band_Read.Visible = false;
                                            btnmac_frequency_band_Set.Visible = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            lbmac_frequency_band.Visible = false;
                                            pnlmac_frequency_band.Visible = false;
                                            btnmac_frequency_band_Read.Visible = false;
                                            btnmac_frequency_band_Set.Visible = false;
                                            break;
                                    }
                                    break;
                                case 14:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            lbmac_tone_mask_cen_a.Visible = true;
                                            txmac_tone_mask_cen_a.Visible = true;
                                            btnmac_tone_mask_cen_a_Read.Visible = true;
                                            btnmac_tone_mask_cen_a_Set.Visible = true;
                                            m_read = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lbmac_tone_mask_cen_a.Visible = true;
                                            txmac_tone_mask_cen_a.Visible = true;
                                            btnmac_tone_mask_cen_a_Read.Visible = true;
                                            btnmac_tone_mask_cen_a_Set.Visible = false;
                                            m_read = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                            lbmac_tone_mask_cen_a.Visible = true;
                                            txmac_tone_mask_cen_a.Visible = true;
                                            btnmac_tone_mask_cen_a_Read.Visible = false;
                                            btnmac_tone_mask_cen_a_Set.Visible = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            lbmac_tone_mask_cen_a.Visible = false;
                                            txmac_tone_mask_cen_a.Visible = false;
                                            btnmac_tone_mask_cen_a_Read.Visible = false;
                                            btnmac_tone_mask_cen_a_Set.Visible = false;
                                            break;
                                    }
                                    break;
                                case 15:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            lbmac_tone_mask_fcc.Visible = true;
                                            txmac_tone_mask_fcc.Visible = true;
                                            btnmac_tone_mask_fcc_Read.Visible = true;
                                            btnmac_tone_mask_fcc_Set.Visible = true;
                                            m_read = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lbmac_tone_mask_fcc.Visible = true;
                                            txmac_tone_mask_fcc.Visible = true;
                                            btnmac_tone_mask_fcc_Read.Visible = true;
                                            btnmac_tone_mask_fcc_Set.Visible = false;
                                            m_read = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                            lbmac_tone_mask_fcc.Visible = true;
                                            txmac_tone_mask_fcc.Visible = true;
                                            btnmac_tone_mask_fcc_Read.Visible = false;
                                            btnmac_tone_mask_fcc_Set.Visible = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            lbmac_tone_mask_fcc.Visible = false;
                                            txmac_tone_mask_fcc.Visible = false;
                                            btnmac_tone_mask_fcc_Read.Visible = false;
                                            btnmac_tone_mask_fcc_Set.Visible = false;
                                            break;
                                    }
                                    break;
                                case 16:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            // For id 16 the whole group box is toggled instead of
                                            // a label and a value control, and its text boxes
                                            // follow the group's visibility. Its Read and Set
                                            // buttons are also set one by one, so ST_Read or
                                            // ST_Set can hide just one of them inside a visible
                                            // group.
                                            gbmac_freqband_and_tonemask_new.Visible = true;
                                            btnmac_freqband_and_tonemask_new_Read.Visible = true;
                                            btnmac_freqband_and_tonemask_new_Set.Visible = true;
                                            m_read = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            gbmac_freqband_and_tonemask_new.Visible = true;
                                            btnmac_freqband_and_tonemask_new_Read.Visible = true;
                                            btnmac_freqband_and_tonemask_new_Set.Visible = false;
                                            m_read = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                            gbmac_freqband_and_tonemask_new.Visible = true;
                                            btnmac_freqband_and_tonemask_new_Read.Visible = false;
                                            btnmac_freqband_and_tonemask_new_Set.Visible = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            gbmac_freqband_and_tonemask_new.Visible = false;
                                            btnmac_freqband_and_tonemask_new_Read.Visible = false;
                                            btnmac_freqband_and_tonemask_new_Set.Visible = false;
                                            break;
                                    }
                                    break;
                                case 17:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            lbschedule_freqband_tonemask_change.Visible = true;
                                            // The date picker plays the value-control role for the
                                            // schedule row, and it stays visible under ST_Set so a
                                            // date can be entered without reading one first.
                                            scdtschedule_freqband_tonemask_change.Visible = true;
                                            btnschedule_freqband_tonemask_change_Read.Visible = true;
                                            btnschedule_freqband_tonemask_change_Set.Visible = true;
                                            m_read = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lbschedule_freqband_tonemask_change.Visible = true;
                                            scdtschedule_freqband_tonemask_change.Visible = true;
                                            btnschedule_freqband_tonemask_change_Read.Visible = true;
                                            btnschedule_freqband_tonemask_change_Set.Visible = false;
                                            m_read = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                            lbschedule_freqband_tonemask_change.Visible = true;
                                            scdtschedule_freqband_tonemask_change.Visible = true;
                                            btnschedule_freqband_tonemask_change_Read.Visible = false;
                                            btnschedule_freqband_tonemask_change_Set.Visible = true;
                                            m_write = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            lbschedule_freqband_tonemask_change.Visible = false;
                                            scdtschedule_freqband_tonemask_change.Visible = false;
                                            btnschedule_freqband_tonemask_change_Read.Visible = false;
                                            btnschedule_freqband_tonemask_change_Set.Visible = false;
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                // Worked example: entries {6: ST_Read, 14: ST_Set, 15: ST_No} give m_read and
                // m_write both true, so both bulk buttons are shown. A list holding only ST_No
                // entries, or only method entries, hides both of them.
                btn_read.Visible = m_read;
                btn_Set.Visible = m_write;
            }
        }

#region mac_active_frequency_band
        /// <summary>
        /// Per-item read button: it wraps one helper in the same Start/End bracket and error
        /// handler that the bulk read uses.
        /// </summary>
        private void btnmac_active_frequency_band_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 读取
            try
            {
                Read_mac_active_frequency_band();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Fills the two radio buttons from the byte the class object holds after a successful
        /// read, then reports the outcome in the status line.
        /// </summary>
        private void Read_mac_active_frequency_band()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Read_mac_active_frequency_band(dlmsOper))
                {
                    // Both radio buttons are assigned from the same value. Value 0 checks the
                    // first and value 1 checks the second. Any other value, such as 2, clears
                    // both.
                    rbmac_active_frequency_band_0.Checked = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_active_frequency_band == 0;
                    rbmac_active_frequency_band_1.Checked = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_active_frequency_band == 1;
                    // The label's Text is built into the status message, so changing the caption
                    // also changes what the user reads here.
                    ShowStatusText("Read " + lbmac_active_frequency_band.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    // A false return is reported, not thrown, so callers in the bulk pass carry on
                    // with the next item.
                    ShowStatusText("Read " + lbmac_active_frequency_band.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Per-item write button: it wraps Set_mac_active_frequency_band in the shared Start/End
        /// bracket and error handler.
        /// </summary>
        private void btnmac_active_frequency_band_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 写入
            try
            {
                Set_mac_active_frequency_band();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Converts the radio selection to a byte, stores it in the class object, and then asks the
        /// class object to write it.
        /// </summary>
        private void Set_mac_active_frequency_band()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                // Only the second radio maps to 1. Value 0 is sent both when the first radio is
                // checked and when neither is, for example after a read returned 2 and the user
                // pressed Set.
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_active_frequency_band = rbmac_active_frequency_band_1.Checked ? (byte)1 : (byte)0;
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Set_mac_active_frequency_band(dlmsOper))
                {
                    ShowStatusText("Set " + lbmac_active_frequency_band.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbmac_active_frequency_band.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
#endregion
#region mac_frequency_band
        /// <summary>
        /// Per-item read button for the band row; the pattern matches the active-band handlers.
        /// </summary>
        private void btnmac_frequency_band_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 读取
            try
            {
                Read_mac_frequency_band();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Same as the active-band read, but for mac_frequency_band. A stored value of 0 or 1
        /// selects a radio button, and any other value leaves both unchecked.
        /// </summary>
        private void Read_mac_frequency_band()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Read_mac_frequency_band(dlmsOper))
                {
                    rbmac_frequency_band_0.Checked = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_frequency_band == 0;
                    rbmac_frequency_band_1.Checked = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_frequency_band == 1;
                    ShowStatusText("Read " + lbmac_frequency_band.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read " + lbmac_frequency_band.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Per-item write button for the band row, wrapped in the shared bracket and catch.
        /// </summary>
        private void btnmac_frequency_band_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 写入
            try
            {
                Set_mac_frequency_band();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Sends 1 when the second radio is checked and 0 in every other case, including when no
        /// radio is checked.
        /// </summary>
        private void Set_mac_frequency_band()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_frequency_band = rbmac_frequency_band_1.Checked? (byte)1 : (byte)0;
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Set_mac_frequency_band(dlmsOper))
                {
                    ShowStatusText("Set " + lbmac_frequency_band.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbmac_frequency_band.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
#endregion
#region mac_tone_mask_cen_a
        /// <summary>
        /// Per-item read button for the CENELEC-A tone mask.
        /// </summary>
        private void btnmac_tone_mask_cen_a_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 读取
            try
            {
                Read_mac_tone_mask_cen_a();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// The tone mask is moved as text: on success the class object's string goes straight into
        /// the text box, without any reformatting here.
        /// </summary>
        private void Read_mac_tone_mask_cen_a()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Read_mac_tone_mask_cen_a(dlmsOper))
                {
                    txmac_tone_mask_cen_a.Text = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_tone_mask_cen_a;
                    ShowStatusText("Read " + lbmac_tone_mask_cen_a.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read " + lbmac_tone_mask_cen_a.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Per-item write button for the CENELEC-A tone mask.
        /// </summary>
        private void btnmac_tone_mask_cen_a_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 写入
            try
            {
                Set_mac_tone_mask_cen_a();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// The text box content is handed to the class object as typed. There is no validation or
        /// trimming here, so an empty box is passed on as an empty string and any format rules are
        /// left to the class object.
        /// </summary>
        private void Set_mac_tone_mask_cen_a()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_tone_mask_cen_a = txmac_tone_mask_cen_a.Text;
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Set_mac_tone_mask_cen_a(dlmsOper))
                {
                    ShowStatusText("Set " + lbmac_tone_mask_cen_a.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbmac_tone_mask_cen_a.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
#endregion
#region mac_tone_mask_fcc
        /// <summary>
        /// Per-item read button for the FCC tone mask.
        /// </summary>
        private void btnmac_tone_mask_fcc_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 读取
            try
            {
                Read_mac_tone_mask_fcc();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Same text round trip as the CENELEC-A mask, but using the FCC field and text box.
        /// </summary>
        private void Read_mac_tone_mask_fcc()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Read_mac_tone_mask_fcc(dlmsOper))
                {
                    txmac_tone_mask_fcc.Text = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_tone_mask_fcc;
                    ShowStatusText("Read " + lbmac_tone_mask_fcc.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read " + lbmac_tone_mask_fcc.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Per-item write button for the FCC tone mask.
        /// </summary>
        private void btnmac_tone_mask_fcc_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 写入
            try
            {
                Set_mac_tone_mask_fcc();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Sends the FCC text box content unchanged, through the class object's FCC setter.
        /// </summary>
        private void Set_mac_tone_mask_fcc()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_tone_mask_fcc = txmac_tone_mask_fcc.Text;
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Set_mac_tone_mask_fcc(dlmsOper))
                {
                    ShowStatusText("Set " + lbmac_tone_mask_fcc.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbmac_tone_mask_fcc.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
#endregion
#region mac_freqband_and_tonemask_new
        /// <summary>
        /// Per-item read button for the _new group, which holds three values read together as one
        /// attribute.
        /// </summary>
        private void btnmac_freqband_and_tonemask_new_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 读取
            try
            {
                Read_mac_freqband_and_tonemask_new();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// A single read fills three text boxes from the class object's
        /// mac_freqband_and_tonemask_new. Each part is shown through ToString, and the group box
        /// caption is used in the status message.
        /// </summary>
        private void Read_mac_freqband_and_tonemask_new()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Read_mac_freqband_and_tonemask_new(dlmsOper))
                {
                    txmac_frequency_band_new.Text = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_freqband_and_tonemask_new.mac_frequency_band_new.ToString();
                    txmac_tone_mask_cen_a_new.Text  = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_freqband_and_tonemask_new.mac_tone_mask_cen_a_new.ToString();
                    txmac_tone_mask_fcc_new.Text = cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_freqband_and_tonemask_new.mac_tone_mask_fcc_new.ToString();
                    ShowStatusText("Read " + gbmac_freqband_and_tonemask_new.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read " + gbmac_freqband_and_tonemask_new.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Per-item write button for the _new group. A parse error in the band text is caught here
        /// and shown as the status message.
        /// </summary>
        private void btnmac_freqband_and_tonemask_new_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 写入
            try
            {
                Set_mac_freqband_and_tonemask_new();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Builds a fresh value from the three text boxes and writes it as one attribute. The band
        /// box must hold a decimal byte, and the two mask boxes are passed as text.
        /// </summary>
        private void Set_mac_freqband_and_tonemask_new()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                // The class object's value is replaced before any parsing. If the band text fails
                // to convert, it is left holding this new object with only default fields, and no
                // write is attempted.
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_freqband_and_tonemask_new = new Melsazo.DLMS.Struct_mac_freqband_and_tonemask_new();
                // Convert.ToByte accepts decimal text from 0 to 255. For example "1" gives 1, ""
                // or "abc" throw FormatException, and "256" throws OverflowException. The
                // exception propagates to the caller's catch.
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_freqband_and_tonemask_new.mac_frequency_band_new = Convert.ToByte(txmac_frequency_band_new.Text);
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_freqband_and_tonemask_new.mac_tone_mask_cen_a_new = txmac_tone_mask_cen_a_new.Text;
                cetus05_30040_PLCG3_MacBandAndToneControlClass.mac_freqband_and_tonemask_new.mac_tone_mask_fcc_new = txmac_tone_mask_fcc_new.Text;
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Set_mac_freqband_and_tonemask_new(dlmsOper))
                {
                    ShowStatusText("Set " + gbmac_freqband_and_tonemask_new.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + gbmac_freqband_and_tonemask_new.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
#endregion
#region schedule_freqband_tonemask_change
        /// <summary>
        /// Per-item read button for the scheduled change time.
        /// </summary>
        private void btnschedule_freqband_tonemask_change_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 读取
            try
            {
                Read_schedule_freqband_tonemask_change();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// On success, copies the class object's ExecutionDateTime field by field into a
        /// CustDateTime and shows it in the picker.
        /// </summary>
        private void Read_schedule_freqband_tonemask_change()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Read_schedule_freqband_tonemask_change(dlmsOper))
                {
                    Melsazo.DLMS.ExecutionDateTime Ct = cetus05_30040_PLCG3_MacBandAndToneControlClass.schedule_freqband_tonemask_change;
                    // The date part supplies year, month, day of month and day of week, and the
                    // time part supplies hour, minute, second and hundredths. The values are
                    // copied as they are, without range checks here.
                    Usercontrol.CustDateTime cdt = new Usercontrol.CustDateTime();
                    cdt.year = Ct.ExecuteDate.Year;
                    cdt.month = Ct.ExecuteDate.Month;
                    cdt.dayofmonth = Ct.ExecuteDate.DayofMonth;
                    cdt.dayofweek = Ct.ExecuteDate.DayofWeek;
                    cdt.hour = Ct.ExecuteTime.Hour;
                    cdt.minute = Ct.ExecuteTime.Minute;
                    cdt.seconds = Ct.ExecuteTime.Second;
                    cdt.hundredofseconds = Ct.ExecuteTime.Hundredths;
                    // The picker takes a whole CustDateTime through its date property, so all
                    // eight parts are filled before one assignment.
                    scdtschedule_freqband_tonemask_change.date = cdt;
                    ShowStatusText("Read " + lbschedule_freqband_tonemask_change.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read " + lbschedule_freqband_tonemask_change.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Per-item write button for the scheduled change time.
        /// </summary>
        private void btnschedule_freqband_tonemask_change_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            #region 写入
            try
            {
                Set_schedule_freqband_tonemask_change();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            #endregion
        }
        /// <summary>
        /// Reverses the read: it takes the picker's CustDateTime and splits it into a CustomDate
        /// and a CustomTime. It then stores the combined value in the class object and writes it.
        /// </summary>
        private void Set_schedule_freqband_tonemask_change()
        {
            if (cetus05_30040_PLCG3_MacBandAndToneControlClass != null)
            {
                Usercontrol.CustDateTime cdt = scdtschedule_freqband_tonemask_change.date;
                Melsazo.DLMS.ExecutionDateTime Ct = new Melsazo.DLMS.ExecutionDateTime();
                // Argument order matters for both constructors: year, month, day of month, day of
                // week for the date, then hour, minute, seconds, hundredths for the time.
                Ct.ExecuteDate = new Melsazo.DLMS.CustomDate(cdt.year, cdt.month, cdt.dayofmonth, cdt.dayofweek);
                Ct.ExecuteTime = new Melsazo.DLMS.CustomTime(cdt.hour, cdt.minute, cdt.seconds, cdt.hundredofseconds);
                cetus05_30040_PLCG3_MacBandAndToneControlClass.schedule_freqband_tonemask_change = Ct;
                if (cetus05_30040_PLCG3_MacBandAndToneControlClass.Set_schedule_freqband_tonemask_change(dlmsOper))
                {
                    ShowStatusText("Set " + lbschedule_freqband_tonemask_change.Text + " Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbschedule_freqband_tonemask_change.Text + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
#endregion
        /// <summary>
        /// Hooked to Load by InitializeComponent, so rights are applied after the constructor has
        /// stored the class object and before the user can press any button.
        /// </summary>
        private void Cetus05_30040_PLCG3_MacBandAndToneControlForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }
    }
}
