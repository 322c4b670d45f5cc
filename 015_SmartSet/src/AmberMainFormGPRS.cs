/*
 * A main window for Amber and Mars meters that keeps its meter list in an XML configuration tree
 * and shows it in a list view with extra columns for SAP address, IP, port and meter type.
 * FillListView reads the Meter children of the selected tree node into meter objects. NewMeter and
 * EditMeter show AmberMeterForm and write its fields both to the XML and to the meter object.
 * SetListItem then redraws the row from that object, in the column order that EditMeter reads back
 * by index. Global.metertype picks the meter object type, adds a Mars read-all menu item and
 * changes which menus CommandFuncVisible shows.
 */
#region using...

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

using Melsazo.DLMS;

using BLL;
using Utils;
using PublicClass;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.Amber;

#endregion

namespace SmartSet
{
    /// <summary>
    /// Overrides of the base main window's hooks that decide how meter objects are built, listed,
    /// edited, disconnected and keyed for this device family.
    /// </summary>
    public class AmberMainFormGPRS : MainFormNew
	{
		public AmberMainFormGPRS()
		{
			InitializeComponent();

			/// 增加 db 和 meter key的菜单
			AddSetKeyMenuItem();
            // Shows the DCU test toolbar button; its click override here only calls the base
            // handler.
            toolbtn_DcuTest.Visible = true;
		}

        private void AmberMainFormGPRS_Load(object sender, EventArgs e)
        {
            // Sizes the SAP, IP and port columns from Global.commType as it is when the window
            // loads; the settings dialog runs the same call again after asking for a reload.
            InitListView();
            // Hidden at load; CommandFuncVisible sets this button visible again whenever it runs.
            toolbtn_command.Visible = false;
            if (Global.metertype == EN_MeterType.Mt_Mars)
            {
                // Mars's read-all window, beside the Read window in the meter menu.
                Menu_Read.DropDownItems.Add(new ToolStripMenuItem("Read all (Mars)", null, Menu_MarsReadAll_Click) { Name = "Menu_MarsReadAll" });
            }
		}

        /// <summary>
        /// Opens the read-all window for the selected meter, sharing this form's dlmsOper and
        /// appconfig. Before showing it, this form's progress, send-log and receive-log delegate
        /// fields are pointed at that window's handlers.
        /// </summary>
        private void Menu_MarsReadAll_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected or the row carries no ListObject.
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                MeterReadAll form = new MeterReadAll(((ListObject)CurrentItem.Tag).meter, dlmsOper, appconfig);
                OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                OnSendData = new CommunicationLog(form.OnSendData);
                OnReceiveData = new CommunicationLog(form.OnReceiveData);
                form.MonitorLog = false;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the GPRS option dialog. All meter links are dropped and the column widths
        /// recomputed only when the user confirms and the dialog also reports bReLoad.
        /// </summary>
        protected override void Menu_Setting_Click(object sender, EventArgs e)
        {
            Forms.AmberOptionGPRSForm setDlg = new Forms.AmberOptionGPRSForm(dlmsOper);
            if (setDlg.ShowDialog() == DialogResult.OK && setDlg.bReLoad)
            {
                //断掉所有连接
                DisconnAllMeter();

                //重新加载列表
                InitListView();
            }
        }

		/// <summary>
		/// Picks the key dialog for the selected meter: MeterPsForm, given the device type, for
		/// meters, and AmberMeterPsForm, which is not given deviceType, for every other device
		/// type.
		/// </summary>
		protected override void SetDeviceKeyToDevice(EN_DeviceType deviceType)
        {
			if(CurrentItem!=null&&CurrentItem.Tag!=null)
			{
                Forms.Configure.MeterPsForm setKeyToDevForm = null;

                if (deviceType == EN_DeviceType.dt_Meter)
                    setKeyToDevForm = new SmartSet.Forms.Configure.MeterPsForm(dlmsOper,((ListObject)CurrentItem.Tag).meter, deviceType);
                else
                    setKeyToDevForm = new SmartSet.Forms.Configure.AmberMeterPsForm(dlmsOper, ((ListObject)CurrentItem.Tag).meter);
				setKeyToDevForm.ShowDialog();
			}
		}

		/// <summary>
		/// Fills Global's parameters from dlmsOper first, then the default key values from the INI
		/// file at Global.ConfigIniFilePath.
		/// </summary>
		protected override void GetParameters()
		{
			Global.PopulateParam(dlmsOper);
			Global.PopulateDefaultKey(new IniFile(Global.ConfigIniFilePath));
		}

        /// <summary>
        /// 用于控制Lisview列表显示列的宽度
        /// </summary>
        private void InitListView() //0:不显示；
        {
            // Example: with ct_GPRS the SAP and port columns get 80 and the IP column 160; with
            // any other type all three get 0, which hides them. ch_CommType keeps its width either
            // way.
            int width = (Global.commType == EN_CommType.ct_GPRS ? 80 : 0);

            ch_SapId.Width = width;
            ch_IP.Width = width * 2;
            ch_Port.Width = width;
        }

        /// <summary>
        /// Adds a meter under the selected tree node. The meter object is built and wired to this
        /// form before the dialog opens, so the dialog gets it along with dlmsOper and a connect
        /// callback. After OK, a new Meter element with eight child elements is appended to the
        /// XML, the same values go into the meter object, and a list row is added. A cancelled
        /// dialog leaves the XML and the list unchanged.
        /// </summary>
        protected override void NewMeter() //新建一个表

        {
            // Needs a selected tree node and a loaded XML configuration; otherwise nothing is
            // created.
            if (CurrentNode != null && xmlconfig != null)
            {
                // Passes no XML node, where EditMeter passes the meter's existing element.
                Forms.AmberMeterForm meterForm = new SmartSet.Forms.AmberMeterForm(xmlconfig, null);

                MeterClass tempMeter = GetMeterClass();
                // Status and state messages from this meter are routed to this form's handlers.
                tempMeter.onDelegateRec = new Common.Forms.DelegateRecv(RecvSubFormMessage);
				tempMeter.onDelegateRecState = new Common.Forms.DelegateRecvState(this.RecvSubFormMessageState);
                meterForm.Meter = tempMeter;
                meterForm.Dlmsoper = dlmsOper;
				meterForm.OnConnMeter = new DelegateConnectMeter(RecvConnMeter);

                if (meterForm.ShowDialog() == DialogResult.OK)
                {
                    string MeterName = meterForm.MeterName;
                    string MeterSN = meterForm.MeterSerialNumber;
                    string LowerAddr = meterForm.LowerAddress;
                    string UpperAddr = meterForm.UpperAddress;
                    string SapAddr = meterForm.SapAddr;
                    string IpAddr = meterForm.IpAddr;
                    string Port = meterForm.Port;
                    string CommType = meterForm.CommType;

                    XmlNode Meternode = (XmlNode)CurrentNode.Tag; //此时的node选择的是Drivers

                    // If the selected tree node carries no XML node, the values from the dialog
                    // are dropped.
                    if (Meternode != null)
                    {
                        // These element names must match the names FillListView looks for and
                        // RenameNodeChild finds, or the values are lost when the list is reloaded.
                        XmlNode newMeterNode = xmlconfig.NewNode(Meternode, "Meter"); //将node作为master加上 Meter这一节点

                        XmlNode m_name = xmlconfig.NewNode(newMeterNode, "name");
                        xmlconfig.WriteString(m_name, MeterName);

                        XmlNode m_sn = xmlconfig.NewNode(newMeterNode, "serialno");
                        xmlconfig.WriteString(m_sn, MeterSN);

                        XmlNode m_loweraddress = xmlconfig.NewNode(newMeterNode, "LowerAddr");
                        xmlconfig.WriteString(m_loweraddress, LowerAddr);

                        XmlNode m_upperaddress = xmlconfig.NewNode(newMeterNode, "UpperAddr");
                        xmlconfig.WriteString(m_upperaddress, UpperAddr);

                        XmlNode m_sapAddr = xmlconfig.NewNode(newMeterNode, "SapAddr");
                        xmlconfig.WriteString(m_sapAddr, SapAddr);

                        XmlNode m_ipAddr = xmlconfig.NewNode(newMeterNode, "IpAddr");
                        xmlconfig.WriteString(m_ipAddr, IpAddr);

                        XmlNode m_port = xmlconfig.NewNode(newMeterNode, "Port");
                        xmlconfig.WriteString(m_port, Port);

                        XmlNode m_commType = xmlconfig.NewNode(newMeterNode, "CommType");
                        xmlconfig.WriteString(m_commType, CommType);

                        if (tempMeter != null)
                        {
                            tempMeter.name = MeterName;
                            tempMeter.serialno = MeterSN;
                            tempMeter.LowerAddr = LowerAddr;
                            try
                            {
                                // Convert.ToInt32 returns 0 for null and throws for empty,
                                // non-numeric or out-of-range text, which sends control to the
                                // catch; for example "12" gives 12, while "x" ends in the catch
                                // assigning 1 to sapId. The XML keeps the text as typed.
                                tempMeter.SapId = Convert.ToInt32(SapAddr);
                            }
                            catch (Exception)
                            {
                                tempMeter.sapId = 1;
                            }
                            tempMeter.UpperAddr = UpperAddr;
                            tempMeter.ipAddr = IpAddr;
                            tempMeter.port = Port;
                            tempMeter.MeterTypeForAmber = CommType;


                            // Adds the row linking the new XML element and meter; the count shown
                            // is then taken from the number of rows in the list view.
                            NewMeterItem(newMeterNode, tempMeter);

                            ShowMeterCount(listView1.Items.Count.ToString());
                        }
                    }
                }
            }
        }
		
		/// <summary>
		/// Mars gets its own meter class and every other meter type gets AmberMeterClass; CommonFun
		/// makes a similar choice over more types.
		/// </summary>
		protected override MeterClass GetMeterClass()
		{
            if (Global.metertype == EN_MeterType.Mt_Mars)
            {
                return new Forms.Mars.ClassLib.MarsMeterClass(appconfig);
            }
            return new AmberMeterClass(appconfig);
		}

		/// <summary>
		/// Rebuilds a row from its meter object. The sub-item order here (name, serial, lower,
		/// upper, SerialInMeter, SAP, IP, port, type) is what EditMeter reads back at indexes 1 to
		/// 8, so adding or moving a column here must be matched there. Rows without a ListObject or
		/// a meter are left as they are.
		/// </summary>
		protected override void SetListItem(ListViewItem item)
		{
			if(item==null || item.Tag == null)
			{
				return;
			}
			ListObject listObject = (ListObject)item.Tag;
			if(listObject.meter == null)
			{
				return;
			}
			MeterClass tempMeter = listObject.meter;
			item.SubItems.Clear(); //不作删除，而作清空处理
			item.Text = tempMeter.name;
			item.SubItems.Add(tempMeter.serialno);
			item.SubItems.Add(tempMeter.LowerAddr);

			item.SubItems.Add(tempMeter.UpperAddr);
			// SerialInMeter is taken from the meter object only; none of the XML writing in this
			// class stores it.
			item.SubItems.Add(tempMeter.SerialInMeter);

            //SapAddr   IpAddr  Port CommType
            item.SubItems.Add(tempMeter.SapId.ToString());
            item.SubItems.Add(tempMeter.ipAddr);
            item.SubItems.Add(tempMeter.port);
            item.SubItems.Add(tempMeter.MeterTypeForAmber);
		}

		/// <summary>
		/// Only a meter whose state is ConnectOk is disconnected: over a serial port through
		/// DisConnected, over GPRS through GprsDirectlyDisconnect, and for any other comm type with
		/// no link call. The meter state, the global state and the connection list are reset only
		/// if that call returns; if it throws, the error is just logged. The cursor is restored and
		/// the icons refreshed in both cases.
		/// </summary>
		protected override void Disonnectmeter(ListObject listObject)
		{
            if (listObject.meter == null)
				return;

			{
                if (listObject.meter.connected == ConnectResult.ConnectOk)
                {
                    RecvSubFormMessage(Const.S_Disconn);

                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        if (Global.commType == EN_CommType.ct_Comport)
                        {
                            dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);  
                        }
						else if(Global.commType == EN_CommType.ct_GPRS)
						{
							dlmsOper.GprsDirectlyDisconnect();
						}
                        listObject.meter.connected = ConnectResult.NotConnected;
                        RecvSubFormMessage(Const.S_DisconnSucc);
						//删除表时清空所有连接
						Global._connected = ConnectResult.NotConnected;

                        ClearConnList();  

					}
					catch (Exception ex)
					{
						LoggingService.Error(ex.Message);
					}
					finally
					{
						Cursor = Cursors.Default;
					}

					SetItemImage();
				}

			}
			
		}

        /// <summary>
        /// Clears the list and adds one row for each Meter child of the node's XML element,
        /// skipping other children. Each field is reset before a meter is read, so a missing
        /// element gives an empty string instead of the previous meter's value. Child elements with
        /// other names are ignored.
        /// </summary>
        protected override void FillListView(TreeNode node)
        {
            if (node.Tag == null)
                return;

            XmlNode xmlnode = (XmlNode)node.Tag;
            int index = 0;

            String MeterName = "";
            String MeterSN = "";
            String LowerAddress = "";
            String UpperAddr = "";
            String SapAddr = "";
            String IpAddr = "";
            String Port = "";
            String CommType = "";

            listView1.Items.Clear();
            foreach (XmlNode node2 in xmlnode.ChildNodes)
            {
                if (node2.Name == "Meter")
                {
                    MeterName = ""; MeterSN = ""; LowerAddress = ""; UpperAddr = ""; SapAddr = ""; IpAddr = ""; Port = ""; CommType = "";
                    foreach (XmlNode node3 in node2.ChildNodes)
                    {
                        if (node3.Name == "name")
                        {
                            MeterName = node3.InnerText;
                        }
                        else if (node3.Name == "serialno")
                        {
                            MeterSN = node3.InnerText;
                        }
                        else if (node3.Name == "LowerAddr")
                        {
                            LowerAddress = node3.InnerText;
                        }
                        else if (node3.Name == "UpperAddr")
                        {
                            UpperAddr = node3.InnerText;
                        }
                        else if (node3.Name == "SapAddr")
                        {
                            SapAddr = node3.InnerText;
                        }
                        else if (node3.Name == "IpAddr")
                        {
                            IpAddr = node3.InnerText;
                        }
                        else if (node3.Name == "Port")
                        {
                            Port = node3.InnerText;
                        }
                        else if (node3.Name == "CommType")
                        {
                            CommType = node3.InnerText;
                        }
                    }

                    MeterClass tempMeter = null;

                    // Only the first entry of MeterConnList is compared, by XML node reference;
                    // when it matches, that meter object is reused as it is, with its connection
                    // state, and the XML text is not applied to it. A meter at any other position
                    // gets a fresh object.
                    if (MeterConnList != null && MeterConnList.Count > 0 && MeterConnList[0].node == node2)
                    {
                        tempMeter = MeterConnList[0].meter;
                    }
                    else
                    {
                        tempMeter = GetMeterClass();
                        tempMeter.onDelegateRec = new Common.Forms.DelegateRecv(this.RecvSubFormMessage);
                        tempMeter.onDelegateRecState = new Common.Forms.DelegateRecvState(this.RecvSubFormMessageState);
                        tempMeter.name = MeterName;
                        tempMeter.serialno = MeterSN;
                        tempMeter.LowerAddr = LowerAddress;
                        // A missing or empty SapAddr becomes 0 here, while a non-numeric text
                        // falls back to 1 as it does in NewMeter.
                        int parsedSap;
                        tempMeter.SapId = string.IsNullOrEmpty(SapAddr) ? 0 : (int.TryParse(SapAddr, out parsedSap) ? parsedSap : 1);
                        tempMeter.UpperAddr = UpperAddr;
                        tempMeter.ipAddr = IpAddr;
                        tempMeter.port = Port;
                        tempMeter.MeterTypeForAmber = CommType;
                    }

                    if (tempMeter != null)
                        NewMeterItem(node2, tempMeter);

                    // Counts Meter elements, and this count is the one shown afterwards.
                    ++index;
                }

            }
            ShowMeterCount(index.ToString());
            SetItemImage();

		
		}
	
		/// <summary>
		/// Fills the dialog from the row's sub-items by fixed index, so it relies on the layout
		/// SetListItem writes. After OK the XML element is updated first through RenameNodeChild,
		/// then the same meter object is changed in place and its row redrawn; since the object is
		/// not replaced, its connection state stays as it was.
		/// </summary>
		protected override void EditMeter()   //编辑表
		{
            if (CurrentItem != null) //如果当前有表被选中
            {
                ListObject listObject = (ListObject)CurrentItem.Tag;
                // A row whose ListObject lacks the XML node or the meter is not edited.
                if (listObject.node == null || listObject.meter == null)
                    return;

                XmlNode node = listObject.node;
                MeterClass meter = listObject.meter;

                Forms.AmberMeterForm meterForm = new SmartSet.Forms.AmberMeterForm(xmlconfig, node); //调用表单，实现编辑

                meterForm.OperateState = MeterForm.OpState.op_edit;
                meterForm.MeterName = CurrentItem.Text;
                meterForm.MeterSerialNumber = CurrentItem.SubItems[1].Text;
                meterForm.LowerAddress = CurrentItem.SubItems[2].Text;
                meterForm.SapAddr = CurrentItem.SubItems[5].Text;
                meterForm.UpperAddress = CurrentItem.SubItems[3].Text;
                meterForm.IpAddr = CurrentItem.SubItems[6].Text;
                meterForm.Port = CurrentItem.SubItems[7].Text;
                meterForm.CommType = CurrentItem.SubItems[8].Text;

                if (meterForm.ShowDialog() == DialogResult.OK)
                {
                    String MeterName = meterForm.MeterName;
                    string MeterSN = meterForm.MeterSerialNumber;
                    String LowerAddr = meterForm.LowerAddress;
                    String UpperAddr = meterForm.UpperAddress;
                    String SapAddr = meterForm.SapAddr;
                    String IpAddr = meterForm.IpAddr;
                    String Port = meterForm.Port;
                    String CommType = meterForm.CommType;

                    RenameNodeChild(node, MeterName, MeterSN, LowerAddr, UpperAddr, SapAddr, IpAddr, Port, CommType);

                    meter.name = MeterName;
                    meter.serialno = MeterSN;
                    meter.LowerAddr = LowerAddr;
                    // As in NewMeter, a non-numeric SapAddr falls back to 1, while the text
                    // written to the XML by RenameNodeChild stays as typed.
                    int parsedSap;
                    meter.SapId = int.TryParse(SapAddr, out parsedSap) ? parsedSap : 1;
                    meter.UpperAddr = UpperAddr;
                    meter.ipAddr = IpAddr;
                    meter.port = Port;
                    meter.MeterTypeForAmber = CommType;

                    SetListItem(CurrentItem);
                }

            }
		}

        /// <summary>
        /// For each of the eight fields, finds the child element by name under the meter element,
        /// creates it if missing, and writes the new text, so an entry lacking a field gains it on
        /// its first edit. The names match those NewMeter creates and FillListView reads. Nothing
        /// is written when xmlconfig or node is null.
        /// </summary>
        protected void RenameNodeChild(XmlNode node, string name, string serialno, string loweraddr, string upperaddr, string sapAddr, string ipAddr, string port, string commType) //修改节点
        {
            if (xmlconfig == null || node == null)
                return;

            XmlNode cnode = FindNode(node, "name");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "name");				//新建【name】节点
            }
            xmlconfig.WriteString(cnode, name);

            cnode = FindNode(node, "serialno");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "serialno");				//新建【serialno】节点
            }
            xmlconfig.WriteString(cnode, serialno);

            cnode = FindNode(node, "LowerAddr");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "LowerAddr");				//新建【LowerAddr】节点
            }
            xmlconfig.WriteString(cnode, loweraddr);

            cnode = FindNode(node, "UpperAddr");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "UpperAddr");				//新建【UpperAddr】节点
            }
            xmlconfig.WriteString(cnode, upperaddr);


            cnode = FindNode(node, "SapAddr");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "SapAddr");				//新建【SapAddr】节点
            }
            xmlconfig.WriteString(cnode, sapAddr);


            cnode = FindNode(node, "IpAddr");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "IpAddr");				//新建【IpAddr】节点
            }
            xmlconfig.WriteString(cnode, ipAddr);


            cnode = FindNode(node, "Port");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "Port");				//新建【Port】节点
            }
            xmlconfig.WriteString(cnode, port);


            cnode = FindNode(node, "CommType");
            if (cnode == null)
            {
                cnode = xmlconfig.NewNode(node, "CommType");				//新建【CommType】节点
            }
            xmlconfig.WriteString(cnode, commType);

        }

        /// <summary>
        /// Applies the base visibility first, then shows the command menus, shows the two meter key
        /// items only for user level above 1, and hides the read-setting, configuration, report and
        /// open-file entries.
        /// </summary>
        protected override void CommandFuncVisible()
        {
            base.CommandFuncVisible();

            toolbtn_command.Visible = true;
            Menu_Command.Visible = true;
            tsmi_SetMeterKey_ToDB.Visible = (Global.userman.UserLevel > 1) ? true : false;
            tsmi_SetMeterKey_ToMeter.Visible = (Global.userman.UserLevel > 1) ? true : false;
            Menu_readsetting.Visible = false;
            Menu_ReadConfiguration.Visible = false;
            MenuItem_Report.Visible = false;
            MenuItem_OpenFile.Visible = false;

            // For Mars meters, clientMacAddr values "16", "32" and "1" each select a fixed
            // visibility for the config, command and user management items and stop there; any
            // other value keeps the settings made above.
            if (Global.metertype == EN_MeterType.Mt_Mars)
            {
                if (Global.userman.clientMacAddr == "16")
                {
                    toolbtn_config.Visible = false;
                    toolbtn_command.Visible = false;
                    MenuItem_UserMan.Visible = false;
                    Menu_Config.Visible = false;
                    Menu_Command.Visible = false;
                    return;
                }

                if (Global.userman.clientMacAddr == "32")
                {
                    toolbtn_config.Visible = true;
                    toolbtn_command.Visible = false;
                    MenuItem_UserMan.Visible = false;
                    Menu_Config.Visible = true;
                    Menu_Command.Visible = false;
                    return;
                }

                if (Global.userman.clientMacAddr == "1")
                {
                    toolbtn_config.Visible = true;
                    toolbtn_command.Visible = true;
                    MenuItem_UserMan.Visible = true;
                    Menu_Config.Visible = true;
                    Menu_Command.Visible = true;
                    return;
                }
            }
        }

		protected override void PopulateMeterKeys(MeterClass meterClass)
		{
			// Meter keys are filled through Global using this form's dlmsOper.
			SmartSet.Global.PopulateMeterKeys(meterClass,dlmsOper);
		}

        protected override void RecvRejectAction(System.Windows.Forms.ListViewItem item)
        {
            // A rejected connection is reported as an error state, with ": Reject" appended to the
            // connect-failure text; the item passed in is not used.
            RecvSubFormMessageState(Const.S_ConnFail + ": Reject", en_state.en_error);
        }

        protected override UserManForm GetUserManForm()
        {
            // User and group management open the same form type, told apart only by the number
            // passed to it.
            return new Forms.SYLETIA1004.SYLETIA1004UserManForm(3100);
        }

        protected override UserManForm GetGroupManForm()
        {
            return new Forms.SYLETIA1004.SYLETIA1004UserManForm(3200);
        }

        protected override void toolbtn_DcuTest_Click(object sender, EventArgs e)
        {
            base.toolbtn_DcuTest_Click(sender, e);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Extra list columns added after the base form's columns; InitListView changes the first
        /// three widths at load.
        /// </summary>
        private System.Windows.Forms.ColumnHeader ch_SapId;
        private System.Windows.Forms.ColumnHeader ch_IP;
        private System.Windows.Forms.ColumnHeader ch_Port;
        private System.Windows.Forms.ColumnHeader ch_CommType;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the four extra columns to listView1, loads the image list and hooks
        /// AmberMainFormGPRS_Load to Load; the widths 80, 160 and 80 set here are replaced by
        /// InitListView when the window loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmberMainFormGPRS));
            this.ch_SapId = new System.Windows.Forms.ColumnHeader();
            this.ch_IP = new System.Windows.Forms.ColumnHeader();
            this.ch_Port = new System.Windows.Forms.ColumnHeader();
            this.ch_CommType = new System.Windows.Forms.ColumnHeader();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_SapId,
            this.ch_IP,
            this.ch_Port,
            this.ch_CommType});
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "connect.gif");
            this.imageList1.Images.SetKeyName(5, "colsuc.ico");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "concentrator.gif");
            // 
            // ch_SapId
            // 
            this.ch_SapId.Text = "Sap Address";
            this.ch_SapId.Width = 80;
            // 
            // ch_IP
            // 
            this.ch_IP.Text = "Meter IP";
            this.ch_IP.Width = 160;
            // 
            // ch_Port
            // 
            this.ch_Port.Text = "Meter Port";
            this.ch_Port.Width = 80;
            // 
            // ch_CommType
            // 
            this.ch_CommType.Text = "Meter Type";
            // 
            // AmberMainFormGPRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(933, 569);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AmberMainFormGPRS";
            this.Load += new System.EventHandler(this.AmberMainFormGPRS_Load);
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
