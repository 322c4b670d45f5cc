/*
 * Edits a meter's tariff switching setup in a Windows form and reads it from and writes it to the
 * meter through dlmsOper. The passive tariff of the device's calendar is shown as season, week and
 * day profile lists, a script table is shown as a tree, and two activation times are edited in
 * date-time controls. Profiles refer to each other: a season names a week through cb_week, and a
 * week names a day ID in each of the seven day combos. Reading, adding or changing days and weeks
 * therefore refreshes those combos, and deleting a week or day is refused while something still
 * uses it. Edits change only the in-memory objects held in each row's or node's Tag; nothing
 * reaches the meter until a Write button is pressed.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Melsazo;
using SmartSet.Forms.Configure;
using SmartSet.Forms.CGI;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Commands;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.ClassTemplate.Jade;
using CustomDateTimeCtrl;
using BLL;
using Melsazo.DLMS;
using CustomDateTime = CustomDateTimeCtrl.CustomDateTime;

namespace SmartSet.Forms.CGI
{
	/// <summary>
	/// Summary description for SetTariffRateSwitchingConfigurationForm.
	/// </summary>
	public class SetTariffRateSwitchingConfigurationForm : GGIForm
	{
		#region 私有变量       
		/// <summary>
		/// Passive tariff taken from the device's calendar, and the object that every season, week
		/// and day edit on this form changes. It stays null when the device or its calendar is
		/// null, and then every tariff read, write, add, modify and delete handler does nothing.
		/// </summary>
		private TariffClass tariffClass;
		/// <summary>
		/// Calendar object of the device. It supplies tariffClass and is the target of the Calendar
		/// group's activation time read and write.
		/// </summary>
		private ActiveCalendar activeCalendar;
		/// <summary>
		/// Script table object for a fixed hex logical name. Load fills it with a default script, a
		/// read replaces its Scripts, and a write first rebuilds Scripts from the tree.
		/// </summary>
		protected ScriptTableClass scriptTableClass;
		/// <summary>
		/// Designer container that owns the context menu and image list; Dispose releases it.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        protected ListView lv_season;
        private ColumnHeader columnHeader4;
        protected ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        protected GroupBox gb_seasontype;
        private Button btn_readseason;
        private Button btn_setseason;
        protected ComboBox cb_week;
        protected Label label13;
        private Button btn_seasondel;
        private Button btn_seasonnew;
        private Button btn_seasonacpt;
        protected Label label15;
        protected TextBox tb_seasonname;
        protected CustomDateTimeControl cdt_SeasonStart;
        protected Label label12;
        private ListView lv_week;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader27;
        protected GroupBox gb_weektype;
        private Button btn_readweek;
        private Button btn_setweek;
        private Button btn_weekdel;
        private Button btn_weeknew;
        private Button btn_weekacpt;
        private Label label10;
        private ComboBox cb_w7;
        private ComboBox cb_w6;
        private ComboBox cb_w5;
        private ComboBox cb_w4;
        private ComboBox cb_w3;
        private ComboBox cb_w2;
        private ComboBox cb_w1;
        protected TextBox tb_weekname;
        protected Label lab_week;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label1;
        private Label label2;
        private Label label8;
        private GroupBox groupBox3;
        private Button btn_readday;
        private Button btn_daydel;
        private Button btn_daynew;
        private Button btn_dayacpt;
        private Button btn_setday;
        protected ListView lv_daytariff;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader7;
        private GroupBox groupBox1;
        private Label lab_ActivatePassiveValueTime;
        protected Button btn_WriteActivatePassiveValueTime;
        protected CustomDateTimeControl cdt_ActivatePassiveValueTime;
        /// <summary>
        /// Extended data object for a fixed hex logical name. On this form it is used only for the
        /// activation time in the Tariff Information group.
        /// </summary>
        private ExtendedDataClass tariffInfoDataClass;
        private GroupBox groupBox2;
        private Label lab_ActivatePassiveValueTimeTI;
        protected Button btn_WriteActivatePassiveValueTimeTI;
        protected CustomDateTimeControl cdt_ActivatePassiveValueTimeTI;
        private TreeView tv_Output;
        private ImageList il_ScriptTable;
        private ContextMenuStrip cms_ScriptTable;
        private ToolStripMenuItem tsmi_NewScriptIdentifier;
        private ToolStripMenuItem tsmi_EditScriptIdentifier;
        private ToolStripMenuItem tsmi_DelScriptIdentifier;
        private ToolStripSeparator tss_ScriptIndentifier;
        private ToolStripMenuItem tsmi_NewAction;
        private ToolStripMenuItem tsmi_EditAction;
        private ToolStripMenuItem tsmi_DelAction;
        private Button btn_WriteScriptTable;
        private Button btn_ReadScriptTable;
        protected Button btn_ReadActivatePassiveValueTime;
        protected Button btn_ReadActivatePassiveValueTimeTI;
		/// <summary>
		///  image index
		/// </summary>
		protected int imgValue = 2;
#endregion
        /// <summary>
        /// Builds the controls only. The tariff, calendar, script table and tariff information
        /// fields stay null, so every handler that guards on them does nothing.
        /// </summary>
        public SetTariffRateSwitchingConfigurationForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The connection and device go to the base form first, and then the controls are built.
		/// </summary>
		public SetTariffRateSwitchingConfigurationForm(BLL.DLMSOperator dlms,DeviceClass device):base(dlms, device)
		{
			InitializeComponent();
		
			// With a null device there is no calendar and no passive tariff, so tariffClass keeps
			// its null default.
			if(device != null)
			{
                activeCalendar = device.tariff;	
                if(activeCalendar != null)
                {
                    tariffClass = activeCalendar.PassiveTariff;
                }
			}
			// These two objects are built even for a null device. A device that is not a
			// MeterClass makes this cast throw InvalidCastException, and the form is then not
			// created.
			scriptTableClass = new ScriptTableClass((MeterClass)device, "00000A0164FF");
            tariffInfoDataClass = new ExtendedDataClass(device, "00003F0101FF");
		}

		#region  season profile
		/// <summary>
		/// This is the pattern of every Read, Write, New, Modify and Delete button handler here.
		/// Global.Start runs first and Global.End runs in finally, so End also runs when the work
		/// throws. Any exception message goes to the status bar with the error state.
		/// </summary>
		private void btn_readseason_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
                ReadSeason();
			}
			catch(Exception err)
			{
				ShowStatusText(err.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}						
		}

        /// <summary>
        /// Asks tariffClass to fetch the season profiles over dlmsOper. Only on success is the list
        /// view rebuilt from SeasonList. Its own catch reports an exception here, so the click
        /// handler's catch sees only exceptions thrown outside this block.
        /// </summary>
        private void ReadSeason()
        {
            if (tariffClass != null)
            {
                try
                {
                    if (tariffClass.GetSeasonTariff(dlmsOper))
                    {
                        ShowStatusText(Const.S_ReadSeaTarSucc);
                        FillSeasonView(tariffClass);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadWeekTarFail);
                    }
                }
                catch (System.Exception err)
                {
                    ShowStatusText(err.Message,en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Clears the view first so that rows from an earlier read do not remain. Each row's Tag
        /// holds the SeasonProfile object itself, and the selection, modify and delete handlers
        /// cast it back and change it in place.
        /// </summary>
        private void FillSeasonView(TariffClass tariff)
        {
            lv_season.Items.Clear();
            if (tariff != null && tariff.SeasonList != null)
            {
                foreach (SeasonProfile season in tariff.SeasonList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = season;
                    lv_season.Items.Add(item);
                    FillSeasonListItem(item);
                }
            }
        }

        /// <summary>
        /// Rebuilds a row's text from its Tag, so the same row can be refreshed after a modify
        /// without collecting extra sub-items. A row with no Tag is left untouched.
        /// </summary>
        private void FillSeasonListItem(ListViewItem item)
        {
            if(item.Tag != null)
            {
                SeasonProfile season =(SeasonProfile) item.Tag;
                item.SubItems.Clear();
                item.Text = season.Name;
                // Month and day are joined with a dash, so a Month of 3 and a Dayofmonth of 21
                // shows as 3-21 under the mm-dd column.
                string sStart = season.StartTime.Month +
				                "-" + season.StartTime.Dayofmonth ;
                item.SubItems.Add(sStart);                                      
                item.SubItems.Add(season.WeekProfileName);                
            }
        }

		private void btn_setseason_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                SetSeason();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

		/// <summary>
		/// Hands tariffClass and dlmsOper to SetSeasonTariff. The list view is not read here, so
		/// only changes already applied to tariffClass by New, Modify or Delete reach the meter.
		/// </summary>
		private void SetSeason()
		{	
			if(tariffClass != null && dlmsOper != null)
			{
			    try
			    {
                    if (tariffClass.SetSeasonTariff(dlmsOper, false))
                    {
                        ShowStatusText(Const.S_SetSeaTarSucc);
                    }
                    else
                    {
                        // The failure message is followed by the error message that
                        // dlmsOper.GetClassDLMS holds after the failed call. The other writes
                        // build their messages the same way.
                        ShowStatusText(Const.S_SetSeaTarFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
			    }
				catch(Exception err)
				{
					ShowStatusText(err.Message, en_state.en_error);
				}
			}	
		}

		/// <summary>
		/// Loads the first selected row into the editors. Modify and Delete are enabled only while
		/// a row is selected.
		/// </summary>
		private void lv_season_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lv_season.SelectedIndices.Count > 0)
			{
                ListViewItem item = lv_season.Items[lv_season.SelectedIndices[0]];
                ShowSeasonItemContent(item);			
			}
			btn_seasonacpt.Enabled = lv_season.SelectedIndices.Count > 0;
            btn_seasondel.Enabled = btn_seasonacpt.Enabled;
		}

        /// <summary>
        /// Copies the row's season into the name box, the start control and cb_week. cb_week gets
        /// the name through Text, so it is shown even when that name is not in the combo's item
        /// list.
        /// </summary>
        private void ShowSeasonItemContent(ListViewItem item)
        {
            if(item == null || item.Tag == null)
            {
                return;
            }
            SeasonProfile seasonprofile = (SeasonProfile) item.Tag;
            tb_seasonname.Text = seasonprofile.Name;
            ShowSeasonStart(seasonprofile);                
            cb_week.Text = seasonprofile.WeekProfileName;
        }

        /// <summary>
        /// Protected and virtual, so a derived form can change how a season start is put into the
        /// control.
        /// </summary>
        protected virtual void ShowSeasonStart(SeasonProfile seasonprofile)
        {
            // Only month and day come from the season. The year is filled with FFFF and the other
            // fields with FF, the same FF that CheckSeasonValid rejects as a month.
            CustomDateTime dt = new CustomDateTime("FFFF",
                                                   seasonprofile.StartTime.Month,
                                                   seasonprofile.StartTime.Dayofmonth,
                                                   "FF",
                                                   "FF",
                                                   "FF",
                                                   "FF");
            cdt_SeasonStart.CustomDateTime = dt;
        }

		private void btn_seasonnew_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                NewSeasonProfile();			
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

        /// <summary>
        /// Adds a season from the editors. Only an exactly empty name stops it, and the name is not
        /// trimmed here. CheckSeasonValid is not called, so an FF month or a week name typed into
        /// cb_week is accepted.
        /// </summary>
        protected void NewSeasonProfile()
        {
            if (tariffClass != null)
            {
                string name = tb_seasonname.Text;
                if (name == string.Empty)
                {
                    return;
                }

                // Converts the control's date type into the Melsazo type. The year is forced to
                // FFFF, and month, day, day of week, hour, minute and seconds are copied as they
                // are.
                CustomDateTime dt = cdt_SeasonStart.CustomDateTime;
                Melsazo.DLMS.CustomDateTime sstart = new Melsazo.DLMS.CustomDateTime("FFFF",
                                                                     dt.Month,
                                                                     dt.Dayofmonth,
                                                                     dt.Dayofweek,
                                                                     dt.Hour,
                                                                     dt.Minute,
                                                                     dt.Seconds);

                NewSeasonProfileItem(name, sstart);
            }
        }

        /// <summary>
        /// Adds the season to tariffClass first and then shows it as a new row. The week name is
        /// the trimmed text of cb_week. Unlike Modify, no duplicate name check is made here.
        /// </summary>
        protected void NewSeasonProfileItem(string seasonname, Melsazo.DLMS.CustomDateTime dt)
        {
            if (tariffClass != null)
            {
                SeasonProfile season = new SeasonProfile();
                season.Name = seasonname;
                season.StartTime = dt;
                season.WeekProfileName = cb_week.Text.Trim();
                tariffClass.AddSeasonProfile(season);

                ListViewItem item = new ListViewItem();
                item.Tag = season;
                lv_season.Items.Add(item);

                FillSeasonListItem(item);
            }
        }

		/// <summary>
		/// Applies the editors to the selected season only after CheckSeasonValid passes. The row's
		/// object is looked up in tariffClass by reference, and an index of -1 means it is not in
		/// the list, so nothing changes.
		/// </summary>
		private void btn_seasonacpt_Click(object sender, System.EventArgs e)
		{
		    if (lv_season.SelectedIndices.Count>0 && tariffClass != null && CheckSeasonValid())
            {
				ListViewItem item = lv_season.Items[lv_season.SelectedIndices[0]];
				if(item.Tag != null)
				{
					SeasonProfile seasonprofile =(SeasonProfile) item.Tag;
                    int index = tariffClass.IndexOfSeasonList(seasonprofile);
                    if (index != -1)
                    {
                        string seasonname = tb_seasonname.Text.Trim();
                        // tariffClass is given the item's index and the trimmed new name. When it
                        // reports the name as taken, the method returns before any field of the
                        // season is changed.
                        if (tariffClass.SeasonNameExist(index, seasonname))
                        {
                            DialogForm.Msg("Season Name is existed");
                            return;
                        }
                        // The fields change on the same object the row's Tag holds. SetSeasonItem
                        // then stores that object at its index, and the row is redrawn from it.
                        seasonprofile.Name = seasonname;
                        Melsazo.DLMS.CustomDateTime dt = GetSeasonStart();
                        seasonprofile.StartTime = dt;
                        seasonprofile.WeekProfileName = cb_week.Text.Trim();

                        tariffClass.SetSeasonItem(index, seasonprofile);
                        item.Tag = seasonprofile;
                        FillSeasonListItem(item);
                    }
				}
            }
        }

        /// <summary>
        /// Unlike NewSeasonProfile, which copies the time fields, this keeps only month and day and
        /// fills the rest with FFFF and FF.
        /// </summary>
        protected Melsazo.DLMS.CustomDateTime GetSeasonStart()
		{
            CustomDateTime seasonstart = cdt_SeasonStart.CustomDateTime;

            return new Melsazo.DLMS.CustomDateTime("FFFF",seasonstart.Month,
                                            seasonstart.Dayofmonth,
                                            "FF","FF","FF","FF");              
		}

        /// <summary>
        /// Checks run in this order, and the first failure shows a message and returns false. The
        /// order is: the trimmed name must not be empty, the month must not be FF, and cb_week must
        /// have a selected item. A week name that exists only as typed text leaves SelectedIndex at
        /// -1 and is rejected.
        /// </summary>
        protected bool CheckSeasonValid()
        {
            if (string.IsNullOrEmpty(tb_seasonname.Text.Trim()))
            {
                DialogForm.Msg("Season name must be filled!");
                tb_seasonname.Focus();
                return false;
            }
            if (cdt_SeasonStart.CustomDateTime.Month == "FF")
            {
                DialogForm.Msg("Season Start is invalid!");
                return false;
            }
            if (cb_week.SelectedIndex == -1)
            {
                DialogForm.Msg("Week name is invalid");
                cb_week.Focus();
                return false;
            }
            return true;
        }

		/// <summary>
		/// Deletes after a Yes answer. Unlike weeks and days, no check is made whether anything
		/// still uses the season. It is removed from tariffClass and from the list view. The
		/// handler does not read sender or e.
		/// </summary>
		private void btn_seasondel_Click(object sender, System.EventArgs e)
		{
			if(lv_season.SelectedIndices.Count >0 && tariffClass != null)
			{			
                if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                {
                    return;
                }
				ListViewItem item = lv_season.Items[lv_season.SelectedIndices[0]];
				if(item.Tag != null)
				{
                    SeasonProfile season = (SeasonProfile)item.Tag;
                    tariffClass.RemoveSeasonProfile(season);

					lv_season.Items.Remove(item);
				}
			}       
		}

		private void lv_season_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
				// The list view and a null e can be passed because the delete handler uses
				// neither.
				btn_seasondel_Click(sender,null);
			}
		}

		#endregion

		#region week   
		private void btn_readweek_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                ReadWeekProfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Asks tariffClass to fetch the week profiles. On success it rebuilds the week list and
        /// cb_week, so the season editor offers only the week names just read.
        /// </summary>
        private void ReadWeekProfile()
        {
            if (tariffClass != null)
            {
                if (tariffClass.GetWeekTariff(dlmsOper))
                {
                    ShowStatusText(Const.S_ReadWeekTarSucc);
                    FillWeekView(tariffClass);
                    RefreshWeekCombox(tariffClass.WeekList);
                }
                else
                {
                    ShowStatusText(Const.S_ReadWeekTarFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

		/// <summary>
		/// Binds the week name list to cb_week, the only combo that holds week names.
		/// </summary>
		private void RefreshWeekCombox(List<WeekProfile> list)
		{
			RefreshWeekCombox(cb_week, list);
		}

		/// <summary>
		/// Replaces the combo's items with the week names in list order. A null combo or list
		/// leaves the items as they were.
		/// </summary>
		private void RefreshWeekCombox(ComboBox cb, List<WeekProfile> list)
		{
			if (cb != null && list != null)
            {
                cb.Items.Clear();
                foreach (WeekProfile week in list)
                {
					cb.Items.Add(week.Name);
                }
            }
		}

       /// <summary>
       /// Clears and rebuilds the week list view. As with seasons, each row's Tag holds the
       /// WeekProfile object that later edits change.
       /// </summary>
       private void FillWeekView(TariffClass tariff)
        {
            lv_week.Items.Clear();
            if (tariff != null && tariff.WeekList != null)
            {
                foreach (WeekProfile week in tariff.WeekList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = week;
                    lv_week.Items.Add(item);
                    FillWeekListItem(item);
                }
            }
        }

        /// <summary>
        /// Writes the name and then the seven day IDs as decimal text from Monday to Sunday. This
        /// matches the column order, so a week using day ID 56 on Sunday shows 56 in the last
        /// column.
        /// </summary>
        private void FillWeekListItem(ListViewItem item)
        {
            if(item.Tag != null)
            {
                WeekProfile week =(WeekProfile) item.Tag;
                item.SubItems.Clear();
                item.Text = week.Name;
                item.SubItems.Add(week.Monday.ToString());
                item.SubItems.Add(week.Tuesday.ToString());
                item.SubItems.Add(week.Wednesday.ToString());
                item.SubItems.Add(week.Thursday.ToString());
                item.SubItems.Add(week.Friday.ToString());
                item.SubItems.Add(week.Saturday.ToString());
                item.SubItems.Add(week.Sunday.ToString());
			}
		}

		private void btn_setweek_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender, this);
            try
            {
                SetWeekProfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

		/// <summary>
		/// Hands tariffClass and dlmsOper to SetWeekTariff. As with seasons, only changes already
		/// applied to tariffClass are involved.
		/// </summary>
		private void SetWeekProfile()
		{
			if(tariffClass != null)
			{
				if(tariffClass.SetWeekTariff(dlmsOper, false))
				{
					ShowStatusText(Const.S_SetWeekSucc);
				}
				else
				{
					ShowStatusText(Const.S_SetWeekFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}        
		}

		/// <summary>
		/// 创建周期配置
		/// </summary>
		private void btn_weeknew_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                NewWeekPrfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Takes the trimmed week name, and only an empty result stops the add.
        /// </summary>
        protected void NewWeekPrfile()
        {
            if (tariffClass != null)
            {
                string name = tb_weekname.Text.Trim();
                if (name == string.Empty)
                {
                    return;
                }
                NewWeekProfileItem(name);
            }
        }

        /// <summary>
        /// Builds the week from the seven day combos, cb_w1 for Monday through cb_w7 for Sunday.
        /// CheckWeekValid is not called, so a blank or non-numeric combo stores 0xFF through
        /// GetComboxValue. The week is added to tariffClass before the row, and cb_week is
        /// refreshed so the new name can be chosen in the season editor.
        /// </summary>
        protected void NewWeekProfileItem(string weekname)
        {
            if (tariffClass != null)
            {
                WeekProfile week = new WeekProfile();
                week.Name = weekname;
                week.Monday = GetComboxValue(cb_w1);
                week.Tuesday = GetComboxValue(cb_w2);
                week.Wednesday = GetComboxValue(cb_w3);
                week.Thursday = GetComboxValue(cb_w4);
                week.Friday = GetComboxValue(cb_w5);
                week.Saturday = GetComboxValue(cb_w6);
                week.Sunday = GetComboxValue(cb_w7);

                tariffClass.AddWeekProfile(week);
                ListViewItem item = new ListViewItem();
                item.Tag = week;
                lv_week.Items.Add(item);
                FillWeekListItem(item);
                RefreshWeekCombox(tariffClass.WeekList);
            }
        }

        /// <summary>
        /// Parses the combo text as a decimal byte, so 7 gives 7. Empty text throws FormatException
        /// and 300 throws OverflowException. In both cases the message goes to the status bar
        /// without the error state, and 0xFF is returned.
        /// </summary>
        private byte GetComboxValue(ComboBox cb)
        {
            byte day = 0xFF;
            try
            {
                day = Convert.ToByte(cb.Text);
            }
            catch (System.Exception err)
            {
                ShowStatusText(err.Message);
            }
            return day;
        }

        private void lv_week_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
				// The delete button is passed as sender, because the delete handler casts sender
				// to Button.
				btn_weekdel_Click(btn_weekdel,null);
			}
		}

		/// <summary>
		/// Loads the first selected week into the editors. Modify and Delete are enabled only while
		/// a row is selected.
		/// </summary>
		private void lv_week_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lv_week.SelectedIndices.Count > 0)
			{
                ListViewItem item = lv_week.Items[lv_week.SelectedIndices[0]];
                ShowWeekItemContent(item);			
			}
			btn_weekacpt.Enabled = lv_week.SelectedIndices.Count > 0;
            btn_weekdel.Enabled = btn_weekacpt.Enabled;
		}

        /// <summary>
        /// Fills the name box and sets each day combo's Text to the stored day ID from Monday to
        /// Sunday. A row with no Tag is ignored.
        /// </summary>
        private void ShowWeekItemContent(ListViewItem item)
        {
            if (item == null || item.Tag == null)
            {
                return;
            }
            WeekProfile week = (WeekProfile)item.Tag;
            tb_weekname.Text = week.Name;
            cb_w1.Text = week.Monday.ToString();
            cb_w2.Text = week.Tuesday.ToString();
            cb_w3.Text = week.Wednesday.ToString();
            cb_w4.Text = week.Thursday.ToString();
            cb_w5.Text = week.Friday.ToString();
            cb_w6.Text = week.Saturday.ToString();
            cb_w7.Text = week.Sunday.ToString();
        }

		private void btn_weekacpt_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                ModifyWeekPrfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Applies the editors to the selected week only after every day combo passes
        /// CheckWeekValid. The week is found in tariffClass by reference, and -1 leaves everything
        /// unchanged.
        /// </summary>
        private void ModifyWeekPrfile()
        {
            if (lv_week.SelectedIndices.Count > 0 && tariffClass != null && CheckWeekValid())
            {
                ListViewItem item = lv_week.Items[lv_week.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    WeekProfile week = (WeekProfile)item.Tag;
                    string weekname = tb_weekname.Text.Trim();
                    int index = tariffClass.IndexOfWeekList(week);
                    if (index != -1)
                    {
                        // tariffClass gets the trimmed name and the week's index. When it reports
                        // the name in use, nothing is changed.
                        if (tariffClass.IsUseWeekName(weekname, index))
                        {
                            DialogForm.Msg("Week name is existed");
                            return;
                        }
                        week.Name = weekname;
                        week.Monday = GetComboxValue(cb_w1);
                        week.Tuesday = GetComboxValue(cb_w2);
                        week.Wednesday = GetComboxValue(cb_w3);
                        week.Thursday = GetComboxValue(cb_w4);
                        week.Friday = GetComboxValue(cb_w5);
                        week.Saturday = GetComboxValue(cb_w6);
                        week.Sunday = GetComboxValue(cb_w7);

                        // After storing the changed object, cb_week is refreshed because a rename
                        // changes the names a season can pick.
                        tariffClass.SetWeekItem(index, week);
                        item.Tag = week;
                        FillWeekListItem(item);
                        RefreshWeekCombox(tariffClass.WeekList);
                    }
                }
            }
        }

        /// <summary>
        /// Checks Monday to Sunday in order. The first combo with no selected item gets a message
        /// and the focus, and false is returned.
        /// </summary>
        protected bool CheckWeekValid()
        {
            if (cb_w1.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Monday is invalid!");
                cb_w1.Focus();
                return false;
            }
            if (cb_w2.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Tuesday is invalid!");
                cb_w2.Focus();
                return false;
            }
            if (cb_w3.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Wednesday is invalid!");
                cb_w3.Focus();
                return false;
            }
            if (cb_w4.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Thursday is invalid!");
                cb_w4.Focus();
                return false;
            }
            if (cb_w5.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Friday is invalid!");
                cb_w5.Focus();
                return false;
            }
            if (cb_w6.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Saturday is invalid!");
                cb_w6.Focus();
                return false;
            }
            if (cb_w7.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Sunday is invalid!");
                cb_w7.Focus();
                return false;
            }
            return true;
        }

		private void btn_weekdel_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                DelWeekPrfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Asks for confirmation before any check. A week whose name a season still uses is kept
        /// with a message. Otherwise it is removed from tariffClass and the view, and cb_week is
        /// refreshed.
        /// </summary>
        private void DelWeekPrfile()
        {
            if (lv_week.SelectedIndices.Count > 0 && tariffClass != null)
            {
                if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                {
                    return;
                }
                ListViewItem item = lv_week.Items[lv_week.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    WeekProfile week = (WeekProfile)item.Tag;
                    if (tariffClass.SeasonUseWeekName(week.Name))
                    {
                        DialogForm.Msg("Week has been used!");
                        return;
                    }
                    tariffClass.RemoveWeekProfile(week);

                    lv_week.Items.Remove(item);
                    RefreshWeekCombox(tariffClass.WeekList);
                }
            }
        }

		#endregion

		#region day profile   
		private void btn_readday_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadDayProfile(); 
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Asks tariffClass to fetch the day profiles. On success it rebuilds the day list and
        /// refills all seven day combos with the IDs that were read.
        /// </summary>
        private void ReadDayProfile()
        {
            if (tariffClass != null && dlmsOper != null)
            {
                if (tariffClass.GetDayTariff(dlmsOper))
                {
                    ShowStatusText(Const.S_ReadDayTarSucc);
                    FillDayView(tariffClass);
                    RefreshDayIDCombox(tariffClass.DayList);
                }
                else
                {
                    ShowStatusText(Const.S_ReadDayTarFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
		
        /// <summary>
        /// Clears and rebuilds the day list. Each row's Tag holds the DayProfile object.
        /// </summary>
        private void FillDayView(TariffClass tariff)
        {
            lv_daytariff.Items.Clear();
            if (tariff != null && tariff.DayList != null)
            {
                foreach (DayProfile dayprofile in tariff.DayList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = dayprofile;
                    lv_daytariff.Items.Add(item);
                    FillListItem(item);
                }
            }
        }

		/// <summary>
		/// Sets the row text to the day ID and appends one sub-item per schedule action. A null
		/// schedule leaves only the ID.
		/// </summary>
		private void FillListItem(ListViewItem item)
		{
			if(item != null)
			{
				if(item.Tag != null)
				{
                    DayProfile dayprofile =(DayProfile) item.Tag;
                    item.SubItems.Clear();
                    item.Text = dayprofile.Id.ToString();
                    if (dayprofile.Schedule != null)
                    {
                        // The counter starts at 1 and reads entry i - 1, so a schedule of three
                        // actions fills sub-items from entries 0, 1 and 2.
                        for (int i = 1; i <= dayprofile.Schedule.Count; i++)
                        {
                            DayProfileAction dayaction = dayprofile.Schedule[i - 1];

                            item.SubItems.Add(GetDayTariffActionString(dayaction));						
                        }
                    }
				}
			}
		}

		/// <summary>
		/// Formats an action as hour:minute followed by the script name converted by
		/// Common.Common.Hex2OBISCode and the selector in parentheses. Hour 8, minute 30 and
		/// selector 1 give 8:30[name(1)], where name is that converted text.
		/// </summary>
		protected string GetDayTariffActionString(DayProfileAction action)
		{
			return action.StartTime.Hour + ":" + 
                   action.StartTime.Minute + "[" + 
                   Common.Common.Hex2OBISCode(action.scriptName) + 
                   "(" + action.scriptSelector.ToString() + ")]";
		}
		
		/// <summary>
		/// Gives all seven week day combos the same list of day IDs.
		/// </summary>
		private void RefreshDayIDCombox(List<DayProfile> daylist)
		{
			RefreshDayIDCombox(daylist, cb_w1);
			RefreshDayIDCombox(daylist, cb_w2);
			RefreshDayIDCombox(daylist, cb_w3);
			RefreshDayIDCombox(daylist, cb_w4);
			RefreshDayIDCombox(daylist, cb_w5);
			RefreshDayIDCombox(daylist, cb_w6);
			RefreshDayIDCombox(daylist, cb_w7);
		}

		/// <summary>
		/// IDs are added as decimal strings, which GetComboxValue later parses back into bytes. For
		/// example, ID 56 becomes the item 56 and is stored again as 56.
		/// </summary>
		private void RefreshDayIDCombox(List<DayProfile> daylist, ComboBox cb)
		{
			if (cb != null && daylist != null)
            {
                cb.Items.Clear();
                foreach (DayProfile day in daylist)
                {
                    cb.Items.Add(day.Id.ToString());
                }
            }
		}

		private void btn_setday_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender, this);
            try
            {
                SetDayProfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

        /// <summary>
        /// Hands tariffClass and dlmsOper to SetDayTariff. The result decides between the success
        /// and failure status messages.
        /// </summary>
        private void SetDayProfile()
        {
            if (tariffClass != null && dlmsOper != null)
            {
                if (tariffClass.SetDayTariff(dlmsOper, false))
                {
                    ShowStatusText(Const.S_SetDayTarSucc);
                }
                else
                {
                    ShowStatusText(Const.S_SetDayTarFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

		private void btn_daynew_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                NewDayProfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

        /// <summary>
        /// Reserves a free day ID from tariffClass, where 0xff means none is left. The empty row
        /// and the new profile are added before the dialog opens, so the dialog's day list already
        /// contains the new profile.
        /// </summary>
        private void NewDayProfile()
        {
            if (tariffClass != null)
            {
                byte dayid = tariffClass.GetDayID();
                if (dayid == 0xff)
                {
                    DialogForm.Msg("No Day ID can be used!");
                    return;
                }

                ListViewItem item = new ListViewItem();
                lv_daytariff.Items.Add(item);

                DayProfile dayprofile = new DayProfile();
                dayprofile.Id = dayid;
                tariffClass.AddDayProfile(dayprofile);

                ShowDayTariffDialog(tariffClass, item, dayprofile, true);
            }
        }

		/// <summary>
		/// Opens the day tariff dialog with the whole day list and one profile. On OK the row takes
		/// the dialog's profile and is redrawn, and the day combos are refreshed. On cancel a new
		/// profile is removed from tariffClass together with its row, so no empty profile remains.
		/// A cancelled modify keeps the profile.
		/// </summary>
		private void ShowDayTariffDialog(TariffClass tariff, ListViewItem item, 
                                         DayProfile dayprofile, bool IsNew)
		{
			if(tariff != null)
			{
                DayTariffForm f = new ClassTemplate.Jade.JadeDayTariffForm(tariff.DayList, dayprofile);
				if(f != null)
				{
					if(f.ShowDialog() == DialogResult.OK)
					{
                        item.Tag = f.dayprofile;
						FillListItem(item);
						RefreshDayIDCombox(tariff.DayList);
                    }
					else
					{
                        if (IsNew)
                        {
                            tariff.RemoveDayProfile(dayprofile);
                            lv_daytariff.Items.Remove(item);
                        }
                    }
				}
			}
		}

		private void btn_dayacpt_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender, this);
            try
            {
                ModifyDayProfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

        /// <summary>
        /// Reopens the dialog for the selected day with IsNew false, so cancelling keeps it. The
        /// wait cursor is reset in finally, and exceptions are reported here.
        /// </summary>
        private void ModifyDayProfile()
        {
            if (tariffClass != null && lv_daytariff.SelectedIndices.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    ListViewItem item = lv_daytariff.Items[lv_daytariff.SelectedIndices[0]];
                    DayProfile dayprofile = (DayProfile)item.Tag;
                    ShowDayTariffDialog(tariffClass, item, dayprofile, false);
                }
                catch (System.Exception err)
                {
                    ShowStatusText(err.Message, en_state.en_error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

		private void btn_daydel_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                DelDayProfile();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

        /// <summary>
        /// After confirmation, a day ID that is still used is kept with a message. Otherwise it is
        /// removed from tariffClass and the view, and the day combos are refreshed so weeks can no
        /// longer pick it.
        /// </summary>
        private void DelDayProfile()
        {
            if (tariffClass != null && lv_daytariff.SelectedIndices.Count > 0)
            {
                if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                {
                    return;
                }
                ListViewItem item = lv_daytariff.Items[lv_daytariff.SelectedIndices[0]];
                DayProfile dayprofile = (DayProfile)item.Tag;
                if (tariffClass.IsUseDayID(dayprofile))
                {
                    DialogForm.Msg("The Day ID has been used!");
                    return;
                }
                tariffClass.RemoveDayProfile(dayprofile);

                lv_daytariff.Items.Remove(item);
                RefreshDayIDCombox(tariffClass.DayList);
            }           
        }

        private void lv_daytariff_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
				// The delete button is passed as sender, because the delete handler casts sender
				// to Button.
				btn_daydel_Click(btn_daydel,null);
			}
		}

		/// <summary>
		/// Only enables Modify and Delete. Days are edited through the dialog, so nothing is loaded
		/// into editors here.
		/// </summary>
		private void lv_daytariff_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btn_dayacpt.Enabled = lv_daytariff.SelectedIndices.Count >0;
            btn_daydel.Enabled = btn_dayacpt.Enabled;
		}
		#endregion

		#region Script Table management
		/// <summary>
		/// 添加新的Script Identifier
		/// </summary>
		private void tsmi_NewScriptIdentifier_Click(object sender, System.EventArgs e)
		{
			NewScriptIdentifier();			
		}

		/// <summary>
		/// A new script description is kept only when the identifier dialog returns OK. It becomes
		/// a root node with no actions yet, and NewAction creates its action list when the first
		/// action is added.
		/// </summary>
		private void NewScriptIdentifier()
		{
			ScriptDescription script = new ScriptDescription();
			ScriptIdentifierForm dlg = new ScriptIdentifierForm();
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				script.ScriptId = dlg.iScriptIndentifier;

				TreeNode scriptNode = new TreeNode();
				scriptNode.Tag = script;

				tv_Output.Nodes.Add(scriptNode);
				RefreshTreeNode(scriptNode);
			}
		}

		/// <summary>
		/// The tree has three levels. Root nodes hold a ScriptDescription, their children hold an
		/// ActionSpecification, and the leaves under those carry no Tag. Nodes with other Tags or
		/// no Tag are left alone.
		/// </summary>
		private void RefreshTreeNode(TreeNode Node)
		{
			if(Node != null)
			{
				if(Node.Tag != null)
				{
					if(Node.Tag is ScriptDescription)
					{
						ScriptDescription  script = (ScriptDescription) Node.Tag;
						Node.Text = "Script Identifier:" + script.ScriptId.ToString();
					}
					else if(Node.Tag is ActionSpecification)
					{
						ActionSpecification actionspecification = (ActionSpecification) Node.Tag;
						FillActionSpecificationNodes(Node, actionspecification);
					}
					// Every refresh expands the whole tree and selects the refreshed node, so menu
					// commands that follow act on it.
					tv_Output.ExpandAll();
					tv_Output.SelectedNode  = Node;
				}
			}
		}

		/// <summary>
		/// Rebuilds the five display leaves of an action: service, class, logical name, index and
		/// parameter. They use image index imgValue, which is the value.bmp key in the designer's
		/// image list, and they carry no Tag, so the menu treats them as level 2 nodes.
		/// </summary>
		protected void FillActionSpecificationNodes(TreeNode Node, ActionSpecification ActionSpecification)
		{
			if(Node != null)
			{
				Node.Nodes.Clear();
                TreeNode ns = new TreeNode("Service Id:" + ActionSpecification.ServiceId.ToString());
				ns.ImageIndex = ns.SelectedImageIndex = imgValue;
				Node.Nodes.Add(ns);

                TreeNode nc = new TreeNode("Class Id:" + ActionSpecification.ClassId.ToString());
				nc.ImageIndex = nc.SelectedImageIndex = imgValue;
				Node.Nodes.Add(nc);

                TreeNode no = new TreeNode("Logical Name:" + Common.Common.Hex2OBISCode(ActionSpecification.Obis));
				no.ImageIndex = no.SelectedImageIndex = imgValue;
				Node.Nodes.Add(no);

                TreeNode ni = new TreeNode("Index:" + ActionSpecification.Index.ToString());
				ni.ImageIndex = ni.SelectedImageIndex = imgValue;
				Node.Nodes.Add(ni);

				TreeNode np = null;
                // For CGI meters, a parameter of an action with service ID 1 is shown through
                // Global.OctetStringToString. Every other case shows the stored text as it is.
                if (Global.metertype == EN_MeterType.Mt_CGI)
                {
                    if (ActionSpecification.ServiceId == 1)
                    {
                        np = new TreeNode("Parameter:" + Global.OctetStringToString(ActionSpecification.Parameter));
                    }
                    else
                    {
                        np = new TreeNode("Parameter:" + ActionSpecification.Parameter);
                    }
                }
                else
                {
                    np = new TreeNode("Parameter:" + ActionSpecification.Parameter);
                }
				np.ImageIndex = np.SelectedImageIndex = imgValue;
				Node.Nodes.Add(np);
			}
		}

		/// <summary>
		/// 修改Script Identifier
		/// </summary>
		private void tsmi_EditScriptIdentifier_Click(object sender, System.EventArgs e)
		{
			EditScriptIdentifier();
		}

		/// <summary>
		/// Changes the ScriptId of the selected root node's script in place when the dialog returns
		/// OK, and then redraws the node's text.
		/// </summary>
		private void EditScriptIdentifier()
		{
			TreeNode Node = tv_Output.SelectedNode;
			if(Node != null)
			{
				if(Node.Tag != null && Node.Tag is ScriptDescription)
				{
					ScriptDescription script = (ScriptDescription) Node.Tag;
					ScriptIdentifierForm dlg = new ScriptIdentifierForm();

					dlg.iScriptIndentifier = script.ScriptId;
					if(dlg.ShowDialog() == DialogResult.OK)
					{
						script.ScriptId = dlg.iScriptIndentifier;
						Node.Tag = script;
						RefreshTreeNode(Node);
					}
				}
			}
		}

		/// <summary>
		/// 删除Script Identifier
		/// </summary>
		private void tsmi_DelScriptIdentifier_Click(object sender, System.EventArgs e)
		{
			// Nothing is removed unless the warning is answered Yes.
			if(Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
			{
				DelScriptIdentifier();
			}
		}

		/// <summary>
		/// Only a root script node is removed, and its action nodes go with it. The next write then
		/// leaves that script out, because FillScriptTable collects root nodes only.
		/// </summary>
		private void DelScriptIdentifier()
		{
			TreeNode Node = tv_Output.SelectedNode;
			if(Node != null)
			{
				if(Node.Tag != null && Node.Tag is ScriptDescription)
				{
					Node.Remove();  
				}
			}
		}

		/// <summary>
		/// Works only on levels 0 and 1. On an action node it inserts a new action before that
		/// node. On a script node it appends one. Nodes built by this form hold an
		/// ActionSpecification at level 1, so only one branch runs.
		/// </summary>
		private void tsmi_NewAction_Click(object sender, System.EventArgs e)
		{
			TreeNode node = tv_Output.SelectedNode;
			if(node != null && node.Level < 2)
			{
				if(node.Level == 1)
				{
					NewActionII(node);				
				}
				
				if(node.Tag != null && node.Tag is ScriptDescription)
				{
					NewAction(node);
				}
			}
		}

		/// <summary>
		/// Asks for a new action and inserts it into the parent script's list and into the tree at
		/// the selected action's position. The selected action and those after it move down by one.
		/// </summary>
		private void NewActionII(TreeNode Node)
		{
			if(Node != null)
			{
				if(Node.Tag is ActionSpecification)
				{
					TreeNode parentNode = Node.Parent;
					if(parentNode != null)
					{
						ScriptDescription script = (ScriptDescription)parentNode.Tag;
						ActionSpecification actionspecification = (ActionSpecification)Node.Tag;
				
						ActionSpecification actionsp = new ActionSpecification();
						ActionSpecificationForm df = GetActionSpecificationForm();
						df.actionSpecification = actionsp;
						df.bEdit = false;

						if(df.ShowDialog() == DialogResult.OK)
						{
							actionsp = df.actionSpecification;

							if(script.ActionSpecifications == null)
							{
								script.ActionSpecifications = new List<ActionSpecification>();
							}
							// IndexOf finds the selected action by reference, so the new action
							// lands directly ahead of it in the list sent to the meter.
							script.ActionSpecifications.Insert(script.ActionSpecifications.IndexOf(actionspecification), actionsp);
							parentNode.Tag = script;

                            // The label uses the selected node's position, so selecting the third
                            // action (Index 2) gives the new node the label Action 3. The other
                            // nodes keep their labels.
                            TreeNode anode = new TreeNode(GetActionName(Node.Index + 1));
							anode.Tag = actionsp; 
							parentNode.Nodes.Insert(Node.Index, anode);
							RefreshTreeNode(anode);
						}
					}
				}
			}
		}

        /// <summary>
        /// Counts 1 to 8 use the table. Any other count gives Action followed by the number with no
        /// space, so 9 gives Action9 and 0 gives Action0.
        /// </summary>
        private string GetActionName(int actionCount)
        {
            string[] actionnames = new string[]{"Action 1", "Action 2", "Action 3",
                                                "Action 4", "Action 5", "Action 6",
                                                "Action 7", "Action 8"};
            if (actionCount - 1 < actionnames.Length && actionCount > 0)
            {
                return actionnames[actionCount - 1];
            }
            else
            {
                return "Action" + actionCount.ToString();
            }

        }

		/// <summary>
		/// Appends a new action to the selected script when the dialog returns OK. The list is
		/// created first if it is null.
		/// </summary>
		private void NewAction(TreeNode Node)
		{
			if(Node != null)
			{
				if(Node.Tag is ScriptDescription)
				{
					ScriptDescription script = (ScriptDescription)Node.Tag;
				
					ActionSpecification actionsp = new ActionSpecification();
					ActionSpecificationForm df = GetActionSpecificationForm();
					df.actionSpecification = actionsp;
					df.bEdit = false;

					if(df.ShowDialog() == DialogResult.OK)
					{
						actionsp = df.actionSpecification;

						if(script.ActionSpecifications == null)
						{
							script.ActionSpecifications = new List<ActionSpecification>();
						}
						script.ActionSpecifications.Add(actionsp);
						Node.Tag = script;

                        // The label comes from the count after the add, so a script that already
                        // had 8 actions labels its ninth Action9.
                        TreeNode anode = new TreeNode(GetActionName(script.ActionSpecifications.Count));
						anode.Tag = actionsp; 

						Node.Nodes.Add(anode);
						RefreshTreeNode(anode);
					}
				}
			}
		}

		/// <summary>
		/// The only place that chooses the action dialog type, used by the new, insert and edit
		/// paths.
		/// </summary>
		protected ActionSpecificationForm GetActionSpecificationForm()
		{
            return new ClassTemplate.Jade.ActionSpecificationExForm();           
		}

		private void btn_WriteScriptTable_Click(object sender, System.EventArgs e)
		{
			Global.Start((Button)sender,this);
			try
			{
				SetScriptTable();			
			}
			catch(Exception err)
			{
				ShowStatusText(err.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender,this);
			}
		}

		/// <summary>
		/// FillScriptTable must run first. It makes the tree's root nodes the source of Scripts, so
		/// scripts removed or added in the tree are reflected in the write.
		/// </summary>
		private void SetScriptTable()
		{
			if(scriptTableClass != null)
			{
				FillScriptTable();
				if(scriptTableClass.SetScript(dlmsOper))
				{
					ShowStatusText(Const.S_Write + "script table " + Const.S_Succ);
				}
				else
				{
					ShowStatusText(Const.S_Write + "script table " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
            }
        }

        /// <summary>
        /// Collects the ScriptDescription of every root node in tree order into a new list and
        /// replaces Scripts with it. Action lists are taken from the script objects, which the
        /// action handlers keep in step with the tree.
        /// </summary>
        private void FillScriptTable()
        {
            if (scriptTableClass != null)
            {
                List<ScriptDescription> list = new List<ScriptDescription>();
                foreach (TreeNode scriptnode in tv_Output.Nodes)
                {
                    if (scriptnode.Tag != null && (scriptnode.Tag is ScriptDescription))
                    {
                        list.Add((ScriptDescription)scriptnode.Tag);
                    }
                }
                scriptTableClass.Scripts = list;
            }
        }
		#endregion

		private void btn_WriteActivatePassiveValueTime_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                SetActivePassiveTariffTime();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
		}

        /// <summary>
        /// Copies the control into the calendar first and then writes it. It returns true only when
        /// the write succeeds. The click handler ignores the result.
        /// </summary>
        protected bool SetActivePassiveTariffTime()
        {
            if (activeCalendar != null)
            {
                FillActivatePassiveTime();
                if (activeCalendar.SetActivePassiveTariffTime(dlmsOper, false))
                {
                    ShowStatusText(Const.S_SetActPassiveSucc,en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_SetActPassiveFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the activation time from the Calendar group's control. Only year, month, day,
        /// hour and minute are copied.
        /// </summary>
        protected void FillActivatePassiveTime()
        {
            if (activeCalendar != null)
            {
                // Starting values stay in the fields that are not copied. The day of week stays FF
                // and the seconds stay 0, so a control set to 12:30 produces 12:30 with seconds 0
                // whatever the control holds.
                Melsazo.DLMS.CustomDateTime dt = new Melsazo.DLMS.CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");

                CustomDateTime customdt = cdt_ActivatePassiveValueTime.CustomDateTime;
                dt.Year = customdt.Year;
                dt.Month = customdt.Month;
                dt.Dayofmonth = customdt.Dayofmonth;
                dt.Hour = customdt.Hour;
                dt.Minute = customdt.Minute;

                activeCalendar.ActivatePassiveTime = dt;
            }
        }

		private void btn_WriteActivatePassiveValueTimeTI_Click(object sender, System.EventArgs e)
		{
            Global.Start((Button)sender, this);
            try
            {
                WriteActivatePassiveValueTimeTI();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Copies the Tariff Information control into tariffInfoDataClass and writes it. The status
        /// text names the field through the group's label text.
        /// </summary>
        private bool WriteActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                FillActivatePassiveValueTimeTI();
                if (tariffInfoDataClass.SetActivatePassiveValueTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Write + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Write + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the calendar copy, this takes all seven fields from the control, including day of
        /// week and seconds.
        /// </summary>
        private void FillActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                CustomDateTime dt = cdt_ActivatePassiveValueTimeTI.CustomDateTime;
                tariffInfoDataClass.ActivatePassiveValueTime = new Melsazo.DLMS.CustomDateTime(dt.Year,
                                                                              dt.Month,
                                                                              dt.Dayofmonth,
                                                                              dt.Dayofweek,
                                                                              dt.Hour,
                                                                              dt.Minute,
                                                                              dt.Seconds);
            }
        }

		/// <summary>
		/// Enables menu items by the selected node's level. Script edit and delete need a root
		/// node, a new action needs level 0 or 1, and action edit and delete need level 1. New
		/// Script Identifier is never disabled here.
		/// </summary>
		private void cms_ScriptTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		    TreeNode node = tv_Output.SelectedNode;

			tsmi_EditScriptIdentifier.Enabled = node != null && node.Level == 0;
            tsmi_DelScriptIdentifier.Enabled = tsmi_EditScriptIdentifier.Enabled;

			tsmi_NewAction.Enabled = node != null && (node.Level == 0 || node.Level == 1);
			
			tsmi_EditAction.Enabled = node != null && node.Level == 1;
            tsmi_DelAction.Enabled = tsmi_EditAction.Enabled;
		}

        /// <summary>
        /// Reads the script table into scriptTableClass through ReadDisconnectorScript. On success
        /// the tree is rebuilt from the read Scripts, and any unsent tree edits are replaced.
        /// </summary>
        public void ReadScriptTable()
        {	
            if (scriptTableClass != null && dlmsOper != null)
            {
                if (scriptTableClass.ReadDisconnectorScript(dlmsOper))
                {
                    ShowScriptTable();
                    ShowStatusText(Const.S_Read + "script table " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "script table " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }    
        }

        /// <summary>
        /// Clears the tree and adds one root node per script and one child per action, labelled by
        /// position from Action 1. RefreshTreeNode fills each node's text and leaves.
        /// </summary>
        private void ShowScriptTable()
        {
            tv_Output.Nodes.Clear();
            if (scriptTableClass != null && scriptTableClass.Scripts != null)
            {
                foreach (Melsazo.DLMS.ScriptDescription script in scriptTableClass.Scripts)
                {
                    TreeNode sNode = new TreeNode("Script Identifier:" + script.ScriptId.ToString());
                    sNode.Tag = script;
                    tv_Output.Nodes.Add(sNode);
                    RefreshTreeNode(sNode);
                    if (script.ActionSpecifications != null)
                    {
                        for (int i = 0; i < script.ActionSpecifications.Count; i++)
                        {
                            Melsazo.DLMS.ActionSpecification as0 = script.ActionSpecifications[i];
                            TreeNode aNode = new TreeNode(GetActionName(i + 1));
                            aNode.Tag = as0;
                            sNode.Nodes.Add(aNode);
                            RefreshTreeNode(aNode);
                        }
                    }
                }
            }
        }
        
        private void SetTariffRateSwitchingConfigurationForm_Load(object sender, System.EventArgs e)
		{
            // Picks the first logical device and the fourth client entry of the base form's
            // combos. Those combos must hold at least one and four items, or setting the index
            // throws.
            cb_LogicalDevice.SelectedIndex = 0;
            cb_Client.SelectedIndex = 3;
            // Runs with tariffClass, which stays null if the device or its calendar was null.
            // FillTariffView then only clears the views.
            FillTariffView(tariffClass);

            // InitScriptTable replaces Scripts with the default script before ShowScriptTable
            // draws it, so the tree starts with that default until a read replaces it.
            InitScriptTable();
            ShowScriptTable();
		}

        /// <summary>
        /// Builds the default script table: one script with ID 0 holding eight actions, seven from
        /// the loop and one added after it. Eight matches the eight fixed labels of GetActionName.
        /// </summary>
        private void InitScriptTable()
        {
            if (scriptTableClass != null)
            {
                List<ScriptDescription> list = new List<ScriptDescription>();

                ScriptDescription script;
                script = new ScriptDescription();
                script.ScriptId = 0;

                List<ActionSpecification> ListAction = new List<ActionSpecification>();
                // The counter runs from 1 to 7, so the logical names are built from 0.0.14.0.1.255
                // up to 0.0.14.0.7.255. Apart from that name, the seven actions share the same
                // service, class, index and parameter.
                for (int i = 1; i < 8; i++)
                {
                    ActionSpecification action;
                    action = new ActionSpecification();
                    action.ServiceId = 1;
                    action.ClassId = 6;
                    action.Index = 4;
                    action.Parameter = "02";
                    // CGI meters get a different parameter text for these seven actions.
                    if (Global.metertype == EN_MeterType.Mt_CGI)
                    {
                        action.Parameter = "3032";
                    }
                    action.ParameterType = Melsazo.DLMS.RegisterType.Integer;
                    action.Obis = Common.Common.OBISCode2Hex("0.0.14.0." + i.ToString() + ".255");
                    ListAction.Add(action);
                }

                // The eighth action uses its own service, class, index, parameter and logical
                // name.
                ActionSpecification activitycode;
                activitycode = new ActionSpecification();
                activitycode.ServiceId = 2;
                activitycode.ClassId = 70;
                activitycode.Index = 2;
                activitycode.Parameter = "00";
                activitycode.ParameterType = Melsazo.DLMS.RegisterType.Integer;
                activitycode.Obis = Common.Common.OBISCode2Hex("0.1.96.3.10.255");
                ListAction.Add(activitycode);

                script.ActionSpecifications = ListAction;
                list.Add(script);

                // Replaces whatever Scripts held, including a script table read earlier.
                scriptTableClass.Scripts = list;

            }

        }

        /// <summary>
        /// Rebuilds the day, week and season views from one tariff. The combos are refilled only
        /// for a non-null tariff, and otherwise they keep their items.
        /// </summary>
        protected void FillTariffView(TariffClass tariff)
        {
            FillDayView(tariff);
            FillWeekView(tariff);
            FillSeasonView(tariff);

            if (tariff != null)
            {
                RefreshDayIDCombox(tariff.DayList);
                RefreshWeekCombox(tariff.WeekList);
            }
        }

        private void tsmi_EditAction_Click(object sender, System.EventArgs e)
        {
            TreeNode NodeAction = tv_Output.SelectedNode;
            if (NodeAction != null && NodeAction.Tag != null && NodeAction.Tag is ActionSpecification)
            {
                EditAction(NodeAction);
            }
        }

        /// <summary>
        /// Edits the action in its dialog with bEdit set. On OK the script's action list is rebuilt
        /// from its child nodes' Tags in tree order, so the list matches the tree even if the
        /// dialog returned a new object.
        /// </summary>
        private void EditAction(TreeNode Node)
        {
            if (Node != null)
            {
                if (Node.Tag != null && Node.Tag is ActionSpecification)
                {
                    ActionSpecification action = (ActionSpecification)Node.Tag;
                    TreeNode NodeScriptTable = Node.Parent;
                    if (NodeScriptTable != null && NodeScriptTable.Tag != null && NodeScriptTable.Tag is ScriptDescription)
                    {
                        ScriptDescription script = (ScriptDescription)NodeScriptTable.Tag;
                        ActionSpecificationForm df = GetActionSpecificationForm();
                        df.actionSpecification = action;
                        df.bEdit = true;
                        if (df.ShowDialog() == DialogResult.OK)
                        {
                            action = df.actionSpecification;
                            Node.Tag = action;

                            List<ActionSpecification> listnew = new List<ActionSpecification>();
                            foreach (TreeNode anode in NodeScriptTable.Nodes)
                            {
                                if (anode != null && anode.Tag is ActionSpecification)
                                {
                                    listnew.Add((ActionSpecification)anode.Tag);
                                }
                            }
                            script.ActionSpecifications = listnew;
                            NodeScriptTable.Tag = script;

                            RefreshTreeNode(Node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a Yes answer, removes the selected action from its script's list by reference and
        /// removes its node. The labels of the remaining nodes stay as they were.
        /// </summary>
        private void tsmi_DelAction_Click(object sender, System.EventArgs e)
        {
            if (Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
            {
                TreeNode NodeAction = tv_Output.SelectedNode;
                if (NodeAction != null && NodeAction.Tag != null && NodeAction.Tag is ActionSpecification)
                {
                    ActionSpecification action = (ActionSpecification)NodeAction.Tag;
                    TreeNode NodeScriptTable = NodeAction.Parent;
                    if (NodeScriptTable != null && NodeScriptTable.Tag != null && NodeScriptTable.Tag is ScriptDescription)
                    {
                        ScriptDescription script = (ScriptDescription)NodeScriptTable.Tag;
                        script.ActionSpecifications.Remove(action);
                        NodeAction.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Wired to btn_ReadScriptTable's Click, and it follows the common Start, read, End
        /// pattern.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadScriptTable();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        private void btn_ReadActivatePassiveValueTime_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadActivePassiveTariffTime();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Reads the calendar activation time over dlmsOper and shows it in the Calendar group only
        /// on success. It returns true on success, and the click handler ignores the result.
        /// </summary>
        private bool ReadActivePassiveTariffTime()
        {
            if (activeCalendar != null)
            {
                if (activeCalendar.ReadActivePassiveTariffTime(dlmsOper))
                {
                    ShowActivatePassiveTime();
                    ShowStatusText(Const.S_ReadActPassiveSucc,en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_ReadActPassiveFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

		/// <summary>
        /// 显示激活被动倍率组时间
		/// </summary>
        private void ShowActivatePassiveTime()
        {
            // Copies all seven fields of the calendar's activation time into the control's own
            // date type.
            if (activeCalendar != null)
            {
                Melsazo.DLMS.CustomDateTime apt = activeCalendar.ActivatePassiveTime;

                CustomDateTime dt = new CustomDateTime(apt.Year, apt.Month, apt.Dayofmonth, apt.Dayofweek, apt.Hour, apt.Minute, apt.Seconds);
                cdt_ActivatePassiveValueTime.CustomDateTime = dt;
            }
        }

        private void btn_ReadActivatePassiveValueTimeTI_Click(object sender, System.EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadActivatePassiveValueTimeTI();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }						
        }

        /// <summary>
        /// Reads the Tariff Information activation time and shows it only on success. The status
        /// text names the field through the group's label text.
        /// </summary>
        private bool ReadActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                if (tariffInfoDataClass.ReadActivatePassiveValueTime(dlmsOper))
                {
                    ShowActivatePassiveValueTimeTI();
                    ShowStatusText(Const.S_Read + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies all seven fields of the read time into the Tariff Information control.
        /// </summary>
        private void ShowActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                Melsazo.DLMS.CustomDateTime apt = tariffInfoDataClass.ActivatePassiveValueTime;
                CustomDateTime dt = new CustomDateTime(apt.Year, apt.Month, apt.Dayofmonth, apt.Dayofweek, apt.Hour, apt.Minute, apt.Seconds);
                cdt_ActivatePassiveValueTimeTI.CustomDateTime = dt;
            }
        }
		#region 资源释放
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called from Dispose, not from a finalizer;
			// the base form is always disposed afterwards.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "W01",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "W02",
            "1",
            "1",
            "1",
            "1",
            "1",
            "2",
            "56"}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "W03",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"}, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "08:00 T1 M1",
            "09:00 T1 M3",
            "M1",
            "X"}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {
            "3",
            "10:00",
            "T2",
            "M2",
            "",
            "X"}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {
            "4",
            "11:30",
            "T3",
            "M3",
            "X"}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
            "5",
            "13:00",
            "T4",
            "M4",
            "",
            "X"}, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
            "6",
            "06:00",
            "T1",
            "M1",
            "",
            "X"}, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
            "7",
            "08:00",
            "T2",
            "M2",
            "X"}, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
            "56",
            "04:00",
            "T1",
            "M2"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetTariffRateSwitchingConfigurationForm));
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lv_season = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.gb_seasontype = new System.Windows.Forms.GroupBox();
            this.cdt_SeasonStart = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.btn_readseason = new System.Windows.Forms.Button();
            this.btn_setseason = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cb_week = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_seasondel = new System.Windows.Forms.Button();
            this.btn_seasonnew = new System.Windows.Forms.Button();
            this.btn_seasonacpt = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_seasonname = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lv_week = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.gb_weektype = new System.Windows.Forms.GroupBox();
            this.btn_readweek = new System.Windows.Forms.Button();
            this.btn_setweek = new System.Windows.Forms.Button();
            this.btn_weekdel = new System.Windows.Forms.Button();
            this.btn_weeknew = new System.Windows.Forms.Button();
            this.btn_weekacpt = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_w7 = new System.Windows.Forms.ComboBox();
            this.cb_w6 = new System.Windows.Forms.ComboBox();
            this.cb_w5 = new System.Windows.Forms.ComboBox();
            this.cb_w4 = new System.Windows.Forms.ComboBox();
            this.cb_w3 = new System.Windows.Forms.ComboBox();
            this.cb_w2 = new System.Windows.Forms.ComboBox();
            this.cb_w1 = new System.Windows.Forms.ComboBox();
            this.tb_weekname = new System.Windows.Forms.TextBox();
            this.lab_week = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lv_daytariff = new System.Windows.Forms.ListView();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_readday = new System.Windows.Forms.Button();
            this.btn_daydel = new System.Windows.Forms.Button();
            this.btn_daynew = new System.Windows.Forms.Button();
            this.btn_dayacpt = new System.Windows.Forms.Button();
            this.btn_setday = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btn_ReadScriptTable = new System.Windows.Forms.Button();
            this.btn_WriteScriptTable = new System.Windows.Forms.Button();
            this.tv_Output = new System.Windows.Forms.TreeView();
            this.cms_ScriptTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_NewScriptIdentifier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditScriptIdentifier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelScriptIdentifier = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_ScriptIndentifier = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_NewAction = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditAction = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelAction = new System.Windows.Forms.ToolStripMenuItem();
            this.il_ScriptTable = new System.Windows.Forms.ImageList(this.components);
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ReadActivatePassiveValueTime = new System.Windows.Forms.Button();
            this.lab_ActivatePassiveValueTime = new System.Windows.Forms.Label();
            this.btn_WriteActivatePassiveValueTime = new System.Windows.Forms.Button();
            this.cdt_ActivatePassiveValueTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_ReadActivatePassiveValueTimeTI = new System.Windows.Forms.Button();
            this.lab_ActivatePassiveValueTimeTI = new System.Windows.Forms.Label();
            this.btn_WriteActivatePassiveValueTimeTI = new System.Windows.Forms.Button();
            this.cdt_ActivatePassiveValueTimeTI = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_Header.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gb_seasontype.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gb_weektype.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.cms_ScriptTable.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(10, 77);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Text = "Set Tariff Rate Switching Configuration ";
            this.tabPage1.Controls.SetChildIndex(this.gb_Header, 0);
            this.tabPage1.Controls.SetChildIndex(this.tabControl2, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(8, 100);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(626, 384);
            this.tabControl2.TabIndex = 3;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lv_season);
            this.tabPage2.Controls.Add(this.gb_seasontype);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(618, 352);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Season Profile";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lv_season
            // 
            this.lv_season.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lv_season.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_season.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_season.FullRowSelect = true;
            this.lv_season.GridLines = true;
            this.lv_season.HideSelection = false;
            this.lv_season.Location = new System.Drawing.Point(3, 3);
            this.lv_season.Name = "lv_season";
            this.lv_season.Size = new System.Drawing.Size(612, 170);
            this.lv_season.TabIndex = 7;
            this.lv_season.UseCompatibleStateImageBehavior = false;
            this.lv_season.View = System.Windows.Forms.View.Details;
            this.lv_season.SelectedIndexChanged += new System.EventHandler(this.lv_season_SelectedIndexChanged);
            this.lv_season.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lv_season_KeyDown);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Season Name";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Season Start(mm-dd)";
            this.columnHeader5.Width = 157;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Week Name";
            this.columnHeader6.Width = 166;
            // 
            // gb_seasontype
            // 
            this.gb_seasontype.Controls.Add(this.cdt_SeasonStart);
            this.gb_seasontype.Controls.Add(this.btn_readseason);
            this.gb_seasontype.Controls.Add(this.btn_setseason);
            this.gb_seasontype.Controls.Add(this.label12);
            this.gb_seasontype.Controls.Add(this.cb_week);
            this.gb_seasontype.Controls.Add(this.label13);
            this.gb_seasontype.Controls.Add(this.btn_seasondel);
            this.gb_seasontype.Controls.Add(this.btn_seasonnew);
            this.gb_seasontype.Controls.Add(this.btn_seasonacpt);
            this.gb_seasontype.Controls.Add(this.label15);
            this.gb_seasontype.Controls.Add(this.tb_seasonname);
            this.gb_seasontype.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_seasontype.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_seasontype.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gb_seasontype.Location = new System.Drawing.Point(3, 173);
            this.gb_seasontype.Name = "gb_seasontype";
            this.gb_seasontype.Size = new System.Drawing.Size(612, 176);
            this.gb_seasontype.TabIndex = 6;
            this.gb_seasontype.TabStop = false;
            this.gb_seasontype.Text = "Season Type";
            // 
            // cdt_SeasonStart
            // 
            this.cdt_SeasonStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cdt_SeasonStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_SeasonStart.IsPersian = false;
            this.cdt_SeasonStart.Location = new System.Drawing.Point(300, 52);
            this.cdt_SeasonStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_SeasonStart.MaxDay = 31;
            this.cdt_SeasonStart.Name = "cdt_SeasonStart";
            this.cdt_SeasonStart.ShowDay = true;
            this.cdt_SeasonStart.ShowMonth = true;
            this.cdt_SeasonStart.ShowWeek = false;
            this.cdt_SeasonStart.ShowYear = false;
            this.cdt_SeasonStart.Size = new System.Drawing.Size(102, 38);
            this.cdt_SeasonStart.TabIndex = 113;
            // 
            // btn_readseason
            // 
            this.btn_readseason.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_readseason.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readseason.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readseason.Location = new System.Drawing.Point(24, 138);
            this.btn_readseason.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readseason.Name = "btn_readseason";
            this.btn_readseason.Size = new System.Drawing.Size(68, 31);
            this.btn_readseason.TabIndex = 2;
            this.btn_readseason.Text = "Read";
            this.btn_readseason.UseVisualStyleBackColor = true;
            this.btn_readseason.Click += new System.EventHandler(this.btn_readseason_Click);
            // 
            // btn_setseason
            // 
            this.btn_setseason.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_setseason.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setseason.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setseason.Location = new System.Drawing.Point(98, 138);
            this.btn_setseason.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setseason.Name = "btn_setseason";
            this.btn_setseason.Size = new System.Drawing.Size(68, 31);
            this.btn_setseason.TabIndex = 3;
            this.btn_setseason.Text = "Write";
            this.btn_setseason.UseVisualStyleBackColor = true;
            this.btn_setseason.Click += new System.EventHandler(this.btn_setseason_Click);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(191, 66);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 16);
            this.label12.TabIndex = 112;
            this.label12.Text = "Season Start";
            // 
            // cb_week
            // 
            this.cb_week.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_week.FormattingEnabled = true;
            this.cb_week.Location = new System.Drawing.Point(316, 103);
            this.cb_week.Name = "cb_week";
            this.cb_week.Size = new System.Drawing.Size(87, 24);
            this.cb_week.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(191, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 16);
            this.label13.TabIndex = 109;
            this.label13.Text = "Week Name";
            // 
            // btn_seasondel
            // 
            this.btn_seasondel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_seasondel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_seasondel.Location = new System.Drawing.Point(509, 138);
            this.btn_seasondel.Name = "btn_seasondel";
            this.btn_seasondel.Size = new System.Drawing.Size(86, 33);
            this.btn_seasondel.TabIndex = 6;
            this.btn_seasondel.Text = "Delete";
            this.btn_seasondel.UseVisualStyleBackColor = true;
            this.btn_seasondel.Click += new System.EventHandler(this.btn_seasondel_Click);
            // 
            // btn_seasonnew
            // 
            this.btn_seasonnew.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_seasonnew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_seasonnew.Location = new System.Drawing.Point(325, 138);
            this.btn_seasonnew.Name = "btn_seasonnew";
            this.btn_seasonnew.Size = new System.Drawing.Size(86, 33);
            this.btn_seasonnew.TabIndex = 4;
            this.btn_seasonnew.Text = "New";
            this.btn_seasonnew.UseVisualStyleBackColor = true;
            this.btn_seasonnew.Click += new System.EventHandler(this.btn_seasonnew_Click);
            // 
            // btn_seasonacpt
            // 
            this.btn_seasonacpt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_seasonacpt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_seasonacpt.Location = new System.Drawing.Point(417, 138);
            this.btn_seasonacpt.Name = "btn_seasonacpt";
            this.btn_seasonacpt.Size = new System.Drawing.Size(86, 33);
            this.btn_seasonacpt.TabIndex = 5;
            this.btn_seasonacpt.Text = "Modify";
            this.btn_seasonacpt.UseVisualStyleBackColor = true;
            this.btn_seasonacpt.Click += new System.EventHandler(this.btn_seasonacpt_Click);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(191, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 16);
            this.label15.TabIndex = 102;
            this.label15.Text = "Season Name";
            // 
            // tb_seasonname
            // 
            this.tb_seasonname.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_seasonname.BackColor = System.Drawing.Color.White;
            this.tb_seasonname.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_seasonname.Location = new System.Drawing.Point(318, 23);
            this.tb_seasonname.MaxLength = 4;
            this.tb_seasonname.Name = "tb_seasonname";
            this.tb_seasonname.Size = new System.Drawing.Size(87, 22);
            this.tb_seasonname.TabIndex = 9;
            this.tb_seasonname.Tag = "1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lv_week);
            this.tabPage3.Controls.Add(this.gb_weektype);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(618, 352);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Week Profile";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lv_week
            // 
            this.lv_week.BackColor = System.Drawing.Color.White;
            this.lv_week.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader26,
            this.columnHeader27});
            this.lv_week.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_week.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_week.FullRowSelect = true;
            this.lv_week.GridLines = true;
            this.lv_week.HideSelection = false;
            this.lv_week.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem9,
            listViewItem10,
            listViewItem11});
            this.lv_week.Location = new System.Drawing.Point(3, 3);
            this.lv_week.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_week.MultiSelect = false;
            this.lv_week.Name = "lv_week";
            this.lv_week.Size = new System.Drawing.Size(612, 170);
            this.lv_week.TabIndex = 94;
            this.lv_week.UseCompatibleStateImageBehavior = false;
            this.lv_week.View = System.Windows.Forms.View.Details;
            this.lv_week.SelectedIndexChanged += new System.EventHandler(this.lv_week_SelectedIndexChanged);
            this.lv_week.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lv_week_KeyDown);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Week Name";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader12.Width = 90;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Monday";
            this.columnHeader13.Width = 64;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Tuesday";
            this.columnHeader14.Width = 67;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Wednesday";
            this.columnHeader15.Width = 86;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Thursday";
            this.columnHeader16.Width = 76;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Friday";
            this.columnHeader17.Width = 59;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Saturday";
            this.columnHeader26.Width = 69;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Sunday";
            this.columnHeader27.Width = 73;
            // 
            // gb_weektype
            // 
            this.gb_weektype.BackColor = System.Drawing.SystemColors.Control;
            this.gb_weektype.Controls.Add(this.btn_readweek);
            this.gb_weektype.Controls.Add(this.btn_setweek);
            this.gb_weektype.Controls.Add(this.btn_weekdel);
            this.gb_weektype.Controls.Add(this.btn_weeknew);
            this.gb_weektype.Controls.Add(this.btn_weekacpt);
            this.gb_weektype.Controls.Add(this.label10);
            this.gb_weektype.Controls.Add(this.cb_w7);
            this.gb_weektype.Controls.Add(this.cb_w6);
            this.gb_weektype.Controls.Add(this.cb_w5);
            this.gb_weektype.Controls.Add(this.cb_w4);
            this.gb_weektype.Controls.Add(this.cb_w3);
            this.gb_weektype.Controls.Add(this.cb_w2);
            this.gb_weektype.Controls.Add(this.cb_w1);
            this.gb_weektype.Controls.Add(this.tb_weekname);
            this.gb_weektype.Controls.Add(this.lab_week);
            this.gb_weektype.Controls.Add(this.label7);
            this.gb_weektype.Controls.Add(this.label6);
            this.gb_weektype.Controls.Add(this.label5);
            this.gb_weektype.Controls.Add(this.label4);
            this.gb_weektype.Controls.Add(this.label1);
            this.gb_weektype.Controls.Add(this.label2);
            this.gb_weektype.Controls.Add(this.label8);
            this.gb_weektype.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_weektype.Location = new System.Drawing.Point(3, 173);
            this.gb_weektype.Name = "gb_weektype";
            this.gb_weektype.Size = new System.Drawing.Size(612, 176);
            this.gb_weektype.TabIndex = 93;
            this.gb_weektype.TabStop = false;
            this.gb_weektype.Text = "Week Type";
            // 
            // btn_readweek
            // 
            this.btn_readweek.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_readweek.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readweek.Location = new System.Drawing.Point(36, 135);
            this.btn_readweek.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readweek.Name = "btn_readweek";
            this.btn_readweek.Size = new System.Drawing.Size(68, 31);
            this.btn_readweek.TabIndex = 7;
            this.btn_readweek.Text = "Read";
            this.btn_readweek.UseVisualStyleBackColor = true;
            this.btn_readweek.Click += new System.EventHandler(this.btn_readweek_Click);
            // 
            // btn_setweek
            // 
            this.btn_setweek.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_setweek.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setweek.Location = new System.Drawing.Point(110, 135);
            this.btn_setweek.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setweek.Name = "btn_setweek";
            this.btn_setweek.Size = new System.Drawing.Size(68, 31);
            this.btn_setweek.TabIndex = 8;
            this.btn_setweek.Text = "Write";
            this.btn_setweek.UseVisualStyleBackColor = true;
            this.btn_setweek.Click += new System.EventHandler(this.btn_setweek_Click);
            // 
            // btn_weekdel
            // 
            this.btn_weekdel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_weekdel.Location = new System.Drawing.Point(483, 133);
            this.btn_weekdel.Name = "btn_weekdel";
            this.btn_weekdel.Size = new System.Drawing.Size(86, 33);
            this.btn_weekdel.TabIndex = 11;
            this.btn_weekdel.Text = "Delete";
            this.btn_weekdel.UseVisualStyleBackColor = true;
            this.btn_weekdel.Click += new System.EventHandler(this.btn_weekdel_Click);
            // 
            // btn_weeknew
            // 
            this.btn_weeknew.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_weeknew.Location = new System.Drawing.Point(299, 133);
            this.btn_weeknew.Name = "btn_weeknew";
            this.btn_weeknew.Size = new System.Drawing.Size(86, 33);
            this.btn_weeknew.TabIndex = 9;
            this.btn_weeknew.Text = "New";
            this.btn_weeknew.UseVisualStyleBackColor = true;
            this.btn_weeknew.Click += new System.EventHandler(this.btn_weeknew_Click);
            // 
            // btn_weekacpt
            // 
            this.btn_weekacpt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_weekacpt.Location = new System.Drawing.Point(391, 133);
            this.btn_weekacpt.Name = "btn_weekacpt";
            this.btn_weekacpt.Size = new System.Drawing.Size(86, 33);
            this.btn_weekacpt.TabIndex = 10;
            this.btn_weekacpt.Text = "Modify";
            this.btn_weekacpt.UseVisualStyleBackColor = true;
            this.btn_weekacpt.Click += new System.EventHandler(this.btn_weekacpt_Click);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(35, 91);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Day ID";
            // 
            // cb_w7
            // 
            this.cb_w7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_w7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_w7.FormattingEnabled = true;
            this.cb_w7.Location = new System.Drawing.Point(513, 88);
            this.cb_w7.Name = "cb_w7";
            this.cb_w7.Size = new System.Drawing.Size(53, 24);
            this.cb_w7.TabIndex = 6;
            // 
            // cb_w6
            // 
            this.cb_w6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_w6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_w6.FormattingEnabled = true;
            this.cb_w6.Location = new System.Drawing.Point(444, 88);
            this.cb_w6.Name = "cb_w6";
            this.cb_w6.Size = new System.Drawing.Size(53, 24);
            this.cb_w6.TabIndex = 5;
            // 
            // cb_w5
            // 
            this.cb_w5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_w5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_w5.FormattingEnabled = true;
            this.cb_w5.Location = new System.Drawing.Point(377, 89);
            this.cb_w5.Name = "cb_w5";
            this.cb_w5.Size = new System.Drawing.Size(53, 24);
            this.cb_w5.TabIndex = 4;
            // 
            // cb_w4
            // 
            this.cb_w4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_w4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_w4.FormattingEnabled = true;
            this.cb_w4.Location = new System.Drawing.Point(304, 89);
            this.cb_w4.Name = "cb_w4";
            this.cb_w4.Size = new System.Drawing.Size(53, 24);
            this.cb_w4.TabIndex = 3;
            // 
            // cb_w3
            // 
            this.cb_w3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_w3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_w3.FormattingEnabled = true;
            this.cb_w3.Location = new System.Drawing.Point(229, 88);
            this.cb_w3.Name = "cb_w3";
            this.cb_w3.Size = new System.Drawing.Size(53, 24);
            this.cb_w3.TabIndex = 2;
            // 
            // cb_w2
            // 
            this.cb_w2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_w2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_w2.FormattingEnabled = true;
            this.cb_w2.Location = new System.Drawing.Point(163, 88);
            this.cb_w2.Name = "cb_w2";
            this.cb_w2.Size = new System.Drawing.Size(53, 24);
            this.cb_w2.TabIndex = 1;
            // 
            // cb_w1
            // 
            this.cb_w1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_w1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_w1.FormattingEnabled = true;
            this.cb_w1.Location = new System.Drawing.Point(104, 88);
            this.cb_w1.Name = "cb_w1";
            this.cb_w1.Size = new System.Drawing.Size(53, 24);
            this.cb_w1.TabIndex = 94;
            // 
            // tb_weekname
            // 
            this.tb_weekname.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_weekname.Location = new System.Drawing.Point(133, 25);
            this.tb_weekname.MaxLength = 4;
            this.tb_weekname.Name = "tb_weekname";
            this.tb_weekname.Size = new System.Drawing.Size(103, 22);
            this.tb_weekname.TabIndex = 93;
            // 
            // lab_week
            // 
            this.lab_week.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_week.AutoSize = true;
            this.lab_week.Location = new System.Drawing.Point(33, 28);
            this.lab_week.Name = "lab_week";
            this.lab_week.Size = new System.Drawing.Size(80, 16);
            this.lab_week.TabIndex = 92;
            this.lab_week.Text = "Week Name";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(513, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 16);
            this.label7.TabIndex = 91;
            this.label7.Text = "Sunday";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(444, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 16);
            this.label6.TabIndex = 90;
            this.label6.Text = "Saturday";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(377, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 16);
            this.label5.TabIndex = 89;
            this.label5.Text = "Friday";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(304, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 16);
            this.label4.TabIndex = 88;
            this.label4.Text = "Thursday";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(224, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 87;
            this.label1.Text = "Wednesday";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(163, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 16);
            this.label2.TabIndex = 86;
            this.label2.Text = "Tuesday";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(101, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 16);
            this.label8.TabIndex = 85;
            this.label8.Text = "Monday";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lv_daytariff);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(618, 352);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "Day Profile";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lv_daytariff
            // 
            this.lv_daytariff.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader7});
            this.lv_daytariff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_daytariff.FullRowSelect = true;
            this.lv_daytariff.GridLines = true;
            this.lv_daytariff.HideSelection = false;
            this.lv_daytariff.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18});
            this.lv_daytariff.Location = new System.Drawing.Point(3, 3);
            this.lv_daytariff.Name = "lv_daytariff";
            this.lv_daytariff.Size = new System.Drawing.Size(612, 278);
            this.lv_daytariff.TabIndex = 37;
            this.lv_daytariff.UseCompatibleStateImageBehavior = false;
            this.lv_daytariff.View = System.Windows.Forms.View.Details;
            this.lv_daytariff.SelectedIndexChanged += new System.EventHandler(this.lv_daytariff_SelectedIndexChanged);
            this.lv_daytariff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lv_daytariff_KeyDown);
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "ID";
            this.columnHeader18.Width = 29;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "TOD1";
            this.columnHeader19.Width = 84;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "TOD2";
            this.columnHeader20.Width = 84;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "TOD3";
            this.columnHeader21.Width = 84;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "TOD4";
            this.columnHeader22.Width = 84;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "TOD5";
            this.columnHeader23.Width = 84;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "TOD6";
            this.columnHeader1.Width = 84;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "TOD7";
            this.columnHeader2.Width = 84;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "TOD8";
            this.columnHeader7.Width = 84;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_readday);
            this.groupBox3.Controls.Add(this.btn_daydel);
            this.groupBox3.Controls.Add(this.btn_daynew);
            this.groupBox3.Controls.Add(this.btn_dayacpt);
            this.groupBox3.Controls.Add(this.btn_setday);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(3, 281);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(612, 68);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            // 
            // btn_readday
            // 
            this.btn_readday.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_readday.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readday.Location = new System.Drawing.Point(32, 21);
            this.btn_readday.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readday.Name = "btn_readday";
            this.btn_readday.Size = new System.Drawing.Size(68, 31);
            this.btn_readday.TabIndex = 35;
            this.btn_readday.Text = "Read";
            this.btn_readday.UseVisualStyleBackColor = true;
            this.btn_readday.Click += new System.EventHandler(this.btn_readday_Click);
            // 
            // btn_daydel
            // 
            this.btn_daydel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_daydel.Location = new System.Drawing.Point(495, 20);
            this.btn_daydel.Name = "btn_daydel";
            this.btn_daydel.Size = new System.Drawing.Size(86, 33);
            this.btn_daydel.TabIndex = 32;
            this.btn_daydel.Text = "Delete";
            this.btn_daydel.UseVisualStyleBackColor = true;
            this.btn_daydel.Click += new System.EventHandler(this.btn_daydel_Click);
            // 
            // btn_daynew
            // 
            this.btn_daynew.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_daynew.Location = new System.Drawing.Point(311, 20);
            this.btn_daynew.Name = "btn_daynew";
            this.btn_daynew.Size = new System.Drawing.Size(86, 33);
            this.btn_daynew.TabIndex = 31;
            this.btn_daynew.Text = "New";
            this.btn_daynew.UseVisualStyleBackColor = true;
            this.btn_daynew.Click += new System.EventHandler(this.btn_daynew_Click);
            // 
            // btn_dayacpt
            // 
            this.btn_dayacpt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_dayacpt.Location = new System.Drawing.Point(403, 20);
            this.btn_dayacpt.Name = "btn_dayacpt";
            this.btn_dayacpt.Size = new System.Drawing.Size(86, 33);
            this.btn_dayacpt.TabIndex = 33;
            this.btn_dayacpt.Text = "Modify";
            this.btn_dayacpt.UseVisualStyleBackColor = true;
            this.btn_dayacpt.Click += new System.EventHandler(this.btn_dayacpt_Click);
            // 
            // btn_setday
            // 
            this.btn_setday.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_setday.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setday.Location = new System.Drawing.Point(106, 21);
            this.btn_setday.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setday.Name = "btn_setday";
            this.btn_setday.Size = new System.Drawing.Size(68, 31);
            this.btn_setday.TabIndex = 34;
            this.btn_setday.Text = "Write";
            this.btn_setday.UseVisualStyleBackColor = true;
            this.btn_setday.Click += new System.EventHandler(this.btn_setday_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btn_ReadScriptTable);
            this.tabPage5.Controls.Add(this.btn_WriteScriptTable);
            this.tabPage5.Controls.Add(this.tv_Output);
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(618, 352);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Script Table";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btn_ReadScriptTable
            // 
            this.btn_ReadScriptTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadScriptTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScriptTable.Location = new System.Drawing.Point(463, 316);
            this.btn_ReadScriptTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScriptTable.Name = "btn_ReadScriptTable";
            this.btn_ReadScriptTable.Size = new System.Drawing.Size(68, 31);
            this.btn_ReadScriptTable.TabIndex = 36;
            this.btn_ReadScriptTable.Text = "Read";
            this.btn_ReadScriptTable.UseVisualStyleBackColor = true;
            this.btn_ReadScriptTable.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_WriteScriptTable
            // 
            this.btn_WriteScriptTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_WriteScriptTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_WriteScriptTable.Location = new System.Drawing.Point(546, 316);
            this.btn_WriteScriptTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_WriteScriptTable.Name = "btn_WriteScriptTable";
            this.btn_WriteScriptTable.Size = new System.Drawing.Size(68, 31);
            this.btn_WriteScriptTable.TabIndex = 35;
            this.btn_WriteScriptTable.Text = "Write";
            this.btn_WriteScriptTable.UseVisualStyleBackColor = true;
            this.btn_WriteScriptTable.Click += new System.EventHandler(this.btn_WriteScriptTable_Click);
            // 
            // tv_Output
            // 
            this.tv_Output.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_Output.ContextMenuStrip = this.cms_ScriptTable;
            this.tv_Output.FullRowSelect = true;
            this.tv_Output.HideSelection = false;
            this.tv_Output.ImageIndex = 0;
            this.tv_Output.ImageList = this.il_ScriptTable;
            this.tv_Output.Location = new System.Drawing.Point(5, 3);
            this.tv_Output.Name = "tv_Output";
            this.tv_Output.SelectedImageIndex = 0;
            this.tv_Output.Size = new System.Drawing.Size(609, 307);
            this.tv_Output.TabIndex = 1;
            // 
            // cms_ScriptTable
            // 
            this.cms_ScriptTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cms_ScriptTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_NewScriptIdentifier,
            this.tsmi_EditScriptIdentifier,
            this.tsmi_DelScriptIdentifier,
            this.tss_ScriptIndentifier,
            this.tsmi_NewAction,
            this.tsmi_EditAction,
            this.tsmi_DelAction});
            this.cms_ScriptTable.Name = "cms_ScriptTable";
            this.cms_ScriptTable.Size = new System.Drawing.Size(195, 142);
            this.cms_ScriptTable.Opening += new System.ComponentModel.CancelEventHandler(this.cms_ScriptTable_Opening);
            // 
            // tsmi_NewScriptIdentifier
            // 
            this.tsmi_NewScriptIdentifier.Name = "tsmi_NewScriptIdentifier";
            this.tsmi_NewScriptIdentifier.Size = new System.Drawing.Size(194, 22);
            this.tsmi_NewScriptIdentifier.Text = "New Script Identifier";
            this.tsmi_NewScriptIdentifier.Click += new System.EventHandler(this.tsmi_NewScriptIdentifier_Click);
            // 
            // tsmi_EditScriptIdentifier
            // 
            this.tsmi_EditScriptIdentifier.Name = "tsmi_EditScriptIdentifier";
            this.tsmi_EditScriptIdentifier.Size = new System.Drawing.Size(194, 22);
            this.tsmi_EditScriptIdentifier.Text = "Edit Script Identifier";
            this.tsmi_EditScriptIdentifier.Click += new System.EventHandler(this.tsmi_EditScriptIdentifier_Click);
            // 
            // tsmi_DelScriptIdentifier
            // 
            this.tsmi_DelScriptIdentifier.Name = "tsmi_DelScriptIdentifier";
            this.tsmi_DelScriptIdentifier.Size = new System.Drawing.Size(194, 22);
            this.tsmi_DelScriptIdentifier.Text = "Delete Script Identifier";
            this.tsmi_DelScriptIdentifier.Click += new System.EventHandler(this.tsmi_DelScriptIdentifier_Click);
            // 
            // tss_ScriptIndentifier
            // 
            this.tss_ScriptIndentifier.Name = "tss_ScriptIndentifier";
            this.tss_ScriptIndentifier.Size = new System.Drawing.Size(191, 6);
            // 
            // tsmi_NewAction
            // 
            this.tsmi_NewAction.Name = "tsmi_NewAction";
            this.tsmi_NewAction.Size = new System.Drawing.Size(194, 22);
            this.tsmi_NewAction.Text = "New Action";
            this.tsmi_NewAction.Click += new System.EventHandler(this.tsmi_NewAction_Click);
            // 
            // tsmi_EditAction
            // 
            this.tsmi_EditAction.Name = "tsmi_EditAction";
            this.tsmi_EditAction.Size = new System.Drawing.Size(194, 22);
            this.tsmi_EditAction.Text = "Edit Action";
            this.tsmi_EditAction.Click += new System.EventHandler(this.tsmi_EditAction_Click);
            // 
            // tsmi_DelAction
            // 
            this.tsmi_DelAction.Name = "tsmi_DelAction";
            this.tsmi_DelAction.Size = new System.Drawing.Size(194, 22);
            this.tsmi_DelAction.Text = "Delete Action";
            this.tsmi_DelAction.Click += new System.EventHandler(this.tsmi_DelAction_Click);
            // 
            // il_ScriptTable
            // 
            this.il_ScriptTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ScriptTable.ImageStream")));
            this.il_ScriptTable.TransparentColor = System.Drawing.Color.Transparent;
            this.il_ScriptTable.Images.SetKeyName(0, "folder1.bmp");
            this.il_ScriptTable.Images.SetKeyName(1, "folder.bmp");
            this.il_ScriptTable.Images.SetKeyName(2, "value.bmp");
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox1);
            this.tabPage6.Controls.Add(this.groupBox2);
            this.tabPage6.Location = new System.Drawing.Point(4, 28);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(618, 352);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "Activation Time";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_ReadActivatePassiveValueTime);
            this.groupBox1.Controls.Add(this.lab_ActivatePassiveValueTime);
            this.groupBox1.Controls.Add(this.btn_WriteActivatePassiveValueTime);
            this.groupBox1.Controls.Add(this.cdt_ActivatePassiveValueTime);
            this.groupBox1.Location = new System.Drawing.Point(52, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 123);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Calendar";
            // 
            // btn_ReadActivatePassiveValueTime
            // 
            this.btn_ReadActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadActivatePassiveValueTime.Location = new System.Drawing.Point(340, 67);
            this.btn_ReadActivatePassiveValueTime.Name = "btn_ReadActivatePassiveValueTime";
            this.btn_ReadActivatePassiveValueTime.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadActivatePassiveValueTime.TabIndex = 33;
            this.btn_ReadActivatePassiveValueTime.Text = "Read";
            this.btn_ReadActivatePassiveValueTime.UseVisualStyleBackColor = true;
            this.btn_ReadActivatePassiveValueTime.Click += new System.EventHandler(this.btn_ReadActivatePassiveValueTime_Click);
            // 
            // lab_ActivatePassiveValueTime
            // 
            this.lab_ActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_ActivatePassiveValueTime.AutoSize = true;
            this.lab_ActivatePassiveValueTime.Location = new System.Drawing.Point(24, 27);
            this.lab_ActivatePassiveValueTime.Name = "lab_ActivatePassiveValueTime";
            this.lab_ActivatePassiveValueTime.Size = new System.Drawing.Size(172, 16);
            this.lab_ActivatePassiveValueTime.TabIndex = 30;
            this.lab_ActivatePassiveValueTime.Text = "Activate Passive Value Time";
            // 
            // btn_WriteActivatePassiveValueTime
            // 
            this.btn_WriteActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_WriteActivatePassiveValueTime.Location = new System.Drawing.Point(421, 67);
            this.btn_WriteActivatePassiveValueTime.Name = "btn_WriteActivatePassiveValueTime";
            this.btn_WriteActivatePassiveValueTime.Size = new System.Drawing.Size(75, 29);
            this.btn_WriteActivatePassiveValueTime.TabIndex = 32;
            this.btn_WriteActivatePassiveValueTime.Text = "Write";
            this.btn_WriteActivatePassiveValueTime.UseVisualStyleBackColor = true;
            this.btn_WriteActivatePassiveValueTime.Click += new System.EventHandler(this.btn_WriteActivatePassiveValueTime_Click);
            // 
            // cdt_ActivatePassiveValueTime
            // 
            this.cdt_ActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cdt_ActivatePassiveValueTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_ActivatePassiveValueTime.IsPersian = false;
            this.cdt_ActivatePassiveValueTime.Location = new System.Drawing.Point(8, 58);
            this.cdt_ActivatePassiveValueTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_ActivatePassiveValueTime.MaxDay = 31;
            this.cdt_ActivatePassiveValueTime.Name = "cdt_ActivatePassiveValueTime";
            this.cdt_ActivatePassiveValueTime.ShowDay = true;
            this.cdt_ActivatePassiveValueTime.ShowMonth = true;
            this.cdt_ActivatePassiveValueTime.ShowWeek = true;
            this.cdt_ActivatePassiveValueTime.ShowYear = true;
            this.cdt_ActivatePassiveValueTime.Size = new System.Drawing.Size(325, 38);
            this.cdt_ActivatePassiveValueTime.TabIndex = 31;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.btn_ReadActivatePassiveValueTimeTI);
            this.groupBox2.Controls.Add(this.lab_ActivatePassiveValueTimeTI);
            this.groupBox2.Controls.Add(this.btn_WriteActivatePassiveValueTimeTI);
            this.groupBox2.Controls.Add(this.cdt_ActivatePassiveValueTimeTI);
            this.groupBox2.Location = new System.Drawing.Point(52, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(514, 114);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tariff Information";
            // 
            // btn_ReadActivatePassiveValueTimeTI
            // 
            this.btn_ReadActivatePassiveValueTimeTI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadActivatePassiveValueTimeTI.Location = new System.Drawing.Point(340, 64);
            this.btn_ReadActivatePassiveValueTimeTI.Name = "btn_ReadActivatePassiveValueTimeTI";
            this.btn_ReadActivatePassiveValueTimeTI.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadActivatePassiveValueTimeTI.TabIndex = 29;
            this.btn_ReadActivatePassiveValueTimeTI.Text = "Read";
            this.btn_ReadActivatePassiveValueTimeTI.UseVisualStyleBackColor = true;
            this.btn_ReadActivatePassiveValueTimeTI.Click += new System.EventHandler(this.btn_ReadActivatePassiveValueTimeTI_Click);
            // 
            // lab_ActivatePassiveValueTimeTI
            // 
            this.lab_ActivatePassiveValueTimeTI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lab_ActivatePassiveValueTimeTI.AutoSize = true;
            this.lab_ActivatePassiveValueTimeTI.Location = new System.Drawing.Point(24, 26);
            this.lab_ActivatePassiveValueTimeTI.Name = "lab_ActivatePassiveValueTimeTI";
            this.lab_ActivatePassiveValueTimeTI.Size = new System.Drawing.Size(172, 16);
            this.lab_ActivatePassiveValueTimeTI.TabIndex = 26;
            this.lab_ActivatePassiveValueTimeTI.Text = "Activate Passive Value Time";
            // 
            // btn_WriteActivatePassiveValueTimeTI
            // 
            this.btn_WriteActivatePassiveValueTimeTI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_WriteActivatePassiveValueTimeTI.Location = new System.Drawing.Point(421, 64);
            this.btn_WriteActivatePassiveValueTimeTI.Name = "btn_WriteActivatePassiveValueTimeTI";
            this.btn_WriteActivatePassiveValueTimeTI.Size = new System.Drawing.Size(75, 29);
            this.btn_WriteActivatePassiveValueTimeTI.TabIndex = 28;
            this.btn_WriteActivatePassiveValueTimeTI.Text = "Write";
            this.btn_WriteActivatePassiveValueTimeTI.UseVisualStyleBackColor = true;
            this.btn_WriteActivatePassiveValueTimeTI.Click += new System.EventHandler(this.btn_WriteActivatePassiveValueTimeTI_Click);
            // 
            // cdt_ActivatePassiveValueTimeTI
            // 
            this.cdt_ActivatePassiveValueTimeTI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.cdt_ActivatePassiveValueTimeTI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_ActivatePassiveValueTimeTI.IsPersian = false;
            this.cdt_ActivatePassiveValueTimeTI.Location = new System.Drawing.Point(8, 55);
            this.cdt_ActivatePassiveValueTimeTI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_ActivatePassiveValueTimeTI.MaxDay = 31;
            this.cdt_ActivatePassiveValueTimeTI.Name = "cdt_ActivatePassiveValueTimeTI";
            this.cdt_ActivatePassiveValueTimeTI.ShowDay = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowMonth = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowWeek = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowYear = true;
            this.cdt_ActivatePassiveValueTimeTI.Size = new System.Drawing.Size(325, 38);
            this.cdt_ActivatePassiveValueTimeTI.TabIndex = 27;
            // 
            // SetTariffRateSwitchingConfigurationForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "SetTariffRateSwitchingConfigurationForm";
            this.Load += new System.EventHandler(this.SetTariffRateSwitchingConfigurationForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.gb_Header.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gb_seasontype.ResumeLayout(false);
            this.gb_seasontype.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.gb_weektype.ResumeLayout(false);
            this.gb_weektype.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.cms_ScriptTable.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
