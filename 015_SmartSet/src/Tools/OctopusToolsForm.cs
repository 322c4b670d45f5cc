/*
 * Runs a single-meter configuration screen. On load it builds one placeholder meter entry, loads
 * the T1 and T3 XML configuration sets and hides the inherited device panels. It also inserts a
 * batch-read button next to the read-all toolbar button. Pressing Set To Meter connects through
 * the inherited connect handler and reads the meter's type and serial number over DLMS. It picks a
 * configuration from the type string, then writes the tariff, the display lists and two
 * capture-channel profiles in that order, each gated by its checkbox and by the success of earlier
 * steps. Four pass/fail icons, a status label and a PASS/FAIL label report the outcome. The other
 * overrides trim the inherited menus and toolbar and supply TunaMeterClass-based meter and form
 * objects.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using SmartSet.Forms.Read;
using SmartSet.Forms.TUNA;
using SmartSet.UserOriented;
using SmartSet.UserOriented.Tuna;
using SmartSet.XML;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Tools
{
	public class OctopusToolsForm : MainFormGPRS
	{
		/// <summary>
		/// Container that owns the components created with it, here imageList2; Dispose releases
		/// it.
		/// </summary>
		private IContainer components;

		private Panel panel2;

		private Panel panel3;

		private Button buttonSetToMeter;

		private GroupBox groupBox1;

		private Panel panel4;

		private Panel panel5;

		private PictureBox pictureBox4;

		private PictureBox pictureBox3;

		private PictureBox pictureBox2;

		private PictureBox pictureBox1;

		private CheckBox checkBox4;

		private CheckBox checkBox3;

		private CheckBox checkBox2;

		private CheckBox checkBox1;

		private Label label_msg;

		private Label labelMeterNo;

		/// <summary>
		/// Holds two images: index 0 (pass.ico) and index 1 (fail.ico), which SetOctopusImage picks
		/// between.
		/// </summary>
		private ImageList imageList2;

		/// <summary>
		/// Large result label; SetResultTxt sets its text, background colour and visibility
		/// together.
		/// </summary>
		private Label labelResult;

		/// <summary>
		/// Created in the Load handler rather than in InitializeComponent, so it is null until the
		/// form loads; Toolbtnconfig checks for null before touching it.
		/// </summary>
		private ToolStripButton ReadInBatchButton;

		/// <summary>
		/// Batch-read window kept between clicks so the toolbar button reuses one modeless instance
		/// until that instance is disposed.
		/// </summary>
		private SmartSet.Forms.Cydelin04Gprs.ReadAllMetersForm readAllMetersForm;

		/// <summary>
		/// Built and hooked up only by AddImportMeterKeyItem; CommandFuncVisible hides it.
		/// </summary>
		protected ToolStripMenuItem tsmi_ImportMeterKey = new ToolStripMenuItem();

		/// <summary>
		/// Built and hooked up only by AddReadAllDataFunc.
		/// </summary>
		protected ToolStripMenuItem tsmi_ReadOneByOne = new ToolStripMenuItem();

		public OctopusToolsForm()
		{
			InitializeComponent();
		}

		private void HideNousePanal()
		{
			toolStrip1.Visible = false;
			splitContainer2.Visible = false;
		}

		/// <summary>
		/// Sets up the Import meter key item and appends it to the Options drop-down; calling it
		/// twice would add a second Click handler to the same item.
		/// </summary>
		private void AddImportMeterKeyItem()
		{
			tsmi_ImportMeterKey.Name = "importMeterKeyToolStripMenuItem";
			tsmi_ImportMeterKey.Size = new Size(145, 22);
			tsmi_ImportMeterKey.Text = "&Import meter key";
			tsmi_ImportMeterKey.Click += tsmi_ImportMeterKey_Click;
			MenuItem_Options.DropDownItems.Add(tsmi_ImportMeterKey);
		}

		/// <summary>
		/// Opens the key import dialog modally; nothing is read back from it afterwards.
		/// </summary>
		private void tsmi_ImportMeterKey_Click(object sender, EventArgs e)
		{
			ImportMeterKey importMeterKey = new ImportMeterKey();
			importMeterKey.ShowDialog();
		}

		/// <summary>
		/// Builds the placeholder meter that the whole form works on and wraps it in a list item
		/// whose Tag is the TunaMeterClass. The meter is saved to the database only when its iD is
		/// still 0 and a database connection exists, and the returned id replaces the 0. The
		/// subitem order must match the list columns: the device number goes in subitem 1, which
		/// FindItem reads.
		/// </summary>
		private ListViewItem CreateOctopusItem()
		{
			DeviceClass deviceClass = new TunaMeterClass("", "", "", "New meter", 0, 0, EN_DeviceType.dt_Meter, 1, appconfig);
			ListViewItem listViewItem = new ListViewItem();
			deviceClass.Name = "New Meter";
			deviceClass.DeviceNo = "0000000000";
			deviceClass.AccountNo = "";
			deviceClass.Address = "";
			deviceClass.areaID = 0;
			deviceClass.concentratorID = 0;
			deviceClass.Parent = null;
			deviceClass.SapId = 1;
			deviceClass.LowerAddr = "16"; // 增加Lower Address
			deviceClass.ipAddr = "";
			deviceClass.port = "";
			deviceClass.remoteConnType = 7;
			if (deviceClass.iD == 0 && Global.dbaccess != null)
			{
				deviceClass.iD = Global.dbaccess.AddDeviceInDB(deviceClass);
			}
			listViewItem.Tag = deviceClass;
			listViewItem.SubItems.Clear();
			listViewItem.Text = deviceClass.Name;
			listViewItem.SubItems.Add(deviceClass.DeviceNo);
			listViewItem.SubItems.Add(deviceClass.AccountNo);
			listViewItem.SubItems.Add(deviceClass.Address);
			listViewItem.SubItems.Add(GetAreaName(deviceClass.areaID));
			listViewItem.SubItems.Add(deviceClass.SapId.ToString());
			listViewItem.SubItems.Add(deviceClass.LowerAddr); // 增加Lower Address
			listViewItem.SubItems.Add(deviceClass.ipAddr);
			listViewItem.SubItems.Add(deviceClass.port);
			return listViewItem;
		}

		/// <summary>
		/// Supplies a TunaMeterClass wherever the base form or this form needs a fresh meter
		/// object, including the two XML loaders in the Load handler.
		/// </summary>
		protected override MeterClass GetMeterClass()
		{
			return new TunaMeterClass(appconfig);
		}

		protected override DownloadReadToHHUForm GetConfigureHHUForm()
		{
			return new TunaConfigHHUForm(appconfig, pcconfigmanager, dataexchange);
		}

		/// <summary>
		/// Hides the menus and toolbar buttons this tool does not offer. It removes, rather than
		/// hides, the concentrator entries from the context menus, so they stay gone for the life
		/// of the form.
		/// </summary>
		protected override void CommandFuncVisible()
		{
			Menu_ReadConfiguration.Visible = false;
			Menu_Command.Visible = false;
			toolbtn_command.Visible = false;
			MenuItem_OpenFile.Visible = false;
			tsmi_BatchSetting.Visible = false;
			Menu_sep3.Visible = false;
			SubMenu_MeterPs.Visible = false;
			SubMenu_DefaultKey.Visible = false;
			Menu_Config.Visible = false;
			Menu_ReadConfiguration.Visible = false;
			toolbtn_NewDcu.Visible = false;
			toolbtn_EditDcu.Visible = false;
			toolbtn_DelDcu.Visible = false;
			cms_NewDevice.Items.Remove(tsmi_NewDcuII);
			cms_Concentrator.Items.Remove(tsmi_NewDcuOnDcu);
			cms_Concentrator.Items.Remove(tsmi_EditDcu);
			cms_Concentrator.Items.Remove(tsmi_DelDcu);
			cms_NewAreaDcu.Items.Remove(tsmi_NewDcuIII);
			SubMenu_CollectHHU.Visible = false;
			tsmi_ImportMeterKey.Visible = false;
		}

		/// <summary>
		/// Keeps only the get-devices button among the device-management buttons; the three
		/// concentrator buttons and their separator are hidden.
		/// </summary>
		protected override void InitToolStrip()
		{
			toolbtn_default.Visible = false;
			toolbtn_GetDevices.Visible = true;
			toolbtn_NewDcu.Visible = false;
			toolbtn_EditDcu.Visible = false;
			toolbtn_DelDcu.Visible = false;
			toolsep_EditDcu.Visible = false;
		}

		protected override void Toolbtnconfig()
		{
			// Because & binds tighter than &&, this reads GPRS && (selRoot & connectServer), so
			// all three must be true.
			toolbtn_GetDevices.Enabled = Global.commType == EN_CommType.ct_GPRS && selRoot & connectServer;
			ConfigToolBtnEnable();
			toolbtn_command.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk && (selDevice.DeviceType == EN_DeviceType.dt_Meter || Global.connectType == EN_ConnectType.ct_Meter);
			// Connect is offered for a selected device that is not connected, or at the root when
			// a GPRS server link is not yet open; Disconnect mirrors this for the connected cases.
			toolbtn_conn.Enabled = (selDevice != null && selDevice.connected != ConnectResult.ConnectOk) || (selRoot && !connectServer && Global.commType == EN_CommType.ct_GPRS);
			toolbtn_disconn.Enabled = (selDevice != null && selDevice.connected == ConnectResult.ConnectOk) || (selRoot && connectServer && Global.commType == EN_CommType.ct_GPRS);
			ReadToolBtnEnable();
			toolbtn_DcuTest.Enabled = selDevice != null && selDevice.DeviceType == EN_DeviceType.dt_Concentrator;
			if (MenuItem_Options.Visible)
			{
				SubMenu_MeterPs.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
			}
			EditToolBtnEnable();
			// Batch reading is turned off on a serial port and on for every other communication
			// type; the same rule is applied once in the Load handler.
			if (Global.commType == EN_CommType.ct_Comport && ReadInBatchButton != null)
			{
				ReadInBatchButton.Enabled = false;
			}
			else if (ReadInBatchButton != null)
			{
				ReadInBatchButton.Enabled = true;
			}
		}

		/// <summary>
		/// The menu is fully configured only when opened over a control whose runtime type name is
		/// exactly ListView; a subclass of ListView falls into the else branch, which disables Read
		/// and hides Config and Command.
		/// </summary>
		protected override void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (cms_ListView.SourceControl.GetType().Name == "ListView")
			{
				Menu_Conn.Enabled = selDevice != null && !(selDevice.connected == ConnectResult.ConnectOk);
				Menu_Disconn.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
				bool visible = Global.connectType == EN_ConnectType.ct_Meter;
				Menu_readsetting.Visible = visible;
				Menu_ReadConfiguration.Visible = false;
				Menu_Read.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
				Menu_Config.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
				Menu_Command.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk && (selDevice.DeviceType == EN_DeviceType.dt_Meter || Global.connectType == EN_ConnectType.ct_Meter);
				tsmi_BatchSetting.Enabled = selDevice != null && Global.connectType == EN_ConnectType.ct_Meter;
			}
			else
			{
				Menu_Read.Enabled = false;
				Menu_Config.Visible = false;
				Menu_Command.Visible = false;
			}
		}

		/// <summary>
		/// Reads all settings from the current meter after a confirmation prompt. The returns
		/// inside the try still run the finally block, so the cursor, control states and progress
		/// bar are always restored, and an exception is shown as an error message instead of
		/// escaping.
		/// </summary>
		protected override void Menu_readsetting_Click(object sender, EventArgs e)
		{
			if (!Global.GetAnswered(Const.S_Warn, "Are you sure to read all items?", "Yes", "No"))
			{
				return;
			}
			if (CurrentItem != null && CurrentItem.Tag != null)
			{
				// An item showing image 5 skips the connect call; otherwise Connectmeter must
				// report ConnectOk, and any other result falls through to the connection-failure
				// message.
				if (CurrentItem.ImageIndex == 5 || Connectmeter(CurrentItem, "") == ConnectResult.ConnectOk)
				{
					base.Cursor = Cursors.WaitCursor;
					SetControlEnable(false);
					try
					{
						if ((DeviceClass)CurrentItem.Tag != null)
						{
							((DeviceClass)CurrentItem.Tag).onDelegateProgress = RecvSubFormProgress;
							((DeviceClass)CurrentItem.Tag).onDelegateRecState = RecvSubFormMessageState;
							((DeviceClass)CurrentItem.Tag).ReadSetting(dlmsOper, pcconfigmanager);
						}
						return;
					}
					catch (Exception ex)
					{
						RecvSubFormMessageState(ex.Message, en_state.en_error);
						return;
					}
					finally
					{
						base.Cursor = Cursors.Default;
						SetControlEnable(true);
						RecvSubFormProgress(0);
					}
				}
				DialogForm.Msg(Const.S_ConnFail);
			}
		}

		protected override MeterForm GetMeterForm(XMLConfig xmlconfig, XmlNode xmlnode)
		{
			return new TunaMeterForm(xmlconfig, xmlnode);
		}

		/// <summary>
		/// Overridden with an empty body, so the base form's meter-number check does nothing here.
		/// </summary>
		protected override void CheckMeterNo(ListViewItem item)
		{
		}

		/// <summary>
		/// Looks up a list item by serial number with leading zeros ignored on both sides, so
		/// "0001234" finds an item showing "1234". The table is rebuilt on every call, and when two
		/// items share a key the first in list order wins. It returns null when nothing matches,
		/// because a Hashtable lookup of a missing key yields null. Every item must have at least
		/// two subitems, or reading SubItems[1] throws.
		/// </summary>
		private ListViewItem FindItem(string serialInMeter)
		{
			Hashtable hashtable = new Hashtable();
			foreach (ListViewItem item in listView1.Items)
			{
				string key = item.SubItems[1].Text.TrimStart('0');
				if (!string.IsNullOrEmpty(item.SubItems[1].Text) && !hashtable.ContainsKey(key))
				{
					hashtable.Add(key, item);
				}
			}
			return (ListViewItem)hashtable[serialInMeter.TrimStart('0')];
		}

		/// <summary>
		/// Opens the meter editor for a new meter with the given serial number. On OK it appends a
		/// Meter node with name, serialno, LowerAddr and UpperAddr children under the XML node
		/// tagged on the current tree node. It then adds a list item tagged with that node and the
		/// meter. It returns null when there is no current node or XML config, when the dialog is
		/// cancelled, or when the tree node carries no XML node.
		/// </summary>
		protected ListViewItem NewMeterAndItem(string serialInMeter)
		{
			if (CurrentNode != null && xmlconfig != null)
			{
				MeterForm meterForm = GetMeterForm(xmlconfig, null);
				MeterClass meterClass = GetMeterClass();
				meterClass.SerialInMeter = serialInMeter;
				meterClass.onDelegateRec = RecvSubFormMessage;
				meterClass.onDelegateRecState = RecvSubFormMessageState;
				meterForm.Meter = meterClass;
				meterForm.Dlmsoper = dlmsOper;
				meterForm.OnConnMeter = RecvConnMeter;
				if (meterForm.ShowDialog() == DialogResult.OK)
				{
					string meterName = meterForm.MeterName;
					string meterSerialNumber = meterForm.MeterSerialNumber;
					string lowerAddress = meterForm.LowerAddress;
					string upperAddress = meterForm.UpperAddress;
					XmlNode xmlNode = (XmlNode)CurrentNode.Tag;
					if (xmlNode != null)
					{
						XmlNode xmlNode2 = xmlconfig.NewNode(xmlNode, "Meter");
						XmlNode xmlNode3 = xmlconfig.NewNode(xmlNode2, "name");
						xmlconfig.WriteString(xmlNode3, meterName);
						XmlNode xmlNode4 = xmlconfig.NewNode(xmlNode2, "serialno");
						xmlconfig.WriteString(xmlNode4, meterSerialNumber);
						XmlNode xmlNode5 = xmlconfig.NewNode(xmlNode2, "LowerAddr");
						xmlconfig.WriteString(xmlNode5, lowerAddress);
						XmlNode xmlNode6 = xmlconfig.NewNode(xmlNode2, "UpperAddr");
						xmlconfig.WriteString(xmlNode6, upperAddress);
						if (meterClass != null)
						{
							meterClass.name = meterName;
							meterClass.serialno = meterSerialNumber;
							meterClass.LowerAddr = lowerAddress;
							meterClass.UpperAddr = upperAddress;
							ListViewItem listViewItem = new ListViewItem();
							// ListObject is a value type, so its fields are filled before the
							// finished copy is stored in the item's Tag.
							ListObject listObject = default(ListObject);
							listObject.node = xmlNode2;
							listObject.meter = meterClass;
							listViewItem.ImageIndex = 1;
							listViewItem.Tag = listObject;
							listView1.Items.Add(listViewItem);
							SetListItem(listViewItem);
							ShowMeterCount(listView1.Items.Count.ToString());
							return listViewItem;
						}
					}
				}
			}
			return null;
		}

		protected override void NewFrontDeviceInstance()
		{
			frontDevice = new FrontDeviceForCydelin04(appconfig);
		}

		/// <summary>
		/// Overridden with an empty body, so the base form's meter-number sync does nothing here.
		/// </summary>
		protected override void SynMeterno(ListViewItem item)
		{
		}

		/// <summary>
		/// Resets the result area: all four step icons hidden, and the title, status and result
		/// labels cleared. It casts CurrentItem.Tag to TunaMeterClass, so CurrentItem must already
		/// hold the item from CreateOctopusItem.
		/// </summary>
		private void InitConfigControl()
		{
			TunaMeterClass meter = (TunaMeterClass)CurrentItem.Tag;
			new TunaTariffForm(dlmsOper, meter.tariff).Dock = DockStyle.Fill;
			SetOctopusImage(1, isOk: true, isVis: false);
			SetOctopusImage(2, isOk: true, isVis: false);
			SetOctopusImage(3, isOk: true, isVis: false);
			SetOctopusImage(4, isOk: true, isVis: false);
			SetTitleMeterNO("");
			ShowStatusText("");
			SetResultTxt("", Color.White, isVis: false);
		}

		/// <summary>
		/// The order matters: CurrentItem is created first because InitConfigControl and every
		/// later step read its Tag. Both XML configurations are loaded here, before RunSetMeter
		/// fetches them through GetInstant.
		/// </summary>
		private void OctopusToolsForm_Load(object sender, EventArgs e)
		{
			CurrentItem = CreateOctopusItem();
			HideNousePanal();
			InitConfigControl();
			SmartOctopusT3XML.LoadXml(GetMeterClass());
			SmartOctopusXML.LoadXml(GetMeterClass());
			// Users above level 2 who are set to GPRS-module connection are switched to direct
			// meter connection.
			if (Global.userman.UserLevel > 2 && Global.connectType == EN_ConnectType.ct_GPRSModule)
			{
				Global.connectType = EN_ConnectType.ct_Meter;
			}
			// The separator and batch button go right after the read-all button. If that button is
			// not in the strip, IndexOf returns -1, so they are inserted at positions 0 and 1.
			int index = toolStrip1.Items.IndexOf(toolbtn_readall);
			ReadInBatchButton = new ToolStripButton(); // 新加按钮
			ReadInBatchButton.Size = new Size(36, 36);
			ReadInBatchButton.ImageTransparentColor = Color.White;
			ReadInBatchButton.Image = Properties.Resources.Batch.ToBitmap();
			ReadInBatchButton.ImageScaling = ToolStripItemImageScaling.SizeToFit;
			ReadInBatchButton.ToolTipText = "Read data in batch";
			ReadInBatchButton.Click += ReadInBatchButton_Click;
			// 为了可以直接读取所有的数据，将此功能添加到工具栏上
			toolStrip1.Items.Insert(index + 1, new ToolStripSeparator());
			toolStrip1.Items.Insert(index + 2, ReadInBatchButton);
			if (Global.commType == EN_CommType.ct_Comport)
			{
				ReadInBatchButton.Enabled = false;
			}
			else
			{
				ReadInBatchButton.Enabled = true;
			}
		}

		/// <summary>
		/// Shows the existing batch-read window if it is still alive, otherwise creates a new
		/// modeless one centred on screen. Closing the window disposes it, so the next click builds
		/// a fresh instance.
		/// </summary>
		private void ReadInBatchButton_Click(object sender, EventArgs e)
		{
			if (readAllMetersForm != null && !readAllMetersForm.IsDisposed)
			{
				readAllMetersForm.Show();
				readAllMetersForm.BringToFront();
				return;
			}
			readAllMetersForm = new SmartSet.Forms.Cydelin04Gprs.ReadAllMetersForm((DeviceClass)frontDevice, dlmsOper, appconfig, pcconfigmanager);
			readAllMetersForm.StartPosition = FormStartPosition.CenterScreen;
			readAllMetersForm.Show();
			readAllMetersForm.BringToFront();
		}

		private void AddReadAllDataFunc()
		{
			tsmi_ReadOneByOne.Name = "ReadOneByOneToolStripMenuItem";
			tsmi_ReadOneByOne.Size = new Size(145, 22);
			tsmi_ReadOneByOne.Text = "&Read data";
			tsmi_ReadOneByOne.Click += tsmi_ReadOneByOne_Click;
			MenuItem_Options.DropDownItems.Add(tsmi_ReadOneByOne);
		}

		/// <summary>
		/// Unlike the toolbar button, this opens a new batch-read window modally on every click and
		/// does not keep it in the shared field.
		/// </summary>
		private void tsmi_ReadOneByOne_Click(object sender, EventArgs e)
		{
			SmartSet.Forms.Cydelin04Gprs.ReadAllMetersForm readAllMetersForm = new SmartSet.Forms.Cydelin04Gprs.ReadAllMetersForm((DeviceClass)frontDevice, dlmsOper, appconfig, pcconfigmanager);
			readAllMetersForm.ShowDialog();
		}

		/// <summary>
		/// Serial-port connections and devices already marked online connect directly. Any other
		/// device is first looked up for a SIM number. With a number, it is connected by the
		/// wake-up path and the device list is refreshed. Without one, only an error message is
		/// shown. A null device does nothing.
		/// </summary>
		protected override void DeviceConnect(DeviceClass device)
		{
			if (device != null)
			{
				if (Global.commType == EN_CommType.ct_Comport)
				{
					device.connect(dlmsOper, Global.commType);
					return;
				}
				if (device.IsOnline)
				{
					device.connect(dlmsOper, Global.commType);
					return;
				}
				string simNoString = GetSimNoString(device.DeviceNo);
				if (!string.IsNullOrEmpty(simNoString))
				{
					RecvSubFormMessage("Wake up and connect meter...");
					device.Cydelin04Connect(dlmsOper, Global.commType, simNoString);
					smi_GetDevices_Click(null, null);
				}
				else
				{
					RecvSubFormMessage("Get sim number error!");
				}
			}
		}

		/// <summary>
		/// For GPRS the root text is "Server" followed directly by the server address, with no
		/// separator; any other communication type gives "Local".
		/// </summary>
		protected override string GetTreeRootText()
		{
			if (Global.commType != EN_CommType.ct_GPRS)
			{
				return "Local";
			}
			return "Server" + GetServerIPAddress();
		}

		/// <summary>
		/// Asks the database-backed SIM lookup for the meter number's SIM; an empty or null result
		/// is treated by DeviceConnect as a lookup failure.
		/// </summary>
		private string GetSimNoString(string meterNo)
		{
			return MeterKey.MeterSim.GetInstance(Global.dbaccess).QuerySimNo(meterNo);
		}

		/// <summary>
		/// May be called from a non-UI thread, so list updates are marshalled through Invoke when
		/// needed. On failure the error message is sent before the list items are marked
		/// disconnected.
		/// </summary>
		protected override void ConnectState(StateType type)
		{
			if (type == StateType.Connected)
			{
				if (listView1.InvokeRequired)
				{
					listView1.Invoke((MethodInvoker)delegate
					{
						SetCurItemConn();
					});
				}
				else
				{
					SetCurItemConn();
				}
			}
			else
			{
				RecvSubFormMessageState(Const.S_ConnFail, en_state.en_error);
				if (listView1.InvokeRequired)
				{
					listView1.Invoke((MethodInvoker)delegate
					{
						SetAllItemDiscon();
					});
				}
				else
				{
					SetAllItemDiscon();
				}
			}
		}

		/// <summary>
		/// The new meter inherits its area from the selected tree node. An area node gives only the
		/// area id, and a device node gives both its area and its own id as the concentrator id.
		/// Otherwise both ids stay 0. The list is rebuilt only when the editor returns OK.
		/// </summary>
		protected override void toolbtn_newmeter_Click(object sender, EventArgs e)
		{
			int areaid = 0;
			int concentratorid = 0;
			if (CurrentNode != null && CurrentNode.Tag != null)
			{
				if (CurrentNode.Tag is AreaClass)
				{
					areaid = ((AreaClass)CurrentNode.Tag).iD;
				}
				else if (CurrentNode.Tag is DeviceClass)
				{
					areaid = ((DeviceClass)CurrentNode.Tag).areaID;
					concentratorid = ((DeviceClass)CurrentNode.Tag).iD;
				}
			}

			EditMeterForm editMeterForm = new EditMeterForm(new TunaMeterClass("", "", "", "New meter", concentratorid, areaid, EN_DeviceType.dt_Meter, 1, appconfig)
			{
				LowerAddr = "256"
			});
			editMeterForm.areaTable = frontDevice.areaTable;
			editMeterForm.concentratorTable = frontDevice.concentratorTable;
			if (editMeterForm.ShowDialog() == DialogResult.OK)
			{
				frontDevice.AddMeter(editMeterForm.deviceClass);
				InitListViewShow();
			}
		}

		/// <summary>
		/// Validates the current device's tariff in two stages. A missing day ID 0 is a hard
		/// failure. Seasons that do not start on January 1 only need the user's confirmation. The
		/// device tariff must be set before calling, since a null tariff would throw here.
		/// </summary>
		protected virtual bool CheckPassiveTariffValid()
		{
			DeviceClass deviceClass = (DeviceClass)CurrentItem.Tag;
			ActiveCalendar activeCalendar = null;
			activeCalendar = deviceClass.tariff;
			if (!activeCalendar.IsExistZeroDayID())
			{
				DialogForm.Msg("Day ID must start from 0");
				return false;
			}
			if (!activeCalendar.IsPassiveSeasonFormFirst() && !Global.GetAnswered("Warning", "Season tariff is not from January 1,\r\nThe last season tariff will be used,\r\nAre you sure to continue?", "Yes", "No"))
			{
				return false;
			}
			return true;
		}


		private void ShowStatusText(string s)
		{
			label_msg.Text = s;
			label_msg.ForeColor = Color.Black;
		}

		/// <summary>
		/// Error messages are shown in red; every other state resets the label to black.
		/// </summary>
		private void ShowStatusText(string s, en_state e)
		{
			label_msg.Text = s;
			if (e == en_state.en_error)
			{
				label_msg.ForeColor = Color.Red;
			}
			else
			{
				label_msg.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Copies the configuration's calendar onto the device first, because
		/// CheckPassiveTariffValid validates the device's tariff, not the argument. Only the write
		/// itself is inside the try; its exception message goes to the status label and the method
		/// returns false. A null calendar returns false with no message.
		/// </summary>
		private bool SetPassiveTariff(SmartOctopusConfig oct_cfg)
		{
			DeviceClass deviceClass = (DeviceClass)CurrentItem.Tag;
			deviceClass.tariff = oct_cfg._TunaTariffSetup._ActiveCalendar;
			ActiveCalendar activeCalendar = null;
			activeCalendar = deviceClass.tariff;
			if (activeCalendar != null && CheckPassiveTariffValid())
			{
				try
				{
					if (activeCalendar.SetPassiveTariff(dlmsOper))
					{
						ShowStatusText(Const.S_SetTariffSucc);
						return true;
					}
					ShowStatusText(Const.S_SetTariffFail);
				}
				catch (Exception ex)
				{
					ShowStatusText(ex.Message, en_state.en_error);
				}
			}
			return false;
		}

		/// <summary>
		/// Writes the capture channels of the configuration's power-quality profile without a
		/// confirmation step (the false argument). It returns true only on success. A failed write
		/// shows the DLMS layer's last error text, a missing profile fails silently, and a missing
		/// DLMS connection shows the null-object message.
		/// </summary>
		protected bool SetPowerCaptureObject(SmartOctopusConfig oct_cf)
		{
			if (dlmsOper != null)
			{
				_ = (DeviceClass)CurrentItem.Tag;
				LoadProfileExtend powerquality = oct_cf._LoadProfileExtend;
				if (powerquality != null)
				{
					if (powerquality.SetCaptureChannel(dlmsOper, false))
					{
						ShowStatusText(Const.S_SetCapObjSucc);
						return true;
					}
					ShowStatusText(Const.S_SetCapObjFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
			else
			{
				ShowStatusText(Const.S_ObjNull);
			}
			return false;
		}

		/// <summary>
		/// Same flow as SetPowerCaptureObject, but writes the load-profile capture channels from
		/// _TunaLoadProfileClass.
		/// </summary>
		protected bool SetCaptureObject(SmartOctopusConfig oct_cf)
		{
			if (dlmsOper != null)
			{
				_ = (DeviceClass)CurrentItem.Tag;
				LoadProfileExtend tunaLoadProfileClass = oct_cf._TunaLoadProfileClass;
				if (tunaLoadProfileClass != null)
				{
					if (tunaLoadProfileClass.SetCaptureChannel(dlmsOper, false))
					{
						ShowStatusText(Const.S_SetCapObjSucc);
						return true;
					}
					ShowStatusText(Const.S_SetCapObjFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
			else
			{
				ShowStatusText(Const.S_ObjNull);
			}
			return false;
		}

		/// <summary>
		/// Assigns the configuration's calendar to the device again and writes the
		/// passive-to-active switch time. Nothing is caught here, so an exception reaches the
		/// button handler's catch block.
		/// </summary>
		protected bool SetActivePassiveTariffTime(SmartOctopusConfig oct_cfg)
		{
			DeviceClass deviceClass = (DeviceClass)CurrentItem.Tag;
			ActiveCalendar activeCalendar = null;
			deviceClass.tariff = oct_cfg._TunaTariffSetup._ActiveCalendar;
			activeCalendar = deviceClass.tariff;
			if (activeCalendar != null)
			{
				if (activeCalendar.SetActivePassiveTariffTime(dlmsOper, false))
				{
					ShowStatusText(Const.S_SetActPassiveSucc, en_state.en_normal);
					return true;
				}
				ShowStatusText(Const.S_SetActPassiveFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
			}
			return false;
		}

		/// <summary>
		/// Reads the meter type string at the given logical name; RunSetMeter matches "T1" or "T3"
		/// inside the result to pick a configuration.
		/// </summary>
		private string GetMeterType()
		{
			DataItem dataItem = new DataItem("Meter type identifier", "1.0.94.98.41.255", 1, 2, RegisterType.VisibleString, "--");
			dataItem.Read(dlmsOper);
			return dataItem.Result;
		}

		private string GetMeterSerialNO()
		{
			DataItem dataItem = new DataItem("Meter type identifier", "0.0.96.1.0.255", 1, 2, default(RegisterType), "--");
			dataItem.Read(dlmsOper);
			return dataItem.Result;
		}

		private void SetTitleMeterNO(string s)
		{
			labelMeterNo.Text = s;
		}

		/// <summary>
		/// Maps step number 1–4 to its picture box, choosing the pass image (index 0) or fail image
		/// (index 1) and setting visibility. Any other number changes nothing.
		/// </summary>
		private void SetOctopusImage(int i, bool isOk, bool isVis)
		{
			if (i == 1)
			{
				if (isOk)
				{
					pictureBox1.Image = imageList2.Images[0];
				}
				else
				{
					pictureBox1.Image = imageList2.Images[1];
				}
				pictureBox1.Visible = isVis;
			}
			if (i == 2)
			{
				if (isOk)
				{
					pictureBox2.Image = imageList2.Images[0];
				}
				else
				{
					pictureBox2.Image = imageList2.Images[1];
				}
				pictureBox2.Visible = isVis;
			}
			if (i == 3)
			{
				if (isOk)
				{
					pictureBox3.Image = imageList2.Images[0];
				}
				else
				{
					pictureBox3.Image = imageList2.Images[1];
				}
				pictureBox3.Visible = isVis;
			}
			if (i == 4)
			{
				if (isOk)
				{
					pictureBox4.Image = imageList2.Images[0];
				}
				else
				{
					pictureBox4.Image = imageList2.Images[1];
				}
				pictureBox4.Visible = isVis;
			}
		}

		private void SetResultTxt(string s, Color c, bool isVis)
		{
			labelResult.Text = s;
			labelResult.BackColor = c;
			labelResult.Visible = isVis;
		}

		/// <summary>
		/// Depth-first search by control Name: each child is tested before its own children, so the
		/// first match in that order is returned, or null when none matches.
		/// </summary>
		private Control FindControl(Control parent, string name)
		{
			foreach (Control control in parent.Controls)
			{
				if (control.Name == name)
				{
					return control;
				}
				if (control.Controls.Count != 0)
				{
					Control found = FindControl(control, name);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Runs the configured steps against the connected meter. The result area is reset first,
		/// then the meter is connected through the inherited handler. If the device is not
		/// ConnectOk afterwards, the method shows FAIL and returns without disconnecting. On
		/// success it ends with a disconnect. An exception from any step skips that disconnect and
		/// is reported by the button handler.
		/// </summary>
		private void RunSetMeter(object sender, EventArgs e)
		{
			DeviceClass deviceClass = (DeviceClass)CurrentItem.Tag;
			SmartOctopusConfig smartOctopusConfig = null;
			SmartOctopusT3XML instant = SmartOctopusT3XML.GetInstant();
			SmartOctopusXML instant2 = SmartOctopusXML.GetInstant();
			SetOctopusImage(1, isOk: true, isVis: false);
			SetOctopusImage(2, isOk: true, isVis: false);
			SetOctopusImage(3, isOk: true, isVis: false);
			SetOctopusImage(4, isOk: true, isVis: false);
			SetTitleMeterNO("");
			ShowStatusText("");
			SetResultTxt("", Color.White, isVis: false);
			ShowStatusText("Connect to meter....");
			Menu_Conn_Click(sender, e);
			if (deviceClass.connected != ConnectResult.ConnectOk)
			{
				SetResultTxt("FAIL", Color.Red, isVis: true);
				return;
			}
			ShowStatusText("Connected OK....");
			bool allOk = true;
			string meterType = GetMeterType();
			string meterSerialNO = GetMeterSerialNO();
			SetTitleMeterNO("NO:" + meterSerialNO + " Type:" + meterType);
			// "T1" is tested before "T3", so a type string containing both selects the T1
			// configuration; a string with neither, for example "T2", stops every step and ends in
			// FAIL.
			if (meterType.IndexOf("T1") != -1)
			{
				smartOctopusConfig = instant2.OctopusConfig;
			}
			else if (meterType.IndexOf("T3") != -1)
			{
				smartOctopusConfig = instant.OctopusConfig;
			}
			else
			{
				ShowStatusText("Invalid XML instant", en_state.en_error);
				allOk = false;
			}
			if (allOk)
			{
				// DoEvents lets the form repaint the title and status text before the next
				// blocking DLMS call.
				Application.DoEvents();
			}
			// Each step runs only when its box is ticked and every earlier step succeeded, so the
			// first failure leaves all later icons hidden. Unticked steps are skipped and do not
			// affect PASS.
			if (allOk && checkBox1.Checked)
			{
				ShowStatusText("Set Passive Tariff....");
				// The passive tariff is written before its activation time; if the tariff write
				// fails, the time is never written.
				if (!SetPassiveTariff(smartOctopusConfig))
				{
					ShowStatusText("Set Passive Tariff Error", en_state.en_error);
					SetOctopusImage(1, isOk: false, isVis: true);
					allOk = false;
				}
				else if (!SetActivePassiveTariffTime(smartOctopusConfig))
				{
					ShowStatusText("Set Active Passive Tariff Time Error", en_state.en_error);
					SetOctopusImage(1, isOk: false, isVis: true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(1, isOk: true, isVis: true);
					Application.DoEvents();
				}
			}
			if (allOk && checkBox2.Checked)
			{
				// The configuration's display list object is attached to the device before the
				// standard list is written, and the scroll list is written only when the standard
				// list succeeds.
				deviceClass.DisplayListClass = smartOctopusConfig._DisplayListClass;
				ShowStatusText("Set Display List....");
				if (!deviceClass.DisplayListClass.SetStandardDisplayList(dlmsOper))
				{
					ShowStatusText("Set Standard Display List Error", en_state.en_error);
					SetOctopusImage(2, false, true);
					allOk = false;
				}
				else if (!deviceClass.DisplayListClass.SetScrollDisplayList(dlmsOper))
				{
					ShowStatusText("Set Scroll Display List Error", en_state.en_error);
					SetOctopusImage(2, false, true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(2, true, true);
					Application.DoEvents();
				}
			}
			if (allOk && checkBox3.Checked)
			{
				ShowStatusText("Set Load Prifile Parameter....");
				if (!SetCaptureObject(smartOctopusConfig))
				{
					ShowStatusText("Set Load Prifile Parameter Error", en_state.en_error);
					SetOctopusImage(3, false, true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(3, true, true);
					Application.DoEvents();
				}
			}
			if (allOk && checkBox4.Checked)
			{
				ShowStatusText("Set Power Quality Prifile Parameter....");
				if (!SetPowerCaptureObject(smartOctopusConfig))
				{
					ShowStatusText("Set Power Quality Prifile Parameter Error", en_state.en_error);
					SetOctopusImage(4, false, true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(4, true, true);
					Application.DoEvents();
				}
			}
			// PASS needs every ticked step to succeed and a recognised meter type; with no boxes
			// ticked, a recognised type alone gives PASS.
			if (allOk)
			{
				ShowStatusText("Set All Parameter To Meter Success!");
				SetResultTxt("PASS", Color.Green, isVis: true);
			}
			else
			{
				SetResultTxt("FAIL", Color.Red, isVis: true);
			}
			Menu_Disconn_Click(sender, e);
		}

		/// <summary>
		/// Follows exactly the same connect, type check and write sequence as RunSetMeter; only the
		/// final success message differs.
		/// </summary>
		private void RunReadMeter(object sender, EventArgs e)
		{
			DeviceClass deviceClass = (DeviceClass)CurrentItem.Tag;
			SmartOctopusConfig smartOctopusConfig = null;
			SmartOctopusT3XML instant = SmartOctopusT3XML.GetInstant();
			SmartOctopusXML instant2 = SmartOctopusXML.GetInstant();
			SetOctopusImage(1, isOk: true, isVis: false);
			SetOctopusImage(2, isOk: true, isVis: false);
			SetOctopusImage(3, isOk: true, isVis: false);
			SetOctopusImage(4, isOk: true, isVis: false);
			SetTitleMeterNO("");
			ShowStatusText("");
			SetResultTxt("", Color.White, isVis: false);
			ShowStatusText("Connect to meter....");
			Menu_Conn_Click(sender, e);
			if (deviceClass.connected != ConnectResult.ConnectOk)
			{
				SetResultTxt("FAIL", Color.Red, isVis: true);
				return;
			}
			ShowStatusText("Connected OK....");
			bool allOk = true;
			string meterType = GetMeterType();
			string meterSerialNO = GetMeterSerialNO();
			SetTitleMeterNO("NO:" + meterSerialNO + " Type:" + meterType);
			if (meterType.IndexOf("T1") != -1)
			{
				smartOctopusConfig = instant2.OctopusConfig;
			}
			else if (meterType.IndexOf("T3") != -1)
			{
				smartOctopusConfig = instant.OctopusConfig;
			}
			else
			{
				ShowStatusText("Invalid XML instant", en_state.en_error);
				allOk = false;
			}
			if (allOk)
			{
				Application.DoEvents();
			}
			if (allOk && checkBox1.Checked)
			{
				ShowStatusText("Set Passive Tariff....");
				if (!SetPassiveTariff(smartOctopusConfig))
				{
					ShowStatusText("Set Passive Tariff Error", en_state.en_error);
					SetOctopusImage(1, isOk: false, isVis: true);
					allOk = false;
				}
				else if (!SetActivePassiveTariffTime(smartOctopusConfig))
				{
					ShowStatusText("Set Active Passive Tariff Time Error", en_state.en_error);
					SetOctopusImage(1, isOk: false, isVis: true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(1, isOk: true, isVis: true);
					Application.DoEvents();
				}
			}
			if (allOk && checkBox2.Checked)
			{
				deviceClass.DisplayListClass = smartOctopusConfig._DisplayListClass;
				ShowStatusText("Set Display List....");
				if (!deviceClass.DisplayListClass.SetStandardDisplayList(dlmsOper))
				{
					ShowStatusText("Set Standard Display List Error", en_state.en_error);
					SetOctopusImage(2, isOk: false, isVis: true);
					allOk = false;
				}
				else if (!deviceClass.DisplayListClass.SetScrollDisplayList(dlmsOper))
				{
					ShowStatusText("Set Scroll Display List Error", en_state.en_error);
					SetOctopusImage(2, isOk: false, isVis: true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(2, isOk: true, isVis: true);
					Application.DoEvents();
				}
			}
			if (allOk && checkBox3.Checked)
			{
				ShowStatusText("Set Load Prifile Parameter....");
				if (!SetCaptureObject(smartOctopusConfig))
				{
					ShowStatusText("Set Load Prifile Parameter Error", en_state.en_error);
					SetOctopusImage(3, false, true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(3, isOk: true, isVis: true);
					Application.DoEvents();
				}
			}
			if (allOk && checkBox4.Checked)
			{
				ShowStatusText("Set Power Quality Prifile Parameter....");
				if (!SetPowerCaptureObject(smartOctopusConfig))
				{
					ShowStatusText("Set Power Quality Prifile Parameter Error", en_state.en_error);
					SetOctopusImage(4, false, true);
					allOk = false;
				}
				else
				{
					SetOctopusImage(4, isOk: true, isVis: true);
					Application.DoEvents();
				}
			}
			if (allOk)
			{
				ShowStatusText("Read All Parameter Success!");
				SetResultTxt("PASS", Color.Green, isVis: true);
			}
			else
			{
				SetResultTxt("FAIL", Color.Red, isVis: true);
			}
			Menu_Disconn_Click(sender, e);
		}

		/// <summary>
		/// Global.Start and Global.End bracket the run, with End in finally so it runs even when
		/// RunSetMeter throws. Any exception text is shown in red in the status label.
		/// </summary>
		private void buttonSetToMeter_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				RunSetMeter(sender, e);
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
		/// Same wrapper as buttonSetToMeter_Click, but runs RunReadMeter.
		/// </summary>
		private void btn_Read_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				RunReadMeter(sender, e);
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
		/// Disposes the components container (and with it imageList2) before the base form releases
		/// its own resources.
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
		/// Builds the settings panel with its four step checkboxes (all ticked at start), icons,
		/// labels and Set To Meter button. It also resizes several inherited controls and sets the
		/// key names of both image lists. Layout is suspended while controls are added and resumed
		/// at the end. The SetChildIndex calls put panel2 at the front of the form's child order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartSet.Tools.OctopusToolsForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelResult = new System.Windows.Forms.Label();
            this.label_msg = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonSetToMeter = new System.Windows.Forms.Button();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelMeterNo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.tc_Navigate.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_Device
            // 
            this.tab_Device.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_Device.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_Device.Size = new System.Drawing.Size(17, 17);
            // 
            // tc_Navigate
            // 
            this.tc_Navigate.Size = new System.Drawing.Size(25, 45);
            // 
            // lab_site
            // 
            this.lab_site.Size = new System.Drawing.Size(25, 25);
            // 
            // listView1
            // 
            this.listView1.Size = new System.Drawing.Size(49, 20);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.None;
            this.splitContainer2.Size = new System.Drawing.Size(79, 45);
            this.splitContainer2.SplitterDistance = 25;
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
            this.imageList1.Images.SetKeyName(8, "concentra unlink 16x16.png");
            this.imageList1.Images.SetKeyName(9, "meteroffline.bmp");
            this.imageList1.Images.SetKeyName(10, "front-end unlink 16x16.png");
            this.imageList1.Images.SetKeyName(11, "concentra link 16x16.png");
            this.imageList1.Images.SetKeyName(12, "meter unlink 16x16.png");
            this.imageList1.Images.SetKeyName(13, "meter link 16x16.png");
            this.imageList1.Images.SetKeyName(14, "front-end link 16x16.png");
            this.imageList1.Images.SetKeyName(15, "concentra no 16x16.png");
            this.imageList1.Images.SetKeyName(16, "meter no 16x16.png");
            this.imageList1.Images.SetKeyName(17, "concentra 16x16.png");
            this.imageList1.Images.SetKeyName(18, "meter.png");
            // 
            // pnl_Site
            // 
            this.pnl_Site.Size = new System.Drawing.Size(25, 25);
            // 
            // lab_meter
            // 
            this.lab_meter.Size = new System.Drawing.Size(49, 25);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(776, 452);
            this.panel2.TabIndex = 14;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 402);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelResult);
            this.panel5.Controls.Add(this.label_msg);
            this.panel5.Controls.Add(this.pictureBox4);
            this.panel5.Controls.Add(this.pictureBox3);
            this.panel5.Controls.Add(this.pictureBox2);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.buttonSetToMeter);
            this.panel5.Controls.Add(this.checkBox4);
            this.panel5.Controls.Add(this.checkBox3);
            this.panel5.Controls.Add(this.checkBox2);
            this.panel5.Controls.Add(this.checkBox1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 56);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(770, 343);
            this.panel5.TabIndex = 7;
            // 
            // labelResult
            // 
            this.labelResult.BackColor = System.Drawing.Color.Green;
            this.labelResult.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.Location = new System.Drawing.Point(415, 242);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(73, 60);
            this.labelResult.TabIndex = 6;
            this.labelResult.Text = "PASS";
            this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_msg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_msg.Location = new System.Drawing.Point(0, 328);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(770, 15);
            this.label_msg.TabIndex = 5;
            this.label_msg.Text = "label1";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(126, 202);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(126, 156);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(124, 112);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(124, 71);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // buttonSetToMeter
            // 
            this.buttonSetToMeter.Location = new System.Drawing.Point(596, 193);
            this.buttonSetToMeter.Name = "buttonSetToMeter";
            this.buttonSetToMeter.Size = new System.Drawing.Size(95, 35);
            this.buttonSetToMeter.TabIndex = 0;
            this.buttonSetToMeter.Text = "Set To Meter";
            this.buttonSetToMeter.UseVisualStyleBackColor = true;
            this.buttonSetToMeter.Click += new System.EventHandler(this.buttonSetToMeter_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Location = new System.Drawing.Point(148, 202);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(200, 19);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "Power Quality Profile Parameter";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(148, 156);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(153, 19);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "Load Profile Parameter";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(146, 112);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(110, 19);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Display Control";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(146, 71);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(87, 19);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Tariff Setup";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labelMeterNo);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(770, 39);
            this.panel4.TabIndex = 6;
            // 
            // labelMeterNo
            // 
            this.labelMeterNo.AutoSize = true;
            this.labelMeterNo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeterNo.ForeColor = System.Drawing.Color.Blue;
            this.labelMeterNo.Location = new System.Drawing.Point(122, 14);
            this.labelMeterNo.Name = "labelMeterNo";
            this.labelMeterNo.Size = new System.Drawing.Size(65, 22);
            this.labelMeterNo.TabIndex = 0;
            this.labelMeterNo.Text = "label1";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 402);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(776, 50);
            this.panel3.TabIndex = 0;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "pass.ico");
            this.imageList2.Images.SetKeyName(1, "fail.ico");
            // 
            // OctopusToolsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 540);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "OctopusToolsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OctopusToolsForm";
            this.Load += new System.EventHandler(this.OctopusToolsForm_Load);
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.tc_Navigate.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
