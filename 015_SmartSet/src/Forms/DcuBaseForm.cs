/*
 * Runs the window for one concentrator: a toolbar to connect, disconnect, unregister and discover
 * meters, a status bar, and nested tabs. The meter parameter tab shows the concentrator's meter
 * table in a list view. That table can be read from the device, written back, cleared behind a
 * password, compared, sorted and exported to an Excel file. The other tabs hold child forms built
 * in the two-argument constructor; each gets the same concentrator and DLMS operator and reports
 * through ShowStatusText. On load, tabs the user has no right to are removed, the list is filled
 * and the toolbar follows the connection state; closing needs confirmation and a stopped meter
 * test, and disconnects a live link.
 */
using System;
using SmartSet.Common.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;


namespace SmartSet.Forms
{
	public class DcuBaseForm : Form
	{
		/// <summary>
		/// The concentrator this window works on; the read, write, clear, connect and disconnect
		/// paths do nothing when it is null.
		/// </summary>
		public Configure.DeviceClass conCentrator;

		/// <summary>
		/// DLMS channel passed to every device call and to each child form; its
		/// GetClassDLMS.ErrorMessage supplies the text shown after a failed read, write or connect.
		/// </summary>
		public DLMSOperator dlmsOper;

		/// <summary>
		/// Entries behind the list view, one per row, each also held in that row's Tag. Read and
		/// FillListView replace it with the concentrator's list, New appends, Modify replaces in
		/// place, Delete removes, and Set sends it to the device.
		/// </summary>
		private List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();

		/// <summary>
		/// Embedded form on the Meters tab; its StopedEvent must be signalled before the window may
		/// close, and it drives the toolbar through the Toolbtnconfig and DisableToolbtn callbacks.
		/// </summary>
		private ConcentratorTest.DcuMeterForm meterFormTest;

		/// <summary>
		/// Assigned to listView1.ListViewItemSorter in the constructor; ColumnClick changes its
		/// column and order, then re-sorts.
		/// </summary>
		private MeterListSorter meterListSorter;

		private Configure.DCUStatusWordForm dcuStatusWordForm;

		private Read.DCUEventLogForm dcuEventLogForm;

		private DCUSelfParamterForm dcuSelfParamterForm;

		private Read.DCUCommLogForm dcuCommLogForm;

		/// <summary>
		/// Called with the concentrator after each successful meter table read; when null, nothing
		/// is called.
		/// </summary>
		public DelegateSyncMeterTable onSyncMeterTable;
		private IContainer components;
		protected StatusStrip statusbar;
		protected ToolStripStatusLabel sl_meter;
		protected ToolStripStatusLabel sl_midd;
		protected ToolStripStatusLabel sl_text;
		protected ToolStripProgressBar sb_rgbar;
		protected ToolStrip toolStrip1;
		protected ToolStripButton toolbtn_conn;
		protected ToolStripButton toolbtn_disconn;
		protected ToolStripSeparator toolStripSeparator7;
		protected ToolStripButton toolbtn_exit;
		private TabControl tabControl1;
		private TabPage tab_Concentrator;
		private TabPage tab_Meter;
		private TabControl tabControl2;
		private TabPage tab_MeterParameter;
		private Panel pnl_bottom;
		private Button btn_Del;
		private Button btn_Modify;
		private Button btn_New;
		private Button btn_read;
		private Button btn_Set;
		protected ListView listView1;
		protected ColumnHeader columnHeader1;
		protected ColumnHeader columnHeader2;
		protected ColumnHeader columnHeader3;
		private ColumnHeader columnHeader6;
		protected ColumnHeader columnHeader5;
		protected ColumnHeader columnHeader4;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader8;
		private Button btn_ClearTable;
		private ToolStripButton toolbtn_Unregister;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolbtn_Discover;
		private Button btn_Export;
		private TabPage tab_StatusWord;
		private TabPage tab_EventLog;
		private TabPage tab_CommLog;
		private TabPage tab_SelfParameter;
		private Button btn_Compare;
		private ColumnHeader columnHeader13;

		/// <summary>
		/// Only lays out the controls; no child form, sorter or concentrator is set up on this
		/// path.
		/// </summary>
		public DcuBaseForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The child forms get the arguments directly, so AddMeterForm can run before the fields
		/// are assigned; the sorter is attached last.
		/// </summary>
		public DcuBaseForm(Configure.DeviceClass concentrator, DLMSOperator dlmsoper)
		{
			InitializeComponent();
			AddMeterForm(concentrator,dlmsoper);
			conCentrator = concentrator;
			dlmsOper = dlmsoper;
			AddStatusWordForm(concentrator,dlmsoper);
			AddEventLogForm(concentrator,dlmsoper);
			AddSelfParameterForm(concentrator,dlmsoper);
			AddCommLogForm(concentrator,dlmsoper);
			meterListSorter=new MeterListSorter();
			this.listView1.ListViewItemSorter = meterListSorter;
		}

		/// <summary>
		/// Nothing is added when the concentrator is null, the same guard as in the status word and
		/// event log helpers. TopLevel false is what lets a Form sit inside another control, and
		/// the form reports through ShowStatusText.
		/// </summary>
		private void AddCommLogForm(Configure.DeviceClass concentrator, DLMSOperator dlmsoper)
		{
			if (concentrator != null)
			{
				dcuCommLogForm = new Read.DCUCommLogForm(dlmsoper, concentrator.DcuCommLogClass);
				dcuCommLogForm.TopLevel = false;
				dcuCommLogForm.Dock = DockStyle.Fill;
				dcuCommLogForm.onDelegateRecState = ShowStatusText;
				this.tab_CommLog.Controls.Add(dcuCommLogForm);
				dcuCommLogForm.Show();
			}
		}

		/// <summary>
		/// Unlike the other tab helpers this one has no null check and passes the whole
		/// concentrator rather than one of its members.
		/// </summary>
		private void AddSelfParameterForm(Configure.DeviceClass concentrator, DLMSOperator dlmsoper)
		{
			dcuSelfParamterForm = new DCUSelfParamterForm(dlmsoper, concentrator);
			dcuSelfParamterForm.TopLevel = false;
			dcuSelfParamterForm.Dock = DockStyle.Fill;
			dcuSelfParamterForm.onDelegateRecState = ShowStatusText;
			this.tab_SelfParameter.Controls.Add(dcuSelfParamterForm);
			dcuSelfParamterForm.Show();
		}

		private void AddEventLogForm(Configure.DeviceClass concentrator, DLMSOperator dlmsoper)
		{
			if (concentrator != null)
			{
				dcuEventLogForm = new Read.DCUEventLogForm(dlmsoper, concentrator.DcuEventLogClass);
				dcuEventLogForm.TopLevel = false;
				dcuEventLogForm.Dock = DockStyle.Fill;
				dcuEventLogForm.onDelegateRecState = ShowStatusText;
				this.tab_EventLog.Controls.Add(dcuEventLogForm);
				dcuEventLogForm.Show();
			}
		}

		private void AddMeterForm(Configure.DeviceClass concentrator, DLMSOperator dlmsoper)
		{
			// Both toolbar callbacks marshal through Invoke when called off the UI thread, so the
			// meter form may call them from any thread.
			meterFormTest = new ConcentratorTest.DcuMeterForm(concentrator, dlmsoper);
			meterFormTest.Dock = DockStyle.Fill;
			meterFormTest.TopLevel = false;
			meterFormTest.SetToolState = Toolbtnconfig;
			meterFormTest.DisableToolState = DisableToolbtn;
			meterFormTest.Show();
			this.tab_Meter.Controls.Add(meterFormTest);
			meterFormTest.onDelegateRecState = ShowStatusText;
		}

		private void AddStatusWordForm(Configure.DeviceClass concentrator, DLMSOperator dlmsoper)
		{
			if (concentrator != null)
			{
				dcuStatusWordForm = new Configure.DCUStatusWordForm(dlmsoper, concentrator.DCUStatusWordClass);
				dcuStatusWordForm.TopLevel = false;
				dcuStatusWordForm.Dock = DockStyle.Fill;
				dcuStatusWordForm.onDelegateRecState = ShowStatusText;
				this.tab_StatusWord.Controls.Add(dcuStatusWordForm);
				dcuStatusWordForm.Show();
			}
		}

		/// <summary>
		/// InitInterface must run first because it may remove the meter parameter tab, and the list
		/// is filled only while that tab is still present. Global.InitFormLanguage runs last, after
		/// the texts set here.
		/// </summary>
		private void DcuBaseForm_Load(object sender, EventArgs e)
		{
			InitInterface();
			if (this.tabControl2.TabPages.Contains(this.tab_MeterParameter))
			{
				FillListView();
			}
			Toolbtnconfig();
			ShowDeviceNo();
			Global.InitFormLanguage(this);
		}

		private void ShowDeviceNo()
		{
			if (conCentrator != null)
			{
				sl_meter.Text = "Device No.: " + conCentrator.DeviceNo;
			}
		}

		/// <summary>
		/// Each check passes a numeric function code as a string to GlobalAccessRight, and a
		/// missing right removes the page. The last check removes the Meters page from the outer
		/// tab control; the others remove pages from the inner one.
		/// </summary>
		private void InitInterface()
		{
			if (!GlobalAccessRight.FindAuthorizedFunction(150010.ToString()))
			{
				this.tabControl2.TabPages.Remove(tab_MeterParameter);
			}
			if (!GlobalAccessRight.FindAuthorizedFunction(150030.ToString()))
			{
				this.tabControl2.TabPages.Remove(tab_EventLog);
			}
			if (!GlobalAccessRight.FindAuthorizedFunction(150020.ToString()))
			{
				this.tabControl2.TabPages.Remove(tab_StatusWord);
			}
			if (!GlobalAccessRight.FindAuthorizedFunction(150050.ToString()))
			{
				this.tabControl2.TabPages.Remove(tab_SelfParameter);
			}
			if (!GlobalAccessRight.FindAuthorizedFunction(150040.ToString()))
			{
				this.tabControl2.TabPages.Remove(tab_CommLog);
			}
			if (!GlobalAccessRight.FindAuthorizedFunction(150060.ToString()))
			{
				this.tabControl1.TabPages.Remove(tab_Meter);
			}
		}

		/// <summary>
		/// The dialog's entry is appended to both the list and the view; the device gets nothing
		/// until Set.
		/// </summary>
		private void btn_New_Click(object sender, EventArgs e)
		{
			NewMeterParameterForm newMeterInterface = new NewMeterParameterForm();
			if (newMeterInterface.ShowDialog() == DialogResult.OK)
			{
				MeterParamEntry newMeter = newMeterInterface.meterParamEntry;
				this.meterParamList.Add(newMeter);
				ListViewItem newItem = new ListViewItem();
				newItem.Tag = newMeter;
				FillListItem(newItem);
				this.listView1.Items.Add(newItem);
			}
		}

		/// <summary>
		/// Rebuilds the row from its Tag's entry. SubItems.Clear empties the row, setting Text
		/// recreates the first cell, and the twelve adds give thirteen cells in the order of the
		/// thirteen columns. ExportMeterList relies on this when it reads SubItems[j] for each
		/// column j. A null item is ignored.
		/// </summary>
		private void FillListItem(ListViewItem item)
		{
			if (item != null)
			{
				MeterParamEntry meter = (MeterParamEntry)item.Tag;
				item.SubItems.Clear();
				item.Text = meter.SapId.ToString();
				item.SubItems.Add(Global.OctetStringToString(meter.LogicalDevName));
				item.SubItems.Add(Global.GetDcuCommTypeDiscription(meter.CommunicationType));
				item.SubItems.Add(Global.GetCommAttrDiscription(meter.CommunicationAddress,meter.CommunicationType));
				item.SubItems.Add(Global.GetPhaseDiscription(meter.CommunicationAddress,meter.CommunicationType));
				item.SubItems.Add(meter.DevUpId.ToString());
				item.SubItems.Add(meter.ClientAddress.ToString());
				item.SubItems.Add(meter.ApplicationContextId.ToString());
				item.SubItems.Add(meter.AuthenticationMechanismId.ToString());
				item.SubItems.Add(meter.DevType.ToString());
				item.SubItems.Add(meter.DevSecret);
				item.SubItems.Add(meter.DevCryphering);
				item.SubItems.Add((meter.DevEnable).ToString());
			}
		}

		/// <summary>
		/// Communication type 4 goes through ParsePLCCommAddr; every other type returns the address
		/// text as given.
		/// </summary>
		private string GetCommAddrDiscription(string commAddr,byte commType)
		{
			if (commType == 4)
			{
				return ParsePLCCommAddr(commAddr);
			}
			else
			{
				return commAddr;
			}
		}

		/// <summary>
		/// Takes fixed fields by position. For the 22-character address "ABCD05xx01xxxxxxxxxx00"
		/// the result is "Mac:ABCD,Delta:05,Repeater:Auto,Flag:Reachable". Addresses of 11
		/// characters or fewer come back unchanged.
		/// </summary>
		private string ParsePLCCommAddr(string commAddr)
		{
			if (commAddr.Length > 11)
			{
				return "Mac:" + commAddr.Substring(0, 4) + ",Delta:" + commAddr.Substring(4, 2) + ",Repeater:" + GetRepeaterType(commAddr.Substring(8, 2)) + ",Flag:" + GetUnreachFlag(commAddr.Substring(20, 2));
			}
			return commAddr;
		}

		/// <summary>
		/// Convert.ToByte parses the text as decimal, so "00" gives Reachable, "01" gives
		/// Unreachable, and any other number such as "02" is returned as typed; non-numeric text
		/// throws FormatException.
		/// </summary>
		private string GetUnreachFlag(string unreachFlag)
		{
			switch (Convert.ToByte(unreachFlag))
			{
				case 0: return "Reachable";
				case 1: return "Unreachable";
				default: return unreachFlag;
			}
		}

		/// <summary>
		/// Same decimal parse: 0 maps to No, 1 to Auto, 2 to Always, and other numbers return the
		/// original text.
		/// </summary>
		private string GetRepeaterType(string repeatType)
		{
			switch (Convert.ToByte(repeatType))
			{
				case 0: return "No";
				case 1: return "Auto";
				case 2: return "Always";
				default: return repeatType;
			}
		}

		/// <summary>
		/// The row's entry is looked up in the list first, so a row whose entry is no longer there
		/// isn't edited. The dialog gets the entry itself, and its result is written back to the
		/// row's Tag and to the same list position.
		/// </summary>
		private void btn_Modify_Click(object sender, EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count > 0)
			{
				ListViewItem selectedItem = this.listView1.Items[this.listView1.SelectedIndices[0]];
				if (selectedItem.Tag != null)
				{
					MeterParamEntry modifiedMeter = (MeterParamEntry)selectedItem.Tag;
					int index = this.meterParamList.IndexOf(modifiedMeter);
					if (index > -1)
					{
						NewMeterParameterForm newMeterInterface = new NewMeterParameterForm();
						newMeterInterface.meterParamEntry = modifiedMeter;
						if (newMeterInterface.ShowDialog() == DialogResult.OK)
						{
							modifiedMeter = newMeterInterface.meterParamEntry;
							selectedItem.Tag = modifiedMeter;
							FillListItem(selectedItem);
							this.meterParamList[index] = modifiedMeter;
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks before removing; the entry leaves the list and the row leaves the view, while the
		/// device keeps it until Set.
		/// </summary>
		private void btn_Del_Click(object sender, EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count > 0)
			{
				if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
				{
					return;
				}
				ListViewItem selectedItem = this.listView1.Items[this.listView1.SelectedIndices[0]];
				MeterParamEntry delMeter = (MeterParamEntry)selectedItem.Tag;
				this.meterParamList.Remove(delMeter);
				this.listView1.Items.Remove(selectedItem);
			}
		}

		private void btn_read_Click(object sender, EventArgs e)
		{
			// Global.Start and Global.End bracket the read, and End runs in finally however the
			// read ends.
			Global.Start((Button)sender, this);
			try
			{
				ReadConcentratorTable();
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// On success the concentrator's newly read list becomes this form's list, onSyncMeterTable
		/// is told, and the view is refilled. On failure the DLMS error message is appended to the
		/// status text. Exceptions go to the status bar, and the cursor is reset in every case.
		/// </summary>
		private void ReadConcentratorTable()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (conCentrator != null)
				{
					if (conCentrator.ReadMeterTable(dlmsOper))
					{
						this.meterParamList = conCentrator.meterParamList;
						if (onSyncMeterTable != null)
						{
							onSyncMeterTable(conCentrator);
						}
						this.FillListView();
						this.ShowStatusText(Const.S_GetMeterTableSucc, en_state.en_normal);
					}
					else
					{
						this.ShowStatusText(Const.S_GetMeterTableFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
					}
				}
			}
			catch (Exception exc)
			{
				this.ShowStatusText(exc.Message, en_state.en_error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The view is cleared even when there is nothing to show, so a null concentrator or list
		/// leaves it empty; columns are then sized to their header text.
		/// </summary>
		private void FillListView()
		{
			this.listView1.Items.Clear();
			if (conCentrator != null && conCentrator.meterParamList != null)
			{
				this.meterParamList = conCentrator.meterParamList;
				foreach (MeterParamEntry entry in conCentrator.meterParamList)
				{
					ListViewItem item = new ListViewItem();
					item.Tag = entry;
					FillListItem(item);
					this.listView1.Items.Add(item);
				}
			}
			this.listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		/// <summary>
		/// The confirmation sits inside the try, so Global.End runs whether the user answers Yes or
		/// No.
		/// </summary>
		private void btn_Set_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (Global.GetAnswered("Warning", "Are you sure to set meter parameter table?", "Yes", "No"))
				{
					SetConcentratorTable();
				}
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		private void SetConcentratorTable()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (conCentrator != null)
				{
					// Sends this form's list, which is the list FillListView last showed plus any
					// entries added with New.
					conCentrator.meterParamList = this.meterParamList;
					if (conCentrator.SetMeterTable(dlmsOper))
					{
						this.ShowStatusText(Const.S_SetMeterTableSucc, en_state.en_normal);
					}
					else
					{
						this.ShowStatusText(Const.S_SetMeterTableFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
					}
				}
			}
			catch (Exception exc)
			{
				this.ShowStatusText(exc.Message, en_state.en_error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The entered key must equal the OperationPassword app setting. If that setting is
		/// missing, AppSettings returns null, string.CompareTo(null) returns a positive value, and
		/// the key is rejected.
		/// </summary>
		private void btn_ClearTable_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				EnterKeyForm keyForm = new EnterKeyForm();
				keyForm.Title = "Please enter the password";
				if (keyForm.ShowDialog() == DialogResult.OK)
				{
					if (keyForm.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
					{
						ClearTable();
					}
					else
					{
						SmartSet.Common.Forms.DialogForm.Msg("The password is invalid.");
					}
				}
			}
			catch (Exception exc)
			{
				this.ShowStatusText(exc.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Writes an empty table to the device by replacing the concentrator's list before
		/// SetMeterTable. This form's list and the list view keep their rows until the next Read.
		/// </summary>
		private void ClearTable()
		{
			if (conCentrator != null)
			{
				conCentrator.meterParamList = new List<MeterParamEntry>();
				if (conCentrator.SetMeterTable(dlmsOper))
				{
					this.ShowStatusText(Const.S_SetMeterTableSucc, en_state.en_normal);
				}
				else
				{
					this.ShowStatusText(Const.S_SetMeterTableFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Toolbtnconfig runs after every attempt, so the buttons follow conCentrator.connected
		/// whether the connect worked or not.
		/// </summary>
		private void toolbtn_conn_Click(object sender, EventArgs e)
		{
			ConnectConcentrator();
			Toolbtnconfig();
		}

		/// <summary>
		/// When called off the UI thread it re-enters itself through Invoke; the discover button is
		/// left as it is.
		/// </summary>
		private void DisableToolbtn()
		{
			if (this.toolStrip1.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() =>
				{
					this.DisableToolbtn();
				}));
				return;
			}
			this.toolbtn_conn.Enabled = false;
			this.toolbtn_disconn.Enabled = false;
			this.toolbtn_Unregister.Enabled = false;
		}

		/// <summary>
		/// With no concentrator all three buttons are disabled; otherwise connect is the opposite
		/// of disconnect and unregister. For example, connected equal to ConnectOk gives connect
		/// off, disconnect on and unregister on.
		/// </summary>
		private void Toolbtnconfig()
		{
			if (this.toolStrip1.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() =>
				{
					this.Toolbtnconfig();
				}));
				return;
			}
			this.toolbtn_conn.Enabled = conCentrator != null && conCentrator.connected != ConnectResult.ConnectOk;
			this.toolbtn_disconn.Enabled = conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk;
			this.toolbtn_Unregister.Enabled = conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk;
		}

		/// <summary>
		/// Success is judged by conCentrator.connected after the call, not by a return value. The
		/// connecting message is shown before the try, and the cursor is reset in every case.
		/// </summary>
		private void ConnectConcentrator()
		{
			this.Cursor = Cursors.WaitCursor;
			this.ShowStatusText(Const.S_Conning,en_state.en_normal);
			try
			{
				if (conCentrator != null && dlmsOper != null)
				{
					conCentrator.connect(dlmsOper, Global.commType);
					if (conCentrator.connected == ConnectResult.ConnectOk)
					{
						this.ShowStatusText(Const.S_ConnSucc, en_state.en_normal);
					}
					else
					{
						this.ShowStatusText(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
					}
				}
			}
			catch (Exception exc)
			{
				ShowStatusText(exc.Message, en_state.en_error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Only a successful DisConnect resets Global._connected. Exceptions go to the log rather
		/// than the status bar, and Toolbtnconfig runs in every case, even when nothing was
		/// attempted.
		/// </summary>
		private void toolbtn_disconn_Click(object sender, EventArgs e)
		{
			if (conCentrator != null && dlmsOper != null)
			{
				this.ShowStatusText(Const.S_Disconn, en_state.en_normal);
				this.Cursor = Cursors.WaitCursor;
				try
				{
					if (conCentrator.DisConnect(dlmsOper))
					{
						Global._connected = ConnectResult.NotConnected;
						this.ShowStatusText(Const.S_DisconnSucc, en_state.en_normal);
					}
				}
				catch (Exception ex)
				{
					Utils.LoggingService.Error(ex.Message);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
			this.Toolbtnconfig();
		}

		private void toolbtn_exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The order matters. The user confirms first, then WaitOne gives the meter test up to 100
		/// ms to signal that it stopped, and an unsignalled event cancels the close. Only then is a
		/// live connection closed through the disconnect handler.
		/// </summary>
		private void DcuBaseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!Global.GetAnswered(Const.S_Warn, "Are you sure to exit this window?", "Yes", "No"))
			{
				e.Cancel = true;
				return;
			}
			if (!meterFormTest.StopedEvent.WaitOne(100, false))
			{
				SmartSet.Common.Forms.DialogForm.Msg("Please stop test first.");
				e.Cancel = true;
				return;
			}
			if (conCentrator != null && conCentrator.connected == ConnectResult.ConnectOk)
			{
				toolbtn_disconn_Click(sender, e);
			}
		}

		/// <summary>
		/// Every embedded form reports through this method. A call from another thread is forwarded
		/// with Invoke and returns. Errors show in bold 10-point red, warnings in bold 10-point
		/// blue, and anything else in regular 9-point black.
		/// </summary>
		private void ShowStatusText(string message, en_state state)
		{
			if (this.InvokeRequired)
			{
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ShowStatusText(message, state);
                }));
                return;
            }
			switch (state)
			{
				case en_state.en_error:
					this.sl_text.Font = new Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);
					this.sl_text.ForeColor = System.Drawing.Color.Red;
					break;
				case en_state.en_warning:
					sl_text.Font = new Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);
					sl_text.ForeColor = System.Drawing.Color.Blue;
					break;
				default:
					sl_text.Font = new Font(new FontFamily("Arial"), 9.0f);
					sl_text.ForeColor = Color.Black;
					break;
			}
			sl_text.Text = message;
		}

		/// <summary>
		/// The outcome goes only to the status bar; the list view is not refreshed.
		/// </summary>
		private void toolbtn_Unregister_Click(object sender, EventArgs e)
		{
			if (this.conCentrator.Unregister(dlmsOper))
			{
				ShowStatusText("Unregister " + Const.S_Succ, en_state.en_normal);
			}
			else
			{
				ShowStatusText("Unregister " + Const.S_Fail, en_state.en_error);
			}
		}

		/// <summary>
		/// MultiSelect is off, so at most one row is selected; Modify and Delete are enabled
		/// together.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.btn_Modify.Enabled = this.listView1.SelectedIndices.Count > 0;
			this.btn_Del.Enabled = btn_Modify.Enabled;
		}

		private void DcuBaseForm_FormClosed(object sender, FormClosedEventArgs e)
		{

		}

		private void toolbtn_Discover_Click(object sender, EventArgs e)
		{
			if (this.conCentrator.Discover(dlmsOper))
			{
				ShowStatusText("Discover meters " + Const.S_Succ, en_state.en_normal);
			}
			else
			{
				ShowStatusText("Discover meters " + Const.S_Fail, en_state.en_error);
			}
		}

		/// <summary>
		/// Nothing happens for an empty list. The suggested file name carries the current time in
		/// yyyy-MM-dd HHmmss form, and errors from the dialog or the export appear in the status
		/// bar.
		/// </summary>
		private void btn_Export_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (this.listView1.Items.Count > 0)
				{
					SaveFileDialog sd = new SaveFileDialog();
					sd.FileName = "MeterList(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xls";
					sd.DefaultExt = "xls";
					sd.Filter = "Excel files (*.xls)|*.xls";
					sd.InitialDirectory = Application.StartupPath;
					if (sd.ShowDialog() == DialogResult.OK)
					{
						ExportMeterList(sd.FileName);
					}
				}
			}
			catch (Exception exc)
			{
				this.ShowStatusText(exc.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Row 1 holds the column headers and data starts at row 2, with 1-based indices and
		/// columns as the outer loop. With 13 columns and 3 rows, cells (1,1) through (4,13) are
		/// written. The header row is then formatted and the widths set to 15 before saving.
		/// write.Close runs in finally, even if SaveAs throws.
		/// </summary>
		private void ExportMeterList(string fileName)
		{
			ConcentratorTest.ExcelWrite write = new ConcentratorTest.ExcelWrite();
			try
			{
				write.Create();
				try
				{
					int row = 2;
					for (int j = 0; j < this.listView1.Columns.Count; j++)
					{
						write.WriteCell(1, j+1, this.listView1.Columns[j].Text);
						for (int i = 0; i < listView1.Items.Count; i++)
						{
							write.WriteCell(row + i, j+1, this.listView1.Items[i].SubItems[j].Text);
						}
					}
					write.SetCellProperty(1, 1, 1, this.listView1.Columns.Count, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
					write.SetColumnWidth(1,1,1,this.listView1.Columns.Count,15);
					write.SaveAs(fileName);
				}
				finally
				{
					write.Close();
				}
			}
			catch (Exception exc)
			{
				ShowStatusText(exc.Message, en_state.en_error);
			}
			finally
			{
				write = null;
			}
		}

		/// <summary>
		/// Clicking the column already sorted flips its order, and a new column starts ascending;
		/// Sort then reorders the rows with meterListSorter.
		/// </summary>
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column == meterListSorter.SortColumn)
			{
				// 反转顺序
				if (meterListSorter.Order == SortOrder.Ascending)
				{
					meterListSorter.Order = SortOrder.Descending;
				}
				else
				{
					meterListSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				meterListSorter.SortColumn = e.Column;
				meterListSorter.Order = SortOrder.Ascending;
			}

			// 自定义排序
			this.listView1.Sort();
		}

		private void btn_Compare_Click(object sender, EventArgs e)
		{
			// Opened modally with the same concentrator and DLMS operator as this window.
			DcuMeterCompareForm compareForm = new DcuMeterCompareForm(this.conCentrator, this.dlmsOper);
			compareForm.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container's components before the base Form cleans up its own
			// controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls and wires the events. The thirteen listView1 columns are added in
		/// the order FillListItem fills cells, so a new column needs a matching SubItems.Add there.
		/// New, Modify and Delete start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuBaseForm));
			this.statusbar = new System.Windows.Forms.StatusStrip();
			this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
			this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
			this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
			this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolbtn_conn = new System.Windows.Forms.ToolStripButton();
			this.toolbtn_disconn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbtn_Unregister = new System.Windows.Forms.ToolStripButton();
			this.toolbtn_Discover = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbtn_exit = new System.Windows.Forms.ToolStripButton();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab_Concentrator = new System.Windows.Forms.TabPage();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tab_MeterParameter = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.pnl_bottom = new System.Windows.Forms.Panel();
			this.btn_Compare = new System.Windows.Forms.Button();
			this.btn_Export = new System.Windows.Forms.Button();
			this.btn_ClearTable = new System.Windows.Forms.Button();
			this.btn_Del = new System.Windows.Forms.Button();
			this.btn_Modify = new System.Windows.Forms.Button();
			this.btn_New = new System.Windows.Forms.Button();
			this.btn_read = new System.Windows.Forms.Button();
			this.btn_Set = new System.Windows.Forms.Button();
			this.tab_StatusWord = new System.Windows.Forms.TabPage();
			this.tab_EventLog = new System.Windows.Forms.TabPage();
			this.tab_CommLog = new System.Windows.Forms.TabPage();
			this.tab_SelfParameter = new System.Windows.Forms.TabPage();
			this.tab_Meter = new System.Windows.Forms.TabPage();
			this.statusbar.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tab_Concentrator.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tab_MeterParameter.SuspendLayout();
			this.pnl_bottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusbar
			// 
			this.statusbar.BackColor = System.Drawing.SystemColors.Control;
			this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sl_meter,
			this.sl_midd,
			this.sl_text,
			this.sb_rgbar});
			this.statusbar.Location = new System.Drawing.Point(0, 598);
			this.statusbar.Name = "statusbar";
			this.statusbar.Size = new System.Drawing.Size(865, 22);
			this.statusbar.TabIndex = 12;
			this.statusbar.Text = "statusStrip1";
			// 
			// sl_meter
			// 
			this.sl_meter.Name = "sl_meter";
			this.sl_meter.Size = new System.Drawing.Size(0, 17);
			this.sl_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sl_midd
			// 
			this.sl_midd.BackColor = System.Drawing.SystemColors.Control;
			this.sl_midd.Name = "sl_midd";
			this.sl_midd.Size = new System.Drawing.Size(724, 17);
			this.sl_midd.Spring = true;
			this.sl_midd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.sb_rgbar.Size = new System.Drawing.Size(100, 20);
			this.sb_rgbar.Step = 1;
			this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.sb_rgbar.Visible = false;
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolbtn_conn,
			this.toolbtn_disconn,
			this.toolStripSeparator7,
			this.toolbtn_Unregister,
			this.toolbtn_Discover,
			this.toolStripSeparator1,
			this.toolbtn_exit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(865, 39);
			this.toolStrip1.TabIndex = 13;
			this.toolStrip1.Text = "toolStrip1";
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
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
			// 
			// toolbtn_Unregister
			// 
			this.toolbtn_Unregister.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtn_Unregister.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_Unregister.Image")));
			this.toolbtn_Unregister.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolbtn_Unregister.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbtn_Unregister.Name = "toolbtn_Unregister";
			this.toolbtn_Unregister.Size = new System.Drawing.Size(36, 36);
			this.toolbtn_Unregister.Text = "toolStripButton1";
			this.toolbtn_Unregister.ToolTipText = "Unregister meters";
			this.toolbtn_Unregister.Click += new System.EventHandler(this.toolbtn_Unregister_Click);
			// 
			// toolbtn_Discover
			// 
			this.toolbtn_Discover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtn_Discover.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_Discover.Image")));
			this.toolbtn_Discover.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolbtn_Discover.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbtn_Discover.Name = "toolbtn_Discover";
			this.toolbtn_Discover.Size = new System.Drawing.Size(36, 36);
			this.toolbtn_Discover.Text = "toolStripButton1";
			this.toolbtn_Discover.ToolTipText = "Discover meters";
			this.toolbtn_Discover.Click += new System.EventHandler(this.toolbtn_Discover_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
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
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tab_Concentrator);
			this.tabControl1.Controls.Add(this.tab_Meter);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 39);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(865, 559);
			this.tabControl1.TabIndex = 14;
			// 
			// tab_Concentrator
			// 
			this.tab_Concentrator.BackColor = System.Drawing.SystemColors.Control;
			this.tab_Concentrator.Controls.Add(this.tabControl2);
			this.tab_Concentrator.Location = new System.Drawing.Point(4, 24);
			this.tab_Concentrator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tab_Concentrator.Name = "tab_Concentrator";
			this.tab_Concentrator.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tab_Concentrator.Size = new System.Drawing.Size(857, 531);
			this.tab_Concentrator.TabIndex = 0;
			this.tab_Concentrator.Text = "Concentrator";
			// 
			// tabControl2
			// 
			this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl2.Controls.Add(this.tab_MeterParameter);
			this.tabControl2.Controls.Add(this.tab_StatusWord);
			this.tabControl2.Controls.Add(this.tab_EventLog);
			this.tabControl2.Controls.Add(this.tab_CommLog);
			this.tabControl2.Controls.Add(this.tab_SelfParameter);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(3, 2);
			this.tabControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(851, 527);
			this.tabControl2.TabIndex = 17;
			// 
			// tab_MeterParameter
			// 
			this.tab_MeterParameter.Controls.Add(this.listView1);
			this.tab_MeterParameter.Controls.Add(this.pnl_bottom);
			this.tab_MeterParameter.Location = new System.Drawing.Point(4, 27);
			this.tab_MeterParameter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tab_MeterParameter.Name = "tab_MeterParameter";
			this.tab_MeterParameter.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tab_MeterParameter.Size = new System.Drawing.Size(843, 496);
			this.tab_MeterParameter.TabIndex = 0;
			this.tab_MeterParameter.Text = "Meter parameter table";
			this.tab_MeterParameter.UseVisualStyleBackColor = true;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader6,
			this.columnHeader13,
			this.columnHeader5,
			this.columnHeader4,
			this.columnHeader7,
			this.columnHeader9,
			this.columnHeader10,
			this.columnHeader11,
			this.columnHeader12,
			this.columnHeader8});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(3, 2);
			this.listView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.ShowItemToolTips = true;
			this.listView1.Size = new System.Drawing.Size(837, 447);
			this.listView1.TabIndex = 18;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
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
			// columnHeader13
			// 
			this.columnHeader13.Text = "Phase";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Dev upid";
			this.columnHeader5.Width = 51;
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
			this.columnHeader9.Width = 41;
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
			this.columnHeader8.Width = 81;
			// 
			// pnl_bottom
			// 
			this.pnl_bottom.Controls.Add(this.btn_Compare);
			this.pnl_bottom.Controls.Add(this.btn_Export);
			this.pnl_bottom.Controls.Add(this.btn_ClearTable);
			this.pnl_bottom.Controls.Add(this.btn_Del);
			this.pnl_bottom.Controls.Add(this.btn_Modify);
			this.pnl_bottom.Controls.Add(this.btn_New);
			this.pnl_bottom.Controls.Add(this.btn_read);
			this.pnl_bottom.Controls.Add(this.btn_Set);
			this.pnl_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl_bottom.Location = new System.Drawing.Point(3, 449);
			this.pnl_bottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pnl_bottom.Name = "pnl_bottom";
			this.pnl_bottom.Size = new System.Drawing.Size(837, 45);
			this.pnl_bottom.TabIndex = 17;
			// 
			// btn_Compare
			// 
			this.btn_Compare.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Compare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Compare.Location = new System.Drawing.Point(376, 8);
			this.btn_Compare.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_Compare.Name = "btn_Compare";
			this.btn_Compare.Size = new System.Drawing.Size(111, 35);
			this.btn_Compare.TabIndex = 39;
			this.btn_Compare.Text = "Compare";
			this.btn_Compare.UseVisualStyleBackColor = true;
			this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
			// 
			// btn_Export
			// 
			this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Export.Location = new System.Drawing.Point(726, 8);
			this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Export.Name = "btn_Export";
			this.btn_Export.Size = new System.Drawing.Size(111, 35);
			this.btn_Export.TabIndex = 38;
			this.btn_Export.Text = "Export";
			this.btn_Export.UseVisualStyleBackColor = true;
			this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
			// 
			// btn_ClearTable
			// 
			this.btn_ClearTable.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btn_ClearTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_ClearTable.Location = new System.Drawing.Point(0, 6);
			this.btn_ClearTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_ClearTable.Name = "btn_ClearTable";
			this.btn_ClearTable.Size = new System.Drawing.Size(111, 35);
			this.btn_ClearTable.TabIndex = 37;
			this.btn_ClearTable.Text = "Clear table";
			this.btn_ClearTable.UseVisualStyleBackColor = true;
			this.btn_ClearTable.Click += new System.EventHandler(this.btn_ClearTable_Click);
			// 
			// btn_Del
			// 
			this.btn_Del.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Del.Location = new System.Drawing.Point(299, 9);
			this.btn_Del.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Del.Name = "btn_Del";
			this.btn_Del.Size = new System.Drawing.Size(86, 31);
			this.btn_Del.TabIndex = 35;
			this.btn_Del.Text = "Delete";
			this.btn_Del.UseVisualStyleBackColor = true;
			this.btn_Del.Visible = false;
			this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
			// 
			// btn_Modify
			// 
			this.btn_Modify.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Modify.Location = new System.Drawing.Point(213, 9);
			this.btn_Modify.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Modify.Name = "btn_Modify";
			this.btn_Modify.Size = new System.Drawing.Size(86, 31);
			this.btn_Modify.TabIndex = 36;
			this.btn_Modify.Text = "Modify";
			this.btn_Modify.UseVisualStyleBackColor = true;
			this.btn_Modify.Visible = false;
			this.btn_Modify.Click += new System.EventHandler(this.btn_Modify_Click);
			// 
			// btn_New
			// 
			this.btn_New.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_New.Location = new System.Drawing.Point(127, 9);
			this.btn_New.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_New.Name = "btn_New";
			this.btn_New.Size = new System.Drawing.Size(86, 31);
			this.btn_New.TabIndex = 34;
			this.btn_New.Text = "New";
			this.btn_New.UseVisualStyleBackColor = true;
			this.btn_New.Visible = false;
			this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
			// 
			// btn_read
			// 
			this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_read.Location = new System.Drawing.Point(493, 8);
			this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_read.Name = "btn_read";
			this.btn_read.Size = new System.Drawing.Size(111, 35);
			this.btn_read.TabIndex = 0;
			this.btn_read.Text = "Read";
			this.btn_read.UseVisualStyleBackColor = true;
			this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
			// 
			// btn_Set
			// 
			this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Set.Location = new System.Drawing.Point(610, 8);
			this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_Set.Name = "btn_Set";
			this.btn_Set.Size = new System.Drawing.Size(111, 35);
			this.btn_Set.TabIndex = 1;
			this.btn_Set.Text = "Set";
			this.btn_Set.UseVisualStyleBackColor = true;
			this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
			// 
			// tab_StatusWord
			// 
			this.tab_StatusWord.Location = new System.Drawing.Point(4, 27);
			this.tab_StatusWord.Name = "tab_StatusWord";
			this.tab_StatusWord.Padding = new System.Windows.Forms.Padding(3);
			this.tab_StatusWord.Size = new System.Drawing.Size(843, 496);
			this.tab_StatusWord.TabIndex = 1;
			this.tab_StatusWord.Text = "Status word";
			this.tab_StatusWord.UseVisualStyleBackColor = true;
			// 
			// tab_EventLog
			// 
			this.tab_EventLog.Location = new System.Drawing.Point(4, 27);
			this.tab_EventLog.Name = "tab_EventLog";
			this.tab_EventLog.Padding = new System.Windows.Forms.Padding(3);
			this.tab_EventLog.Size = new System.Drawing.Size(843, 496);
			this.tab_EventLog.TabIndex = 2;
			this.tab_EventLog.Text = "Event log";
			this.tab_EventLog.UseVisualStyleBackColor = true;
			// 
			// tab_CommLog
			// 
			this.tab_CommLog.Location = new System.Drawing.Point(4, 27);
			this.tab_CommLog.Name = "tab_CommLog";
			this.tab_CommLog.Padding = new System.Windows.Forms.Padding(3);
			this.tab_CommLog.Size = new System.Drawing.Size(843, 496);
			this.tab_CommLog.TabIndex = 3;
			this.tab_CommLog.Text = "Communication log";
			this.tab_CommLog.UseVisualStyleBackColor = true;
			// 
			// tab_SelfParameter
			// 
			this.tab_SelfParameter.Location = new System.Drawing.Point(4, 27);
			this.tab_SelfParameter.Name = "tab_SelfParameter";
			this.tab_SelfParameter.Padding = new System.Windows.Forms.Padding(3);
			this.tab_SelfParameter.Size = new System.Drawing.Size(843, 496);
			this.tab_SelfParameter.TabIndex = 4;
			this.tab_SelfParameter.Text = "Self parameter";
			this.tab_SelfParameter.UseVisualStyleBackColor = true;
			// 
			// tab_Meter
			// 
			this.tab_Meter.BackColor = System.Drawing.SystemColors.Control;
			this.tab_Meter.Location = new System.Drawing.Point(4, 24);
			this.tab_Meter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tab_Meter.Name = "tab_Meter";
			this.tab_Meter.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tab_Meter.Size = new System.Drawing.Size(857, 531);
			this.tab_Meter.TabIndex = 1;
			this.tab_Meter.Text = "Meters";
			// 
			// DcuBaseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(865, 620);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusbar);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "DcuBaseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Concentrator";
			this.Load += new System.EventHandler(this.DcuBaseForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DcuBaseForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DcuBaseForm_FormClosing);
			this.statusbar.ResumeLayout(false);
			this.statusbar.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tab_Concentrator.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tab_MeterParameter.ResumeLayout(false);
			this.pnl_bottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
