using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;

namespace SmartSet.BatchSetting
{
    /// <summary>
    /// "Multi Batch Setting" of the Tools menu (Other/IsShowMultiBatchSetting): the batch setting file that
    /// BatchSettingParamSetForm sets on the connected meter (.conf or .xml, loaded by BatchSettingParamExportClass)
    /// is set on several meters, one Struct_MultiBatchSettingComponent row each (IP, port and device number,
    /// with its connection, progress and result). Each meter is connected on its own, as the Opal multi-meter
    /// jobs connect theirs (MultiSetLoadProfile_NormaClass), with the keys kept for its device number.
    /// </summary>
    public class MultiBatchSettingForm : Form
    {
        private BatchSettingParamExportClass myClass = new BatchSettingParamExportClass();
        private List<Struct_MultiBatchSettingComponent> lstComponent = new List<Struct_MultiBatchSettingComponent>();
        private bool bStop = false;

        private TreeView treeView1;
        private FlowLayoutPanel pnl_Device;
        private Button btnLoad;
        private Button btnAdd;
        private Button btnDelete;
        private Button btn_Set;
        private Button btnStop;
        private Button btn_exit;
        private Label lb_File;

        public MultiBatchSettingForm()
        {
            InitializeComponent();
            AddDevice();
        }

        /// <summary>
        /// Adds one device row; the port starts at the default one of the multi-meter jobs.
        /// </summary>
        private void AddDevice()
        {
            Struct_MultiBatchSettingComponent com = new Struct_MultiBatchSettingComponent();
            com.iIndex = lstComponent.Count;
            com.tbPanel = new TableLayoutPanel { ColumnCount = 7, RowCount = 1, Size = new Size(640, 30), Margin = new Padding(0) };
            com.imgConn = new PictureBox { Size = new Size(20, 20), SizeMode = PictureBoxSizeMode.StretchImage };
            com.tx_Ip = new TextBox { Width = 120 };
            com.tx_Port = new TextBox { Width = 50, Text = GetDefaultPort() };
            com.tx_DeviceNo = new TextBox { Width = 110 };
            com.imgRlt = new PictureBox { Size = new Size(20, 20), SizeMode = PictureBoxSizeMode.StretchImage };
            com.tx_Percentage = new TextBox { Width = 45, ReadOnly = true };
            com.sl_text = new RichTextBox { Width = 240, Height = 24, ReadOnly = true, ScrollBars = RichTextBoxScrollBars.Vertical };
            com.tbPanel.Controls.AddRange(new Control[] { com.imgConn, com.tx_Ip, com.tx_Port, com.tx_DeviceNo, com.imgRlt, com.tx_Percentage, com.sl_text });
            lstComponent.Add(com);
            pnl_Device.Controls.Add(com.tbPanel);
        }

        private string GetDefaultPort()
        {
            IniFile configFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return configFile.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");
            }
            finally
            {
                configFile = null;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddDevice();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstComponent.Count > 1)
            {
                pnl_Device.Controls.Remove(lstComponent[lstComponent.Count - 1].tbPanel);
                lstComponent.RemoveAt(lstComponent.Count - 1);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Config files of Ciphered (*.conf)|*.conf|Config files (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadFile(openFileDialog.FileName);
            }
        }

        private void LoadFile(string fileName)
        {
            try
            {
                myClass.FillTreeView_ByLoadXml(treeView1, fileName, fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));
                lb_File.Text = "Load OK.Path:" + fileName;
            }
            catch (Exception ex)
            {
                lb_File.Text = "Load failed:" + ex.Message;
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
            {
                lb_File.Text = "Please load the batch setting file first.";
                return;
            }
            bStop = false;
            setComponentEnable(false);
            try
            {
                foreach (Struct_MultiBatchSettingComponent com in lstComponent)
                {
                    if (bStop)
                    {
                        break;
                    }
                    if (string.IsNullOrEmpty(com.tx_Ip.Text.Trim()))
                    {
                        continue;
                    }
                    SetDevice(com);
                }
            }
            finally
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Connects the row's meter, sets every node of the loaded file on it and disconnects.
        /// </summary>
        private void SetDevice(Struct_MultiBatchSettingComponent com)
        {
            com.sl_text.Clear();
            com.imgConn.Image = com.imgRlt.Image = null;
            com.tx_Percentage.Text = "0%";

            DeviceClass device = new DeviceClass();
            device.DeviceNo = device.serialno = device.SerialInMeter = com.tx_DeviceNo.Text.Trim();
            device.Address = device.ipAddr = com.tx_Ip.Text.Trim();
            device.port = com.tx_Port.Text.Trim();
            device.DeviceType = EN_DeviceType.dt_Meter;
            device.connected = ConnectResult.Unknown;
            device.remoteConnType = 7;
            IniFile configFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                device.SapId = device.sapId = configFile.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                device.UpperAddr = (configFile.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1)).ToString();
                device.LowerAddr = (configFile.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 0)).ToString();
            }
            finally
            {
                configFile = null;
            }

            DLMSOperator dlmsOper = new DLMSOperator();
            Global.PopulateParam(dlmsOper);
            dlmsOper.ClientType = Global.userman.UserLevel;
            dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper);

            ShowText(com, Const.S_Conning, en_state.en_normal);
            bool bSucc = false;
            try
            {
                device.connect(dlmsOper, Global.commType);
            }
            catch (Exception ex)
            {
                ShowText(com, "Error:" + ex.Message, en_state.en_error);
            }
            com.imgConn.Image = GetImage(device.connected == ConnectResult.ConnectOk);
            if (device.connected != ConnectResult.ConnectOk)
            {
                ShowText(com, Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            else
            {
                bSucc = true;
                List<TreeNode> lstNode = new List<TreeNode>();
                GetSetNodes(treeView1.Nodes, lstNode);
                for (int i = 0; i < lstNode.Count && !bStop; i++)
                {
                    try
                    {
                        bSucc &= myClass.SetByTreeNode(lstNode[i], com.sl_text, dlmsOper);
                    }
                    catch (Exception ex)
                    {
                        bSucc = false;
                        ShowText(com, "Set " + lstNode[i].Text + " failed:" + ex.Message, en_state.en_error);
                    }
                    com.tx_Percentage.Text = ((i + 1) * 100 / lstNode.Count).ToString() + "%";
                    Application.DoEvents();
                }
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                }
                catch (Exception ex)
                {
                    Global.SaveExceptionLog("MultiBatchSettingForm:SetDevice() Exception - " + ex.Message);
                }
                device.connected = ConnectResult.Unknown;
                ShowText(com, (bSucc ? "Set Success. " : "Set Failed. ") + Const.S_DisconnSucc, bSucc ? en_state.en_normal : en_state.en_error);
            }
            com.imgRlt.Image = GetImage(bSucc);
        }

        /// <summary>
        /// The nodes that carry a class, as BatchSettingParamSetForm walks them.
        /// </summary>
        private void GetSetNodes(TreeNodeCollection nodes, List<TreeNode> lstNode)
        {
            foreach (TreeNode tvNode in nodes)
            {
                if (tvNode.Tag is NodeClass)
                {
                    if (((NodeClass)tvNode.Tag).baseClass == null)
                    {
                        GetSetNodes(tvNode.Nodes, lstNode);
                    }
                    else
                    {
                        lstNode.Add(tvNode);
                    }
                }
            }
        }

        private Image GetImage(bool bSucc)
        {
            return new Bitmap(AppDomain.CurrentDomain.BaseDirectory + (bSucc ? "img/pass.ico" : "img/fail.ico"));
        }

        private void ShowText(Struct_MultiBatchSettingComponent com, string message, en_state state)
        {
            com.sl_text.SelectionColor = state == en_state.en_error ? Color.Red : Color.Black;
            com.sl_text.AppendText(message + "\r\n");
            com.sl_text.ScrollToCaret();
            Application.DoEvents();
        }

        private void setComponentEnable(bool isEnable)
        {
            btnLoad.Enabled = btnAdd.Enabled = btnDelete.Enabled = btn_Set.Enabled = btn_exit.Enabled = isEnable;
            btnStop.Enabled = !isEnable;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.pnl_Device = new FlowLayoutPanel();
            this.btnLoad = new Button();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btn_Set = new Button();
            this.btnStop = new Button();
            this.btn_exit = new Button();
            this.lb_File = new Label();
            this.SuspendLayout();

            this.treeView1.Name = "treeView1";
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new Point(12, 12);
            this.treeView1.Size = new Size(260, 400);
            this.treeView1.BeforeCheck += new TreeViewCancelEventHandler(this.treeView1_BeforeCheck);

            this.pnl_Device.Name = "pnl_Device";
            this.pnl_Device.FlowDirection = FlowDirection.TopDown;
            this.pnl_Device.WrapContents = false;
            this.pnl_Device.AutoScroll = true;
            this.pnl_Device.Location = new Point(280, 12);
            this.pnl_Device.Size = new Size(670, 400);
            this.pnl_Device.BorderStyle = BorderStyle.FixedSingle;

            this.lb_File.Name = "lb_File";
            this.lb_File.Location = new Point(12, 422);
            this.lb_File.Size = new Size(420, 23);
            Button[] buttons = { this.btnLoad, this.btnAdd, this.btnDelete, this.btn_Set, this.btnStop, this.btn_exit };
            string[] names = { "btnLoad", "btnAdd", "btnDelete", "btn_Set", "btnStop", "btn_exit" };
            string[] texts = { "Load", "Add", "Delete", "Set", "Stop", "Exit" };
            EventHandler[] clicks = { this.btnLoad_Click, this.btnAdd_Click, this.btnDelete_Click, this.btn_Set_Click, this.btnStop_Click, this.btn_exit_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = texts[i];
                buttons[i].Location = new Point(440 + i * 85, 420);
                buttons[i].Size = new Size(80, 25);
                buttons[i].Click += clicks[i];
            }
            this.btnStop.Enabled = false;

            this.Controls.AddRange(new Control[] { this.treeView1, this.pnl_Device, this.lb_File });
            this.Controls.AddRange(buttons);
            this.ClientSize = new Size(962, 456);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Text = "Multi Batch Setting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
