/*
 * Lets an operator read and write attributes 2 to 13 of one MPL diagnostic object on a meter over
 * DLMS, and invoke its method 1, with one row of Read and Set buttons per attribute. Each handler
 * points the single shared ClassMPLDiagnostic object, reached through DlmsOper, at the OBIS code
 * held by CommonBaseClass. It then sets the attribute or method id, issues the request and reports
 * the outcome through ShowStatusText. The load handler turns the rights list in CommonBaseClass
 * into panel and button visibility. The bulk Read and Set to meter buttons then call the
 * per-attribute handlers only for buttons still visible, so their behaviour depends on Load having
 * run first. Text box values are converted to byte or ushort before a write, and any conversion or
 * communication exception is caught per attribute and shown as an error status.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms
{
    public partial class MPLDiagnostic : BasicForm
    {
        /// <summary>
        /// Protocol wrapper handed in by the caller. Every handler reaches the same
        /// ClassMPLDiagnostic instance through it. That instance keeps its OBISCode, AttributeID,
        /// MethodID and value properties between requests, so each handler sets what it needs
        /// before calling GetRequest, SetRequest or Reset.
        /// </summary>
        DLMSOperator DlmsOper;
        /// <summary>
        /// Supplies the OBIS code that every request targets and the rights list that Load turns
        /// into visibility. It is read again on each click, so the handlers pick up a changed oBis.
        /// </summary>
        CommonBaseClass CommonBaseClass;

        /// <summary>
        /// Used by the designer. It leaves DlmsOper and CommonBaseClass unset, yet Load and every
        /// click handler dereference them, so a working form comes from the two-argument
        /// constructor.
        /// </summary>
        public MPLDiagnostic()
        {
            // Builds every row with both its Read and Set buttons visible, plus the bottom bar.
            // Load can only narrow what is shown from there.
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so all controls exist before the two references
        /// are stored and before Load fires.
        /// </summary>
        public MPLDiagnostic(DLMSOperator dlms, CommonBaseClass baseClass)
            : this()
        {
            DlmsOper = dlms;
            CommonBaseClass = baseClass;
        }

        /// <summary>
        /// Applies per-attribute and per-method rights to the rows, then decides whether the bulk
        /// Read and Set to meter buttons stay visible. It changes only Visible flags. The bulk
        /// handlers read those flags later, so whatever this method hides is also skipped by them.
        /// </summary>
        private void MPLDiagnostic_Load(object sender, EventArgs e)
        {
            // With no rights list, or an empty one, the form keeps the designer layout: every row,
            // every per-attribute button and both bulk buttons are shown.
            if (CommonBaseClass.lstRight != null && CommonBaseClass.lstRight.Count > 0)
            {
                // The two flags start false and are only ever set to true. One attribute granting
                // read is enough to keep the bulk Read button; one granting write is enough to
                // keep Set to meter.
                bool bRead = false;
                bool bWrite = false;
                // Counts every attribute entry seen, including ids outside 2 to 13 and repeated
                // ids, not only the ones matched below.
                int iCount = 0;
                // Entries are applied in list order. If an id appears twice, the later entry
                // decides that row's buttons, but a flag set by the earlier entry stays set.
                foreach (RightInfo ri in CommonBaseClass.lstRight)
                {
                    // Only attribute entries are counted. Method entries are handled in the branch
                    // further down and do not affect iCount or the bulk flags.
                    if (ri.Type == en_AttrMethod.en_Attribute)
                    {
                        iCount++;
                        // Each id from 2 to 13 follows the same pattern. ST_All shows both
                        // buttons. ST_Read and ST_Set each show one button and hide the other.
                        // ST_No hides the whole row panel. Any other Right value leaves the row
                        // exactly as the designer built it.
                        if (ri.Id == 2)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                // The chained assignment sets Set to true and then Read to the
                                // same value. An earlier ST_Read or ST_Set entry for the same id
                                // is thereby undone.
                                btn_Attr2_Read.Visible = btn_Attr2_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr2_Read.Visible = true;
                                btn_Attr2_Set.Visible = false;
                                // Only bRead is raised here. bWrite keeps whatever an earlier
                                // entry gave it, so a mixed list can still show Set to meter.
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr2_Read.Visible = false;
                                btn_Attr2_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                // This hides the whole panel without touching the buttons' own
                                // flags. A child of a hidden panel reports Visible as false, so
                                // btn_read_Click and btn_Set_Click also skip this attribute.
                                pl_Attr2.Visible = false;
                            }
                        }
                        else if (ri.Id == 3)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                // Same handling as attribute 2, applied to the row that edits
                                // tb_Attr3.
                                btn_Attr3_Read.Visible = btn_Attr3_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr3_Read.Visible = true;
                                btn_Attr3_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr3_Read.Visible = false;
                                btn_Attr3_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                // A hidden row stays hidden for the life of the form. No later
                                // entry in the loop sets a panel's Visible back to true.
                                pl_Attr3.Visible = false;
                            }
                        }
                        else if (ri.Id == 4)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr4_Read.Visible = btn_Attr4_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr4_Read.Visible = true;
                                btn_Attr4_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr4_Read.Visible = false;
                                btn_Attr4_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                // As for the other ids, a hidden panel also drops this attribute
                                // from both bulk handlers.
                                pl_Attr4.Visible = false;
                            }
                        }
                        else if (ri.Id == 5)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr5_Read.Visible = btn_Attr5_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr5_Read.Visible = true;
                                btn_Attr5_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr5_Read.Visible = false;
                                btn_Attr5_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                // Hidden rows collapse in the FlowLayoutPanel, so the rows below
                                // move up instead of leaving a gap.
                                pl_Attr5.Visible = false;
                            }
                        }
                        else if (ri.Id == 6)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr6_Read.Visible = btn_Attr6_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr6_Read.Visible = true;
                                btn_Attr6_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr6_Read.Visible = false;
                                btn_Attr6_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr6.Visible = false;
                            }
                        }
                        else if (ri.Id == 7)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr7_Read.Visible = btn_Attr7_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr7_Read.Visible = true;
                                btn_Attr7_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr7_Read.Visible = false;
                                btn_Attr7_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr7.Visible = false;
                            }
                        }
                        else if (ri.Id == 8)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr8_Read.Visible = btn_Attr8_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr8_Read.Visible = true;
                                btn_Attr8_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr8_Read.Visible = false;
                                btn_Attr8_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr8.Visible = false;
                            }
                        }
                        else if (ri.Id == 9)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr9_Read.Visible = btn_Attr9_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr9_Read.Visible = true;
                                btn_Attr9_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr9_Read.Visible = false;
                                btn_Attr9_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr9.Visible = false;
                            }
                        }
                        else if (ri.Id == 10)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr10_Read.Visible = btn_Attr10_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr10_Read.Visible = true;
                                btn_Attr10_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr10_Read.Visible = false;
                                btn_Attr10_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr10.Visible = false;
                            }
                        }
                        else if (ri.Id == 11)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr11_Read.Visible = btn_Attr11_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr11_Read.Visible = true;
                                btn_Attr11_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr11_Read.Visible = false;
                                btn_Attr11_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr11.Visible = false;
                            }
                        }
                        else if (ri.Id == 12)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr12_Read.Visible = btn_Attr12_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr12_Read.Visible = true;
                                btn_Attr12_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr12_Read.Visible = false;
                                btn_Attr12_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr12.Visible = false;
                            }
                        }
                        else if (ri.Id == 13)
                        {
                            if (ri.Right == EN_ShowType.ST_All)
                            {
                                btn_Attr13_Read.Visible = btn_Attr13_Set.Visible = true;
                                bRead = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Read)
                            {
                                btn_Attr13_Read.Visible = true;
                                btn_Attr13_Set.Visible = false;
                                bRead = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_Set)
                            {
                                btn_Attr13_Read.Visible = false;
                                btn_Attr13_Set.Visible = true;
                                bWrite = true;
                            }
                            else if (ri.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr13.Visible = false;
                            }
                        }
                    }
                    else if (ri.Type == en_AttrMethod.en_Method)
                    {
                        // Only method 1 is recognised, and only ST_No changes anything. Any other
                        // right leaves the Reset button as the designer shows it, i.e. visible.
                        if (ri.Id == 1)
                        {
                            if (ri.Right == EN_ShowType.ST_No)
                            {
                                btn_Method1.Visible = false;
                            }
                        }
                    }
                }

                // The bulk buttons are changed only when at least 12 attribute entries were seen,
                // one per id from 2 to 13; with fewer they stay visible. Example: twelve entries
                // all ST_Read give bRead true and bWrite false, so Read stays and Set to meter is
                // hidden. Eleven entries leave both shown, whatever they grant.
                if (iCount >= 12)
                {
                    btn_read.Visible = bRead;
                    btn_Set.Visible = bWrite;
                }
            }
        }

        /// <summary>
        /// Reads attribute 2 from the meter and shows it as True or False in the combo box. Each
        /// Read and Set handler below has the same shape: start, target, request, show status, end.
        /// </summary>
        private void btn_Attr2_Read_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so the end call runs after success,
            // after a failed request, and after an exception.
            Global.Start(sender as Button, this);
            try
            {
                // The shared object is retargeted on every request, because another handler may
                // have left a different attribute or method id in it.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 2;
                // A false return means the request failed without throwing, and the reason is
                // taken from GetClassDLMS.ErrorMessage. Exceptions go to the catch block instead.
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    // The combo lists True at index 0 and False at index 1, so true selects 0 and
                    // false selects 1.
                    cbb_Attr2.SelectedIndex = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.ProactiveForwarding ? 0 : 1;
                    // The success status is the read prefix, the row's label text, a space and the
                    // success word. For this row the label reads proactive forwarding.
                    ShowStatusText(Const.S_Read + lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {
                    // The failure status adds the fail word, a colon and the protocol error text,
                    // and is shown in the error state.
                    ShowStatusText(Const.S_Read + lbl_Attr2.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown here, without the label, so the status alone
                // does not say which attribute failed.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes the combo's choice to attribute 2 as a boolean.
        /// </summary>
        private void btn_Attr2_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 2;
                // Index 0 (True) writes true. Index 1 writes false, and so does no selection at
                // all (index -1), which is the combo's state until a read or a user choice fills
                // it.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.ProactiveForwarding = cbb_Attr2.SelectedIndex == 0;
                // The value property is set before SetRequest, so the request carries this value
                // rather than one left from a previous read.
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr2.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 3 into tb_Attr3 as decimal text, which the matching Set handler can
        /// parse back unchanged.
        /// </summary>
        private void btn_Attr3_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 3;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    // The text box is updated only on success. After a failure it keeps its
                    // previous content, which a later bulk Set would send again.
                    tb_Attr3.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.Z.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr3.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Parses tb_Attr3 as a byte and writes it to attribute 3.
        /// </summary>
        private void btn_Attr3_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 3;
                // Convert.ToByte accepts 0 to 255. Text such as 300 throws OverflowException, and
                // empty or non-numeric text throws FormatException. Both are caught below, so no
                // SetRequest is sent and the status shows the exception message.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.Z = Convert.ToByte(tb_Attr3.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr3.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 4, shown under the label tunit, into tb_Attr4.
        /// </summary>
        private void btn_Attr4_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 4;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr4.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.Tunit.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr4.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr4 to attribute 4 after converting it to a byte.
        /// </summary>
        private void btn_Attr4_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 4;
                // Range is 0 to 255. Leading and trailing spaces are accepted by the conversion,
                // but a sign or a decimal point such as 1.5 is not.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.Tunit = Convert.ToByte(tb_Attr4.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr4.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 5 into tb_Attr5 through the SE_Lifetime property.
        /// </summary>
        private void btn_Attr5_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 5;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr5.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SE_Lifetime.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr5.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr5 to attribute 5 as an unsigned 16-bit value.
        /// </summary>
        private void btn_Attr5_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 5;
                // Convert.ToUInt16 accepts 0 to 65535. For example, 65535 passes, 70000 throws
                // OverflowException and -1 also overflows. Either way the exception reaches the
                // catch before SetRequest is called.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SE_Lifetime = Convert.ToUInt16(tb_Attr5.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr5.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 6 (label dm_k) into tb_Attr6.
        /// </summary>
        private void btn_Attr6_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 6;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr6.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_K.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr6.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr6 to attribute 6 as a byte.
        /// </summary>
        private void btn_Attr6_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 6;
                // Range is 0 to 255. An out-of-range or empty box stops this attribute only; in a
                // bulk Set the next attribute is still attempted.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_K = Convert.ToByte(tb_Attr6.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr6.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 7 (label dm_imin) into tb_Attr7.
        /// </summary>
        private void btn_Attr7_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 7;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr7.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_Imin.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr7.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr7.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr7 to attribute 7 as an unsigned 16-bit value.
        /// </summary>
        private void btn_Attr7_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 7;
                // Range is 0 to 65535. For example, 1000 is accepted and 65536 raises
                // OverflowException, which the catch reports.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_Imin = Convert.ToUInt16(tb_Attr7.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr7.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr7.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 8 (label dm_imax) into tb_Attr8.
        /// </summary>
        private void btn_Attr8_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 8;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr8.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_Imax.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr8.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr8.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr8 to attribute 8, converting the text with Convert.ToByte.
        /// </summary>
        private void btn_Attr8_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 8;
                // Only 0 to 255 passes this conversion. A box holding 256 or more stops in the
                // catch with an overflow message, whatever the property type is.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_Imax = Convert.ToByte(tb_Attr8.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr8.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr8.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 9 (label dm_t_exp) into tb_Attr9.
        /// </summary>
        private void btn_Attr9_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 9;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr9.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_T_Exp.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr9.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr9.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr9 to attribute 9 as an unsigned 16-bit value.
        /// </summary>
        private void btn_Attr9_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 9;
                // Range is 0 to 65535, parsed with the current culture's number rules. Group
                // separators are not accepted, so 1,000 throws FormatException.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.DM_T_Exp = Convert.ToUInt16(tb_Attr9.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr9.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr9.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 10 (label c_k) into tb_Attr10.
        /// </summary>
        private void btn_Attr10_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 10;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr10.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_K.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr10.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr10.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr10 to attribute 10 as a byte.
        /// </summary>
        private void btn_Attr10_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 10;
                // Range is 0 to 255. This row uses the same conversion as attribute 6, so both
                // accept the same values.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_K = Convert.ToByte(tb_Attr10.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr10.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr10.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 11 (label c_imin) into tb_Attr11.
        /// </summary>
        private void btn_Attr11_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 11;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr11.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_Imin.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr11.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr11.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr11 to attribute 11 as an unsigned 16-bit value.
        /// </summary>
        private void btn_Attr11_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 11;
                // Range is 0 to 65535, matching the conversion used for attribute 7.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_Imin = Convert.ToUInt16(tb_Attr11.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr11.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr11.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 12 (label c_imax) into tb_Attr12.
        /// </summary>
        private void btn_Attr12_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 12;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr12.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_Imax.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr12.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr12.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr12 to attribute 12, converting the text with Convert.ToByte.
        /// </summary>
        private void btn_Attr12_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 12;
                // Only 0 to 255 passes here, as for attribute 8. Larger text ends in the catch,
                // and SetRequest is not called.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_Imax = Convert.ToByte(tb_Attr12.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr12.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr12.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads attribute 13 (label c_t_exp) into tb_Attr13. This is the last attribute the bulk
        /// Read visits.
        /// </summary>
        private void btn_Attr13_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 13;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.GetRequest())
                {
                    tb_Attr13.Text = DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_T_Exp.ToString();
                    ShowStatusText(Const.S_Read + lbl_Attr13.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Attr13.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes tb_Attr13 to attribute 13 as an unsigned 16-bit value. This is the last attribute
        /// the bulk Set visits.
        /// </summary>
        private void btn_Attr13_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.AttributeID = 13;
                // Range is 0 to 65535, matching the conversion used for attribute 9.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.C_T_Exp = Convert.ToUInt16(tb_Attr13.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + lbl_Attr13.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lbl_Attr13.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Invokes method 1 of the object instead of reading or writing an attribute. MethodID is
        /// set in place of AttributeID, and Reset issues the call.
        /// </summary>
        private void btn_Method1_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // The OBIS code is set again, because the shared object may still point wherever
                // the last request left it.
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.MethodID = 1;
                // Reset reports failure through its return value and ErrorMessage, like the
                // attribute requests. The status text uses the button caption, not a label.
                if (DlmsOper.GetClassDLMS._classDLMS.ClassMPLDiagnostic.Reset())
                {
                    ShowStatusText(btn_Method1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_Method1.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads every attribute whose Read button is visible, in order from 2 to 13, by calling
        /// the row handlers one after another on the UI thread. Each handler catches its own
        /// exceptions, so one failing attribute does not stop the rest. The status area ends with
        /// whatever the last attempted attribute reported.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // The row's own button is passed as sender, so Global.Start and Global.End act on that
            // button, not on the bulk button that was clicked.
            if (btn_Attr2_Read.Visible) btn_Attr2_Read_Click(btn_Attr2_Read, e);
            if (btn_Attr3_Read.Visible) btn_Attr3_Read_Click(btn_Attr3_Read, e);
            if (btn_Attr4_Read.Visible) btn_Attr4_Read_Click(btn_Attr4_Read, e);
            if (btn_Attr5_Read.Visible) btn_Attr5_Read_Click(btn_Attr5_Read, e);
            if (btn_Attr6_Read.Visible) btn_Attr6_Read_Click(btn_Attr6_Read, e);
            if (btn_Attr7_Read.Visible) btn_Attr7_Read_Click(btn_Attr7_Read, e);
            if (btn_Attr8_Read.Visible) btn_Attr8_Read_Click(btn_Attr8_Read, e);
            if (btn_Attr9_Read.Visible) btn_Attr9_Read_Click(btn_Attr9_Read, e);
            if (btn_Attr10_Read.Visible) btn_Attr10_Read_Click(btn_Attr10_Read, e);
            if (btn_Attr11_Read.Visible) btn_Attr11_Read_Click(btn_Attr11_Read, e);
            if (btn_Attr12_Read.Visible) btn_Attr12_Read_Click(btn_Attr12_Read, e);
            // A row hidden by ST_No, or a button hidden by ST_Set, reports Visible as false and is
            // skipped here.
            if (btn_Attr13_Read.Visible) btn_Attr13_Read_Click(btn_Attr13_Read, e);
        }

        /// <summary>
        /// Writes every attribute whose Set button is visible, from 2 to 13, using whatever the
        /// boxes and combo hold right now. Empty boxes fail with a format error, and the unselected
        /// combo writes false.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Each call converts and sends one value and reports its own status. A conversion
            // failure on one row does not prevent the next rows from being written.
            if (btn_Attr2_Set.Visible) btn_Attr2_Set_Click(btn_Attr2_Set, e);
            if (btn_Attr3_Set.Visible) btn_Attr3_Set_Click(btn_Attr3_Set, e);
            if (btn_Attr4_Set.Visible) btn_Attr4_Set_Click(btn_Attr4_Set, e);
            if (btn_Attr5_Set.Visible) btn_Attr5_Set_Click(btn_Attr5_Set, e);
            if (btn_Attr6_Set.Visible) btn_Attr6_Set_Click(btn_Attr6_Set, e);
            if (btn_Attr7_Set.Visible) btn_Attr7_Set_Click(btn_Attr7_Set, e);
            if (btn_Attr8_Set.Visible) btn_Attr8_Set_Click(btn_Attr8_Set, e);
            if (btn_Attr9_Set.Visible) btn_Attr9_Set_Click(btn_Attr9_Set, e);
            if (btn_Attr10_Set.Visible) btn_Attr10_Set_Click(btn_Attr10_Set, e);
            if (btn_Attr11_Set.Visible) btn_Attr11_Set_Click(btn_Attr11_Set, e);
            if (btn_Attr12_Set.Visible) btn_Attr12_Set_Click(btn_Attr12_Set, e);
            if (btn_Attr13_Set.Visible) btn_Attr13_Set_Click(btn_Attr13_Set, e);
        }

        /// <summary>
        /// Closing is handed to whoever assigned onDelagateClose. If nothing is assigned, the click
        /// does nothing and the form stays open.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
    }
}
