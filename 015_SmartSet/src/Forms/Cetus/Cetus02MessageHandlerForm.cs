/*
 * A WinForms editor for three settings of a Cetus02MessageHandlerClass instance: a listening
 * window (start and end time), a message content string, and a list of sender entries, each
 * pairing a caller id with a script reference. Each section has its own Read and Set buttons that
 * go through the shared DLMSOperator. The bottom Read and Set buttons run every section whose
 * buttons are visible. On Load, the rights list on the class instance decides which sections and
 * buttons are visible and whether Set offers a "Save to Bin File" choice; the popup menus are
 * built after that. Sender entries are edited locally in a ListView, with each row's Tag holding
 * its struct, and are only pushed to the class instance when Set runs.
 */
using BLL;
using DAL;
using Melsazo.DLMS;

using SmartSet.Common.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// Everything here reads from and writes to myClass through dlmsOper, so both must be supplied
    /// through the two-argument constructor before the form is loaded at run time.
    /// </summary>
    public class Cetus02MessageHandlerForm : BasicForm
    {
        #region 构造函数

        /// <summary>
        /// Parameterless constructor used by the designer; it leaves dlmsOper and myClass null,
        /// which is why the Load handler skips the rights logic in design mode.
        /// </summary>
        public Cetus02MessageHandlerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so every control exists before the operator and class instance are
        /// stored; the other methods assume both fields are non-null.
        /// </summary>
        public Cetus02MessageHandlerForm(DLMSOperator DlmsOper, Cetus02MessageHandlerClass _class)
            : this()
        {
            dlmsOper = DlmsOper;
            myClass = _class;
        }

        #endregion
        #region 变量
        private DLMSOperator dlmsOper;

        /// <summary>
        /// Holds the current meter values and the rights list; read methods copy from its
        /// properties into controls, and set methods copy control values into it before calling its
        /// Set method.
        /// </summary>
        Cetus02MessageHandlerClass myClass;

        /// <summary>
        /// Only consulted by Dispose; InitializeComponent here never assigns it, so it may stay
        /// null.
        /// </summary>
        IContainer components;
        #endregion
        #region 组件
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbListening_window;
        private System.Windows.Forms.Label labstart_time;
        private System.Windows.Forms.Label labend_time;
        private System.Windows.Forms.GroupBox gbMessage_content;
        private System.Windows.Forms.TextBox txtMessage_content;
        private System.Windows.Forms.Label labMessage_content;
        private System.Windows.Forms.GroupBox gblist_of_senders_and_actions;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnRead_list_of_senders_and_actions;
        private System.Windows.Forms.Button btnSet_list_of_senders_and_actions;
        private System.Windows.Forms.Panel pnllist_of_senders_and_actionsDetail;
        private System.Windows.Forms.Label labcaller_id;
        private System.Windows.Forms.Button btnDel_list_of_senders_and_actions;
        private System.Windows.Forms.Button btnModify_list_of_senders_and_actions;
        private System.Windows.Forms.Button btnAdd_list_of_senders_and_actions;
        private System.Windows.Forms.ListView lvlist_of_senders_and_actions;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox txtcaller_id;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnRead_Listening_window;
        private System.Windows.Forms.Button btnSet_Listening_window;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnRead_Message_content;
        private System.Windows.Forms.Button btnSet_Message_content;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_end_time;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_start_time;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtscript_selector;
        private System.Windows.Forms.Label labscript_selector;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtindex;
        private System.Windows.Forms.Label labindex;
        private System.Windows.Forms.TextBox txtattribute_id;
        private System.Windows.Forms.Label labattribute_id;
        private System.Windows.Forms.TextBox txtLogicalName;
        private System.Windows.Forms.Label labLogicalName;
        private System.Windows.Forms.TextBox txtClass_ID;
        private System.Windows.Forms.Label labClass_ID;
        #endregion

        #region
        /// <summary>
        /// Popup menu for the bottom Set button; it is created empty here and only gets its two
        /// items in InitSetOption when IsShowSaveToBinFile is true.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();

        /// <summary>
        /// True when at least one section was granted a SaveToBin right; btn_Set_Click then shows
        /// cmsSetOption instead of setting right away.
        /// </summary>
        private bool IsShowSaveToBinFile;
        /// <summary>
        /// Menu, items and flag below repeat the same pattern for the listening window section
        /// only.
        /// </summary>
        private ContextMenuStrip cmsSetOption_2_Listening_window = new ContextMenuStrip();

        private ToolStripMenuItem tsSetOption_SetToMeter_2_Listening_window = new ToolStripMenuItem();

        private ToolStripMenuItem tsSetOption_SaveToBinFile_2_Listening_window = new ToolStripMenuItem();

        /// <summary>
        /// Set only by the attribute 2 rights entry; it also gates whether SetClick(true) saves the
        /// listening window.
        /// </summary>
        private bool IsShowSaveToBinFile_2_Listening_window;
        /// <summary>
        /// Menu, items and flag below repeat the same pattern for the sender list section only.
        /// </summary>
        private ContextMenuStrip cmsSetOption_3_list_of_senders_and_actions = new ContextMenuStrip();

        private ToolStripMenuItem tsSetOption_SetToMeter_3_list_of_senders_and_actions = new ToolStripMenuItem();

        private ToolStripMenuItem tsSetOption_SaveToBinFile_3_list_of_senders_and_actions = new ToolStripMenuItem();

        /// <summary>
        /// Set only by the attribute 3 rights entry; it also gates whether SetClick(true) saves the
        /// sender list.
        /// </summary>
        private bool IsShowSaveToBinFile_3_list_of_senders_and_actions;
        #endregion
        #region UI控制
        /// <summary>
        /// Reads every section in a fixed order (listening window, message content, sender list),
        /// choosing sections by the visibility of their own Read buttons. In WinForms a child
        /// reports Visible as false when its group box is hidden, so sections hidden by rights are
        /// skipped too. An exception stops the remaining reads.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the whole batch with the clicked button and this
            // form; End sits in finally so it runs even when a read throws.
            Global.Start((Button)sender, this);
            try
            {
                if (btnRead_Listening_window.Visible)
                {
                    Read_Listening_window();
                }
                if (btnRead_Message_content.Visible)
                {
                    Read_Message_content();
                }
                if (btnRead_list_of_senders_and_actions.Visible)
                {
                    Read_list_of_senders_and_actions();
                }
            }
            catch (Exception ex)
            {
                // Each section's Read method already reports its own success or false result, so
                // this line only covers exceptions thrown partway through the batch.
                ShowStatusText(Const.S_Read + gbListening_window.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Exit does no closing itself; it invokes onDelagateClose only when a handler is
            // attached, so the hosting code decides what closing means.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// When any section has the SaveToBin right, the click only opens the menu, and the chosen
        /// item later calls SetClick with or without saving to file; otherwise it sets to the meter
        /// directly.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile)
            {
                // The menu opens at the button's right edge and 5 pixels down, in the button's
                // coordinates.
                this.cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetClick(false);
            }
        }
        /// <summary>
        /// Runs the batch Set behind the bottom Set button. In file mode only the listening window
        /// and sender list are included, and each only if it has its own SaveToBin flag, so message
        /// content is never saved to a file here. In meter mode all three sections run, chosen by
        /// Set button visibility. The bracketing uses btn_Set because this is also reached from
        /// menu items, whose sender is not a button.
        /// </summary>
        private void SetClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btn_Set, this);
            try
            {
                if (IsDoSaveToBinFile)
                {
                    // The Set_*_Click wrappers are used in file mode, so each section catches and
                    // reports its own exceptions and one failure does not stop the next section.
                    if (btnSet_Listening_window.Visible && IsShowSaveToBinFile_2_Listening_window)
                    {
                        Set_Listening_window_Click(true);
                    }

                    if (btnSet_list_of_senders_and_actions.Visible && IsShowSaveToBinFile_3_list_of_senders_and_actions)
                    {
                        Set_list_of_senders_and_actions_Click(true);
                    }
                }
                else
                {
                    // In meter mode the plain Set methods are called directly, so an exception in
                    // the listening window stops the message content and sender list sets and
                    // falls to the catch below.
                    if (btnSet_Listening_window.Visible)
                    {
                        Set_Listening_window();
                    }
                    if (btnSet_Message_content.Visible)
                    {
                        Set_Message_content();
                    }
                    if (btnSet_list_of_senders_and_actions.Visible)
                    {
                        Set_list_of_senders_and_actions();
                    }

                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);
            }
        }

        #endregion


        /// <summary>
        /// Single-section read that has its own busy bracket and error report, independent of the
        /// bottom Read button.
        /// </summary>
        private void btnRead_Listening_window_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_Listening_window();
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + gbListening_window.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        /// <summary>
        /// On a true result from Read2_Listening_window, both date-time controls are filled from
        /// the class instance's start and end times, and a success status is shown. On false, the
        /// controls keep their previous values and a failure status is shown.
        /// </summary>
        private void Read_Listening_window()
        {

            if (myClass.Read2_Listening_window(dlmsOper))
            {
                {
                    // The inner braces let both blocks declare a local named cdt_value. Each block
                    // rebuilds the value as the control's own CustomDateTime type field by field,
                    // because the class instance and the control use different types.
                    CustomDateTime cdt_value = myClass.Listening_window_start_time;
                    cdt_start_time.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(cdt_value.Year, cdt_value.Month, cdt_value.Dayofmonth, cdt_value.Dayofweek, cdt_value.Hour, cdt_value.Minute, cdt_value.Seconds);
                }
                {
                    CustomDateTime cdt_value = myClass.Listening_window_end_time;
                    cdt_end_time.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(cdt_value.Year, cdt_value.Month, cdt_value.Dayofmonth, cdt_value.Dayofweek, cdt_value.Hour, cdt_value.Minute, cdt_value.Seconds);
                }

                ShowStatusText(Const.S_Read + gbListening_window.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else ShowStatusText(Const.S_Read + gbListening_window.Text + " " + Const.S_Fail, en_state.en_error);
        }

        /// <summary>
        /// Same menu-or-direct pattern as btn_Set_Click, but limited to the listening window and
        /// its own flag.
        /// </summary>
        private void btnSet_Listening_window_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_2_Listening_window)
            {
                this.cmsSetOption_2_Listening_window.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                Set_Listening_window_Click(false);
            }
        }
        /// <summary>
        /// Takes the Set button as the bracket target, not a sender, so the two menu items can call
        /// it too.
        /// </summary>
        private void Set_Listening_window_Click(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btnSet_Listening_window, this);
            try
            {
                Set_Listening_window(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                // The status prefix follows the mode, so users can tell a failed file save from a
                // failed meter write.
                ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gbListening_window.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnSet_Listening_window, this);
            }
        }
        /// <summary>
        /// Copies both controls into the class instance before calling Set2_Listening_window, so
        /// the class always sends what is on screen, not what was last read.
        /// </summary>
        private void Set_Listening_window(Boolean IsDoSaveToBinFile = false)
        {
            // Day of week is not taken from the control (ShowWeek is false in the designer); the
            // fixed string "FF" is passed in its place for both start and end time.
            myClass.Listening_window_start_time = new CustomDateTime(cdt_start_time.CustomDateTime.Year, cdt_start_time.CustomDateTime.Month, cdt_start_time.CustomDateTime.Dayofmonth, "FF", cdt_start_time.CustomDateTime.Hour, cdt_start_time.CustomDateTime.Minute, cdt_start_time.CustomDateTime.Seconds);

            myClass.Listening_window_end_time = new CustomDateTime(cdt_end_time.CustomDateTime.Year, cdt_end_time.CustomDateTime.Month, cdt_end_time.CustomDateTime.Dayofmonth, "FF", cdt_end_time.CustomDateTime.Hour, cdt_end_time.CustomDateTime.Minute, cdt_end_time.CustomDateTime.Seconds);


            // The same Set2 call serves both modes; the Boolean decides whether it writes to the
            // meter or saves to a bin file, and only the status prefix differs here.
            if (myClass.Set2_Listening_window(dlmsOper, IsDoSaveToBinFile))
            {
                ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gbListening_window.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gbListening_window.Text + " " + Const.S_Fail, en_state.en_error);


        }


        /// <summary>
        /// Reads the message content alone; it is reachable only if the group box is shown, and the
        /// designer starts it hidden with no rights case that reveals it.
        /// </summary>
        private void btnRead_Message_content_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_Message_content();
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + gbMessage_content.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        /// <summary>
        /// Fills the text box only when Read3_Message_content returns true, so a failed read leaves
        /// the old text in place.
        /// </summary>
        private void Read_Message_content()
        {

            if (myClass.Read3_Message_content(dlmsOper))
            {
                txtMessage_content.Text = myClass.Message_content;
                ShowStatusText(Const.S_Read + gbMessage_content.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else ShowStatusText(Const.S_Read + gbMessage_content.Text + " " + Const.S_Fail, en_state.en_error);
        }



        /// <summary>
        /// Unlike the other two sections, this Set button never offers a save-to-file menu and
        /// always writes to the meter.
        /// </summary>
        private void btnSet_Message_content_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_Message_content();
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Set + gbMessage_content.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// The text box value is copied into the class instance unchanged, and Set3_Message_content
        /// is called with false, so this path never saves to a file.
        /// </summary>
        private void Set_Message_content()
        {
            myClass.Message_content = txtMessage_content.Text;

            if (myClass.Set3_Message_content(dlmsOper, false))
            {
                ShowStatusText(Const.S_Set + gbMessage_content.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else ShowStatusText(Const.S_Set + gbMessage_content.Text + " " + Const.S_Fail, en_state.en_error);
        }



        /// <summary>
        /// Builds one sender entry from the detail fields and appends it as a new row; nothing goes
        /// to the meter until the section's Set runs. Convert.ToByte throws on empty or non-numeric
        /// text or on values above 255 (for example "300"), and Convert.ToUInt16 does the same
        /// above 65535. The catch then shows the error and no row is added.
        /// </summary>
        private void btnAdd_list_of_senders_and_actions_Click(object sender, EventArgs e)
        {


            try
            {
                // CheckValid returns true, so the real gate on input is the numeric conversions
                // below.
                if (!CheckValid())
                {
                    return;
                }

                Struct_Cetus02_senders_and_actions gp = new Struct_Cetus02_senders_and_actions();

                // Caller id and logical name are stored as typed, with no format check here.
                gp.caller_id = txtcaller_id.Text;

                {
                    Struct_Cetus02_senders_and_actions_script Struct_executed_script = new Struct_Cetus02_senders_and_actions_script();

                    {
                        Struct_Cetus02_senders_and_actions_script_object script_logical_name = new Struct_Cetus02_senders_and_actions_script_object();

                        script_logical_name.class_id =Convert.ToByte(txtClass_ID.Text);

                        script_logical_name.logical_name = txtLogicalName.Text;

                        script_logical_name.attribute_id = Convert.ToByte(txtattribute_id.Text);

                        script_logical_name.index = Convert.ToByte(txtindex.Text);

                        Struct_executed_script.script_logical_name = script_logical_name;
                    }

                    Struct_executed_script.script_selector = Convert.ToUInt16(txtscript_selector.Text);

                    gp.executed_script = Struct_executed_script;
                }


                {
                    // The row is added before it is filled so that Items.Count already includes
                    // it; with two rows present, the new row is numbered "3".
                    ListViewItem item =new ListViewItem ();
                    item.Tag = gp;
                    this.lvlist_of_senders_and_actions.Items.Add(item);
                    FillListItem(item, gp, this.lvlist_of_senders_and_actions.Items.Count.ToString());
                }

            }
            catch (Exception ex)
            {
                ShowStatusText("Error:" + ex.Message.ToString(), en_state.en_error);
            }

        }
        /// <summary>
        /// Rewrites a row's number and six cells (caller id, class id, logical name, attribute id,
        /// index, script selector), matching the seven columns in order. Cells come from the gp
        /// argument, and Tag only has to be non-null; callers set Tag to the same struct first. A
        /// null item or null Tag leaves the row unchanged.
        /// </summary>
        private void FillListItem(ListViewItem item, Struct_Cetus02_senders_and_actions gp, string no)
        {
            if (item != null && item.Tag!=null)
            {
                // Clearing first keeps repeated calls from Modify from piling up extra cells on
                // the same row.
                item.SubItems.Clear();
                item.Text = no;
                item.SubItems.Add(gp.caller_id);
                item.SubItems.Add(gp.executed_script.script_logical_name.class_id.ToString());
                item.SubItems.Add(gp.executed_script.script_logical_name.logical_name.ToString());
                item.SubItems.Add(gp.executed_script.script_logical_name.attribute_id.ToString());
                item.SubItems.Add(gp.executed_script.script_logical_name.index.ToString());

                item.SubItems.Add(gp.executed_script.script_selector.ToString());

            }
        }


        /// <summary>
        /// Add and Modify call this before converting the detail fields; it returns true, so it
        /// never blocks them.
        /// </summary>
        private bool CheckValid()
        {
            return true;
        }



        /// <summary>
        /// Replaces every selected row with one entry built from the detail fields, keeping each
        /// row's number. With no selection it does nothing, not even parse the fields. A conversion
        /// failure leaves all rows untouched, because parsing finishes before any row is changed.
        /// </summary>
        private void btnModify_list_of_senders_and_actions_Click(object sender, EventArgs e)
        {
            try
            {

                if (this.lvlist_of_senders_and_actions.SelectedItems.Count > 0)
                {
                    if (!CheckValid())
                    {
                        return;
                    }

                    Struct_Cetus02_senders_and_actions gp = new Struct_Cetus02_senders_and_actions();

                    gp.caller_id = txtcaller_id.Text;

                    {
                        Struct_Cetus02_senders_and_actions_script Struct_executed_script = new Struct_Cetus02_senders_and_actions_script();

                        {
                            Struct_Cetus02_senders_and_actions_script_object script_logical_name = new Struct_Cetus02_senders_and_actions_script_object();

                            script_logical_name.class_id =Convert.ToByte(txtClass_ID.Text);

                            script_logical_name.logical_name = txtLogicalName.Text;

                            script_logical_name.attribute_id = Convert.ToByte(txtattribute_id.Text);

                            script_logical_name.index = Convert.ToByte(txtindex.Text);

                            Struct_executed_script.script_logical_name = script_logical_name;
                        }

                        Struct_executed_script.script_selector =Convert.ToUInt16 (txtscript_selector.Text);

                        gp.executed_script = Struct_executed_script;
                    }


                    // Every selected row gets the same gp value as its Tag, so selecting three
                    // rows makes all three show identical data.
                    foreach (ListViewItem item in this.lvlist_of_senders_and_actions.SelectedItems)
                    {
                        item.Tag = gp;
                        FillListItem(item, gp, item.Text);
                    }
                }

            }
            catch (Exception ex)
            {
                ShowStatusText("Error:" + ex.Message.ToString(), en_state.en_error);
            }

        }

        /// <summary>
        /// Removes the selected rows, then rebuilds the list from the remaining Tags so numbers run
        /// 1..n again. For example, rows 1, 2, 3 with row 2 deleted come back as 1 and 2, holding
        /// the old first and third entries.
        /// </summary>
        private void btnDel_list_of_senders_and_actions_Click(object sender, EventArgs e)
        {
            if (this.lvlist_of_senders_and_actions.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lvlist_of_senders_and_actions.SelectedItems)
                {
                    this.lvlist_of_senders_and_actions.Items.Remove(item);
                }
            }

            // When the last row is deleted, Count is zero and the rebuild is skipped, leaving an
            // empty list.
            if (this.lvlist_of_senders_and_actions.Items.Count > 0)
            {
                List<Struct_Cetus02_senders_and_actions> list = new List<Struct_Cetus02_senders_and_actions>();
                foreach (ListViewItem item in this.lvlist_of_senders_and_actions.Items)
                {
                    list.Add((Struct_Cetus02_senders_and_actions)item.Tag);
                }

                this.lvlist_of_senders_and_actions.Items.Clear();

                for (int i = 0; i < list.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = list[i];
                    lvlist_of_senders_and_actions.Items.Add(item);
                    FillListItem(item, list[i], (i + 1).ToString());
                }
            }
        }


        private void btnRead_list_of_senders_and_actions_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_list_of_senders_and_actions();
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + gblist_of_senders_and_actions.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        /// <summary>
        /// The list view is cleared before the read, so a failed read leaves the section empty
        /// rather than showing stale rows. A successful read with a null or empty list also shows
        /// an empty list but still reports success.
        /// </summary>
        private void Read_list_of_senders_and_actions()
        {
            this.lvlist_of_senders_and_actions.Items.Clear();
            if (myClass.Read4_list_of_senders_and_actions(dlmsOper))
            {
                if (myClass.list_of_senders_and_actions != null && myClass.list_of_senders_and_actions.Count > 0)
                {
                    foreach (Struct_Cetus02_senders_and_actions gp in myClass.list_of_senders_and_actions)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = gp;
                        this.lvlist_of_senders_and_actions.Items.Add(item);
                        // Numbering uses the count after Add, so the first entry from the meter is
                        // "1".
                        FillListItem(item, gp, this.lvlist_of_senders_and_actions.Items.Count.ToString());
                    }
                }
                ShowStatusText(Const.S_Read + gblist_of_senders_and_actions.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else ShowStatusText(Const.S_Read + gblist_of_senders_and_actions.Text + " " + Const.S_Fail, en_state.en_error);
        }



        /// <summary>
        /// Same menu-or-direct pattern as the listening window, using the sender list's own flag
        /// and menu.
        /// </summary>
        private void btnSet_list_of_senders_and_actions_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_3_list_of_senders_and_actions)
            {
                this.cmsSetOption_3_list_of_senders_and_actions.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                Set_list_of_senders_and_actions_Click(false);
            }
        }
        /// <summary>
        /// Wrapper reached from the section button, its two menu items and the file-mode batch,
        /// with the Set button as the fixed bracket target.
        /// </summary>
        private void Set_list_of_senders_and_actions_Click(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btnSet_list_of_senders_and_actions, this);
            try
            {
                Set_list_of_senders_and_actions(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gblist_of_senders_and_actions.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnSet_list_of_senders_and_actions, this);
            }
        }
        /// <summary>
        /// Replaces myClass.list_of_senders_and_actions with a new list built from every row's Tag
        /// in display order, so rows added, changed or removed locally are what get sent. An empty
        /// list view sends an empty list.
        /// </summary>
        private void Set_list_of_senders_and_actions(Boolean IsDoSaveToBinFile = false)
        {
            myClass.list_of_senders_and_actions = new List<Struct_Cetus02_senders_and_actions>();
            foreach (ListViewItem item in this.lvlist_of_senders_and_actions.Items)
            {
                myClass.list_of_senders_and_actions.Add((Struct_Cetus02_senders_and_actions)item.Tag);
            }


            // Set4_list_of_senders_and_actions receives the mode flag as well, and the status text
            // reports file save or meter set to match.
            if (myClass.Set4_list_of_senders_and_actions(dlmsOper, IsDoSaveToBinFile))
            {
                ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gblist_of_senders_and_actions.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gblist_of_senders_and_actions.Text + " " + Const.S_Fail, en_state.en_error);
        }




        #region 权限控制区
        /// <summary>
        /// Rights must be applied before InitSetOption, because InitSetOption reads the three
        /// save-to-file flags that DoComponentRights sets. Both are skipped in design mode, where
        /// myClass is null.
        /// </summary>
        private void Cetus02MessageHandlerForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                DoComponentRights();
                InitSetOption();
            }
        }

        /// <summary>
        /// Maps attribute rights onto the UI. For an attribute Id of 2 the listening window is
        /// used, for 3 the sender list, and other ids and method rights are ignored. Each right
        /// shows or hides the group box and its Read and Set buttons. If the rights list is null or
        /// empty, nothing is changed: all designer defaults stay and every save-to-file flag keeps
        /// its false default.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            if (myClass.lstRight != null && myClass.lstRight.Count > 0)
            {
                // These are ORed across entries, so the bottom Read or Set button is visible when
                // at least one section grants that action.
                bool b_Read = false;
                bool b_Set = false;

                // Reset before the loop so only entries in this rights list can turn file saving
                // on.
                IsShowSaveToBinFile = false;
                IsShowSaveToBinFile_2_Listening_window = false;
                IsShowSaveToBinFile_3_list_of_senders_and_actions = false;
                foreach (RightInfo r in myClass.lstRight)
                {
                    if (r.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (r.Id)
                        {
                            case 2:
                                switch (r.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        this.gbListening_window.Visible = true;
                                        this.btnRead_Listening_window.Visible = true;
                                        this.btnSet_Listening_window.Visible = true;
                                        b_Read = true;
                                        b_Set = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.gbListening_window.Visible = true;
                                        this.btnRead_Listening_window.Visible = true;
                                        this.btnSet_Listening_window.Visible = false;
                                        b_Read = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        this.gbListening_window.Visible = true;
                                        this.btnRead_Listening_window.Visible = false;
                                        this.btnSet_Listening_window.Visible = true;
                                        b_Set = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.gbListening_window.Visible = false;
                                        this.btnRead_Listening_window.Visible = false;
                                        this.btnSet_Listening_window.Visible = false;
                                        break;

                                }
                                // Only the two SaveToBin rights turn on file saving, and they turn
                                // on both the section flag and the shared bottom-button flag.
                                if (r.Right == EN_ShowType.ST_AllAndSaveToBin || r.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_2_Listening_window = true;
                                }
                                break;
                            case 3:
                                switch (r.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        this.gblist_of_senders_and_actions.Visible = true;
                                        this.btnRead_list_of_senders_and_actions.Visible = true;
                                        this.btnSet_list_of_senders_and_actions.Visible = true;
                                        b_Read = true;
                                        b_Set = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.gblist_of_senders_and_actions.Visible = true;
                                        this.btnRead_list_of_senders_and_actions.Visible = true;
                                        this.btnSet_list_of_senders_and_actions.Visible = false;
                                        // With read-only rights, the add, modify and delete detail
                                        // panel is hidden as well, so the list cannot be edited
                                        // locally.
                                        this.pnllist_of_senders_and_actionsDetail.Visible = false;
                                        b_Read = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        this.gblist_of_senders_and_actions.Visible = true;
                                        this.btnRead_list_of_senders_and_actions.Visible = false;
                                        this.btnSet_list_of_senders_and_actions.Visible = true;
                                        this.pnllist_of_senders_and_actionsDetail.Visible = true;
                                        b_Set = true;
                                        break;
                                    // ST_No hides the group box and buttons but does not touch the
                                    // detail panel; because the box is hidden, its contents are
                                    // not shown either.
                                    case EN_ShowType.ST_No:
                                        this.gblist_of_senders_and_actions.Visible = false;
                                        this.btnRead_list_of_senders_and_actions.Visible = false;
                                        this.btnSet_list_of_senders_and_actions.Visible = false;
                                        break;

                                }
                                if (r.Right == EN_ShowType.ST_AllAndSaveToBin || r.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_3_list_of_senders_and_actions = true;
                                }
                                break;

                            default: break;
                        }
                    }
                }

                // Hiding the bottom buttons also takes away the batch entry points, so a section
                // can then only be used through its own buttons.
                btn_read.Visible = b_Read;
                btn_Set.Visible = b_Set;
            }
        }

        /// <summary>
        /// Fills and wires each popup menu only if its flag is set; menus whose flag is false stay
        /// empty and are never shown, because the click handlers check the same flags. Each filled
        /// menu gets "Set to Meter" and "Save to Bin File" items bound to the matching handler.
        /// </summary>
        private void InitSetOption(){
        if (IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSetOption_SetToMeter,
            this.tsSetOption_SaveToBinFile});
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }

            if (IsShowSaveToBinFile_2_Listening_window)
            {
                this.cmsSetOption_2_Listening_window.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSetOption_SetToMeter_2_Listening_window,
            this.tsSetOption_SaveToBinFile_2_Listening_window});
                this.cmsSetOption_2_Listening_window.Name = "cmsSetOption_2_Listening_window";
                this.cmsSetOption_2_Listening_window.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter_2_Listening_window
                // 
                this.tsSetOption_SetToMeter_2_Listening_window.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_2_Listening_window.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_2_Listening_window.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_2_Listening_window.Click += new System.EventHandler(this.tsSetOption_SetToMeter_2_Listening_window_Click);
                // 
                // tsSetOption_SaveToBinFile_2_Listening_window
                // 
                this.tsSetOption_SaveToBinFile_2_Listening_window.Name = "tsSetOption_SaveToBinFile_2_Listening_window";
                this.tsSetOption_SaveToBinFile_2_Listening_window.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_2_Listening_window.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_2_Listening_window.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_2_Listening_window_Click);
            }

            if (IsShowSaveToBinFile_3_list_of_senders_and_actions)
            {
                this.cmsSetOption_3_list_of_senders_and_actions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSetOption_SetToMeter_3_list_of_senders_and_actions,
            this.tsSetOption_SaveToBinFile_3_list_of_senders_and_actions});
                this.cmsSetOption_3_list_of_senders_and_actions.Name = "cmsSetOption_3_list_of_senders_and_actions";
                this.cmsSetOption_3_list_of_senders_and_actions.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter_3_list_of_senders_and_actions
                // 
                this.tsSetOption_SetToMeter_3_list_of_senders_and_actions.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_3_list_of_senders_and_actions.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_3_list_of_senders_and_actions.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_3_list_of_senders_and_actions.Click += new System.EventHandler(this.tsSetOption_SetToMeter_3_list_of_senders_and_actions_Click);
                // 
                // tsSetOption_SaveToBinFile_3_list_of_senders_and_actions
                // 
                this.tsSetOption_SaveToBinFile_3_list_of_senders_and_actions.Name = "tsSetOption_SaveToBinFile_3_list_of_senders_and_actions";
                this.tsSetOption_SaveToBinFile_3_list_of_senders_and_actions.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_3_list_of_senders_and_actions.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_3_list_of_senders_and_actions.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_3_list_of_senders_and_actions_Click);
            }

        }

        /// <summary>
        /// Menu choice for meter mode; SetClick's default argument is false.
        /// </summary>
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            SetClick();
        }

        /// <summary>
        /// Menu choice for file mode; only sections with their own save-to-file flag take part.
        /// </summary>
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            SetClick(true);
        }

        private void tsSetOption_SetToMeter_2_Listening_window_Click(object sender, EventArgs e)
        {
            Set_Listening_window_Click(false);
        }

        private void tsSetOption_SaveToBinFile_2_Listening_window_Click(object sender, EventArgs e)
        {
            Set_Listening_window_Click(true);
        }

        /// <summary>
        /// Relies on the default argument false, so this writes the sender list to the meter.
        /// </summary>
        private void tsSetOption_SetToMeter_3_list_of_senders_and_actions_Click(object sender, EventArgs e)
        {
            Set_list_of_senders_and_actions_Click();
        }

        private void tsSetOption_SaveToBinFile_3_list_of_senders_and_actions_Click(object sender, EventArgs e)
        {
            Set_list_of_senders_and_actions_Click(true);
        }

        #endregion

        #region offer
        /// <summary>
        /// Disposes the container when one exists and then lets the base form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 由设计器生成的代码
        /// <summary>
        /// Builds the layout: a bottom panel holding Read, Set and Exit; the listening window and
        /// message content docked at the top, with message content hidden; and the sender list
        /// filling the rest. The sender list holds the list view, the detail editor panel and a
        /// Read/Set side panel. Load is wired here, so rights are applied only after all controls
        /// exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbListening_window = new System.Windows.Forms.GroupBox();
            this.cdt_end_time = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.cdt_start_time = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRead_Listening_window = new System.Windows.Forms.Button();
            this.btnSet_Listening_window = new System.Windows.Forms.Button();
            this.labend_time = new System.Windows.Forms.Label();
            this.labstart_time = new System.Windows.Forms.Label();
            this.gbMessage_content = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRead_Message_content = new System.Windows.Forms.Button();
            this.btnSet_Message_content = new System.Windows.Forms.Button();
            this.txtMessage_content = new System.Windows.Forms.TextBox();
            this.labMessage_content = new System.Windows.Forms.Label();
            this.gblist_of_senders_and_actions = new System.Windows.Forms.GroupBox();
            this.lvlist_of_senders_and_actions = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.pnllist_of_senders_and_actionsDetail = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtscript_selector = new System.Windows.Forms.TextBox();
            this.labscript_selector = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtindex = new System.Windows.Forms.TextBox();
            this.labindex = new System.Windows.Forms.Label();
            this.txtattribute_id = new System.Windows.Forms.TextBox();
            this.labattribute_id = new System.Windows.Forms.Label();
            this.txtLogicalName = new System.Windows.Forms.TextBox();
            this.labLogicalName = new System.Windows.Forms.Label();
            this.txtClass_ID = new System.Windows.Forms.TextBox();
            this.labClass_ID = new System.Windows.Forms.Label();
            this.txtcaller_id = new System.Windows.Forms.TextBox();
            this.labcaller_id = new System.Windows.Forms.Label();
            this.btnDel_list_of_senders_and_actions = new System.Windows.Forms.Button();
            this.btnModify_list_of_senders_and_actions = new System.Windows.Forms.Button();
            this.btnAdd_list_of_senders_and_actions = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnRead_list_of_senders_and_actions = new System.Windows.Forms.Button();
            this.btnSet_list_of_senders_and_actions = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gbListening_window.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbMessage_content.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gblist_of_senders_and_actions.SuspendLayout();
            this.pnllist_of_senders_and_actionsDetail.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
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
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(272, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(396, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbListening_window
            // 
            this.gbListening_window.Controls.Add(this.cdt_end_time);
            this.gbListening_window.Controls.Add(this.cdt_start_time);
            this.gbListening_window.Controls.Add(this.panel2);
            this.gbListening_window.Controls.Add(this.labend_time);
            this.gbListening_window.Controls.Add(this.labstart_time);
            this.gbListening_window.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbListening_window.Location = new System.Drawing.Point(0, 0);
            this.gbListening_window.Name = "gbListening_window";
            this.gbListening_window.Size = new System.Drawing.Size(642, 102);
            this.gbListening_window.TabIndex = 6;
            this.gbListening_window.TabStop = false;
            this.gbListening_window.Text = "Listening_window";
            // 
            // cdt_end_time
            // 
            this.cdt_end_time.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_end_time.IsPersian = false;
            this.cdt_end_time.Location = new System.Drawing.Point(119, 58);
            this.cdt_end_time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_end_time.MaxDay = 31;
            this.cdt_end_time.Name = "cdt_end_time";
            this.cdt_end_time.ShowDay = true;
            this.cdt_end_time.ShowMonth = true;
            this.cdt_end_time.ShowWeek = false;
            this.cdt_end_time.ShowYear = true;
            this.cdt_end_time.Size = new System.Drawing.Size(299, 40);
            this.cdt_end_time.TabIndex = 119;
            this.cdt_end_time.YearCount = 90;
            this.cdt_end_time.YearStart = 2010;
            // 
            // cdt_start_time
            // 
            this.cdt_start_time.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_start_time.IsPersian = false;
            this.cdt_start_time.Location = new System.Drawing.Point(119, 12);
            this.cdt_start_time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_start_time.MaxDay = 31;
            this.cdt_start_time.Name = "cdt_start_time";
            this.cdt_start_time.ShowDay = true;
            this.cdt_start_time.ShowMonth = true;
            this.cdt_start_time.ShowWeek = false;
            this.cdt_start_time.ShowYear = true;
            this.cdt_start_time.Size = new System.Drawing.Size(299, 40);
            this.cdt_start_time.TabIndex = 118;
            this.cdt_start_time.YearCount = 90;
            this.cdt_start_time.YearStart = 2010;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRead_Listening_window);
            this.panel2.Controls.Add(this.btnSet_Listening_window);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(565, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(74, 81);
            this.panel2.TabIndex = 117;
            // 
            // btnRead_Listening_window
            // 
            this.btnRead_Listening_window.Location = new System.Drawing.Point(6, 5);
            this.btnRead_Listening_window.Name = "btnRead_Listening_window";
            this.btnRead_Listening_window.Size = new System.Drawing.Size(61, 32);
            this.btnRead_Listening_window.TabIndex = 93;
            this.btnRead_Listening_window.Text = "Read";
            this.btnRead_Listening_window.UseVisualStyleBackColor = true;
            this.btnRead_Listening_window.Click += new System.EventHandler(this.btnRead_Listening_window_Click);
            // 
            // btnSet_Listening_window
            // 
            this.btnSet_Listening_window.Location = new System.Drawing.Point(6, 43);
            this.btnSet_Listening_window.Name = "btnSet_Listening_window";
            this.btnSet_Listening_window.Size = new System.Drawing.Size(61, 32);
            this.btnSet_Listening_window.TabIndex = 92;
            this.btnSet_Listening_window.Text = "Set";
            this.btnSet_Listening_window.UseVisualStyleBackColor = true;
            this.btnSet_Listening_window.Click += new System.EventHandler(this.btnSet_Listening_window_Click);
            // 
            // labend_time
            // 
            this.labend_time.AutoSize = true;
            this.labend_time.Location = new System.Drawing.Point(48, 75);
            this.labend_time.Name = "labend_time";
            this.labend_time.Size = new System.Drawing.Size(65, 16);
            this.labend_time.TabIndex = 10;
            this.labend_time.Text = "end_time:";
            // 
            // labstart_time
            // 
            this.labstart_time.AutoSize = true;
            this.labstart_time.Location = new System.Drawing.Point(43, 29);
            this.labstart_time.Name = "labstart_time";
            this.labstart_time.Size = new System.Drawing.Size(70, 16);
            this.labstart_time.TabIndex = 8;
            this.labstart_time.Text = "start_time:";
            // 
            // gbMessage_content
            // 
            this.gbMessage_content.Controls.Add(this.panel3);
            this.gbMessage_content.Controls.Add(this.txtMessage_content);
            this.gbMessage_content.Controls.Add(this.labMessage_content);
            this.gbMessage_content.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMessage_content.Location = new System.Drawing.Point(0, 102);
            this.gbMessage_content.Name = "gbMessage_content";
            this.gbMessage_content.Size = new System.Drawing.Size(642, 59);
            this.gbMessage_content.TabIndex = 7;
            this.gbMessage_content.TabStop = false;
            this.gbMessage_content.Text = "Message_content";
            this.gbMessage_content.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnRead_Message_content);
            this.panel3.Controls.Add(this.btnSet_Message_content);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(504, 18);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(135, 38);
            this.panel3.TabIndex = 118;
            // 
            // btnRead_Message_content
            // 
            this.btnRead_Message_content.Location = new System.Drawing.Point(6, 1);
            this.btnRead_Message_content.Margin = new System.Windows.Forms.Padding(1);
            this.btnRead_Message_content.Name = "btnRead_Message_content";
            this.btnRead_Message_content.Size = new System.Drawing.Size(61, 32);
            this.btnRead_Message_content.TabIndex = 93;
            this.btnRead_Message_content.Text = "Read";
            this.btnRead_Message_content.UseVisualStyleBackColor = true;
            this.btnRead_Message_content.Click += new System.EventHandler(this.btnRead_Message_content_Click);
            // 
            // btnSet_Message_content
            // 
            this.btnSet_Message_content.Location = new System.Drawing.Point(71, 1);
            this.btnSet_Message_content.Margin = new System.Windows.Forms.Padding(1);
            this.btnSet_Message_content.Name = "btnSet_Message_content";
            this.btnSet_Message_content.Size = new System.Drawing.Size(61, 32);
            this.btnSet_Message_content.TabIndex = 92;
            this.btnSet_Message_content.Text = "Set";
            this.btnSet_Message_content.UseVisualStyleBackColor = true;
            this.btnSet_Message_content.Click += new System.EventHandler(this.btnSet_Message_content_Click);
            // 
            // txtMessage_content
            // 
            this.txtMessage_content.Location = new System.Drawing.Point(136, 25);
            this.txtMessage_content.Name = "txtMessage_content";
            this.txtMessage_content.Size = new System.Drawing.Size(338, 22);
            this.txtMessage_content.TabIndex = 9;
            // 
            // labMessage_content
            // 
            this.labMessage_content.AutoSize = true;
            this.labMessage_content.Location = new System.Drawing.Point(15, 28);
            this.labMessage_content.Name = "labMessage_content";
            this.labMessage_content.Size = new System.Drawing.Size(115, 16);
            this.labMessage_content.TabIndex = 8;
            this.labMessage_content.Text = "Message_content:";
            // 
            // gblist_of_senders_and_actions
            // 
            this.gblist_of_senders_and_actions.Controls.Add(this.lvlist_of_senders_and_actions);
            this.gblist_of_senders_and_actions.Controls.Add(this.pnllist_of_senders_and_actionsDetail);
            this.gblist_of_senders_and_actions.Controls.Add(this.panel5);
            this.gblist_of_senders_and_actions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gblist_of_senders_and_actions.Location = new System.Drawing.Point(0, 161);
            this.gblist_of_senders_and_actions.Name = "gblist_of_senders_and_actions";
            this.gblist_of_senders_and_actions.Size = new System.Drawing.Size(642, 324);
            this.gblist_of_senders_and_actions.TabIndex = 8;
            this.gblist_of_senders_and_actions.TabStop = false;
            this.gblist_of_senders_and_actions.Text = "list_of_senders_and_actions";
            // 
            // lvlist_of_senders_and_actions
            // 
            this.lvlist_of_senders_and_actions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvlist_of_senders_and_actions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvlist_of_senders_and_actions.FullRowSelect = true;
            this.lvlist_of_senders_and_actions.GridLines = true;
            this.lvlist_of_senders_and_actions.Location = new System.Drawing.Point(3, 18);
            this.lvlist_of_senders_and_actions.Name = "lvlist_of_senders_and_actions";
            this.lvlist_of_senders_and_actions.Size = new System.Drawing.Size(562, 140);
            this.lvlist_of_senders_and_actions.TabIndex = 8;
            this.lvlist_of_senders_and_actions.UseCompatibleStateImageBehavior = false;
            this.lvlist_of_senders_and_actions.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 35;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Caller_Id";
            this.columnHeader2.Width = 65;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Class_ID";
            this.columnHeader3.Width = 65;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Logical Name";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "AttributeId";
            this.columnHeader5.Width = 75;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Index";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Script Selector";
            this.columnHeader7.Width = 100;
            // 
            // pnllist_of_senders_and_actionsDetail
            // 
            this.pnllist_of_senders_and_actionsDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnllist_of_senders_and_actionsDetail.Controls.Add(this.groupBox1);
            this.pnllist_of_senders_and_actionsDetail.Controls.Add(this.txtcaller_id);
            this.pnllist_of_senders_and_actionsDetail.Controls.Add(this.labcaller_id);
            this.pnllist_of_senders_and_actionsDetail.Controls.Add(this.btnDel_list_of_senders_and_actions);
            this.pnllist_of_senders_and_actionsDetail.Controls.Add(this.btnModify_list_of_senders_and_actions);
            this.pnllist_of_senders_and_actionsDetail.Controls.Add(this.btnAdd_list_of_senders_and_actions);
            this.pnllist_of_senders_and_actionsDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnllist_of_senders_and_actionsDetail.Location = new System.Drawing.Point(3, 158);
            this.pnllist_of_senders_and_actionsDetail.Name = "pnllist_of_senders_and_actionsDetail";
            this.pnllist_of_senders_and_actionsDetail.Size = new System.Drawing.Size(562, 163);
            this.pnllist_of_senders_and_actionsDetail.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtscript_selector);
            this.groupBox1.Controls.Add(this.labscript_selector);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(10, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 125);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "executed_script : structure script";
            // 
            // txtscript_selector
            // 
            this.txtscript_selector.Location = new System.Drawing.Point(128, 98);
            this.txtscript_selector.Name = "txtscript_selector";
            this.txtscript_selector.Size = new System.Drawing.Size(70, 22);
            this.txtscript_selector.TabIndex = 105;
            // 
            // labscript_selector
            // 
            this.labscript_selector.AutoSize = true;
            this.labscript_selector.Location = new System.Drawing.Point(29, 101);
            this.labscript_selector.Name = "labscript_selector";
            this.labscript_selector.Size = new System.Drawing.Size(98, 16);
            this.labscript_selector.TabIndex = 104;
            this.labscript_selector.Text = "Script Selector:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtindex);
            this.groupBox2.Controls.Add(this.labindex);
            this.groupBox2.Controls.Add(this.txtattribute_id);
            this.groupBox2.Controls.Add(this.labattribute_id);
            this.groupBox2.Controls.Add(this.txtLogicalName);
            this.groupBox2.Controls.Add(this.labLogicalName);
            this.groupBox2.Controls.Add(this.txtClass_ID);
            this.groupBox2.Controls.Add(this.labClass_ID);
            this.groupBox2.Location = new System.Drawing.Point(23, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(394, 75);
            this.groupBox2.TabIndex = 103;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "script_logical_name :  structure object";
            // 
            // txtindex
            // 
            this.txtindex.Location = new System.Drawing.Point(260, 48);
            this.txtindex.Name = "txtindex";
            this.txtindex.Size = new System.Drawing.Size(70, 22);
            this.txtindex.TabIndex = 96;
            // 
            // labindex
            // 
            this.labindex.AutoSize = true;
            this.labindex.Location = new System.Drawing.Point(166, 51);
            this.labindex.Name = "labindex";
            this.labindex.Size = new System.Drawing.Size(43, 16);
            this.labindex.TabIndex = 95;
            this.labindex.Text = "Index:";
            // 
            // txtattribute_id
            // 
            this.txtattribute_id.Location = new System.Drawing.Point(80, 48);
            this.txtattribute_id.Name = "txtattribute_id";
            this.txtattribute_id.Size = new System.Drawing.Size(70, 22);
            this.txtattribute_id.TabIndex = 94;
            // 
            // labattribute_id
            // 
            this.labattribute_id.AutoSize = true;
            this.labattribute_id.Location = new System.Drawing.Point(11, 51);
            this.labattribute_id.Name = "labattribute_id";
            this.labattribute_id.Size = new System.Drawing.Size(71, 16);
            this.labattribute_id.TabIndex = 93;
            this.labattribute_id.Text = "AttributeId:";
            // 
            // txtLogicalName
            // 
            this.txtLogicalName.Location = new System.Drawing.Point(260, 20);
            this.txtLogicalName.Name = "txtLogicalName";
            this.txtLogicalName.Size = new System.Drawing.Size(124, 22);
            this.txtLogicalName.TabIndex = 92;
            // 
            // labLogicalName
            // 
            this.labLogicalName.AutoSize = true;
            this.labLogicalName.Location = new System.Drawing.Point(166, 23);
            this.labLogicalName.Name = "labLogicalName";
            this.labLogicalName.Size = new System.Drawing.Size(91, 16);
            this.labLogicalName.TabIndex = 91;
            this.labLogicalName.Text = "Logical Name:";
            // 
            // txtClass_ID
            // 
            this.txtClass_ID.Location = new System.Drawing.Point(80, 20);
            this.txtClass_ID.Name = "txtClass_ID";
            this.txtClass_ID.Size = new System.Drawing.Size(70, 22);
            this.txtClass_ID.TabIndex = 90;
            // 
            // labClass_ID
            // 
            this.labClass_ID.AutoSize = true;
            this.labClass_ID.Location = new System.Drawing.Point(11, 23);
            this.labClass_ID.Name = "labClass_ID";
            this.labClass_ID.Size = new System.Drawing.Size(64, 16);
            this.labClass_ID.TabIndex = 89;
            this.labClass_ID.Text = "Class_ID:";
            // 
            // txtcaller_id
            // 
            this.txtcaller_id.Location = new System.Drawing.Point(101, 6);
            this.txtcaller_id.Name = "txtcaller_id";
            this.txtcaller_id.Size = new System.Drawing.Size(189, 22);
            this.txtcaller_id.TabIndex = 99;
            // 
            // labcaller_id
            // 
            this.labcaller_id.AutoSize = true;
            this.labcaller_id.Location = new System.Drawing.Point(39, 9);
            this.labcaller_id.Name = "labcaller_id";
            this.labcaller_id.Size = new System.Drawing.Size(62, 16);
            this.labcaller_id.TabIndex = 93;
            this.labcaller_id.Text = "Caller_id:";
            // 
            // btnDel_list_of_senders_and_actions
            // 
            this.btnDel_list_of_senders_and_actions.Location = new System.Drawing.Point(463, 116);
            this.btnDel_list_of_senders_and_actions.Name = "btnDel_list_of_senders_and_actions";
            this.btnDel_list_of_senders_and_actions.Size = new System.Drawing.Size(79, 32);
            this.btnDel_list_of_senders_and_actions.TabIndex = 87;
            this.btnDel_list_of_senders_and_actions.Text = "Del";
            this.btnDel_list_of_senders_and_actions.UseVisualStyleBackColor = true;
            this.btnDel_list_of_senders_and_actions.Click += new System.EventHandler(this.btnDel_list_of_senders_and_actions_Click);
            // 
            // btnModify_list_of_senders_and_actions
            // 
            this.btnModify_list_of_senders_and_actions.Location = new System.Drawing.Point(461, 74);
            this.btnModify_list_of_senders_and_actions.Name = "btnModify_list_of_senders_and_actions";
            this.btnModify_list_of_senders_and_actions.Size = new System.Drawing.Size(79, 32);
            this.btnModify_list_of_senders_and_actions.TabIndex = 86;
            this.btnModify_list_of_senders_and_actions.Text = "Modify";
            this.btnModify_list_of_senders_and_actions.UseVisualStyleBackColor = true;
            this.btnModify_list_of_senders_and_actions.Click += new System.EventHandler(this.btnModify_list_of_senders_and_actions_Click);
            // 
            // btnAdd_list_of_senders_and_actions
            // 
            this.btnAdd_list_of_senders_and_actions.Location = new System.Drawing.Point(461, 32);
            this.btnAdd_list_of_senders_and_actions.Name = "btnAdd_list_of_senders_and_actions";
            this.btnAdd_list_of_senders_and_actions.Size = new System.Drawing.Size(79, 32);
            this.btnAdd_list_of_senders_and_actions.TabIndex = 85;
            this.btnAdd_list_of_senders_and_actions.Text = "Add";
            this.btnAdd_list_of_senders_and_actions.UseVisualStyleBackColor = true;
            this.btnAdd_list_of_senders_and_actions.Click += new System.EventHandler(this.btnAdd_list_of_senders_and_actions_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnRead_list_of_senders_and_actions);
            this.panel5.Controls.Add(this.btnSet_list_of_senders_and_actions);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(565, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(74, 303);
            this.panel5.TabIndex = 6;
            // 
            // btnRead_list_of_senders_and_actions
            // 
            this.btnRead_list_of_senders_and_actions.Location = new System.Drawing.Point(6, 45);
            this.btnRead_list_of_senders_and_actions.Name = "btnRead_list_of_senders_and_actions";
            this.btnRead_list_of_senders_and_actions.Size = new System.Drawing.Size(61, 32);
            this.btnRead_list_of_senders_and_actions.TabIndex = 93;
            this.btnRead_list_of_senders_and_actions.Text = "Read";
            this.btnRead_list_of_senders_and_actions.UseVisualStyleBackColor = true;
            this.btnRead_list_of_senders_and_actions.Click += new System.EventHandler(this.btnRead_list_of_senders_and_actions_Click);
            // 
            // btnSet_list_of_senders_and_actions
            // 
            this.btnSet_list_of_senders_and_actions.Location = new System.Drawing.Point(6, 83);
            this.btnSet_list_of_senders_and_actions.Name = "btnSet_list_of_senders_and_actions";
            this.btnSet_list_of_senders_and_actions.Size = new System.Drawing.Size(61, 32);
            this.btnSet_list_of_senders_and_actions.TabIndex = 92;
            this.btnSet_list_of_senders_and_actions.Text = "Set";
            this.btnSet_list_of_senders_and_actions.UseVisualStyleBackColor = true;
            this.btnSet_list_of_senders_and_actions.Click += new System.EventHandler(this.btnSet_list_of_senders_and_actions_Click);
            // 
            // Cetus02MessageHandlerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gblist_of_senders_and_actions);
            this.Controls.Add(this.gbMessage_content);
            this.Controls.Add(this.gbListening_window);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02MessageHandlerForm";
            this.Text = "Cetus02MessageHandlerForm";
            this.Load += new System.EventHandler(this.Cetus02MessageHandlerForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbListening_window.ResumeLayout(false);
            this.gbListening_window.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.gbMessage_content.ResumeLayout(false);
            this.gbMessage_content.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gblist_of_senders_and_actions.ResumeLayout(false);
            this.pnllist_of_senders_and_actionsDetail.ResumeLayout(false);
            this.pnllist_of_senders_and_actionsDetail.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
