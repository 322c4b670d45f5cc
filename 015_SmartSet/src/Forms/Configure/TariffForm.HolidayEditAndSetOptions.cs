/*
 * Handles the holiday, default-tariff, import/export and set-option commands of the tariff form.
 * Every command works on the shared `activecalendar` object, and meter reads and writes go through
 * `dlmsoper`. The holiday handlers keep the calendar's holiday collection and the two holiday list
 * views (`lv_holiday` on tab 0, `lv_holidayRec` on tab 1) in step. Each edit sets a dirty flag
 * (`bEditHoliday`, `bEditDefaultTariff`, `bEditSwitchTime`). `TariffForm_Leave` reads some of
 * these flags, and `btnSetTariff_Click` clears one, to decide what to validate or copy back into
 * the calendar. `InitSetOption` builds five context menus, each with "Set to Meter" and "Save to
 * Bin File" entries whose handlers call one shared setter with false or true. The multi-batch
 * overrides at the end expose `activecalendar` and react to batch Read and Load messages.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.XML;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Usercontrol;

namespace SmartSet.Forms.Configure
{
	public partial class TariffForm : BasicForm
	{
		/// <summary>
		/// Adds a holiday from the date picker and the `cb_day` combo box. It does nothing unless
		/// `CheckValid()` passes and a calendar is loaded. A date that already has a holiday is
		/// rejected with a message, so the calendar never holds two holidays for the same date.
		/// </summary>
		private void btn_new_Click(object sender, EventArgs e)
		{
			if (this.CheckValid() && this.activecalendar != null)
			{
				CustDateTime date = this.cdp_holiday.date;
				if (this.activecalendar.HolidayHasExist(date))
				{
					DialogForm.Msg(Const.S_HolidayExist);
				}
				else
				{
					// `GetHolidayIndex` returns `ushort.MaxValue` (65535) when no index can be
					// handed out, and the check below treats that value as "no index left".
					ushort holidayIndex = this.activecalendar.GetHolidayIndex();
					if (holidayIndex == 65535)
					{
						DialogForm.Msg("No holiday index can be used!");
					}
					else
					{
						SpecialDay specialDay = default(SpecialDay);
						specialDay.Index = holidayIndex;
						// `Convert.ToByte` throws if the combo text is not a number from 0 to 255.
						// The struct is filled completely before `AddHoliday`, so the calendar
						// gets the finished value.
						specialDay.DayId = Convert.ToByte(this.cb_day.Text);
						specialDay.Year = date.year;
						specialDay.Month = date.month;
						specialDay.DayOfMonth = date.dayofmonth;
						specialDay.DayOfWeek = date.dayofweek;
						this.activecalendar.AddHoliday(specialDay);
						ListViewItem listViewItem = new ListViewItem();
						// The `SpecialDay` travels in the item's `Tag`, so the modify and delete
						// handlers can find the matching calendar entry again.
						listViewItem.Tag = specialDay;
						this.FillHolidayItem(listViewItem);
						// `FillHolidayItem` writes the date columns. If any of sub-items 2 to 4
						// contains an asterisk, the item goes to the tab-1 list, otherwise to the
						// tab-0 list. That tab is then selected so the new entry is visible.
						if (listViewItem.SubItems[2].Text.IndexOf("*") != -1 || listViewItem.SubItems[3].Text.IndexOf("*") != -1 || listViewItem.SubItems[4].Text.IndexOf("*") != -1)
						{
							this.lv_holidayRec.Items.Add(listViewItem);
							this.tabControlHoliday.SelectedIndex = 1;
						}
						else
						{
							this.lv_holiday.Items.Add(listViewItem);
							this.tabControlHoliday.SelectedIndex = 0;
						}
						this.ShowStatusText(Const.S_AddHoliday + Const.S_Succ);
						// Setting this flag makes `TariffForm_Leave` run `CheckHolidayValid` when
						// focus leaves the form.
						this.bEditHoliday = true;
					}
				}
			}
		}

		/// <summary>
		/// Changes the holiday selected on the active tab to the picker's date and the `cb_day`
		/// value. Both branches run the same steps, one on `lv_holiday` and one on `lv_holidayRec`.
		/// </summary>
		private void btn_modify_Click(object sender, EventArgs e)
		{
			if (this.tabControlHoliday.SelectedIndex == 0)
			{
				if (this.lv_holiday.SelectedIndices.Count > 0)
				{
					ListViewItem listViewItem = this.lv_holiday.Items[this.lv_holiday.SelectedIndices[0]];
					if (listViewItem.Tag != null)
					{
						// `SpecialDay` is a value type, so this cast unboxes a copy. Changes to
						// the copy reach the list item only through the later `Tag` assignment.
						SpecialDay specialDay = (SpecialDay)listViewItem.Tag;
						CustDateTime date = this.cdp_holiday.date;
						if (this.CheckValid(specialDay) && this.activecalendar != null)
						{
							// The edited entry is passed along with the new date, so the duplicate
							// check sees both the target date and the entry being changed.
							if (this.activecalendar.HolidayHasExist(date, specialDay))
							{
								DialogForm.Msg(Const.S_HolidayExist);
							}
							else
							{
								// The lookup uses the old values, so it must run before the fields
								// below are overwritten. A result of -1 means the calendar has no
								// matching entry, and then nothing changes.
								int holidayIndex = this.activecalendar.IndexofHolidays(specialDay);
								if (holidayIndex > -1)
								{
									specialDay.DayId = Convert.ToByte(this.cb_day.Text);
									specialDay.Year = date.year;
									specialDay.Month = date.month;
									specialDay.DayOfMonth = date.dayofmonth;
									specialDay.DayOfWeek = date.dayofweek;
									// The updated copy is written both into the calendar at the
									// found position and back into the `Tag`, which keeps the two
									// in step for later edits.
									this.activecalendar.SetHolidayItem(holidayIndex, specialDay);
									listViewItem.Tag = specialDay;
									this.FillHolidayItem(listViewItem);
									this.ShowStatusText(Const.S_ModiHoliday + Const.S_Succ);
									this.bEditHoliday = true;
								}
							}
						}
					}
				}
			}
			else if (this.lv_holidayRec.SelectedIndices.Count > 0)
			{
				ListViewItem listViewItem2 = this.lv_holidayRec.Items[this.lv_holidayRec.SelectedIndices[0]];
				if (listViewItem2.Tag != null)
				{
					SpecialDay specialDay2 = (SpecialDay)listViewItem2.Tag;
					CustDateTime date2 = this.cdp_holiday.date;
					if (this.CheckValid(specialDay2) && this.activecalendar != null)
					{
						if (this.activecalendar.HolidayHasExist(date2, specialDay2))
						{
							DialogForm.Msg(Const.S_HolidayExist);
						}
						else
						{
							// Same lookup as the tab-0 branch. It must happen before the fields of
							// `specialDay2` are changed.
							int holidayIndex = this.activecalendar.IndexofHolidays(specialDay2);
							if (holidayIndex > -1)
							{
								specialDay2.DayId = Convert.ToByte(this.cb_day.Text);
								specialDay2.Year = date2.year;
								specialDay2.Month = date2.month;
								specialDay2.DayOfMonth = date2.dayofmonth;
								specialDay2.DayOfWeek = date2.dayofweek;
								this.activecalendar.SetHolidayItem(holidayIndex, specialDay2);
								listViewItem2.Tag = specialDay2;
								this.FillHolidayItem(listViewItem2);
								this.ShowStatusText(Const.S_ModiHoliday + Const.S_Succ);
								this.bEditHoliday = true;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected holiday from the calendar and from the list on the active tab,
		/// after a Yes/No confirmation.
		/// </summary>
		private void btn_del_Click(object sender, EventArgs e)
		{
			if (this.activecalendar != null)
			{
				if (this.tabControlHoliday.SelectedIndex == 0)
				{
					// The confirmation is asked before the selection is checked, so a Yes with
					// nothing selected removes nothing.
					if (!Global.GetAnswered("Warning", Const.S_DelItem, "Yes", "No"))
					{
						return;
					}
					if (this.lv_holiday.SelectedIndices.Count > 0)
					{
						ListViewItem listViewItem = this.lv_holiday.Items[this.lv_holiday.SelectedIndices[0]];
						SpecialDay s = (SpecialDay)listViewItem.Tag;
						// The `Tag` value identifies the calendar entry to remove. The list item
						// is removed after that.
						this.activecalendar.RemoveHoliday(s);
						this.lv_holiday.Items.Remove(listViewItem);
						this.ShowStatusText(Const.S_DelHoliday + Const.S_Succ);
						this.bEditHoliday = true;
					}
				}
				else
				{
					if (!Global.GetAnswered("Warning", Const.S_DelItem, "Yes", "No"))
					{
						return;
					}
					if (this.lv_holidayRec.SelectedIndices.Count > 0)
					{
						ListViewItem listViewItem2 = this.lv_holidayRec.Items[this.lv_holidayRec.SelectedIndices[0]];
						SpecialDay s2 = (SpecialDay)listViewItem2.Tag;
						this.activecalendar.RemoveHoliday(s2);
						this.lv_holidayRec.Items.Remove(listViewItem2);
						this.ShowStatusText(Const.S_DelHoliday + Const.S_Succ);
						this.bEditHoliday = true;
					}
				}
			}
		}

		/// <summary>
		/// When the holiday date picker gets focus, its `ispersion` flag is made to match
		/// `activecalendar.calendar == 1`. The property is written only when the two differ.
		/// </summary>
		private void cdp_holiday_Enter(object sender, EventArgs e)
		{
			if (this.activecalendar != null && this.cdp_holiday.ispersion != (this.activecalendar.calendar == 1))
			{
				this.cdp_holiday.ispersion = (this.activecalendar.calendar == 1);
			}
		}

		private void btnReadTariff_Click(object sender, EventArgs e)
		{
			// When `ReadDefaultTariff` fails, the combo boxes and the status text stay as they
			// are.
			if (this.activecalendar != null && this.activecalendar.ReadDefaultTariff(this.dlmsoper))
			{
				// Tariff numbers start at 1 and combo indices at 0, so a default energy tariff of
				// 3 selects index 2. `FillDefaultTariff` applies the reverse mapping.
				this.cbTariffEnergy.SelectedIndex = (int)(this.activecalendar.DefaultTariffEnergy - 1);
				this.cbTariffDemand.SelectedIndex = (int)(this.activecalendar.DefaultTariffDemand - 1);
				this.ShowStatusText("Read " + Const.S_Succ, en_state.en_normal);
			}
		}

		private void btnSetTariff_Click(object sender, EventArgs e)
		{
			if (this.activecalendar != null)
			{
				// The combo selections are copied into the calendar first, so the meter receives
				// what is on screen and not a stale value.
				this.FillDefaultTariff();
				if (this.activecalendar.SetDefaultTariff(this.dlmsoper))
				{
					this.ShowStatusText(Const.S_Set + Const.S_DefaultTariff + " " + Const.S_Succ);
				}
				else
				{
					// On failure, the protocol layer's last error message is added to the status
					// text.
					this.ShowStatusText(string.Concat(new string[]
					{
						Const.S_Set,
						Const.S_DefaultTariff,
						" ",
						Const.S_Fail,
						":",
						this.dlmsoper.GetClassDLMS.ErrorMessage
					}), en_state.en_error);
				}
				// The flag is cleared after both success and failure, so `TariffForm_Leave` will
				// not copy these values again until a combo changes.
				this.bEditDefaultTariff = false;
			}
		}

		/// <summary>
		/// Turns the combo indices back into 1-based tariff numbers, for example index 0 into
		/// tariff 1. The result is cast to byte and stored on the calendar.
		/// </summary>
		private void FillDefaultTariff()
		{
			if (this.activecalendar != null)
			{
				this.activecalendar.DefaultTariffEnergy = (byte)(this.cbTariffEnergy.SelectedIndex + 1);
				this.activecalendar.DefaultTariffDemand = (byte)(this.cbTariffDemand.SelectedIndex + 1);
			}
		}

		private void btn_Exit02_Click(object sender, EventArgs e)
		{
			// Closing is left to whoever subscribed to `onDelagateClose`. With no subscriber the
			// button does nothing.
			if (this.onDelagateClose != null)
			{
				this.onDelagateClose();
			}
		}

		/// <summary>
		/// Runs only when the form is shown as a tab. It validates and copies pending edits in a
		/// fixed order: passive tariff check, activation time, holiday check, default tariff.
		/// </summary>
		private void TariffForm_Leave(object sender, EventArgs e)
		{
			if (this.showType == ShowType.st_Tab)
			{
				if (this.bEditPassiveTariff)
				{
					this.CheckPassiveTariffValid();
				}
				this.FillActivatePassiveTime();
				// A failed holiday check ends the handler here, so pending default-tariff values
				// are not copied while holidays are invalid.
				if (this.bEditHoliday && !this.CheckHolidayValid())
				{
					return;
				}
				if (this.bEditDefaultTariff)
				{
					this.FillDefaultTariff();
				}
			}
		}

		/// <summary>
		/// Both tariff combos only mark the default tariff as edited. The values reach the calendar
		/// through `FillDefaultTariff`.
		/// </summary>
		private void cbTariffEnergy_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bEditDefaultTariff = true;
		}

		private void cbTariffDemand_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bEditDefaultTariff = true;
		}

		/// <summary>
		/// Marks the switch time as edited when the activation-date checkbox changes. The method is
		/// virtual, so derived forms may replace it.
		/// </summary>
		protected virtual void ck_actdate_CheckedChanged(object sender, EventArgs e)
		{
			this.bEditSwitchTime = true;
		}

		private void fdp_actdate_SelectedDateTimeChanged(object sender, EventArgs e)
		{
			this.bEditSwitchTime = true;
		}

		private void groupBox3_Enter(object sender, EventArgs e)
		{
		}

		private void pnl_bottom_Paint(object sender, PaintEventArgs e)
		{
		}

		private void btn_ActiveImmediately_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shows the selected tab-1 holiday in the editor controls. The four buttons are enabled
		/// only while something is selected: `btn_accepttometer` is set first and the others copy
		/// it, so all four always match.
		/// </summary>
		private void lv_holidayRec_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.lv_holidayRec.SelectedIndices.Count > 0)
			{
				ListViewItem item = this.lv_holidayRec.Items[this.lv_holidayRec.SelectedIndices[0]];
				this.ShowItemContent(item);
			}
			this.btn_accepttometer.Enabled = (this.lv_holidayRec.SelectedIndices.Count > 0);
			this.btn_delfrommeter.Enabled = this.btn_accepttometer.Enabled;
			this.btn_modify.Enabled = this.btn_accepttometer.Enabled;
			this.btn_del.Enabled = this.btn_delfrommeter.Enabled;
		}

		private void testToolStripMenuItemLoadfromXml_SmartXMLConfig_Click(object sender, EventArgs e)
		{
			// Loads the default XML config into a new `MeterClass`. Only its passive tariff and
			// activation time are copied into the calendar before the tariff view is redrawn.
			MeterClass meterclass = new MeterClass();
			PassiveTariffClass passiveTariff = SmartSetXMLDeer.LoadXml(meterclass).dConfig._PassiveTariff;
			this.activecalendar.PassiveTariff = passiveTariff.PassiveTariff;
			this.activecalendar.ActivatePassiveTime = passiveTariff.ActivatePassiveTime;
			this.LoadTariff(this.activecalendar.PassiveTariff);
			this.ShowStatusText("Load from XML OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
		}

		private void toolStripMenuItemLoadfromXml_Choosefile_Click(object sender, EventArgs e)
		{
			// Index 0 of `cb_seltariff` stands for the active tariff. The import writes only the
			// passive tariff, so nothing happens while index 0 is selected.
			if (this.cb_seltariff.SelectedIndex == 0)
			{
				return;
			}
			OpenFileDialog openFileDialog = new OpenFileDialog
			{
				Filter = "Tariff files(*.tou)|*.tou|XML files (*.xml)|*.xml"
			};
			if (openFileDialog.ShowDialog() == DialogResult.OK && this.activecalendar != null)
			{
				// The file name from the dialog is handed to `ImportPassiveTariff`. The view is
				// redrawn only when the import reports success.
				if (this.activecalendar.ImportPassiveTariff(openFileDialog.FileName))
				{
					this.LoadTariff(this.activecalendar.PassiveTariff);
					this.ShowStatusText(Const.S_ImpTouSucc);
				}
				else
				{
					this.ShowStatusText(Const.S_ImpTouFail);
				}
			}
		}

		private void testToolStripMenuItemSaveToXml_SmartXMLConfig_Click(object sender, EventArgs e)
		{
			if (this.activecalendar != null)
			{
				// The shared config instance is changed in place: its `_PassiveTariff` is replaced
				// by a new object built from the calendar, and `Save` then writes the whole config
				// to the default path.
				SmartConfigDeer dConfig = SmartSetXMLDeer.GetInstant().dConfig;
				// The status line is cleared first, so a leftover message does not stay up while
				// saving runs.
				this.ShowStatusText("");
				PassiveTariffClass passiveTariffClass = new PassiveTariffClass();
				passiveTariffClass.ActivatePassiveTime = this.activecalendar.ActivatePassiveTime;
				passiveTariffClass.PassiveTariff = this.activecalendar.PassiveTariff;
				passiveTariffClass.oBis = this.activecalendar.oBis;
				dConfig._PassiveTariff = passiveTariffClass;
				SmartSetXMLDeer.Save();
				this.ShowStatusText("Save OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
			}
			else
			{
				this.ShowStatusText("Save to XML failed.", en_state.en_error);
			}
		}

		private void saveToXMLchoosePathAndNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.activecalendar != null)
			{
				// Exports the table chosen in `cb_seltariff`: index 0 exports the active tariff,
				// any other index the passive one.
				if (this.cb_seltariff.SelectedIndex == 0)
				{
					this.ExportTariff(this.activecalendar.ActiveTariff);
				}
				else
				{
					this.ExportTariff(this.activecalendar.PassiveTariff);
				}
			}
		}

		private void btn_Method1_Click(object sender, EventArgs e)
		{
			// `Global.Start` and `Global.End` bracket the work, and `End` sits in `finally`, so it
			// runs even when the confirmation or the activation throws. An exception's message is
			// shown in the status line rather than escaping the handler.
			Global.Start((Button)sender, this);
			try
			{
				if (Global.GetAnswered("Warning", Const.S_SureToDo + this.btn_Method1.Text + "?", Const.S_Yes, Const.S_No))
				{
					this.ExecuteMehtod1();
				}
			}
			catch (Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		private void ExecuteMehtod1()
		{
			if (this.activecalendar != null)
			{
				// `ActivatePassiveCalendar` does the work over `dlmsoper`. The button's own text
				// is used in the status message either way, and a failure adds the protocol
				// layer's error.
				if (this.activecalendar.ActivatePassiveCalendar(this.dlmsoper))
				{
					this.ShowStatusText(this.btn_Method1.Text + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					this.ShowStatusText(this.btn_Method1.Text + " " + Const.S_Fail + ":" + this.dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Builds up to five context menus, each guarded by its own `IsShowSaveToBinFile_*` flag.
		/// Each gets a "Set to Meter" item and a "Save to Bin File" item with fixed sizes and Click
		/// handlers. Every call adds the items and subscribes the handlers again, so calling it
		/// twice makes one click run its handler twice.
		/// </summary>
		protected void InitSetOption()
		{
			if (this.IsShowSaveToBinFile_6_CalendarName)
			{
				this.cmsSetOption_6_CalendarName.Items.AddRange(new ToolStripItem[]
				{
					this.tsSetOption_SetToMeter_6_CalendarName,
					this.tsSetOption_SaveToBinFile_6_CalendarName
				});
				this.cmsSetOption_6_CalendarName.Name = "cmsSetOption_6_CalendarName";
				this.cmsSetOption_6_CalendarName.Size = new Size(423, 48);
				this.tsSetOption_SetToMeter_6_CalendarName.Name = "tsSetOption_SetToMeter";
				this.tsSetOption_SetToMeter_6_CalendarName.Size = new Size(422, 22);
				this.tsSetOption_SetToMeter_6_CalendarName.Text = "Set to Meter";
				this.tsSetOption_SetToMeter_6_CalendarName.Click += new EventHandler(this.tsSetOption_SetToMeter_6_CalendarName_Click);
				this.tsSetOption_SaveToBinFile_6_CalendarName.Name = "tsSetOption_SaveToBinFile_6_CalendarName";
				this.tsSetOption_SaveToBinFile_6_CalendarName.Size = new Size(422, 22);
				this.tsSetOption_SaveToBinFile_6_CalendarName.Text = "Save to Bin File";
				this.tsSetOption_SaveToBinFile_6_CalendarName.Click += new EventHandler(this.tsSetOption_SaveToBinFile_6_CalendarName_Click);
			}
			if (this.IsShowSaveToBinFile_7_SeasonProfilePassive)
			{
				this.cmsSetOption_7_SeasonProfilePassive.Items.AddRange(new ToolStripItem[]
				{
					this.tsSetOption_SetToMeter_7_SeasonProfilePassive,
					this.tsSetOption_SaveToBinFile_7_SeasonProfilePassive
				});
				this.cmsSetOption_7_SeasonProfilePassive.Name = "cmsSetOption_7_SeasonProfilePassive";
				this.cmsSetOption_7_SeasonProfilePassive.Size = new Size(423, 48);
				this.tsSetOption_SetToMeter_7_SeasonProfilePassive.Name = "tsSetOption_SetToMeter";
				this.tsSetOption_SetToMeter_7_SeasonProfilePassive.Size = new Size(422, 22);
				this.tsSetOption_SetToMeter_7_SeasonProfilePassive.Text = "Set to Meter";
				this.tsSetOption_SetToMeter_7_SeasonProfilePassive.Click += new EventHandler(this.tsSetOption_SetToMeter_7_SeasonProfilePassive_Click);
				this.tsSetOption_SaveToBinFile_7_SeasonProfilePassive.Name = "tsSetOption_SaveToBinFile_7_SeasonProfilePassive";
				this.tsSetOption_SaveToBinFile_7_SeasonProfilePassive.Size = new Size(422, 22);
				this.tsSetOption_SaveToBinFile_7_SeasonProfilePassive.Text = "Save to Bin File";
				this.tsSetOption_SaveToBinFile_7_SeasonProfilePassive.Click += new EventHandler(this.tsSetOption_SaveToBinFile_7_SeasonProfilePassive_Click);
			}
			if (this.IsShowSaveToBinFile_8_WeekProfileTablePassive)
			{
				this.cmsSetOption_8_WeekProfileTablePassive.Items.AddRange(new ToolStripItem[]
				{
					this.tsSetOption_SetToMeter_8_WeekProfileTablePassive,
					this.tsSetOption_SaveToBinFile_8_WeekProfileTablePassive
				});
				this.cmsSetOption_8_WeekProfileTablePassive.Name = "cmsSetOption_8_WeekProfileTablePassive";
				this.cmsSetOption_8_WeekProfileTablePassive.Size = new Size(423, 48);
				this.tsSetOption_SetToMeter_8_WeekProfileTablePassive.Name = "tsSetOption_SetToMeter";
				this.tsSetOption_SetToMeter_8_WeekProfileTablePassive.Size = new Size(422, 22);
				this.tsSetOption_SetToMeter_8_WeekProfileTablePassive.Text = "Set to Meter";
				this.tsSetOption_SetToMeter_8_WeekProfileTablePassive.Click += new EventHandler(this.tsSetOption_SetToMeter_8_WeekProfileTablePassive_Click);
				this.tsSetOption_SaveToBinFile_8_WeekProfileTablePassive.Name = "tsSetOption_SaveToBinFile_8_WeekProfileTablePassive";
				this.tsSetOption_SaveToBinFile_8_WeekProfileTablePassive.Size = new Size(422, 22);
				this.tsSetOption_SaveToBinFile_8_WeekProfileTablePassive.Text = "Save to Bin File";
				this.tsSetOption_SaveToBinFile_8_WeekProfileTablePassive.Click += new EventHandler(this.tsSetOption_SaveToBinFile_8_WeekProfileTablePassive_Click);
			}
			if (this.IsShowSaveToBinFile_9_DayProfileTblePassive)
			{
				this.cmsSetOption_9_DayProfileTblePassive.Items.AddRange(new ToolStripItem[]
				{
					this.tsSetOption_SetToMeter_9_DayProfileTblePassive,
					this.tsSetOption_SaveToBinFile_9_DayProfileTblePassive
				});
				this.cmsSetOption_9_DayProfileTblePassive.Name = "cmsSetOption_9_DayProfileTblePassive";
				this.cmsSetOption_9_DayProfileTblePassive.Size = new Size(423, 48);
				this.tsSetOption_SetToMeter_9_DayProfileTblePassive.Name = "tsSetOption_SetToMeter";
				this.tsSetOption_SetToMeter_9_DayProfileTblePassive.Size = new Size(422, 22);
				this.tsSetOption_SetToMeter_9_DayProfileTblePassive.Text = "Set to Meter";
				this.tsSetOption_SetToMeter_9_DayProfileTblePassive.Click += new EventHandler(this.tsSetOption_SetToMeter_9_DayProfileTblePassive_Click);
				this.tsSetOption_SaveToBinFile_9_DayProfileTblePassive.Name = "tsSetOption_SaveToBinFile_9_DayProfileTblePassive";
				this.tsSetOption_SaveToBinFile_9_DayProfileTblePassive.Size = new Size(422, 22);
				this.tsSetOption_SaveToBinFile_9_DayProfileTblePassive.Text = "Save to Bin File";
				this.tsSetOption_SaveToBinFile_9_DayProfileTblePassive.Click += new EventHandler(this.tsSetOption_SaveToBinFile_9_DayProfileTblePassive_Click);
			}
			if (this.IsShowSaveToBinFile_10_ActivatePassiveCalendarTime)
			{
				this.cmsSetOption_10_ActivatePassiveCalendarTime.Items.AddRange(new ToolStripItem[]
				{
					this.tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime,
					this.tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime
				});
				this.cmsSetOption_10_ActivatePassiveCalendarTime.Name = "cmsSetOption_10_ActivatePassiveCalendarTime";
				this.cmsSetOption_10_ActivatePassiveCalendarTime.Size = new Size(423, 48);
				this.tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime.Name = "tsSetOption_SetToMeter";
				this.tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime.Size = new Size(422, 22);
				this.tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime.Text = "Set to Meter";
				this.tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime.Click += new EventHandler(this.tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime_Click);
				this.tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime.Name = "tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime";
				this.tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime.Size = new Size(422, 22);
				this.tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime.Text = "Save to Bin File";
				this.tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime.Click += new EventHandler(this.tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime_Click);
			}
		}

		/// <summary>
		/// Each pair of handlers below calls one shared setter: the "Set to Meter" item passes
		/// false and the "Save to Bin File" item passes true.
		/// </summary>
		private void tsSetOption_SetToMeter_6_CalendarName_Click(object sender, EventArgs e)
		{
			this.SetCalendarName(false);
		}

		private void tsSetOption_SaveToBinFile_6_CalendarName_Click(object sender, EventArgs e)
		{
			this.SetCalendarName(true);
		}

		private void tsSetOption_SetToMeter_7_SeasonProfilePassive_Click(object sender, EventArgs e)
		{
			this.SetSeasonTariff(this.activecalendar.PassiveTariff, false);
		}

		private void tsSetOption_SaveToBinFile_7_SeasonProfilePassive_Click(object sender, EventArgs e)
		{
			// Season, week and day-profile setters return a success flag, which these bin-file
			// handlers turn into a status message. A failure adds the protocol layer's last error
			// message.
			if (this.SetSeasonTariff(this.activecalendar.PassiveTariff, true))
			{
				this.ShowStatusText(Const.S_SaveToBinFile + "season tariff " + Const.S_Succ, en_state.en_normal);
				return;
			}
			this.ShowStatusText(Const.S_SaveToBinFile + "season tariff Failed:" + this.dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
		}

		private void tsSetOption_SetToMeter_8_WeekProfileTablePassive_Click(object sender, EventArgs e)
		{
			this.SetWeekTariff(this.activecalendar.PassiveTariff, false);
		}

		private void tsSetOption_SaveToBinFile_8_WeekProfileTablePassive_Click(object sender, EventArgs e)
		{
			if (this.SetWeekTariff(this.activecalendar.PassiveTariff, true))
			{
				this.ShowStatusText(Const.S_SaveToBinFile + "week tariff " + Const.S_Succ, en_state.en_normal);
				return;
			}
			this.ShowStatusText(Const.S_SaveToBinFile + "week tariff Failed:" + this.dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
		}

		private void tsSetOption_SetToMeter_9_DayProfileTblePassive_Click(object sender, EventArgs e)
		{
			this.SetDayTariff(this.activecalendar.PassiveTariff, false);
		}

		private void tsSetOption_SaveToBinFile_9_DayProfileTblePassive_Click(object sender, EventArgs e)
		{
			if (this.SetDayTariff(this.activecalendar.PassiveTariff, true))
			{
				this.ShowStatusText(Const.S_SaveToBinFile + "day profile table passive " + Const.S_Succ, en_state.en_normal);
				return;
			}
			this.ShowStatusText(Const.S_SaveToBinFile + "day profile table passive Failed:" + this.dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
		}

		/// <summary>
		/// Here the setter is called without any status message, the same as for the calendar name.
		/// </summary>
		private void tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime_Click(object sender, EventArgs e)
		{
			this.SetActivePassiveTariffTime(false);
		}

		private void tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime_Click(object sender, EventArgs e)
		{
			this.SetActivePassiveTariffTime(true);
		}

		/// <summary>
		/// Responds to multi-batch commands. Read reads the tariff from the meter and Load redraws
		/// the calendar. Any other message is ignored.
		/// </summary>
		public override void ReciveMessage(MultiBatchFormMessage message)
		{
			switch (message)
			{
			case MultiBatchFormMessage.Read:
			{
				// The read result is stored, because it decides both the status text and whether
				// the day IDs are converted below.
				bool readOk = this.activecalendar.ReadTariff(this.dlmsoper);
				if (readOk)
				{
					this.ShowStatusText(Const.S_ReadTariffSucc);
				}
				else
				{
					this.ShowStatusText(Const.S_ReadTariffFail + ":" + this.dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
				// Index 0 selects the active table and index 1 the passive one. The conversion
				// below changes only the chosen table.
				TariffClass tariffClass = null;
				if (this.cb_seltariff.SelectedIndex == 0)
				{
					tariffClass = this.activecalendar.ActiveTariff;
				}
				else if (this.cb_seltariff.SelectedIndex == 1)
				{
					tariffClass = this.activecalendar.PassiveTariff;
				}
				if (readOk && Global.IsTariffUseBCDCode)
				{
					List<DayProfile> list = new List<DayProfile>();
					// BCD conversion of day IDs: each nibble holds one decimal digit, so Id 0x12
					// (18) becomes 1*10 + 2 = 12. This runs on whichever table is selected in
					// cb_seltariff, and only after a successful read.
					for (int i = 0; i < tariffClass.DayList.Count; i++)
					{
						DayProfile item = new DayProfile
						{
							Id = Convert.ToByte((int)tariffClass.DayList[i].Id / 16 * 10 + (int)tariffClass.DayList[i].Id % 16),
							Schedule = tariffClass.DayList[i].Schedule
						};
						list.Add(item);
					}
					// The converted profiles replace the whole `DayList`. Each `Schedule` object
					// is carried over as it is, and only the `Id` values are replaced.
					tariffClass.DayList = list;
				}
				break;
			}
			case MultiBatchFormMessage.Load:
				this.LoadActiveCalendar();
				break;
			}
		}

		/// <summary>
		/// Returns the live calendar object, so changes made by the batch caller show up in this
		/// form too.
		/// </summary>
		public override object GetMultiBatchData()
		{
			return this.activecalendar;
		}

		public override void SetMultiBatchData(object data)
		{
			// Null is ignored, and so is any object whose runtime type is not exactly
			// `ActiveCalendar`. The `GetType` comparison rejects subclasses as well.
			if (data == null || data.GetType() != typeof(ActiveCalendar))
			{
				return;
			}
			this.activecalendar = (data as ActiveCalendar);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer component container only on an explicit dispose. The base
			// class then finishes cleanup in both cases.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
