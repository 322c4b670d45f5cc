/*
 * Lets a user view and edit the meter parameter table of one concentrator device, and read or
 * write it over the DLMS operator passed in at construction. Entries live in meterParamList, and
 * each list view row holds its entry in Tag, so adding, editing and deleting update both together.
 * Connecting first calls onDelegateDisconn with the concentrator, then connects, and Toolbtnconfig
 * then enables the toolbar buttons from the resulting connection state. Reading replaces the local
 * list with the device's list, writing hands the local list to the device, and clearing writes an
 * empty list. Results and exceptions are shown as styled text in the status bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Melsazo.DLMS;
using BLL;
using SmartSet.Forms.Configure;
using Utils;

namespace SmartSet
{
    /// <summary>
    /// Window for one concentrator's meter table; the toolbar drives connect, read, write, clear
    /// and local edits.
    /// </summary>
    public class ConcentratorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container for non-visual components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected ToolStrip toolStrip1;
        protected ToolStripButton toolbtn_newmeter;
        protected ToolStripButton toolbtn_editmeter;
        protected ToolStripButton toolbtn_del;
        protected ToolStripSeparator toolStripSeparator2;
        protected ToolStripButton toolbtn_conn;
        protected ToolStripButton toolbtn_disconn;
        protected ToolStripSeparator toolStripSeparator5;
        protected ToolStripButton toolbtn_read;
        protected ToolStripButton toolbtn_config;
        protected ToolStripSeparator toolStripSeparator4;
        protected ToolStripButton toolbtn_exit;
        protected ListView listView1;
        protected ColumnHeader columnHeader1;
        protected ColumnHeader columnHeader2;
        protected ColumnHeader columnHeader3;
        protected ColumnHeader columnHeader5;
        protected ColumnHeader columnHeader4;
        protected Label lab_Concentrator;
        protected StatusStrip statusbar;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel sl_text;
        private ToolStripProgressBar sb_rgbar;
        protected ToolStripStatusLabel sl_FrontDeviceConn;
        protected ToolStripStatusLabel sl_FrontDeviceDisconn;
        protected ToolStripStatusLabel sl_DeviceConn;
        protected ToolStripStatusLabel sl_DeviceDisconn;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ToolStripButton toolbtn_clear;
        private ColumnHeader columnHeader8;

        /// <summary>
        /// Channel used for every connect, disconnect, read and write call; the connect and
        /// disconnect paths do nothing while it is null.
        /// </summary>
        public DLMSOperator dlmsOper;
        /// <summary>
        /// Device whose table is shown; while null, the label keeps its designer text and every
        /// device operation is skipped.
        /// </summary>
        public DeviceClass conCentrator;
        /// <summary>
        /// Optional callback run with the concentrator just before each connect attempt; a null
        /// value skips the call.
        /// </summary>
        public DelegateDisconnPrevDevice onDelegateDisconn;
        /// <summary>
        /// Working copy of the table; after a successful read it is the same list object as
        /// conCentrator.meterParamList, so later adds and deletes change both.
        /// </summary>
        private List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();

        /// <summary>
        /// Device concentrator class
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="concentrator"></param>
        public ConcentratorForm(DLMSOperator dlmsoper, DeviceClass concentrator)
        {
            InitializeComponent();

            dlmsOper = dlmsoper;
            conCentrator = concentrator;
        }

        private void ConcentratorForm_Load(object sender, EventArgs e)
        {
            // With no device the label keeps its designer text.
            if (conCentrator != null)
            {
                lab_Concentrator.Text = "Device:" + conCentrator.DeviceNo; 
            }
            ShowUserInf();

        }        

        /// <summary>
        /// 菜单界面显示效果
        /// </summary>
        protected virtual void Toolbtnconfig()
        {
            // Read, write, clear and disconnect need a live connection; connect is offered only
            // when there is none, and with no concentrator every button here is disabled.
            toolbtn_read.Enabled = conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk;
            toolbtn_config.Enabled = conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk;
            toolbtn_clear.Enabled = conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk;
            toolbtn_conn.Enabled = conCentrator != null && conCentrator.connected != ConnectResult.ConnectOk;
            toolbtn_disconn.Enabled = conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk;
        }

        /// <summary>
        /// Close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbtn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 创建新表计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbtn_newmeter_Click(object sender, EventArgs e)
        {
            // The dialog fills in a new entry; Cancel leaves both the list and the view unchanged.
            NewMeterParameterForm frm = new NewMeterParameterForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                MeterParamEntry param = frm.meterParamEntry;
                meterParamList.Add(param);

                // Tag links the row to its entry so edit and delete can find it later.
                ListViewItem lvItem = new ListViewItem();
                lvItem.Tag = param;
                FillListItem(lvItem);
                listView1.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Rebuilds a row's cells from the MeterParamEntry in its Tag. The order of the text and
        /// the 11 sub-items must match the designer's column array (Sap id, logical name, comm
        /// type, comm address, up id, client address, application context, authentication
        /// mechanism, type, secret, cyphering, enable), which is not the order of the header
        /// numbers; a null item is ignored.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                MeterParamEntry meterparam = (MeterParamEntry)item.Tag;
                item.SubItems.Clear();

                item.Text = meterparam.SapId.ToString();
                item.SubItems.Add(meterparam.LogicalDevName);
                item.SubItems.Add(meterparam.CommunicationType.ToString());
                item.SubItems.Add(meterparam.CommunicationAddress);
                item.SubItems.Add(meterparam.DevUpId.ToString());
                item.SubItems.Add(meterparam.ClientAddress.ToString());
                item.SubItems.Add(meterparam.ApplicationContextId.ToString());
                item.SubItems.Add(meterparam.AuthenticationMechanismId.ToString());
                item.SubItems.Add(meterparam.DevType.ToString());
                item.SubItems.Add(meterparam.DevSecret);
                item.SubItems.Add(meterparam.DevCryphering);
                item.SubItems.Add(meterparam.DevEnable.ToString());
            }

        }

        private void toolbtn_conn_Click(object sender, EventArgs e)
        {
            // Buttons are refreshed whatever the outcome, so a failed connect keeps Connect
            // enabled.
            ConnectConcentrator();
            Toolbtnconfig();
        }

        /// <summary>
        /// connect concentrator
        /// </summary>
        private void ConnectConcentrator()
        {
            this.Cursor = Cursors.WaitCursor;
            ShowStatusMessage(Const.S_Conning, en_state.en_normal); 
            try
            {
                // With no device or operator, nothing is attempted and the status stays at the
                // connecting message.
                if (conCentrator != null && dlmsOper != null)
                {
                    // Runs the callback before opening the new session.
                    DisonnectPrevConnMeter(conCentrator);

                    conCentrator.connect(dlmsOper, Global.commType);        //Connect concentrator
                    // Success is judged from the device's connected field after the call.
                    if (conCentrator.connected == ConnectResult.ConnectOk)       //测试集中器是否连接
                    {
                        ShowStatusMessage(Const.S_ConnSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusMessage(Const.S_ConnFail, en_state.en_error);
                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception from the callback or the connect is shown as a red status message;
                // the finally block restores the cursor either way.
                ShowStatusMessage(ee.Message, en_state.en_error);

            }
            finally
            {
                this.Cursor = Cursors.Default; 
            }

        }

        /// <summary>
        /// Invokes the callback only when one is set.
        /// </summary>
        private void DisonnectPrevConnMeter(DeviceClass conCentrator)
        {
            if (onDelegateDisconn != null)
            {
                onDelegateDisconn(conCentrator);
            }
        }


        private void ShowUserInf()
        {
            // Visibility here is separate from Toolbtnconfig, which sets only Enabled.
            if (Global.userman != null)
            {
                // Writing or clearing the table is offered only to users above level 1. With no user manager,
                // the designer's visibility stands.
                toolbtn_config.Visible = Global.userman.UserLevel > 1;
                toolbtn_clear.Visible = Global.userman.UserLevel > 1;

            }
        }

        private void toolbtn_read_Click(object sender, EventArgs e)
        {
            ReadConcentratorTable();
        }

        /// <summary>
        /// 读取集中器档案表
        /// </summary>
        private void ReadConcentratorTable()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (conCentrator != null)
                {
                    // On failure the local list and the view stay as they were.
                    if (conCentrator.ReadMeterTable(dlmsOper))
                    {
                        // Shares the device's list object instead of copying it.
                        meterParamList = conCentrator.meterParamList;
                        FillListView();
                        ShowStatusMessage(Const.S_GetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusMessage(Const.S_GetMeterTableFail, en_state.en_error);
                    }
                }

            }
            catch(Exception ee)
            {
                ShowStatusMessage(ee.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void FillListView()
        {
            // Rows are rebuilt from the device's list, so a null list leaves the view empty.
            listView1.Items.Clear();
            if (conCentrator != null && conCentrator.meterParamList != null)
            {
                foreach (MeterParamEntry meterparam in conCentrator.meterParamList)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Tag = meterparam;

                    FillListItem(lvItem);
                    listView1.Items.Add(lvItem);
                }
            }

        }

        private void ShowStatusMessage(string message,en_state state)
        { 
            // Error is bold red at 10 pt, warning bold blue at 10 pt, and anything else regular
            // black at 9 pt.
            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10F, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = System.Drawing.Color.Red;
                    break;
                case en_state.en_warning:
                    sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10F, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9F);
                    sl_text.ForeColor = System.Drawing.Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        private void toolbtn_disconn_Click(object sender, EventArgs e)
        {
            // Without a device or operator, only the button states are refreshed.
            if (conCentrator != null && dlmsOper != null)
            {
                ShowStatusMessage(Const.S_Disconn, en_state.en_normal);
                this.Cursor = Cursors.WaitCursor;
               
                try
                {
                    // The status changes only on success; a false result leaves the disconnecting
                    // message, and an exception is logged rather than shown.
                    if (conCentrator.DisConnect(dlmsOper))
                    {

                        ShowStatusMessage(Const.S_DisconnSucc, en_state.en_normal);
                    }
                }
                catch(Exception ee)
                {
                    LoggingService.Error(ee.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Default; 
                }

            }

            // Runs on every path so the buttons follow the device's connected field.
            Toolbtnconfig();

        }

        private void toolbtn_config_Click(object sender, EventArgs e)
        {
            SetConcentratorTable();
        }

        /// <summary>
        /// 设置集中器表
        /// </summary>
        private void SetConcentratorTable()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (conCentrator != null)
                {
                    // The device is given the local list before the write, so unsent local edits
                    // become its table.
                    conCentrator.meterParamList = meterParamList;
                    if (conCentrator.SetMeterTable(dlmsOper))
                    {
                        ShowStatusMessage(Const.S_SetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusMessage(Const.S_SetMeterTableFail, en_state.en_error);
                    }
                }
            }
            catch (Exception ee)
            {
                ShowStatusMessage(ee.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default; 
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; edit and delete follow the
            // selection.
            toolbtn_del.Enabled = listView1.SelectedIndices.Count > 0;
            toolbtn_editmeter.Enabled = toolbtn_del.Enabled;
        }

        private void toolbtn_editmeter_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                ListViewItem lvItem = listView1.Items[listView1.SelectedIndices[0]];
                if (lvItem.Tag != null)
                {
                    MeterParamEntry param = (MeterParamEntry)lvItem.Tag;
                    // The entry must still be in the working list; at -1 the click does nothing.
                    int index = meterParamList.IndexOf(param);
                    if (index > -1)
                    {
                        NewMeterParameterForm frm = new NewMeterParameterForm();
                        // The dialog starts from the selected entry.
                        frm.meterParamEntry = param;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // Whatever entry the dialog returns replaces the one in both the row's
                            // Tag and the list at the same index.
                            param = frm.meterParamEntry;

                            lvItem.Tag = param;
                            FillListItem(lvItem);
                            meterParamList[index] = param;

                        }
                    }
                }
            }
        }

        private void toolbtn_del_Click(object sender, EventArgs e)
        {
            // Declining the prompt leaves everything unchanged.
            if(! Global.GetAnswered("Warning",Const.S_DelItem, "Yes", "No"))
            {
                return;
            }

            if (listView1.SelectedIndices.Count > 0)
            {
                ListViewItem lvItem = listView1.Items[listView1.SelectedIndices[0]];
                MeterParamEntry param = (MeterParamEntry)lvItem.Tag;

                // The entry and its row are removed from the working list and the view; nothing is
                // sent to the device.
                meterParamList.Remove(param);
                listView1.Items.Remove(lvItem);
            }

        }
        private void toolbtn_clear_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (conCentrator != null)
                {
                    // An empty list is written; the local list and the view are not changed.
                    conCentrator.meterParamList = new List<MeterParamEntry>();
                    if (conCentrator.SetMeterTable(dlmsOper))
                    {
                        ShowStatusMessage(Const.S_SetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusMessage(Const.S_SetMeterTableFail, en_state.en_error);
                    }
                }
            }
            catch (Exception ee)
            {
                ShowStatusMessage(ee.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ConcentratorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while connected reuses the disconnect handler, so its error logging and
            // status updates apply here too.
            if (conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk)
            {
                toolbtn_disconn_Click(sender, e);
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose, not from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form then releases its own controls and handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcentratorForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolbtn_newmeter = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_editmeter = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_conn = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_disconn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_read = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_config = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_exit = new System.Windows.Forms.ToolStripButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.lab_Concentrator = new System.Windows.Forms.Label();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.sl_FrontDeviceConn = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_FrontDeviceDisconn = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_DeviceConn = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_DeviceDisconn = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtn_newmeter,
            this.toolbtn_editmeter,
            this.toolbtn_del,
            this.toolStripSeparator2,
            this.toolbtn_conn,
            this.toolbtn_disconn,
            this.toolStripSeparator5,
            this.toolbtn_read,
            this.toolbtn_config,
            this.toolbtn_clear,
            this.toolStripSeparator4,
            this.toolbtn_exit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(824, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolbtn_newmeter
            // 
            this.toolbtn_newmeter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_newmeter.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_newmeter.Image")));
            this.toolbtn_newmeter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_newmeter.ImageTransparentColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolbtn_newmeter.Name = "toolbtn_newmeter";
            this.toolbtn_newmeter.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_newmeter.Text = "toolStripButton1";
            this.toolbtn_newmeter.ToolTipText = "New meter";
            this.toolbtn_newmeter.Click += new System.EventHandler(this.toolbtn_newmeter_Click);
            // 
            // toolbtn_editmeter
            // 
            this.toolbtn_editmeter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_editmeter.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_editmeter.Image")));
            this.toolbtn_editmeter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_editmeter.ImageTransparentColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolbtn_editmeter.Name = "toolbtn_editmeter";
            this.toolbtn_editmeter.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_editmeter.Text = "toolStripButton1";
            this.toolbtn_editmeter.ToolTipText = "Edit meter";
            this.toolbtn_editmeter.Click += new System.EventHandler(this.toolbtn_editmeter_Click);
            // 
            // toolbtn_del
            // 
            this.toolbtn_del.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_del.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_del.Image")));
            this.toolbtn_del.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_del.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_del.Name = "toolbtn_del";
            this.toolbtn_del.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_del.Text = "toolStripButton3";
            this.toolbtn_del.ToolTipText = "Delete";
            this.toolbtn_del.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_conn
            // 
            this.toolbtn_conn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_conn.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_conn.Image")));
            this.toolbtn_conn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_conn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_conn.Name = "toolbtn_conn";
            this.toolbtn_conn.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_conn.Text = "Connect";
            this.toolbtn_conn.Click += new System.EventHandler(this.toolbtn_conn_Click);
            // 
            // toolbtn_disconn
            // 
            this.toolbtn_disconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_disconn.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_disconn.Image")));
            this.toolbtn_disconn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_disconn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_disconn.Name = "toolbtn_disconn";
            this.toolbtn_disconn.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_disconn.Text = "Disconnect";
            this.toolbtn_disconn.Click += new System.EventHandler(this.toolbtn_disconn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_read
            // 
            this.toolbtn_read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_read.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_read.Image")));
            this.toolbtn_read.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_read.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_read.Name = "toolbtn_read";
            this.toolbtn_read.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_read.Text = "toolStripButton1";
            this.toolbtn_read.ToolTipText = "Read meter";
            this.toolbtn_read.Click += new System.EventHandler(this.toolbtn_read_Click);
            // 
            // toolbtn_config
            // 
            this.toolbtn_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_config.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_config.Image")));
            this.toolbtn_config.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_config.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_config.Name = "toolbtn_config";
            this.toolbtn_config.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_config.Text = "toolStripButton1";
            this.toolbtn_config.ToolTipText = "Meter configure";
            this.toolbtn_config.Click += new System.EventHandler(this.toolbtn_config_Click);
            // 
            // toolbtn_clear
            // 
            this.toolbtn_clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_clear.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_clear.Image")));
            this.toolbtn_clear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_clear.Name = "toolbtn_clear";
            this.toolbtn_clear.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_clear.Text = "toolStripButton1";
            this.toolbtn_clear.ToolTipText = "Clear table";
            this.toolbtn_clear.Click += new System.EventHandler(this.toolbtn_clear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_exit
            // 
            this.toolbtn_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_exit.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_exit.Image")));
            this.toolbtn_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_exit.Name = "toolbtn_exit";
            this.toolbtn_exit.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_exit.Text = "Exit";
            this.toolbtn_exit.Click += new System.EventHandler(this.toolbtn_exit_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader8});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Arial", 9F);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 64);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(824, 400);
            this.listView1.TabIndex = 7;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 51;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev name";
            this.columnHeader2.Width = 114;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Comm type";
            this.columnHeader3.Width = 78;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Comm addr";
            this.columnHeader6.Width = 81;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Dev upid";
            this.columnHeader5.Width = 67;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Client addr";
            this.columnHeader4.Width = 78;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Application context id";
            this.columnHeader7.Width = 74;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Authentication mechanism id";
            this.columnHeader9.Width = 74;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Dev type";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Dev secret";
            this.columnHeader11.Width = 73;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Dev cryphering";
            this.columnHeader12.Width = 73;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Dev enable";
            // 
            // lab_Concentrator
            // 
            this.lab_Concentrator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_Concentrator.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Concentrator.Font = new System.Drawing.Font("Arial", 9F);
            this.lab_Concentrator.Location = new System.Drawing.Point(0, 39);
            this.lab_Concentrator.Name = "lab_Concentrator";
            this.lab_Concentrator.Size = new System.Drawing.Size(824, 25);
            this.lab_Concentrator.TabIndex = 6;
            this.lab_Concentrator.Text = "Concentrator: ";
            this.lab_Concentrator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F);
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.sl_text,
            this.sb_rgbar,
            this.sl_FrontDeviceConn,
            this.sl_FrontDeviceDisconn,
            this.sl_DeviceConn,
            this.sl_DeviceDisconn});
            this.statusbar.Location = new System.Drawing.Point(0, 442);
            this.statusbar.Name = "statusbar";
            this.statusbar.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusbar.ShowItemToolTips = true;
            this.statusbar.Size = new System.Drawing.Size(824, 22);
            this.statusbar.TabIndex = 8;
            this.statusbar.Text = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(678, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sl_text
            // 
            this.sl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_text.Name = "sl_text";
            this.sl_text.Size = new System.Drawing.Size(126, 17);
            this.sl_text.Text = "Welcome to SmartSet";
            this.sl_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sb_rgbar
            // 
            this.sb_rgbar.Name = "sb_rgbar";
            this.sb_rgbar.Size = new System.Drawing.Size(100, 16);
            this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sb_rgbar.Visible = false;
            // 
            // sl_FrontDeviceConn
            // 
            this.sl_FrontDeviceConn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_FrontDeviceConn.Image = ((System.Drawing.Image)(resources.GetObject("sl_FrontDeviceConn.Image")));
            this.sl_FrontDeviceConn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_FrontDeviceConn.Name = "sl_FrontDeviceConn";
            this.sl_FrontDeviceConn.Size = new System.Drawing.Size(16, 17);
            this.sl_FrontDeviceConn.Text = "toolStripStatusLabel1";
            this.sl_FrontDeviceConn.ToolTipText = "Front device connected";
            this.sl_FrontDeviceConn.Visible = false;
            // 
            // sl_FrontDeviceDisconn
            // 
            this.sl_FrontDeviceDisconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_FrontDeviceDisconn.Image = ((System.Drawing.Image)(resources.GetObject("sl_FrontDeviceDisconn.Image")));
            this.sl_FrontDeviceDisconn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_FrontDeviceDisconn.Name = "sl_FrontDeviceDisconn";
            this.sl_FrontDeviceDisconn.Size = new System.Drawing.Size(16, 17);
            this.sl_FrontDeviceDisconn.Text = "toolStripStatusLabel1";
            this.sl_FrontDeviceDisconn.ToolTipText = "Front device disconnected";
            this.sl_FrontDeviceDisconn.Visible = false;
            // 
            // sl_DeviceConn
            // 
            this.sl_DeviceConn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_DeviceConn.Image = ((System.Drawing.Image)(resources.GetObject("sl_DeviceConn.Image")));
            this.sl_DeviceConn.ImageTransparentColor = System.Drawing.Color.White;
            this.sl_DeviceConn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_DeviceConn.Name = "sl_DeviceConn";
            this.sl_DeviceConn.Size = new System.Drawing.Size(16, 17);
            this.sl_DeviceConn.Text = "Device connect state";
            this.sl_DeviceConn.ToolTipText = "Device connect state";
            this.sl_DeviceConn.Visible = false;
            // 
            // sl_DeviceDisconn
            // 
            this.sl_DeviceDisconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_DeviceDisconn.Image = ((System.Drawing.Image)(resources.GetObject("sl_DeviceDisconn.Image")));
            this.sl_DeviceDisconn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_DeviceDisconn.Name = "sl_DeviceDisconn";
            this.sl_DeviceDisconn.Size = new System.Drawing.Size(16, 17);
            this.sl_DeviceDisconn.Text = "toolStripStatusLabel1";
            this.sl_DeviceDisconn.ToolTipText = "Device disconnected";
            this.sl_DeviceDisconn.Visible = false;
            // 
            // ConcentratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 464);
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.lab_Concentrator);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConcentratorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Parameter Table";
            this.Load += new System.EventHandler(this.ConcentratorForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConcentratorForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
