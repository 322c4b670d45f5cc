/*
 * Configures a device's message handler over DLMS through three lists: listening windows
 * (start/end time pairs), allowed senders (strings) and senders with actions (sender id, script
 * logical name, selector). Each list follows the same path: a Read handler asks the shared
 * messageHandleClass to read from the device through dlmsOper and then copies its list property
 * into a control. A Set handler first copies the control back into that property and then asks
 * messageHandleClass to write it. Add, Del and grid-editing handlers change only the controls, so
 * nothing reaches the device until Set runs. The bottom Read and Set buttons run the per-list
 * handlers in sequence.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    public class MessageHandleForm : Common.Forms.BasicForm
    {
        /// <summary>
        /// Holds the device-side lists and does the actual reads and writes; the form only moves
        /// data between it and the controls. When null, as after the parameterless constructor,
        /// every Read, Set and Fill method returns without doing anything.
        /// </summary>
        protected MessageHandleClass messageHandleClass;
        /// <summary>
        /// Passed to every messageHandleClass read and set call; its GetClassDLMS.ErrorMessage
        /// supplies the detail text when one of those calls returns false.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// Holds the text editor of the grid cell currently being edited, captured in
        /// EditingControlShowing so Cells_KeyPress can filter its keystrokes.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit;

        #region 控件

        #region 窗体
        /// <summary>
        /// Designer container disposed in Dispose; nothing in InitializeComponent adds to it, so it
        /// stays null unless other code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gb_ListeningWindow;
        private System.Windows.Forms.Button btn_AddListeningWindow;
        private System.Windows.Forms.Button btn_DelListeningWindow;
        private System.Windows.Forms.ListView lv_ListeningWindow;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btn_SetListeningWindow;
        private System.Windows.Forms.Button btn_ReadListeningWindow;
        private System.Windows.Forms.Label lab_EndTime;
        private System.Windows.Forms.Label lab_StartTime;
        private System.Windows.Forms.GroupBox gb_ListOfSendersAndActions;
        private System.Windows.Forms.Button btn_ReadListOfSendersAndActions;
        private System.Windows.Forms.ListView lv_ListOfSendersAndActions;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btn_SetListOfSendersAndActions;
        private System.Windows.Forms.DataGridView dateGrid_ListOfSendersOfActions;
        private System.Windows.Forms.Button btn_DelListOfSendersAndActions;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.CheckBox ck_End;
        private System.Windows.Forms.CheckBox ck_Start;
        /// <summary>
        /// Protected, as are the allowed-senders controls below, so derived forms can reach them;
        /// btn_Set_Click checks btn_SetListOfAllowedSenders.Visible to decide whether to write that
        /// list.
        /// </summary>
        protected System.Windows.Forms.TabControl tabControl1;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_EndTime;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_StartTime;
        protected System.Windows.Forms.Button btn_ReadListOfAllowedSenders;
        protected System.Windows.Forms.GroupBox gb_ListOfAllowedSenders;
        protected System.Windows.Forms.ListBox lb_ListOfAllowedSenders;
        protected System.Windows.Forms.Button btn_SetListOfAllowedSenders;
        protected System.Windows.Forms.Button btn_DelListOfAllowedSenders;
        protected System.Windows.Forms.Button btn_AddListOfAllowedSenders;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.TextBox tb_Sender;
        #endregion
        #endregion

        /// <summary>
        /// Leaves messageHandleClass and dlmsOper null, so the read and set buttons do nothing.
        /// </summary>
        public MessageHandleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both arguments are stored as given; the form shares the caller's messageHandleClass
        /// instance, so reads and fills change the caller's lists.
        /// </summary>
        public MessageHandleForm(MessageHandleClass messagehandleclass, BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();

            messageHandleClass = messagehandleclass;
            dlmsOper = dlmsoper;
        }

        #region 读取监听窗口

        private void btn_ReadListeningWindow_Click(object sender, EventArgs e)
        {
            // Every device-facing click handler follows this pattern: Global.Start before the
            // work, any exception reported through ShowStatusText instead of escaping, and
            // Global.End in finally so it runs on success, failure and exception alike.
            Global.Start(sender as Button, this);
            try
            {
                ReadListeningWindow();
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
        /// 读取监听窗口
        /// </summary>
        private void ReadListeningWindow()
        {
            // A failed read leaves the list view as it was; it is cleared and refilled only on
            // success.
            if (messageHandleClass != null)
            {
                if (messageHandleClass.ReadListeningWindow(dlmsOper))
                {
                    ShowListeningWindow();
                    ShowStatusText(Const.S_Read + gb_ListeningWindow.Text + " " + Const.S_Succ);
                }
                else
                {
                    // The status text joins the group box caption with the DLMS error message, so
                    // renaming the group box changes these messages.
                    ShowStatusText(Const.S_Read + gb_ListeningWindow.Text + " " + Const.S_Fail + ":" +
                         dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowListeningWindow()
        {
            // Clears before the null checks, so a null class or null list leaves an empty view.
            lv_ListeningWindow.Items.Clear();
            if (messageHandleClass != null)
            {
                List<Melsazo.DLMS.WindowElement> list = messageHandleClass.ListeningWindow;
                if (list != null)
                {
                    foreach (Melsazo.DLMS.WindowElement item in list)
                    {
                        ListViewItem lvi = new ListViewItem();
                        // The WindowElement stored in Tag is what FillListeningWindow later sends;
                        // the row text is only a rendering of it.
                        lvi.Tag = item;
                        lv_ListeningWindow.Items.Add(lvi);
                        // The item is added before it is filled; FillListeningWindowListItem only
                        // needs a non-null Tag.
                        FillListeningWindowListItem(lvi);
                    }
                }
            }
        }

        private void FillListeningWindowListItem(ListViewItem item)
        {
            if ((item != null) && item.Tag != null)
            {
                Melsazo.DLMS.WindowElement wind = (Melsazo.DLMS.WindowElement)item.Tag;
                // Clearing SubItems also clears the first column, so Text is set afterwards; the
                // end time becomes the second column.
                item.SubItems.Clear();

                item.Text = Global.CustomDateTimeToDateTimeFormatString(wind.StartTime);
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(wind.EndTime));
            }
        }
        #endregion

        #region 设置监听窗口
        private void btn_SetListeningWindow_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetListeningWindow();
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

        private void SetListeningWindow()
        {
            if (messageHandleClass != null)
            {
                // The list is rebuilt from the view before the write, so the device gets exactly
                // what is on screen, including rows added but never read.
                FillListeningWindow();
                if (messageHandleClass.SetListeningWindow(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ListeningWindow.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ListeningWindow.Text + " " + Const.S_Fail +
                         ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillListeningWindow()
        {
            if (messageHandleClass != null)
            {
                // A new list replaces the class's property rather than editing the old one; items
                // without a Tag are skipped.
                List<Melsazo.DLMS.WindowElement> list = new List<Melsazo.DLMS.WindowElement>();
                foreach (ListViewItem item in lv_ListeningWindow.Items)
                {
                    if (item.Tag != null)
                    {
                        Melsazo.DLMS.WindowElement wind = (Melsazo.DLMS.WindowElement)item.Tag;
                        list.Add(wind);
                    }
                }
                messageHandleClass.ListeningWindow = list;
            }
        }
        #endregion

        #region 读取允许发送者清单
        private void btn_ReadListOfAllowedSenders_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadListOfAllowedSenders();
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
        /// 读取允许发送者清单
        /// </summary>
        private void ReadListOfAllowedSenders()
        {
            if (messageHandleClass != null)
            {
                if (messageHandleClass.ReadListOfAllowedSenders(dlmsOper))
                {
                    // Refills the list box from messageHandleClass.ListOfAllowedSenders, in list
                    // order.
                    ShowListOfAllowedSenders();
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedSenders.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedSenders.Text + " " + Const.S_Fail + ":" +
                         dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowListOfAllowedSenders()
        {
            lb_ListOfAllowedSenders.Items.Clear();
            if (messageHandleClass != null)
            {
                List<String> list = messageHandleClass.ListOfAllowedSenders;
                if (list != null)
                {
                    foreach (String str in list)
                    {
                        lb_ListOfAllowedSenders.Items.Add(str);
                    }
                }
            }
        }
        #endregion

        #region 设置允许发送者清单
        private void btn_SetListOfAllowedSenders_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetListOfAllowedSenders();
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

        private void SetListOfAllowedSenders()
        {
            if (messageHandleClass != null)
            {
                // Copies the list box into the class before writing, as in SetListeningWindow.
                FillListOfAllowedSenders();
                if (messageHandleClass.SetListOfAllowedSenders(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedSenders.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedSenders.Text + " " + Const.S_Fail +
                         ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillListOfAllowedSenders()
        {
            if (messageHandleClass != null)
            {
                List<String> list = new List<String>();
                // Each list box item is read back as a String; btn_AddListOfAllowedSenders_Click
                // and ShowListOfAllowedSenders add only strings.
                foreach (String str in lb_ListOfAllowedSenders.Items)
                {
                    list.Add(str);
                }
                messageHandleClass.ListOfAllowedSenders = list;
            }
        }
        #endregion
        /// <summary>
        /// Removes only the first selected row, even if several are selected; with no selection
        /// nothing happens.
        /// </summary>
        private void btn_DelListeningWindow_Click(object sender, EventArgs e)
        {
            if (lv_ListeningWindow.SelectedIndices.Count > 0)
            {
                ListViewItem item = lv_ListeningWindow.SelectedItems[0];
                lv_ListeningWindow.Items.Remove(item);
            }
        }

        /// <summary>
        /// Builds a new window from the two date-time controls; ck_Start and ck_End are not
        /// consulted, so both times are always taken as shown.
        /// </summary>
        private void btn_AddListeningWindow_Click(object sender, EventArgs e)
        {
            Melsazo.DLMS.WindowElement window;
            window = new Melsazo.DLMS.WindowElement();

            CustomDateTimeCtrl.CustomDateTime stime = cdt_StartTime.CustomDateTime;
            // Copies the control's fields one by one, including day of week, into the DLMS
            // CustomDateTime type that WindowElement holds.
            window.StartTime = new Melsazo.DLMS.CustomDateTime(stime.Year, stime.Month, stime.Dayofmonth, stime.Dayofweek, stime.Hour, stime.Minute, stime.Seconds);
            CustomDateTimeCtrl.CustomDateTime etime = cdt_EndTime.CustomDateTime;
            window.EndTime = new Melsazo.DLMS.CustomDateTime(etime.Year, etime.Month, etime.Dayofmonth, etime.Dayofweek, etime.Hour, etime.Minute, etime.Seconds);

            ListViewItem lvi = new ListViewItem();
            lvi.Tag = window;
            lv_ListeningWindow.Items.Add(lvi);
            FillListeningWindowListItem(lvi);
        }

        private void btn_AddListOfAllowedSenders_Click(object sender, EventArgs e)
        {
            // Blank or all-space input shows a message and returns the focus to the text box;
            // otherwise the trimmed text is added, and duplicates are not rejected.
            if (string.IsNullOrEmpty(tb_Sender.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please enter call text.");
                tb_Sender.Focus();
                return;
            }

            lb_ListOfAllowedSenders.Items.Add(tb_Sender.Text.Trim());
        }

        private void btn_DelListOfAllowedSenders_Click(object sender, EventArgs e)
        {
            if (lb_ListOfAllowedSenders.SelectedItem != null)
            {
                // Removes by value, so if the same text appears twice the first match is removed.
                lb_ListOfAllowedSenders.Items.Remove(lb_ListOfAllowedSenders.SelectedItem);
            }
        }

        #region 读取发生者和动作
        private void btn_ReadListOfSendersAndActions_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadListOfSendersAndActions();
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
        /// 读取发生者和动作
        /// </summary>
        private void ReadListOfSendersAndActions()
        {
            if (messageHandleClass != null)
            {
                if (messageHandleClass.ReadListOfSendersAndActions(dlmsOper))
                {
                    // The grid, not the hidden lv_ListOfSendersAndActions, is what Read fills and
                    // what FillListOfSendersAndActions reads back.
                    ShowListOfSendersAndActionsToGrid();
                    ShowStatusText(Const.S_Read + gb_ListOfSendersAndActions.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ListOfSendersAndActions.Text + " " + Const.S_Fail + ":" +
                         dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowListOfSendersAndActionsToGrid()
        {
            // Clearing rows leaves the grid's new-row placeholder in place; each element becomes
            // one row of sender id text, dotted logical name and selector number.
            dateGrid_ListOfSendersOfActions.Rows.Clear();
            if (messageHandleClass != null)
            {
                foreach (Melsazo.DLMS.UsersAndActionsElement item in messageHandleClass.ListOfSendersAndActions)
                {
                    dateGrid_ListOfSendersOfActions.Rows.Add
                    (
                    Global.OctetStringToString(item.UserId),
                    Common.Common.Hex2OBISCode(item.Script.LogicalName),
                    item.Script.Selector.ToString()
                    );
                }
            }
        }

        /// <summary>
        /// Fills lv_ListOfSendersAndActions, which the designer sets to Visible = false; the Set
        /// path reads from the grid, not from this view.
        /// </summary>
        private void ShowListOfSendersAndActions()
        {
            lv_ListOfSendersAndActions.Items.Clear();
            if (messageHandleClass != null)
            {
                foreach (Melsazo.DLMS.UsersAndActionsElement item in messageHandleClass.ListOfSendersAndActions)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Tag = item;
                    lv_ListOfSendersAndActions.Items.Add(lvi);
                    FillListOfSendersAndActionsItem(lvi);
                }
            }
        }

        private void FillListOfSendersAndActionsItem(ListViewItem item)
        {
            if ((item != null) && item.Tag != null)
            {
                Melsazo.DLMS.UsersAndActionsElement element = (Melsazo.DLMS.UsersAndActionsElement)item.Tag;
                item.SubItems.Clear();

                // Shows the raw UserId and LogicalName values rather than converting them as the
                // grid version does.
                item.Text = element.UserId.ToString();
                item.SubItems.Add(element.Script.LogicalName);
                item.SubItems.Add(element.Script.Selector.ToString());
            }
        }
        #endregion

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whoever subscribed onDelagateClose; with no subscriber the Exit
            // button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void dateGrid_ListOfSendersOfActions_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Runs each time a text cell goes into edit mode; the whole cell text is selected
                // so typing replaces the old value.
                CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                CellEdit.SelectAll();
                CellEdit.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
            }
        }

        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Logical name (index 1) and Selector (index 2) columns are filtered; Sender
            // Id takes any key.
            if ((dateGrid_ListOfSendersOfActions.CurrentCellAddress.X == 1) || (dateGrid_ListOfSendersOfActions.CurrentCellAddress.X == 2))
            {
                // Character codes 48 to 57 are the digits 0 to 9; besides those, only '.' (46),
                // backspace (8) and Enter (13) get through. Typing 'a' is blocked, while '1' and
                // '.' pass.
                if ((Convert.ToInt32(e.KeyChar) < 48 || Convert.ToInt32(e.KeyChar) > 57))
                {
                    if ((Convert.ToInt32(e.KeyChar) != 46) && (Convert.ToInt32(e.KeyChar) != 8) && (Convert.ToInt32(e.KeyChar) != 13))
                    {
                        e.Handled = true;
                    }
                }
                // The selector must be a whole number, so the dot that the block above lets
                // through is blocked again here; Selector accepts digits, backspace and Enter
                // only.
                if (dateGrid_ListOfSendersOfActions.CurrentCellAddress.X == 2)
                {
                    if (Convert.ToInt32(e.KeyChar) == 46)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void dateGrid_ListOfSendersOfActions_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The new-row placeholder is never validated, so leaving an empty new row is not
            // blocked.
            if (dateGrid_ListOfSendersOfActions.Rows[e.RowIndex].IsNewRow) return;
            if (e.ColumnIndex == 1)
            {
                // Empty logical names pass here; CheckValid catches empty cells whose Value is
                // null when Set is pressed.
                if (!string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    if (!Global.CheckOBISFormat(e.FormattedValue.ToString()))
                    {
                        dateGrid_ListOfSendersOfActions.Rows[e.RowIndex].ErrorText = "Please check script logical name";
                        // Cancelling keeps the focus in the cell until the text passes
                        // Global.CheckOBISFormat; the row error text marks the row meanwhile.
                        e.Cancel = true;
                    }
                }
            }
        }

        private void dateGrid_ListOfSendersOfActions_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after any cell passes validation and clears the error set above.
            dateGrid_ListOfSendersOfActions.Rows[e.RowIndex].ErrorText = null;
        }
        #region 设置发生者和动作
        private void btn_SetListOfSendersAndActions_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Validation runs first so FillListOfSendersAndActions never calls ToString on a
                // null cell value; on failure nothing is written and no status text is shown.
                if (CheckValid())
                {
                    SetListOfSendersAndActions();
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

        private bool CheckValid()
        {
            foreach (DataGridViewRow dr in dateGrid_ListOfSendersOfActions.Rows)
            {
                if (!dr.IsNewRow)
                {
                    // Checks the three columns of each real row; the first empty cell found stops
                    // the loop with a message and returns false.
                    for (int i = 0; i < 3; i++)
                    {
                        if (dr.Cells[i].Value == null)
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("Please fill " + gb_ListOfSendersAndActions.Text);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private void SetListOfSendersAndActions()
        {
            if (messageHandleClass != null)
            {
                FillListOfSendersAndActions();
                if (messageHandleClass.SetListOfSendersAndActions(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ListOfSendersAndActions.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ListOfSendersAndActions.Text + " " + Const.S_Fail +
                       ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillListOfSendersAndActions()
        {
            if (messageHandleClass != null)
            {
                List<Melsazo.DLMS.UsersAndActionsElement> list = new List<Melsazo.DLMS.UsersAndActionsElement>();
                foreach (DataGridViewRow dr in dateGrid_ListOfSendersOfActions.Rows)
                {
                    if (!dr.IsNewRow)
                    {
                        Melsazo.DLMS.UsersAndActionsElement element;
                        element = new Melsazo.DLMS.UsersAndActionsElement();
                        // Sender id text is trimmed and converted by Global.StringToOctetString;
                        // the logical name goes through Common.OBISCode2Hex, the reverse of the
                        // Hex2OBISCode used when showing.
                        element.UserId = Global.StringToOctetString(dr.Cells[0].Value.ToString().Trim());
                        element.Script.LogicalName = Common.Common.OBISCode2Hex(dr.Cells[1].Value.ToString());
                        // Selector text is digits only, but Convert.ToUInt16 throws
                        // OverflowException above 65535, e.g. "70000"; the exception reaches the
                        // click handler's catch and shows as status text, and nothing is written.
                        element.Script.Selector = Convert.ToUInt16(dr.Cells[2].Value);
                        list.Add(element);
                    }
                }
                messageHandleClass.ListOfSendersAndActions = list;
            }
        }
        #endregion

        private void btn_DelListOfSendersAndActions_Click(object sender, EventArgs e)
        {
            // Needs a whole selected row (the grid's SelectionMode is not set here, so that
            // usually means clicking the row header), and excludes the new-row placeholder, which
            // the grid does not allow to be removed.
            if ((dateGrid_ListOfSendersOfActions.SelectedRows.Count > 0)
                 && (!dateGrid_ListOfSendersOfActions.SelectedRows[0].IsNewRow))
            {
                dateGrid_ListOfSendersOfActions.Rows.RemoveAt(
                dateGrid_ListOfSendersOfActions.SelectedRows[0].Index);
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Runs the three reads in order with the bottom button as sender, so each
            // Global.Start/End pair gets btn_read; a failure in one read is reported and the next
            // still runs.
            btn_ReadListeningWindow_Click(sender, e);
            btn_ReadListOfAllowedSenders_Click(sender, e);
            btn_ReadListOfSendersAndActions_Click(sender, e);
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            btn_SetListeningWindow_Click(sender, e);

            // Writes the allowed-senders list only when its Set button is visible; the designer
            // makes it invisible, so by default only the window and senders-and-actions lists are
            // written.
            if (btn_SetListOfAllowedSenders.Visible == true)
                btn_SetListOfAllowedSenders_Click(sender, e);

            // Runs CheckValid like its own button, so an incomplete grid stops only this last
            // write, not the ones before it.
            btn_SetListOfSendersAndActions_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called from Dispose() rather than a finalizer;
            // base.Dispose then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gb_ListOfSendersAndActions = new System.Windows.Forms.GroupBox();
            this.dateGrid_ListOfSendersOfActions = new System.Windows.Forms.DataGridView();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_DelListOfSendersAndActions = new System.Windows.Forms.Button();
            this.btn_SetListOfSendersAndActions = new System.Windows.Forms.Button();
            this.btn_ReadListOfSendersAndActions = new System.Windows.Forms.Button();
            this.lv_ListOfSendersAndActions = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.gb_ListOfAllowedSenders = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_Sender = new System.Windows.Forms.TextBox();
            this.btn_DelListOfAllowedSenders = new System.Windows.Forms.Button();
            this.btn_AddListOfAllowedSenders = new System.Windows.Forms.Button();
            this.btn_SetListOfAllowedSenders = new System.Windows.Forms.Button();
            this.btn_ReadListOfAllowedSenders = new System.Windows.Forms.Button();
            this.lb_ListOfAllowedSenders = new System.Windows.Forms.ListBox();
            this.gb_ListeningWindow = new System.Windows.Forms.GroupBox();
            this.cdt_EndTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.cdt_StartTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.ck_End = new System.Windows.Forms.CheckBox();
            this.ck_Start = new System.Windows.Forms.CheckBox();
            this.btn_AddListeningWindow = new System.Windows.Forms.Button();
            this.btn_DelListeningWindow = new System.Windows.Forms.Button();
            this.lv_ListeningWindow = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_SetListeningWindow = new System.Windows.Forms.Button();
            this.btn_ReadListeningWindow = new System.Windows.Forms.Button();
            this.lab_EndTime = new System.Windows.Forms.Label();
            this.lab_StartTime = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_ListOfSendersAndActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateGrid_ListOfSendersOfActions)).BeginInit();
            this.gb_ListOfAllowedSenders.SuspendLayout();
            this.gb_ListeningWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 46);
            this.panel1.TabIndex = 3;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_Set.Location = new System.Drawing.Point(389, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(112, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_read.Location = new System.Drawing.Point(266, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(112, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exit.Location = new System.Drawing.Point(512, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 519);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(625, 490);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Message Handler";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.gb_ListOfSendersAndActions);
            this.groupBox1.Controls.Add(this.gb_ListOfAllowedSenders);
            this.groupBox1.Controls.Add(this.gb_ListeningWindow);
            this.groupBox1.Location = new System.Drawing.Point(4, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(616, 477);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Message handler";
            // 
            // gb_ListOfSendersAndActions
            // 
            this.gb_ListOfSendersAndActions.Controls.Add(this.dateGrid_ListOfSendersOfActions);
            this.gb_ListOfSendersAndActions.Controls.Add(this.btn_DelListOfSendersAndActions);
            this.gb_ListOfSendersAndActions.Controls.Add(this.btn_SetListOfSendersAndActions);
            this.gb_ListOfSendersAndActions.Controls.Add(this.btn_ReadListOfSendersAndActions);
            this.gb_ListOfSendersAndActions.Controls.Add(this.lv_ListOfSendersAndActions);
            this.gb_ListOfSendersAndActions.Location = new System.Drawing.Point(186, 276);
            this.gb_ListOfSendersAndActions.Name = "gb_ListOfSendersAndActions";
            this.gb_ListOfSendersAndActions.Size = new System.Drawing.Size(419, 193);
            this.gb_ListOfSendersAndActions.TabIndex = 19;
            this.gb_ListOfSendersAndActions.TabStop = false;
            this.gb_ListOfSendersAndActions.Text = "List of senders and actions";
            // 
            // dateGrid_ListOfSendersOfActions
            // 
            this.dateGrid_ListOfSendersOfActions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dateGrid_ListOfSendersOfActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col1,
            this.col2,
            this.Column1});
            this.dateGrid_ListOfSendersOfActions.Location = new System.Drawing.Point(6, 20);
            this.dateGrid_ListOfSendersOfActions.Name = "dateGrid_ListOfSendersOfActions";
            this.dateGrid_ListOfSendersOfActions.RowTemplate.Height = 23;
            this.dateGrid_ListOfSendersOfActions.Size = new System.Drawing.Size(409, 144);
            this.dateGrid_ListOfSendersOfActions.TabIndex = 54;
            this.dateGrid_ListOfSendersOfActions.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dateGrid_ListOfSendersOfActions_CellValidated);
            this.dateGrid_ListOfSendersOfActions.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dateGrid_ListOfSendersOfActions_CellValidating);
            this.dateGrid_ListOfSendersOfActions.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dateGrid_ListOfSendersOfActions_EditingControlShowing);
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.Format = "\"{0:d}.{1:d}.{2:d}.{3:d}.{4:d}.{5:d}\" ";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.col1.DefaultCellStyle = dataGridViewCellStyle1;
            this.col1.FillWeight = 111.9289F;
            this.col1.HeaderText = "Sender Id";
            this.col1.Name = "col1";
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.col2.DefaultCellStyle = dataGridViewCellStyle2;
            this.col2.FillWeight = 111.9289F;
            this.col2.HeaderText = "Logical name";
            this.col2.Name = "col2";
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle3.Format = "0.1.2.3.4.5";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.FillWeight = 76.14214F;
            this.Column1.HeaderText = "Selector";
            this.Column1.Name = "Column1";
            this.Column1.ToolTipText = "Selector";
            // 
            // btn_DelListOfSendersAndActions
            // 
            this.btn_DelListOfSendersAndActions.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_DelListOfSendersAndActions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelListOfSendersAndActions.Location = new System.Drawing.Point(367, 165);
            this.btn_DelListOfSendersAndActions.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelListOfSendersAndActions.Name = "btn_DelListOfSendersAndActions";
            this.btn_DelListOfSendersAndActions.Size = new System.Drawing.Size(50, 26);
            this.btn_DelListOfSendersAndActions.TabIndex = 56;
            this.btn_DelListOfSendersAndActions.Text = "Del";
            this.btn_DelListOfSendersAndActions.UseVisualStyleBackColor = true;
            this.btn_DelListOfSendersAndActions.Click += new System.EventHandler(this.btn_DelListOfSendersAndActions_Click);
            // 
            // btn_SetListOfSendersAndActions
            // 
            this.btn_SetListOfSendersAndActions.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetListOfSendersAndActions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetListOfSendersAndActions.Location = new System.Drawing.Point(302, 165);
            this.btn_SetListOfSendersAndActions.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetListOfSendersAndActions.Name = "btn_SetListOfSendersAndActions";
            this.btn_SetListOfSendersAndActions.Size = new System.Drawing.Size(50, 26);
            this.btn_SetListOfSendersAndActions.TabIndex = 55;
            this.btn_SetListOfSendersAndActions.Text = "Set";
            this.btn_SetListOfSendersAndActions.UseVisualStyleBackColor = true;
            this.btn_SetListOfSendersAndActions.Click += new System.EventHandler(this.btn_SetListOfSendersAndActions_Click);
            // 
            // btn_ReadListOfSendersAndActions
            // 
            this.btn_ReadListOfSendersAndActions.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadListOfSendersAndActions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadListOfSendersAndActions.Location = new System.Drawing.Point(246, 165);
            this.btn_ReadListOfSendersAndActions.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadListOfSendersAndActions.Name = "btn_ReadListOfSendersAndActions";
            this.btn_ReadListOfSendersAndActions.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadListOfSendersAndActions.TabIndex = 51;
            this.btn_ReadListOfSendersAndActions.Text = "Read";
            this.btn_ReadListOfSendersAndActions.UseVisualStyleBackColor = true;
            this.btn_ReadListOfSendersAndActions.Click += new System.EventHandler(this.btn_ReadListOfSendersAndActions_Click);
            // 
            // lv_ListOfSendersAndActions
            // 
            this.lv_ListOfSendersAndActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lv_ListOfSendersAndActions.GridLines = true;
            this.lv_ListOfSendersAndActions.Location = new System.Drawing.Point(10, 20);
            this.lv_ListOfSendersAndActions.Name = "lv_ListOfSendersAndActions";
            this.lv_ListOfSendersAndActions.Size = new System.Drawing.Size(322, 125);
            this.lv_ListOfSendersAndActions.TabIndex = 0;
            this.lv_ListOfSendersAndActions.UseCompatibleStateImageBehavior = false;
            this.lv_ListOfSendersAndActions.View = System.Windows.Forms.View.Details;
            this.lv_ListOfSendersAndActions.Visible = false;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Sender Id";
            this.columnHeader3.Width = 81;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Logical name";
            this.columnHeader4.Width = 134;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Selector";
            this.columnHeader5.Width = 71;
            // 
            // gb_ListOfAllowedSenders
            // 
            this.gb_ListOfAllowedSenders.Controls.Add(this.label11);
            this.gb_ListOfAllowedSenders.Controls.Add(this.tb_Sender);
            this.gb_ListOfAllowedSenders.Controls.Add(this.btn_DelListOfAllowedSenders);
            this.gb_ListOfAllowedSenders.Controls.Add(this.btn_AddListOfAllowedSenders);
            this.gb_ListOfAllowedSenders.Controls.Add(this.btn_SetListOfAllowedSenders);
            this.gb_ListOfAllowedSenders.Controls.Add(this.btn_ReadListOfAllowedSenders);
            this.gb_ListOfAllowedSenders.Controls.Add(this.lb_ListOfAllowedSenders);
            this.gb_ListOfAllowedSenders.Location = new System.Drawing.Point(10, 277);
            this.gb_ListOfAllowedSenders.Name = "gb_ListOfAllowedSenders";
            this.gb_ListOfAllowedSenders.Size = new System.Drawing.Size(168, 190);
            this.gb_ListOfAllowedSenders.TabIndex = 18;
            this.gb_ListOfAllowedSenders.TabStop = false;
            this.gb_ListOfAllowedSenders.Text = "List of allowed senders";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(147, 131);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 16);
            this.label11.TabIndex = 47;
            this.label11.Text = "Sender";
            this.label11.Visible = false;
            // 
            // tb_Sender
            // 
            this.tb_Sender.Location = new System.Drawing.Point(148, 150);
            this.tb_Sender.Name = "tb_Sender";
            this.tb_Sender.Size = new System.Drawing.Size(67, 22);
            this.tb_Sender.TabIndex = 52;
            this.tb_Sender.Visible = false;
            // 
            // btn_DelListOfAllowedSenders
            // 
            this.btn_DelListOfAllowedSenders.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_DelListOfAllowedSenders.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelListOfAllowedSenders.Location = new System.Drawing.Point(162, 77);
            this.btn_DelListOfAllowedSenders.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelListOfAllowedSenders.Name = "btn_DelListOfAllowedSenders";
            this.btn_DelListOfAllowedSenders.Size = new System.Drawing.Size(53, 26);
            this.btn_DelListOfAllowedSenders.TabIndex = 49;
            this.btn_DelListOfAllowedSenders.Text = "Del";
            this.btn_DelListOfAllowedSenders.UseVisualStyleBackColor = true;
            this.btn_DelListOfAllowedSenders.Visible = false;
            this.btn_DelListOfAllowedSenders.Click += new System.EventHandler(this.btn_DelListOfAllowedSenders_Click);
            // 
            // btn_AddListOfAllowedSenders
            // 
            this.btn_AddListOfAllowedSenders.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_AddListOfAllowedSenders.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddListOfAllowedSenders.Location = new System.Drawing.Point(162, 103);
            this.btn_AddListOfAllowedSenders.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddListOfAllowedSenders.Name = "btn_AddListOfAllowedSenders";
            this.btn_AddListOfAllowedSenders.Size = new System.Drawing.Size(53, 26);
            this.btn_AddListOfAllowedSenders.TabIndex = 48;
            this.btn_AddListOfAllowedSenders.Text = "Add";
            this.btn_AddListOfAllowedSenders.UseVisualStyleBackColor = true;
            this.btn_AddListOfAllowedSenders.Visible = false;
            this.btn_AddListOfAllowedSenders.Click += new System.EventHandler(this.btn_AddListOfAllowedSenders_Click);
            // 
            // btn_SetListOfAllowedSenders
            // 
            this.btn_SetListOfAllowedSenders.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetListOfAllowedSenders.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetListOfAllowedSenders.Location = new System.Drawing.Point(162, 45);
            this.btn_SetListOfAllowedSenders.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetListOfAllowedSenders.Name = "btn_SetListOfAllowedSenders";
            this.btn_SetListOfAllowedSenders.Size = new System.Drawing.Size(53, 26);
            this.btn_SetListOfAllowedSenders.TabIndex = 51;
            this.btn_SetListOfAllowedSenders.Text = "Set";
            this.btn_SetListOfAllowedSenders.UseVisualStyleBackColor = true;
            this.btn_SetListOfAllowedSenders.Visible = false;
            this.btn_SetListOfAllowedSenders.Click += new System.EventHandler(this.btn_SetListOfAllowedSenders_Click);
            // 
            // btn_ReadListOfAllowedSenders
            // 
            this.btn_ReadListOfAllowedSenders.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadListOfAllowedSenders.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadListOfAllowedSenders.Location = new System.Drawing.Point(111, 156);
            this.btn_ReadListOfAllowedSenders.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadListOfAllowedSenders.Name = "btn_ReadListOfAllowedSenders";
            this.btn_ReadListOfAllowedSenders.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadListOfAllowedSenders.TabIndex = 50;
            this.btn_ReadListOfAllowedSenders.Text = "Read";
            this.btn_ReadListOfAllowedSenders.UseVisualStyleBackColor = true;
            this.btn_ReadListOfAllowedSenders.Click += new System.EventHandler(this.btn_ReadListOfAllowedSenders_Click);
            // 
            // lb_ListOfAllowedSenders
            // 
            this.lb_ListOfAllowedSenders.FormattingEnabled = true;
            this.lb_ListOfAllowedSenders.ItemHeight = 16;
            this.lb_ListOfAllowedSenders.Location = new System.Drawing.Point(6, 21);
            this.lb_ListOfAllowedSenders.Name = "lb_ListOfAllowedSenders";
            this.lb_ListOfAllowedSenders.Size = new System.Drawing.Size(158, 132);
            this.lb_ListOfAllowedSenders.TabIndex = 46;
            // 
            // gb_ListeningWindow
            // 
            this.gb_ListeningWindow.Controls.Add(this.cdt_EndTime);
            this.gb_ListeningWindow.Controls.Add(this.cdt_StartTime);
            this.gb_ListeningWindow.Controls.Add(this.ck_End);
            this.gb_ListeningWindow.Controls.Add(this.ck_Start);
            this.gb_ListeningWindow.Controls.Add(this.btn_AddListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.btn_DelListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.lv_ListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.btn_SetListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.btn_ReadListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.lab_EndTime);
            this.gb_ListeningWindow.Controls.Add(this.lab_StartTime);
            this.gb_ListeningWindow.Location = new System.Drawing.Point(11, 20);
            this.gb_ListeningWindow.Name = "gb_ListeningWindow";
            this.gb_ListeningWindow.Size = new System.Drawing.Size(595, 255);
            this.gb_ListeningWindow.TabIndex = 16;
            this.gb_ListeningWindow.TabStop = false;
            this.gb_ListeningWindow.Text = "Listening window";
            // 
            // cdt_EndTime
            // 
            this.cdt_EndTime.AutoSize = true;
            this.cdt_EndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.cdt_EndTime.IsPersian = false;
            this.cdt_EndTime.Location = new System.Drawing.Point(142, 203);
            this.cdt_EndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_EndTime.MaxDay = 31;
            this.cdt_EndTime.Name = "cdt_EndTime";
            this.cdt_EndTime.ShowDay = true;
            this.cdt_EndTime.ShowMonth = true;
            this.cdt_EndTime.ShowWeek = true;
            this.cdt_EndTime.ShowYear = true;
            this.cdt_EndTime.Size = new System.Drawing.Size(325, 38);
            this.cdt_EndTime.TabIndex = 27;
            this.cdt_EndTime.YearCount = 90;
            this.cdt_EndTime.YearStart = 2010;
            // 
            // cdt_StartTime
            // 
            this.cdt_StartTime.AutoSize = true;
            this.cdt_StartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.cdt_StartTime.IsPersian = false;
            this.cdt_StartTime.Location = new System.Drawing.Point(142, 157);
            this.cdt_StartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_StartTime.MaxDay = 31;
            this.cdt_StartTime.Name = "cdt_StartTime";
            this.cdt_StartTime.ShowDay = true;
            this.cdt_StartTime.ShowMonth = true;
            this.cdt_StartTime.ShowWeek = true;
            this.cdt_StartTime.ShowYear = true;
            this.cdt_StartTime.Size = new System.Drawing.Size(325, 38);
            this.cdt_StartTime.TabIndex = 26;
            this.cdt_StartTime.YearCount = 90;
            this.cdt_StartTime.YearStart = 2010;
            // 
            // ck_End
            // 
            this.ck_End.AutoSize = true;
            this.ck_End.Location = new System.Drawing.Point(121, 227);
            this.ck_End.Name = "ck_End";
            this.ck_End.Size = new System.Drawing.Size(15, 14);
            this.ck_End.TabIndex = 25;
            this.ck_End.UseVisualStyleBackColor = true;
            this.ck_End.Visible = false;
            // 
            // ck_Start
            // 
            this.ck_Start.AutoSize = true;
            this.ck_Start.Location = new System.Drawing.Point(121, 181);
            this.ck_Start.Name = "ck_Start";
            this.ck_Start.Size = new System.Drawing.Size(15, 14);
            this.ck_Start.TabIndex = 24;
            this.ck_Start.UseVisualStyleBackColor = true;
            this.ck_Start.Visible = false;
            // 
            // btn_AddListeningWindow
            // 
            this.btn_AddListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_AddListeningWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddListeningWindow.Location = new System.Drawing.Point(532, 192);
            this.btn_AddListeningWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddListeningWindow.Name = "btn_AddListeningWindow";
            this.btn_AddListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_AddListeningWindow.TabIndex = 23;
            this.btn_AddListeningWindow.Text = "Add";
            this.btn_AddListeningWindow.UseVisualStyleBackColor = true;
            this.btn_AddListeningWindow.Click += new System.EventHandler(this.btn_AddListeningWindow_Click);
            // 
            // btn_DelListeningWindow
            // 
            this.btn_DelListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_DelListeningWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelListeningWindow.Location = new System.Drawing.Point(532, 164);
            this.btn_DelListeningWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelListeningWindow.Name = "btn_DelListeningWindow";
            this.btn_DelListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_DelListeningWindow.TabIndex = 22;
            this.btn_DelListeningWindow.Text = "Del";
            this.btn_DelListeningWindow.UseVisualStyleBackColor = true;
            this.btn_DelListeningWindow.Click += new System.EventHandler(this.btn_DelListeningWindow_Click);
            // 
            // lv_ListeningWindow
            // 
            this.lv_ListeningWindow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_ListeningWindow.GridLines = true;
            this.lv_ListeningWindow.Location = new System.Drawing.Point(12, 22);
            this.lv_ListeningWindow.Name = "lv_ListeningWindow";
            this.lv_ListeningWindow.Size = new System.Drawing.Size(511, 121);
            this.lv_ListeningWindow.TabIndex = 21;
            this.lv_ListeningWindow.UseCompatibleStateImageBehavior = false;
            this.lv_ListeningWindow.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Start time(yyyy-mm-dd ww hh:nn:ss)";
            this.columnHeader1.Width = 241;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "End time(yyyy-mm-dd ww hh:nn:ss)";
            this.columnHeader2.Width = 244;
            // 
            // btn_SetListeningWindow
            // 
            this.btn_SetListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetListeningWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetListeningWindow.Location = new System.Drawing.Point(532, 122);
            this.btn_SetListeningWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetListeningWindow.Name = "btn_SetListeningWindow";
            this.btn_SetListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_SetListeningWindow.TabIndex = 20;
            this.btn_SetListeningWindow.Text = "Set";
            this.btn_SetListeningWindow.UseVisualStyleBackColor = true;
            this.btn_SetListeningWindow.Click += new System.EventHandler(this.btn_SetListeningWindow_Click);
            // 
            // btn_ReadListeningWindow
            // 
            this.btn_ReadListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadListeningWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadListeningWindow.Location = new System.Drawing.Point(532, 94);
            this.btn_ReadListeningWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadListeningWindow.Name = "btn_ReadListeningWindow";
            this.btn_ReadListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadListeningWindow.TabIndex = 19;
            this.btn_ReadListeningWindow.Text = "Read";
            this.btn_ReadListeningWindow.UseVisualStyleBackColor = true;
            this.btn_ReadListeningWindow.Click += new System.EventHandler(this.btn_ReadListeningWindow_Click);
            // 
            // lab_EndTime
            // 
            this.lab_EndTime.AutoSize = true;
            this.lab_EndTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lab_EndTime.Location = new System.Drawing.Point(46, 225);
            this.lab_EndTime.Name = "lab_EndTime";
            this.lab_EndTime.Size = new System.Drawing.Size(60, 16);
            this.lab_EndTime.TabIndex = 7;
            this.lab_EndTime.Text = "End time";
            // 
            // lab_StartTime
            // 
            this.lab_StartTime.AutoSize = true;
            this.lab_StartTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lab_StartTime.Location = new System.Drawing.Point(46, 179);
            this.lab_StartTime.Name = "lab_StartTime";
            this.lab_StartTime.Size = new System.Drawing.Size(65, 16);
            this.lab_StartTime.TabIndex = 6;
            this.lab_StartTime.Text = "Start time";
            // 
            // MessageHandleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MessageHandleForm";
            this.Text = "MessageHandleForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gb_ListOfSendersAndActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateGrid_ListOfSendersOfActions)).EndInit();
            this.gb_ListOfAllowedSenders.ResumeLayout(false);
            this.gb_ListOfAllowedSenders.PerformLayout();
            this.gb_ListeningWindow.ResumeLayout(false);
            this.gb_ListeningWindow.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
