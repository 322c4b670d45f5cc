/*
 * Reads, shows, exports and writes the attributes of an extended load profile over a DLMS
 * connection, with one tree node per attribute. RefreshTreeNode_LoadProfileExtend chooses the
 * attribute from the node label and reads it through the profile object. Depending on the read
 * type, it then relabels the node, writes rows through SaveExportResult, or does both. For
 * captured data it first gets the capture object list, which drives the header row and the cell
 * formatting, both matched against the profile's CaptureObjDetails. Set_LoadProfileExtend writes
 * values back from the profile that a refresh stored in the node's Tag, and
 * CreateXmlElement_LoadProfileExtend saves the check states and the serialized profile as XML.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using BLL;
using Melsazo.DLMS;

using UtilityDLMSOBIS = SmartSet.Common.Common;
#endregion

namespace SmartSet.BatchSetting {
	public partial class BatchSettingParamExportClass {

		#region LoadProfileExtend. 

		/// <summary>
		/// Label matching is case-insensitive for Capture Objects, Sort Method, Sort Object and
		/// Profile Entries, but case-sensitive for Capture Period and Capture Datas.
		/// ReadType_onlyShow only updates the tree, ReadType_onlyExport only exports, and any other
		/// read type does both. Returns false when the label matches no branch or the chosen read
		/// fails.
		/// </summary>
		public bool RefreshTreeNode_LoadProfileExtend(
			DLMSOperator dlmsOper, TreeNode treenode, Forms.LoadProfileExtend loadProfile,
			Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false
			) {

			bool bSucc = false;
			// The profile is kept in Tag so that Set_LoadProfileExtend can cast it back later and
			// write its values. Export-only runs leave the node untouched, so a later set on that
			// node finds no profile.
			if( readType != Enum_ReadType.ReadType_onlyExport ) {
				treenode.Tag = loadProfile;

			}

			if( treenode.Text.ToUpper().Contains("Capture Objects".ToUpper()) ) {
				bSucc = loadProfile.FillCaptureObject(dlmsOper);
				if( bSucc ) {
					if( readType != Enum_ReadType.ReadType_onlyExport ) {
						// The count stays in the label until InitRefreshTreeNode_LoadProfileExtend
						// resets it to the bare name.
						treenode.Text = "Capture Objects:    Count:" + loadProfile.CaptureObjects.Count.ToString();
						treenode.ToolTipText = GetToolTipText_CaptureObjects(treenode.Text, loadProfile.CaptureObjects);
					}

					if( readType != Enum_ReadType.ReadType_onlyShow ) {
						SaveExportResult("Capture Objects:", "Count:" + loadProfile.CaptureObjects.Count.ToString());
						Export_CaptureObjects(loadProfile.CaptureObjects, loadProfile);
					}
				}
			} else if( treenode.Text.Contains("Capture Period") ) {
				bSucc = loadProfile.ReadCapturePeriod(dlmsOper);
				if( bSucc ) {
					if( readType != Enum_ReadType.ReadType_onlyExport ) {
						// uint.MaxValue marks the period as having no value, so only the bare
						// label is shown and the export row has no value cell.
						// Set_LoadProfileExtend uses the same marker to refuse the write.
						if( loadProfile.CapturePeriod == uint.MaxValue ) {
							treenode.Text = "Capture Period";
						} else {
							treenode.Text = "Capture Period : " + loadProfile.CapturePeriod.ToString();
						}
					}
					if( readType != Enum_ReadType.ReadType_onlyShow ) {
						if( loadProfile.CapturePeriod == uint.MaxValue ) {
							SaveExportResult("Capture Period");
						} else {
							SaveExportResult("Capture Period :", loadProfile.CapturePeriod.ToString());
						}
					}
					// With issavetobin, the period just read is written back through
					// SetCapturePeriod with true as the extra argument, and that call's result
					// replaces the read result.
					if( issavetobin ) {
						bSucc = loadProfile.SetCapturePeriod(dlmsOper, true);
					}
				}
			} else if( treenode.Text.ToUpper().Contains("Sort Method".ToUpper()) ) {
				bSucc = loadProfile.ReadSortMethod(dlmsOper);
				if( bSucc ) {
					if( readType != Enum_ReadType.ReadType_onlyExport ) {
						treenode.Text = "Sort Method : " + loadProfile.SortMethod.ToString();
					}
					if( readType != Enum_ReadType.ReadType_onlyShow ) {
						SaveExportResult("Sort Method :", loadProfile.SortMethod.ToString());
					}
				}
			} else if( treenode.Text.ToUpper().Contains("Sort Object".ToUpper()) ) {
				bSucc = loadProfile.ReadSortObject(dlmsOper);
				if( bSucc ) {
					if( readType != Enum_ReadType.ReadType_onlyExport ) {
						// An empty OBIS means the sort object is unset. The same check blocks
						// writing it in Set_LoadProfileExtend.
						if( string.IsNullOrEmpty(loadProfile.SortObject.OBIS) ) {
							treenode.Text = "Sort Object";
						} else {
							string strValue = string.Format("ClassID:{0}, Obis:{1}", loadProfile.SortObject.ClassId, loadProfile.SortObject.OBIS);
							treenode.Text = "Sort Object:  " + strValue;
						}
					}
					if( readType != Enum_ReadType.ReadType_onlyShow ) {
						if( string.IsNullOrEmpty(loadProfile.SortObject.OBIS) ) {
							SaveExportResult("Sort Object");
						} else {
							SaveExportResult("Sort Object : ", string.Format("ClassID:{0}, Obis:{1}", loadProfile.SortObject.ClassId, loadProfile.SortObject.OBIS));
						}
					}
				}
			} else if( treenode.Text.ToUpper().Contains("Profile Entries".ToUpper()) ) {
				bSucc = loadProfile.ReadProfileEntries(dlmsOper);
				if( bSucc ) {
					if( readType != Enum_ReadType.ReadType_onlyExport ) {
						treenode.Text = "Profile Entries : " + loadProfile.ProfileEntries.ToString();
					}
					if( readType != Enum_ReadType.ReadType_onlyShow ) {
						SaveExportResult("Profile Entries : ", loadProfile.ProfileEntries.ToString());
					}
				}
			} else if( treenode.Text.Contains("Capture Datas") ) {
				#region 读取Capture Objects
				// Any exception escaping the steps below sets the result to false and exports the
				// exception text.
				try {
					// In this mode, results are cached in Global.GlobalDictionary under text keys
					// built from the responding AP title, the profile OBIS and a suffix. For
					// example, AP title "T1" and OBIS "P" give "T1_P_CaptureObjects". A hit reuses
					// the stored list and skips both the meter read and the capture object export.
					// Keys are compared through ToString in a loop, not by dictionary lookup.
					if( Global.ProjectVersion == "WillowPre" && Global.bPreEstablished ) {
						if( Global.GlobalDictionary == null ) {
							Global.GlobalDictionary = new Dictionary<object, object>();
						}
						bool bReadCaptureObjects = true;
						foreach( KeyValuePair<object, object> kvp in Global.GlobalDictionary ) {
							if( kvp.Key.ToString() == dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle + "_" + loadProfile.OBIS + "_CaptureObjects" ) {
								loadProfile.CaptureObjects = (List<CaptureObject>)kvp.Value;
								bReadCaptureObjects = false;
								break;
							}
						}
						if( bReadCaptureObjects ) {
							bSucc = loadProfile.FillCaptureObject(dlmsOper);
							if( bSucc ) {
								if( readType != Enum_ReadType.ReadType_onlyShow ) {
									SaveExportResult("Capture Objects:", "Count:" + loadProfile.CaptureObjects.Count.ToString());
									Export_CaptureObjects(loadProfile.CaptureObjects, loadProfile);
								}
								// This is reached only when the loop above found no key with this
								// text, so the new entry is keyed per meter and per profile.
								Global.GlobalDictionary.Add(dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle + "_" + loadProfile.OBIS + "_CaptureObjects", loadProfile.CaptureObjects);
							} else {
								// A failed read ends the call here, before any data read, and the
								// node label is left as it was.
								return false;
							}
							// Without capture objects the data columns cannot be labelled or
							// formatted, so the data read is not attempted.
							if( loadProfile.CaptureObjects == null || loadProfile.CaptureObjects.Count == 0 ) {
								return false;
							}
						}
					} else {
						bSucc = loadProfile.FillCaptureObject(dlmsOper);
						if( bSucc ) {
							if( readType != Enum_ReadType.ReadType_onlyShow ) {
								SaveExportResult("Capture Objects:", "Count:" + loadProfile.CaptureObjects.Count.ToString());
								Export_CaptureObjects(loadProfile.CaptureObjects, loadProfile);
							}
						} else {
							return false;
						}
						if( loadProfile.CaptureObjects == null || loadProfile.CaptureObjects.Count == 0 ) {
							return false;
						}
					}
				#endregion

				#region 获取Capture Datas
					EntryDescriptor entrydesc;
					// For the four listed profile OBIS codes under this version check, rows are
					// requested by a date range built from the fixed values below rather than by
					// entry numbers.
					if( Global.ProjectVersion == "Camel"
						&& ( loadProfile.OBIS == "0100620101FF" || loadProfile.OBIS == "0100620102FF" || loadProfile.OBIS == "0100620103FF" || loadProfile.OBIS == "0100620104FF" ) ) {
						string fromYear = "2000";
						string fromMonth = "01";
						string fromDayOfMonth = "01";
						string toYear = "2999";
						string toMonth = "12";
						string toDayOfMonth = "30";
						string Hour = "0";
						string Minute = "0";
						string Second = "0";
						string Hour1 = "23";
						string Minute1 = "59";
						string Second1 = "59";
						CustomDateTime sdate = new CustomDateTime(fromYear, fromMonth, fromDayOfMonth, "FF", Hour, Minute, Second);
						CustomDateTime edate = new CustomDateTime(toYear, toMonth, toDayOfMonth, "FF", Hour1, Minute1, Second1);
						bSucc = loadProfile.GetProfileList(dlmsOper, sdate, edate, null, 2);
					} else {
						// Every other profile is read by entry number, and the select values "1"
						// and "0" are passed unchanged on each such read.
						entrydesc = new EntryDescriptor();
						entrydesc.From_select_value = "1";
						entrydesc.To_select_value = "0";

						if( Global.ProjectVersion == "WillowPre" && Global.bPreEstablished ) {
							if( Global.GlobalDictionary == null ) {
								Global.GlobalDictionary = new Dictionary<object, object>();
							}
							bool bReadEntriesInUse = true;
							uint entriesInUse = 0;
							foreach( KeyValuePair<object, object> kvp in Global.GlobalDictionary ) {
								if( kvp.Key.ToString() == dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle + "_" + loadProfile.OBIS + "_EntriesInUse" ) {
									entriesInUse = Convert.ToUInt32(kvp.Value);
									// Only the newest ProfileTotalEntry entries are requested.
									// With 1000 entries in use and ProfileTotalEntry 96, the range
									// is 905 to 1000. With 50 in use the range is 1 to 50. The
									// comparison is strict, so the subtraction never goes below 2.
									// Later calls for the same meter and profile reuse this first
									// cached count instead of reading it again.
									entrydesc.From_entry = (entriesInUse > ProfileTotalEntry ? (entriesInUse - ProfileTotalEntry + 1).ToString() : "1");
									entrydesc.To_entry = entriesInUse.ToString();
									bReadEntriesInUse = false;
									break;
								}
							}
							if( bReadEntriesInUse ) {
								bSucc = loadProfile.ReadEntriesInUse(dlmsOper);
								if( bSucc ) {
									entrydesc.From_entry = (loadProfile.EntriesInUse > ProfileTotalEntry ? (loadProfile.EntriesInUse - ProfileTotalEntry + 1).ToString() : "1");
									entrydesc.To_entry = loadProfile.EntriesInUse.ToString();
									Global.GlobalDictionary.Add(dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle + "_" + loadProfile.OBIS + "_EntriesInUse", loadProfile.EntriesInUse);
								} else {
									// If the count cannot be read, the range falls back to "1" to
									// "0" and the data read is still attempted.
									entrydesc.From_entry = "1";
									entrydesc.To_entry = "0";
								}
							}
						} else {
							bool bDone = loadProfile.ReadEntriesInUse(dlmsOper);
							if( bDone ) {
								entrydesc.From_entry = (loadProfile.EntriesInUse > ProfileTotalEntry ? (loadProfile.EntriesInUse - ProfileTotalEntry + 1).ToString() : "1");
								entrydesc.To_entry = loadProfile.EntriesInUse.ToString();
							} else {
								entrydesc.From_entry = "1";
								entrydesc.To_entry = "0";
							}
						}
						bSucc = loadProfile.GetProfileList(dlmsOper, entrydesc);
					}
					// Exceptions while exporting the results are written out but do not change
					// bSucc.
					try {
						if( bSucc ) {
							// profilelists holds one inner list per capture column, each with one
							// point per row, so the row count is the length of the first column.
							// Data rows are exported in every read type, including
							// ReadType_onlyShow.
							if( loadProfile.profilelists != null ) {
								if( loadProfile.profilelists.Count > 0 ) {
									if( readType != Enum_ReadType.ReadType_onlyExport ) {
										treenode.Text = "Capture Datas :    Count=" + loadProfile.profilelists[0].Count;
									}
									SaveExportResult("Capture Datas : ", "Count=" + loadProfile.profilelists[0].Count);
									// The header must be written before the rows, because both
									// follow the same column layout.
									Export_CaptureDatas_InitColumns(loadProfile);
									Export_CaptureDatas_FillListView(loadProfile.profilelists, loadProfile);
								} else {
									if( readType != Enum_ReadType.ReadType_onlyExport ) {
										treenode.Text = "Capture Datas :    Count=0";
									}
									SaveExportResult("Capture Datas : ", "Count=0");
								}
							} else {
								if( readType != Enum_ReadType.ReadType_onlyExport ) {
									treenode.Text = "Capture Datas :    Count=0";
								}
								SaveExportResult("Capture Datas : ", "Count=0");
							}
						} else {
							if( readType != Enum_ReadType.ReadType_onlyExport ) {
								treenode.Text = "Capture Datas :    Read failed";
							}
							SaveExportResult("Capture Datas : ", "Read failed");
						}
					} catch( Exception ex ) {
						SaveExportResult("SmartSet Exception Errors: ", ex.ToString());
					}
				#endregion
				} catch( Exception e ) {
					SaveExportResult("SmartSet Exception Errors: ", e.ToString());
					bSucc = false;
				}
			}
			return bSucc;
		}
		/// <summary>
		/// Copies the list into an array in order. A null list and an empty list both give null.
		/// </summary>
		string[] ListStringToArray(List<string> lst) {
			if( lst != null && lst.Count > 0 ) {
				string[] rst = new string[lst.Count];
				int i = 0;
				foreach( string str in lst ) {
					rst[i++] = str;
				}
				return rst;
			}
			return null;
		}
		/// <summary>
		/// Writes one export row per profile entry: a blank cell, the 1-based row number, then one
		/// or two cells per capture column. Values are indexed as list[column][row], and rows are
		/// counted from the first column. A cell that throws is written as the raw value plus the
		/// exception text, and the row continues.
		/// </summary>
		protected void Export_CaptureDatas_FillListView(List<List<CapturePoint>> list, Forms.LoadProfileExtend loadprofile) {
			if( list == null || loadprofile.CaptureObjects == null ) {
				return;
			}
			for( int index = 0; index < list[0].Count; index++ ) {
				List<string> lstValue = new List<string>();
				lstValue.Add(" ");
				lstValue.Add((index + 1).ToString());
				for( int j = 0; j < list.Count; j++ ) {
					string subitemvalue = list[j][index].Value;
					// The value is fetched before this check, so a column beyond the capture
					// object count is still indexed but produces no cell.
					if( loadprofile.CaptureObjects.Count <= j ) {
						continue;
					}

					try {
						#region Format capture datas
						string logicName = loadprofile.CaptureObjects[j].OBIS;
						Forms.Opal.CaptureObjDetail captureObjDetail =
						GetCaptureObjDetail(logicName, loadprofile.CaptureObjects[j].ClassId.ToString(),
						loadprofile.CaptureObjects[j].AttributeIndex.ToString(), loadprofile);
						if( captureObjDetail != null ) {
							if( captureObjDetail.strFormat != StrFormat.sf_None ) {
								// The parser's Encode result replaces the raw value only when it
								// is not null. Otherwise the raw value goes on to
								// Global.LoadProfile_ParseValue.
								Forms.Opal.IParse ps = Global.GetParseClass(captureObjDetail.strFormat);
								if( ps != null ) {
									object oRltValue = ps.Encode(subitemvalue);
									if( oRltValue != null ) {
										subitemvalue = oRltValue.ToString();
									}
								}
							}
						}
						lstValue.Add(Global.LoadProfile_ParseValue(loadprofile.CaptureObjects[j].OBIS, loadprofile.CaptureObjects[j].ClassId.ToString(), loadprofile.CaptureObjects[j].AttributeIndex.ToString(), subitemvalue));
						if( captureObjDetail != null ) {
							if( captureObjDetail.ValueDescriptions != null && captureObjDetail.ValueDescriptions.Count > 0 ) {
								// The extra cell matches the "Description" header that
								// Export_CaptureDatas_InitColumns adds under the same condition,
								// which keeps cells under their headers.
								lstValue.Add(captureObjDetail.GetValueDescription(subitemvalue));
							}
						}
						#endregion
					} catch( Exception e ) {
						lstValue.Add(subitemvalue + " Exception:" + e.ToString());
					}
				}
				SaveExportResult(ListStringToArray(lstValue));
			}
		}
		/// <summary>
		/// Same row layout as Export_CaptureDatas_FillListView, but each column's identity comes
		/// from defcapobj, whose OBIS, class and attribute are already strings, instead of from the
		/// profile's capture objects.
		/// </summary>
		protected void Export_CaptureDatas_FillListView_Def(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, Forms.LoadProfileExtend loadprofile) {
			if( list == null || defcapobj == null ) {
				return;
			}
			for( int index = 0; index < list[0].Count; index++ ) {
				List<string> lstValue = new List<string>();
				lstValue.Add(" ");
				lstValue.Add((index + 1).ToString());
				for( int j = 0; j < list.Count; j++ ) {
					string subitemvalue = list[j][index].Value;
					if( defcapobj.Count <= j ) {
						continue;
					}

					try {
						#region Format capture datas
						Forms.Opal.CaptureObjDetail captureObjDetail =
						GetCaptureObjDetail(defcapobj[j].OBISCode, defcapobj[j].ClassID,
						defcapobj[j].AttributeID, loadprofile);
						if( captureObjDetail != null ) {
							if( captureObjDetail.strFormat != StrFormat.sf_None ) {
								Forms.Opal.IParse ps = Global.GetParseClass(captureObjDetail.strFormat);
								if( ps != null ) {
									object oRltValue = ps.Encode(subitemvalue);
									if( oRltValue != null ) {
										subitemvalue = oRltValue.ToString();
									}
								}
							}
						}
						lstValue.Add(Global.LoadProfile_ParseValue(defcapobj[j].OBISCode, defcapobj[j].ClassID, defcapobj[j].AttributeID, subitemvalue));
						if( captureObjDetail != null ) {
							if( captureObjDetail.ValueDescriptions != null && captureObjDetail.ValueDescriptions.Count > 0 ) {
								lstValue.Add(captureObjDetail.GetValueDescription(subitemvalue));
							}
						}
						#endregion
					} catch( Exception e ) {
						lstValue.Add(subitemvalue + " Exception:" + e.ToString());
					}
				}
				SaveExportResult(ListStringToArray(lstValue));
			}
		}
		/// <summary>
		/// Builds the header row: a blank cell, "NO.", then one heading per capture object. Each
		/// heading is the OBIS passed through Hex2OBISCode in brackets, followed by a description.
		/// The description comes from the matching CaptureObjDetail, or from GetOBISDescription
		/// when that is empty.
		/// </summary>
		protected void Export_CaptureDatas_InitColumns(Forms.LoadProfileExtend loadprofile) {
			List<string> lstValue = new List<string>();
			lstValue.Add(" ");
			lstValue.Add("NO.");
			if( loadprofile != null && loadprofile.CaptureObjects != null ) {
				for( int i = 0; i < loadprofile.CaptureObjects.Count; i++ ) {
					CaptureObject captureobj = loadprofile.CaptureObjects[i];
					string description = "";
					Forms.Opal.CaptureObjDetail captureObjDetail = GetCaptureObjDetail(captureobj.OBIS, captureobj.ClassId.ToString(), captureobj.AttributeIndex.ToString(), loadprofile);
					if( captureObjDetail != null ) {
						description = captureObjDetail.Description;
					}
					if( description == "" ) {
						description = GetOBISDescription(captureobj.OBIS, captureobj.ClassId, captureobj.AttributeIndex);
					}
					description = "(" + UtilityDLMSOBIS.Hex2OBISCode(captureobj.OBIS) + ")" + description;
					lstValue.Add(description);
					if( captureObjDetail != null ) {
						if( captureObjDetail.ValueDescriptions != null && captureObjDetail.ValueDescriptions.Count > 0 ) {
							// Added only when the detail has value descriptions, matching the
							// extra cell that Export_CaptureDatas_FillListView writes for that
							// column.
							lstValue.Add("Description");
						}
					}
				}
			}
			SaveExportResult(ListStringToArray(lstValue));
		}
		/// <summary>
		/// Same header layout, built from DefCaptureObjects starting at Global.CapObjIndex instead
		/// of 0. Each heading gets the unit from DbAcsClass.GetUnit appended, wrapped by
		/// Global.Bracketed when the unit is not empty.
		/// </summary>
		protected void Export_CaptureDatas_InitColumns_Def(Forms.LoadProfileExtend loadprofile) {
			List<string> lstValue = new List<string>();
			lstValue.Add(" ");
			lstValue.Add("NO.");
			if( loadprofile != null && loadprofile.DefCaptureObjects != null ) {
				for( int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++ ) {
					DefineCaptureObject captureobj = loadprofile.DefCaptureObjects[i];
					string description = "";
					Forms.Opal.CaptureObjDetail captureObjDetail = GetCaptureObjDetail(captureobj.OBISCode, captureobj.ClassID, captureobj.AttributeID, loadprofile);
					if( captureObjDetail != null ) {
						description = captureObjDetail.Description;
					}
					if( description == "" ) {
						// ClassID and AttributeID are strings here. Convert.ToUInt16 and
						// Convert.ToSByte throw on text that is not numeric or is out of range.
						description = GetOBISDescription(captureobj.OBISCode, Convert.ToUInt16(captureobj.ClassID), Convert.ToSByte(captureobj.AttributeID));
					}
					description = "(" + UtilityDLMSOBIS.Hex2OBISCode(captureobj.OBISCode) + ")" + description;

					string strunit = Forms.DbAcs.DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
					if( strunit.CompareTo("") != 0 ) {
						strunit = Global.Bracketed(strunit);
					}
					lstValue.Add(description + strunit);
					if( captureObjDetail != null ) {
						if( captureObjDetail.ValueDescriptions != null && captureObjDetail.ValueDescriptions.Count > 0 ) {
							lstValue.Add("Description");
						}
					}
				}
			}
			SaveExportResult(ListStringToArray(lstValue));
		}
		/// <summary>
		/// Class id 115 needs the attribute index to pick a description. Every other class is
		/// described by OBIS and class alone. The method is virtual, so a derived class can replace
		/// the lookup.
		/// </summary>
		protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex) {
			if( classId == 115 ) {
				return (Global.GetDescriptionByIdAndAttr(obis, classId, attrIndex));
			} else {
				return (Global.GetDescription(obis, classId));
			}
		}
		/// <summary>
		/// Linear search where the first match wins. All three keys are compared as strings, so
		/// numeric ids must be passed as their ToString text, for example class 7 as "7". Returns
		/// null when the profile or its detail list is null, or when nothing matches.
		/// </summary>
		Forms.Opal.CaptureObjDetail GetCaptureObjDetail(string obis, string classId, string attrId, Forms.LoadProfileExtend loadprofile) {
			if( loadprofile != null && loadprofile.CaptureObjDetails != null ) {
				foreach( Forms.Opal.CaptureObjDetail captureObjDetail in loadprofile.CaptureObjDetails ) {
					if( captureObjDetail.ClassId.CompareTo(classId) == 0
						&& captureObjDetail.Obis.CompareTo(obis) == 0
						&& captureObjDetail.AttributeId.CompareTo(attrId) == 0
						) {
						return captureObjDetail;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Writes the one attribute named by the label and puts a report line in msg. An unchecked
		/// node counts as success: msg is empty and nothing is written. A null Tag gives
		/// "Error:Class is null", and a Tag of another type fails the cast and is reported through
		/// the catch. Labels are matched case-sensitively here, and a label matching no branch
		/// returns false with an empty msg.
		/// </summary>
		public bool Set_LoadProfileExtend(DLMSOperator dlmsOper, TreeNode child, ref string msg) {
			bool bSucc = false;
            msg = "";
            if (!child.Checked)
            {
                return true;
            }
			try {
				Forms.LoadProfileExtend loadProfile = (Forms.LoadProfileExtend)child.Tag;
				if( loadProfile != null ) {
					// Capture objects are written without a write-right check, unlike the
					// attributes below. A null or empty list is refused.
					if( child.Text.Contains("Capture Objects") ) {
						if( loadProfile.CaptureObjects == null || loadProfile.CaptureObjects.Count == 0 ) {
							bSucc = false;
							msg = " Capture Objects not set because is null";

						} else {
							bSucc = loadProfile.SetCaptureChannel(dlmsOper);
							msg = " Set Capture Objects " + (bSucc ? "OK" : "Failed") + "\n " + GetToolTipText_CaptureObjects(child.Text, loadProfile.CaptureObjects);
						}
					} else if( child.Text.Contains("Capture Period") ) {
						// Writing the period needs right 4. Sort method, sort object and entries
						// are checked against rights 5, 6 and 8. When the right is missing the
						// setting is skipped and reported as success.
						bool bWR = CheckWriteRight(loadProfile.lstRight, 4);
						if( bWR ) {
							// The same uint.MaxValue marker used when refreshing means no period
							// was read, so nothing is sent.
							if( loadProfile.CapturePeriod == uint.MaxValue ) {
								bSucc = false;
								msg = " Capture Period not set because value is null";
							} else {
								bSucc = loadProfile.SetCapturePeriod(dlmsOper);
								msg = " Set Capture Period " + (bSucc ? "OK" : "Failed") + "\n Capture Period = " + loadProfile.CapturePeriod.ToString();
							}
						} else {
							bSucc = true;
							msg = "Skip Set Capture Period,Only Read";
						}
					} else if( child.Text.Contains("Sort Method") ) {
						bool bWR = CheckWriteRight(loadProfile.lstRight, 5);
						if( bWR ) {
							bSucc = loadProfile.SetSortMethod(dlmsOper);
							msg = " Set Sort Method " + (bSucc ? "OK" : "Failed") + "\n Sort Method = " + loadProfile.SortMethod.ToString();
						} else {
							bSucc = true;
							msg = "Skip Set Sort Method,Only Read";
						}
					} else if( child.Text.Contains("Sort Object") ) {
						bool bWR = CheckWriteRight(loadProfile.lstRight, 6);
						if( bWR ) {
							if( string.IsNullOrEmpty(loadProfile.SortObject.OBIS) ) {
								bSucc = false;
								msg = " Sort Object not set because value is null";
							} else {
								bSucc = loadProfile.SetSortObject(dlmsOper);
								string tmpsname = string.Format("ClassID:{0}, Obis:{1}", loadProfile.SortObject.ClassId, loadProfile.SortObject.OBIS);
								msg = " Set Sort Object " + (bSucc ? "OK" : "Failed") + "\n Sort Object = " + tmpsname;
							}
						} else {
							bSucc = true;
							msg = "Skip Set Object,Only Read";
						}
					} else if( child.Text.Contains("Profile Entries") ) {
						bool bWR = CheckWriteRight(loadProfile.lstRight, 8);
						if( bWR ) {
							bSucc = loadProfile.SetProfileEntries(dlmsOper);
							msg = " Set Profile Entries " + (bSucc ? "OK" : "Failed") + "\n Profile Entries = " + loadProfile.ProfileEntries.ToString();
						} else {
							bSucc = true;
							msg = "Skip Set Profile Entries,Only Read";
						}
					}
				} else {
					bSucc = false;
					msg = "Error:Class is null";
				}
			} catch( Exception e ) {
				msg = " Set failed: " + e.Message;
				bSucc = false;
			}
			return bSucc;
		}
		/// <summary>
		/// Resets labels to their bare names before a new refresh, dropping counts and values.
		/// Capture Objects also loses its tooltip. A Capture Datas node keeps its text.
		/// </summary>
		public void InitRefreshTreeNode_LoadProfileExtend(TreeNode treenode) {

			if( treenode.Text.Contains("Capture Objects") ) {
				treenode.Text = "Capture Objects";
				treenode.ToolTipText = "";
			} else if( treenode.Text.Contains("Capture Period") ) {
				treenode.Text = "Capture Period";
			} else if( treenode.Text.Contains("Sort Method") ) {
				treenode.Text = "Sort Method";
			} else if( treenode.Text.Contains("Sort Object") ) {
				treenode.Text = "Sort Object";
			} else if( treenode.Text.Contains("Profile Entries") ) {
				treenode.Text = "Profile Entries";
			}
		}

		/// <summary>
		/// Builds the title, then one line per capture object with each field padded to a fixed
		/// width so the columns line up. The first item's number becomes "1" padded to three
		/// characters. Returns an empty string for a null or empty list.
		/// </summary>
		string GetToolTipText_CaptureObjects(string title, List<CaptureObject> lst) {
			if( lst == null || lst.Count == 0 ) {
				return "";
			}
			string rlt = title + "\nList details:\n";
			for( int i = 0; i < lst.Count; i++ ) {
				CaptureObject t = lst[i];
				rlt += string.Format(
					"NO.:{0}  OBIS:{1}  ClassID:{2}  Attribute:{3}  DataIndex:{4}\n"
					, (i + 1).ToString().PadRight(3)
					, t.OBIS.PadRight(22)
					, t.ClassId.ToString().PadRight(4)
					, t.AttributeIndex.ToString().PadRight(2)
					, t.DataIndex.ToString().PadRight(3)
				);
			}
			return rlt;
		}
		/// <summary>
		/// Exports a titled table with a header row and one row per capture object, numbered from
		/// 1, showing the readable OBIS and a description found the same way as the column
		/// headings. A null or empty list produces a single SaveExportResult(null) instead.
		/// </summary>
		void Export_CaptureObjects(List<CaptureObject> lst, Forms.LoadProfileExtend loadprofile) {
			if( lst == null || lst.Count == 0 ) {
				SaveExportResult(null);
				return;
			}
			SaveExportResult("Capture Objects List:");
			SaveExportResult("", "No.", "ClassId", "LogicalName", "AttrId", "DataIndex","Description");
			int i = 1;
			foreach( CaptureObject t in lst ) {
				//use definition attr
				string strdesc = "";
				Forms.Opal.CaptureObjDetail captureObjDetail = GetCaptureObjDetail(t.OBIS, t.ClassId.ToString(), t.AttributeIndex.ToString(), loadprofile);
				if( captureObjDetail != null ) {
					strdesc = captureObjDetail.Description;
				}
				if( strdesc == "" ) {
					strdesc = GetOBISDescription(t.OBIS, Convert.ToUInt16(t.ClassId), Convert.ToSByte(t.AttributeIndex));
				}
				SaveExportResult("", (i++).ToString(), t.ClassId.ToString(), UtilityDLMSOBIS.Hex2OBISCode(t.OBIS), t.AttributeIndex.ToString(), t.DataIndex.ToString(), strdesc);
			}
		}
		/// <summary>
		/// Same table without the Description column and without the detail lookup.
		/// </summary>
		void Export_CaptureObjects(List<CaptureObject> lst) {
			if( lst == null || lst.Count == 0 ) {
				SaveExportResult(null);
				return;
			}
			SaveExportResult("Capture Objects List:");
			SaveExportResult("", "No.", "ClassId", "LogicalName", "AttrId", "DataIndex");
			int i = 1;
			foreach( CaptureObject t in lst ) {
				SaveExportResult("", (i++).ToString(), t.ClassId.ToString(), UtilityDLMSOBIS.Hex2OBISCode(t.OBIS), t.AttributeIndex.ToString(), t.DataIndex.ToString());
			}
		}
		#endregion

		//get the part for NodeClass
		public XmlElement CreateXmlElement_LoadProfileExtend(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc) {
			// Returns a "Function" element labelled from the node text, the node class title, the
			// type name and the check state. The Item child is added only when the node has
			// children.
			XmlElement xmlelem = xmldoc.CreateElement("Function");
			SetAttributeNode(xmlelem, treenode.Text, nodeclass.tItle, "LoadProfileExtend", treenode.Checked);

			//set the each element
			Forms.LoadProfileExtend lp = (Forms.LoadProfileExtend)nodeclass.baseClass;
			if( treenode.Nodes != null && treenode.Nodes.Count > 0 ) {
				XmlElement xmlItem = xmldoc.CreateElement("Item");
				xmlItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

				// Each child's check state is saved only when the profile holds the matching
				// right: 3 for capture objects, 4 for period, 5 for sort method, 6 for sort object
				// and 8 for entries. The last four are the same rights Set_LoadProfileExtend
				// checks before writing.
				if( Global.CheckRight(lp.lstRight, 3) ) {
					xmlItem.SetAttribute("CaptureObjects_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Capture Objects", ""));
				}
				if( Global.CheckRight(lp.lstRight, 4) ) {
					xmlItem.SetAttribute("CapturePeriod_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Capture Period", ""));
				}
				if( Global.CheckRight(lp.lstRight, 5) ) {
					xmlItem.SetAttribute("SortMethod_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Sort Method", ""));
				}
				if( Global.CheckRight(lp.lstRight, 6) ) {
					xmlItem.SetAttribute("SortObject_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Sort Object", ""));
				}
				if( Global.CheckRight(lp.lstRight, 8) ) {
					xmlItem.SetAttribute("ProfileEntries_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Profile Entries", ""));
				}

				using( System.IO.MemoryStream stream = new System.IO.MemoryStream() ) {
					// XmlSerializer writes the profile's public fields and properties, so the
					// saved XML holds the values read from the meter.
					System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(Forms.LoadProfileExtend));
					ser.Serialize(stream, lp);
					// The serialized profile is loaded into a separate document, using the
					// encoding it declares, and its root is imported under xmlItem.
					stream.Position = 0;
					XmlDocument tmpdoc = new XmlDocument();
					tmpdoc.Load(stream);
					// ImportNode is required because a node created by tmpdoc cannot be appended
					// into xmldoc directly. The true argument copies all descendants.
					xmlItem.AppendChild(xmldoc.ImportNode(tmpdoc.DocumentElement, true));
				}

				xmlelem.AppendChild(xmlItem);
			}
			return xmlelem;

		}

	}
}
