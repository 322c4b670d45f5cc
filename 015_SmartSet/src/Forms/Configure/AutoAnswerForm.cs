using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The auto answer editor (class 28), read and set through AutoAnswerClass: mode, status,
    /// number of calls and of rings, the listening window, the list of allowed callers (shown; the
    /// P7W form edits it) and the list of callers and actions.
    /// </summary>
    public class AutoAnswerForm : Common.Forms.BasicForm
    {
        protected AutoAnswerClass autoAnswerClass;
        protected BLL.DLMSOperator dlmsOper;

        #region 控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lab_Mode;
        private System.Windows.Forms.TextBox tb_Mode;
        private System.Windows.Forms.Label lab_Status;
        private System.Windows.Forms.TextBox tb_Status;
        private System.Windows.Forms.Label lab_NumberOfCalls;
        private System.Windows.Forms.TextBox tb_NumberOfCalls;
        private System.Windows.Forms.Label lab_RingsInWindow;
        private System.Windows.Forms.TextBox tb_RingsInWindow;
        private System.Windows.Forms.Label lab_RingsOutOfWindow;
        private System.Windows.Forms.TextBox tb_RingsOutOfWindow;
        private System.Windows.Forms.GroupBox gb_ListeningWindow;
        private System.Windows.Forms.ListView lv_ListeningWindow;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btn_ReadListeningWindow;
        private System.Windows.Forms.Button btn_SetListeningWindow;
        private System.Windows.Forms.Button btn_DelListeningWindow;
        private System.Windows.Forms.Button btn_AddListeningWindow;
        private System.Windows.Forms.Label lab_StartTime;
        private System.Windows.Forms.Label lab_EndTime;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_StartTime;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_EndTime;
        protected System.Windows.Forms.GroupBox gb_ListOfAllowedCallers;
        protected System.Windows.Forms.ListBox lb_ListOfAllowedCalls;
        protected System.Windows.Forms.Button btn_ReadListOfAllowedCalls;
        protected System.Windows.Forms.Button btn_SetListOfAllowedCalls;
        protected System.Windows.Forms.Button btn_AddListOfAllowedCalls;
        protected System.Windows.Forms.Button btn_DelListOfAllowedCalls;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.TextBox tb_Call;
        protected System.Windows.Forms.GroupBox gb_ListOfCallsAndActions;
        private System.Windows.Forms.DataGridView dgv_ListOfCallsAndActions;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CallerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_LogicalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Selector;
        private System.Windows.Forms.Button btn_ReadListOfCallsAndActions;
        private System.Windows.Forms.Button btn_SetListOfCallsAndActions;
        private System.Windows.Forms.Button btn_DelListOfCallsAndActions;
        #endregion

        public AutoAnswerForm()
        {
            InitializeComponent();
        }

        public AutoAnswerForm(AutoAnswerClass autoanswerclass, BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();

            autoAnswerClass = autoanswerclass;
            dlmsOper = dlmsoper;
        }

        #region 模式、状态、呼叫次数、振铃次数
        /// <summary>
        /// Reads mode, status, number of calls and number of rings; the first that fails stops the
        /// read and names itself.
        /// </summary>
        private void ReadParameters()
        {
            if (autoAnswerClass != null)
            {
                string failed = null;
                if (!autoAnswerClass.ReadMode(dlmsOper)) failed = lab_Mode.Text;
                else if (!autoAnswerClass.ReadStatus(dlmsOper)) failed = lab_Status.Text;
                else if (!autoAnswerClass.ReadNumberOfCalls(dlmsOper)) failed = lab_NumberOfCalls.Text;
                else if (!autoAnswerClass.ReadNumberOfRings(dlmsOper)) failed = lab_RingsInWindow.Text;

                if (failed == null)
                {
                    tb_Mode.Text = autoAnswerClass.Mode.ToString();
                    tb_Status.Text = autoAnswerClass.Status.ToString();
                    tb_NumberOfCalls.Text = autoAnswerClass.NumberOfCalls.ToString();
                    tb_RingsInWindow.Text = autoAnswerClass.NumberOfRingsInWindow.ToString();
                    tb_RingsOutOfWindow.Text = autoAnswerClass.NumberOfRingsOutOfWindow.ToString();
                    ShowStatusText(Const.S_Read + groupBox1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + failed + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes mode, number of calls and number of rings (the status is only shown). A box that
        /// is empty or out of range throws, and the caller shows the message instead of writing.
        /// </summary>
        private void SetParameters()
        {
            if (autoAnswerClass != null)
            {
                byte mode = Convert.ToByte(tb_Mode.Text.Trim());
                autoAnswerClass.NumberOfCalls = Convert.ToByte(tb_NumberOfCalls.Text.Trim());
                autoAnswerClass.NumberOfRingsInWindow = Convert.ToByte(tb_RingsInWindow.Text.Trim());
                autoAnswerClass.NumberOfRingsOutOfWindow = Convert.ToByte(tb_RingsOutOfWindow.Text.Trim());

                string failed = null;
                if (!autoAnswerClass.SetMode(dlmsOper, mode)) failed = lab_Mode.Text;
                else if (!autoAnswerClass.SetNumberOfCalls(dlmsOper)) failed = lab_NumberOfCalls.Text;
                else if (!autoAnswerClass.SetNumberOfRings(dlmsOper)) failed = lab_RingsInWindow.Text;

                if (failed == null)
                {
                    ShowStatusText(Const.S_Set + groupBox1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + failed + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void tb_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
        #endregion

        #region 监听窗口
        private void btn_ReadListeningWindow_Click(object sender, EventArgs e)
        {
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

        private void ReadListeningWindow()
        {
            if (autoAnswerClass != null)
            {
                if (autoAnswerClass.ReadListeningWindow(dlmsOper))
                {
                    ShowListeningWindow();
                    ShowStatusText(Const.S_Read + gb_ListeningWindow.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ListeningWindow.Text + " " + Const.S_Fail + ":" +
                         dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowListeningWindow()
        {
            lv_ListeningWindow.Items.Clear();
            if (autoAnswerClass != null && autoAnswerClass.ListeningWindow != null)
            {
                foreach (Melsazo.DLMS.WindowElement item in autoAnswerClass.ListeningWindow)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Tag = item;
                    lv_ListeningWindow.Items.Add(lvi);
                    FillListeningWindowListItem(lvi);
                }
            }
        }

        private void FillListeningWindowListItem(ListViewItem item)
        {
            if ((item != null) && item.Tag != null)
            {
                Melsazo.DLMS.WindowElement wind = (Melsazo.DLMS.WindowElement)item.Tag;
                item.SubItems.Clear();

                item.Text = Global.CustomDateTimeToDateTimeFormatString(wind.StartTime);
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(wind.EndTime));
            }
        }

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

        /// <summary>
        /// Writes the windows the list shows, in its order.
        /// </summary>
        private void SetListeningWindow()
        {
            if (autoAnswerClass != null)
            {
                List<Melsazo.DLMS.WindowElement> list = new List<Melsazo.DLMS.WindowElement>();
                foreach (ListViewItem item in lv_ListeningWindow.Items)
                {
                    list.Add((Melsazo.DLMS.WindowElement)item.Tag);
                }
                autoAnswerClass.ListeningWindow = list;
                if (autoAnswerClass.SetListeningWindow(dlmsOper))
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

        private void btn_DelListeningWindow_Click(object sender, EventArgs e)
        {
            if (lv_ListeningWindow.SelectedIndices.Count > 0)
            {
                lv_ListeningWindow.Items.Remove(lv_ListeningWindow.SelectedItems[0]);
            }
        }

        private void btn_AddListeningWindow_Click(object sender, EventArgs e)
        {
            Melsazo.DLMS.WindowElement window = new Melsazo.DLMS.WindowElement();

            CustomDateTimeCtrl.CustomDateTime stime = cdt_StartTime.CustomDateTime;
            window.StartTime = new Melsazo.DLMS.CustomDateTime(stime.Year, stime.Month, stime.Dayofmonth, stime.Dayofweek, stime.Hour, stime.Minute, stime.Seconds);
            CustomDateTimeCtrl.CustomDateTime etime = cdt_EndTime.CustomDateTime;
            window.EndTime = new Melsazo.DLMS.CustomDateTime(etime.Year, etime.Month, etime.Dayofmonth, etime.Dayofweek, etime.Hour, etime.Minute, etime.Seconds);

            ListViewItem lvi = new ListViewItem();
            lvi.Tag = window;
            lv_ListeningWindow.Items.Add(lvi);
            FillListeningWindowListItem(lvi);
        }
        #endregion

        #region 允许的呼叫者清单
        private void btn_ReadListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadListOfAllowedCalls();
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

        private void ReadListOfAllowedCalls()
        {
            if (autoAnswerClass != null)
            {
                if (autoAnswerClass.ReadListOfAllowedCalls(dlmsOper))
                {
                    ShowListOfAllowedCalls();
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedCallers.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedCallers.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The caller ids, as text.
        /// </summary>
        protected virtual void ShowListOfAllowedCalls()
        {
            lb_ListOfAllowedCalls.Items.Clear();
            if (autoAnswerClass != null && autoAnswerClass.ListOfAllowedCallers != null)
            {
                foreach (Melsazo.DLMS.AllowedCallersElement item in autoAnswerClass.ListOfAllowedCallers)
                {
                    lb_ListOfAllowedCalls.Items.Add(item.CallerId);
                }
            }
        }

        private void btn_SetListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetListOfAllowedCalls();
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

        private void SetListOfAllowedCalls()
        {
            if (autoAnswerClass != null)
            {
                FillListOfAllowedCalls();
                if (autoAnswerClass.SetListOfAllowedCalls(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedCallers.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedCallers.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The list box, in its order, as the allowed callers; every entry goes with call type 0,
        /// as the list box holds the caller ids only.
        /// </summary>
        protected virtual void FillListOfAllowedCalls()
        {
            List<Melsazo.DLMS.AllowedCallersElement> list = new List<Melsazo.DLMS.AllowedCallersElement>();
            foreach (string item in lb_ListOfAllowedCalls.Items)
            {
                Melsazo.DLMS.AllowedCallersElement allowedCaller = new Melsazo.DLMS.AllowedCallersElement();
                allowedCaller.CallerId = item;
                allowedCaller.CallType = 0;
                list.Add(allowedCaller);
            }
            autoAnswerClass.ListOfAllowedCallers = list;
        }

        private void btn_AddListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_Call.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please enter call text.");
                tb_Call.Focus();
                return;
            }
            lb_ListOfAllowedCalls.Items.Add(tb_Call.Text.Trim());
        }

        private void btn_DelListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            if (lb_ListOfAllowedCalls.SelectedItem != null)
            {
                lb_ListOfAllowedCalls.Items.Remove(lb_ListOfAllowedCalls.SelectedItem);
            }
        }
        #endregion

        #region 呼叫者和动作清单
        private void btn_ReadListOfCallsAndActions_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadListOfCallsAndActions();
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
        /// Each row holds the caller id as text, the script's logical name as an OBIS code and its
        /// selector, the conversions FillListOfCallsAndActions reverses.
        /// </summary>
        private void ReadListOfCallsAndActions()
        {
            if (autoAnswerClass != null)
            {
                if (autoAnswerClass.ReadListOfCallsAndActions(dlmsOper))
                {
                    dgv_ListOfCallsAndActions.Rows.Clear();
                    foreach (Melsazo.DLMS.UsersAndActionsElement item in autoAnswerClass.ListOfCallersAndActions)
                    {
                        dgv_ListOfCallsAndActions.Rows.Add(Global.OctetStringToString(item.UserId),
                            Common.Common.Hex2OBISCode(item.Script.LogicalName), item.Script.Selector.ToString());
                    }
                    ShowStatusText(Const.S_Read + gb_ListOfCallsAndActions.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ListOfCallsAndActions.Text + " " + Const.S_Fail + ":" +
                         dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetListOfCallsAndActions_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetListOfCallsAndActions();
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
        /// Writes the grid's rows, in its order. An empty cell or a selector out of range throws,
        /// and the caller shows the message instead of writing.
        /// </summary>
        private void SetListOfCallsAndActions()
        {
            if (autoAnswerClass != null)
            {
                List<Melsazo.DLMS.UsersAndActionsElement> list = new List<Melsazo.DLMS.UsersAndActionsElement>();
                foreach (DataGridViewRow dr in dgv_ListOfCallsAndActions.Rows)
                {
                    if (!dr.IsNewRow)
                    {
                        Melsazo.DLMS.UsersAndActionsElement element = new Melsazo.DLMS.UsersAndActionsElement();
                        element.UserId = Global.StringToOctetString(dr.Cells[0].Value.ToString().Trim());
                        element.Script.LogicalName = Common.Common.OBISCode2Hex(dr.Cells[1].Value.ToString());
                        element.Script.Selector = Convert.ToUInt16(dr.Cells[2].Value);
                        list.Add(element);
                    }
                }
                autoAnswerClass.ListOfCallersAndActions = list;
                if (autoAnswerClass.SetListOfCallsAndActions(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ListOfCallsAndActions.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ListOfCallsAndActions.Text + " " + Const.S_Fail +
                       ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_DelListOfCallsAndActions_Click(object sender, EventArgs e)
        {
            if ((dgv_ListOfCallsAndActions.SelectedRows.Count > 0)
                 && (!dgv_ListOfCallsAndActions.SelectedRows[0].IsNewRow))
            {
                dgv_ListOfCallsAndActions.Rows.RemoveAt(dgv_ListOfCallsAndActions.SelectedRows[0].Index);
            }
        }
        #endregion

        /// <summary>
        /// Reads every part; the list of callers and actions only where its group shows.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadParameters();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
            btn_ReadListeningWindow_Click(sender, e);
            btn_ReadListOfAllowedCalls_Click(sender, e);
            if (gb_ListOfCallsAndActions.Visible == true)
                btn_ReadListOfCallsAndActions_Click(sender, e);
        }

        /// <summary>
        /// Writes every part the form lets the user edit: the allowed callers only where their Set
        /// button shows, the list of callers and actions only where its group shows.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetParameters();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
            btn_SetListeningWindow_Click(sender, e);
            if (btn_SetListOfAllowedCalls.Visible == true)
                btn_SetListOfAllowedCalls_Click(sender, e);
            if (gb_ListOfCallsAndActions.Visible == true)
                btn_SetListOfCallsAndActions_Click(sender, e);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lab_Mode = new System.Windows.Forms.Label();
            this.tb_Mode = new System.Windows.Forms.TextBox();
            this.lab_Status = new System.Windows.Forms.Label();
            this.tb_Status = new System.Windows.Forms.TextBox();
            this.lab_NumberOfCalls = new System.Windows.Forms.Label();
            this.tb_NumberOfCalls = new System.Windows.Forms.TextBox();
            this.lab_RingsInWindow = new System.Windows.Forms.Label();
            this.tb_RingsInWindow = new System.Windows.Forms.TextBox();
            this.lab_RingsOutOfWindow = new System.Windows.Forms.Label();
            this.tb_RingsOutOfWindow = new System.Windows.Forms.TextBox();
            this.gb_ListeningWindow = new System.Windows.Forms.GroupBox();
            this.lv_ListeningWindow = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_ReadListeningWindow = new System.Windows.Forms.Button();
            this.btn_SetListeningWindow = new System.Windows.Forms.Button();
            this.btn_DelListeningWindow = new System.Windows.Forms.Button();
            this.btn_AddListeningWindow = new System.Windows.Forms.Button();
            this.lab_StartTime = new System.Windows.Forms.Label();
            this.lab_EndTime = new System.Windows.Forms.Label();
            this.cdt_StartTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.cdt_EndTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.gb_ListOfAllowedCallers = new System.Windows.Forms.GroupBox();
            this.lb_ListOfAllowedCalls = new System.Windows.Forms.ListBox();
            this.btn_ReadListOfAllowedCalls = new System.Windows.Forms.Button();
            this.btn_SetListOfAllowedCalls = new System.Windows.Forms.Button();
            this.btn_AddListOfAllowedCalls = new System.Windows.Forms.Button();
            this.btn_DelListOfAllowedCalls = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_Call = new System.Windows.Forms.TextBox();
            this.gb_ListOfCallsAndActions = new System.Windows.Forms.GroupBox();
            this.dgv_ListOfCallsAndActions = new System.Windows.Forms.DataGridView();
            this.col_CallerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_LogicalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Selector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_ReadListOfCallsAndActions = new System.Windows.Forms.Button();
            this.btn_SetListOfCallsAndActions = new System.Windows.Forms.Button();
            this.btn_DelListOfCallsAndActions = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_ListeningWindow.SuspendLayout();
            this.gb_ListOfAllowedCallers.SuspendLayout();
            this.gb_ListOfCallsAndActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ListOfCallsAndActions)).BeginInit();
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
            this.tabPage1.Text = "Auto Answer";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.lab_Mode);
            this.groupBox1.Controls.Add(this.tb_Mode);
            this.groupBox1.Controls.Add(this.lab_Status);
            this.groupBox1.Controls.Add(this.tb_Status);
            this.groupBox1.Controls.Add(this.lab_NumberOfCalls);
            this.groupBox1.Controls.Add(this.tb_NumberOfCalls);
            this.groupBox1.Controls.Add(this.lab_RingsInWindow);
            this.groupBox1.Controls.Add(this.tb_RingsInWindow);
            this.groupBox1.Controls.Add(this.lab_RingsOutOfWindow);
            this.groupBox1.Controls.Add(this.tb_RingsOutOfWindow);
            this.groupBox1.Controls.Add(this.gb_ListeningWindow);
            this.groupBox1.Controls.Add(this.gb_ListOfAllowedCallers);
            this.groupBox1.Controls.Add(this.gb_ListOfCallsAndActions);
            this.groupBox1.Location = new System.Drawing.Point(4, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(616, 477);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto answer";
            // 
            // lab_Mode
            // 
            this.lab_Mode.AutoSize = true;
            this.lab_Mode.Location = new System.Drawing.Point(15, 28);
            this.lab_Mode.Name = "lab_Mode";
            this.lab_Mode.Text = "Mode";
            // 
            // tb_Mode
            // 
            this.tb_Mode.Location = new System.Drawing.Point(140, 25);
            this.tb_Mode.Name = "tb_Mode";
            this.tb_Mode.Size = new System.Drawing.Size(55, 22);
            this.tb_Mode.TabIndex = 1;
            this.tb_Mode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // lab_Status
            // 
            this.lab_Status.AutoSize = true;
            this.lab_Status.Location = new System.Drawing.Point(215, 28);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Text = "Status";
            // 
            // tb_Status
            // 
            this.tb_Status.Location = new System.Drawing.Point(340, 25);
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.ReadOnly = true;
            this.tb_Status.Size = new System.Drawing.Size(55, 22);
            this.tb_Status.TabIndex = 2;
            // 
            // lab_NumberOfCalls
            // 
            this.lab_NumberOfCalls.AutoSize = true;
            this.lab_NumberOfCalls.Location = new System.Drawing.Point(415, 28);
            this.lab_NumberOfCalls.Name = "lab_NumberOfCalls";
            this.lab_NumberOfCalls.Text = "Number of calls";
            // 
            // tb_NumberOfCalls
            // 
            this.tb_NumberOfCalls.Location = new System.Drawing.Point(540, 25);
            this.tb_NumberOfCalls.Name = "tb_NumberOfCalls";
            this.tb_NumberOfCalls.Size = new System.Drawing.Size(55, 22);
            this.tb_NumberOfCalls.TabIndex = 3;
            this.tb_NumberOfCalls.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // lab_RingsInWindow
            // 
            this.lab_RingsInWindow.AutoSize = true;
            this.lab_RingsInWindow.Location = new System.Drawing.Point(15, 63);
            this.lab_RingsInWindow.Name = "lab_RingsInWindow";
            this.lab_RingsInWindow.Text = "Rings in window";
            // 
            // tb_RingsInWindow
            // 
            this.tb_RingsInWindow.Location = new System.Drawing.Point(140, 60);
            this.tb_RingsInWindow.Name = "tb_RingsInWindow";
            this.tb_RingsInWindow.Size = new System.Drawing.Size(55, 22);
            this.tb_RingsInWindow.TabIndex = 4;
            this.tb_RingsInWindow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // lab_RingsOutOfWindow
            // 
            this.lab_RingsOutOfWindow.AutoSize = true;
            this.lab_RingsOutOfWindow.Location = new System.Drawing.Point(215, 63);
            this.lab_RingsOutOfWindow.Name = "lab_RingsOutOfWindow";
            this.lab_RingsOutOfWindow.Text = "Rings out of window";
            // 
            // tb_RingsOutOfWindow
            // 
            this.tb_RingsOutOfWindow.Location = new System.Drawing.Point(340, 60);
            this.tb_RingsOutOfWindow.Name = "tb_RingsOutOfWindow";
            this.tb_RingsOutOfWindow.Size = new System.Drawing.Size(55, 22);
            this.tb_RingsOutOfWindow.TabIndex = 5;
            this.tb_RingsOutOfWindow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // gb_ListeningWindow
            // 
            this.gb_ListeningWindow.Controls.Add(this.lv_ListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.btn_ReadListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.btn_SetListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.btn_DelListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.btn_AddListeningWindow);
            this.gb_ListeningWindow.Controls.Add(this.lab_StartTime);
            this.gb_ListeningWindow.Controls.Add(this.lab_EndTime);
            this.gb_ListeningWindow.Controls.Add(this.cdt_StartTime);
            this.gb_ListeningWindow.Controls.Add(this.cdt_EndTime);
            this.gb_ListeningWindow.Location = new System.Drawing.Point(11, 95);
            this.gb_ListeningWindow.Name = "gb_ListeningWindow";
            this.gb_ListeningWindow.Size = new System.Drawing.Size(595, 225);
            this.gb_ListeningWindow.TabIndex = 16;
            this.gb_ListeningWindow.TabStop = false;
            this.gb_ListeningWindow.Text = "Listening window";
            // 
            // lv_ListeningWindow
            // 
            this.lv_ListeningWindow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_ListeningWindow.FullRowSelect = true;
            this.lv_ListeningWindow.GridLines = true;
            this.lv_ListeningWindow.Location = new System.Drawing.Point(12, 22);
            this.lv_ListeningWindow.Name = "lv_ListeningWindow";
            this.lv_ListeningWindow.Size = new System.Drawing.Size(511, 100);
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
            // btn_ReadListeningWindow
            // 
            this.btn_ReadListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadListeningWindow.Location = new System.Drawing.Point(532, 22);
            this.btn_ReadListeningWindow.Name = "btn_ReadListeningWindow";
            this.btn_ReadListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadListeningWindow.TabIndex = 22;
            this.btn_ReadListeningWindow.Text = "Read";
            this.btn_ReadListeningWindow.UseVisualStyleBackColor = true;
            this.btn_ReadListeningWindow.Click += new System.EventHandler(this.btn_ReadListeningWindow_Click);
            // 
            // btn_SetListeningWindow
            // 
            this.btn_SetListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetListeningWindow.Location = new System.Drawing.Point(532, 50);
            this.btn_SetListeningWindow.Name = "btn_SetListeningWindow";
            this.btn_SetListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_SetListeningWindow.TabIndex = 23;
            this.btn_SetListeningWindow.Text = "Set";
            this.btn_SetListeningWindow.UseVisualStyleBackColor = true;
            this.btn_SetListeningWindow.Click += new System.EventHandler(this.btn_SetListeningWindow_Click);
            // 
            // btn_DelListeningWindow
            // 
            this.btn_DelListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_DelListeningWindow.Location = new System.Drawing.Point(532, 78);
            this.btn_DelListeningWindow.Name = "btn_DelListeningWindow";
            this.btn_DelListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_DelListeningWindow.TabIndex = 24;
            this.btn_DelListeningWindow.Text = "Del";
            this.btn_DelListeningWindow.UseVisualStyleBackColor = true;
            this.btn_DelListeningWindow.Click += new System.EventHandler(this.btn_DelListeningWindow_Click);
            // 
            // btn_AddListeningWindow
            // 
            this.btn_AddListeningWindow.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_AddListeningWindow.Location = new System.Drawing.Point(532, 106);
            this.btn_AddListeningWindow.Name = "btn_AddListeningWindow";
            this.btn_AddListeningWindow.Size = new System.Drawing.Size(53, 26);
            this.btn_AddListeningWindow.TabIndex = 25;
            this.btn_AddListeningWindow.Text = "Add";
            this.btn_AddListeningWindow.UseVisualStyleBackColor = true;
            this.btn_AddListeningWindow.Click += new System.EventHandler(this.btn_AddListeningWindow_Click);
            // 
            // lab_StartTime
            // 
            this.lab_StartTime.AutoSize = true;
            this.lab_StartTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lab_StartTime.Location = new System.Drawing.Point(12, 150);
            this.lab_StartTime.Name = "lab_StartTime";
            this.lab_StartTime.Text = "Start time";
            // 
            // lab_EndTime
            // 
            this.lab_EndTime.AutoSize = true;
            this.lab_EndTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lab_EndTime.Location = new System.Drawing.Point(12, 190);
            this.lab_EndTime.Name = "lab_EndTime";
            this.lab_EndTime.Text = "End time";
            // 
            // cdt_StartTime
            // 
            this.cdt_StartTime.AutoSize = true;
            this.cdt_StartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.cdt_StartTime.IsPersian = false;
            this.cdt_StartTime.Location = new System.Drawing.Point(80, 130);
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
            // cdt_EndTime
            // 
            this.cdt_EndTime.AutoSize = true;
            this.cdt_EndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.cdt_EndTime.IsPersian = false;
            this.cdt_EndTime.Location = new System.Drawing.Point(80, 172);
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
            // gb_ListOfAllowedCallers
            // 
            this.gb_ListOfAllowedCallers.Controls.Add(this.lb_ListOfAllowedCalls);
            this.gb_ListOfAllowedCallers.Controls.Add(this.label11);
            this.gb_ListOfAllowedCallers.Controls.Add(this.tb_Call);
            this.gb_ListOfAllowedCallers.Controls.Add(this.btn_AddListOfAllowedCalls);
            this.gb_ListOfAllowedCallers.Controls.Add(this.btn_DelListOfAllowedCalls);
            this.gb_ListOfAllowedCallers.Controls.Add(this.btn_ReadListOfAllowedCalls);
            this.gb_ListOfAllowedCallers.Controls.Add(this.btn_SetListOfAllowedCalls);
            this.gb_ListOfAllowedCallers.Location = new System.Drawing.Point(11, 327);
            this.gb_ListOfAllowedCallers.Name = "gb_ListOfAllowedCallers";
            this.gb_ListOfAllowedCallers.Size = new System.Drawing.Size(168, 139);
            this.gb_ListOfAllowedCallers.TabIndex = 18;
            this.gb_ListOfAllowedCallers.TabStop = false;
            this.gb_ListOfAllowedCallers.Text = "List of allowed callers";
            // 
            // lb_ListOfAllowedCalls
            // 
            this.lb_ListOfAllowedCalls.FormattingEnabled = true;
            this.lb_ListOfAllowedCalls.ItemHeight = 16;
            this.lb_ListOfAllowedCalls.Location = new System.Drawing.Point(6, 21);
            this.lb_ListOfAllowedCalls.Name = "lb_ListOfAllowedCalls";
            this.lb_ListOfAllowedCalls.Size = new System.Drawing.Size(98, 100);
            this.lb_ListOfAllowedCalls.TabIndex = 46;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(110, 80);
            this.label11.Name = "label11";
            this.label11.Text = "Caller id";
            this.label11.Visible = false;
            // 
            // tb_Call
            // 
            this.tb_Call.Location = new System.Drawing.Point(110, 100);
            this.tb_Call.Name = "tb_Call";
            this.tb_Call.Size = new System.Drawing.Size(53, 22);
            this.tb_Call.TabIndex = 52;
            this.tb_Call.Visible = false;
            // 
            // btn_AddListOfAllowedCalls
            // 
            this.btn_AddListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_AddListOfAllowedCalls.Location = new System.Drawing.Point(110, 77);
            this.btn_AddListOfAllowedCalls.Name = "btn_AddListOfAllowedCalls";
            this.btn_AddListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
            this.btn_AddListOfAllowedCalls.TabIndex = 48;
            this.btn_AddListOfAllowedCalls.Text = "Add";
            this.btn_AddListOfAllowedCalls.UseVisualStyleBackColor = true;
            this.btn_AddListOfAllowedCalls.Visible = false;
            this.btn_AddListOfAllowedCalls.Click += new System.EventHandler(this.btn_AddListOfAllowedCalls_Click);
            // 
            // btn_DelListOfAllowedCalls
            // 
            this.btn_DelListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_DelListOfAllowedCalls.Location = new System.Drawing.Point(110, 105);
            this.btn_DelListOfAllowedCalls.Name = "btn_DelListOfAllowedCalls";
            this.btn_DelListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
            this.btn_DelListOfAllowedCalls.TabIndex = 49;
            this.btn_DelListOfAllowedCalls.Text = "Del";
            this.btn_DelListOfAllowedCalls.UseVisualStyleBackColor = true;
            this.btn_DelListOfAllowedCalls.Visible = false;
            this.btn_DelListOfAllowedCalls.Click += new System.EventHandler(this.btn_DelListOfAllowedCalls_Click);
            // 
            // btn_ReadListOfAllowedCalls
            // 
            this.btn_ReadListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadListOfAllowedCalls.Location = new System.Drawing.Point(110, 21);
            this.btn_ReadListOfAllowedCalls.Name = "btn_ReadListOfAllowedCalls";
            this.btn_ReadListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadListOfAllowedCalls.TabIndex = 50;
            this.btn_ReadListOfAllowedCalls.Text = "Read";
            this.btn_ReadListOfAllowedCalls.UseVisualStyleBackColor = true;
            this.btn_ReadListOfAllowedCalls.Click += new System.EventHandler(this.btn_ReadListOfAllowedCalls_Click);
            // 
            // btn_SetListOfAllowedCalls
            // 
            this.btn_SetListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetListOfAllowedCalls.Location = new System.Drawing.Point(110, 49);
            this.btn_SetListOfAllowedCalls.Name = "btn_SetListOfAllowedCalls";
            this.btn_SetListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
            this.btn_SetListOfAllowedCalls.TabIndex = 51;
            this.btn_SetListOfAllowedCalls.Text = "Set";
            this.btn_SetListOfAllowedCalls.UseVisualStyleBackColor = true;
            this.btn_SetListOfAllowedCalls.Visible = false;
            this.btn_SetListOfAllowedCalls.Click += new System.EventHandler(this.btn_SetListOfAllowedCalls_Click);
            // 
            // gb_ListOfCallsAndActions
            // 
            this.gb_ListOfCallsAndActions.Controls.Add(this.dgv_ListOfCallsAndActions);
            this.gb_ListOfCallsAndActions.Controls.Add(this.btn_ReadListOfCallsAndActions);
            this.gb_ListOfCallsAndActions.Controls.Add(this.btn_SetListOfCallsAndActions);
            this.gb_ListOfCallsAndActions.Controls.Add(this.btn_DelListOfCallsAndActions);
            this.gb_ListOfCallsAndActions.Location = new System.Drawing.Point(187, 327);
            this.gb_ListOfCallsAndActions.Name = "gb_ListOfCallsAndActions";
            this.gb_ListOfCallsAndActions.Size = new System.Drawing.Size(419, 139);
            this.gb_ListOfCallsAndActions.TabIndex = 19;
            this.gb_ListOfCallsAndActions.TabStop = false;
            this.gb_ListOfCallsAndActions.Text = "List of callers and actions";
            // 
            // dgv_ListOfCallsAndActions
            // 
            this.dgv_ListOfCallsAndActions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ListOfCallsAndActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_CallerId,
            this.col_LogicalName,
            this.col_Selector});
            this.dgv_ListOfCallsAndActions.Location = new System.Drawing.Point(6, 21);
            this.dgv_ListOfCallsAndActions.Name = "dgv_ListOfCallsAndActions";
            this.dgv_ListOfCallsAndActions.RowTemplate.Height = 23;
            this.dgv_ListOfCallsAndActions.Size = new System.Drawing.Size(348, 110);
            this.dgv_ListOfCallsAndActions.TabIndex = 54;
            // 
            // col_CallerId
            // 
            this.col_CallerId.HeaderText = "Caller id";
            this.col_CallerId.Name = "col_CallerId";
            // 
            // col_LogicalName
            // 
            this.col_LogicalName.HeaderText = "Logical name";
            this.col_LogicalName.Name = "col_LogicalName";
            // 
            // col_Selector
            // 
            this.col_Selector.FillWeight = 60F;
            this.col_Selector.HeaderText = "Selector";
            this.col_Selector.Name = "col_Selector";
            // 
            // btn_ReadListOfCallsAndActions
            // 
            this.btn_ReadListOfCallsAndActions.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadListOfCallsAndActions.Location = new System.Drawing.Point(360, 21);
            this.btn_ReadListOfCallsAndActions.Name = "btn_ReadListOfCallsAndActions";
            this.btn_ReadListOfCallsAndActions.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadListOfCallsAndActions.TabIndex = 55;
            this.btn_ReadListOfCallsAndActions.Text = "Read";
            this.btn_ReadListOfCallsAndActions.UseVisualStyleBackColor = true;
            this.btn_ReadListOfCallsAndActions.Click += new System.EventHandler(this.btn_ReadListOfCallsAndActions_Click);
            // 
            // btn_SetListOfCallsAndActions
            // 
            this.btn_SetListOfCallsAndActions.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetListOfCallsAndActions.Location = new System.Drawing.Point(360, 49);
            this.btn_SetListOfCallsAndActions.Name = "btn_SetListOfCallsAndActions";
            this.btn_SetListOfCallsAndActions.Size = new System.Drawing.Size(53, 26);
            this.btn_SetListOfCallsAndActions.TabIndex = 56;
            this.btn_SetListOfCallsAndActions.Text = "Set";
            this.btn_SetListOfCallsAndActions.UseVisualStyleBackColor = true;
            this.btn_SetListOfCallsAndActions.Click += new System.EventHandler(this.btn_SetListOfCallsAndActions_Click);
            // 
            // btn_DelListOfCallsAndActions
            // 
            this.btn_DelListOfCallsAndActions.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_DelListOfCallsAndActions.Location = new System.Drawing.Point(360, 105);
            this.btn_DelListOfCallsAndActions.Name = "btn_DelListOfCallsAndActions";
            this.btn_DelListOfCallsAndActions.Size = new System.Drawing.Size(53, 26);
            this.btn_DelListOfCallsAndActions.TabIndex = 57;
            this.btn_DelListOfCallsAndActions.Text = "Del";
            this.btn_DelListOfCallsAndActions.UseVisualStyleBackColor = true;
            this.btn_DelListOfCallsAndActions.Click += new System.EventHandler(this.btn_DelListOfCallsAndActions_Click);
            // 
            // AutoAnswerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoAnswerForm";
            this.Text = "AutoAnswerForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_ListeningWindow.ResumeLayout(false);
            this.gb_ListeningWindow.PerformLayout();
            this.gb_ListOfAllowedCallers.ResumeLayout(false);
            this.gb_ListOfAllowedCallers.PerformLayout();
            this.gb_ListOfCallsAndActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ListOfCallsAndActions)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
