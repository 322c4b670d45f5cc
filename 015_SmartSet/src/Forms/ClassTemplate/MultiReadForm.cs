/*
 * Builds a form that reads a list of items from a meter over a DLMS connection and shows progress
 * in a coloured log. The constructor takes the item list and the operator, fills the read-item
 * list and adds a docked group box with a list view for each load-profile item. The Read button
 * starts one background thread at a time. That thread disables the controls, clears earlier
 * results and reads the meter serial number, then calls MultiRead and AutoExport. Every helper
 * that touches controls marshals itself onto the UI thread with Invoke, so the worker can call it
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class MultiReadForm : global::SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Read items supplied by the caller; InitShowReadItemList treats null or empty as an
        /// initialisation error.
        /// </summary>
        MultiReadClass multiReadClass;
        BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Stop request; btnStop_Click sets it to true and ThreadStart resets it to false at the
        /// start of each run.
        /// </summary>
        bool bStop = false;
        /// <summary>
        /// Worker thread; Read starts a new one only when this is null or no longer alive.
        /// </summary>
        System.Threading.Thread thread;
        /// <summary>
        /// Copied from rbCSV on the UI thread in Read, before the worker starts, so the worker
        /// never reads the radio button itself.
        /// </summary>
        bool isCSV = false;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.TabControl tabpag1;
        private System.Windows.Forms.TabPage pagSet;
        private System.Windows.Forms.GroupBox gbSetting;
        private SmartSet.Forms.Read.AccessSelectorCtrl acsSelectorCtrl;
        private System.Windows.Forms.GroupBox gbReadItem;
        private System.Windows.Forms.ListView lvMultiInfo;
        private System.Windows.Forms.TabPage pagData;
        public System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.CheckBox ckExport;
        private System.Windows.Forms.GroupBox gbReadMeter;
        private System.Windows.Forms.ListView lvReadMeter;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        public System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Panel pnlExportType;
        private System.Windows.Forms.RadioButton rbTxt;
        private System.Windows.Forms.RadioButton rbCSV;

        /// <summary>
        /// Pairs one load-profile read item with the group box and list view created for it in
        /// AddLoadProfileControl; the controls are references, so copies kept in lstControl share
        /// them.
        /// </summary>
        internal struct Struct_LoadProfile_Control
        {
            public GroupBox gbLoadProfile;
            public ListView lvLoadProfile;
            public Struct_ReadItemInfo info;
        }

        /// <summary>
        /// One entry per load-profile read item, in the order of multiReadClass.lstReadItem.
        /// </summary>
        List<Struct_LoadProfile_Control> lstControl = new List<Struct_LoadProfile_Control>();
        /// <summary>
        /// Set by ReadMeterNo from the meter's serial-number octet string.
        /// </summary>
        public string DeviceNo = "";
        /// <summary>
        /// Builds only the designer layout; with no read list, the item list is never filled.
        /// </summary>
        public MultiReadForm()
        {
            InitializeComponent();
        }

        public MultiReadForm(MultiReadClass _multiReadClass, BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();
            multiReadClass = _multiReadClass;
            dlmsOper = DlmsOper;
            InitShowReadItemList();
        }

        /// <summary>
        /// Appends a timestamped line to txtMemo and mirrors it to the status text. Status picks
        /// the text colour (normal green, warning dark orange, error dark red, otherwise black),
        /// and iType picks the background (0 light yellow, 1 azure, anything else light gray).
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int
        iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { showInformation(msg, status, iType); }));
                return;
            }

            int maxLen = 10000;
            int cutLen = 100;
            // Caps the log: once it passes 10000 lines, the oldest 100 are dropped, so 10001 lines
            // become 9901.
            if (txtMemo.Lines.Length > maxLen)
            {
                String[] oldLines = txtMemo.Lines;
                String[] newLines = new string[oldLines.Length - cutLen];
                Array.Copy(oldLines, cutLen, newLines, 0, newLines.Length);
                txtMemo.Lines = newLines;
            }

            txtMemo.SelectionColor = (status == en_state.en_normal ? Color.Green : (status == en_state.en_warning ? Color.DarkOrange : (status == en_state.en_error ? Color.DarkRed : Color.Black)));
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray);
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);
        }
        private void ShowReadResultInfo(bool rlt, string title, string detail)
        {
            // Builds lines such as S_Read + title + ":detail --- S_Succ"; success is logged as
            // normal on azure, failure as a warning on light yellow.
            string fmtS = Const.S_Read + title + ":{0} --- {1}";
            if (rlt)
                showInformation(String.Format(fmtS, detail, Const.S_Succ), en_state.en_normal, 1);
            else
                showInformation(String.Format(fmtS, detail, Const.S_Fail), en_state.en_warning, 0);
        }

        private void InitShowReadItemList() {
            // Removes the by-entry tab, so only the remaining access-selector tabs can be chosen.
            acsSelectorCtrl.tc_SelectAccess.TabPages.Remove(acsSelectorCtrl.tab_ByEntry);
            lvMultiInfo.Columns.Clear();
            lvMultiInfo.Columns.Add("NO.", 35);
            lvMultiInfo.Columns.Add("ReadItem", 300);
            lvMultiInfo.Columns.Add("  ", 260);
            lvMultiInfo.Items.Clear();
            lstControl.Clear();

            if (multiReadClass != null && multiReadClass.lstReadItem != null && multiReadClass.lstReadItem.Count > 0)
            {
                foreach (Struct_ReadItemInfo info in multiReadClass.lstReadItem) {
                    ListViewItem item = new ListViewItem();
                    item.Tag = info;
                    // Numbers shown to the user are 1-based, so iIndex 0 displays as "1".
                    item.Text = (info.iIndex + 1).ToString();
                    item.SubItems.Add(info.sName);
                    // The third column gets text only when the item carries an exception message.
                    if (!String.IsNullOrEmpty(info.sException)) {
                        item.SubItems.Add(info.sException);
                    }
                    
                    lvMultiInfo.Items.Add(item);

                    // The type is lowercased before matching, so the load-profile names below
                    // match in any letter case; other types get no extra control.
                    string sType = info.sType.ToLower();
                    switch (sType)
                    {
                        case "readloadprofilewithdescription":
                        case "loadprofilewithdescription":
                        case "readloadprofilewithoutresetform":
                        case "readloadprofile":
                        case "loadprofilewithdescriptionnoresetshowcapture":
                        case "loadprofilewithdescriptionnoresetnocapture":
                        case "loadprofilewithdescriptionshowresetnocapture":
                        case "readloadprofilewithdescriptionnoresetshowcapture":
                        case "readloadprofilewithdescriptionnoresetnocapture":
                        case "readloadprofilewithdescriptionshowresetnocapture":
                        case "readloadprofilewithdescriptionwithoutreset":
                        case "loadprofileextend":
                        case "loadprofilewithdescriptioncombox":
                            AddLoadProfileControl(info);
                            break;
                    }
                }
                // The order of docked controls in the Controls collection decides their layout.
                // The load-profile boxes are added last to first, and gbReadMeter is removed and
                // added again after them.
                if (lstControl != null && lstControl.Count > 0)
                {
                    pagData.Controls.Remove(gbReadMeter);
                    for (int j = lstControl.Count - 1; j >= 0; j--)
                    {
                        pagData.Controls.Add(lstControl[j].gbLoadProfile);
                    }
                    pagData.Controls.Add(gbReadMeter);
                }
                else
                {
                    // With no load-profile items, the meter list takes the whole data page and the
                    // settings group is hidden.
                    gbReadMeter.Dock = System.Windows.Forms.DockStyle.Fill;
                    gbSetting.Visible = false;
                }
            }
            else
            {
                showInformation(Const.S_InitializedErrorwithXMLFunctionLists, en_state.en_error);
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms.
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to start read?", "Yes", "No"))
                return;

            Button btn = sender as Button;
            Global.Start(btn, this);
            try
            {
                // Read returns as soon as the worker is started, so Global.End runs before the
                // meter read completes.
                this.Read();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// 读取操作
        /// </summary>
        private void Read()
        {
            // Clears the previous log and switches to the data tab before the worker begins
            // writing to it.
            txtMemo.Clear();

            //选项卡切换到“数据”选项卡
            tabpag1.SelectedTab = pagData;

            isCSV = rbCSV.Checked;
            try
            {
                // If a worker is still alive, the click starts nothing new.
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ThreadStart));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Read Error:" + ex.Message.ToString(), en_state.en_error, 2);
            }
        }

        /// <summary>
        /// Empties the meter list and every load-profile list, including its columns, and shrinks
        /// each box back to its created height of 50.
        /// </summary>
        private void InitBeforeRead()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { InitBeforeRead(); }));
                return;
            }

            this.lvReadMeter.Items.Clear();
            foreach (Struct_LoadProfile_Control item in lstControl)
            {
                item.lvLoadProfile.Columns.Clear();
                item.lvLoadProfile.Items.Clear();
                item.gbLoadProfile.Height = 50;
            }
        }

        private bool ReadMeterNo()
        {
            // Requests attribute 2 of class 1 at OBIS 0.0.96.1.0.255, the serial number, whose
            // octet-string result is converted to text.
            Forms.Read.DataItem item = new Forms.Read.DataItem();
            item.Name = "E-meter Serial Number";
            item.OBIS = "0.0.96.1.0.255";
            item.Attribute = 2;
            item.ClassID = 1;
            item.RegisterType = RegisterType.Undefined;
            bool rlt = item.Read(dlmsOper, false); //必须设置不xml保存，读事件文件前设置的是xml保存
            DeviceNo = Global.OctetStringToString(item.Result);
            this.ShowReadResultInfo(rlt, "Read Meter NO", item.Name + "(" + DeviceNo + ")");

            return rlt;
        }

        /// <summary>
        /// The order is fixed: lock the controls, clear the stop flag and old results, then read
        /// the serial number. Only if that succeeds do MultiRead and AutoExport follow. A failed
        /// serial read returns early, but the finally block still re-enables the controls, as it
        /// does after an exception.
        /// </summary>
        private void ThreadStart()
        {
            try
            {
                setComponentEnable(false);
                bStop = false;
                InitBeforeRead();
                this.showInformation("Read start......");
                if (!ReadMeterNo())
                {
                    this.showInformation("Read Meter No failed.");
                    return;
                }

                MultiRead();
                this.showInformation("Read Finished!");

                AutoExport();
            }
            catch (Exception ex)
            {
                this.showInformation("Read Exception:" + ex.Message.ToString(), en_state.en_error, 2);
            }
            finally
            {
                ThreadExit();
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Locks or unlocks the settings and buttons together; the Stop button always takes the
        /// opposite state, so it is usable only while a read is running.
        /// </summary>
        void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    setComponentEnable(isEnable);
                }));
                return;
            }
            ckExport.Enabled = isEnable;
            acsSelectorCtrl.Enabled = isEnable;

            btn_read.Enabled = isEnable;
            btnExport.Enabled = isEnable;
            btn_exit.Enabled = isEnable;

            btnStop.Enabled = !isEnable;
        }

        /// <summary>
        /// Disables the controls from any thread by passing through setComponentEnable.
        /// </summary>
        private void ThreadBeginButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ThreadBeginButton();
                }));
                return;
            }

            setComponentEnable(false);
        }

        /// <summary>
        /// Re-enables the controls from any thread; ThreadStart's finally block follows it with a
        /// second setComponentEnable(true).
        /// </summary>
        private void ThreadExit()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ThreadExit(); }));
                return;
            }

            setComponentEnable(true);
        }

        /// <summary>
        /// After confirmation, unlocks the controls at once and raises bStop; this handler does not
        /// interrupt or join the worker thread.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to Stop read?", "Yes", "No"))
                return;
            setComponentEnable(true);
            bStop = true;
        }

        #region ListView

        /// <summary>
        /// Adds a bold, gray header row whose first column is "&gt;&gt;" and whose second column
        /// names the read item.
        /// </summary>
        private void ListViewAddTitle(string ReadItem, ListView lst)
        {
            ListViewItem lvItem = new ListViewItem();
            lvItem.SubItems.Clear();
            lvItem.Text = ">>";
            lvItem.SubItems.Add(ReadItem);
            lvItem.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lvItem.BackColor = Color.LightGray;
            lst.Items.Add(lvItem);

        }

        /// <summary>
        /// Adds an indented row: the first column is blank, then the detail title and its value.
        /// </summary>
        private void ListViewAddDetail(string DetailTitle, string Detail, ListView lst)
        {
            ListViewItem lvItem = new ListViewItem();
            lvItem.SubItems.Clear();
            lvItem.Text = "  ";
            lvItem.SubItems.Add(DetailTitle);
            lvItem.SubItems.Add(Detail);
            lst.Items.Add(lvItem);

        }
        #endregion


        /// <summary>
        /// Can be called from any thread; it re-enters itself on the UI thread before creating
        /// controls. The struct is stored before the control properties are set. This still works
        /// because its fields hold references to the same GroupBox and ListView.
        /// </summary>
        private void AddLoadProfileControl(Struct_ReadItemInfo info) {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { AddLoadProfileControl(info); }));
                return;
            }

            Struct_LoadProfile_Control item = new Struct_LoadProfile_Control();
            item.gbLoadProfile = new GroupBox();
            item.lvLoadProfile = new ListView();
            item.info = info;
            lstControl.Add(item);
            
            item.gbLoadProfile.Controls.Add(item.lvLoadProfile);
            item.gbLoadProfile.Dock = System.Windows.Forms.DockStyle.Top;
            // Name and TabIndex come from the item index, so index 3 gives "gbLoadProfile3" and
            // tab index 103.
            item.gbLoadProfile.Name = "gbLoadProfile" + info.iIndex.ToString();
            item.gbLoadProfile.Size = new System.Drawing.Size(628, 50);
            item.gbLoadProfile.TabIndex = 100 + info.iIndex;
            item.gbLoadProfile.Text = info.sName;

            // The list view fills its group box and shows columns in Details view; InitBeforeRead
            // clears those columns before each read.
            item.lvLoadProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            item.lvLoadProfile.FullRowSelect = true;
            item.lvLoadProfile.GridLines = true;
            item.lvLoadProfile.HideSelection = false;
            item.lvLoadProfile.Name = "lvReadMeter";
            item.lvLoadProfile.TabIndex = 141;
            item.lvLoadProfile.UseCompatibleStateImageBehavior = false;
            item.lvLoadProfile.View = System.Windows.Forms.View.Details;
        }
    }
}
