/*
 * Builds the push setup form's per-attribute controls from a rights list and exchanges its data
 * with a parent batch window. DoComponentRights walks pushSetupClass.lstRight and sets control
 * visibility, the shared read and set buttons and which tab pages exist. It also sets the
 * IsShowSaveToBinFile flags, which InitSetOption later reads to fill each set-option context menu.
 * Each menu item's handler sends its set button and a save-to-file choice to a per-attribute
 * helper. ReciveMessage reads every attribute into a new Data object or exports Data as XML, and
 * GetMultiBatchData and SetMultiBatchData pass that same Data object in and out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using System.Xml;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
	public partial class PushSetupV2Form : BasicForm
	{
		/// <summary>
		/// Applies the rights list to the form. Attribute ids 2 to 7 and method id 1 each have
		/// their own case, and any other id is ignored. When the list is null or empty, nothing is
		/// touched, so every control keeps the visibility it already had. A control whose id never
		/// appears in the list also keeps its current state, because only the matching case writes
		/// to it.
		/// </summary>
		protected virtual void DoComponentRights()
		{
			// An exception reaches the catch below. Controls already handled for earlier entries
			// stay changed, and the tab pages keep whatever they had before.
			try
			{
				//遍历权限
				if (pushSetupClass != null && pushSetupClass.lstRight != null && pushSetupClass.lstRight.Count > 0)
				{
					// These flags start false and only ever become true inside the loop, so each
					// acts as an OR over all entries. For example, a list with id 2 set to ST_Read
					// and id 6 set to ST_Set ends with both bRead and bSet true.
					bool bRead = false;
					bool bSet = false;
					bool bOther = false;
					bool bOther2 = false;
					bool bMethod = false;

					//初始化每个选项读取还是写入到电表的权限
					IsShowSaveToBinFile = false;

					// Every save-to-bin flag is cleared before the loop, so a flag left over from
					// an earlier call cannot survive. Only the two SaveToBin rights turn a flag
					// back on.
					IsShowSaveToBinFile_2_push_object_list = false;
					IsShowSaveToBinFile_3_send_destination_and_method = false;
					IsShowSaveToBinFile_4_communication_window = false;
					IsShowSaveToBinFile_5_randomisation_start_interval = false;
					IsShowSaveToBinFile_6_number_of_retries = false;
					IsShowSaveToBinFile_7_repetition_delay = false;

					// When an id appears more than once, the later entry overwrites control
					// visibility. The flags above still keep anything an earlier entry set.
					foreach (RightInfo rinfo in pushSetupClass.lstRight)
					{
						if (rinfo.Type == en_AttrMethod.en_Attribute)
						{
							switch (rinfo.Id)
							{
								// For the push object list, the read button follows the read part
								// of the right and the set button follows the set part. The detail
								// panel appears only where setting is allowed, so ST_Read hides
								// it.
								case 2 /*push_object_list*/:
									switch (rinfo.Right)
									{
										// ST_AllAndSaveToBin shows the same controls as ST_All. It
										// differs only through the save-to-bin check after this
										// switch.
										case EN_ShowType.ST_All:
										case EN_ShowType.ST_AllAndSaveToBin:
											{
												gb_PushObjectList.Visible = true;
												btn_ReadPushObjectList.Visible = true;
												btn_SetPushObjectList.Visible = true;
												pnlPushObjectList_Detail.Visible = true;

												bRead = true;
												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Read:
											{
												gb_PushObjectList.Visible = true;
												btn_ReadPushObjectList.Visible = true;
												btn_SetPushObjectList.Visible = false;
												pnlPushObjectList_Detail.Visible = false;

												bRead = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_SetAndSaveToBin:
											{
												gb_PushObjectList.Visible = true;
												btn_ReadPushObjectList.Visible = false;
												btn_SetPushObjectList.Visible = true;
												pnlPushObjectList_Detail.Visible = true;

												bSet = true;
												bOther = true;
											}
											break;
										// ST_No hides only the group box, which also hides the
										// buttons and panel inside it, and leaves their own
										// Visible values unchanged.
										case EN_ShowType.ST_No:
											{
												gb_PushObjectList.Visible = false;
											}
											break;
									}

									// Either SaveToBin right turns on the form-wide flag and this
									// attribute's own flag. InitSetOption uses them to build the
									// general set menu and this attribute's menu.
									if (rinfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
										rinfo.Right == EN_ShowType.ST_SetAndSaveToBin)
									{
										IsShowSaveToBinFile = true;
										IsShowSaveToBinFile_2_push_object_list = true;
									}
									break;
								// Same pattern as id 2, except this group has no detail panel to
								// toggle.
								case 3 /*send_destination_and_method*/:
									switch (rinfo.Right)
									{
										case EN_ShowType.ST_All:
										case EN_ShowType.ST_AllAndSaveToBin:
											{
												gb_SendDestAndMeth.Visible = true;
												btn_ReadSendDestAndMeth.Visible = true;
												btn_SetSendDestAndMeth.Visible = true;

												bRead = true;
												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Read:
											{
												gb_SendDestAndMeth.Visible = true;
												btn_ReadSendDestAndMeth.Visible = true;
												btn_SetSendDestAndMeth.Visible = false;

												bRead = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_SetAndSaveToBin:
											{
												gb_SendDestAndMeth.Visible = true;
												btn_ReadSendDestAndMeth.Visible = false;
												btn_SetSendDestAndMeth.Visible = true;

												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_No:
											{
												gb_SendDestAndMeth.Visible = false;
											}
											break;
									}

									if (rinfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
										rinfo.Right == EN_ShowType.ST_SetAndSaveToBin)
									{
										IsShowSaveToBinFile = true;
										IsShowSaveToBinFile_3_send_destination_and_method = true;
									}
									break;
								// The communication window sets bOther2 instead of bOther, so its
								// right alone decides whether tab_CommWindow is shown.
								case 4 /*communication_window*/:
									switch (rinfo.Right)
									{
										case EN_ShowType.ST_All:
										case EN_ShowType.ST_AllAndSaveToBin:
											{
												gb_CommunicationWindow.Visible = true;
												btn_ReadCommunicationWindow.Visible = true;
												btn_SetCommunicationWindow.Visible = true;
												pnlCommunicationWindow_Detail.Visible = true;

												bRead = true;
												bSet = true;
												// bOther2 is set here, and only this case sets it.
												bOther2 = true;
											}
											break;
										case EN_ShowType.ST_Read:
											{
												gb_CommunicationWindow.Visible = true;
												btn_ReadCommunicationWindow.Visible = true;
												btn_SetCommunicationWindow.Visible = false;
												pnlCommunicationWindow_Detail.Visible = false;

												bRead = true;
												bOther2 = true;
											}
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_SetAndSaveToBin:
											{
												gb_CommunicationWindow.Visible = true;
												btn_ReadCommunicationWindow.Visible = false;
												btn_SetCommunicationWindow.Visible = true;
												pnlCommunicationWindow_Detail.Visible = true;

												bSet = true;
												bOther2 = true;
											}
											break;
										case EN_ShowType.ST_No:
											{
												gb_CommunicationWindow.Visible = false;
											}
											break;
									}

									if (rinfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
										rinfo.Right == EN_ShowType.ST_SetAndSaveToBin)
									{
										IsShowSaveToBinFile = true;
										IsShowSaveToBinFile_4_communication_window = true;
									}
									break;
								// These controls have no group box around them, so ST_No below has
								// to hide the label, text box and both buttons one by one.
								case 5 /*randomisation_start_interval*/:
									switch (rinfo.Right)
									{
										case EN_ShowType.ST_All:
										case EN_ShowType.ST_AllAndSaveToBin:
											{
												lab_RandStartIntvl.Visible = true;
												tb_RandStartIntvl.Visible = true;
												btn_ReadRandStartIntvl.Visible = true;
												btn_SetRandStartIntvl.Visible = true;

												bRead = true;
												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Read:
											{
												lab_RandStartIntvl.Visible = true;
												tb_RandStartIntvl.Visible = true;
												btn_ReadRandStartIntvl.Visible = true;
												btn_SetRandStartIntvl.Visible = false;

												bRead = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_SetAndSaveToBin:
											{
												lab_RandStartIntvl.Visible = true;
												tb_RandStartIntvl.Visible = true;
												btn_ReadRandStartIntvl.Visible = false;
												btn_SetRandStartIntvl.Visible = true;

												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_No:
											{
												lab_RandStartIntvl.Visible = false;
												tb_RandStartIntvl.Visible = false;
												btn_ReadRandStartIntvl.Visible = false;
												btn_SetRandStartIntvl.Visible = false;
											}
											break;
									}

									if (rinfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
										rinfo.Right == EN_ShowType.ST_SetAndSaveToBin)
									{
										IsShowSaveToBinFile = true;
										IsShowSaveToBinFile_5_randomisation_start_interval = true;
									}
									break;
								// Same per-control pattern as id 5. The rights for ids 2, 3, 5, 6
								// and 7 all feed bOther, so any one of them keeps tab_Other
								// present.
								case 6 /*number_of_retries*/:
									switch (rinfo.Right)
									{
										case EN_ShowType.ST_All:
										case EN_ShowType.ST_AllAndSaveToBin:
											{
												lab_NumberOfRetries.Visible = true;
												tb_NumberOfRetries.Visible = true;
												btn_ReadNumberOfRetries.Visible = true;
												btn_SetNumberOfRetries.Visible = true;

												bRead = true;
												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Read:
											{
												lab_NumberOfRetries.Visible = true;
												tb_NumberOfRetries.Visible = true;
												btn_ReadNumberOfRetries.Visible = true;
												btn_SetNumberOfRetries.Visible = false;

												bRead = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_SetAndSaveToBin:
											{
												lab_NumberOfRetries.Visible = true;
												tb_NumberOfRetries.Visible = true;
												btn_ReadNumberOfRetries.Visible = false;
												btn_SetNumberOfRetries.Visible = true;

												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_No:
											{
												lab_NumberOfRetries.Visible = false;
												tb_NumberOfRetries.Visible = false;
												btn_ReadNumberOfRetries.Visible = false;
												btn_SetNumberOfRetries.Visible = false;
											}
											break;
									}

									if (rinfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
										rinfo.Right == EN_ShowType.ST_SetAndSaveToBin)
									{
										IsShowSaveToBinFile = true;
										IsShowSaveToBinFile_6_number_of_retries = true;
									}
									break;
								// Same pattern again. Any value of Right not listed in the inner
								// switch leaves these controls as they were.
								case 7 /*repetition_delay*/:
									switch (rinfo.Right)
									{
										case EN_ShowType.ST_All:
										case EN_ShowType.ST_AllAndSaveToBin:
											{
												lab_RepetitionDelayMin.Visible = true;
												tb_RepetitionDelayMin.Visible = true;
												btn_ReadRepetitionDelay.Visible = true;
												btn_SetRepetitionDelay.Visible = true;

												bRead = true;
												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Read:
											{
												lab_RepetitionDelayMin.Visible = true;
												tb_RepetitionDelayMin.Visible = true;
												btn_ReadRepetitionDelay.Visible = true;
												btn_SetRepetitionDelay.Visible = false;

												bRead = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_Set:
										case EN_ShowType.ST_SetAndSaveToBin:
											{
												lab_RepetitionDelayMin.Visible = true;
												tb_RepetitionDelayMin.Visible = true;
												btn_ReadRepetitionDelay.Visible = false;
												btn_SetRepetitionDelay.Visible = true;

												bSet = true;
												bOther = true;
											}
											break;
										case EN_ShowType.ST_No:
											{
												lab_RepetitionDelayMin.Visible = false;
												tb_RepetitionDelayMin.Visible = false;
												btn_ReadRepetitionDelay.Visible = false;
												btn_SetRepetitionDelay.Visible = false;
											}
											break;
									}

									if (rinfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
										rinfo.Right == EN_ShowType.ST_SetAndSaveToBin)
									{
										IsShowSaveToBinFile = true;
										IsShowSaveToBinFile_7_repetition_delay = true;
									}
									break;
							}
						}
						else if (rinfo.Type == en_AttrMethod.en_Method)
						{
							switch (rinfo.Id)
							{
								// For the reset method, ST_No hides gbMethod. Every other right
								// value, including ones the attribute cases ignore, shows it and
								// sets bMethod.
								case 1: //reset
									switch (rinfo.Right)
									{
										case EN_ShowType.ST_No:
											{
												gbMethod.Visible = false;
											}
											break;
										default:
											{
												gbMethod.Visible = true;
												bMethod = true;
											}
											break;
									}
									break;
							}
						}
					}

					// The general read and set buttons appear only when at least one entry granted
					// read or set access.
					btn_read.Visible = bRead;
					btn_Set.Visible = bSet;

					// The Contains checks keep a page from being added twice or removed when it is
					// already absent. Add appends at the end, so a page that is put back goes
					// after the pages already present.
					if (bOther2)
					{
						if (!tabControl2.TabPages.Contains(tab_CommWindow))
							tabControl2.TabPages.Add(tab_CommWindow);
					}
					else
					{
						if (tabControl2.TabPages.Contains(tab_CommWindow))
							tabControl2.TabPages.Remove(tab_CommWindow);
					}

					// tab_Other stays present while any of ids 2, 3, 5, 6 or 7 has a right other
					// than ST_No.
					if (bOther)
					{
						if (!tabControl2.TabPages.Contains(tab_Other))
							tabControl2.TabPages.Add(tab_Other);
					}
					else
					{
						if (tabControl2.TabPages.Contains(tab_Other))
							tabControl2.TabPages.Remove(tab_Other);
					}

					// tab_Method depends only on the reset method entry. Without a method entry
					// whose id is 1, the page is removed.
					if (bMethod)
					{
						if (!tabControl2.TabPages.Contains(tab_Method))
							tabControl2.TabPages.Add(tab_Method);
					}
					else
					{
						if (tabControl2.TabPages.Contains(tab_Method))
							tabControl2.TabPages.Remove(tab_Method);
					}
				}
			}
			catch (Exception exc)
			{
				// The full exception text, including the stack trace, is shown with the error
				// state.
				ShowStatusText("DoComponentRights Exception:" + exc.ToString(), en_state.en_error);
			}
		}

		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabPage tp2 = tabControl2.SelectedTab;
			if (tp2 == tab_Other)
			{
			}
		}

		#region  选项及按钮权限
		/// <summary>
		/// Fills each context menu with its two items, but only for menus whose flag
		/// DoComponentRights has set. It has to run after DoComponentRights, or it sees the flags
		/// as they were before the rights were applied. Each call appends the items again and adds
		/// another Click subscription. After two calls, one click would run the handler twice.
		/// </summary>
		private void InitSetOption()
		{
			try
			{
				// The general menu goes with btn_Set and is built when any attribute was granted a
				// SaveToBin right.
				if (IsShowSaveToBinFile)
				{
					this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
					{
						this.tsSetOption_SetToMeter,
					    this.tsSetOption_SaveToBinFile
					});
					this.cmsSetOption.Name = "cmsSetOption";
					// Every menu uses the same fixed sizes: 423 by 48 for the strip and 422 by 22
					// for each item.
					this.cmsSetOption.Size = new System.Drawing.Size(423, 48);

					this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
					this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SetToMeter.Text = "Set to Meter";
					this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);

					this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
					this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
					this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
				}

				// Each per-attribute block repeats the general one with its own menu, items and
				// handlers.
				if (IsShowSaveToBinFile_2_push_object_list)
				{
					this.cmsSetOption_2_push_object_list.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
					{
						this.tsSetOption_SetToMeter_2_push_object_list,
					    this.tsSetOption_SaveToBinFile_2_push_object_list
					});
					this.cmsSetOption_2_push_object_list.Name = "cmsSetOption_2_push_object_list";
					this.cmsSetOption_2_push_object_list.Size = new System.Drawing.Size(423, 48);

					this.tsSetOption_SetToMeter_2_push_object_list.Name = "tsSetOption_SetToMeter_2_push_object_list";
					this.tsSetOption_SetToMeter_2_push_object_list.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SetToMeter_2_push_object_list.Text = "Set to Meter";
					this.tsSetOption_SetToMeter_2_push_object_list.Click += new System.EventHandler(this.tsSetOption_SetToMeter_2_push_object_list_Click);

					this.tsSetOption_SaveToBinFile_2_push_object_list.Name = "tsSetOption_SaveToBinFile_2_push_object_list";
					this.tsSetOption_SaveToBinFile_2_push_object_list.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SaveToBinFile_2_push_object_list.Text = "Save to Bin File";
					this.tsSetOption_SaveToBinFile_2_push_object_list.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_2_push_object_list_Click);
				}
				if (IsShowSaveToBinFile_3_send_destination_and_method)
				{
					this.cmsSetOption_3_send_destination_and_method.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
					{
						this.tsSetOption_SetToMeter_3_send_destination_and_method,
					    this.tsSetOption_SaveToBinFile_3_send_destination_and_method
					});
					this.cmsSetOption_3_send_destination_and_method.Name = "cmsSetOption_3_send_destination_and_method";
					this.cmsSetOption_3_send_destination_and_method.Size = new System.Drawing.Size(423, 48);

					this.tsSetOption_SetToMeter_3_send_destination_and_method.Name = "tsSetOption_SetToMeter_3_send_destination_and_method";
					this.tsSetOption_SetToMeter_3_send_destination_and_method.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SetToMeter_3_send_destination_and_method.Text = "Set to Meter";
					this.tsSetOption_SetToMeter_3_send_destination_and_method.Click += new System.EventHandler(this.tsSetOption_SetToMeter_3_send_destination_and_method_Click);

					this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Name = "tsSetOption_SaveToBinFile_3_send_destination_and_method";
					this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Text = "Save to Bin File";
					this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_3_send_destination_and_method_Click);
				}
				if (IsShowSaveToBinFile_4_communication_window)
				{
					this.cmsSetOption_4_communication_window.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
					{
						this.tsSetOption_SetToMeter_4_communication_window,
						this.tsSetOption_SaveToBinFile_4_communication_window
					});
					this.cmsSetOption_4_communication_window.Name = "cmsSetOption_4_communication_window";
					this.cmsSetOption_4_communication_window.Size = new System.Drawing.Size(423, 48);

					this.tsSetOption_SetToMeter_4_communication_window.Name = "tsSetOption_SetToMeter_4_communication_window";
					this.tsSetOption_SetToMeter_4_communication_window.Size = new System.Drawing.Size(422, 22);
					// Only the communication window items take their text through Lang.Get. The
					// other menus use the fixed English text.
					this.tsSetOption_SetToMeter_4_communication_window.Text = SmartSet.Common.Lang.Get("Set to Meter");
					this.tsSetOption_SetToMeter_4_communication_window.Click += new System.EventHandler(this.tsSetOption_SetToMeter_4_communication_window_Click);

					this.tsSetOption_SaveToBinFile_4_communication_window.Name = "tsSetOption_SaveToBinFile_4_communication_window";
					this.tsSetOption_SaveToBinFile_4_communication_window.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SaveToBinFile_4_communication_window.Text = SmartSet.Common.Lang.Get("Save to Bin File");
					this.tsSetOption_SaveToBinFile_4_communication_window.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_4_communication_window_Click);
				}
				if (IsShowSaveToBinFile_5_randomisation_start_interval)
				{
					this.cmsSetOption_5_randomisation_start_interval.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
					{
						this.tsSetOption_SetToMeter_5_randomisation_start_interval,
					    this.tsSetOption_SaveToBinFile_5_randomisation_start_interval
					});
					this.cmsSetOption_5_randomisation_start_interval.Name = "cmsSetOption_5_randomisation_start_interval";
					this.cmsSetOption_5_randomisation_start_interval.Size = new System.Drawing.Size(423, 48);

					this.tsSetOption_SetToMeter_5_randomisation_start_interval.Name = "tsSetOption_SetToMeter_5_randomisation_start_interval";
					this.tsSetOption_SetToMeter_5_randomisation_start_interval.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SetToMeter_5_randomisation_start_interval.Text = "Set to Meter";
					this.tsSetOption_SetToMeter_5_randomisation_start_interval.Click += new System.EventHandler(this.tsSetOption_SetToMeter_5_randomisation_start_interval_Click);

					this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Name = "tsSetOption_SaveToBinFile_5_randomisation_start_interval";
					this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Text = "Save to Bin File";
					this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_5_randomisation_start_interval_Click);
				}
				if (IsShowSaveToBinFile_6_number_of_retries)
				{
					this.cmsSetOption_6_number_of_retries.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
					{
						this.tsSetOption_SetToMeter_6_number_of_retries,
						this.tsSetOption_SaveToBinFile_6_number_of_retries
					});
					this.cmsSetOption_6_number_of_retries.Name = "cmsSetOption_6_number_of_retries";
					this.cmsSetOption_6_number_of_retries.Size = new System.Drawing.Size(423, 48);

					this.tsSetOption_SetToMeter_6_number_of_retries.Name = "tsSetOption_SetToMeter_6_number_of_retries";
					this.tsSetOption_SetToMeter_6_number_of_retries.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SetToMeter_6_number_of_retries.Text = "Set to Meter";
					this.tsSetOption_SetToMeter_6_number_of_retries.Click += new System.EventHandler(this.tsSetOption_SetToMeter_6_number_of_retries_Click);

					this.tsSetOption_SaveToBinFile_6_number_of_retries.Name = "tsSetOption_SaveToBinFile_6_number_of_retries";
					this.tsSetOption_SaveToBinFile_6_number_of_retries.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SaveToBinFile_6_number_of_retries.Text = "Save to Bin File";
					this.tsSetOption_SaveToBinFile_6_number_of_retries.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_6_number_of_retries_Click);
				}
				if (IsShowSaveToBinFile_7_repetition_delay)
				{
					this.cmsSetOption_7_repetition_delay.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
					{
						this.tsSetOption_SetToMeter_7_repetition_delay,
						this.tsSetOption_SaveToBinFile_7_repetition_delay
					});
					this.cmsSetOption_7_repetition_delay.Name = "cmsSetOption_7_repetition_delay";
					this.cmsSetOption_7_repetition_delay.Size = new System.Drawing.Size(423, 48);

					this.tsSetOption_SetToMeter_7_repetition_delay.Name = "tsSetOption_SetToMeter_7_repetition_delay";
					this.tsSetOption_SetToMeter_7_repetition_delay.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SetToMeter_7_repetition_delay.Text = "Set to Meter";
					this.tsSetOption_SetToMeter_7_repetition_delay.Click += new System.EventHandler(this.tsSetOption_SetToMeter_7_repetition_delay_Click);

					this.tsSetOption_SaveToBinFile_7_repetition_delay.Name = "tsSetOption_SaveToBinFile_7_repetition_delay";
					this.tsSetOption_SaveToBinFile_7_repetition_delay.Size = new System.Drawing.Size(422, 22);
					this.tsSetOption_SaveToBinFile_7_repetition_delay.Text = "Save to Bin File";
					this.tsSetOption_SaveToBinFile_7_repetition_delay.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_7_repetition_delay_Click);
				}
			}
			catch (Exception exc)
			{
				// This catch reports the error without the en_error state that DoComponentRights
				// passes.
				ShowStatusText("InitSetOption Exception:" + exc.ToString());
			}
		}
		#region 菜单事件
		/// <summary>
		/// Every menu handler passes the matching set button to a shared helper. The second
		/// argument is false for the Set to Meter item and true for the Save to Bin File item.
		/// </summary>
		private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
		{
			SetClick(btn_Set, false);
		}

		private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
		{
			SetClick(btn_Set, true);
		}

		/// <summary>
		/// The per-attribute handlers follow the same false/true pairing, each with its own helper
		/// and set button.
		/// </summary>
		private void tsSetOption_SetToMeter_2_push_object_list_Click(object sender, EventArgs e)
		{
			SetPushObjectListClick(btn_SetPushObjectList, false);
		}

		private void tsSetOption_SaveToBinFile_2_push_object_list_Click(object sender, EventArgs e)
		{
			SetPushObjectListClick(btn_SetPushObjectList, true);
		}

		private void tsSetOption_SetToMeter_3_send_destination_and_method_Click(object sender, EventArgs e)
		{
			SetSendDestAndMethClick(btn_SetSendDestAndMeth, false);
		}

		private void tsSetOption_SaveToBinFile_3_send_destination_and_method_Click(object sender, EventArgs e)
		{
			SetSendDestAndMethClick(btn_SetSendDestAndMeth, true);
		}

		private void tsSetOption_SetToMeter_4_communication_window_Click(object sender, EventArgs e)
		{
			SetCommunicationWindowClick(btn_SetCommunicationWindow, false);
		}

		private void tsSetOption_SaveToBinFile_4_communication_window_Click(object sender, EventArgs e)
		{
			SetCommunicationWindowClick(btn_SetCommunicationWindow, true);
		}

		private void tsSetOption_SetToMeter_5_randomisation_start_interval_Click(object sender, EventArgs e)
		{
			SetRandStartIntvlClick(btn_SetRandStartIntvl, false);
		}

		private void tsSetOption_SaveToBinFile_5_randomisation_start_interval_Click(object sender, EventArgs e)
		{
			SetRandStartIntvlClick(btn_SetRandStartIntvl, true);
		}

		private void tsSetOption_SetToMeter_6_number_of_retries_Click(object sender, EventArgs e)
		{
			SetNumberOfRetriesClick(btn_SetNumberOfRetries, false);
		}

		private void tsSetOption_SaveToBinFile_6_number_of_retries_Click(object sender, EventArgs e)
		{
			SetNumberOfRetriesClick(btn_SetNumberOfRetries, true);
		}

		private void tsSetOption_SetToMeter_7_repetition_delay_Click(object sender, EventArgs e)
		{
			SetRepetitionDelayClick(btn_SetRepetitionDelay, false);
		}

		private void tsSetOption_SaveToBinFile_7_repetition_delay_Click(object sender, EventArgs e)
		{
			SetRepetitionDelayClick(btn_SetRepetitionDelay, true);
		}
		#endregion
		#endregion

		#region  接收父窗体消息
		/// <summary>
		/// Handles the two batch messages the parent window sends, and every other message value
		/// does nothing. Read refreshes Data from the meter reads. Export turns the current Data
		/// into XML nodes under ResultElement. Export has no try/catch, so a null Data or a
		/// malformed destination string throws to the caller.
		/// </summary>
		public override void ReciveMessage(MultiBatchFormMessage message)
		{
			XmlElement ItemElement = null;
			XmlElement DataElement = null;
			XmlElement Element = null;

			switch (message)
			{
				case MultiBatchFormMessage.Read:
					{
						// Data is replaced before the six reads run, so they fill a new object and
						// nothing from an earlier read remains in it.
						Data = new DataStruct();

						ReadCommunicationWindow();
						ReadPushObjectList();
						ReadSendDestAndMeth();
						ReadRandStartIntvl();
						ReadRepetitionDelay();
						ReadNumberOfRetries();
					}
					break;

				case MultiBatchFormMessage.Export:
					{
						// The names are crossed over: ItemElement holds the outer "Data" element
						// and DataElement holds each "Item" element. The result is one "Data" node
						// with one "Item" child per attribute.
						ItemElement = ResultXml.CreateElement("Data");

						DataElement = ResultXml.CreateElement("Item");
						DataElement.SetAttribute("Name", "CommunicationWindow");
						// Each window becomes an "item" child whose start and end times are
						// formatted by Global.CustomDateTimeToDateTimeFormatString.
						foreach (WindowElement window in Data.CommunicationWindow)
						{
							Element = ResultXml.CreateElement("item");
							Element.SetAttribute("SatrtTime", Global.CustomDateTimeToDateTimeFormatString(window.StartTime));
							Element.SetAttribute("EndTime", Global.CustomDateTimeToDateTimeFormatString(window.EndTime));
							DataElement.AppendChild(Element);
						}
						ItemElement.AppendChild(DataElement);

						DataElement = ResultXml.CreateElement("Item");
						DataElement.SetAttribute("Name", "PushPbjectList");
						foreach (PushObject po in Data.PushObjectList)
						{
							Element = ResultXml.CreateElement("item");
							Element.SetAttribute("ClassID", po.ClassId.ToString());
							// The logical name is exported through Common.Hex2OBISCode, and the
							// other three fields as plain numbers.
							Element.SetAttribute("LogicalName", SmartSet.Common.Common.Hex2OBISCode(po.LogicalName));
							Element.SetAttribute("AttributeIndex", po.AttributeIndex.ToString());
							Element.SetAttribute("DataIndex", po.DataIndex.ToString());
							DataElement.AppendChild(Element);
						}
						ItemElement.AppendChild(DataElement);

						DataElement = ResultXml.CreateElement("Item");
						DataElement.SetAttribute("Name", "SendDestinationAndMethod");
						Element = ResultXml.CreateElement("item");
						SendDestinationAndMethodType at = Data.SendDestinationAndMethod;
						// The service number is used as an index into cb_Service's items, so the
						// export carries the item's display text. For example, a ServiceType of 1
						// with three items gives the text of the second item. A number at or past
						// the item count is written as the raw value.
						if (at.ServiceType < cb_Service.Items.Count)
						{
							Element.SetAttribute("Service", cb_Service.Items[(int)at.ServiceType].ToString());
						}
						else
						{
							Element.SetAttribute("Service", at.ServiceType.ToString());
						}
						DataElement.AppendChild(Element);

						// The destination is split into address and port text. Null or empty gives
						// two empty strings. The other two branches each parse the string in their
						// own way.
						String s = at.Destination;
						String IpString = "";
						String PortString = "";
						if (string.IsNullOrEmpty(s))
						{
							IpString = "";
							PortString = "";
						}
						else if (Global.IsCetus02Version && pushSetupClass.oBis == "0006190900FF")
						{
							// This branch applies only when Global.IsCetus02Version is true and
							// the object's oBis is "0006190900FF". It joins characters 0 to 11, 14
							// to 15 and 18 to 19 of the raw string with colons and leaves the port
							// empty. A string shorter than 20 characters makes Substring throw
							// ArgumentOutOfRangeException.
							IpString = s.Substring(0, 12) + ":" + s.Substring(14, 2) + ":" + s.Substring(18, 2);
							PortString = "";
						}
						else
						{
							// Elsewhere the raw destination is first converted by
							// Global.OctetStringToString.
							String Dest_String = Global.OctetStringToString(at.Destination);
							if (!string.IsNullOrEmpty(Dest_String))
							{
								int Index = Dest_String.LastIndexOf(':');
								if (Index > 0)
								{
									IpString = Dest_String.Substring(0, Index);
									PortString = Dest_String.Substring(Index + 1);
								}
								else
								{
									IpString = Dest_String;
									PortString = "";
								}
							}
							else
							{
								IpString = "";
								PortString = "";
							}
						}
						// Address and port go into two separate "item" children, each with one
						// attribute.
						Element = ResultXml.CreateElement("item");
						Element.SetAttribute("Destination", IpString);
						DataElement.AppendChild(Element);
						Element = ResultXml.CreateElement("item");
						Element.SetAttribute("Port", PortString);
						DataElement.AppendChild(Element);

						Element = ResultXml.CreateElement("item");
						// The message type is looked up in cb_Message's items in the same way as
						// the service, with the raw number as a fallback.
						if (at.MessageType < cb_Message.Items.Count)
						{
							Element.SetAttribute("Message", cb_Message.Items[(int)at.MessageType].ToString());
						}
						else
						{
							Element.SetAttribute("Message", at.MessageType.ToString());
						}
						DataElement.AppendChild(Element);
						ItemElement.AppendChild(DataElement);

						// The three scalar attributes are written as "Item" nodes that carry their
						// value in a Value attribute, with no children.
						DataElement = ResultXml.CreateElement("Item");
						DataElement.SetAttribute("Name", "RandomisationStartInterval");
						DataElement.SetAttribute("Value", Data.RandomisationStartInterval.ToString());
						ItemElement.AppendChild(DataElement);

						DataElement = ResultXml.CreateElement("Item");
						DataElement.SetAttribute("Name", "RepetitionDelay");
						DataElement.SetAttribute("Value", Data.RepetitionDelay.ToString());
						ItemElement.AppendChild(DataElement);

						DataElement = ResultXml.CreateElement("Item");
						DataElement.SetAttribute("Name", "NumberOfRetries");
						DataElement.SetAttribute("Value", Data.NumberOfRetries.ToString());
						ItemElement.AppendChild(DataElement);

						// Nothing reaches the result until this point, so an exception partway
						// through leaves ResultElement without this form's "Data" node.
						ResultElement.AppendChild(ItemElement);
					}
					break;
			}
		}

		/// <summary>
		/// Returns the Data object itself, so the caller holds whatever Data the form currently
		/// refers to.
		/// </summary>
		public override object GetMultiBatchData()
		{
			return Data;
		}

		/// <summary>
		/// Replaces Data with the caller's object. A value of any other type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public override void SetMultiBatchData(object data)
		{
			Data = (DataStruct)data;
		}
		#endregion

		#region  读取和设置推送保护参数
		private void btn_ReadPushProtectionParameters_Click(object sender, EventArgs e)
		{
			// Global.Start and Global.End bracket the read with the clicked button. The finally
			// block makes End run even when the read throws.
			Global.Start(sender as Button, this);

			try
			{
				// The values are shown only when ReadPushProtectionParameters returns true, so a
				// failed read leaves the display as it was.
				if (ReadPushProtectionParameters())
				{
					ShowPushProtectionParameters();
				}
			}
			catch (Exception exc)
			{
				// Only the exception message is shown here, not the full text that the rights code
				// reports.
				ShowStatusText(exc.Message, en_state.en_error);
			}
			finally
			{
				Global.End(sender as Button, this);
			}
		}
		#endregion
	}
}
