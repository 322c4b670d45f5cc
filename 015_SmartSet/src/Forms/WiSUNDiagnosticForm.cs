/*
 * Shows and edits the diagnostic attributes of one WiSUN object on a meter through the DLMS layer.
 * Attributes 2 and 3 appear as text boxes on the General tab, attributes 4, 5 and 6 as grids on
 * their own tabs, and a Reset button calls method 1. On Load, the rights list from the base object
 * hides buttons, panels or whole tabs, and the hidden controls are recorded in a set that the
 * shared Read and Set buttons consult. Every handler first writes the OBIS code and the attribute
 * or method id onto the single shared ClassWiSUNDiagnostic object, then sends the request and
 * reports the outcome on the status line. Set handlers build the value from the text box or grid
 * rows before sending, so a conversion error stops that send.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;

namespace SmartSet.Forms
{
    public partial class WiSUNDiagnosticForm : BasicForm
    {
        /// <summary>
        /// Gives access to the meter connection; every handler reaches the shared
        /// ClassWiSUNDiagnostic object and its ErrorMessage through it.
        /// </summary>
        private DLMSOperator DLMSOperator;
        /// <summary>
        /// Supplies the OBIS code written before each request and the rights list read on Load.
        /// </summary>
        private CommonBaseClass CommonBaseClass;
        /// <summary>
        /// Controls hidden in Load because of rights. The shared Read and Set actions pass this set
        /// to Global.IsShownByRights to decide which per-attribute handlers to run. Only buttons
        /// and the two General panels are added; removed tabs and the Reset button are not.
        /// </summary>
        private readonly HashSet<Control> hiddenByRights = new HashSet<Control>();

        /// <summary>
        /// Builds only the controls and leaves both fields null, so Load and every handler need the
        /// two-argument constructor.
        /// </summary>
        public WiSUNDiagnosticForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the connection and
        /// base object are stored.
        /// </summary>
        public WiSUNDiagnosticForm(DLMSOperator dlms, CommonBaseClass baseClass)
            : this()
        {
            DLMSOperator = dlms;
            CommonBaseClass = baseClass;
        }

        private void WiSUNDiagnosticForm_Load(object sender, EventArgs e)
        {
            // With a null or empty rights list nothing is hidden, and the shared buttons keep
            // their designer visibility; only the General-tab check at the end still runs.
            if (CommonBaseClass.lstRight != null && CommonBaseClass.lstRight.Count > 0)
            {
                // The two flags only ever turn on. Any attribute granting read shows the shared
                // Read button, and any granting set shows the shared Set button.
                bool bIsVisable = false;
                bool bIsEnable = false;
                // Counts every attribute right, including ids outside 2 to 6 and duplicate
                // entries.
                int iAttrCount = 0;
                foreach (RightInfo objRight in CommonBaseClass.lstRight)
                {
                    if (objRight.Type == en_AttrMethod.en_Attribute)
                    {
                        iAttrCount++;
                        // Read-only hides the Set button, set-only hides the Read button, and no
                        // access hides the whole panel; any other right value changes nothing for
                        // this id.
                        if (objRight.Id == 2)
                        {
                            if (objRight.Right == EN_ShowType.ST_All)
                            {
                                bIsEnable = true;
                                bIsVisable = true;
                            }
                            else if (objRight.Right == EN_ShowType.ST_Read)
                            {
                                bIsVisable = true;
                                // Hiding the per-attribute button also removes it from the shared
                                // Read and Set actions, because those skip handlers whose buttons
                                // are hidden by rights.
                                btn_Attr2Set.Visible = false;
                                hiddenByRights.Add(btn_Attr2Set);
                            }
                            else if (objRight.Right == EN_ShowType.ST_Set)
                            {
                                bIsEnable = true;
                                btn_Attr2Read.Visible = false;
                                hiddenByRights.Add(btn_Attr2Read);
                            }
                            else if (objRight.Right == EN_ShowType.ST_No)
                            {
                                // The panel is recorded instead of its two buttons, which sit
                                // inside it.
                                pl_Attr2.Visible = false;
                                hiddenByRights.Add(pl_Attr2);
                            }
                        }

                        // Same mapping as attribute 2, applied to the Ifnumber panel and its
                        // buttons.
                        if (objRight.Id == 3)
                        {
                            if (objRight.Right == EN_ShowType.ST_All)
                            {
                                bIsVisable = true;
                                bIsEnable = true;
                            }
                            else if (objRight.Right == EN_ShowType.ST_Read)
                            {
                                bIsVisable = true;
                                btn_Attr3Set.Visible = false;
                                hiddenByRights.Add(btn_Attr3Set);
                            }
                            else if (objRight.Right == EN_ShowType.ST_Set)
                            {
                                bIsEnable = true;
                                btn_Attr3Read.Visible = false;
                                hiddenByRights.Add(btn_Attr3Read);
                            }
                            else if (objRight.Right == EN_ShowType.ST_No)
                            {
                                pl_Attr3.Visible = false;
                                hiddenByRights.Add(pl_Attr3);
                            }
                        }

                        // For the grid attributes 4 to 6, read and set rights work as above, but
                        // no access removes the tab from the tab control.
                        if (objRight.Id == 4)
                        {
                            if (objRight.Right == EN_ShowType.ST_All)
                            {
                                bIsVisable = true;
                                bIsEnable = true;
                            }
                            else if (objRight.Right == EN_ShowType.ST_Read)
                            {
                                bIsVisable = true;
                                btn_Attr4Set.Visible = false;
                                hiddenByRights.Add(btn_Attr4Set);
                            }
                            else if (objRight.Right == EN_ShowType.ST_Set)
                            {
                                bIsEnable = true;
                                btn_Attr4Read.Visible = false;
                                hiddenByRights.Add(btn_Attr4Read);
                            }
                            else if (objRight.Right == EN_ShowType.ST_No)
                            {
                                // The removed tab is not added to the set; its buttons are left
                                // untouched.
                                tabControl1.Controls.Remove(tp_Attr4);
                            }
                        }

                        if (objRight.Id == 5)
                        {
                            if (objRight.Right == EN_ShowType.ST_All)
                            {
                                bIsVisable = true;
                                bIsEnable = true;
                            }
                            else if (objRight.Right == EN_ShowType.ST_Read)
                            {
                                bIsVisable = true;
                                btn_Attr5Set.Visible = false;
                                hiddenByRights.Add(btn_Attr5Set);
                            }
                            else if (objRight.Right == EN_ShowType.ST_Set)
                            {
                                bIsEnable = true;
                                btn_Attr5Read.Visible = false;
                                hiddenByRights.Add(btn_Attr5Read);
                            }
                            else if (objRight.Right == EN_ShowType.ST_No)
                            {
                                tabControl1.Controls.Remove(tp_Attr5);
                            }
                        }

                        if (objRight.Id == 6)
                        {
                            if (objRight.Right == EN_ShowType.ST_All)
                            {
                                bIsVisable = true;
                                bIsEnable = true;
                            }
                            else if (objRight.Right == EN_ShowType.ST_Read)
                            {
                                bIsVisable = true;
                                btn_Attr6Set.Visible = false;
                                hiddenByRights.Add(btn_Attr6Set);
                            }
                            else if (objRight.Right == EN_ShowType.ST_Set)
                            {
                                bIsEnable = true;
                                btn_Attr6Read.Visible = false;
                                hiddenByRights.Add(btn_Attr6Read);
                            }
                            else if (objRight.Right == EN_ShowType.ST_No)
                            {
                                tabControl1.Controls.Remove(tp_Attr6);
                            }
                        }
                    }
                    else
                    {
                        // For methods only id 1 with no access is handled. The Reset button is
                        // hidden but not recorded, because no shared action calls its handler.
                        if (objRight.Type == en_AttrMethod.en_Method)
                        {
                            if (objRight.Id == 1)
                            {
                                if (objRight.Right == EN_ShowType.ST_No)
                                {
                                    btn_Method1.Visible = false;
                                }
                            }
                        }
                    }
                }

                // The shared buttons change only when at least five attribute rights were seen.
                // Example: rights 2 Read, 3 Read, 4 No, 5 No, 6 No give a count of five, so Read
                // is shown and Set hidden. A list holding only rights 2 and 3 gives a count of two
                // and leaves both shared buttons as designed.
                if (iAttrCount >= 5)
                {
                    btn_read.Visible = bIsVisable;
                    btn_Set.Visible = bIsEnable;
                }
            }

            // The General tab is dropped when both of its panels are not visible, leaving only the
            // grid tabs.
            if ((!pl_Attr2.Visible) && (!pl_Attr3.Visible))
            {
                tabControl1.Controls.Remove(tp1);
            }
        }

        /// <summary>
        /// Reads attribute 2 into the text box; the status message names the attribute by its label
        /// text.
        /// </summary>
        private void btn_Attr2Read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket every request with the clicked button, and the
            // finally block runs End even when the request throws.
            Global.Start((Button)sender, this);
            try
            {
                // OBIS code and attribute id are written before GetRequest because the diagnostic
                // object is shared and otherwise keeps whatever the previous handler left on it.
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)2;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.GetRequest())
                {
                    this.tb_Attr2.Text = DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Sysdescr;
                    ShowStatusText(Const.S_Read + "" + lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {
                    // On a refused request the text box keeps its previous value, and the
                    // operator's ErrorMessage is appended to the status text.
                    ShowStatusText(Const.S_Read + "" + lbl_Attr2.Text + " " + Const.S_Fail
                        + ":" + DLMSOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        /// Sends the text box content as attribute 2; an empty box is sent as an empty string.
        /// </summary>
        private void btn_Attr2Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)2;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Sysdescr = this.tb_Attr2.Text;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + "" + lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((Const.S_Set + "" + lbl_Attr2.Text + " " + Const.S_Fail + ":" + DLMSOperator.GetClassDLMS.ErrorMessage), en_state.en_error);
                }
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
        /// Reads attribute 3, following the same pattern as attribute 2.
        /// </summary>
        private void btn_Attr3Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)3;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.GetRequest())
                {
                    // The value is shown through ToString, so the box holds a plain decimal number
                    // that the Set handler can parse back.
                    this.tb_Attr3.Text = DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Ifnumber.ToString();
                    ShowStatusText(Const.S_Read + "" + lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "" + lbl_Attr3.Text + " " + Const.S_Fail
                        + ":" + DLMSOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        /// Writes attribute 3 from the text box, which must hold a signed byte.
        /// </summary>
        private void btn_Attr3Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)3;
                // sbyte.Parse accepts only -128 to 127. Text such as 200 or abc throws, the catch
                // shows the exception message, and SetRequest is never reached.
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Ifnumber = sbyte.Parse(this.tb_Attr3.Text);
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + "" + lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((Const.S_Set + "" + lbl_Attr3.Text + " " + Const.S_Fail + ":" + DLMSOperator.GetClassDLMS.ErrorMessage), en_state.en_error);
                }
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
        /// Reads attribute 4 and refills the grid with one row per entry.
        /// </summary>
        private void btn_Attr4Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)4;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.GetRequest())
                {
                    // Rows are cleared only after a successful read, so a failed read leaves the
                    // previous rows in place.
                    this.dgv_Attr4.Rows.Clear();
                    if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Iftable != null)
                    {
                        foreach (Ifentry item in DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Iftable)
                        {
                            // The index cell is written as 0; the RowsAdded handler then renumbers
                            // the rows as 1, 2, 3 and so on.
                            this.dgv_Attr4.Rows.Add(0, item.Ifdescr, item.Ifphysaddress, item.Ifinoctets, item.Ifinucastpackets, item.Ifinnucastpackets, item.Ifinerrors,
                                item.Ifinunknownprotos, item.Ifoutoctets, item.Ifoutucastpackets, item.Ifoutnucastpackets, item.Ifouterrors, item.IfoutQlen);
                        }
                    }
                    // Success is reported even when the table is null and the grid stays empty.
                    ShowStatusText(Const.S_Read + "" + tp_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "" + tp_Attr4.Text + " " + Const.S_Fail
                        + ":" + DLMSOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        /// Rebuilds attribute 4 from the grid rows and sends the whole list in grid order; the
        /// index column is not part of an entry.
        /// </summary>
        private void btn_Attr4Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                List<Ifentry> val = new List<Ifentry>();
                foreach (DataGridViewRow row in dgv_Attr4.Rows)
                {
                    // Rows with an empty index cell are skipped. This drops the grid's trailing
                    // new row, which the renumbering loop never reaches.
                    if (string.IsNullOrEmpty(string.Format("{0}", row.Cells[0].Value))) continue;
                    Ifentry obj = new Ifentry();
                    obj.Ifdescr = string.Format("{0}", row.Cells[1].Value);
                    obj.Ifphysaddress = string.Format("{0}", row.Cells[2].Value);
                    // Convert.ToUInt32 turns an untouched null cell into 0, but it throws on
                    // non-numeric or negative text. One bad cell therefore stops the whole send,
                    // and the message names the tab.
                    obj.Ifinoctets = Convert.ToUInt32(row.Cells[3].Value);
                    obj.Ifinucastpackets = Convert.ToUInt32(row.Cells[4].Value);
                    obj.Ifinnucastpackets = Convert.ToUInt32(row.Cells[5].Value);
                    obj.Ifinerrors = Convert.ToUInt32(row.Cells[6].Value);
                    obj.Ifinunknownprotos = Convert.ToUInt32(row.Cells[7].Value);
                    obj.Ifoutoctets = Convert.ToUInt32(row.Cells[8].Value);
                    obj.Ifoutucastpackets = Convert.ToUInt32(row.Cells[9].Value);
                    obj.Ifoutnucastpackets = Convert.ToUInt32(row.Cells[10].Value);
                    obj.Ifouterrors = Convert.ToUInt32(row.Cells[11].Value);
                    obj.IfoutQlen = Convert.ToUInt32(row.Cells[12].Value);
                    val.Add(obj);
                }
                // The request fields are written only after every row has converted, so a
                // conversion error leaves them as the last handler set them.
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)4;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Iftable = val;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + "" + tp_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((Const.S_Set + "" + tp_Attr4.Text + " " + Const.S_Fail + ":" + DLMSOperator.GetClassDLMS.ErrorMessage), en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // Errors here, including conversion errors from the row loop, are reported with
                // the tab name. The read handlers show only the exception message.
                ShowStatusText((Const.S_Set + "" + tp_Attr4.Text + " " + Const.S_Fail + ":" + ex.Message), en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Used by grids 4 and 5. After any add, this rewrites the index column as 1-based
        /// positions, stopping before the last row, which is the new-row placeholder. Example:
        /// three read entries plus the placeholder give a count of four, and indexes 1, 2, 3.
        /// </summary>
        private void DataGridViewRowAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                dgv.Rows[i].Cells[0].Value = i + 1;
            }
        }

        /// <summary>
        /// Same renumbering after a removal; deleting the second of three rows turns the indexes 1,
        /// 3 into 1, 2.
        /// </summary>
        private void DataGridViewRowRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                dgv.Rows[i].Cells[0].Value = i + 1;
            }
        }

        /// <summary>
        /// Reads attribute 5, the neighbour table, with the same clear-on-success and index-0 rules
        /// as attribute 4.
        /// </summary>
        private void btn_Attr5Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)5;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.GetRequest())
                {
                    this.dgv_Attr5.Rows.Clear();
                    if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.NeighbourTableInformation != null)
                    {
                        foreach (Neighbour item in DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.NeighbourTableInformation)
                        {
                            this.dgv_Attr5.Rows.Add(0, item.NeighbourId, item.NeighbourType, item.DeviceRank, item.Rssi, item.EtxToParent);
                        }
                    }
                    ShowStatusText(Const.S_Read + "" + tp_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "" + tp_Attr5.Text + " " + Const.S_Fail
                        + ":" + DLMSOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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

        private void btn_Attr5Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Each counted row becomes one neighbour entry; the id is kept as text.
                List<Neighbour> val = new List<Neighbour>();
                foreach (DataGridViewRow row in dgv_Attr5.Rows)
                {
                    if (string.IsNullOrEmpty(string.Format("{0}", row.Cells[0].Value))) continue;
                    Neighbour obj = new Neighbour();
                    obj.NeighbourId = string.Format("{0}", row.Cells[1].Value);
                    // Type and rank must fit a byte, 0 to 255, and Rssi must fit an unsigned
                    // 16-bit value, 0 to 65535. For example, a type of 256 or an Rssi of -70
                    // throws OverflowException, and nothing is sent.
                    obj.NeighbourType = Convert.ToByte(row.Cells[2].Value);
                    obj.DeviceRank = Convert.ToByte(row.Cells[3].Value);
                    obj.Rssi = Convert.ToUInt16(row.Cells[4].Value);
                    obj.EtxToParent = Convert.ToUInt32(row.Cells[5].Value);
                    val.Add(obj);
                }
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)5;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.NeighbourTableInformation = val;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + "" + tp_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((Const.S_Set + "" + tp_Attr5.Text + " " + Const.S_Fail + ":" + DLMSOperator.GetClassDLMS.ErrorMessage), en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText((Const.S_Set + "" + tp_Attr5.Text + " " + Const.S_Fail + ":" + ex.Message), en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads attribute 6, the transmission table. This grid's row events are not wired to the
        /// renumbering handlers, so rows that are read keep the 0 written in their index cell.
        /// </summary>
        private void btn_Attr6Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)6;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.GetRequest())
                {
                    this.dgv_Attr6.Rows.Clear();
                    if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.TransmissionInformation != null)
                    {
                        foreach (TransmissionElement item in DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.TransmissionInformation)
                        {
                            this.dgv_Attr6.Rows.Add(0, item.NeighbourId, item.NumberOfReceptions, item.NumberOfSucessfulTrans, item.NumberOfFailedTrans);
                        }
                    }
                    ShowStatusText(Const.S_Read + "" + tp_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "" + tp_Attr6.Text + " " + Const.S_Fail
                        + ":" + DLMSOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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

        private void btn_Attr6Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                List<TransmissionElement> val = new List<TransmissionElement>();
                foreach (DataGridViewRow row in dgv_Attr6.Rows)
                {
                    // An index of 0 formats to the text 0, which is not empty, so rows filled by a
                    // read are sent. The placeholder row, whose index is null, is skipped.
                    if (string.IsNullOrEmpty(string.Format("{0}", row.Cells[0].Value))) continue;
                    TransmissionElement obj = new TransmissionElement();
                    obj.NeighbourId = string.Format("{0}", row.Cells[1].Value);
                    // The three counters go through Convert.ToUInt32: null cells become 0, and
                    // negative or non-numeric text stops the send.
                    obj.NumberOfReceptions = Convert.ToUInt32(row.Cells[2].Value);
                    obj.NumberOfSucessfulTrans = Convert.ToUInt32(row.Cells[3].Value);
                    obj.NumberOfFailedTrans = Convert.ToUInt32(row.Cells[4].Value);
                    val.Add(obj);
                }
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.AttributeID = (byte)6;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.TransmissionInformation = val;
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.SetRequest())
                {
                    ShowStatusText(Const.S_Set + "" + tp_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((Const.S_Set + "" + tp_Attr6.Text + " " + Const.S_Fail + ":" + DLMSOperator.GetClassDLMS.ErrorMessage), en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText((Const.S_Set + "" + tp_Attr6.Text + " " + Const.S_Fail + ":" + ex.Message), en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Invokes method 1 through Reset. MethodID is set instead of an attribute id, and the
        /// button text names the action in the status message.
        /// </summary>
        private void btn_Method1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.OBISCode = CommonBaseClass.oBis;
                DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.MethodID = (byte)1;
                // The boolean result of Reset decides between the success text and the operator's
                // ErrorMessage.
                if (DLMSOperator.GetClassDLMS._classDLMS.ClassWiSUNDiagnostic.Reset())
                {
                    ShowStatusText((btn_Method1.Text + " " + Const.S_Succ));
                }
                else
                {
                    ShowStatusText((btn_Method1.Text + " " + Const.S_Fail + ":" + DLMSOperator.GetClassDLMS.ErrorMessage), en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(btn_Method1.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Runs the per-attribute read handlers in order 2 to 6, each gated by IsShownByRights.
        /// Each handler catches its own errors, so one failed read does not stop the rest. Each
        /// handler also receives its own button as sender, so Start and End act on that button
        /// rather than the shared one.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (IsShownByRights(btn_Attr2Read)) btn_Attr2Read_Click(btn_Attr2Read, e);
            if (IsShownByRights(btn_Attr3Read)) btn_Attr3Read_Click(btn_Attr3Read, e);
            if (IsShownByRights(btn_Attr4Read)) btn_Attr4Read_Click(btn_Attr4Read, e);
            if (IsShownByRights(btn_Attr5Read)) btn_Attr5Read_Click(btn_Attr5Read, e);
            if (IsShownByRights(btn_Attr6Read)) btn_Attr6Read_Click(btn_Attr6Read, e);
        }

        /// <summary>
        /// Delegates to Global with this form and the set filled in Load.
        /// </summary>
        private bool IsShownByRights(Control ctl)
        {
            return Global.IsShownByRights(ctl, this, hiddenByRights);
        }

        /// <summary>
        /// Same pattern as the shared Read, calling the Set handlers in order 2 to 6. Each sends on
        /// its own, so an earlier failure still lets later attributes be written.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (IsShownByRights(btn_Attr2Set)) btn_Attr2Set_Click(btn_Attr2Set, e);
            if (IsShownByRights(btn_Attr3Set)) btn_Attr3Set_Click(btn_Attr3Set, e);
            if (IsShownByRights(btn_Attr4Set)) btn_Attr4Set_Click(btn_Attr4Set, e);
            if (IsShownByRights(btn_Attr5Set)) btn_Attr5Set_Click(btn_Attr5Set, e);
            if (IsShownByRights(btn_Attr6Set)) btn_Attr6Set_Click(btn_Attr6Set, e);
        }

        /// <summary>
        /// Closes through the close delegate when one is attached; with none attached, the click
        /// does nothing.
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
