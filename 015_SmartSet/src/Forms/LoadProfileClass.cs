/*
 * Models one profile-generic object on a meter: its OBIS code, capture objects, capture period,
 * entry counts and sort settings, plus the rows read from its buffer. Every request goes through a
 * BLL.DLMSOperator passed in per call, and most methods first set OBISCode and AttributeID on the
 * operator's shared profile-generic object and then call Get, GetRequest or SetRequest, so that
 * pair must be set right before each request. The GetProfileList overloads share one pattern:
 * empty the row and definition lists, fetch a CatchDataPackage, append its capture points and
 * defined capture objects, and report through the owning meter's status text. The set operations
 * can instead only build the request PDU and write it to a bin file. CopyToHHU, CopyFromHHU and
 * Copy move the buffer lists between this object, MeterDataProfile and other instances by
 * reference.
 */
using System;
using System.Collections.Generic;
using PublicClass;
using Melsazo.DLMS;
using System.Xml.Serialization;
namespace SmartSet.Forms
{
    /// <summary>
    /// XmlSerializer only writes public read/write members, so the read-only meter properties are
    /// not written, and neither is any member tagged XmlIgnore below.
    /// </summary>
    [Serializable]
    public class LoadProfileClass : BaseClass
    {
        /// <summary>
        /// Owning meter. It is null after the parameterless constructor; then issp reports true,
        /// metertype "", calendar 0, and every status message is silently dropped.
        /// </summary>
        private MeterClass meter;
        /// <summary>
        /// Buffer rows. Each inner list is one element of a package's ListOfCapturePoints. It stays
        /// null after the parameterless constructor until ClearDataPackage or ClearProfileList
        /// allocates it.
        /// </summary>
        private List<List<BLL.CapturePoint>> _profilelists;
		/// <summary>
		/// Capture object definitions that came back with the last read. Same null rule as the row
		/// list.
		/// </summary>
		private List<BLL.DefineCaptureObject> _defcapobjects;
        /// <summary>
        /// Filled by ReadSortObject and sent by SetSortObject, both through attribute 6.
        /// </summary>
        public CaptureObject SortObject;
        /// <summary>
        /// When true, a GetProfileList read that returns at least one capture point also keeps the
        /// package's raw block-data PDU.
        /// </summary>
        private bool isStoredPduData_GetBlockData;
        /// <summary>
        /// Overwritten, not appended, by each read that returns points. A read with no points
        /// leaves the previous bytes in place.
        /// </summary>
        private byte[] pduData_GetBlockData;
        private IntPtr xmlBuffer_GetBlockData = IntPtr.Zero;

        /// <summary>
        /// When set, both range ends get Attr2_FixSetDeviationVal as their Deviation. It also turns
        /// off the whole-buffer widening in DealCustomDateTimeOfGetProfileList_Default.
        /// </summary>
        [XmlIgnore]
        public bool Attr2_IsFixSetDeviation;
        /// <summary>
        /// When set, both range ends get Attr2_FixSetStatusVal as their ClockStatus. Like the
        /// deviation flag, it turns off the whole-buffer widening.
        /// </summary>
        [XmlIgnore]
        public bool Attr2_IsFixSetStatus;
        /// <summary>
        /// When set, Dayofweek on both range ends is recomputed from the date fields before a
        /// time-range read.
        /// </summary>
        [XmlIgnore]
        public bool Attr2_IsFixSetWeek;
        [XmlIgnore]
        public bool Attr3_IsConfirmWhenSet;
        [XmlIgnore]
        public bool Attr4_IsConfirmWhenSet;
        /// <summary>
        /// Written into Deviation only while Attr2_IsFixSetDeviation is true and this string is not
        /// null or empty.
        /// </summary>
        [XmlIgnore]
        public string Attr2_FixSetDeviationVal = "8000";
        /// <summary>
        /// Written into ClockStatus only while Attr2_IsFixSetStatus is true and this string is not
        /// null or empty.
        /// </summary>
        [XmlIgnore]
        public string Attr2_FixSetStatusVal = "FF";
        [XmlIgnore]
        public string Attr3_ConfirmTextWhenSet = string.Empty;
        [XmlIgnore]
        public string Attr4_ConfirmTextWhenSet = string.Empty;

        [XmlIgnore]
        public bool IsStoredPduData_GetBlockData
        {
            get { return isStoredPduData_GetBlockData; }
            set { isStoredPduData_GetBlockData = value; }
        }

        /// <summary>
        /// Null until a read stores a PDU while IsStoredPduData_GetBlockData is true.
        /// </summary>
        [XmlIgnore]
        public byte[] PduData_GetBlockData
        {
            get { return pduData_GetBlockData; }
            set { pduData_GetBlockData = value; }
        }

        [XmlIgnore]
        public IntPtr XmlBuffer_GetBlockData
        {
            get { return xmlBuffer_GetBlockData; }
            set { xmlBuffer_GetBlockData = value; }
        }
        
		/// <summary>
		/// Returns the live list, not a copy. Because ClearDataPackage empties it in place, a list
		/// taken from here is emptied by the next read.
		/// </summary>
		public List<List<BLL.CapturePoint>> profilelists
        {
            get { return _profilelists; }
            set { _profilelists = value; }
        }

		/// <summary>
		/// Also the live list. It is shared with MeterDataProfile objects made by CopyToHHU and
		/// with instances filled by Copy.
		/// </summary>
		public List<BLL.DefineCaptureObject> DefCaptureObjects
		{
			get { return _defcapobjects; }
			set { _defcapobjects = value; }
		}

        /// <summary>
        /// The list LoadCaptureChannel fills and SetCaptureChannel sends. LoadCaptureChannel swaps
        /// in a new instance, so a reference taken earlier does not see the reloaded objects.
        /// </summary>
        public List<CaptureObject> CaptureObjects
        {
            get { return _capobjects; }
            set { _capobjects = value; }
        }

        /// <summary>
        /// Attribute 8 value. It starts at 1 and is changed only by ReadProfileEntries or the
        /// setter.
        /// </summary>
        private uint profileEntries = 1;
        /// <summary>
        /// SetCapturePeriod sends this value as it stands, including the 0xffffffff initial value
        /// when neither ReadCapturePeriod nor Copy has replaced it.
        /// </summary>
        public uint CapturePeriod
        {
            get { return _capturePeriod; }
            set { _capturePeriod = value; }
        }
        public uint ProfileEntries
        {
            get { return profileEntries; }
            set { profileEntries = value; }
        }

        /// <summary>
        /// Target of every request that does not take its own OBIS argument. While it is "", the
        /// date-range wrappers return false without a request or a status message.
        /// </summary>
        public string OBIS
        {
            get { return _obis; }
            set { _obis = value; }
        }
        #region Meter properties
        public bool issp
        {
            get
            {
                // With no meter attached, issp reports true.
                if (meter == null)
                    return true;
                else
                    return meter.issp;
            }
        }

        public string metertype
        {
            get
            {
                if (meter != null)
                    return meter.metertype;
                else
                    return "";
            }
        }

        public int calendar
        {
            get
            {
                if (meter != null)
                    return meter.calendar;
                else
                    return 0;
            }
        }
        #endregion

        /// <summary>
        /// Allocated here rather than in a constructor, so CaptureObjects is never null after
        /// either constructor.
        /// </summary>
        private List<CaptureObject> _capobjects = new List<CaptureObject>();
        /// <summary>
        /// 0xffffffff is the initial period until a read or Copy replaces it.
        /// </summary>
        private uint _capturePeriod = 0xffffffff;
		private string _obis = "";
        /// <summary>
        /// Attribute 5 value, read by ReadSortMethod and sent by SetSortMethod. It starts at 1.
        /// </summary>
        public byte SortMethod = 1;


        /// <summary>
        /// Leaves meter and both buffer lists null. A later GetProfileList allocates the lists
        /// through ClearDataPackage, but status messages stay silent because meter is null.
        /// </summary>
        public LoadProfileClass()
        { }
        /// <summary>
        /// The only path that allocates the buffer lists up front, so reads that skip clearing can
        /// append right away.
        /// </summary>
        public LoadProfileClass (MeterClass _meter)
        {
            meter=_meter;
            _profilelists = new List<List<BLL.CapturePoint>>();
			_defcapobjects = new List<BLL.DefineCaptureObject>();
        }
        /// <summary>
        /// Adds no status message of its own. LoadCaptureChannel reports only when the operator is
        /// null.
        /// </summary>
        public bool FillCaptureObject(BLL.DLMSOperator dlmsoper,string obis)
        {
            if (!LoadCaptureChannel(dlmsoper, obis))
                return false;
            return true; ;
        }

        /// <summary>
        /// Replaces CaptureObjects with the service's answer for the given OBIS. It returns true
        /// whenever the service returned a list, even an empty one, and false when it returned null
        /// or the operator is null.
        /// </summary>
        public bool LoadCaptureChannel(BLL.DLMSOperator dlmsoper, string obis)
        {
            if (dlmsoper != null)
            {
                // The old list is dropped before the request, so a failed read leaves
                // CaptureObjects empty rather than holding the previous objects.
                _capobjects = new List<CaptureObject>();
                _capobjects.Clear();

                List<CaptureObject> retlist = dlmsoper.GetDLMSService.GetCaptureObjects(obis);


                if (retlist != null && retlist.Count > 0)
                {
                    CopyCaptureObject(retlist);
                }
                // A non-null but empty answer counts as success and leaves CaptureObjects empty.
                return retlist != null;
            }
            else
            {
                if (meter != null)
                {
                    meter.ShowStatusText("Load capture channel failed", en_state.en_error);
                }
            }
            return false;

        }

        /// <summary>
        /// Copies each object field by field into new instances, so later edits to CaptureObjects
        /// do not reach the service's returned objects. Only AttributeIndex, ClassId, DataIndex and
        /// OBIS are carried over.
        /// </summary>
        private void CopyCaptureObject(List<CaptureObject> list)
        {
            if(list !=null && _capobjects !=null)
            {
                foreach(CaptureObject co in list)
                {
                    CaptureObject c = new CaptureObject();
                    c.AttributeIndex = co.AttributeIndex;
                    c.ClassId = co.ClassId;
                    c.DataIndex = co.DataIndex;
                    c.OBIS = co.OBIS;
                    _capobjects.Add(c);
                }
            }
        }

        /// <summary>
        /// A call with only an operator and an OBIS string binds here, because C# prefers the
        /// overload that needs no default arguments filled in. This is the live path: it sends
        /// CaptureObjects to the given OBIS.
        /// </summary>
        public bool SetCaptureChannel(BLL.DLMSOperator dlmsoper, string obis)
        {
            if (dlmsoper != null)
            {
                try
                {
                    // No connection check is made before sending. The operator's own state decides
                    // whether the set can go out.
                    if (dlmsoper.GetDLMSService.SetCaptureObjects(obis, _capobjects))
                    {
                        ShowStatusText(Const.S_SetCapObjSucc, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetCapObjFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }
                catch (Exception)
                {
                    // A thrown exception yields false with no status message, so the status line
                    // still shows whatever was posted before.
                    return false;
                }               
            }
            else
            {
                ShowStatusText(Const.S_SetCapObjFail+":"+Const.S_ObjNull, en_state.en_error);
                return false;
            }

        }

        /// <summary>
        /// When IsDoSaveToBinFile is true, the set request is only built and written to the bin
        /// file, not sent. IsJustReturnSetPdu is reset to false when the call ends, whether the set
        /// succeeds, fails or throws. This path also skips the try/catch used by the live path.
        /// </summary>
        public bool SetCaptureChannel(BLL.DLMSOperator dlmsoper, string obis,bool IsDoSaveToBinFile=false)
        {
            if (dlmsoper != null)
            {
                if (IsDoSaveToBinFile)
                {
                    // This flag lives on the operator's shared class DLMS object. It must be
                    // cleared again or later sets made through the same operator are affected. The
                    // early resets and the finally block both clear it.
                    dlmsoper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    try
                    {
                    if (dlmsoper.GetDLMSService.SetCaptureObjects(obis, _capobjects))
                    {
                        // JustReturnSetPduValue holds the request built by the call above. It is
                        // handed to the bin-file writer instead of being sent.
                        SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsoper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;

                        ShowStatusText(Const.S_SaveToBinFile +"capture object "+Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                        // Failure here is posted with the normal state rather than en_error,
                        // unlike the live path.
                        ShowStatusText(Const.S_SaveToBinFile + "capture object Failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                        return false;
                    }
                    }
                    finally
                    {
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }
                    
                }
                // Live path, same behaviour as the two-argument overload: no connection check, and
                // exceptions become a silent false.
                try
                {
                    if (dlmsoper.GetDLMSService.SetCaptureObjects(obis, _capobjects))
                    {
                        ShowStatusText(Const.S_SetCapObjSucc, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetCapObjFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                ShowStatusText(Const.S_SetCapObjFail + ":" + Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Reads the buffer filtered by a value range on restrictingobject, with the selected
        /// columns, for the given OBIS and attribute. It calls classProfileGeneric.GetBufferData
        /// directly rather than the DLMS service. The operator must report ConnectOk for
        /// Global.connectkey.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsoper, CaptureObject restrictingobject, uint fromValue, uint toValue, List<CaptureObject> selectObjs, string obis, byte attrid)
        {
            // Clearing runs before the connection check, so even a call that is refused leaves
            // both lists empty.
            ClearDataPackage();
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                try
                {
                    {
						BLL.CatchDataPackage datapackage = dlmsoper.GetClassDLMS.classProfileGeneric.GetBufferData(restrictingobject, fromValue, toValue, selectObjs, obis, attrid);
						
						#region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
                        // A null package and a null point list are handled alike: the operator's
                        // ErrorMessage is posted as the explanation.
                        if (datapackage == null)
                        {
                            ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return false;
                        }
                        else
                        {
							if (datapackage.ListOfCapturePoints == null)
                            {
                                ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                return false;
                            }
                            else
                            {
                                // Only a non-empty point list is appended, and only then is the
                                // PDU kept. Definitions are appended on their own test below.
                                if (datapackage.ListOfCapturePoints.Count > 0)
                                {
                                    _profilelists.AddRange(datapackage.ListOfCapturePoints);
                                    if (isStoredPduData_GetBlockData)
                                    {
                                        PduData_GetBlockData = datapackage.PduData_GetBlockData;
                                    }
                                }

                                if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
                                {
                                    _defcapobjects.AddRange(datapackage.DefineCapObjLists);
                                }
                                
                                // Success is reported even when the meter returned zero rows.
                                // Callers that need data must check profilelists.Count.
                                ShowStatusText("Get data OK", en_state.en_normal);
                                return true;
                            }
						}
						
						#endregion
                    }
                }
                catch (System.Exception ex)
                {
                    ShowStatusText("Get data failed: "+ex.Message, en_state.en_error);
                    return false;
                }

            }
            else
            {
                ShowStatusText("Get data failed: Not find dlms object", en_state.en_error);
                return false;
            }
        }

		/// <summary>
		/// Time-range read of all columns (the selection passed is null) through the DLMS service.
		/// It makes no changes to the dates itself. The wrapper that takes a byte attribute applies
		/// the fixed deviation, status and weekday rules before calling it.
		/// </summary>
		public bool GetProfileList(BLL.DLMSOperator dlmsoper, CustomDateTime _fromTime, CustomDateTime _toTime, string obis, byte attrid, bool isDcuReturnMetersProfile = false)
        {
            ClearDataPackage();
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                try
                {
					// isDcuReturnMetersProfile is forwarded unchanged to the service.
					BLL.CatchDataPackage datapackage = dlmsoper.GetDLMSService.GetCaptureData(_fromTime, _toTime, null, obis, attrid, isDcuReturnMetersProfile);
					
					#region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
                    if (datapackage == null)
                    {
                        ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                    else
                    {
						if (datapackage.ListOfCapturePoints == null)
                        {
                            ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return false;
                        }
                        else
                        {

                            if (datapackage.ListOfCapturePoints.Count > 0)
                            {
                                _profilelists.AddRange(datapackage.ListOfCapturePoints);
                                #region 暂时用于车台或集中器存储RESPONSE字符串
                                if (isStoredPduData_GetBlockData)
                                {
                                    PduData_GetBlockData = datapackage.PduData_GetBlockData;
                                }
                                #endregion
                            }

                            if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
                            {
                                _defcapobjects.AddRange(datapackage.DefineCapObjLists);
                            }
                            ShowStatusText("Get data OK", en_state.en_normal);
                            return true;
                        }
					}

					#endregion
                }
                catch (System.Exception ex)
                {
                    ShowStatusText("Get data failed: " + ex.Message, en_state.en_error);
                    return false;
                }

            }
            else
            {
                ShowStatusText("Get data failed: Not find dlms object", en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Value-range read that uses the OBIS property and always attribute 2. Failures are
        /// reported with S_ReadBlockProfileFail instead of the "Get data failed" text.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsoper, CaptureObject restrictObj, List<CaptureObject> selectCaptureObject,
            uint fromValue, uint toValue)
        {
            ClearDataPackage();
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                try
                {
					// Always attribute 2, and the instance OBIS rather than a parameter.
					BLL.CatchDataPackage datapackage = dlmsoper.GetClassDLMS.classProfileGeneric.GetBufferData(restrictObj, fromValue, toValue, selectCaptureObject, OBIS, 2);
					
					#region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
                    if (datapackage == null)
                    {
                        ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                    else
                    {
						if (datapackage.ListOfCapturePoints == null)
                        {
                            ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return false;
                        }
                        else
                        {

                            if (datapackage.ListOfCapturePoints.Count > 0)
                            {
                                _profilelists.AddRange(datapackage.ListOfCapturePoints);
                                #region 暂时用于车台或集中器存储RESPONSE字符串
                                if (isStoredPduData_GetBlockData)
                                {
                                    PduData_GetBlockData = datapackage.PduData_GetBlockData;
                                }
                                #endregion
                            }

                            if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
                            {
                                _defcapobjects.AddRange(datapackage.DefineCapObjLists);
                            }
                            
                            ShowStatusText("Get data OK", en_state.en_normal);
                            return true;
                        }
					}
					
					#endregion
                }
                catch (System.Exception ex)
                {
                    ShowStatusText(Const.S_ReadBlockProfileFail + ": " + ex.Message, en_state.en_error);
                    return false;
                }

            }
            else
            {
                ShowStatusText(Const.S_ReadBlockProfileFail + ": " + Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

		/// <summary>
		/// Like the value-range overload, but the bounds are octet strings passed to GetBufferData
		/// as given. isDcuReturnMetersProfile is forwarded.
		/// </summary>
		public bool GetProfileList(BLL.DLMSOperator dlmsoper, CaptureObject restrictObj, List<CaptureObject> selectCaptureObject, string fromOctstr, string toOctstr, bool isDcuReturnMetersProfile = false)
        {
            ClearDataPackage();
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                try
                {
					BLL.CatchDataPackage datapackage = dlmsoper.GetClassDLMS.classProfileGeneric.GetBufferData(restrictObj, fromOctstr, toOctstr, selectCaptureObject, OBIS, 2, isDcuReturnMetersProfile);
					
					#region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
                    if (datapackage == null)
                    {
                        ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                    else
                    {
						if (datapackage.ListOfCapturePoints == null)
                        {
                            ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return false;
                        }
                        else
                        {

                            if (datapackage.ListOfCapturePoints.Count > 0)
                            {
                                _profilelists.AddRange(datapackage.ListOfCapturePoints);
                                #region 暂时用于车台或集中器存储RESPONSE字符串
                                if (isStoredPduData_GetBlockData)
                                {
                                    PduData_GetBlockData = datapackage.PduData_GetBlockData;
                                }
                                #endregion
                            }

                            if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
                            {
                                _defcapobjects.AddRange(datapackage.DefineCapObjLists);
                            }
                           
                            ShowStatusText("Get data OK", en_state.en_normal);
                            return true;
                        }
					}
					
					#endregion
                }
                catch (System.Exception ex)
                {
                    ShowStatusText(Const.S_ReadBlockProfileFail + ": " + ex.Message, en_state.en_error);
                    return false;
                }

            }
            else
            {
                ShowStatusText(Const.S_ReadBlockProfileFail + ": " + Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Time-range read with an explicit column selection. Here the DCU flag is always false,
        /// and the dates are sent exactly as received.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsoper, CustomDateTime _fromTime, CustomDateTime _toTime, List<CaptureObject> selectObjs, string obis, byte attrid)
        {
            ClearDataPackage();
            string obiscode = SmartSet.Common.Common.Hex2OBISCode(obis);
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                try
                {
					// The raw obis argument is sent, not the converted obiscode.
					BLL.CatchDataPackage datapackage = dlmsoper.GetDLMSService.GetCaptureData(_fromTime, _toTime, selectObjs, obis, attrid, false);
					
					#region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
                    if (datapackage == null)
                    {
                        ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                    else
                    {
						if (datapackage.ListOfCapturePoints == null)
                        {
                            ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return false;
                        }
                        else
                        {

                            if (datapackage.ListOfCapturePoints.Count > 0)
                            {
                                _profilelists.AddRange(datapackage.ListOfCapturePoints);
                                #region 暂时用于车台或集中器存储RESPONSE字符串
                                if (isStoredPduData_GetBlockData)
                                {
                                    PduData_GetBlockData = datapackage.PduData_GetBlockData;
                                }
                                #endregion
                            }

                            if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
                            {
                                _defcapobjects.AddRange(datapackage.DefineCapObjLists);
                            }

                            ShowStatusText("Get data OK", en_state.en_normal);
                            return true;
                        }
					}
					
					#endregion
                }
                catch (System.Exception ex)
                {
                    ShowStatusText("Get data failed: " + ex.Message, en_state.en_error);
                    return false;
                }

            }
            else
            {
                ShowStatusText("Get data failed: Not find dlms object", en_state.en_error);
                return false;
            }
        }

        #region XmlArchive

        public override bool ExportXML(string filename)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region XmlArchive

        public override bool ImportXML(string filename)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion


        #region
        /// <summary>
        /// Adopts a MeterDataProfile's lists by reference rather than copying them. A null argument
        /// leaves this object unchanged.
        /// </summary>
        public void CopyFromHHU(MeterDataProfile meterdataprofile)
        {
            if (meterdataprofile != null)
            {
                // Shared with meterdataprofile from here on. Clearing either side through
                // ClearDataPackage empties both.
                _defcapobjects = meterdataprofile.captureObjs;
                // Each inner row list is taken over as is; only the outer list is new.
                _profilelists = ChangeToLists(meterdataprofile.capturePoints);
            }
        }

        /// <summary>
        /// Unwraps each CapturePointList into its lsCapturePoint list. For example, 3 wrappers give
        /// an outer list of 3 reused inner lists.
        /// </summary>
        private List<List<BLL.CapturePoint>> ChangeToLists(List<CapturePointList> list)
        {
            List<List<BLL.CapturePoint>> ret = new List<List<BLL.CapturePoint>>();

            foreach ( CapturePointList c in list)
            {
                ret.Add(c.lsCapturePoint);
            }
            return ret;

        }

        /// <summary>
        /// Inverse of ChangeToLists: wraps each existing row list in a new CapturePointList without
        /// copying the points.
        /// </summary>
        private List<CapturePointList> ChangeFormList(List<List<BLL.CapturePoint>> profileLists)
        {
            List<CapturePointList> list = new List<CapturePointList>();

            foreach (List<BLL.CapturePoint> c in profileLists)
            {
                CapturePointList pp = new CapturePointList();
                pp.lsCapturePoint = c;
                list.Add(pp);
            }
            return list;
        }

        /// <summary>
        /// Returns null when no rows are held. Otherwise the result shares the definitions list and
        /// every row list with this object, and it is tagged with the obis argument rather than the
        /// OBIS property.
        /// </summary>
        public MeterDataProfile CopyToHHU(string obis)
        {
			if (_profilelists != null && _profilelists.Count > 0)
			{
				return new MeterDataProfile()
					{
						OBISCode = obis,
						captureObjs = _defcapobjects,
						capturePoints = ChangeFormList(_profilelists)
					};
			}
			return null;
        }
        #endregion

		/// <summary>
		/// Time-range wrapper for all columns. When connected, it rewrites both ends with the
		/// fixed-field rules, then applies the default widening with isSelAllObjs true, so the
		/// Global start and end time substitution never applies here. It then calls the time-range
		/// overload with _obis. It returns false with no status when not connected or when _obis is
		/// "".
		/// </summary>
		public bool GetProfileList(BLL.DLMSOperator _dlmsoper, CustomDateTime dtfrom, CustomDateTime dtto, byte p, bool isDcuReturnMetersProfile = false)
		{

            if (_dlmsoper != null && _dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                // The fixed-field pass runs before the default pass. The default pass therefore
                // checks the wildcard values after deviation, status and weekday have been set.
                DealCustomDateTimeOfGetProfileList(ref dtfrom);
                DealCustomDateTimeOfGetProfileList(ref dtto);
                DealCustomDateTimeOfGetProfileList_Default(ref dtfrom, ref dtto, true);
                if (_obis != "")
                    return GetProfileList(_dlmsoper, dtfrom, dtto, _obis, p,isDcuReturnMetersProfile);
                else
                    return false;
            }
            else
                return false;
		}

        /// <summary>
        /// Applies the fixed-field options to one range end. Year, Month and Dayofmonth are parsed
        /// as decimal text, so with the weekday option on they must be numeric and form a valid
        /// date, otherwise the conversion or the DateTime constructor throws to the wrapper, which
        /// has no try block.
        /// </summary>
        private void DealCustomDateTimeOfGetProfileList(ref CustomDateTime value)
        {
            if (Attr2_IsFixSetDeviation && !string.IsNullOrEmpty(Attr2_FixSetDeviationVal))
            {
                value.Deviation = Attr2_FixSetDeviationVal;
            }
            if (Attr2_IsFixSetStatus && !string.IsNullOrEmpty(Attr2_FixSetStatusVal))
            {
                value.ClockStatus = Attr2_FixSetStatusVal;
            }
            if (Attr2_IsFixSetWeek)
            {
                // Any single wildcard among year, month and day makes the weekday a wildcard too.
                // For example, Month "FF" with a numeric year and day gives Dayofweek "FF".
                if (value.Year == "FFFF" || value.Month == "FF" || value.Dayofmonth == "FF")
                {
                    value.Dayofweek = "FF";
                }
                else
                {
                    DateTime dt = new DateTime(Convert.ToInt32(value.Year), Convert.ToInt32(value.Month), Convert.ToInt32(value.Dayofmonth));
                    // The weekday value from GetDayOfWeekByDlms is written as two hex digits, so a
                    // value of 7 becomes "07".
                    value.Dayofweek = ((byte)Global.GetDayOfWeekByDlms(dt.DayOfWeek)).ToString("X2");
                }
            }
        }

        /// <summary>
        /// Two stages. First, with neither fixed deviation nor fixed status, a start of year FFFF,
        /// month FF, day FF is widened to all-zero start fields and an all-FF end. Second, any end
        /// that is still a full wildcard takes the matching Global range time, but only when
        /// isSelAllObjs is false and that string is non-empty.
        /// </summary>
        private void DealCustomDateTimeOfGetProfileList_Default(ref CustomDateTime startDateTime, ref CustomDateTime toDateTime, bool isSelAllObjs)
        {
            if (!Attr2_IsFixSetDeviation && !Attr2_IsFixSetStatus)
            {
                // For example, start FFFF-FF-FF with both flags off becomes Year "0000" through
                // Deviation "0000". The end becomes all "FF" fields, even if its weekday was
                // computed earlier.
                if (startDateTime.Year == "FFFF" && startDateTime.Month == "FF" && startDateTime.Dayofmonth == "FF")
                {
                    startDateTime.Year = "0000";
                    startDateTime.Month = "00";
                    startDateTime.Dayofmonth = "00";
                    startDateTime.Dayofweek = "00";
                    startDateTime.Hour = "00";
                    startDateTime.Minute = "00";
                    startDateTime.Seconds = "00";
                    startDateTime.Hundredseconds = "00";
                    startDateTime.ClockStatus = "00";
                    startDateTime.Deviation = "0000";

                    toDateTime.Year = "FFFF";
                    toDateTime.Month = "FF";
                    toDateTime.Dayofmonth = "FF";
                    toDateTime.Dayofweek = "FF";
                    toDateTime.Hour = "FF";
                    toDateTime.Minute = "FF";
                    toDateTime.Seconds = "FF";
                    toDateTime.Hundredseconds = "FF";
                    toDateTime.ClockStatus = "FF";
                    toDateTime.Deviation = "FFFF";
                }
            }
            // Once the first stage has run, the start year is "0000", so this branch can only fire
            // when a fixed deviation or fixed status flag is on.
            if (startDateTime.Year == "FFFF" && startDateTime.Month == "FF" && startDateTime.Dayofmonth == "FF")
            {
                if (!string.IsNullOrEmpty(Global.LoadProfileReadbyRangeTotalTime_StartTime))
                {
                    if (!isSelAllObjs)
                    {
                        // Convert.ToDateTime parses with the current culture. Fields are then
                        // written as unpadded decimal text, so a month of 3 becomes "3", while
                        // ClockStatus and Deviation keep their earlier values.
                        DateTime dttransform = Convert.ToDateTime(Global.LoadProfileReadbyRangeTotalTime_StartTime);
                        startDateTime.Year = dttransform.Year.ToString();
                        startDateTime.Month = dttransform.Month.ToString();
                        startDateTime.Dayofmonth = dttransform.Day.ToString();
                        startDateTime.Dayofweek = ((byte)Global.GetDayOfWeekByDlms(dttransform.DayOfWeek)).ToString("X2");
                        startDateTime.Hour = dttransform.Hour.ToString();
                        startDateTime.Minute = dttransform.Minute.ToString();
                        startDateTime.Seconds = dttransform.Second.ToString();
                        startDateTime.Hundredseconds = "00";
                    }
                }
            }
            // The end can be a full wildcard here just because the first stage wrote it. So with
            // both flags off, a column selection and a Global end time, the range becomes all-zero
            // start up to that end time.
            if (toDateTime.Year == "FFFF" && toDateTime.Month == "FF" && toDateTime.Dayofmonth == "FF")
            {
                if (!string.IsNullOrEmpty(Global.LoadProfileReadbyRangeTotalTime_EndTime))
                {
                    if (!isSelAllObjs)
                    {
                        // The same conversion as for the start, using the Global end time string.
                        DateTime dttransform = Convert.ToDateTime(Global.LoadProfileReadbyRangeTotalTime_EndTime);
                        toDateTime.Year = dttransform.Year.ToString();
                        toDateTime.Month = dttransform.Month.ToString();
                        toDateTime.Dayofmonth = dttransform.Day.ToString();
                        toDateTime.Dayofweek = ((byte)Global.GetDayOfWeekByDlms(dttransform.DayOfWeek)).ToString("X2");
                        toDateTime.Hour = dttransform.Hour.ToString();
                        toDateTime.Minute = dttransform.Minute.ToString();
                        toDateTime.Seconds = dttransform.Second.ToString();
                        toDateTime.Hundredseconds = "00";
                    }
                }
            }
        }

        /// <summary>
        /// Time-range wrapper with a column selection. A null selection counts as all objects,
        /// which blocks the Global time substitution; a non-null one allows it. It then calls the
        /// selection-taking overload with _obis.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator _dlmsoper, CustomDateTime dtfrom, CustomDateTime dtto, List<CaptureObject> selectobjs, byte p)
		{

            if (_dlmsoper != null && _dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                DealCustomDateTimeOfGetProfileList(ref dtfrom);
                DealCustomDateTimeOfGetProfileList(ref dtto);
                DealCustomDateTimeOfGetProfileList_Default(ref dtfrom, ref dtto, selectobjs == null);
                if (_obis != "")
                    return GetProfileList(_dlmsoper, dtfrom, dtto, selectobjs, _obis, p);
                else
                    return false;
            }
            else
                return false;
		}

		/// <summary>
		/// Same bin-file pattern as SetCaptureChannel: the flag is cleared when the call ends. The
		/// bin-file path needs no connection, but the live path requires Connected to return
		/// Success.
		/// </summary>
		public bool SetCapturePeriod(BLL.DLMSOperator dlmsoper, bool IsDoSaveToBinFile = false)
		{

			// Both paths send _obis and _capturePeriod, so OBIS and CapturePeriod must be set
			// first.
			if (dlmsoper != null)
			{
				if (IsDoSaveToBinFile)
				{
					dlmsoper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
					try
					{
					if (dlmsoper.GetDLMSService.SetCapturePeriod(_obis, _capturePeriod))
					{
						// The PDU built under the flag is written to the bin file in place of
						// sending it.
						SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsoper.GetClassDLMS.JustReturnSetPduValue);
						dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;

						ShowStatusText(Const.S_SaveToBinFile + "capture period " + Const.S_Succ, en_state.en_normal);
						return true;
					}
					else
					{
						dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
						ShowStatusText(Const.S_SaveToBinFile + "capture period Failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
						return false;
					}
					}
					finally
					{
						dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
					}
				}
				else
				{
					// A refused connection returns false with no status message.
					if (dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
					{
						if (dlmsoper.GetDLMSService.SetCapturePeriod(_obis, _capturePeriod))
						{
							ShowStatusText(Const.S_SetCapPerSucc, en_state.en_normal);
							return true;
						}
						else
						{
							// This failure is posted with the normal state, not en_error.
							ShowStatusText(Const.S_SetCapPerFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
							return false;
						}
					}
					else
						return false;
				}
			}
			else
				return false;
		}

        /// <summary>
        /// Reads attribute 4 into CapturePeriod. There is no connection check here; a failed Get
        /// leaves the period unchanged.
        /// </summary>
        public bool ReadCapturePeriod(BLL.DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                // OBISCode and AttributeID are set together on the shared object, so Get does not
                // reuse values left behind by a previous request.
                dlmsoper.GetClassDLMS.classProfileGeneric.OBISCode = _obis;
                dlmsoper.GetClassDLMS.classProfileGeneric.AttributeID = 4;
				if (dlmsoper.GetClassDLMS.classProfileGeneric.Get())
                {
					_capturePeriod = dlmsoper.GetClassDLMS.classProfileGeneric.CapturePeriod;
                    ShowStatusText(Const.S_ReadCapPerSucc, en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_ReadCapPerFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Reads capture objects for the instance OBIS. Unlike the overload that takes an OBIS
        /// string, it posts a status message for success and for failure.
        /// </summary>
        public bool FillCaptureObject(BLL.DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                if (LoadCaptureChannel(dlmsoper, _obis))
                {
                    ShowStatusText(Const.S_ReadCapObjSucc, en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_ReadCapObjFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                ShowStatusText(Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Routes all of this class's messages to the owning meter. Without a meter, they go
        /// nowhere.
        /// </summary>
        private void ShowStatusText(string p, en_state state)
        {
            if (meter != null)
            {
                meter.ShowStatusText(p, state);
            }
        }

        /// <summary>
        /// A call with only an operator binds here, because C# prefers this overload over the one
        /// whose bool would take its default. It forwards to the two-argument live overload.
        /// </summary>
        public bool SetCaptureChannel(BLL.DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                return SetCaptureChannel(dlmsoper, _obis);
            }
            else
            {
                ShowStatusText(Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Reached only when the bool is passed explicitly. It forwards to the overload that can
        /// write to the bin file.
        /// </summary>
        public bool SetCaptureChannel(BLL.DLMSOperator dlmsoper, bool IsDoSaveToBinFile=false)
        {
            if (dlmsoper != null)
            {
                return SetCaptureChannel(dlmsoper, _obis, IsDoSaveToBinFile);
            }
            else
            {
                ShowStatusText(Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Attribute 7 as read by GetTotalEntry through classProfileGeneric. EntriesInUse holds the
        /// same attribute read by ReadEntriesInUse, and each keeps its own copy.
        /// </summary>
        private uint totalentry = 0;

        public uint TotalEntry
        {
            get { return totalentry; }
        }
        /// <summary>
        /// Requires a connection, and a refused connection is reported with S_ObjNull. On failure,
        /// TotalEntry keeps its previous value.
        /// </summary>
        public bool GetTotalEntry(BLL.DLMSOperator dlmsoper)
        {
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                dlmsoper.GetClassDLMS.classProfileGeneric.OBISCode = _obis;
                dlmsoper.GetClassDLMS.classProfileGeneric.AttributeID = 7;
                if (dlmsoper.GetClassDLMS.classProfileGeneric.Get())
                {
                    totalentry = dlmsoper.GetClassDLMS.classProfileGeneric.EntriesInUse;
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                ShowStatusText(Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// for read by entry
        /// </summary>

        public bool GetProfileList(BLL.DLMSOperator dlmsoper,EntryDescriptor entry)
        {
            // The entry descriptor and the instance OBIS define the read. As in the other
            // overloads, the lists are emptied before the connection check.
            ClearDataPackage();
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                try
                {
                    {
                        BLL.CatchDataPackage datapackage = dlmsoper.GetDLMSService.GetCaptureData(_obis,entry);
						
                        #region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
                        if (datapackage == null)
                        {
                            // Two messages are posted, first naming the failed check, then the
                            // operator's ErrorMessage.
                            ShowStatusText("datapackage is null", en_state.en_error);
                            ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return false;
                        }
                        else
                        {
                            if (datapackage.ListOfCapturePoints == null)
                            {
                                ShowStatusText("datapackage.ListOfCapturePoints is null", en_state.en_error);
                                ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                return false;
                            }
                            else
                            {
                                if (datapackage.ListOfCapturePoints.Count > 0)
                                {
                                    _profilelists.AddRange(datapackage.ListOfCapturePoints);
                                    #region 暂时用于车台或集中器存储RESPONSE字符串
                                    if (isStoredPduData_GetBlockData)
                                    {
                                        PduData_GetBlockData = datapackage.PduData_GetBlockData;
                                    }
                                    #endregion
                                }

                                if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
                                {
                                    _defcapobjects.AddRange(datapackage.DefineCapObjLists);
                                }
                                
                                ShowStatusText("Get data OK", en_state.en_normal);
                                return true;
                            }
                        }

						#endregion
                    }
                }
                catch (System.Exception ex)
                {
                    ShowStatusText(Const.S_ReadBlockProfileFail + ": " + ex.Message, en_state.en_error);
                    return false;
                }

            }
            else
            {
                ShowStatusText(Const.S_ReadBlockProfileFail + ": " + Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Reads with only the instance OBIS and a false flag; no range, entry limits or column
        /// selection is passed.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsoper)
        {
            ClearDataPackage();
            if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                try
                {
                    {
                        BLL.CatchDataPackage datapackage = dlmsoper.GetDLMSService.GetCaptureData(_obis, false);
						
						#region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
                        if (datapackage == null)
                        {
                            ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return false;
                        }
                        else
                        {
                            if (datapackage.ListOfCapturePoints == null)
                            {
                                ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                return false;
                            }
                            else
                            {


                                if (datapackage.ListOfCapturePoints.Count > 0)
                                {

                                    _profilelists.AddRange(datapackage.ListOfCapturePoints);
                                    #region 暂时用于车台或集中器存储RESPONSE字符串
                                    if (isStoredPduData_GetBlockData)
                                    {
                                        PduData_GetBlockData = datapackage.PduData_GetBlockData;
                                    }
                                    #endregion
                                }

                                if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
                                {
                                    _defcapobjects.AddRange(datapackage.DefineCapObjLists);
                                }
                                
                                ShowStatusText("Get data OK", en_state.en_normal);
                                return true;
                            }
                        }
						#endregion
                    }

                }
                catch (System.Exception ex)
                {
                    ShowStatusText(Const.S_ReadBlockProfileFail + ": " + ex.Message, en_state.en_error);
                    return false;
                }

            }
            else
            {
                ShowStatusText(Const.S_ReadBlockProfileFail + ": " + Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }
        /// <summary>
        /// Both lists are emptied in place rather than replaced. Any list shared through Copy,
        /// CopyFromHHU, CopyToHHU or the public properties is emptied as well.
        /// </summary>
        private void ClearDataPackage()
        {
            ClearProfileList();
            ClearDefCapObjs();
        }
        
        private void ClearDefCapObjs()
        {
            if (_defcapobjects == null)
            {
                _defcapobjects = new List<BLL.DefineCaptureObject>();
            }
            else
            {
                _defcapobjects.Clear();
            }
        }

        /// <summary>
        /// Allocates the list when it is null, so the row list is never null after this call.
        /// </summary>
        public void  ClearProfileList()
        {
            if (_profilelists == null)
            {
                _profilelists = new List<List<BLL.CapturePoint>>();
            }
 	        else
            {
                _profilelists.Clear();
            }

        }
        #region COSEM保护版本

        /// <summary>
        /// Filled only by ReadEntriesInUse. It is separate from TotalEntry.
        /// </summary>
        public uint EntriesInUse;

        /// <summary>
        /// Reads attribute 8 into ProfileEntries through
        /// GetClassDLMS._classDLMS.ClassProfileGeneric and GetRequest, not the classProfileGeneric
        /// path used above. There is no connection check and no status message.
        /// </summary>
        internal bool ReadProfileEntries(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.OBISCode = OBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.AttributeID = 8;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.GetRequest())
                {
                    profileEntries = dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.ProfileEntries;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sends the current ProfileEntries value as attribute 8 and returns the library's result
        /// directly.
        /// </summary>
        internal bool SetProfileEntries(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.OBISCode = OBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.AttributeID = 8;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.ProfileEntries = profileEntries;
                return dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 5 into SortMethod. On failure the field keeps its previous value.
        /// </summary>
        internal bool ReadSortMethod(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.OBISCode = OBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.AttributeID = 5;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.GetRequest())
                {
                    SortMethod = dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.SortMethod;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sends SortMethod as attribute 5 for the instance OBIS.
        /// </summary>
        internal bool SetSortMethod(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.OBISCode = OBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.AttributeID = 5;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.SortMethod = SortMethod;
                return dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Takes another instance's capture objects as field-by-field copies and its capture period
        /// as a value. The buffer rows and definitions are taken by reference, so the two instances
        /// share them afterwards. OBIS, sort settings and entry counts are not copied.
        /// </summary>
        internal void Copy(SmartSet.Forms.LoadProfileClass loadProfileClass)
        {
            if (_capobjects == null)
            {
                _capobjects = new List<CaptureObject>();
            }
            // The list is emptied even when the argument is null, so Copy(null) leaves
            // CaptureObjects empty while everything else stays.
            _capobjects.Clear();
            if (loadProfileClass != null)
            {
                foreach (CaptureObject co in loadProfileClass.CaptureObjects)
                {
                    CaptureObject c = new CaptureObject();
                    c.AttributeIndex = co.AttributeIndex;
                    c.ClassId = co.ClassId;
                    c.DataIndex = co.DataIndex;
                    c.OBIS = co.OBIS;
                    _capobjects.Add(c);
                }

                _capturePeriod = loadProfileClass.CapturePeriod;
                CopyBuffer(loadProfileClass.profilelists);
                CopyDefCaptureObj(loadProfileClass.DefCaptureObjects);
            }
        }

		/// <summary>
		/// Plain reference assignment: later changes through either instance are visible to both.
		/// </summary>
		private void CopyDefCaptureObj(List<BLL.DefineCaptureObject> list)
		{
			_defcapobjects = list;
		}

        /// <summary>
        /// Also by reference: a ClearDataPackage on either instance empties the shared rows.
        /// </summary>
        private void CopyBuffer(List<List<BLL.CapturePoint>> list)
        {
            _profilelists = list;

        }

        /// <summary>
        /// Reads attribute 6. The object returned by the library is stored as is.
        /// </summary>
        internal bool ReadSortObject(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.OBISCode = OBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.AttributeID = 6;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.GetRequest())
                {
                    SortObject = dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.SortObject;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sends SortObject as attribute 6. Whether a null SortObject is accepted is decided by the
        /// library.
        /// </summary>
        internal bool SetSortObject(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.OBISCode = OBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.AttributeID = 6;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.SortObject = SortObject;
                return dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 7 into EntriesInUse through the _classDLMS path, leaving TotalEntry
        /// untouched.
        /// </summary>
        internal bool ReadEntriesInUse(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.OBISCode = OBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.AttributeID = 7;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.GetRequest())
                {
                    EntriesInUse = dlmsOper.GetClassDLMS._classDLMS.ClassProfileGeneric.EntriesInUse;
                    return true;
                }
                return false;
            }
            return false;
        }



        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Orders two capture-object lists element by element on ClassId, then AttributeIndex, then
        /// OBIS with string.CompareTo, which is culture-sensitive. DataIndex is not compared. Lists
        /// of different length compare by count alone. For example, 3 objects against 4 gives a
        /// negative result without looking at any element.
        /// </summary>
        internal int CompareCaptureObjects(LoadProfileClass loadProfileClass)
        {
            if (loadProfileClass != null)
            {
                if (_capobjects != null && loadProfileClass.CaptureObjects != null)
                {
                    if (_capobjects.Count == loadProfileClass.CaptureObjects.Count)
                    {
                        for (int i = 0; i < _capobjects.Count; i++)
                        {
                            int ret = _capobjects[i].ClassId.CompareTo(loadProfileClass.CaptureObjects[i].ClassId);
                            if (ret != 0)
                            {
                                return ret;
                            }
                            ret = _capobjects[i].AttributeIndex.CompareTo(loadProfileClass.CaptureObjects[i].AttributeIndex);
                            if (ret != 0)
                            {
                                return ret;
                            }
                            ret = _capobjects[i].OBIS.CompareTo(loadProfileClass.CaptureObjects[i].OBIS);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        return 0;
                    }
                    else
                    {
                        return _capobjects.Count.CompareTo(loadProfileClass.CaptureObjects.Count);
                    }
                }
                else
                {
                    // 2 marks a missing list. Callers should test for 2 before using the sign,
                    // because 2 also reads as "greater".
                    return 2;
                }
            }
            else
            {
                return 2;
            }
        }
        #region On demand profile
        /// <summary>
        /// Calls the library's Reset on the profile-generic object addressed by OBIS, with no
        /// connection check.
        /// </summary>
        internal bool Reset(BLL.DLMSOperator dlmsOper)
        {
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = OBIS;
				return dlmsOper.GetClassDLMS.classProfileGeneric.Reset();
			}
			return false;
        }

        /// <summary>
        /// Calls CaptureOnceAgain on the object addressed by OBIS, with the same lack of a
        /// connection check as Reset.
        /// </summary>
        internal bool Capture(BLL.DLMSOperator dlmsOper)
        {
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = OBIS;
				return dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain();
			}
			return false;
        }
        #endregion

		/// <summary>
		/// Range read described by a DCURangeDescriptor for the instance OBIS. Passing
		/// needClearDataPackage false lets several calls append into the same lists. In that case
		/// the lists must already exist, as after the meter constructor or an earlier read.
		/// </summary>
		internal bool GetProfileList(BLL.DLMSOperator dlmsoper, DCURangeDescriptor dCURangeDescriptor, bool needClearDataPackage = true, bool isDcuReturnMetersProfile = false)
		{
            if (needClearDataPackage)
            {
                ClearDataPackage();
            }
			if (dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
			{
				try
				{
					// The DCU flag is forwarded, and the descriptor is sent as given.
					BLL.CatchDataPackage datapackage = dlmsoper.GetDLMSService.GetCaptureData( _obis, dCURangeDescriptor, isDcuReturnMetersProfile);

					#region deal sss1\ss2 meter will return profile formart error bug 2018-07-11
					if (datapackage == null)
					{
						ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
						return false;
					}
					else
					{
						if (datapackage.ListOfCapturePoints == null)
						{
							ShowStatusText(dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
							return false;
						}
						else
						{


							if (datapackage.ListOfCapturePoints.Count > 0)
							{

								// Without clearing, rows from this call follow those already held,
								// in call order.
								_profilelists.AddRange(datapackage.ListOfCapturePoints);
								#region 暂时用于车台或集中器存储RESPONSE字符串
								if (isStoredPduData_GetBlockData)
								{
									PduData_GetBlockData = datapackage.PduData_GetBlockData;
								}
								#endregion
							}

							if (datapackage.DefineCapObjLists != null && datapackage.DefineCapObjLists.Count > 0)
							{
								_defcapobjects.AddRange(datapackage.DefineCapObjLists);
							}

							ShowStatusText("Get data OK", en_state.en_normal);
							return true;
						}
					}
					#endregion
				}
				catch (System.Exception ex)
				{
					ShowStatusText("Get data failed: " + ex.Message, en_state.en_error);
					return false;
				}

			}
			else
			{
				ShowStatusText("Get data failed: Not find dlms object", en_state.en_error);
				return false;
			}
		}
	}
}
