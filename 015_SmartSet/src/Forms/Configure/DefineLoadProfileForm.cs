/*
 * Lets the user view, edit and write a DLMS profile's capture objects, and its capture period,
 * profile entries, entries in use, sort method and sort object. The Read and Set buttons call
 * methods on the LoadProfileExtend object with the shared DLMSOperator and show each result in the
 * status text; on failure the text comes from GetClassDLMS.ErrorMessage. The ListView is the
 * working copy of the capture list: each row's Tag holds a CaptureObject, and the rows are copied
 * into loadProfile.CaptureObjects before writing. The combo box offers the defined capture objects
 * that are not yet listed. The Load handler hides or locks controls based on access rights and
 * build flags, and the list can be saved to or loaded from XML through _ProfileSetup, or imported
 * from CSV.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.XML;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SmartSet.Forms.Configure
{
	/// <summary>
	/// Many members are protected virtual, so a derived form can change how rows are read, shown
	/// and written. The public Title and bSet flags are read only in the Load handler, so changing
	/// them has effect only before the form loads.
	/// </summary>
	public class DefineLoadProfileForm : BasicForm
	{
		/// <summary>
		/// Connection used for every read and write; most methods do nothing when it is null.
		/// </summary>
		protected BLL.DLMSOperator dlmsOper = null;

		/// <summary>
		/// Profile whose attributes are read into and written from the controls; it also supplies
		/// the rights list and the defined capture-object catalogue.
		/// </summary>
		protected LoadProfileExtend loadProfile;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.NumericUpDown ud_period;

		private Button btn_exit;

		private Button btn_ok;

		protected Button btn_read;

		protected Button btn_Set;

		protected System.Windows.Forms.Panel panel1;

		private GroupBox groupBox1;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private ImageList imageList1;

		private Label label3;

		protected TextBox tb_Classid;

		private Label label1;

		protected TextBox tb_OBISCode;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ContextMenuStrip contextMenu1;

		private ToolStripMenuItem menuUp;

		private ToolStripMenuItem menuDown;

		protected System.Windows.Forms.Panel panel2;

		protected System.Windows.Forms.TabControl tabControl1;

		protected System.Windows.Forms.TabPage tab_loadprofile;

		private System.Windows.Forms.ColumnHeader dataIndexCol;

		public string Title = "Define";

		public bool bSetCapturePeriod = true;

		public bool bSetSortMethod = true;

		public bool bSetSortObject = true;

		public bool bSetProfileEntries = true;

		/// <summary>
		/// Holds the XML-serialisable copy of the capture rows and parameters; it is created by the
		/// two-argument constructor and replaced when XML is loaded.
		/// </summary>
		protected LoadProfileSetup _ProfileSetup;

		public System.Windows.Forms.Panel panel3;

		public System.Windows.Forms.GroupBox gb_size;

		public System.Windows.Forms.Button btn_SetProfileEntries;

		public System.Windows.Forms.Button btn_SetSortMethod;

		public System.Windows.Forms.ComboBox cb_SortMethod;

		public System.Windows.Forms.Label lab_SortMethod;

		public System.Windows.Forms.GroupBox gbSortObject;

		public System.Windows.Forms.Button btn_setPeriod;

		public System.Windows.Forms.Label lab_period;

		public System.Windows.Forms.TextBox tb_Period;

		public System.Windows.Forms.TextBox tb_ProfileEntries;

		public System.Windows.Forms.Label lab_ProfileEntries;

		public System.Windows.Forms.TextBox tb_EntriesInUse;

		public System.Windows.Forms.Label lab_EntriesInUse;

		protected System.Windows.Forms.Button btn_Add;

		protected System.Windows.Forms.Button btn_Del;

		/// <summary>
		/// Each row's Tag is a CaptureObject, and its subitems follow the order set by
		/// FillListItem: number, OBIS, class id, attribute, data index, description.
		/// </summary>
		protected ListView lv_CaptureObjects;

		protected System.Windows.Forms.ComboBox cb_period;

		public System.Windows.Forms.Button btn_SetSortObject;

		protected System.Windows.Forms.CheckBox ck_Hex;

		private Panel panel5;

		protected Panel panel4;

		private Button buttonSavetofile;

		private Button btnExport;

		/// <summary>
		/// Entries are the formatted strings built by FillCaptureObjectsOfCombox; btn_Add_Click and
		/// the CSV import parse them back by position.
		/// </summary>
		private ComboBox cbCaptureObjects;

		private Button btnLoadFromXML;

		private System.Windows.Forms.ContextMenuStrip cMSExport;
		private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItemSaveToXml_SmartXMLConfig;
		private System.Windows.Forms.ToolStripMenuItem saveToXMLchoosePathAndNameToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cMSImport;
		private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItemLoadfromXml_SmartXMLConfig;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoadfromXml_Choosefile;

		/// <summary>
		/// Leaves dlmsOper, loadProfile and _ProfileSetup null; the Load handler reads loadProfile
		/// and _ProfileSetup, so both must be assigned before the form is shown.
		/// </summary>
		public DefineLoadProfileForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A fresh, empty LoadProfileSetup is created here so that ShowCaptureObjects and the Load
		/// handler always have an object to read.
		/// </summary>
		public DefineLoadProfileForm(BLL.DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
		{
			InitializeComponent();
			this.dlmsOper = dlmsoper;
			this.loadProfile = loadprofile;
			this._ProfileSetup = new LoadProfileSetup();
		}

		/// <summary>
		/// Only raises onDelagateClose when something has subscribed; the form does not close
		/// itself here.
		/// </summary>
		private void btn_exit_Click(object sender, EventArgs e)
		{
			{
				if(this.onDelagateClose != null)
					this.onDelagateClose();
			}
		}

		/// <summary>
		/// Capture objects are always read. Each other attribute is read only if its control is
		/// visible, and the Load handler hides controls the rights do not allow. An exception from
		/// a read without its own try skips the reads after it. Global.End sits in finally so the
		/// button is restored even on error.
		/// </summary>
		protected virtual void btn_read_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);

			try
			{
				ReadCaptureObj();

				if (this.tb_Period.Visible)
				{
					ReadCapturePeriod();
				}

				if (this.tb_ProfileEntries.Visible)
				{
					ReadProfileEntries();
				}

				if (this.tb_EntriesInUse.Visible)
				{
					ReadEntriesInUse();
				}

				if (this.cb_SortMethod.Visible)
				{
					ReadSortMethod();
				}

				if (this.gbSortObject.Visible)
				{
					ReadSortObject();
				}
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End(sender as Button, this);
			}
		}

		/// <summary>
		/// Returns silently when loadProfile is null; on success the value is copied into the
		/// read-only box.
		/// </summary>
		private void ReadEntriesInUse()
		{
			if (this.loadProfile != null)
			{
				if (this.loadProfile.ReadEntriesInUse(this.dlmsOper))
				{
					this.ShowEntriesInUse();
					this.ShowStatusText(Const.S_Read + this.lab_EntriesInUse.Text + " " + Const.S_Succ);
				}
				else
				{
					this.ShowStatusText(Const.S_Read + this.lab_EntriesInUse.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		private void ShowEntriesInUse()
		{
			if (this.loadProfile != null)
			{
				this.tb_EntriesInUse.Text = this.loadProfile.EntriesInUse.ToString();
			}
		}

		/// <summary>
		/// Overridable; on success the sort object's class id and OBIS fill the two text boxes.
		/// </summary>
		protected virtual void ReadSortObject()
		{
			if (this.loadProfile != null)
			{
				if (this.loadProfile.ReadSortObject(this.dlmsOper))
				{
					this.ShowSortObject();
					this.ShowStatusText(Const.S_Read + "Sort object " + Const.S_Succ);
				}
				else
				{
					this.ShowStatusText(Const.S_Read + "Sort object " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		private void ShowSortObject()
		{
			if (this.loadProfile != null)
			{
				this.tb_Classid.Text = this.loadProfile.SortObject.ClassId.ToString();
				this.tb_OBISCode.Text = this.loadProfile.SortObject.OBIS;
			}
		}

		/// <summary>
		/// The device value is 1-based while the combo index is 0-based. For example, SortMethod 3
		/// selects index 2, "(3)largest". A value outside 1..6 cannot be selected, so its raw
		/// number is written into the combo text instead.
		/// </summary>
		protected virtual void ReadSortMethod()
		{
			if (this.loadProfile != null && this.dlmsOper != null)
			{
				if (this.loadProfile.ReadSortMethod(this.dlmsOper))
				{
					if (this.loadProfile.SortMethod - 1 < this.cb_SortMethod.Items.Count
						&& this.loadProfile.SortMethod - 1 >= 0)
					{
						this.cb_SortMethod.SelectedIndex = this.loadProfile.SortMethod - 1;
					}
					else
					{
						this.cb_SortMethod.Text = this.loadProfile.SortMethod.ToString();
					}

					this.ShowStatusText(Const.S_Set + this.lab_SortMethod.Text + " " + Const.S_Succ);
				}
				else
				{
					this.ShowStatusText(Const.S_Set + this.lab_SortMethod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Has its own try so that a failure here is reported without stopping the later reads in
		/// btn_read_Click.
		/// </summary>
		protected virtual void ReadProfileEntries()
		{
			if (this.loadProfile != null && this.dlmsOper != null)
			{
				try
				{
					if (this.loadProfile.ReadProfileEntries(this.dlmsOper))
					{
						this.ShowProfileEntries();
						this.ShowStatusText(Const.S_Read + this.lab_ProfileEntries.Text.ToLower()
											+ " " + Const.S_Succ);
					}
					else
					{
						this.ShowStatusText(Const.S_Read + this.lab_ProfileEntries.Text.ToLower()
											+ " " + Const.S_Fail + ":"
											+ this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
					}
				}
				catch (Exception ex)
				{
					this.ShowStatusText(ex.Message, en_state.en_error);
				}
			}
		}

		private void ShowProfileEntries()
		{
			if (this.loadProfile != null)
			{
				this.tb_ProfileEntries.Text = this.loadProfile.ProfileEntries.ToString();
			}
		}

		/// <summary>
		/// Like ReadProfileEntries, exceptions are caught here so that the remaining reads still
		/// run.
		/// </summary>
		private void ReadCapturePeriod()
		{
			if (this.loadProfile != null && this.dlmsOper != null)
			{
				try
				{
					if (this.loadProfile.ReadCapturePeriod(this.dlmsOper))
					{
						this.ShowCapturePeriod();
						this.ShowStatusText(Const.S_ReadCapPerSucc);
					}
					else
					{
						this.ShowStatusText(Const.S_ReadCapPerFail + ":"
											+ this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
					}
				}
				catch (Exception ex)
				{
					this.ShowStatusText(ex.Message, en_state.en_error);
				}
			}
		}

		protected virtual void ShowCapturePeriod()
		{
			if (this.loadProfile != null)
			{
				this.tb_Period.Text = this.loadProfile.CapturePeriod.ToString();
			}
		}

		/// <summary>
		/// On success the list is rebuilt from loadProfile.CaptureObjects; on failure the list
		/// keeps its previous rows.
		/// </summary>
		protected virtual void ReadCaptureObj()
		{
			if (this.dlmsOper != null && this.loadProfile != null)
			{
				if (this.loadProfile.FillCaptureObject(this.dlmsOper, false))
				{
					ShowCaptureObjects();
					ShowStatusText(Const.S_ReadCapObjSucc);
				}
				else
				{
					this.ShowStatusText(Const.S_ReadCapObjFail + ":"
										+ this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Rebuilds the list from loadProfile.CaptureObjects, starting at GetStartIndex(). A row is
		/// checked when _ProfileSetup already holds its OBIS, so _ProfileSetup must not be null.
		/// The combo is refilled after each row, which keeps already-listed objects out of it.
		/// </summary>
		protected virtual void ShowCaptureObjects()
		{
			this.lv_CaptureObjects.Items.Clear();

			if (this.loadProfile != null)
			{
				for (int index = GetStartIndex(); index < this.loadProfile.CaptureObjects.Count; index++)
				{
					CaptureObject obj = this.loadProfile.CaptureObjects[index];

					ListViewItem lvitem = new ListViewItem();
					if (_ProfileSetup.IsCaptureObisExits(obj.OBIS))
						lvitem.Checked = true;
					else
						lvitem.Checked = false;
					lvitem.ImageIndex = -1;

					lvitem.Tag = obj;
					// The item is added before FillListItem because the row number comes from
					// item.Index, which is -1 until the item is in the list.
					this.lv_CaptureObjects.Items.Add(lvitem);

					FillListItem(lvitem);

					this.FillCaptureObjectsOfCombox(true);
				}
			}
		}

		/// <summary>
		/// Capture objects before this index are not shown. For example, with Global.CapObjIndex 1,
		/// the first object is skipped and display starts at the second.
		/// </summary>
		protected virtual int GetStartIndex()
		{
			return Global.CapObjIndex;
		}

		/// <summary>
		/// Rewrites every column from the CaptureObject in Tag. SubItems.Clear keeps the item's own
		/// text cell, so the five Adds fill indexes 1 to 5; SetFilterItem and SetFilterItemDeer
		/// read those indexes back.
		/// </summary>
		protected virtual void FillListItem(ListViewItem item)
		{
			if (item != null)
			{
				CaptureObject obj = (CaptureObject)item.Tag;
				item.SubItems.Clear();
				// Numbers rows from 1, so the first row shows "1".
				item.Text = (item.Index + 1).ToString();
				item.SubItems.Add(GetDispayOBIS(obj.OBIS));
				item.SubItems.Add(obj.ClassId.ToString());
				item.SubItems.Add(obj.AttributeIndex.ToString());
				item.SubItems.Add(obj.DataIndex.ToString());

				string str = GetObisDescription(obj.OBIS, obj.ClassId.ToString(), obj.AttributeIndex.ToString());

				item.SubItems.Add(str);
			}
		}

		/// <summary>
		/// First tries a description keyed by OBIS, class and attribute, then falls back to one
		/// found through dlmsOper by OBIS and class alone. Both ids must be numeric strings, or the
		/// Convert calls throw.
		/// </summary>
		protected virtual string GetObisDescription(string obis, string classId, string attrId)
		{
			string description = string.Empty;
			description = Global.GetDescriptionByIdAndAttr(obis, Convert.ToUInt16(classId), Convert.ToSByte(attrId));
			
			if (string.IsNullOrEmpty(description))
			{
				description = Global.GetDescription(this.dlmsOper, obis, Convert.ToUInt16(classId));
			}

			return description;
		}

		/// <summary>
		/// Stored OBIS values are hex; while ck_Hex is unchecked they are shown in OBIS notation.
		/// ck_Hex is hidden by the designer, so that is the normal case. SetFilterItem reverses
		/// this with OBISCode2Hex.
		/// </summary>
		protected string GetDispayOBIS(string p)
		{
			if (!this.ck_Hex.Checked)
			{
				return Common.Common.Hex2OBISCode(p);
			}

			return p;
		}

		/// <summary>
		/// Parses the selected combo text built by FillCaptureObjectsOfCombox. Splitting on ';'
		/// gives the OBIS and then "label:value" parts. For example, "ClassID:3  " splits on ':' to
		/// "3  ", which trims to 3. Any text after the fourth part, such as the description, is
		/// ignored.
		/// </summary>
		void btn_Add_Click(object sender, EventArgs e)
		{
			string _t = this.cbCaptureObjects.Text;
			if (string.IsNullOrEmpty(this.cbCaptureObjects.Text))
				return;

			string[] _strs = _t.Split(';');
			string obis = Common.Common.OBISCode2Hex(_strs[0]);
			ushort classId = Convert.ToUInt16(_strs[1].Split(':')[1].Trim());
			sbyte attrId = Convert.ToSByte(_strs[2].Split(':')[1].Trim());
			ushort dataIndex = Convert.ToUInt16(_strs[3].Split(':')[1].Trim());
			// An exact duplicate is added only if the user answers Yes.
			if (FindCaptureObj(obis, classId, attrId, dataIndex))
			{
				if (!Global.GetAnswered("Warning",
										"Same capture object has existed,\r\n Do you want to continue?",
										"Yes", "No"))
				{
					return;
				}
			}

			CaptureObject obj = new CaptureObject();
			obj.OBIS = obis;
			obj.ClassId = classId;
			obj.AttributeIndex = attrId;
			obj.DataIndex = dataIndex;

			ListViewItem lvItem = new ListViewItem();
			lvItem.Tag = obj;
			this.lv_CaptureObjects.Items.Add(lvItem);

			FillListItem(lvItem);

			// Removes the chosen entry from the combo and selects the entry that moved into its
			// place.
			RefreshCaptureObjectsOfCombox();
		}

		/// <summary>
		/// Matches only when OBIS, class id, attribute and data index are all equal; the
		/// three-argument overload below ignores the data index.
		/// </summary>
		protected virtual bool FindCaptureObj(string obis, UInt16 classid, sbyte attr, UInt16 dataIndex)
		{
			foreach (ListViewItem utem in this.lv_CaptureObjects.Items)
			{
				CaptureObject obj = (CaptureObject)utem.Tag;

				if ((obj.OBIS.CompareTo(obis) == 0) && (obj.ClassId == classid)
					 && (obj.AttributeIndex == attr) && (obj.DataIndex == dataIndex))
				{
					return true;
				}
			}

			return false;
		}

		protected bool FindCaptureObj(string obis, UInt16 classid, sbyte attr)
		{
			foreach (ListViewItem utem in this.lv_CaptureObjects.Items)
			{
				CaptureObject obj = (CaptureObject)utem.Tag;

				if ((obj.OBIS.CompareTo(obis) == 0) && (obj.ClassId == classid)
					 && (obj.AttributeIndex == attr))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Redraws every row so the OBIS column switches between hex and OBIS notation.
		/// </summary>
		void ck_Hex_CheckedChanged(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.lv_CaptureObjects.Items)
			{
				FillListItem(item);
			}
		}

		/// <summary>
		/// After confirmation, removes the selected rows and copies the remaining rows into
		/// loadProfile.CaptureObjects. It then recreates the rows so numbering restarts from 1:
		/// deleting row 2 of three leaves rows 1 and 2. The combo is refilled so the deleted
		/// objects can be chosen again.
		/// </summary>
		void btn_Del_Click(object sender, EventArgs e)
		{
			if (this.lv_CaptureObjects.SelectedItems.Count == 0)
				return;

			if (!Global.GetAnswered(Const.S_Warn, "Are you sure to delete selected items?", "Yes", "No"))
			{
				return;
			}

			// Delete selected items.
			if (this.lv_CaptureObjects.SelectedItems.Count > 0)
			{
				foreach (ListViewItem item in this.lv_CaptureObjects.SelectedItems)
				{
					this.lv_CaptureObjects.Items.Remove(item);
				}
			}
			if (this.lv_CaptureObjects.Items.Count > 0)
			{
				this.loadProfile.CaptureObjects = new List<CaptureObject>();
				foreach (ListViewItem item in this.lv_CaptureObjects.Items)
				{
					this.loadProfile.CaptureObjects.Add((CaptureObject)item.Tag);
				}

				this.lv_CaptureObjects.Items.Clear();
				for (int i = 0; i < this.loadProfile.CaptureObjects.Count; i++)
				{
					ListViewItem lvItem = new ListViewItem();
					lvItem.Tag = this.loadProfile.CaptureObjects[i];
					this.lv_CaptureObjects.Items.Add(lvItem);

					FillListItem(lvItem);
				}
			}
			else
			{
				this.loadProfile.CaptureObjects.Clear();
			}

			this.FillCaptureObjectsOfCombox(true);
		}

		/// <summary>
		/// The base implementation returns false for any input; derived forms can override it.
		/// </summary>
		protected virtual bool LockItem(string obisList)
		{
			return false;
		}

		/// <summary>
		/// Copies the rows into loadProfile first, so the order and contents written to the device
		/// are exactly what the list shows.
		/// </summary>
		private void SetCaptureObjects()
		{
			if (this.dlmsOper != null)
			{
				FillCaptureObj();

				if (this.loadProfile != null)
				{
					if (this.loadProfile.SetCaptureChannel(this.dlmsOper, false))
					{
						this.ShowStatusText(Const.S_SetCapObjSucc);
					}
					else
					{
						this.ShowStatusText(Const.S_SetCapObjFail + ":"
											+ this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
					}
				}
			}
			else
			{
				this.ShowStatusText(Const.S_ObjNull);
			}
		}

		/// <summary>
		/// Builds a new list in row order, so moves made with Move up and Move down change the
		/// order that is written.
		/// </summary>
		protected virtual void FillCaptureObj()
		{
			if (this.loadProfile != null)
			{
				List<CaptureObject> listobj = new List<CaptureObject>();
				foreach (ListViewItem item in this.lv_CaptureObjects.Items)
				{
					CaptureObject obj = (CaptureObject)item.Tag;
					listobj.Add(obj);
				}
				this.loadProfile.CaptureObjects = listobj;
			}
		}

		/// <summary>
		/// Asks for confirmation only when the profile requests it for attribute 4. Returning from
		/// inside try still runs finally, so Global.End is called.
		/// </summary>
		void btn_setPeriod_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);

			try
			{
				if (loadProfile.Attr4_IsConfirmWhenSet)
				{
					if (MessageBox.Show(loadProfile.Attr4_ConfirmTextWhenSet, "Confirm",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question)
						== DialogResult.No)
					{
						return;
					}
				}

				if (CheckPeriod())
				{
					this.ShowStatusText(Const.S_SetPeriod);
					SetCapturePeriod();
				}
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End(sender as Button, this);
			}
		}

		/// <summary>
		/// The period is parsed from the text box before writing; a parse or overflow exception
		/// goes to the caller.
		/// </summary>
		protected virtual void SetCapturePeriod()
		{
			if (this.loadProfile != null && this.dlmsOper != null)
			{
				loadProfile.CapturePeriod = GetCapturePeriodValue();

				if (this.loadProfile.SetCapturePeriod(this.dlmsOper, false))
				{
					this.ShowStatusText(Const.S_SetCapPerSucc);
				}
				else
				{
					this.ShowStatusText(Const.S_SetCapPerFail, en_state.en_error);
				}
			}
			else
			{
				this.ShowStatusText(Const.S_SetCapPerFail + ":" + Const.S_CheckConn, en_state.en_error);
			}
		}

		/// <summary>
		/// Copies the text of the parameter controls into _ProfileSetup; it is the reverse of the
		/// prefill done in the Load handler.
		/// </summary>
		protected virtual void SetPeriodsParams()
		{
			this._ProfileSetup._ProfileParameter._Periods = this.tb_Period.Text;
			this._ProfileSetup._ProfileParameter._ProfileEntries = this.tb_ProfileEntries.Text;
			this._ProfileSetup._ProfileParameter._EntriesInUse = this.tb_EntriesInUse.Text;
			this._ProfileSetup._ProfileParameter._SortMethod = this.cb_SortMethod.Text;
			this._ProfileSetup._ProfileParameter._ClassID = this.tb_Classid.Text;
			this._ProfileSetup._ProfileParameter._ObisCode = this.tb_OBISCode.Text;
		}

		/// <summary>
		/// The key filter allows only digits, and CheckPeriod rejects empty text. Values above
		/// uint.MaxValue, such as "4294967296", still throw OverflowException.
		/// </summary>
		protected virtual uint GetCapturePeriodValue()
		{
			return Convert.ToUInt32(this.tb_Period.Text);
		}

		/// <summary>
		/// Checks only that the text is not empty; the range is left to the device.
		/// </summary>
		protected virtual bool CheckPeriod()
		{
			if (string.IsNullOrEmpty(this.tb_Period.Text))
			{
				DialogForm.Msg(this.lab_period.Text + " shouldn't be null.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Capture objects are always written. The period, sort method and sort object are written
		/// only when both their flag and their control allow it. Profile entries are not written
		/// here. The sort handlers receive this button as sender, so their Global.Start/End act on
		/// btn_Set.
		/// </summary>
		protected virtual void btn_Set_Click(object sender, EventArgs e)
		{
			SetCaptureObjects();

			if (this.bSetCapturePeriod && this.tb_Period.Visible && CheckPeriod())
			{
				SetCapturePeriod();
			}

			if (this.bSetSortMethod && this.cb_SortMethod.Visible)
			{
				btn_SetSortMethod_Click(sender, e);
			}

			if (this.bSetSortObject && this.gbSortObject.Visible)
			{
				btn_SetSortObject_Click(sender, e);
			}
		}

		/// <summary>
		/// Shared by the period, profile-entries and class-id boxes. It lets through digits and
		/// backspace (char 8) and drops every other key.
		/// </summary>
		void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}

		void btn_SetSortMethod_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);

			try
			{
				if (CheckSortMethod())
				{
					SetSortMethod();
				}
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End(sender as Button, this);
			}
		}

		/// <summary>
		/// A selection is required, because SetSortMethod derives the value from SelectedIndex and
		/// typed text leaves it at -1.
		/// </summary>
		private bool CheckSortMethod()
		{
			if (this.cb_SortMethod.SelectedIndex == -1)
			{
				DialogForm.Msg("Please select " + this.lab_SortMethod.Text);
				this.cb_SortMethod.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Turns the 0-based index into the 1-based device value. For example, index 1, "(2)lifo",
		/// is written as 2.
		/// </summary>
		private void SetSortMethod()
		{
			if (this.loadProfile != null && this.dlmsOper != null)
			{
				this.loadProfile.SortMethod = (byte)(this.cb_SortMethod.SelectedIndex + 1);
				if (this.loadProfile.SetSortMethod(this.dlmsOper))
				{
					this.ShowStatusText(Const.S_Set + this.lab_SortMethod.Text + " " + Const.S_Succ);
				}
				else
				{
					this.ShowStatusText(Const.S_Set + this.lab_SortMethod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
			else
			{
				this.ShowStatusText(Const.S_SetCapPerFail + ":" + Const.S_CheckConn);
			}
		}

		void btn_SetProfileEntries_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);

			try
			{
				if (CheckProfileEntriesValid())
				{
					SetProfileEntries();
				}
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End(sender as Button, this);
			}
		}

		/// <summary>
		/// Whitespace-only input counts as empty.
		/// </summary>
		private bool CheckProfileEntriesValid()
		{
			if (string.IsNullOrEmpty(this.tb_ProfileEntries.Text.Trim()))
			{
				DialogForm.Msg("Please enter " + this.lab_ProfileEntries.Text);
				this.tb_ProfileEntries.Focus();
				return false;
			}

			return true;
		}

		private void SetProfileEntries()
		{
			if (this.loadProfile != null)
			{
				FillProfileEntries();
				if (this.loadProfile.SetProfileEntries(this.dlmsOper))
				{
					this.ShowStatusText(Const.S_Set + this.lab_ProfileEntries.Text + " " + Const.S_Succ);
				}
				else
				{
					this.ShowStatusText(Const.S_Set + this.lab_ProfileEntries.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		/// <summary>
		/// The trimmed text must fit a uint; Convert throws otherwise, and
		/// btn_SetProfileEntries_Click catches it.
		/// </summary>
		private void FillProfileEntries()
		{
			if (this.loadProfile != null)
			{
				this.loadProfile.ProfileEntries = Convert.ToUInt32(this.tb_ProfileEntries.Text.Trim());
			}
		}

		void btn_SetSortObject_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);

			try
			{
				SetSortObject();
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End(sender as Button, this);
			}
		}

		/// <summary>
		/// Does nothing unless both boxes hold text. The attribute index is fixed at 2 and the data
		/// index at 0. A class id above 65535 makes Convert.ToUInt16 throw, which the click handler
		/// reports.
		/// </summary>
		private void SetSortObject()
		{
			if (!string.IsNullOrEmpty(this.tb_Classid.Text) && !string.IsNullOrEmpty(this.tb_OBISCode.Text.Trim()))
			{
				CaptureObject obj = new CaptureObject();
				obj.ClassId = Convert.ToUInt16(tb_Classid.Text);
				obj.OBIS = tb_OBISCode.Text;
				obj.AttributeIndex = 2;
				obj.DataIndex = 0;
				if (this.loadProfile != null)
				{
					this.loadProfile.SortObject = obj;
					if (loadProfile.SetSortObject(this.dlmsOper))
					{
						this.ShowStatusText(this.btn_SetSortObject.Text + " " + Const.S_Succ);
					}
					else
					{
						this.ShowStatusText(this.btn_SetSortObject.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
					}
				}
			}
		}

		/// <summary>
		/// Only the first selected row moves, one place up; row 0 stays where it is. BeginUpdate
		/// and EndUpdate stop repainting during the remove and insert, and finally makes sure
		/// EndUpdate runs.
		/// </summary>
		void menuUp_Click(object sender, EventArgs e)
		{
			if (this.lv_CaptureObjects.SelectedIndices.Count == 0)
				return;

			this.lv_CaptureObjects.BeginUpdate();

			try
			{
				int idx = this.lv_CaptureObjects.SelectedIndices[0];
				if (idx > 0)
				{
					ListViewItem selItem = this.lv_CaptureObjects.Items[idx];
					this.lv_CaptureObjects.Items.RemoveAt(idx);
					this.lv_CaptureObjects.Items.Insert(idx - 1, selItem);
				}
			}
			finally
			{
				this.lv_CaptureObjects.EndUpdate();
			}
		}

		/// <summary>
		/// Mirror of menuUp_Click; the last row stays where it is.
		/// </summary>
		void menuDown_Click(object sender, EventArgs e)
		{
			if (this.lv_CaptureObjects.SelectedIndices.Count == 0)
				return;

			this.lv_CaptureObjects.BeginUpdate();

			try
			{
				int idx = this.lv_CaptureObjects.SelectedIndices[0];
				if (idx < this.lv_CaptureObjects.Items.Count - 1)
				{
					ListViewItem selItem = this.lv_CaptureObjects.Items[idx];
					this.lv_CaptureObjects.Items.RemoveAt(idx);
					this.lv_CaptureObjects.Items.Insert(idx + 1, selItem);
				}
			}
			finally
			{
				this.lv_CaptureObjects.EndUpdate();
			}
		}

		/// <summary>
		/// result refers to the caller's list, so the caller's list is changed in place. The first
		/// entry with this profile's OBIS is removed, and break ends the loop right after the
		/// removal so the changed list is not enumerated further. _ProfileSetup is then appended.
		/// </summary>
		private List<LoadProfileSetup> SavetoXML_GetList(List<LoadProfileSetup> xmllst)
		{
			List<LoadProfileSetup> result = new List<LoadProfileSetup>();
			result = xmllst;
			foreach (LoadProfileSetup item in result)
			{
				if (item.oBis == this.loadProfile.OBIS)
				{
					result.Remove(item);
					break;
				}
			}

			_ProfileSetup.oBis = this.loadProfile.OBIS;
			result.Add(_ProfileSetup);

			return result;
		}


		/// <summary>
		/// Rebuilds _ProfileSetup's rows from the list and stores it in the slot of the shared
		/// config that matches one of seven fixed OBIS strings. For any other OBIS no slot is
		/// assigned, but the config file is still saved.
		/// </summary>
		private void SaveToXml_SmartXMLConfig()
		{
			SmartConfigDeer mConfig = SmartSetXMLDeer.GetInstant().dConfig;
			ShowStatusText("");
			SetFilterItemDeer();
			_ProfileSetup.oBis = this.loadProfile.OBIS;
			switch (this.loadProfile.OBIS)
			{
				case "0000150001FF":
					mConfig._ScrollDisplayMode = this._ProfileSetup;
					break;
				case "0000150002FF":
					mConfig._ButtonDisplayMode = this._ProfileSetup;
					break;
				case "0000620101FF":
					mConfig._CTMonthlyBillingData = this._ProfileSetup;
					break;
				case "0001620101FF":
					mConfig._DCMonthlyBillingData = this._ProfileSetup;
					break;
				case "0000620201FF":
					mConfig._CTDailyBillingData = this._ProfileSetup;
					break;
				case "0001620201FF":
					mConfig._DCDailyBillingData = this._ProfileSetup;
					break;
				case "0100630100FF":
					mConfig._LoadProfile = this._ProfileSetup;
					break;
				default:
					break;
			}
			SmartSetXMLDeer.Save();
			ShowStatusText("Save OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
		}

		// save XML
		protected virtual void SetFilterItem()
		{
			// Appends only rows whose OBIS is not already in _ProfileSetup, and does not clear the
			// existing rows first. The OBIS column is turned back into hex because FillListItem
			// may have shown it in OBIS notation.
			foreach (ListViewItem item in this.lv_CaptureObjects.Items)
			{
				String _OBIS = Common.Common.OBISCode2Hex(item.SubItems[1].Text.Trim());
				if (!_ProfileSetup.IsCaptureObisExits(_OBIS))
				{
					CaptureObis _loadProfileItem = new CaptureObis();
					_loadProfileItem._NO = item.Text;
					_loadProfileItem._OBIS = _OBIS;
					_loadProfileItem._ClassID = item.SubItems[2].Text;
					_loadProfileItem._Attribute = item.SubItems[3].Text;
					_loadProfileItem._DataIndex = item.SubItems[4].Text;
					_loadProfileItem._Description = item.SubItems[5].Text;
					_ProfileSetup._CaptureObisItems.Add(_loadProfileItem);
				}
			}
		}

		/// <summary>
		/// save XML for deer
		/// </summary>
		protected virtual void SetFilterItemDeer()
		{
			// Unlike SetFilterItem, this clears the rows first and copies every list row,
			// duplicates included, so _ProfileSetup matches the list exactly.
			if (_ProfileSetup._CaptureObisItems == null)
			{
				_ProfileSetup._CaptureObisItems = new List<CaptureObis>();
			}
			else
			{
				_ProfileSetup._CaptureObisItems.Clear();
			}

			foreach (ListViewItem item in this.lv_CaptureObjects.Items)
			{
				String _OBIS = Common.Common.OBISCode2Hex(item.SubItems[1].Text.Trim());
				CaptureObis _loadProfileItem = new CaptureObis();
				_loadProfileItem._NO = item.Text;
				_loadProfileItem._OBIS = _OBIS;
				_loadProfileItem._ClassID = item.SubItems[2].Text;
				_loadProfileItem._Attribute = item.SubItems[3].Text;
				_loadProfileItem._DataIndex = item.SubItems[4].Text;
				_loadProfileItem._Description = item.SubItems[5].Text;
				_ProfileSetup._CaptureObisItems.Add(_loadProfileItem);
			}
		}

		/// <summary>
		/// Passes the ListView itself to the exporter, so the file has the same columns and order
		/// as shown; the CSV import below reads columns 1 to 4 in that order.
		/// </summary>
		void btnExport_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);

			try
			{
				ExportExcelClass exporter = new ExportExcelClass(onDelegateProgress);

				string name = "Capture objects";
				if (exporter.ExportListViewToExcelorCSVorTXT(this.lv_CaptureObjects, name))
				{
					ShowStatusText(name + " export OK");
				}
				else
				{
					ShowStatusText(name + " export Failed");
				}
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End(sender as Button, this);
			}
		}

		/// <summary>
		/// Applies the profile's attribute rights. Ids 4, 5, 6, 7 and 8 map to period, sort method,
		/// sort object, entries in use and profile entries. ST_Read keeps a value visible but turns
		/// off its Set; ST_No also hides it. For example, attribute 5 with ST_Read hides
		/// btn_SetSortMethod and disables cb_SortMethod, but Read still reads the sort method. The
		/// build-specific overrides are applied afterwards.
		/// </summary>
		private void DefineLoadProfileForm_Load(object sender, EventArgs e)
		{
			#region riht
			// With no rights list, every bSet flag keeps its default of true.
			if (this.loadProfile.lstRight != null)
			{
				foreach (RightInfo info in this.loadProfile.lstRight)
				{
					if (info.Type == en_AttrMethod.en_Attribute)
					{
						switch (info.Id)
						{
							case 4:
								if (info.Right == EN_ShowType.ST_Read)
								{
									this.bSetCapturePeriod = false;
								}
								else if (info.Right == EN_ShowType.ST_No)
								{
									this.bSetCapturePeriod = false;
									this.lab_period.Visible = false;
									this.tb_Period.Visible = false;
								}
								break;

							case 5:
								if (info.Right == EN_ShowType.ST_Read)
								{
									this.bSetSortMethod = false;
								}
								else if (info.Right == EN_ShowType.ST_No)
								{
									this.bSetSortMethod = false;
									this.lab_SortMethod.Visible = false;
									this.cb_SortMethod.Visible = false;
								}
								break;

							case 6:
								if (info.Right == EN_ShowType.ST_Read)
								{
									this.bSetSortObject = false;
								}
								else if (info.Right == EN_ShowType.ST_No)
								{
									this.bSetSortObject = false;
									this.gbSortObject.Visible = false;
								}
								break;

							case 7:
								if (info.Right == EN_ShowType.ST_No)
								{
									this.lab_EntriesInUse.Visible = false;
									this.tb_EntriesInUse.Visible = false;
								}
								break;

							case 8:
								if (info.Right == EN_ShowType.ST_Read)
								{
									this.bSetProfileEntries = false;
								}
								else if (info.Right == EN_ShowType.ST_No)
								{
									this.bSetProfileEntries = false;
									this.lab_ProfileEntries.Visible = false;
									this.tb_ProfileEntries.Visible = false;
								}
								break;
							default:
								break;
						}
					}
				}
			}

			#endregion

			this.tab_loadprofile.Text = this.Title;

			this.btn_setPeriod.Visible = this.bSetCapturePeriod;
			this.btn_SetProfileEntries.Visible = this.bSetProfileEntries;
			this.btn_SetSortMethod.Visible = this.bSetSortMethod;
			this.btn_SetSortObject.Visible = this.bSetSortObject;

			// Editability follows the Set buttons: a box that cannot be written is made read-only.
			this.tb_Period.ReadOnly = !this.btn_setPeriod.Visible;
			this.tb_ProfileEntries.ReadOnly = !this.btn_SetProfileEntries.Visible;
			this.cb_SortMethod.Enabled = this.btn_SetSortMethod.Visible;

			this.tb_Classid.ReadOnly = !this.btn_SetSortObject.Visible;
			this.tb_OBISCode.ReadOnly = !this.btn_SetSortObject.Visible;
			this.tb_EntriesInUse.ReadOnly = true;

			// Prefills from _ProfileSetup's parameters, which are empty strings unless something
			// has filled them.
			this.tb_Period.Text = this._ProfileSetup._ProfileParameter._Periods;
			this.tb_ProfileEntries.Text = this._ProfileSetup._ProfileParameter._ProfileEntries;
			this.tb_EntriesInUse.Text = this._ProfileSetup._ProfileParameter._EntriesInUse;
			this.cb_SortMethod.SelectedItem = this._ProfileSetup._ProfileParameter._SortMethod;
			this.tb_Classid.Text = this._ProfileSetup._ProfileParameter._ClassID;
			this.tb_OBISCode.Text = this._ProfileSetup._ProfileParameter._ObisCode;
			// Hides the sort and profile-entries controls without changing the flags.
			// btn_Set_Click also checks Visible, so hidden values are not written.
			if (Global.IsRoseVersion)
			{
				this.btn_SetProfileEntries.Visible = false;
				this.lab_SortMethod.Visible = false;
				this.cb_SortMethod.Visible = false;
				this.btn_SetSortMethod.Visible = false;
				this.gbSortObject.Visible = false;
			}
			// Save and load are hidden by default and shown again only by the branches below.
			this.buttonSavetofile.Visible = false;
			this.btnLoadFromXML.Visible = false;
			// Shows only the period row: gb_size shrinks to 42 pixels high and its parent panel to
			// 49.
			if (Global.IsDeerVersion)
			{
				this.btn_setPeriod.Visible = true;
				this.btn_SetProfileEntries.Visible = false;
				this.btn_SetSortMethod.Visible = false;
				this.btn_SetSortObject.Visible = false;
				this.tb_Period.ReadOnly = !this.btn_setPeriod.Visible;
				this.tb_ProfileEntries.Visible = false;
				this.lab_SortMethod.Visible = false;
				this.cb_SortMethod.Visible = false;
				this.tb_Classid.Visible = false;
				this.tb_OBISCode.Visible = false;
				this.tb_EntriesInUse.Visible = false;
				this.gbSortObject.Visible = false;
				this.gb_size.Height = 42;
				this.gb_size.Parent.Height = 49;

				// This switch tests the oBis member and the next one tests OBIS. For six of the
				// strings, the whole parameter panel is hidden, leaving only the capture list.
				switch (this.loadProfile.oBis)
				{
					case "0000150001FF":
					case "0000150002FF":
					case "0000620101FF":
					case "0000620201FF":
					case "0001620101FF":
					case "0001620201FF":
						this.panel2.Visible = false;
						break;

					default:
						break;
				}

				switch (this.loadProfile.OBIS)
				{
					case "0000150001FF":
					case "0000150002FF":
					case "0000620101FF":
					case "0001620101FF":
					case "0000620201FF":
					case "0001620201FF":
					case "0100630100FF":
						this.buttonSavetofile.Visible = true;
						this.btnLoadFromXML.Visible = true;
						break;
					default:
						this.buttonSavetofile.Visible = false;
						this.btnLoadFromXML.Visible = false;
						break;
				}
			}

			// Shows the load button as Import; the matching branch in btnLoadFromXML_Click reads a
			// CSV file.
			if (Global.ProjectVersion.Contains("Leo"))
			{
				this.btnLoadFromXML.Visible = true;
				this.btnLoadFromXML.Text = Lang.Get("Import");
			}

			// When only the period can be set, the size group collapses to one row. When nothing
			// can be set, its parent panel is hidden.
			if (!this.bSetProfileEntries && !this.bSetSortMethod && !this.bSetSortObject)
			{
				if (this.bSetCapturePeriod)
				{
					this.gb_size.Height = 42;
					this.gb_size.Parent.Height = 49;
				}
				else
				{
					this.gb_size.Parent.Visible = false;
				}
			}
			this.FillCaptureObjectsOfCombox(true);
		}

		#region capture objects of combox

		/// <summary>
		/// Lists each entry from loadProfile.DefineCaptureObjDetails. With isFilter, entries
		/// already in the list are skipped, matching on OBIS, class and attribute but not data
		/// index. When the catalogue is null, the combo is left empty.
		/// </summary>
		private void FillCaptureObjectsOfCombox(bool isFilter = true)
		{
			this.cbCaptureObjects.Items.Clear();
			if (this.loadProfile.DefineCaptureObjDetails == null)
				return;
			foreach (var info in this.loadProfile.DefineCaptureObjDetails)
			{
				bool _add = true;
				if (isFilter)
				{
					foreach (ListViewItem item in this.lv_CaptureObjects.Items)
					{
						var obj = (CaptureObject)item.Tag;
						if (obj.OBIS == info.Obis && obj.ClassId.ToString() == info.ClassId && obj.AttributeIndex.ToString() == info.AttributeId)
						{
							_add = false;
							break;
						}
					}
				}

				if (_add)
				{
					// The padding lines the fields up into columns, for example "ClassID:3
					// ;Attribute:2 ". The ';' separators and the single ':' after each label are
					// what btn_Add_Click and the CSV import split on, so the layout must stay in
					// step with them.
					string _objString = string.Format("{0};" + Lang.Get("ClassID") + ":{1};" + Lang.Get("Attribute") + ":{2};" + Lang.Get("DataIndex") + ":{3};{4}", info.ObisCode.PadRight(20, ' '), info.ClassId.PadRight(3, ' '), info.AttributeId.PadRight(2, ' '), info.DataIndex.PadRight(2, ' '), GetObisDescription(info.Obis, info.ClassId.ToString(), info.AttributeId.ToString()));
					this.cbCaptureObjects.Items.Add(_objString);
				}
			}
		}

		private void RefreshCaptureObjectsOfCombox()
		{
			// Keeps the same index selected after the removal, so the next entry follows. With
			// five entries and index 2 chosen, the former index 3 becomes selected; with index 4
			// chosen, nothing is selected because the count drops to 4.
			int index = this.cbCaptureObjects.SelectedIndex;
			if (index >= 0)
			{
				this.cbCaptureObjects.Items.Remove(this.cbCaptureObjects.SelectedItem);
				if (index < this.cbCaptureObjects.Items.Count)
				{
					this.cbCaptureObjects.SelectedIndex = index;
				}
			}
		}

		#endregion

		/// <summary>
		/// In the IsDeerVersion build this only opens the export menu at the button's right edge, 5
		/// pixels down. Otherwise it appends the list rows to _ProfileSetup and saves the shared
		/// XML config.
		/// </summary>
		protected virtual void buttonSavetofile_Click(object sender, EventArgs e)
		{

			if (Global.IsDeerVersion)
			{
				this.cMSExport.Show(sender as Button, (sender as Button).Size.Width, 5);
			}
			else
			{
				Global.Start(sender as Button, this);
				try
				{
					SmartMarsConfig mConfig = SmartSetXML.GetInstant().MarsConfig;
					ShowStatusText("");

					SetFilterItem();

					SmartSetXML.Save();
					ShowStatusText("Save OK(Path:" + SmartSetXML.GetDefXMLPath() + ")");

				}
				catch (Exception ex)
				{
					this.ShowStatusText(ex.Message, en_state.en_error);
				}
				finally
				{
					Global.End(sender as Button, this);
				}
			}
		}

		/// <summary>
		/// Has three paths: the IsDeerVersion build opens the import menu, the ProjectVersion
		/// branch imports CSV, and otherwise the shared XML config is reloaded and its path
		/// reported, leaving the list as it is.
		/// </summary>
		private void btnLoadFromXML_Click(object sender, EventArgs e)
		{
			if (Global.IsDeerVersion)
			{
				this.cMSImport.Show(sender as Button, (sender as Button).Size.Width, 5);
			}
			else if (Global.ProjectVersion.Contains("Leo"))
			{
				Global.Start(sender as Button, this);
				try
				{
					OpenFileDialog file = new OpenFileDialog();
					file.Filter = "csv file|*.csv";
					if (file.ShowDialog() == DialogResult.OK)
					{
						// Clears the list and refills the combo so every defined object can be
						// matched. A row is accepted only if it matches a combo entry on all four
						// keys.
						this.lv_CaptureObjects.Items.Clear();
						this.FillCaptureObjectsOfCombox(true);
						var _items = File.ReadAllLines(file.FileName);

						// This success text is shown before the rows are processed; a later
						// mismatch message replaces it.
						ShowStatusText("Import OK(Path:" + file.FileName + ")");
						foreach (var item in _items)
						{
							// Skips blank lines and header lines that start with the localised
							// "No.". Columns 1 to 4 hold OBIS, class, attribute and data index,
							// each trimmed of quotes and spaces, so "\"3\"" becomes 3.
							if (!String.IsNullOrEmpty(item) && !item.Trim('"', ' ').StartsWith(Lang.Get("No.")))
							{
								var vp = item.Split(',');
								string obis = Common.Common.OBISCode2Hex(vp[1].Trim('"', ' '));
								ushort classId = Convert.ToUInt16(vp[2].Trim('"', ' '));
								sbyte attrId = Convert.ToSByte(vp[3].Trim('"', ' '));
								ushort dataIndex = Convert.ToUInt16(vp[4].Trim('"', ' '));
								bool _find = false;
								foreach (string str in this.cbCaptureObjects.Items)
								{
									string[] _s = str.Split(';');
									string obis2 = Common.Common.OBISCode2Hex(_s[0]);
									ushort _classId2 = Convert.ToUInt16(_s[1].Split(':')[1].Trim());
									sbyte _attrId2 = Convert.ToSByte(_s[2].Split(':')[1].Trim());
									ushort _dataIndex2 = Convert.ToUInt16(_s[3].Split(':')[1].Trim());
									if (obis == obis2 && classId == _classId2 && attrId == _attrId2 && dataIndex == _dataIndex2)
									{
										_find = true;
										// Selecting the matched entry makes
										// RefreshCaptureObjectsOfCombox remove exactly that entry.
										// A repeated CSV row therefore finds no match the second
										// time.
										this.cbCaptureObjects.SelectedItem = str;
										break;
									}
								}
								if (!_find)
								{
									ShowStatusText(item + Lang.Get(" is not in the list"), en_state.en_error);
									// The first unmatched row stops the import; rows added before
									// it stay in the list.
									break;
								}
								CaptureObject obj = new CaptureObject();
								obj.OBIS = obis;
								obj.ClassId = classId;
								obj.AttributeIndex = attrId;
								obj.DataIndex = dataIndex;

								ListViewItem lvItem = new ListViewItem();
								lvItem.Tag = obj;
								this.lv_CaptureObjects.Items.Add(lvItem);

								FillListItem(lvItem);

								RefreshCaptureObjectsOfCombox();
							}
						}
					}
				}
				catch (Exception ex)
				{
					this.ShowStatusText(ex.Message, en_state.en_error);
				}
				finally
				{
					Global.End(sender as Button, this);
				}
			}
			else
			{
				Global.Start(sender as Button, this);

				try
				{
					SmartMarsConfig mConfig = SmartSetXML.LoadXml(new MeterClass()).MarsConfig;
					ShowStatusText("Load OK(Path:" + SmartSetXML.GetDefXMLPath() + ")");
				}
				catch (Exception ex)
				{
					this.ShowStatusText(ex.Message, en_state.en_error);
				}
				finally
				{
					Global.End(sender as Button, this);
				}
			}
		}

		/// <summary>
		/// Loads the shared config and takes the slot that matches this profile's OBIS. For any
		/// other OBIS, _ProfileSetup is kept, and the list is redrawn from it.
		/// </summary>
		private void LoadFromXml_SmartXMLConfig()
		{
			SmartConfigDeer mConfig = SmartSetXMLDeer.LoadXml(new MeterClass()).dConfig;
			switch (this.loadProfile.OBIS)
			{
				case "0000150001FF":
					this._ProfileSetup = mConfig._ScrollDisplayMode;
					break;
				case "0000150002FF":
					this._ProfileSetup = mConfig._ButtonDisplayMode;
					break;
				case "0000620101FF":
					this._ProfileSetup = mConfig._CTMonthlyBillingData;
					break;
				case "0001620101FF":
					this._ProfileSetup = mConfig._DCMonthlyBillingData;
					break;
				case "0000620201FF":
					this._ProfileSetup = mConfig._CTDailyBillingData;
					break;
				case "0001620201FF":
					this._ProfileSetup = mConfig._DCDailyBillingData;
					break;
				case "0100630100FF":
					this._ProfileSetup = mConfig._LoadProfile;
					break;
				default:
					break;
			}

			ShowFilterItem();
			ShowStatusText("Load from XML OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
		}

		/// <summary>
		/// Rebuilds the list from _ProfileSetup's rows; the numeric fields must parse, or Convert
		/// throws to the caller. The combo is refilled only when there is at least one row.
		/// </summary>
		protected virtual void ShowFilterItem()
		{
			this.lv_CaptureObjects.Items.Clear();
			if (this._ProfileSetup != null)
			{
				if (this._ProfileSetup._CaptureObisItems != null
					&& this._ProfileSetup._CaptureObisItems.Count > 0)
				{
					foreach (var item in this._ProfileSetup._CaptureObisItems)
					{
						CaptureObject obj = new CaptureObject();
						obj.OBIS = item._OBIS;
						obj.ClassId = Convert.ToUInt16(item._ClassID);
						obj.AttributeIndex = Convert.ToSByte(item._Attribute);
						obj.DataIndex = Convert.ToUInt16(item._DataIndex);

						ListViewItem lvItem = new ListViewItem();
						lvItem.Tag = obj;
						this.lv_CaptureObjects.Items.Add(lvItem);

						FillListItem(lvItem);
					}
					this.FillCaptureObjectsOfCombox(true);
				}
			}
		}

		private void testToolStripMenuItemSaveToXml_SmartXMLConfig_Click(object sender, EventArgs e)
		{
			try
			{
				SaveToXml_SmartXMLConfig();
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
		}

		/// <summary>
		/// _ProfileSetup is filled and tagged with the OBIS before writing, so the file holds the
		/// current list.
		/// </summary>
		private void saveToXMLchoosePathAndNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetFilterItemDeer();
				this._ProfileSetup.oBis = this.loadProfile.OBIS;
				SaveToXml_ChoosePath();
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
		}

		/// <summary>
		/// The start folder comes from the ini key CaptureObjects under FilePath, or the
		/// application base directory when that is empty. The suggested name is the OBIS plus a
		/// "yyyy-MM-dd HHmmss" timestamp.
		/// </summary>
		private void SaveToXml_ChoosePath()
		{
			if (this._ProfileSetup != null)
			{
				string initPath = Global.GetStringFromIni("FilePath",
					"CaptureObjects", "");
				if (initPath == "")
					initPath = System.AppDomain.CurrentDomain.BaseDirectory;
				else
					initPath += "\\";
				SaveFileDialog resultFile = new SaveFileDialog();
				resultFile.FileName = this._ProfileSetup.oBis +
					" (" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xml";
				resultFile.DefaultExt = "xml";
				resultFile.Filter = "XML files (*.xml)|*.xml";
				resultFile.InitialDirectory = initPath;
				if (resultFile.ShowDialog() == DialogResult.OK)
				{
					if (ExportXML_LoadProfileSetup(resultFile.FileName))
					{
						ShowStatusText("Save to XML success" + "(" + resultFile.FileName + ")");
					}
					else
					{
						ShowStatusText("Save to XML failed");
					}
				}
			}
			else
			{
				ShowStatusText("Save to XML failed:Object is null.");
			}
		}

		/// <summary>
		/// Serialises the whole _ProfileSetup; the using block closes the writer even on error. An
		/// exception shows its message and returns false.
		/// </summary>
		public bool ExportXML_LoadProfileSetup(string filename)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(LoadProfileSetup));
				using (StreamWriter sw = new StreamWriter(filename))
				{
					serializer.Serialize(sw, _ProfileSetup);
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message);
				return false;
			}
			return true;
		}

		private void testToolStripMenuItemLoadfromXml_SmartXMLConfig_Click(object sender, EventArgs e)
		{
			try
			{
				LoadFromXml_SmartXMLConfig();
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
		}

		private void toolStripMenuItemLoadfromXml_Choosefile_Click(object sender, EventArgs e)
		{
			try
			{
				LoadFromXml_ChoosePath();
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
		}

		/// <summary>
		/// Cancelling the dialog does nothing and shows no status.
		/// </summary>
		private void LoadFromXml_ChoosePath()
		{
			var file = new OpenFileDialog();
			file.Filter = "XML files (*.xml)|*.xml";
			if (file.ShowDialog() == DialogResult.OK)
			{
				if (ImportXML_LoadProfileSetup(file.FileName))
				{
					ShowStatusText("Load from XML success");
				}
				else
				{
					ShowStatusText("Load from XML failed");
				}
			}
		}

		/// <summary>
		/// FileMode.Open requires the file to exist. _ProfileSetup is replaced only if
		/// deserialisation succeeds, and then the list is redrawn. Any exception returns false
		/// without a message.
		/// </summary>
		public bool ImportXML_LoadProfileSetup(string filename)
		{
			try
			{
				using (FileStream fs = new FileStream(filename, FileMode.Open))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(LoadProfileSetup));
					this._ProfileSetup = (LoadProfileSetup)serializer.Deserialize(fs);
					ShowFilterItem();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Disposes the designer container, which owns the context menus and image list created
		/// with it.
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
		/// Designer layout and event wiring. tb_Period_KeyPress is attached to the period,
		/// profile-entries and class-id boxes. ud_period, cb_period, btn_ok and ck_Hex are created
		/// hidden, and the grid's context menu carries Move up and Move down.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefineLoadProfileForm));
			this.ud_period = new System.Windows.Forms.NumericUpDown();
			this.btn_exit = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_read = new System.Windows.Forms.Button();
			this.btn_Set = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnLoadFromXML = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.buttonSavetofile = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lv_CaptureObjects = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.dataIndexCol = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuUp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDown = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cbCaptureObjects = new System.Windows.Forms.ComboBox();
			this.ck_Hex = new System.Windows.Forms.CheckBox();
			this.btn_Del = new System.Windows.Forms.Button();
			this.btn_Add = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gb_size = new System.Windows.Forms.GroupBox();
			this.tb_EntriesInUse = new System.Windows.Forms.TextBox();
			this.lab_EntriesInUse = new System.Windows.Forms.Label();
			this.tb_ProfileEntries = new System.Windows.Forms.TextBox();
			this.btn_SetProfileEntries = new System.Windows.Forms.Button();
			this.lab_ProfileEntries = new System.Windows.Forms.Label();
			this.tb_Period = new System.Windows.Forms.TextBox();
			this.btn_setPeriod = new System.Windows.Forms.Button();
			this.lab_period = new System.Windows.Forms.Label();
			this.cb_period = new System.Windows.Forms.ComboBox();
			this.gbSortObject = new System.Windows.Forms.GroupBox();
			this.tb_OBISCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tb_Classid = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_SetSortObject = new System.Windows.Forms.Button();
			this.btn_SetSortMethod = new System.Windows.Forms.Button();
			this.cb_SortMethod = new System.Windows.Forms.ComboBox();
			this.lab_SortMethod = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab_loadprofile = new System.Windows.Forms.TabPage();
			this.cMSExport = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.testToolStripMenuItemSaveToXml_SmartXMLConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToXMLchoosePathAndNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cMSImport = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.testToolStripMenuItemLoadfromXml_SmartXMLConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLoadfromXml_Choosefile = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.ud_period)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.contextMenu1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.gb_size.SuspendLayout();
			this.gbSortObject.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tab_loadprofile.SuspendLayout();
			this.cMSExport.SuspendLayout();
			this.cMSImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// ud_period
			// 
			this.ud_period.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ud_period.Location = new System.Drawing.Point(287, -143);
			this.ud_period.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.ud_period.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ud_period.Name = "ud_period";
			this.ud_period.Size = new System.Drawing.Size(88, 22);
			this.ud_period.TabIndex = 12;
			this.ud_period.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.ud_period.Visible = false;
			// 
			// btn_exit
			// 
			this.btn_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_exit.Location = new System.Drawing.Point(520, 4);
			this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_exit.Name = "btn_exit";
			this.btn_exit.Size = new System.Drawing.Size(100, 38);
			this.btn_exit.TabIndex = 2;
			this.btn_exit.Text = "Exit";
			this.btn_exit.UseVisualStyleBackColor = true;
			this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_ok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_ok.Location = new System.Drawing.Point(-145, 6);
			this.btn_ok.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(88, 38);
			this.btn_ok.TabIndex = 10;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Visible = false;
			// 
			// btn_read
			// 
			this.btn_read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_read.Location = new System.Drawing.Point(308, 4);
			this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_read.Name = "btn_read";
			this.btn_read.Size = new System.Drawing.Size(100, 38);
			this.btn_read.TabIndex = 0;
			this.btn_read.Text = "Read";
			this.btn_read.UseVisualStyleBackColor = true;
			this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
			// 
			// btn_Set
			// 
			this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Set.Location = new System.Drawing.Point(414, 4);
			this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_Set.Name = "btn_Set";
			this.btn_Set.Size = new System.Drawing.Size(100, 38);
			this.btn_Set.TabIndex = 1;
			this.btn_Set.Text = "Set to meter";
			this.btn_Set.UseVisualStyleBackColor = true;
			this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnLoadFromXML);
			this.panel1.Controls.Add(this.btnExport);
			this.panel1.Controls.Add(this.buttonSavetofile);
			this.panel1.Controls.Add(this.btn_exit);
			this.panel1.Controls.Add(this.btn_ok);
			this.panel1.Controls.Add(this.btn_read);
			this.panel1.Controls.Add(this.btn_Set);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 519);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(633, 46);
			this.panel1.TabIndex = 6;
			// 
			// btnLoadFromXML
			// 
			this.btnLoadFromXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoadFromXML.Location = new System.Drawing.Point(104, 4);
			this.btnLoadFromXML.Name = "btnLoadFromXML";
			this.btnLoadFromXML.Size = new System.Drawing.Size(102, 38);
			this.btnLoadFromXML.TabIndex = 13;
			this.btnLoadFromXML.Text = "Load from XML";
			this.btnLoadFromXML.UseVisualStyleBackColor = true;
			this.btnLoadFromXML.Click += new System.EventHandler(this.btnLoadFromXML_Click);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExport.Location = new System.Drawing.Point(212, 4);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(90, 38);
			this.btnExport.TabIndex = 12;
			this.btnExport.Text = "Export";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// buttonSavetofile
			// 
			this.buttonSavetofile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSavetofile.Location = new System.Drawing.Point(8, 4);
			this.buttonSavetofile.Name = "buttonSavetofile";
			this.buttonSavetofile.Size = new System.Drawing.Size(90, 38);
			this.buttonSavetofile.TabIndex = 11;
			this.buttonSavetofile.Text = "Save to XML";
			this.buttonSavetofile.UseVisualStyleBackColor = true;
			this.buttonSavetofile.Click += new System.EventHandler(this.buttonSavetofile_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel5);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(619, 370);
			this.groupBox1.TabIndex = 190;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Capture objects";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lv_CaptureObjects);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(3, 63);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(613, 299);
			this.panel5.TabIndex = 52;
			// 
			// lv_CaptureObjects
			// 
			this.lv_CaptureObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.dataIndexCol,
            this.columnHeader3});
			this.lv_CaptureObjects.ContextMenuStrip = this.contextMenu1;
			this.lv_CaptureObjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv_CaptureObjects.FullRowSelect = true;
			this.lv_CaptureObjects.GridLines = true;
			this.lv_CaptureObjects.Location = new System.Drawing.Point(0, 0);
			this.lv_CaptureObjects.Name = "lv_CaptureObjects";
			this.lv_CaptureObjects.ShowItemToolTips = true;
			this.lv_CaptureObjects.Size = new System.Drawing.Size(613, 299);
			this.lv_CaptureObjects.SmallImageList = this.imageList1;
			this.lv_CaptureObjects.TabIndex = 1;
			this.lv_CaptureObjects.UseCompatibleStateImageBehavior = false;
			this.lv_CaptureObjects.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "NO.";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "OBIS";
			this.columnHeader4.Width = 191;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Class ID";
			this.columnHeader1.Width = 64;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Attribute";
			this.columnHeader2.Width = 97;
			// 
			// dataIndexCol
			// 
			this.dataIndexCol.Text = "Data Index";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Description";
			this.columnHeader3.Width = 300;
			// 
			// contextMenu1
			// 
			this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUp,
            this.menuDown});
			this.contextMenu1.Name = "displayItemListUpDownMenu";
			this.contextMenu1.Size = new System.Drawing.Size(146, 48);
			// 
			// menuUp
			// 
			this.menuUp.Name = "menuUp";
			this.menuUp.Size = new System.Drawing.Size(145, 22);
			this.menuUp.Text = "Move up";
			this.menuUp.Click += new System.EventHandler(this.menuUp_Click);
			// 
			// menuDown
			// 
			this.menuDown.Name = "menuDown";
			this.menuDown.Size = new System.Drawing.Size(145, 22);
			this.menuDown.Text = "Move down";
			this.menuDown.Click += new System.EventHandler(this.menuDown_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "action%20check%20grey%20thick.png");
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(3, 362);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(613, 5);
			this.panel4.TabIndex = 51;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.cbCaptureObjects);
			this.panel3.Controls.Add(this.ck_Hex);
			this.panel3.Controls.Add(this.btn_Del);
			this.panel3.Controls.Add(this.btn_Add);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(3, 18);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(613, 45);
			this.panel3.TabIndex = 50;
			// 
			// cbCaptureObjects
			// 
			this.cbCaptureObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCaptureObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCaptureObjects.DropDownWidth = 700;
			this.cbCaptureObjects.FormattingEnabled = true;
			this.cbCaptureObjects.Location = new System.Drawing.Point(7, 12);
			this.cbCaptureObjects.MaxDropDownItems = 20;
			this.cbCaptureObjects.Name = "cbCaptureObjects";
			this.cbCaptureObjects.Size = new System.Drawing.Size(453, 24);
			this.cbCaptureObjects.TabIndex = 52;
			// 
			// ck_Hex
			// 
			this.ck_Hex.AutoSize = true;
			this.ck_Hex.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.ck_Hex.Location = new System.Drawing.Point(580, 14);
			this.ck_Hex.Name = "ck_Hex";
			this.ck_Hex.Size = new System.Drawing.Size(119, 20);
			this.ck_Hex.TabIndex = 8;
			this.ck_Hex.Text = "Hex OBIS Code";
			this.ck_Hex.UseVisualStyleBackColor = true;
			this.ck_Hex.Visible = false;
			this.ck_Hex.CheckedChanged += new System.EventHandler(this.ck_Hex_CheckedChanged);
			// 
			// btn_Del
			// 
			this.btn_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Del.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Del.Location = new System.Drawing.Point(539, 11);
			this.btn_Del.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_Del.Name = "btn_Del";
			this.btn_Del.Size = new System.Drawing.Size(69, 27);
			this.btn_Del.TabIndex = 18;
			this.btn_Del.Text = "Delete";
			this.btn_Del.UseVisualStyleBackColor = true;
			this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
			// 
			// btn_Add
			// 
			this.btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Add.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Add.Location = new System.Drawing.Point(464, 11);
			this.btn_Add.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(69, 27);
			this.btn_Add.TabIndex = 17;
			this.btn_Add.Text = "Add";
			this.btn_Add.UseVisualStyleBackColor = true;
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.gb_size);
			this.panel2.Controls.Add(this.gbSortObject);
			this.panel2.Controls.Add(this.lab_SortMethod);
			this.panel2.Controls.Add(this.btn_SetSortMethod);
			this.panel2.Controls.Add(this.cb_SortMethod);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(3, 373);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(619, 115);
			this.panel2.TabIndex = 192;
			// 
			// gb_size
			// 
			this.gb_size.Controls.Add(this.tb_EntriesInUse);
			this.gb_size.Controls.Add(this.lab_EntriesInUse);
			this.gb_size.Controls.Add(this.tb_ProfileEntries);
			this.gb_size.Controls.Add(this.btn_SetProfileEntries);
			this.gb_size.Controls.Add(this.lab_ProfileEntries);
			this.gb_size.Controls.Add(this.tb_Period);
			this.gb_size.Controls.Add(this.btn_setPeriod);
			this.gb_size.Controls.Add(this.ud_period);
			this.gb_size.Controls.Add(this.lab_period);
			this.gb_size.Controls.Add(this.cb_period);
			this.gb_size.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_size.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gb_size.Location = new System.Drawing.Point(3, 3);
			this.gb_size.Name = "gb_size";
			this.gb_size.Size = new System.Drawing.Size(293, 105);
			this.gb_size.TabIndex = 189;
			this.gb_size.TabStop = false;
			// 
			// tb_EntriesInUse
			// 
			this.tb_EntriesInUse.Location = new System.Drawing.Point(119, 76);
			this.tb_EntriesInUse.Name = "tb_EntriesInUse";
			this.tb_EntriesInUse.Size = new System.Drawing.Size(85, 22);
			this.tb_EntriesInUse.TabIndex = 18;
			// 
			// lab_EntriesInUse
			// 
			this.lab_EntriesInUse.AutoSize = true;
			this.lab_EntriesInUse.Location = new System.Drawing.Point(16, 79);
			this.lab_EntriesInUse.Name = "lab_EntriesInUse";
			this.lab_EntriesInUse.Size = new System.Drawing.Size(88, 16);
			this.lab_EntriesInUse.TabIndex = 17;
			this.lab_EntriesInUse.Text = "Entries in use";
			// 
			// tb_ProfileEntries
			// 
			this.tb_ProfileEntries.Location = new System.Drawing.Point(119, 43);
			this.tb_ProfileEntries.Name = "tb_ProfileEntries";
			this.tb_ProfileEntries.Size = new System.Drawing.Size(85, 22);
			this.tb_ProfileEntries.TabIndex = 16;
			this.tb_ProfileEntries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
			// 
			// btn_SetProfileEntries
			// 
			this.btn_SetProfileEntries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_SetProfileEntries.Location = new System.Drawing.Point(210, 41);
			this.btn_SetProfileEntries.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_SetProfileEntries.Name = "btn_SetProfileEntries";
			this.btn_SetProfileEntries.Size = new System.Drawing.Size(69, 27);
			this.btn_SetProfileEntries.TabIndex = 14;
			this.btn_SetProfileEntries.Text = "Set";
			this.btn_SetProfileEntries.UseVisualStyleBackColor = true;
			this.btn_SetProfileEntries.Click += new System.EventHandler(this.btn_SetProfileEntries_Click);
			// 
			// lab_ProfileEntries
			// 
			this.lab_ProfileEntries.AutoSize = true;
			this.lab_ProfileEntries.Location = new System.Drawing.Point(16, 46);
			this.lab_ProfileEntries.Name = "lab_ProfileEntries";
			this.lab_ProfileEntries.Size = new System.Drawing.Size(87, 16);
			this.lab_ProfileEntries.TabIndex = 15;
			this.lab_ProfileEntries.Text = "Profile entries";
			// 
			// tb_Period
			// 
			this.tb_Period.Location = new System.Drawing.Point(119, 14);
			this.tb_Period.Name = "tb_Period";
			this.tb_Period.Size = new System.Drawing.Size(85, 22);
			this.tb_Period.TabIndex = 13;
			this.tb_Period.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
			// 
			// btn_setPeriod
			// 
			this.btn_setPeriod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_setPeriod.Location = new System.Drawing.Point(210, 12);
			this.btn_setPeriod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_setPeriod.Name = "btn_setPeriod";
			this.btn_setPeriod.Size = new System.Drawing.Size(69, 27);
			this.btn_setPeriod.TabIndex = 1;
			this.btn_setPeriod.Text = "Set";
			this.btn_setPeriod.UseVisualStyleBackColor = true;
			this.btn_setPeriod.Click += new System.EventHandler(this.btn_setPeriod_Click);
			// 
			// lab_period
			// 
			this.lab_period.AutoSize = true;
			this.lab_period.Location = new System.Drawing.Point(16, 17);
			this.lab_period.Name = "lab_period";
			this.lab_period.Size = new System.Drawing.Size(74, 16);
			this.lab_period.TabIndex = 11;
			this.lab_period.Text = "Period(sec)";
			// 
			// cb_period
			// 
			this.cb_period.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cb_period.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cb_period.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "10",
            "12",
            "15",
            "20",
            "30",
            "60"});
			this.cb_period.Location = new System.Drawing.Point(39, 1);
			this.cb_period.Name = "cb_period";
			this.cb_period.Size = new System.Drawing.Size(104, 24);
			this.cb_period.TabIndex = 0;
			this.cb_period.Visible = false;
			// 
			// gbSortObject
			// 
			this.gbSortObject.Controls.Add(this.tb_OBISCode);
			this.gbSortObject.Controls.Add(this.label3);
			this.gbSortObject.Controls.Add(this.tb_Classid);
			this.gbSortObject.Controls.Add(this.label1);
			this.gbSortObject.Controls.Add(this.btn_SetSortObject);
			this.gbSortObject.Location = new System.Drawing.Point(311, 35);
			this.gbSortObject.Name = "gbSortObject";
			this.gbSortObject.Size = new System.Drawing.Size(300, 72);
			this.gbSortObject.TabIndex = 191;
			this.gbSortObject.TabStop = false;
			this.gbSortObject.Text = "Sort object";
			// 
			// tb_OBISCode
			// 
			this.tb_OBISCode.Location = new System.Drawing.Point(86, 46);
			this.tb_OBISCode.Name = "tb_OBISCode";
			this.tb_OBISCode.Size = new System.Drawing.Size(132, 21);
			this.tb_OBISCode.TabIndex = 21;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 15);
			this.label3.TabIndex = 20;
			this.label3.Text = "OBIS Code";
			// 
			// tb_Classid
			// 
			this.tb_Classid.Location = new System.Drawing.Point(86, 18);
			this.tb_Classid.Name = "tb_Classid";
			this.tb_Classid.Size = new System.Drawing.Size(132, 21);
			this.tb_Classid.TabIndex = 19;
			this.tb_Classid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 15);
			this.label1.TabIndex = 18;
			this.label1.Text = "Class ID";
			// 
			// btn_SetSortObject
			// 
			this.btn_SetSortObject.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_SetSortObject.Location = new System.Drawing.Point(224, 28);
			this.btn_SetSortObject.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_SetSortObject.Name = "btn_SetSortObject";
			this.btn_SetSortObject.Size = new System.Drawing.Size(69, 27);
			this.btn_SetSortObject.TabIndex = 17;
			this.btn_SetSortObject.Text = "Set";
			this.btn_SetSortObject.UseVisualStyleBackColor = true;
			this.btn_SetSortObject.Click += new System.EventHandler(this.btn_SetSortObject_Click);
			// 
			// btn_SetSortMethod
			// 
			this.btn_SetSortMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_SetSortMethod.Location = new System.Drawing.Point(536, 9);
			this.btn_SetSortMethod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_SetSortMethod.Name = "btn_SetSortMethod";
			this.btn_SetSortMethod.Size = new System.Drawing.Size(69, 27);
			this.btn_SetSortMethod.TabIndex = 16;
			this.btn_SetSortMethod.Text = "Set";
			this.btn_SetSortMethod.UseVisualStyleBackColor = true;
			this.btn_SetSortMethod.Click += new System.EventHandler(this.btn_SetSortMethod_Click);
			// 
			// cb_SortMethod
			// 
			this.cb_SortMethod.FormattingEnabled = true;
			this.cb_SortMethod.Items.AddRange(new object[] {
            "(1)fifo",
            "(2)lifo",
            "(3)largest",
            "(4)smallest",
            "(5)nearest_to_zero",
            "(6)farest_from_zero"});
			this.cb_SortMethod.Location = new System.Drawing.Point(397, 11);
			this.cb_SortMethod.Name = "cb_SortMethod";
			this.cb_SortMethod.Size = new System.Drawing.Size(132, 23);
			this.cb_SortMethod.TabIndex = 12;
			// 
			// lab_SortMethod
			// 
			this.lab_SortMethod.AutoSize = true;
			this.lab_SortMethod.Location = new System.Drawing.Point(311, 15);
			this.lab_SortMethod.Name = "lab_SortMethod";
			this.lab_SortMethod.Size = new System.Drawing.Size(74, 15);
			this.lab_SortMethod.TabIndex = 13;
			this.lab_SortMethod.Text = "Sort method";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tab_loadprofile);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(633, 519);
			this.tabControl1.TabIndex = 7;
			// 
			// tab_loadprofile
			// 
			this.tab_loadprofile.BackColor = System.Drawing.SystemColors.Control;
			this.tab_loadprofile.Controls.Add(this.groupBox1);
			this.tab_loadprofile.Controls.Add(this.panel2);
			this.tab_loadprofile.Location = new System.Drawing.Point(4, 24);
			this.tab_loadprofile.Name = "tab_loadprofile";
			this.tab_loadprofile.Padding = new System.Windows.Forms.Padding(3);
			this.tab_loadprofile.Size = new System.Drawing.Size(625, 491);
			this.tab_loadprofile.TabIndex = 0;
			this.tab_loadprofile.Text = "Define";
			// 
			// cMSExport
			// 
			this.cMSExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItemSaveToXml_SmartXMLConfig,
            this.saveToXMLchoosePathAndNameToolStripMenuItem});
			this.cMSExport.Name = "cMSExport";
			this.cMSExport.Size = new System.Drawing.Size(423, 48);
			// 
			// testToolStripMenuItemSaveToXml_SmartXMLConfig
			// 
			this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Name = "testToolStripMenuItemSaveToXml_SmartXMLConfig";
			this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Size = new System.Drawing.Size(422, 22);
			this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Text = "Save to SmartXMLConfig.xml(Default Path:...\\SmartSet Data)";
			this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Click += new System.EventHandler(this.testToolStripMenuItemSaveToXml_SmartXMLConfig_Click);
			// 
			// saveToXMLchoosePathAndNameToolStripMenuItem
			// 
			this.saveToXMLchoosePathAndNameToolStripMenuItem.Name = "saveToXMLchoosePathAndNameToolStripMenuItem";
			this.saveToXMLchoosePathAndNameToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.saveToXMLchoosePathAndNameToolStripMenuItem.Text = "Save to XML(choose Path and Name)";
			this.saveToXMLchoosePathAndNameToolStripMenuItem.Click += new System.EventHandler(this.saveToXMLchoosePathAndNameToolStripMenuItem_Click);
			// 
			// cMSImport
			// 
			this.cMSImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItemLoadfromXml_SmartXMLConfig,
            this.toolStripMenuItemLoadfromXml_Choosefile});
			this.cMSImport.Name = "cMSExport";
			this.cMSImport.Size = new System.Drawing.Size(441, 48);
			// 
			// testToolStripMenuItemLoadfromXml_SmartXMLConfig
			// 
			this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Name = "testToolStripMenuItemLoadfromXml_SmartXMLConfig";
			this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Size = new System.Drawing.Size(440, 22);
			this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Text = "Load from SmartXMLConfig.xml(Default Path:...\\SmartSet Data)";
			this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Click += new System.EventHandler(this.testToolStripMenuItemLoadfromXml_SmartXMLConfig_Click);
			// 
			// toolStripMenuItemLoadfromXml_Choosefile
			// 
			this.toolStripMenuItemLoadfromXml_Choosefile.Name = "toolStripMenuItemLoadfromXml_Choosefile";
			this.toolStripMenuItemLoadfromXml_Choosefile.Size = new System.Drawing.Size(440, 22);
			this.toolStripMenuItemLoadfromXml_Choosefile.Text = "Load from XML(by choose file)";
			this.toolStripMenuItemLoadfromXml_Choosefile.Click += new System.EventHandler(this.toolStripMenuItemLoadfromXml_Choosefile_Click);
			// 
			// DefineLoadProfileForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(633, 565);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DefineLoadProfileForm";
			this.Text = "AmberDefineLoadProfileForm";
			this.Load += new System.EventHandler(this.DefineLoadProfileForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.ud_period)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.contextMenu1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.gb_size.ResumeLayout(false);
			this.gb_size.PerformLayout();
			this.gbSortObject.ResumeLayout(false);
			this.gbSortObject.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tab_loadprofile.ResumeLayout(false);
			this.cMSExport.ResumeLayout(false);
			this.cMSImport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
