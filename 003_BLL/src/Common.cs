using System;
using System.Collections.Generic;

using Melsazo.DLMS;


namespace BLL
{
    /// <summary>
    /// One instance is bound to one DLMS object and keeps the state of its latest read in fields,
    /// so two reads interleaved on the same instance would mix their buffers, capture objects and
    /// scaler lists.
    /// </summary>
    public class Common
    {

        /// <summary>
        /// Selects the second-pass branch in the analyzers: 0 together with SubType 0 takes the
        /// Dubai scaler table, 1 the India table, and 5 the Ivory table. Any other value, and any
        /// value except 1 in the entry-descriptor analyzers, skips scaling.
        /// </summary>
        private int _projectType = 0;

        /// <summary>
        /// 获取或设置当前的工程类型：0,无差,1,印度,2,台湾,3,目前未定
        /// </summary>
        public int ProjectType
        {
            // Takes any int without checking it. The value is read at analysis time, so a change
            // takes effect on the next read.
            set { _projectType = value; }
            get { return _projectType; }
        }


        /// <summary>
        /// Consulted only together with ProjectType 0. A non-zero value moves project 0 out of the
        /// Dubai scaler branch and into the plain branch. The two entry-descriptor analyzers do not
        /// read it.
        /// </summary>
        private int _subType = 0;
        /// <summary>
        /// 获取或设置子类型 0 All  1 Cmri table  2 Almr table 
        /// </summary>
        public int SubType
        {
            get { return _subType; }
            set { _subType = value; }
        }


        /// <summary>
        /// 是否找出空值前的真正有效值。
        /// </summary>
        public bool IsFillPreviousWhenValueNull
        {
            // When true, which is the default, the array analyzers replace an empty cell with the
            // already converted cell of the row above, and rebuild missing clock times from the
            // capture period. When false, they format time cells directly and write error0 if that
            // fails. The AnalyzeProfileBuffer overloads ignore the flag.
            get { return _isFillPreviousWhenValueNull; }

            // Read per cell during analysis, so the setting applies from the next read onward.
            set { _isFillPreviousWhenValueNull = value; }
        }

        /// <summary>
        /// 根据Value是否为null或Empty，自动递归返回有效格式值，如没有获取到则返回当前值
        /// </summary>
        private bool _isFillPreviousWhenValueNull = true;

        /// <summary>
        /// PDU 返回的数据，它是最原版的报文.
        /// </summary>
        public byte[] PduData_GetBlockData
        {
            // Set to null at the start of every read except the DCU-range overload, then copied
            // from the profile object after a successful buffer read. A read that fails therefore
            // leaves it null.
            get { return pduData_GetBlockData; }
        }

        /// <summary>
        /// PDU 返回的数据，它是XML格式.
        /// </summary>
        public IntPtr XmlBuffer_GetBlockData
        {
            // Follows the same lifecycle as the PDU bytes; IntPtr.Zero means no buffer came back
            // from the latest read. This class only passes the pointer on to the package and never
            // releases it.
            get { return xmlBuffer_GetBlockData; }
        }


        /// <summary>
        /// Cleared at the start of the entry-range, date-range and DCU-range reads.
        /// </summary>
        private List<List<CapturePoint>> profileBuffer = new List<List<CapturePoint>>();


        /// <summary>
        /// Returns the same list object that the analyzers rewrite in place. After a read it
        /// therefore holds formatted timestamps and forward-filled or scaled strings, not the
        /// values as decoded.
        /// </summary>
        public List<List<string>> Buffer
        {
            get { return buffers; }
        }


        /// <summary>
        /// Holds the column definitions used by the latest read. They come from attribute 3, from
        /// the caller's selection, or from the placeholder pair built for DCU reads. With
        /// objCountMax the analyzer may also have appended filler entries to this list.
        /// </summary>
        public List<CaptureObject> CaptureObjects
        {
            get { return captureObjects; }
        }


        /// <summary>
        /// Maps an upper-case profile OBIS to the OBIS of the profile whose buffer supplies its
        /// scaler;unit pairs when ProjectType is 1. Several source keys share one target.
        /// </summary>
        Dictionary<string, string> dicIndiaOBIS;
        /// <summary>
        /// Maps a column OBIS to its cell type for the first analysis pass; an OBIS not present
        /// here is handled as RealValue. The lookup uses the capture object's OBIS exactly as
        /// received, without upper-casing it.
        /// </summary>
        Dictionary<string, TDataType> dicTable;
        /// <summary>
        /// Scaler-profile lookup for ProjectType 0 with SubType 0. It holds the same ten keys as
        /// the Ivory table, each mapped to a different target.
        /// </summary>
        Dictionary<string, string> dicDubaiTable;
        /// <summary>
        /// Scaler-profile lookup for ProjectType 5, keyed by the upper-cased profile OBIS.
        /// </summary>
        Dictionary<string, string> dicIvoryHkTable;

        /// <summary>
        /// 临时存储Scale
        /// </summary>
        public List<ScalerUnit> scalerUnitList;


        /// <summary>
        /// Every request goes through this object. Each method writes OBISCode and AttributeID on
        /// its ClassProfileGeneric before calling it, so whichever request ran last decides what
        /// those properties hold.
        /// </summary>
        private Melsazo.DLMS.ClassDLMS _dlms;
        /// <summary>
        /// Column-major profile data: buffers[i] holds the value of column i for every row, which
        /// is how all analyzers index it as buffer[i][j].
        /// </summary>
        private List<List<string>> buffers;
        /// <summary>
        /// Pairs with buffers by index, so capture object i describes column i unless a selection
        /// or entry range shifts that pairing.
        /// </summary>
        private List<CaptureObject> captureObjects;


        /// <summary>
        /// Raw reply bytes of the latest successful buffer read, copied into every package the
        /// analyzers build.
        /// </summary>
        private byte[] pduData_GetBlockData = null;

        /// <summary>
        /// XML form of the same reply, copied into every package alongside the PDU bytes.
        /// </summary>
        private IntPtr xmlBuffer_GetBlockData = IntPtr.Zero;


        /// <summary>
        /// Keeps the DLMS object and project type, then allocates every collection before
        /// InitialDictionaryOBIS runs, because that method writes into the four dictionaries and
        /// would fail on a null one.
        /// </summary>
        public Common(Melsazo.DLMS.ClassDLMS dlms, int projectType)
        {
            this._dlms = dlms;
            this._projectType = projectType;
            buffers = new List<List<string>>();
            captureObjects = new List<CaptureObject>();
            scalerUnitList = new List<ScalerUnit>();
            dicIndiaOBIS = new Dictionary<string, string>();
            dicTable = new Dictionary<string, TDataType>();
            dicDubaiTable = new Dictionary<string, string>();
            dicIvoryHkTable = new Dictionary<string, string>();
            pduData_GetBlockData = null;
            xmlBuffer_GetBlockData = IntPtr.Zero;
            // Must stay after the dictionary allocations above; the tables are filled once per
            // instance here.
            InitialDictionaryOBIS();
        }

        /// <summary>
        /// Seeds the four lookup tables with fixed upper-case hex OBIS strings. Each Add is guarded
        /// by ContainsKey, so a repeated call adds nothing and cannot throw on a duplicate key.
        /// Keys must stay upper-case because the scaler tables are queried with obis.ToUpper().
        /// </summary>
        private void InitialDictionaryOBIS()
        {
            #region India
            // The first three India keys each point at their own scaler profile. The six keys that
            // differ only in their fifth byte all share one target, so those profiles are scaled
            // from the same list.
            if (!dicIndiaOBIS.ContainsKey("01005E5B00FF"))
            {
                dicIndiaOBIS.Add("01005E5B00FF", "01005E5B03FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0100620100FF"))
            {
                dicIndiaOBIS.Add("0100620100FF", "01005E5B06FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0100630100FF"))
            {
                dicIndiaOBIS.Add("0100630100FF", "01005E5B04FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0000636200FF"))
            {
                // From here to the end of the region, every key maps to the same scaler profile as
                // this one.
                dicIndiaOBIS.Add("0000636200FF", "01005E5B07FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0000636201FF"))
            {
                dicIndiaOBIS.Add("0000636201FF", "01005E5B07FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0000636202FF"))
            {
                dicIndiaOBIS.Add("0000636202FF", "01005E5B07FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0000636203FF"))
            {
                dicIndiaOBIS.Add("0000636203FF", "01005E5B07FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0000636204FF"))
            {
                dicIndiaOBIS.Add("0000636204FF", "01005E5B07FF");
            }
            if (!dicIndiaOBIS.ContainsKey("0000636205FF"))
            {
                dicIndiaOBIS.Add("0000636205FF", "01005E5B07FF");
            }
            #endregion

            #region Ivory
            // Ten Ivory keys. The 0100620101FF and 0100620102FF pair shares one scaler target;
            // every other key has its own.
            if (!dicIvoryHkTable.ContainsKey("0100630101FF"))
            {
                dicIvoryHkTable.Add("0100630101FF", "0100604602FF");
            }

            if (!dicIvoryHkTable.ContainsKey("0100620101FF"))
            {
                dicIvoryHkTable.Add("0100620101FF", "0100604601FF");
            }
            if (!dicIvoryHkTable.ContainsKey("0100620102FF"))
            {
                dicIvoryHkTable.Add("0100620102FF", "0100604601FF");
            }

            if (!dicIvoryHkTable.ContainsKey("0100630102FF"))
            {
                dicIvoryHkTable.Add("0100630102FF", "0100604603FF");
            }
            if (!dicIvoryHkTable.ContainsKey("0100636201FF"))
            {
                dicIvoryHkTable.Add("0100636201FF", "0100604604FF");
            }
            if (!dicIvoryHkTable.ContainsKey("0100636202FF"))
            {
                dicIvoryHkTable.Add("0100636202FF", "0100604605FF");
            }
            if (!dicIvoryHkTable.ContainsKey("0100636204FF"))
            {
                dicIvoryHkTable.Add("0100636204FF", "0100604606FF");
            }
            if (!dicIvoryHkTable.ContainsKey("0100636205FF"))
            {
                dicIvoryHkTable.Add("0100636205FF", "0100604607FF");
            }
            if (!dicIvoryHkTable.ContainsKey("0100636207FF"))
            {
                dicIvoryHkTable.Add("0100636207FF", "0100604608FF");
            }
            if (!dicIvoryHkTable.ContainsKey("0100636209FF"))
            {
                dicIvoryHkTable.Add("0100636209FF", "0100604609FF");
            }
            #endregion

            #region Dubai
            // The Dubai table mirrors the Ivory keys one for one, including the shared target for
            // the 0100620101FF and 0100620102FF pair, but points at a different family of scaler
            // profiles.
            if (!dicDubaiTable.ContainsKey("0100630101FF"))
            {
                dicDubaiTable.Add("0100630101FF", "01005E6202FF");
            }

            if (!dicDubaiTable.ContainsKey("0100620101FF"))
            {
                dicDubaiTable.Add("0100620101FF", "01005E6201FF");
            }
            if (!dicDubaiTable.ContainsKey("0100620102FF"))
            {
                dicDubaiTable.Add("0100620102FF", "01005E6201FF");
            }
            if (!dicDubaiTable.ContainsKey("0100630102FF"))
            {
                dicDubaiTable.Add("0100630102FF", "01005E6203FF");
            }
            if (!dicDubaiTable.ContainsKey("0100636201FF"))
            {
                dicDubaiTable.Add("0100636201FF", "01005E6204FF");
            }
            if (!dicDubaiTable.ContainsKey("0100636202FF"))
            {
                dicDubaiTable.Add("0100636202FF", "01005E6205FF");
            }
            if (!dicDubaiTable.ContainsKey("0100636204FF"))
            {
                dicDubaiTable.Add("0100636204FF", "01005E6206FF");
            }
            if (!dicDubaiTable.ContainsKey("0100636205FF"))
            {
                dicDubaiTable.Add("0100636205FF", "01005E6207FF");
            }
            if (!dicDubaiTable.ContainsKey("0100636207FF"))
            {
                dicDubaiTable.Add("0100636207FF", "01005E6208FF");
            }
            if (!dicDubaiTable.ContainsKey("0100636209FF"))
            {
                dicDubaiTable.Add("0100636209FF", "01005E6209FF");
            }
            #endregion

            #region CTRZ1_CMRI&ALMR规约

            #region Date and time Clock Object type

            // Both keys force the TimeClock path even when the capture object is not ClassId 4
            // attribute 5. The first key is also the one the fill step pairs with the capture
            // period.
            if (!dicTable.ContainsKey("0000010000FF"))
            {
                dicTable.Add("0000010000FF", TDataType.TimeClock);
            }

            // This key is also on every exclusion list in the scaling branches, so its cells are
            // never multiplied by a scaler.
            if (!dicTable.ContainsKey("0000000102FF"))
            {
                dicTable.Add("0000000102FF", TDataType.TimeClock);
            }

            #endregion

            #region DST_Status,Last_Reply_Time，Last_Message_Status,Last_Comm_Power_Fail_Time,Last_Comm_Power_Up_Time，Last_Device_Power_Fail_Time,Last_Device_Power_Up_Time，Last_Billing_Reset_Time

            // These two keys take the BitString path. Most scaling branches list them among the
            // columns they leave unscaled, though the India and entry-range branches exempt fewer
            // codes.
            if (!dicTable.ContainsKey("0000600500FF"))
            {
                dicTable.Add("0000600500FF", TDataType.BitString);
            }
            if (!dicTable.ContainsKey("0000600000FF"))
            {
                dicTable.Add("0000600000FF", TDataType.BitString);
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// 读取指定 OBIS 的Profile Data。
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="isDcuReturnMetersProfile">如果是datacollector返回的文件，那么就需要传入true;默认是false.</param>
        /// <returns></returns>
        public CatchDataPackage ReadLoadProfile(string obis, bool isDcuReturnMetersProfile = false)
        {

            // Whole-buffer read with no selective access. It points the profile object at obis
            // attribute 2 and clears the raw PDU and XML fields, so a failed read cannot expose
            // the previous reply. It then reads the buffer and fetches or builds capture objects
            // for the array analyzer. Returns null if the buffer read or the capture-object
            // request fails, and an empty package if no columns come back.
            _dlms.ClassProfileGeneric.OBISCode = obis;
            _dlms.ClassProfileGeneric.AttributeID = 2; //Buffer

            pduData_GetBlockData = null;
            xmlBuffer_GetBlockData = IntPtr.Zero;

            // On success, the decoded columns and both raw forms are taken from the profile object
            // before any further request. The capture-object, capture-period and scaler requests
            // that follow all run on that same object.
            if (_dlms.ClassProfileGeneric.GetBufferData())
            {
                // The field now refers to the list that the analyzer will rewrite in place and
                // that the Buffer property exposes.
                buffers = _dlms.ClassProfileGeneric.Buffer;

                xmlBuffer_GetBlockData = _dlms.ClassProfileGeneric.XmlBuffer_GetBlockData;
                pduData_GetBlockData = _dlms.ClassProfileGeneric.PduData_GetBlockData;

            }
            else
            {
                return null;
            }


            // A successful read can still yield a null list; that counts as failure and returns
            // null, while a non-null empty list gives an empty package.
            if (buffers != null)
            {
                if (buffers.Count > 0)
                {

                    // For a meter's own profile, attribute 3 of the same OBIS supplies the column
                    // definitions. If that request fails, the whole read returns null even though
                    // the buffer arrived.
                    if (!isDcuReturnMetersProfile)
                    {
                        _dlms.ClassProfileGeneric.OBISCode = obis;
                        _dlms.ClassProfileGeneric.AttributeID = 3; //Capture objects
                        if (_dlms.ClassProfileGeneric.GetRequest())
                        {
                            captureObjects = _dlms.ClassProfileGeneric.CaptureObjects;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {

                        // For a profile returned through a data concentrator, attribute 3 is not
                        // requested. A captureObjects list left by an earlier read on this
                        // instance is kept as it is; only a null or empty list is replaced.
                        if (captureObjects == null)
                        {
                            captureObjects = new List<CaptureObject>();
                        }

                        // Because only an empty list is refilled, a DCU read that follows a meter
                        // read on the same instance pairs its columns with that meter's
                        // definitions.
                        if (captureObjects.Count == 0)
                        {

                            // The placeholders are paired with columns by position: the first
                            // buffer column gets this ClassId 999 definition and the second gets
                            // the ClassId 7 one. Both carry the profile's own OBIS.
                            captureObjects.Add(new CaptureObject()
                            {
                                ClassId = 999,
                                AttributeIndex = 2,
                                OBIS = _dlms.ClassProfileGeneric.OBISCode,
                                DataIndex = 0
                            });

                            // Neither placeholder is ClassId 3 or 4, so the scaling branches emit
                            // both columns without multiplying them. Unless the profile OBIS is in
                            // dicTable, both are typed RealValue.
                            captureObjects.Add(new CaptureObject()
                            {
                                ClassId = 7,
                                AttributeIndex = 2,
                                OBIS = _dlms.ClassProfileGeneric.OBISCode,
                                DataIndex = 0
                            });


                        }

                    }

                    // Only these two profile OBIS values pass objCountMax true. That lets the
                    // analyzer keep buffer columns beyond the known capture objects by appending
                    // filler definitions. The comparison reads the profile object's OBISCode,
                    // which still equals obis at this point.
                    if (_dlms.ClassProfileGeneric.OBISCode == "010063022EFF" || _dlms.ClassProfileGeneric.OBISCode == "0000636205FF")
                    {

                        return AnalyzeProfileBuffer_Normal_EncodingAsArray(obis, buffers, captureObjects, null, true);
                    }

                    else
                    {
                        // Every other profile drops surplus columns: the analyzer formats only as
                        // many as both lists share.
                        return AnalyzeProfileBuffer_Normal_EncodingAsArray(obis, buffers, captureObjects, null, false);
                    }


                }
                else
                {
                    // The read succeeded but held no columns, so the caller gets a package with
                    // empty lists rather than null.
                    return new CatchDataPackage();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 读取指定 OBIS 的Profile Data。
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        public CatchDataPackage ReadLoadProfile(string obis, EntryDescriptor entry)
        {
            // Entry-range read. The EntryDescriptor goes to the library for selective access, and
            // the same descriptor later tells the analyzer which capture objects the returned
            // columns belong to. There is no DCU variant, so after a non-empty buffer attribute 3
            // is requested every time.
            if (profileBuffer.Count > 0)
            {
                profileBuffer.Clear();
            }

            // A leftover profileBuffer is cleared first; then OBISCode and attribute 2 are set as
            // in the whole-buffer read.
            _dlms.ClassProfileGeneric.OBISCode = obis;
            _dlms.ClassProfileGeneric.AttributeID = 2; //Buffer

            pduData_GetBlockData = null;
            xmlBuffer_GetBlockData = IntPtr.Zero;

            // Any failure of the selective read returns null, with the raw PDU and XML fields
            // already cleared.
            if (_dlms.ClassProfileGeneric.GetBufferData(entry))
            {
                buffers = _dlms.ClassProfileGeneric.Buffer;

                xmlBuffer_GetBlockData = _dlms.ClassProfileGeneric.XmlBuffer_GetBlockData;
                pduData_GetBlockData = _dlms.ClassProfileGeneric.PduData_GetBlockData;

            }
            else
            {
                return null;
            }

            if (buffers != null)
            {
                // A non-null empty buffer gives an empty package before any capture-object request
                // is made.
                if (buffers.Count > 0)
                {

                    // The full capture-object list is fetched even when only a column range was
                    // read, because the analyzer maps returned column i to capobjs[i + From - 1].
                    _dlms.ClassProfileGeneric.OBISCode = obis;
                    _dlms.ClassProfileGeneric.AttributeID = 3; //Capture objects
                    if (_dlms.ClassProfileGeneric.GetRequest())
                    {
                        captureObjects = _dlms.ClassProfileGeneric.CaptureObjects;
                    }
                    else
                    {
                        return null;
                    }

                    // Resolves to the EntryDescriptor analyzer, which knows only the India scaler
                    // branch and the plain branch. No try surrounds this call, so exceptions from
                    // that analyzer reach the caller.
                    return AnalyzeProfileBuffer_Normal_EncodingAsArray(obis, buffers, captureObjects, entry);

                }
                else
                {
                    return new CatchDataPackage();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 条件获取Profile 按读取条数。
        /// </summary>
        /// <param name="restrictingobject"></param>
        /// <param name="obis"></param>
        /// <param name="fromValue"></param>
        /// <param name="toValue"></param>
        /// <param name="selectObjs"></param>
        /// <returns></returns>
        public CatchDataPackage ReadLoadProfile(CaptureObject restrictingobject, string obis, uint fromValue, uint toValue, List<CaptureObject> selectObjs)
        {
            // Value-range read. restrictingobject names the column the meter filters on, fromValue
            // and toValue bound it, and selectObjs, when given, limits the returned columns. Any
            // exception is caught, its message stored in the static ClassDLMS.errorMessageEx, and
            // null returned, so a caller has to read that field to learn why.
            try
            {

                _dlms.ClassProfileGeneric.OBISCode = obis;
                _dlms.ClassProfileGeneric.AttributeID = 2; //Buffer

                pduData_GetBlockData = null;
                xmlBuffer_GetBlockData = IntPtr.Zero;

                // A null selection is passed on as a null array; a non-null list goes as an array
                // built from it, so later changes to the list do not reach this request.
                if (!_dlms.ClassProfileGeneric.GetBufferDataWithRangeDescriptor(restrictingobject, fromValue, toValue, selectObjs == null ? null : selectObjs.ToArray()))
                {
                    return null;
                }

                // Copied only after the range read reports success, which keeps the PDU and XML
                // fields null on failure.
                buffers = _dlms.ClassProfileGeneric.Buffer;
                xmlBuffer_GetBlockData = _dlms.ClassProfileGeneric.XmlBuffer_GetBlockData;
                pduData_GetBlockData = _dlms.ClassProfileGeneric.PduData_GetBlockData;


                // With no selection, or an empty one, the definitions come from attribute 3. The
                // OBISCode set above is not written again before this request.
                if (selectObjs == null || selectObjs.Count == 0)
                {

                    _dlms.ClassProfileGeneric.AttributeID = 3; //Capture objects
                    if (!_dlms.ClassProfileGeneric.GetRequest())
                    {
                        return null;
                    }
                    captureObjects = _dlms.ClassProfileGeneric.CaptureObjects;
                }
                else
                {
                    // With a selection, the returned columns follow it, so the caller's list
                    // itself becomes the definition list and the captureObjects field now refers
                    // to it.
                    captureObjects = selectObjs;
                }


                // This check comes after the capture objects are settled, so an empty result still
                // costs the attribute 3 request when there is no selection.
                if (buffers.Count == 0)
                {
                    return new CatchDataPackage();
                }

                // Resolves to the three-argument analyzer. It formats and forward-fills cells and
                // records definitions but applies no project scaling, and it sends its own
                // capture-period request first.
                return AnalyzeProfileBuffer_Normal_EncodingAsArray(obis, buffers, captureObjects);


            }
            catch (Exception ex)
            {
                // The message is stored in a static field, so it is shared by every instance and
                // overwritten by the next failure anywhere.
                ClassDLMS.errorMessageEx = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// Same flow as the value-range read, but the range bounds are octet strings handed to the
        /// library as given. For a DCU-returned profile without a selection, the definitions are
        /// built locally: a ClassId 999 placeholder carrying the restricting object's OBIS,
        /// followed by the restricting object itself.
        /// </summary>
        public CatchDataPackage ReadLoadProfile(CaptureObject restrictingobject, string obis, string fromOctstr, string toOctstr, List<CaptureObject> selectObjs, bool isDcuReturnMetersProfile = false)
        {
            try
            {
                _dlms.ClassProfileGeneric.OBISCode = obis;
                _dlms.ClassProfileGeneric.AttributeID = 2; //Buffer
                pduData_GetBlockData = null;
                xmlBuffer_GetBlockData = IntPtr.Zero;

                // A null selection becomes a null array here, as in the value-range overload.
                if (!_dlms.ClassProfileGeneric.GetBufferDataWithRangeDescriptor(restrictingobject, fromOctstr, toOctstr,
                    selectObjs == null ? null : selectObjs.ToArray()))
                {
                    return null;
                }
                buffers = _dlms.ClassProfileGeneric.Buffer;
                xmlBuffer_GetBlockData = _dlms.ClassProfileGeneric.XmlBuffer_GetBlockData;
                pduData_GetBlockData = _dlms.ClassProfileGeneric.PduData_GetBlockData;

                // A non-null but empty selection takes this branch too, which is the case the DCU
                // path below relies on.
                if (selectObjs == null || selectObjs.Count == 0)
                {
                    // Appends to the caller's selectObjs, so this path expects an empty, non-null
                    // list and leaves it holding the two built entries after the call. A null list
                    // makes Add throw, and the catch then returns null.
                    if (isDcuReturnMetersProfile)
                    {
                        
                        selectObjs.Add(new CaptureObject()
                        {
                            ClassId = 999,
                            AttributeIndex = 2,
                            OBIS = restrictingobject.OBIS,
                            DataIndex = 0
                        });
                        // The restricting object becomes the second definition, paired with the
                        // second buffer column.
                        selectObjs.Add(restrictingobject);

                        captureObjects = selectObjs;
                    }
                    else
                    {
                    // For a meter's own profile, attribute 3 supplies the definitions; the
                    // OBISCode written above is still in place.
                    _dlms.ClassProfileGeneric.AttributeID = 3; //Capture objects
                    if (!_dlms.ClassProfileGeneric.GetRequest())
                    {
                        return null;
                    }
                    captureObjects = _dlms.ClassProfileGeneric.CaptureObjects;
                }
                }
                else
                {
                    // A caller-supplied selection becomes the definition list as it stands.
                    captureObjects = selectObjs;
                }


                // Tested only after the definitions are settled, as in the value-range read.
                if (buffers.Count == 0)
                {
                    return new CatchDataPackage();
                }

                // As in the value-range read, this result carries no scaling and no UnitID from a
                // scaler profile.
                return AnalyzeProfileBuffer_Normal_EncodingAsArray(obis, buffers, captureObjects);

            }
            catch (Exception e)
            {
                // The same static error field as the other catching overloads; null tells the
                // caller to look there.
                ClassDLMS.errorMessageEx = e.Message;
                return null;
            }

        }


        /// <summary>
        /// Two-argument analyzer. Only time columns are converted, through CustomDateTime.Parse and
        /// a six-field format with no clock-status suffix; every other cell passes through
        /// untouched. It loops over capObjs.Count, so bufs needs at least that many columns, and it
        /// ignores the fill flag, the project type and the scaler tables.
        /// </summary>
        private CatchDataPackage AnalyzeProfileBuffer(List<List<string>> bufs, List<CaptureObject> capObjs)
        {
            // The capture-object count drives both loops; surplus buffer columns are ignored.
            int len = capObjs.Count;


            for (int i = 0; i < len; i++)
            {
                TDataType tDataType;
                // Checked before dicTable, so a ClassId 4 attribute 5 column is always treated as
                // a timestamp, whatever type its OBIS maps to.
                if (capObjs[i].ClassId == 4 && capObjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                {
                    tDataType = TDataType.TimeClock;
                }
                else if (!dicTable.TryGetValue(capObjs[i].OBIS, out tDataType))
                {
                    tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                }

                // Only TimeClock columns are touched here; RealValue and BitString cells keep
                // their text.
                if (tDataType == TDataType.TimeClock)
                {

                    for (int j = 0; j < bufs[i].Count; j++)
                    {
                        try
                        {
                            // A cell that CustomDateTime.Parse rejects becomes the literal error0,
                            // so one bad timestamp does not stop the rest of the column from being
                            // converted.
                            CustomDateTime dt = CustomDateTime.Parse(bufs[i][j]);
                            string d = string.Format("{0}-{1}-{2} {3}:{4}:{5}", dt.Year, dt.Month, dt.Dayofmonth, dt.Hour, dt.Minute, dt.Seconds);
                            bufs[i][j] = d;
                        }
                        catch
                        {
                            bufs[i][j] = "error0";
                        }
                    }
                }
            }


            // The raw PDU and XML of the latest read are attached so that the caller gets the
            // undecoded reply alongside the parsed values.
            CatchDataPackage catchDataPackage = new CatchDataPackage();
            catchDataPackage.PduData_GetBlockData = pduData_GetBlockData;
            catchDataPackage.XmlBuffer_GetBlockData = xmlBuffer_GetBlockData;
            // One definition per capture object, built from ClassId, OBIS, attribute index and
            // data index as strings, with the fixed last argument "0".
            for (int i = 0; i < capObjs.Count; i++)
            {
                DefineCaptureObject defObj = new DefineCaptureObject(capObjs[i].ClassId.ToString(), capObjs[i].OBIS, capObjs[i].AttributeIndex.ToString(), capObjs[i].DataIndex.ToString(), "0");
                catchDataPackage.DefineCapObjLists.Add(defObj);

                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                // One CapturePoint per row in row order, so ListOfCapturePoints[i][j] lines up
                // with DefineCapObjLists[i] and row j.
                foreach (string pointValue in bufs[i])
                {
                    CapturePoint capPoint = new CapturePoint();
                    capPoint.Value = pointValue;
                    tempListCapPoints.Add(capPoint);
                }
                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);

            }
            return catchDataPackage;
        }

        /// <summary>
        /// Analyzer used by the two range-descriptor reads. It rewrites buffer in place column by
        /// column, then emits one definition and one capture-point list per capture object, with no
        /// scaler lookup. Nothing here is wrapped in a try, so an index or parse exception escapes
        /// to the calling ReadLoadProfile, whose catch records the message and returns null.
        /// </summary>
        private CatchDataPackage AnalyzeProfileBuffer_Normal_EncodingAsArray(string obis, List<List<string>> buffer, List<CaptureObject> capobjs)
        {

            // Issues an attribute 4 request on obis, which leaves the profile object's AttributeID
            // at 4. A failed request yields 0, which makes clock fill repeat the previous
            // timestamp instead of advancing it.
            uint capturePeriod = GetCapturePeriod(obis);

            int len = capobjs.Count;


            // Iterates the capture objects, so buffer must have at least as many columns as
            // capobjs.
            for (int i = 0; i < len; i++)//len = CaptureObjects length
            {

                TDataType tDataType;
                // A column is typed once and the type applies to every row of it.
                if (capobjs[i].ClassId == 4 && capobjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                {
                    tDataType = TDataType.TimeClock;
                }
                else if (!dicTable.TryGetValue(capobjs[i].OBIS, out tDataType))
                {
                    tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                }


                // Rows are visited in order and each cell is replaced before the next one, so
                // buffer[i][j - 1] handed to the fill helpers is the already converted cell.
                // Example for a RealValue column "5", "", "": the second cell becomes "5", then
                // the third copies that "5".
                for (int j = 0; j < buffer[i].Count; j++)
                {
                    // The switch compares enum values as integers; per the case labels, 0 is date
                    // time, 1 real value and 2 bit string, and any other type leaves the cell as
                    // received.
                    int tType = System.Convert.ToInt32(tDataType);
                    // The flag is read for every cell, but since it is a field it cannot change
                    // halfway through one analysis unless another caller sets it.
                    if (_isFillPreviousWhenValueNull)
                    {
                        switch (tType)
                        {

                            case 0://date time

                                // Only the column whose OBIS is the first TimeClock key in
                                // dicTable advances by the capture period when its cell is empty
                                // or cannot be formatted.
                                if (capobjs[i].OBIS == "0000010000FF")
                                {
                                    buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                        capturePeriod);
                                }
                                else
                                {
                                    // Any other time column fills with period 0, so an empty cell
                                    // repeats the previous time, reformatted through DateTime,
                                    // unless that text contains an upper-case F.
                                    buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                        0);
                                }


                                break;
                            case 1://real value
                                // An empty real value takes the converted value of the row above;
                                // on the first row it becomes "".
                                buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                    tType);
                                break;
                            case 2://bit string
                                // Bit strings are filled by the same rule as real values.
                                buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                    tType);
                                break;

                            default:

                                break;

                        }
                    }
                    else
                    {
                        // Without fill, time cells are formatted one at a time and a failure
                        // becomes error0. The other two types keep their text.
                        switch (tType)
                        {

                            case 0://date time
                                try
                                {


                                    // Formatting appends the clock-status and deviation suffixes
                                    // according to the two static ClassDLMS flags.
                                    buffer[i][j] = GetProfileTimeStamp(buffer[i][j].ToString());

                                }
                                catch (Exception)
                                {
                                    buffer[i][j] = "error0";
                                }


                                break;
                            case 1://real value
                                try
                                {

                                    // In this mode a RealValue cell keeps the text it arrived
                                    // with, and an empty one stays empty.
                                    string tempStr = buffer[i][j];
                                    buffer[i][j] = tempStr;
                                }
                                catch (Exception)
                                {
                                    buffer[i][j] = "error1";
                                }
                                break;
                            case 2://bit string
                                try
                                {
                                    // Convert.ToString on a string hands back the same text, so
                                    // bit strings are also kept as received.
                                    string tempStr = System.Convert.ToString(buffer[i][j]);
                                    buffer[i][j] = tempStr;
                                }
                                catch (Exception)
                                {
                                    buffer[i][j] = "error2";
                                }
                                break;

                            default:

                                break;

                        }
                    }

                }//j
            }//i


            // The package is built only after every column has been converted, and it carries the
            // raw reply of the read that produced buffer.
            CatchDataPackage catchDataPackage = new CatchDataPackage();
            catchDataPackage.PduData_GetBlockData = pduData_GetBlockData;
            catchDataPackage.XmlBuffer_GetBlockData = xmlBuffer_GetBlockData;
            // Each capture object contributes one definition and the converted cells of the column
            // at the same index.
            for (int i = 0; i < capobjs.Count; i++)
            {
                DefineCaptureObject defObj = new DefineCaptureObject(capobjs[i].ClassId.ToString(), capobjs[i].OBIS, capobjs[i].AttributeIndex.ToString(), capobjs[i].DataIndex.ToString(), "0");
                catchDataPackage.DefineCapObjLists.Add(defObj);

                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                foreach (string pointValue in buffer[i])
                {
                    CapturePoint capPoint = new CapturePoint();
                    capPoint.Value = pointValue;
                    tempListCapPoints.Add(capPoint);
                }
                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);

            }




            return catchDataPackage;
        }


        /// <summary>
        /// 与日本公司第一次开会特有的Profile方式,按照开始时间和结束时间进行读取返回Profile数据
        /// </summary>
        /// <param name="obis">OBIS</param>
        /// <param name="startDateTime"></param>
        /// <param name="toDateTime"></param>
        /// <returns></returns>
        public CatchDataPackage ReadLoadProfile(string obis, CustomDateTime startDateTime, CustomDateTime toDateTime, List<CaptureObject> selectObjs, bool isDcuReturnMetersProfile = false)
        {
            // Date-range read. A start of all zeros or all FF in year, month and day, with no
            // column selection, is handed to the whole-buffer overload, which also applies that
            // overload's objCountMax rule. Otherwise the two dates go to the library as the range,
            // and the rest follows the whole-buffer flow with the selection passed on to the
            // analyzer. Any exception is recorded in ClassDLMS.errorMessageEx and null is
            // returned.
            try
            {

                // The fields are compared as strings: Year as four characters and Month and
                // Dayofmonth as two. Only exactly "0000"/"00"/"00" or "FFFF"/"FF"/"FF" match, and
                // lower-case "ff" does not count.
                if (((startDateTime.Year == "0000" && startDateTime.Month == "00" && startDateTime.Dayofmonth == "00")
                    || (startDateTime.Year == "FFFF" && startDateTime.Month == "FF" && startDateTime.Dayofmonth == "FF"))
                    && selectObjs == null)
                {
                    return ReadLoadProfile(obis, isDcuReturnMetersProfile);
                }

                // Reached only with a non-null selection, since the no-selection case has already
                // returned. Every start field down to Hundredseconds is set to "00", and every end
                // field to "FF", so the end passed in is replaced.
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

                    toDateTime.Year = "FFFF";
                    toDateTime.Month = "FF";
                    toDateTime.Dayofmonth = "FF";
                    toDateTime.Dayofweek = "FF";
                    toDateTime.Hour = "FF";
                    toDateTime.Minute = "FF";
                    toDateTime.Seconds = "FF";
                    toDateTime.Hundredseconds = "FF";
                }

                // A leftover profileBuffer is cleared before the read, as in the entry-range
                // overload.
                if (profileBuffer.Count > 0)
                {
                    profileBuffer.Clear();
                }

                _dlms.ClassProfileGeneric.OBISCode = obis;
                _dlms.ClassProfileGeneric.AttributeID = 2; //Buffer
                CaptureObject[] selectedObjs;
                // The selection goes to the library as an array built from the list, or as null
                // for all columns.
                if (selectObjs != null)
                {
                    selectedObjs = selectObjs.ToArray();
                }
                else
                {
                    selectedObjs = null;
                }

                // Cleared before the request so that a failed read leaves no previous reply in the
                // fields or the package.
                pduData_GetBlockData = null;
                xmlBuffer_GetBlockData = IntPtr.Zero;

                // The start and end objects, possibly rewritten above, define the range the
                // library requests.
                if (_dlms.ClassProfileGeneric.GetBufferData(startDateTime, toDateTime, selectedObjs))
                {
                    buffers = _dlms.ClassProfileGeneric.Buffer;
                    xmlBuffer_GetBlockData = _dlms.ClassProfileGeneric.XmlBuffer_GetBlockData;
                    pduData_GetBlockData = _dlms.ClassProfileGeneric.PduData_GetBlockData;
                }
                else
                {
                    return null;
                }


                // As in the whole-buffer read, a null list is failure and an empty one gives an
                // empty package.
                if (buffers != null)
                {
                    if (buffers.Count > 0)
                    {

                        // Same DCU rule as the whole-buffer read: a meter profile requests
                        // attribute 3, and a concentrator-returned profile reuses or builds the
                        // definitions locally.
                        if (!isDcuReturnMetersProfile)
                        {
                            _dlms.ClassProfileGeneric.OBISCode = obis;
                            _dlms.ClassProfileGeneric.AttributeID = 3; //Capture objects
                            if (_dlms.ClassProfileGeneric.GetRequest())
                            {
                                captureObjects = _dlms.ClassProfileGeneric.CaptureObjects;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {

                            // A null field is replaced with a new list before the count test
                            // below.
                            if (captureObjects == null)
                            {
                                captureObjects = new List<CaptureObject>();
                            }

                            // An earlier read's definitions on this instance take precedence over
                            // the placeholders.
                            if (captureObjects.Count == 0)
                            {

                                captureObjects.Add(new CaptureObject()
                                {
                                    ClassId = 999,
                                    AttributeIndex = 2,
                                    OBIS = _dlms.ClassProfileGeneric.OBISCode,
                                    DataIndex = 0
                                });

                                captureObjects.Add(new CaptureObject()
                                {
                                    ClassId = 7,
                                    AttributeIndex = 2,
                                    OBIS = _dlms.ClassProfileGeneric.OBISCode,
                                    DataIndex = 0
                                });


                            }

                        }

                        // objCountMax stays false here, even for the two OBIS values that get true
                        // in the whole-buffer read, so buffer columns beyond the definitions are
                        // dropped. The selection is passed so the analyzer types and labels
                        // columns by it.
                        return AnalyzeProfileBuffer_Normal_EncodingAsArray(obis, buffers, captureObjects, selectObjs, false);
                    }
                    else
                    {
                        return new CatchDataPackage();
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The message is kept in the shared static field and the caller receives null.
                ClassDLMS.errorMessageEx = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// Turns one XML-encoded date-time cell into "Year-Month-Dayofmonth Hour:Minute:Seconds",
        /// printing each CustomDateTime field's text as it is. A bracketed clock status and/or
        /// deviation is appended according to the two static ClassDLMS flags, and Hundredseconds is
        /// never printed. A cell that cannot be converted makes the conversion or the cast throw;
        /// every caller in this class catches that.
        /// </summary>
        private string GetProfileTimeStamp(string src)
        {
            // The converter's result is cast straight to CustomDateTime, so a result of another
            // type throws InvalidCastException into the caller's catch.
            CustomDateTime customDateTime = (CustomDateTime)UseDefineFunction.XmlToDateTimeType(src);

            string t = string.Empty;

            // The bracket text added in these branches is what GetCatchDataPackage_TimeStamp later
            // splits off at '[' and re-attaches, so the output must keep the shape "time [ ... ]"
            // with a single opening bracket.
            if (ClassDLMS.bProfileClockStatus && ClassDLMS.bProfileClockDeviation)
            {


                // Both flags set: "… [ClockStatus:x,Deviation:y]", with x and y printed as the
                // CustomDateTime holds them.
                t = string.Format("{0}-{1}-{2} {3}:{4}:{5} [ClockStatus:{6},Deviation:{7}]", customDateTime.Year, customDateTime.Month,
                    customDateTime.Dayofmonth, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds, customDateTime.ClockStatus, customDateTime.Deviation);

            }
            else if (ClassDLMS.bProfileClockStatus && !ClassDLMS.bProfileClockDeviation)
            {


                // Status only: the deviation is left out of the bracket.
                t = string.Format("{0}-{1}-{2} {3}:{4}:{5} [ClockStatus:{6}]", customDateTime.Year, customDateTime.Month,
                    customDateTime.Dayofmonth, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds, customDateTime.ClockStatus);

            }
            else if (!ClassDLMS.bProfileClockStatus && ClassDLMS.bProfileClockDeviation)
            {


                // Deviation only: the bracket carries just the deviation.
                t = string.Format("{0}-{1}-{2} {3}:{4}:{5} [Deviation:{6}]", customDateTime.Year, customDateTime.Month,
                    customDateTime.Dayofmonth, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds, customDateTime.Deviation);

            }
            else
            {

                // Neither flag: the plain six-field form with no bracket, which the fill helper
                // then has no suffix to carry.
                t = string.Format("{0}-{1}-{2} {3}:{4}:{5}", customDateTime.Year, customDateTime.Month,
                    customDateTime.Dayofmonth, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds);

            }
            return t;
        }


        /// <summary>
        /// Non-array analyzer with a selection parameter. It uses the same project branches as the
        /// array analyzer with the same parameters, but the first pass ignores
        /// IsFillPreviousWhenValueNull, and time cells in a selection are formatted without clock
        /// status. Scaling runs without a per-cell try, so a non-numeric cell in a scaled column
        /// throws out of the method.
        /// </summary>
        private CatchDataPackage AnalyzeProfileBuffer(string obis, List<List<string>> buffer, List<CaptureObject> capobjs, List<CaptureObject> selectObjs)
        {
            // An empty buffer yields null here, unlike the ReadLoadProfile methods, which return
            // an empty package for it.
            if (buffer == null) return null;
            if (buffer.Count <= 0) return null;


            CatchDataPackage catchDataPackage = new CatchDataPackage();
            catchDataPackage.PduData_GetBlockData = pduData_GetBlockData;
            catchDataPackage.XmlBuffer_GetBlockData = xmlBuffer_GetBlockData;
            // The try covers only the formatting pass. A failure there, such as buffer having
            // fewer columns than selectObjs, returns null, but cells already rewritten stay
            // rewritten in the caller's list.
            try
            {

                int len = 0;

                // The selection, when present, decides both the column count and each column's
                // type.
                if (selectObjs == null)
                {
                    // Without a selection, only as many columns as both lists share are formatted;
                    // surplus capture objects or buffer columns keep their raw text.
                    len = (capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count;
                    for (int i = 0; i < len; i++)
                    {

                        //finding data type for date/time, satus words...
                        TDataType tDataType;
                        if (capobjs[i].ClassId == 4 && capobjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(capobjs[i].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }




                        // No forward fill in this analyzer: each cell is converted on its own,
                        // whatever the row above holds.
                        for (int j = 0; j < buffer[i].Count; j++)
                        {

                            switch ((System.Convert.ToInt32(tDataType)))
                            {

                                case 0://date time
                                    try
                                    {

                                        buffer[i][j] = GetProfileTimeStamp(buffer[i][j].ToString());


                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error0";
                                    }


                                    break;
                                case 1://real value
                                    try
                                    {

                                        string tempStr = buffer[i][j];
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error1";
                                    }
                                    break;
                                case 2://bit string
                                    try
                                    {
                                        string tempStr = System.Convert.ToString(buffer[i][j]);
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error2";
                                    }
                                    break;

                                default:

                                    break;

                            }

                        }//j
                    }//i
                }
                else
                {

                    // With a selection, buffer column i is assumed to be the i-th selected object,
                    // in the order the caller listed them.
                    len = selectObjs.Count;
                    for (int i = 0; i < len; i++)
                    {


                        TDataType tDataType;
                        if (selectObjs[i].ClassId == 4 && selectObjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(selectObjs[i].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }



                        // Each selected column is typed from selectObjs[i], not from the full
                        // capture-object list.
                        for (int j = 0; j < buffer[i].Count; j++)
                        {

                            switch ((System.Convert.ToInt32(tDataType)))
                            {

                                case 0://date time
                                    try
                                    {
                                        // Selected time columns use the plain six-field format
                                        // with no clock-status or deviation suffix, whatever the
                                        // static flags say.
                                        CustomDateTime customDateTime = (CustomDateTime)UseDefineFunction.XmlToDateTimeType(buffer[i][j].ToString());
                                        string d = string.Format("{0}-{1}-{2} {3}:{4}:{5}", customDateTime.Year, customDateTime.Month,
                                            customDateTime.Dayofmonth, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds);

                                        buffer[i][j] = d;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error0";
                                    }


                                    break;
                                case 1://real value
                                    try
                                    {

                                        string tempStr = buffer[i][j];
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error1";
                                    }
                                    break;
                                case 2://bit string
                                    try
                                    {
                                        string tempStr = System.Convert.ToString(buffer[i][j]);
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error2";
                                    }
                                    break;

                                default:

                                    break;

                            }
                        }//j
                    }//i
                }



            }
            catch
            {

                // The formatting pass failed; the second pass is skipped entirely and the caller
                // gets no package.
                return null;
            }





            #region DUBAI ,返回profile增加Scaler定义项
            // ProjectType 0 with SubType 0: the upper-cased profile OBIS is looked up in the Dubai
            // table. A hit means a second profile holds this one's scalers, and GetProfileScaler
            // reloads scalerUnitList from it, replacing whatever the previous call left.
            if (_projectType == 0 && _subType == 0)
            {
                string tempOBIS = "";
                // Upper-casing matches the table keys; an OBIS that is not in the table goes to
                // the no-scaler branch further down.
                if (dicDubaiTable.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    // If the scaler profile cannot be read or parsed, the method returns null even
                    // though this profile's data was read and formatted.
                    if (GetProfileScaler(tempOBIS))
                    {
                        if (selectObjs == null)
                        {
                            //返回整形值
                            #region 返回整形值
                            int ScalerAndUnitObjCnt = -1;
                            // ScalerAndUnitObjCnt counts every ClassId 3 or 4 attribute 2 column
                            // in capture order, excluded codes included, so the k-th such column
                            // (counting from 0) takes scalerUnitList[k]. Example: capture objects
                            // T, A, B, with only A and B being ClassId 3 attribute 2, give A entry
                            // 0 and B entry 1.
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;
                                // Only ClassId 3 or 4 columns with attribute 2 are candidates for
                                // scaling; every other column keeps the text from the first pass.
                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        ScalerAndUnitObjCnt++;
                                        // These three OBIS codes still consume a scaler position
                                        // above but are emitted unscaled with UnitID "0".
                                        if ((capobjs[i].OBIS == "0000000102FF") || (capobjs[i].OBIS == "0000600500FF") || (capobjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // The unit number becomes UnitID as a decimal string.
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                // Value times ten to the scaler. Example: "1234"
                                                // with Scaler -2 gives 12.34, turned back into text
                                                // with the current culture's decimal separator.
                                                // Scaler 0 keeps the number but normalises its text,
                                                // so "0012" becomes "12".
                                                string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                buffer[i][n] = nStrTmp;
                                            }
                                        }
                                    }
                                }

                                // The definition is added whether or not scaling happened, keeping
                                // DefineCapObjLists and ListOfCapturePoints the same length.
                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion
                        }
                        else
                        {
                            //返回浮点数
                            #region 返回浮点数
                            int ScalerAndUnitObjCnt = -1;
                            // With a selection, the position is taken from the first capture
                            // object whose OBIS equals the selected one. A match at capture
                            // position j reads scalerUnitList[j - 1]; for example, a match at
                            // position 3 reads entry 2.
                            for (int i = 0; i < selectObjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = selectObjs[i].ClassId.ToString();
                                defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                                defObj.OBISCode = selectObjs[i].OBIS;
                                if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)
                                {
                                    if (selectObjs[i].AttributeIndex == 2)
                                    {
                                        // The same three OBIS codes are exempt from scaling in the
                                        // selected case.
                                        if ((selectObjs[i].OBIS == "0000000102FF") || (selectObjs[i].OBIS == "0000600500FF") || (selectObjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // The search covers the full capture-object list, so
                                            // the scaler position reflects where the column sits
                                            // in the whole profile, not in the selection.
                                            for (int j = 0; j < capobjs.Count; j++)
                                            {
                                                if (capobjs[j].OBIS == selectObjs[i].OBIS)
                                                {
                                                    ScalerAndUnitObjCnt = j;
                                                    break;
                                                }
                                            }
                                            // The entry one before the matched capture position
                                            // supplies both the unit and the scaler for every row
                                            // of this column.
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt - 1];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt - 1].Scaler)));
                                                buffer[i][n] = nStrTmp;
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion

                        }
                    }
                    else
                    {
                        // The table had a target but its scaler read failed, so no package is
                        // returned.
                        return null;
                    }
                }
                else
                {
                    //若找不到与该OBIS匹配的Scaler项，则默认返回Profile 数据为Integer;
                    if (selectObjs == null)
                    {
                        // No scaler profile is mapped for this OBIS: every capture object is
                        // emitted with UnitID "0" and its column as the first pass left it.
                        // capobjs must not outnumber the buffer columns here.
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Same fallback for a selection: definitions come from selectObjs and the
                        // columns are paired by index.
                        for (int i = 0; i < selectObjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = selectObjs[i].ClassId.ToString();
                            defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                            defObj.OBISCode = selectObjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion

            #region Ivory
            else if (_projectType == 5)
            {
                // ProjectType 5 repeats the Dubai steps with the Ivory table, including the same
                // scaler indexing for whole columns and for a selection.
                string tempOBIS = "";
                // The upper-cased OBIS is matched against the Ivory keys; a miss leads to the
                // unscaled fallback.
                if (dicIvoryHkTable.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    // As with Dubai, a failed scaler read makes the whole method return null.
                    if (GetProfileScaler(tempOBIS))
                    {
                        if (selectObjs == null)
                        {
                            //返回整形值
                            #region 返回整形值
                            int ScalerAndUnitObjCnt = -1;
                            // Every ClassId 3/4 attribute 2 column advances the counter, excluded
                            // codes included.
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;
                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        ScalerAndUnitObjCnt++;
                                        if ((capobjs[i].OBIS == "0000000102FF") || (capobjs[i].OBIS == "0000600500FF") || (capobjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                // Same multiplication as the Dubai branch; a
                                                // non-numeric cell throws out of this method, since
                                                // the try above has already ended.
                                                string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                buffer[i][n] = nStrTmp;
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion
                        }
                        else
                        {
                            //返回浮点数
                            #region 返回浮点数
                            int ScalerAndUnitObjCnt = -1;
                            // For a selection, the scaler comes from the entry before the first
                            // capture position with a matching OBIS.
                            for (int i = 0; i < selectObjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = selectObjs[i].ClassId.ToString();
                                defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                                defObj.OBISCode = selectObjs[i].OBIS;
                                if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)
                                {
                                    if (selectObjs[i].AttributeIndex == 2)
                                    {
                                        if ((selectObjs[i].OBIS == "0000000102FF") || (selectObjs[i].OBIS == "0000600500FF") || (selectObjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // The first match wins if the same OBIS appears twice
                                            // among the capture objects.
                                            for (int j = 0; j < capobjs.Count; j++)
                                            {
                                                if (capobjs[j].OBIS == selectObjs[i].OBIS)
                                                {
                                                    ScalerAndUnitObjCnt = j;
                                                    break;
                                                }
                                            }
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt - 1];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt - 1].Scaler)));
                                                buffer[i][n] = nStrTmp;
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion

                        }
                    }
                    else
                    {
                        // No package when the Ivory scaler profile cannot be read.
                        return null;
                    }
                }
                else
                {
                    //若找不到与该OBIS匹配的Scaler项，则默认返回Profile 数据为Integer;
                    if (selectObjs == null)
                    {
                        // Unmapped OBIS under ProjectType 5: the data is returned unscaled with
                        // UnitID "0".
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Unmapped OBIS with a selection, again with UnitID "0" for every column.
                        for (int i = 0; i < selectObjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = selectObjs[i].ClassId.ToString();
                            defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                            defObj.OBISCode = selectObjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion

            #region INDIA ,返回profile增加Scaler定义项
            else if (_projectType == 1)
            {
                // ProjectType 1 uses the India table. Its whole-column indexing differs from Dubai
                // and Ivory: the counter advances only for columns that are actually scaled, so an
                // excluded ClassId 3/4 column does not use up a scaler entry.
                string tempOBIS = "";
                if (dicIndiaOBIS.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    if (GetProfileScaler(tempOBIS))
                    {
                        // The selection decides between capture-order indexing and the rank search
                        // below.
                        if (selectObjs == null)
                        {
                            int ScalerAndUnitObjCnt = -1;
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;

                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        // Excluded columns get UnitID "0" and do not touch the
                                        // counter in this branch.
                                        if ((capobjs[i].OBIS == "0000000102FF") || (capobjs[i].OBIS == "0000600500FF") || (capobjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // Example: capture objects A, X, B, all ClassId 3
                                            // attribute 2, with X one of the excluded codes: A
                                            // takes entry 0 and B takes entry 1.
                                            ScalerAndUnitObjCnt++;
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                // Each row of the column is scaled with the same
                                                // entry; a cell that will not parse as a double
                                                // throws, because no try guards this loop.
                                                string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                buffer[i][n] = nStrTmp;
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                        else
                        {
                            // For a selection, the scaler index is the zero-based rank of the
                            // matching capture object among every ClassId 3 or 4 attribute 2
                            // capture object up to and including it.
                            for (int i = 0; i < selectObjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = selectObjs[i].ClassId.ToString();
                                defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                                defObj.OBISCode = selectObjs[i].OBIS;
                                if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)//只针对有小数的值
                                {
                                    if (selectObjs[i].AttributeIndex == 2)
                                    {
                                        // Only this one OBIS is exempt here; the BitString keys
                                        // are scaled if they are selected as ClassId 3/4 attribute
                                        // 2.
                                        if ((selectObjs[i].OBIS == "0000000102FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            if (selectObjs[i].AttributeIndex == 2)
                                            {
                                                //寻找 Offset ScalerUnit
                                                int nLocationOffset = -1;
                                                // Example: capture objects T, A, B, C, where only A,
                                                // B and C are ClassId 3 attribute 2, and C is
                                                // selected. A and B add 1 each and the match adds 1,
                                                // so the offset goes from -1 to 2. Excluded codes
                                                // before the match are counted too.
                                                for (int j = 0; j < capobjs.Count; j++)
                                                {
                                                    if (capobjs[j].OBIS == selectObjs[i].OBIS)
                                                    {
                                                        nLocationOffset++;
                                                        break;
                                                    }
                                                    if (capobjs[j].ClassId == 3 || capobjs[j].ClassId == 4)
                                                    {
                                                        if (capobjs[j].AttributeIndex == 2)
                                                        {
                                                            nLocationOffset++;
                                                        }
                                                    }
                                                }
                                                // The rank found above indexes both the unit and the
                                                // scaler for this column.
                                                ScalerUnit scl = scalerUnitList[nLocationOffset];
                                                defObj.UnitID = scl.Unit.ToString();
                                                for (int k = 0; k < buffer[i].Count; k++)
                                                {
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][k]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[nLocationOffset].Scaler)));
                                                    buffer[i][k] = nStrTmp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                    }
                    else
                    {
                        // No package when the India scaler profile cannot be read.
                        return null;
                    }
                }
                else//返回数据，未找到缩放值,默认返回Buffer的本身为Interger
                {
                    // An OBIS not in the India table is returned unscaled, with UnitID "0" on
                    // every definition.
                    if (selectObjs == null)
                    {
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Same unscaled fallback for a selection, paired with buffer by index.
                        for (int i = 0; i < selectObjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = selectObjs[i].ClassId.ToString();
                            defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                            defObj.OBISCode = selectObjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion
            else//其他均直接返回数据
            {
                // Any other project: no scaler lookup. ClassId 3/4 attribute 2 cells outside the
                // exclusion list are only round-tripped through double, which normalises number
                // text ("0012.50" becomes "12.5"), and non-numeric text throws here.
                if (selectObjs == null)
                {
                    int ScalerAndUnitObjCnt = -1;
                    // Only as many columns as both lists share are emitted; extra capture objects
                    // are skipped, and extra buffer columns are handled just below for one OBIS.
                    for (int i = 0; i < ((capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count); i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = capobjs[i].ClassId.ToString();
                        defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                        defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                        defObj.OBISCode = capobjs[i].OBIS;
                        if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                        {
                            if (capobjs[i].AttributeIndex == 2)
                            {
                                ScalerAndUnitObjCnt++;
                                // The excluded codes and the converted columns both end up with
                                // UnitID "0"; they differ only in whether their text is
                                // normalised.
                                if (capobjs[i].OBIS == "0000000102FF" || capobjs[i].OBIS == "0000600500FF" || capobjs[i].OBIS == "0000600000FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]));
                                        buffer[i][n] = nStrTmp;
                                    }
                                }
                            }
                        }

                        // One definition per emitted column, so the two package lists stay aligned
                        // up to this point.
                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }

                    //The received arrays may be more than the defined capture objects; the last one is appended as well
                    if (obis.Equals("0000636232FF") && capobjs.Count < buffer.Count)
                    {
                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[buffer.Count - 1])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }
                    return catchDataPackage;
                }
                else
                {
                    // A selection under any other project pairs selectObjs[i] with buffer column i
                    // for every selected object.
                    for (int i = 0; i < selectObjs.Count; i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = selectObjs[i].ClassId.ToString();
                        defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                        defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                        defObj.OBISCode = selectObjs[i].OBIS;
                        if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)
                        {
                            if (selectObjs[i].AttributeIndex == 2)
                            {
                                // Same exemptions as the whole-column case; all selected columns
                                // carry UnitID "0".
                                if (selectObjs[i].OBIS == "0000000102FF" || selectObjs[i].OBIS == "0000600500FF" || selectObjs[i].OBIS == "0000600000FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        // The double round trip normalises numeric text, and a
                                        // non-numeric cell throws out of the method.
                                        string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]));
                                        buffer[i][n] = nStrTmp;
                                    }
                                }
                            }
                        }

                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }
                    return catchDataPackage;
                }
            }
        }

        /// <summary>
        /// Reads attribute 4 of obis, which the fill helper adds to the previous timestamp as
        /// seconds; it returns 0 if the request fails. It leaves OBISCode set to obis and
        /// AttributeID at 4, so any later request has to set its own attribute first.
        /// </summary>
        private uint GetCapturePeriod(string obis)
        {
            uint capturePeriod = 0;

            _dlms.ClassProfileGeneric.OBISCode = obis;
            _dlms.ClassProfileGeneric.AttributeID = 4; //Capture peroid

            // The value is taken only after a successful request; it is not cached, so every
            // analysis call repeats the request.
            if (_dlms.ClassProfileGeneric.GetRequest())
            {
                capturePeriod = _dlms.ClassProfileGeneric.CapturePeriod;
            }
            else
            {
                capturePeriod = 0;
            }

            return capturePeriod;
        }

        /// <summary>
        /// Fill helper for time cells. current is the raw cell, and previous is the already
        /// converted cell of the row above, or "" on the first row. A readable current is
        /// formatted; an empty or unreadable one is rebuilt as previous plus capturePeriod seconds
        /// in "yyyy-MM-dd HH:mm:ss" form, with previous's bracket suffix re-attached.
        /// </summary>
        private string GetCatchDataPackage_TimeStamp(string current, string previous, uint capturePeriod)
        {
            try
            {
                string suffix = string.Empty;
                // With either flag on, previous may end in the " [ClockStatus:…]" text that
                // GetProfileTimeStamp adds. That text is split off so that DateTime parsing sees
                // only the date part, and it is kept to be re-attached.
                if (ClassDLMS.bProfileClockStatus || ClassDLMS.bProfileClockDeviation)
                {

                    // IndexOf("[") > 0 ignores a bracket at position 0.
                    if (!string.IsNullOrEmpty(previous) && previous.IndexOf("[") > 0)
                    {
                        string[] tempString = previous.Split('[');
                        // More than one '[' gives more than two parts, and previous is then left
                        // unsplit, so the date parse below would see the bracket text.
                        if (tempString.Length == 2)
                        {
                            previous = tempString[0].Trim();
                            suffix = " [" + tempString[1].Trim();
                        }
                    }
                }

                string result = string.Empty;
                // A null or empty cell skips formatting and goes straight to the derivation from
                // previous.
                if (!string.IsNullOrEmpty(current))
                {
                    try
                    {

                        // A successful format uses the cell's own clock status and deviation, not
                        // previous's suffix.
                        result = GetProfileTimeStamp(current);
                    }
                    catch
                    {
                        // Example: previous "… 10:00:00 [ClockStatus:x]" with capturePeriod 900
                        // gives the same date at 10:15:00 in the fixed form, followed by "
                        // [ClockStatus:x". Part two of the split already holds the closing
                        // bracket. Previous is parsed with the current culture's rules.
                        result = Convert.ToDateTime(previous).AddSeconds(capturePeriod).ToString("yyyy-MM-dd HH:mm:ss") + suffix;
                    }

                }
                else
                {

                    // With no period to add, previous text that contains an upper-case F is copied
                    // through unparsed, with its suffix.
                    if (previous.Contains("F") && capturePeriod == 0)
                    {
                        result = previous + suffix;

                    }
                    else
                    {
                        // Example: previous "… 10:00:00" and capturePeriod 0 yields the same time
                        // reformatted. On the first row previous is "", the parse throws, and the
                        // catch below takes over.
                        result = Convert.ToDateTime(previous).AddSeconds(capturePeriod).ToString("yyyy-MM-dd HH:mm:ss") + suffix;
                    }
                }


                return result;
            }
            catch (Exception ex)
            {
                // The returned text is the raw cell, then ",Err:", then the exception message. For
                // an empty first-row cell this is just ",Err:" plus the FormatException text.
                return current + ",Err:" + ex.Message;
            }
        }

        /// <summary>
        /// Forward fill for non-time cells: a non-empty current is kept, and an empty or null one
        /// takes previous, which is "" on the first row.
        /// </summary>
        private string GetCatchDataPackage_Data(string current, string previous, int index)
        {
            try
            {
                string result = string.Empty;
                // An empty string and null both count as empty, so both are replaced.
                if (!string.IsNullOrEmpty(current))
                {
                    result = current;
                }
                else
                {
                    // Previous is already the converted value of the row above, so a gap of
                    // several rows keeps repeating the last non-empty value.
                    result = previous;
                }
                return result;
            }
            catch (Exception ex)
            {
                return current + ",Err:" + ex.Message;
            }
        }

        /// <summary>
        /// Main analyzer, used by the whole-buffer, date-range and DCU-range reads. The first pass
        /// rewrites buffer cells in place by type and turns any failure into null. The second pass
        /// takes the Dubai (ProjectType 0, SubType 0), Ivory (5), India (1) or plain branch and
        /// builds the package. In these scaling branches a cell that will not convert to double
        /// keeps its text instead of aborting the method.
        /// </summary>
        private CatchDataPackage AnalyzeProfileBuffer_Normal_EncodingAsArray(string obis, List<List<string>> buffer, List<CaptureObject> capobjs, List<CaptureObject> selectObjs, bool objCountMax = false)
        {

            // Null or empty input yields null. The ReadLoadProfile callers have already turned an
            // empty buffer into an empty package, so this is reached with data.
            if (buffer == null) return null;
            if (buffer.Count <= 0) return null;


            // The raw reply is attached before any analysis, so even the fallback branches carry
            // it.
            CatchDataPackage catchDataPackage = new CatchDataPackage();
            catchDataPackage.PduData_GetBlockData = pduData_GetBlockData;
            catchDataPackage.XmlBuffer_GetBlockData = xmlBuffer_GetBlockData;


            // Requested outside the try, before any cell is touched; a failed request gives 0
            // rather than an error.
            uint capturePeriod = GetCapturePeriod(obis);

            // Only the formatting pass is guarded; the project branches below run outside this
            // try.
            try
            {
                int len = 0;

                if (selectObjs == null)
                {
                    // Padding appends one filler capture object (empty OBIS, ClassId 1, attribute
                    // 1) per surplus buffer column to the list passed in, which for these reads is
                    // the captureObjects field. Example: 3 capture objects and 5 columns add 2
                    // fillers, len becomes 5, and all five columns are formatted and later
                    // emitted.
                    if (objCountMax)
                    {
                        len = (capobjs.Count > buffer.Count) ? capobjs.Count : buffer.Count;

                        // Fillers are typed RealValue, because "" is not a dicTable key; their
                        // cells get the plain forward fill.
                        for (int i = capobjs.Count; i < buffer.Count; i++)
                        {
                            Melsazo.DLMS.CaptureObject obj = new Melsazo.DLMS.CaptureObject();
                            obj.OBIS = "";
                            obj.ClassId = 1;
                            obj.AttributeIndex = 1;
                            obj.DataIndex = 0;
                            capobjs.Add(obj);
                        }
                    }
                    else
                    {
                        // Without padding, only the columns both lists share are formatted.
                        len = (capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count;
                    }


                    // Column i is paired with capture object i throughout this loop.
                    for (int i = 0; i < len; i++)
                    {

                        //finding data type for date/time, satus words...
                        TDataType tDataType;
                        // A ClassId 4 attribute 5 column is a timestamp regardless of dicTable.
                        if (capobjs[i].ClassId == 4 && capobjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(capobjs[i].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }


                        for (int j = 0; j < buffer[i].Count; j++)
                        {
                            // The type is fixed per column but re-read from the enum for each row.
                            int tType = System.Convert.ToInt32(tDataType);
                            if (_isFillPreviousWhenValueNull)
                            {
                                switch (tType)
                                {

                                    case 0://date time
                                        // Only the column with the first TimeClock key advances by
                                        // the capture period; a failed period request makes it
                                        // repeat the previous value.
                                        if (capobjs[i].OBIS == "0000010000FF")
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                               (capturePeriod));
                                        }
                                        else
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                               0);
                                        }
                                        break;
                                    case 1://real value
                                        // Empty real values repeat the converted value of the row
                                        // above.
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;
                                    case 2://bit string
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;

                                    default:

                                        break;

                                }
                            }
                            else
                            {
                                // Without fill, each cell stands alone: time cells are formatted
                                // or become error0, and the others keep their text.
                                switch ((System.Convert.ToInt32(tDataType)))
                                {

                                    case 0://date time
                                        try
                                        {

                                            buffer[i][j] = GetProfileTimeStamp(buffer[i][j].ToString());


                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error0";
                                        }


                                        break;
                                    case 1://real value
                                        try
                                        {

                                            string tempStr = buffer[i][j];
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error1";
                                        }
                                        break;
                                    case 2://bit string
                                        try
                                        {
                                            string tempStr = System.Convert.ToString(buffer[i][j]);
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error2";
                                        }
                                        break;

                                    default:

                                        break;

                                }
                            }

                        }//j
                    }//i
                }
                else
                {

                    // With a selection, buffer column i is typed by selectObjs[i]. buffer must
                    // have at least as many columns as the selection, or the catch returns null.
                    len = selectObjs.Count;
                    for (int i = 0; i < len; i++)
                    {

                        TDataType tDataType;
                        // The selection, not the full capture-object list, decides which columns
                        // are timestamps.
                        if (selectObjs[i].ClassId == 4 && selectObjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(selectObjs[i].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }



                        // Rows are processed in order so that fill sees the converted previous
                        // cell.
                        for (int j = 0; j < buffer[i].Count; j++)
                        {
                            int tType = System.Convert.ToInt32(tDataType);
                            if (_isFillPreviousWhenValueNull)
                            {
                                switch (tType)
                                {

                                    case 0://date time
                                        // The capture-period check reads capobjs, the full
                                        // capture-object list, at the same index as the selected
                                        // column.
                                        if (capobjs[i].OBIS == "0000010000FF")
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                                (capturePeriod));
                                        }
                                        else
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                                0);
                                        }
                                        break;
                                    case 1://real value
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;
                                    case 2://bit string
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;

                                    default:

                                        break;

                                }
                            }
                            else
                            {
                                // Non-fill formatting for a selected column, with the clock-status
                                // suffixes as the static flags say.
                                switch ((System.Convert.ToInt32(tDataType)))
                                {

                                    case 0://date time
                                        try
                                        {

                                            buffer[i][j] = GetProfileTimeStamp(buffer[i][j].ToString());
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error0";
                                        }


                                        break;
                                    case 1://real value
                                        try
                                        {

                                            string tempStr = buffer[i][j];
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error1";
                                        }
                                        break;
                                    case 2://bit string
                                        try
                                        {
                                            string tempStr = System.Convert.ToString(buffer[i][j]);
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error2";
                                        }
                                        break;

                                    default:

                                        break;

                                }
                            }




                        }//j
                    }//i
                }



            }
            catch
            {

                // A failure in the first pass returns null; cells already converted remain
                // converted in the caller's buffer list.
                return null;
            }


            #region DUBAI ,返回profile增加Scaler定义项
            // Dubai branch of the main analyzer: same table lookup and scaler reload as the
            // non-array analyzer, but each scaled cell is converted inside its own try.
            if (_projectType == 0 && _subType == 0)
            {
                string tempOBIS = "";
                // The upper-cased profile OBIS selects the scaler profile; a miss falls through to
                // the unscaled output below.
                if (dicDubaiTable.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    // A failed scaler read returns null, so the caller gets no data for this
                    // profile even though it was read.
                    if (GetProfileScaler(tempOBIS))
                    {
                        // Without a selection, every capture object (fillers included) becomes one
                        // definition.
                        if (selectObjs == null)
                        {
                            //返回整形值
                            #region 返回整形值
                            int ScalerAndUnitObjCnt = -1;
                            // Loops over capobjs.Count, which after padding can exceed the
                            // original capture-object count. Filler entries are ClassId 1 and
                            // therefore never scaled.
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;
                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        // Counts every ClassId 3/4 attribute 2 column in capture
                                        // order, so the exempt codes still consume an entry of
                                        // scalerUnitList.
                                        ScalerAndUnitObjCnt++;
                                        if ((capobjs[i].OBIS == "0000000102FF") || (capobjs[i].OBIS == "0000600500FF") || (capobjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // The k-th counted column reads entry k of the list
                                            // filled by GetProfileScaler.
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                // The original text is kept so that it can be
                                                // restored if the conversion fails.
                                                string temp = buffer[i][n];
                                                try
                                                {
                                                    // Example: "250" with Scaler 1 gives "2500", and
                                                    // with Scaler -3 gives 0.25 written with the current
                                                    // culture's decimal separator.
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                    buffer[i][n] = nStrTmp;
                                                }
                                                catch
                                                {
                                                    // Text that is not a number, such as error0 from the
                                                    // first pass, stays as it was instead of aborting
                                                    // the package.
                                                    buffer[i][n] = temp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion
                        }
                        else
                        {
                            //返回浮点数
                            #region 返回浮点数
                            int ScalerAndUnitObjCnt = -1;
                            // With a selection, each selected object becomes one definition, and
                            // buffer column i holds its values.
                            for (int i = 0; i < selectObjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = selectObjs[i].ClassId.ToString();
                                defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                                defObj.OBISCode = selectObjs[i].OBIS;
                                if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)
                                {
                                    if (selectObjs[i].AttributeIndex == 2)
                                    {
                                        if ((selectObjs[i].OBIS == "0000000102FF") || (selectObjs[i].OBIS == "0000600500FF") || (selectObjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // The first capture object with the same OBIS fixes
                                            // the position j.
                                            for (int j = 0; j < capobjs.Count; j++)
                                            {
                                                if (capobjs[j].OBIS == selectObjs[i].OBIS)
                                                {
                                                    ScalerAndUnitObjCnt = j;
                                                    break;
                                                }
                                            }
                                            // Position j reads scalerUnitList[j - 1] for both the
                                            // unit and the scaler.
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt - 1];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                string temp = buffer[i][n];
                                                try
                                                {
                                                    // The same multiplication as above, with the entry
                                                    // chosen by the OBIS match.
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt - 1].Scaler)));
                                                    buffer[i][n] = nStrTmp;
                                                }
                                                catch
                                                {
                                                    buffer[i][n] = temp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion

                        }
                    }
                    else
                    {
                        // No package when the Dubai scaler profile cannot be read.
                        return null;
                    }
                }
                else
                {
                    //若找不到与该OBIS匹配的Scaler项，则默认返回Profile 数据为Integer;
                    if (selectObjs == null)
                    {
                        // Unmapped OBIS under the Dubai setting: each capture object is emitted
                        // with UnitID "0" and its first-pass text.
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Unmapped OBIS with a selection: selectObjs supply the definitions, all
                        // with UnitID "0".
                        for (int i = 0; i < selectObjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = selectObjs[i].ClassId.ToString();
                            defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                            defObj.OBISCode = selectObjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion

            #region Ivory
            else if (_projectType == 5)
            {
                // ProjectType 5: the same steps with the Ivory table.
                string tempOBIS = "";
                if (dicIvoryHkTable.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    if (GetProfileScaler(tempOBIS))
                    {
                        // The whole-column and selected-column cases follow the Dubai indexing
                        // rules unchanged.
                        if (selectObjs == null)
                        {
                            //返回整形值
                            #region 返回整形值
                            int ScalerAndUnitObjCnt = -1;
                            // Padded fillers, if any, are emitted here as well, with no UnitID
                            // set.
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;
                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        // The counter advances for exempt codes too, matching the
                                        // Dubai branch.
                                        ScalerAndUnitObjCnt++;
                                        if ((capobjs[i].OBIS == "0000000102FF") || (capobjs[i].OBIS == "0000600500FF") || (capobjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                string temp = buffer[i][n];
                                                try
                                                {
                                                    // Scaling by ten to the scaler, guarded per cell.
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                    buffer[i][n] = nStrTmp;
                                                }
                                                catch
                                                {
                                                    // Non-numeric cells keep their text.
                                                    buffer[i][n] = temp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion
                        }
                        else
                        {
                            //返回浮点数
                            #region 返回浮点数
                            int ScalerAndUnitObjCnt = -1;
                            // Selected columns look up their scaler through the first OBIS match
                            // among the capture objects.
                            for (int i = 0; i < selectObjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = selectObjs[i].ClassId.ToString();
                                defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                                defObj.OBISCode = selectObjs[i].OBIS;
                                if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)
                                {
                                    if (selectObjs[i].AttributeIndex == 2)
                                    {
                                        if ((selectObjs[i].OBIS == "0000000102FF") || (selectObjs[i].OBIS == "0000600500FF") || (selectObjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // Position search over the full capture-object list.
                                            for (int j = 0; j < capobjs.Count; j++)
                                            {
                                                if (capobjs[j].OBIS == selectObjs[i].OBIS)
                                                {
                                                    ScalerAndUnitObjCnt = j;
                                                    break;
                                                }
                                            }
                                            // Again entry j - 1 for a match at position j.
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt - 1];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                string temp = buffer[i][n];
                                                try
                                                {
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt - 1].Scaler)));
                                                    buffer[i][n] = nStrTmp;
                                                }
                                                catch
                                                {
                                                    buffer[i][n] = temp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                            #endregion

                        }
                    }
                    else
                    {
                        // No package when the Ivory scaler profile cannot be read.
                        return null;
                    }
                }
                else
                {
                    //若找不到与该OBIS匹配的Scaler项，则默认返回Profile 数据为Integer;
                    if (selectObjs == null)
                    {
                        // Unmapped OBIS under ProjectType 5: unscaled output with UnitID "0".
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Unmapped OBIS with a selection under ProjectType 5.
                        for (int i = 0; i < selectObjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = selectObjs[i].ClassId.ToString();
                            defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                            defObj.OBISCode = selectObjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion

            #region INDIA ,返回profile增加Scaler定义项
            else if (_projectType == 1)
            {
                // ProjectType 1: India table lookup.
                string tempOBIS = "";
                if (dicIndiaOBIS.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    if (GetProfileScaler(tempOBIS))
                    {
                        // Capture-order indexing without a selection, and rank search with one.
                        if (selectObjs == null)
                        {
                            // The counter starts at -1 and advances only for columns that are
                            // scaled.
                            int ScalerAndUnitObjCnt = -1;
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;

                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        // Exempt codes get UnitID "0" and leave the counter where
                                        // it is.
                                        if ((capobjs[i].OBIS == "0000000102FF") || (capobjs[i].OBIS == "0000600500FF") || (capobjs[i].OBIS == "0000600000FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            // Example: scaled columns A and C, with exempt column
                                            // B between them, take entries 0 and 1.
                                            ScalerAndUnitObjCnt++;
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                string temp = buffer[i][n];
                                                try
                                                {
                                                    // Per-cell conversion; a failure keeps the cell's
                                                    // text.
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                    buffer[i][n] = nStrTmp;
                                                }
                                                catch
                                                {
                                                    buffer[i][n] = temp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                        else
                        {
                            // A selection takes the scaler by rank among the ClassId 3/4 attribute
                            // 2 capture objects.
                            for (int i = 0; i < selectObjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = selectObjs[i].ClassId.ToString();
                                defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                                defObj.OBISCode = selectObjs[i].OBIS;
                                if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)//只针对有小数的值
                                {
                                    if (selectObjs[i].AttributeIndex == 2)
                                    {
                                        // Only 0000000102FF is exempt in this India selection
                                        // case.
                                        if ((selectObjs[i].OBIS == "0000000102FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else
                                        {
                                            if (selectObjs[i].AttributeIndex == 2)
                                            {
                                                //寻找 Offset ScalerUnit
                                                int nLocationOffset = -1;
                                                // Counts the qualifying capture objects before the
                                                // match, and adds one at the match, giving a
                                                // zero-based rank.
                                                for (int j = 0; j < capobjs.Count; j++)
                                                {
                                                    if (capobjs[j].OBIS == selectObjs[i].OBIS)
                                                    {
                                                        nLocationOffset++;
                                                        break;
                                                    }
                                                    if (capobjs[j].ClassId == 3 || capobjs[j].ClassId == 4)
                                                    {
                                                        if (capobjs[j].AttributeIndex == 2)
                                                        {
                                                            nLocationOffset++;
                                                        }
                                                    }
                                                }
                                                // The rank indexes the list that GetProfileScaler
                                                // filled from the mapped India profile.
                                                ScalerUnit scl = scalerUnitList[nLocationOffset];
                                                defObj.UnitID = scl.Unit.ToString();
                                                for (int k = 0; k < buffer[i].Count; k++)
                                                {
                                                    string temp = buffer[i][k];
                                                    try
                                                    {
                                                        // Example: rank 2 with entry 2 holding Scaler -1
                                                        // turns "57" into 5.7, written with the current
                                                        // culture's decimal separator.
                                                        string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[nLocationOffset].Scaler)));
                                                        buffer[i][k] = nStrTmp;
                                                    }
                                                    catch
                                                    {
                                                        // A cell that is not a number keeps its text.
                                                        buffer[i][k] = temp;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                    }
                    else
                    {
                        // No package when the India scaler profile cannot be read.
                        return null;
                    }
                }
                else//返回数据，未找到缩放值,默认返回Buffer的本身为Interger
                {
                    // An OBIS not in the India table is returned unscaled with UnitID "0".
                    if (selectObjs == null)
                    {
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Same fallback for a selection.
                        for (int i = 0; i < selectObjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = selectObjs[i].ClassId.ToString();
                            defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                            defObj.OBISCode = selectObjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion

            else//其他均直接返回数据
            {
                // Any other project. Without a selection only min(capobjs, buffer) columns are
                // emitted, so surplus buffer columns are dropped unless objCountMax has already
                // made the counts equal through fillers.
                if (selectObjs == null)
                {
                    int ScalerAndUnitObjCnt = -1;
                    // The bound is evaluated on every iteration, but neither list changes inside
                    // the loop.
                    for (int i = 0; i < ((capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count); i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = capobjs[i].ClassId.ToString();
                        defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                        defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                        defObj.OBISCode = capobjs[i].OBIS;
                        if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                        {
                            if (capobjs[i].AttributeIndex == 2)
                            {
                                ScalerAndUnitObjCnt++;
                                // Exempt codes and converted columns both get UnitID "0"; only the
                                // numeric columns are normalised.
                                if (capobjs[i].OBIS == "0000000102FF" || capobjs[i].OBIS == "0000600500FF" || capobjs[i].OBIS == "0000600000FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        string temp = buffer[i][n];
                                        try
                                        {
                                            // The double round trip normalises numeric text, for
                                            // example "0012.50" to "12.5".
                                            string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp));
                                            buffer[i][n] = nStrTmp;
                                        }
                                        catch
                                        {
                                            // Non-numeric text is kept.
                                            buffer[i][n] = temp;
                                        }
                                    }
                                }
                            }
                        }

                        // One definition per emitted column; no extra column is appended in this
                        // analyzer.
                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }

                    return catchDataPackage;
                }
                else
                {
                    // With a selection every selected object is emitted, paired with buffer column
                    // i.
                    for (int i = 0; i < selectObjs.Count; i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = selectObjs[i].ClassId.ToString();
                        defObj.AttributeID = selectObjs[i].AttributeIndex.ToString();
                        defObj.DateIndexID = selectObjs[i].DataIndex.ToString();
                        defObj.OBISCode = selectObjs[i].OBIS;
                        if (selectObjs[i].ClassId == 3 || selectObjs[i].ClassId == 4)
                        {
                            if (selectObjs[i].AttributeIndex == 2)
                            {
                                // The same three exempt codes as in the whole-column case.
                                if (selectObjs[i].OBIS == "0000000102FF" || selectObjs[i].OBIS == "0000600500FF" || selectObjs[i].OBIS == "0000600000FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        string temp = buffer[i][n];
                                        try
                                        {
                                            // Per-cell normalisation through double; a failure
                                            // keeps the text.
                                            string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp));
                                            buffer[i][n] = nStrTmp;
                                        }
                                        catch
                                        {
                                            buffer[i][n] = temp;
                                        }
                                    }
                                }
                            }
                        }

                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }
                    return catchDataPackage;
                }
            }
        }


        /// <summary>
        /// Analyzer for the entry-range read. entry.To_select_value equal to the string "0" means
        /// all columns; any other value is parsed together with From_select_value as a one-based
        /// inclusive column range. Returned column i then belongs to capobjs[i + From - 1]. Only
        /// the India scaler branch exists here; every other project, Dubai and Ivory included,
        /// takes the plain branch.
        /// </summary>
        private CatchDataPackage AnalyzeProfileBuffer_Normal_EncodingAsArray(string obis, List<List<string>> buffer, List<CaptureObject> capobjs, EntryDescriptor entry)
        {

            // Null or empty input yields null; the entry-range read has already handled the empty
            // case.
            if (buffer == null) return null;
            if (buffer.Count <= 0) return null;

            CatchDataPackage catchDataPackage = new CatchDataPackage();
            catchDataPackage.PduData_GetBlockData = pduData_GetBlockData;
            catchDataPackage.XmlBuffer_GetBlockData = xmlBuffer_GetBlockData;


            // Capture-period request, as in the other array analyzers, before the guarded pass.
            uint capturePeriod = GetCapturePeriod(obis);

            try
            {
                int len = 0;

                // A string comparison, so a To value written as "00" takes the range path instead.
                if (entry.To_select_value == "0")
                {
                    // All columns: only as many as both lists share are formatted.
                    len = (capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count;
                    for (int i = 0; i < len; i++)
                    {

                        //finding data type for date/time, satus words...
                        TDataType tDataType;
                        if (capobjs[i].ClassId == 4 && capobjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(capobjs[i].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }

                        // Row order matters for fill, as in the other array analyzers.
                        for (int j = 0; j < buffer[i].Count; j++)
                        {
                            int tType = System.Convert.ToInt32(tDataType);
                            if (_isFillPreviousWhenValueNull)
                            {
                                switch (tType)
                                {

                                    case 0://date time
                                        // The clock key advances by the capture period, and other
                                        // time columns by 0.
                                        if (capobjs[i].OBIS == "0000010000FF")
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                                (capturePeriod));
                                        }
                                        else
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                              0);
                                        }
                                        break;
                                    case 1://real value
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;
                                    case 2://bit string
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;

                                    default:

                                        break;

                                }
                            }
                            else
                            {
                                // The non-fill mode formats time cells and leaves the other types
                                // as received.
                                switch (tType)
                                {

                                    case 0://date time
                                        try
                                        {

                                            buffer[i][j] = GetProfileTimeStamp(buffer[i][j].ToString());


                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error0";
                                        }


                                        break;
                                    case 1://real value
                                        try
                                        {

                                            string tempStr = buffer[i][j];
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error1";
                                        }
                                        break;
                                    case 2://bit string
                                        try
                                        {
                                            string tempStr = System.Convert.ToString(buffer[i][j]);
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error2";
                                        }
                                        break;

                                    default:

                                        break;

                                }
                            }
                        }//j
                    }//i
                }
                else
                {
                    // Example: From "2" and To "4" give len 3, and buffer columns 0, 1 and 2 are
                    // typed by capobjs[1], capobjs[2] and capobjs[3]. A value that is not an
                    // integer throws inside the try, which returns null.
                    int startIndex = System.Convert.ToInt32(entry.From_select_value);
                    // The range is inclusive at both ends, hence the + 1.
                    len = System.Convert.ToInt32(entry.To_select_value) - startIndex + 1;

                    for (int i = 0; i < len; i++)
                    {

                        TDataType tDataType;
                        // Capture objects are offset by From - 1 to line up with the returned
                        // columns.
                        if (capobjs[i + startIndex - 1].ClassId == 4 && capobjs[i + startIndex - 1].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(capobjs[i + startIndex - 1].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }

                        // Each returned column is processed over all its rows.
                        for (int j = 0; j < buffer[i].Count; j++)
                        {
                            int tType = System.Convert.ToInt32(tDataType);
                            if (_isFillPreviousWhenValueNull)
                            {
                                switch (tType)
                                {

                                    case 0://date time
                                        // The clock check uses the same offset capture object as
                                        // the type lookup.
                                        if (capobjs[i + (startIndex - 1)].OBIS == "0000010000FF")
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                                (capturePeriod));
                                        }
                                        else
                                        {
                                            buffer[i][j] = GetCatchDataPackage_TimeStamp(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                                0);
                                        }
                                        break;
                                    case 1://real value
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;
                                    case 2://bit string
                                        buffer[i][j] = GetCatchDataPackage_Data(buffer[i][j].ToString(), j == 0 ? "" : buffer[i][j - 1],
                                            tType);
                                        break;

                                    default:

                                        break;

                                }
                            }
                            else
                            {
                                // Non-fill formatting for the range, with the same error markers.
                                switch (tType)
                                {

                                    case 0://date time
                                        try
                                        {

                                            buffer[i][j] = GetProfileTimeStamp(buffer[i][j].ToString());

                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error0";
                                        }


                                        break;
                                    case 1://real value
                                        try
                                        {

                                            string tempStr = buffer[i][j];
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error1";
                                        }
                                        break;
                                    case 2://bit string
                                        try
                                        {
                                            string tempStr = System.Convert.ToString(buffer[i][j]);
                                            buffer[i][j] = tempStr;
                                        }
                                        catch (Exception)
                                        {
                                            buffer[i][j] = "error2";
                                        }
                                        break;

                                    default:

                                        break;

                                }
                            }
                        }//j
                    }//i
                }



            }
            catch
            {

                return null;
            }


            #region INDIA ,返回profile增加Scaler定义项
            // Only ProjectType 1 gets scaling here; the Dubai and Ivory tables are not consulted
            // in this analyzer.
            if (_projectType == 1)
            {
                string tempOBIS = "";
                // The upper-cased profile OBIS must be an India key to use a scaler profile.
                if (dicIndiaOBIS.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    // A failed scaler read returns null.
                    if (GetProfileScaler(tempOBIS))
                    {
                        // All-columns case: capture-order indexing, with only 0000000102FF exempt.
                        if (entry.To_select_value == "0")
                        {
                            int ScalerAndUnitObjCnt = -1;
                            // Loops over every capture object, so buffer must have at least as
                            // many columns.
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;

                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        // The exempt code gets UnitID "0" and does not move the
                                        // counter.
                                        if ((capobjs[i].OBIS == "0000000102FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else if (capobjs[i].AttributeIndex == 2)
                                        {
                                            // The counter advances once per scaled column, so
                                            // entry k belongs to the k-th scaled column.
                                            ScalerAndUnitObjCnt++;
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                string temp = buffer[i][n];
                                                try
                                                {
                                                    // A failed conversion keeps the original text.
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                    buffer[i][n] = nStrTmp;

                                                }
                                                catch
                                                {
                                                    buffer[i][n] = temp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                        else
                        {
                            // caps is the slice of capture objects matching the returned columns.
                            // GetRange throws when From is below 1 or To runs past capobjs, and
                            // that exception is outside the try, so it reaches the caller.
                            int startIndex = Convert.ToInt32(entry.From_select_value);
                            int endIndex = Convert.ToInt32(entry.To_select_value);
                            // Example: From 2 and To 4 give GetRange(1, 3), that is capobjs[1] to
                            // capobjs[3].
                            List<CaptureObject> caps = capobjs.GetRange(startIndex - 1, endIndex - startIndex + 1);
                            for (int i = 0; i < caps.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = caps[i].ClassId.ToString();
                                defObj.AttributeID = caps[i].AttributeIndex.ToString();
                                defObj.DateIndexID = caps[i].DataIndex.ToString();
                                defObj.OBISCode = caps[i].OBIS;
                                if (caps[i].ClassId == 3 || caps[i].ClassId == 4)//只针对有小数的值
                                {
                                    if (caps[i].AttributeIndex == 2)
                                    {
                                        // Two codes are exempt in the range case: 0000000102FF and
                                        // 0000600500FF.
                                        if ((caps[i].OBIS == "0000000102FF" || caps[i].OBIS == "0000600500FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else if (caps[i].AttributeIndex == 2)
                                        {
                                            //寻找 Offset ScalerUnit
                                            int nLocationOffset = -1;
                                            // The rank is counted over the full capobjs list
                                            // rather than the slice, so a column keeps the scaler
                                            // position it has in the whole profile.
                                            for (int j = 0; j < capobjs.Count; j++)
                                            {
                                                if (capobjs[j].OBIS == caps[i].OBIS)
                                                {
                                                    nLocationOffset++;
                                                    break;
                                                }
                                                if (capobjs[j].ClassId == 3 || capobjs[j].ClassId == 4)
                                                {
                                                    if (capobjs[j].AttributeIndex == 2)
                                                    {
                                                        nLocationOffset++;
                                                    }
                                                }
                                            }
                                            // The rank indexes both unit and scaler.
                                            ScalerUnit scl = scalerUnitList[nLocationOffset];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int k = 0; k < buffer[i].Count; k++)
                                            {
                                                string temp = buffer[i][k];
                                                try
                                                {
                                                    // Scaling is guarded per cell, and non-numeric text
                                                    // stays.
                                                    string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[nLocationOffset].Scaler)));
                                                    buffer[i][k] = nStrTmp;
                                                }
                                                catch
                                                {
                                                    buffer[i][k] = temp;
                                                }
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                    }
                    else
                    {
                        // No package when the India scaler profile cannot be read.
                        return null;
                    }
                }
                else//返回数据，未找到缩放值,默认返回Buffer的本身为Interger
                {
                    // An OBIS not in the India table is emitted unscaled, either for every capture
                    // object or for the range slice.
                    if (entry.To_select_value == "0")
                    {
                        // All-columns fallback: every capture object is emitted with UnitID "0".
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Range fallback: the same slice arithmetic as above, with UnitID "0" on
                        // every definition.
                        int startIndex = Convert.ToInt32(entry.From_select_value);
                        int endIndex = Convert.ToInt32(entry.To_select_value);
                        // GetRange throws for an out-of-bounds range, and here that is outside the
                        // try too.
                        List<CaptureObject> caps = capobjs.GetRange(startIndex - 1, endIndex - startIndex + 1);
                        for (int i = 0; i < caps.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = caps[i].ClassId.ToString();
                            defObj.AttributeID = caps[i].AttributeIndex.ToString();
                            defObj.DateIndexID = caps[i].DataIndex.ToString();
                            defObj.OBISCode = caps[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            // Column i of buffer belongs to caps[i].
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion

            else//其他均直接返回数据
            {
                // Any other project, Dubai and Ivory included, gets no scaling from this analyzer.
                if (entry.To_select_value == "0")
                {
                    int ScalerAndUnitObjCnt = -1;
                    // Only as many columns as both lists share are emitted.
                    for (int i = 0; i < ((capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count); i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = capobjs[i].ClassId.ToString();
                        defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                        defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                        defObj.OBISCode = capobjs[i].OBIS;

                        if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                        {
                            if (capobjs[i].AttributeIndex == 2)
                            {
                                ScalerAndUnitObjCnt++;
                                // The three usual codes are exempt; the others are normalised
                                // through double.
                                if (capobjs[i].OBIS == "0000000102FF" || capobjs[i].OBIS == "0000600500FF" || capobjs[i].OBIS == "0000600000FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        string temp = buffer[i][n];
                                        try
                                        {
                                            // Numeric text is normalised, and non-numeric text is
                                            // kept.
                                            string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp));
                                            buffer[i][n] = nStrTmp;
                                        }
                                        catch
                                        {
                                            buffer[i][n] = temp;
                                        }

                                    }
                                }
                            }
                        }

                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }
                    return catchDataPackage;
                }
                else
                {
                    // The range slice decides the definitions, paired with buffer by index.
                    int startIndex = Convert.ToInt32(entry.From_select_value);
                    int endIndex = Convert.ToInt32(entry.To_select_value);
                    // GetRange uses the same bounds as in the India branch, with the same
                    // exception if they fall outside capobjs.
                    List<CaptureObject> caps = capobjs.GetRange(startIndex - 1, endIndex - startIndex + 1);
                    for (int i = 0; i < caps.Count; i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = caps[i].ClassId.ToString();
                        defObj.AttributeID = caps[i].AttributeIndex.ToString();
                        defObj.DateIndexID = caps[i].DataIndex.ToString();
                        defObj.OBISCode = caps[i].OBIS;
                        if (caps[i].ClassId == 3 || caps[i].ClassId == 4)
                        {
                            if (caps[i].AttributeIndex == 2)
                            {
                                // Only two codes are exempt in this range case.
                                if (caps[i].OBIS == "0000000102FF" || caps[i].OBIS == "0000600500FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        string temp = buffer[i][n];
                                        try
                                        {
                                            // Guarded normalisation per cell.
                                            string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(temp));
                                            buffer[i][n] = nStrTmp;
                                        }
                                        catch
                                        {
                                            buffer[i][n] = temp;
                                        }
                                    }
                                }
                            }
                        }

                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }
                    return catchDataPackage;
                }
            }
        }

        /// <summary>
        /// Non-array counterpart of the entry analyzer. It uses the same column-range rules, does
        /// no forward fill, and formats time cells in a range without clock status. Its scaling and
        /// normalisation run without a per-cell try, so a non-numeric cell in those columns throws
        /// out of the method.
        /// </summary>
        private CatchDataPackage AnalyzeProfileBuffer(string obis, List<List<string>> buffer, List<CaptureObject> capobjs, EntryDescriptor entry)
        {
            // Null or empty input yields null rather than an empty package.
            if (buffer == null) return null;
            if (buffer.Count <= 0) return null;


            CatchDataPackage catchDataPackage = new CatchDataPackage();
            catchDataPackage.PduData_GetBlockData = pduData_GetBlockData;
            catchDataPackage.XmlBuffer_GetBlockData = xmlBuffer_GetBlockData;
            try
            {

                int len = 0;

                // "0" selects all columns, compared as a string.
                if (entry.To_select_value == "0")
                {
                    // Only as many columns as both lists share are formatted.
                    len = (capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count;
                    for (int i = 0; i < len; i++)
                    {

                        //finding data type for date/time, satus words...
                        TDataType tDataType;
                        if (capobjs[i].ClassId == 4 && capobjs[i].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(capobjs[i].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }




                        for (int j = 0; j < buffer[i].Count; j++)
                        {

                            // Each cell is converted on its own, with no reference to the row
                            // above.
                            switch ((System.Convert.ToInt32(tDataType)))
                            {

                                case 0://date time
                                    try
                                    {

                                        buffer[i][j] = GetProfileTimeStamp(buffer[i][j].ToString());


                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error0";
                                    }


                                    break;
                                case 1://real value
                                    try
                                    {

                                        string tempStr = buffer[i][j];
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error1";
                                    }
                                    break;
                                case 2://bit string
                                    try
                                    {
                                        string tempStr = System.Convert.ToString(buffer[i][j]);
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error2";
                                    }
                                    break;

                                default:

                                    break;

                            }

                        }//j
                    }//i
                }
                else
                {
                    // Range bounds are parsed inside the try, so non-numeric bounds return null.
                    int startIndex = System.Convert.ToInt32(entry.From_select_value);
                    len = System.Convert.ToInt32(entry.To_select_value) - startIndex + 1;

                    for (int i = 0; i < len; i++)
                    {

                        TDataType tDataType;
                        // Capture object i + From - 1 types returned column i.
                        if (capobjs[i + startIndex - 1].ClassId == 4 && capobjs[i + startIndex - 1].AttributeIndex == 5)//时间坐标直接转换，因为Time会出现带有.666之类的数组
                        {
                            tDataType = TDataType.TimeClock;
                        }
                        else if (!dicTable.TryGetValue(capobjs[i + startIndex - 1].OBIS, out tDataType))
                        {
                            tDataType = TDataType.RealValue; //if not found in dictionary, treat as real value
                        }



                        for (int j = 0; j < buffer[i].Count; j++)
                        {

                            switch ((System.Convert.ToInt32(tDataType)))
                            {

                                case 0://date time
                                    try
                                    {
                                        // Range time cells use the plain six-field format,
                                        // whatever the clock-status flags say.
                                        CustomDateTime customDateTime = (CustomDateTime)UseDefineFunction.XmlToDateTimeType(buffer[i][j].ToString());
                                        string d = string.Format("{0}-{1}-{2} {3}:{4}:{5}", customDateTime.Year, customDateTime.Month,
                                            customDateTime.Dayofmonth, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds);

                                        buffer[i][j] = d;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error0";
                                    }


                                    break;
                                case 1://real value
                                    try
                                    {

                                        string tempStr = buffer[i][j];
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error1";
                                    }
                                    break;
                                case 2://bit string
                                    try
                                    {
                                        string tempStr = System.Convert.ToString(buffer[i][j]);
                                        buffer[i][j] = tempStr;
                                    }
                                    catch (Exception)
                                    {
                                        buffer[i][j] = "error2";
                                    }
                                    break;

                                default:

                                    break;

                            }
                        }//j
                    }//i
                }



            }
            catch
            {

                return null;
            }





            #region INDIA ,返回profile增加Scaler定义项
            // Only ProjectType 1 is scaled here; every other project takes the plain branch.
            if (_projectType == 1)
            {
                string tempOBIS = "";
                if (dicIndiaOBIS.TryGetValue(obis.ToUpper(), out tempOBIS))
                {
                    if (GetProfileScaler(tempOBIS))
                    {
                        // All-columns or range, decided by the same string test as the first pass.
                        if (entry.To_select_value == "0")
                        {
                            int ScalerAndUnitObjCnt = -1;
                            for (int i = 0; i < capobjs.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = capobjs[i].ClassId.ToString();
                                defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                                defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                                defObj.OBISCode = capobjs[i].OBIS;

                                if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                                {
                                    if (capobjs[i].AttributeIndex == 2)
                                    {
                                        // Only 0000000102FF is exempt in the all-columns case.
                                        if ((capobjs[i].OBIS == "0000000102FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else if (capobjs[i].AttributeIndex == 2)
                                        {
                                            ScalerAndUnitObjCnt++;
                                            ScalerUnit scl = scalerUnitList[ScalerAndUnitObjCnt];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int n = 0; n < buffer[i].Count; n++)
                                            {
                                                // The multiplication is unguarded, so a cell marked
                                                // error0 by the first pass would throw here.
                                                string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[ScalerAndUnitObjCnt].Scaler)));
                                                buffer[i][n] = nStrTmp;
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                        else
                        {
                            // The range slice of the capture objects, one-based and inclusive.
                            int startIndex = Convert.ToInt32(entry.From_select_value);
                            int endIndex = Convert.ToInt32(entry.To_select_value);
                            // GetRange throws for a range outside capobjs, and this call is
                            // outside the try.
                            List<CaptureObject> caps = capobjs.GetRange(startIndex - 1, endIndex - startIndex + 1);
                            for (int i = 0; i < caps.Count; i++)
                            {
                                DefineCaptureObject defObj = new DefineCaptureObject();
                                defObj.ClassID = caps[i].ClassId.ToString();
                                defObj.AttributeID = caps[i].AttributeIndex.ToString();
                                defObj.DateIndexID = caps[i].DataIndex.ToString();
                                defObj.OBISCode = caps[i].OBIS;
                                if (caps[i].ClassId == 3 || caps[i].ClassId == 4)//只针对有小数的值
                                {
                                    if (caps[i].AttributeIndex == 2)
                                    {
                                        // Two codes are exempt in the range case.
                                        if ((caps[i].OBIS == "0000000102FF" || caps[i].OBIS == "0000600500FF"))
                                        {
                                            defObj.UnitID = "0";
                                        }
                                        else if (caps[i].AttributeIndex == 2)
                                        {
                                            //寻找 Offset ScalerUnit
                                            int nLocationOffset = -1;
                                            // Rank among the qualifying capture objects of the
                                            // full list, zero-based.
                                            for (int j = 0; j < capobjs.Count; j++)
                                            {
                                                if (capobjs[j].OBIS == caps[i].OBIS)
                                                {
                                                    nLocationOffset++;
                                                    break;
                                                }
                                                if (capobjs[j].ClassId == 3 || capobjs[j].ClassId == 4)
                                                {
                                                    if (capobjs[j].AttributeIndex == 2)
                                                    {
                                                        nLocationOffset++;
                                                    }
                                                }
                                            }
                                            ScalerUnit scl = scalerUnitList[nLocationOffset];
                                            defObj.UnitID = scl.Unit.ToString();
                                            for (int k = 0; k < buffer[i].Count; k++)
                                            {
                                                // Unguarded scaling of every row in the selected
                                                // column.
                                                string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][k]) * Math.Pow(10, System.Convert.ToDouble(scalerUnitList[nLocationOffset].Scaler)));
                                                buffer[i][k] = nStrTmp;
                                            }
                                        }
                                    }
                                }

                                catchDataPackage.DefineCapObjLists.Add(defObj);

                                List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                                foreach (string pointValue in buffer[i])
                                {
                                    CapturePoint capPoint = new CapturePoint();
                                    capPoint.Value = pointValue;
                                    tempListCapPoints.Add(capPoint);
                                }
                                catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                            }
                            return catchDataPackage;
                        }
                    }
                    else
                    {
                        // No package when the India scaler profile cannot be read.
                        return null;
                    }
                }
                else//返回数据，未找到缩放值,默认返回Buffer的本身为Interger
                {
                    // An unmapped OBIS is emitted unscaled with UnitID "0".
                    if (entry.To_select_value == "0")
                    {
                        for (int i = 0; i < capobjs.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = capobjs[i].ClassId.ToString();
                            defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                            defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                            defObj.OBISCode = capobjs[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                    else
                    {
                        // Unscaled range output, using the same slice rules.
                        int startIndex = Convert.ToInt32(entry.From_select_value);
                        int endIndex = Convert.ToInt32(entry.To_select_value);
                        List<CaptureObject> caps = capobjs.GetRange(startIndex - 1, endIndex - startIndex + 1);
                        for (int i = 0; i < caps.Count; i++)
                        {
                            DefineCaptureObject defObj = new DefineCaptureObject();
                            defObj.ClassID = caps[i].ClassId.ToString();
                            defObj.AttributeID = caps[i].AttributeIndex.ToString();
                            defObj.DateIndexID = caps[i].DataIndex.ToString();
                            defObj.OBISCode = caps[i].OBIS;
                            defObj.UnitID = "0";
                            catchDataPackage.DefineCapObjLists.Add(defObj);

                            List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                            foreach (string pointValue in buffer[i])
                            {
                                CapturePoint capPoint = new CapturePoint();
                                capPoint.Value = pointValue;
                                tempListCapPoints.Add(capPoint);
                            }
                            catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                        }
                        return catchDataPackage;
                    }
                }
            }
            #endregion

            else//其他均直接返回数据
            {
                // All other projects: no scaling.
                if (entry.To_select_value == "0")
                {
                    int ScalerAndUnitObjCnt = -1;
                    // Only as many columns as both lists share are emitted.
                    for (int i = 0; i < ((capobjs.Count > buffer.Count) ? buffer.Count : capobjs.Count); i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = capobjs[i].ClassId.ToString();
                        defObj.AttributeID = capobjs[i].AttributeIndex.ToString();
                        defObj.DateIndexID = capobjs[i].DataIndex.ToString();
                        defObj.OBISCode = capobjs[i].OBIS;

                        if (capobjs[i].ClassId == 3 || capobjs[i].ClassId == 4)
                        {
                            if (capobjs[i].AttributeIndex == 2)
                            {
                                ScalerAndUnitObjCnt++;
                                if (capobjs[i].OBIS == "0000000102FF" || capobjs[i].OBIS == "0000600500FF" || capobjs[i].OBIS == "0000600000FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        // The double round trip normalises text and throws on
                                        // non-numeric cells, since no try guards it here.
                                        string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]));
                                        buffer[i][n] = nStrTmp;
                                    }
                                }
                            }
                        }

                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }
                    return catchDataPackage;
                }
                else
                {
                    // The range slice provides the definitions.
                    int startIndex = Convert.ToInt32(entry.From_select_value);
                    int endIndex = Convert.ToInt32(entry.To_select_value);
                    List<CaptureObject> caps = capobjs.GetRange(startIndex - 1, endIndex - startIndex + 1);
                    for (int i = 0; i < caps.Count; i++)
                    {
                        DefineCaptureObject defObj = new DefineCaptureObject();
                        defObj.ClassID = caps[i].ClassId.ToString();
                        defObj.AttributeID = caps[i].AttributeIndex.ToString();
                        defObj.DateIndexID = caps[i].DataIndex.ToString();
                        defObj.OBISCode = caps[i].OBIS;
                        if (caps[i].ClassId == 3 || caps[i].ClassId == 4)
                        {
                            if (caps[i].AttributeIndex == 2)
                            {
                                // Two exempt codes, as in the array analyzer's range case.
                                if (caps[i].OBIS == "0000000102FF" || caps[i].OBIS == "0000600500FF")
                                {
                                    defObj.UnitID = "0";
                                }
                                else
                                {
                                    defObj.UnitID = "0";
                                    for (int n = 0; n < buffer[i].Count; n++)
                                    {
                                        // Unguarded normalisation through double.
                                        string nStrTmp = System.Convert.ToString(System.Convert.ToDouble(buffer[i][n]));
                                        buffer[i][n] = nStrTmp;
                                    }
                                }
                            }
                        }

                        catchDataPackage.DefineCapObjLists.Add(defObj);

                        List<CapturePoint> tempListCapPoints = new List<CapturePoint>();
                        foreach (string pointValue in buffer[i])
                        {
                            CapturePoint capPoint = new CapturePoint();
                            capPoint.Value = pointValue;
                            tempListCapPoints.Add(capPoint);
                        }
                        catchDataPackage.ListOfCapturePoints.Add(tempListCapPoints);
                    }
                    return catchDataPackage;
                }
            }
        }

        /// <summary>
        /// Loads scaler;unit pairs for the current profile from a second profile, the target OBIS
        /// from one of the scaler tables, into scalerUnitList. It issues its own attribute 2 read
        /// on the shared profile object, but the raw PDU and XML fields of this class keep the main
        /// read's values. Returns false on a failed read or any parse error.
        /// </summary>
        private bool GetProfileScaler(string obis)
        {
            try
            {
                // The list is emptied first, so after a failure it holds either nothing or only
                // the pairs parsed before the error.
                if (scalerUnitList.Count > 0)
                {
                    scalerUnitList.Clear();
                }
                // The mapped scaler OBIS replaces the profile's OBIS on the shared object for this
                // request.
                _dlms.ClassProfileGeneric.OBISCode = obis;
                _dlms.ClassProfileGeneric.AttributeID = 2; //Buffer
                // A plain whole-buffer read with no range, so every scaler row comes back.
                if (_dlms.ClassProfileGeneric.GetBufferData())
                {
                    // Filled column by column and, within each column, row by row, so every value
                    // of buffer[0] comes first. The analyzers' indexes count positions in this
                    // order.
                    foreach (List<string> capScalerList in _dlms.ClassProfileGeneric.Buffer)
                    {
                        foreach (string capScaler in capScalerList)
                        {
                            // Each cell must hold at least two ';'-separated integers; text after
                            // a second ';' is ignored.
                            string[] tempScalerUnit = capScaler.Split(';');
                            ScalerUnit su = new ScalerUnit();
                            // Example: "-2;5" gives Scaler -2 and Unit 5. A cell without ';' fails
                            // the index and a non-integer part fails the conversion, and both
                            // return false through the catch.
                            su.Scaler = System.Convert.ToInt32(tempScalerUnit[0]);
                            su.Unit = System.Convert.ToInt32(tempScalerUnit[1]);

                            scalerUnitList.Add(su);
                        }
                    }
                    // True even when the scaler profile has no rows, which leaves scalerUnitList
                    // empty.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception counts as no scalers, and the analyzer then returns null.
                return false;
            }
        }

        /// <summary>
        /// Range read through GetBufferDataDcuRange. It serves profiles returned by a data
        /// concentrator and, with isDcuReturnMetersProfile false, a meter's own profile using the
        /// attribute 3 definitions. It neither clears nor refreshes the raw PDU and XML fields, so
        /// the package carries whatever an earlier read left there.
        /// </summary>
        internal CatchDataPackage ReadLoadProfile(string obis, DCURangeDescriptor dcuRange, bool isDcuReturnMetersProfile = false)
        {
            try
            {
                // A leftover profileBuffer is cleared before the request.
                if (profileBuffer.Count > 0)
                {
                    profileBuffer.Clear();
                }

                _dlms.ClassProfileGeneric.OBISCode = obis;
                _dlms.ClassProfileGeneric.AttributeID = 2; //Buffer

                // The DCU range descriptor is passed to the library as given.
                if (_dlms.ClassProfileGeneric.GetBufferDataDcuRange(dcuRange))
                {
                    // Only the decoded columns are taken from the reply.
                    buffers = _dlms.ClassProfileGeneric.Buffer;
                }
                else
                {
                    return null;
                }


                // A null list is failure; an empty one gives an empty package.
                if (buffers != null)
                {
                    if (buffers.Count > 0)
                    {

                        // For a meter's own profile, attribute 3 supplies the definitions, and a
                        // failed request returns null.
                        if (!isDcuReturnMetersProfile)
                        {
                            _dlms.ClassProfileGeneric.OBISCode = obis;
                            _dlms.ClassProfileGeneric.AttributeID = 3; //Capture objects
                            if (_dlms.ClassProfileGeneric.GetRequest())
                            {
                                captureObjects = _dlms.ClassProfileGeneric.CaptureObjects;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {

                            // A null field is replaced by a new list first.
                            if (captureObjects == null)
                            {
                                captureObjects = new List<CaptureObject>();
                            }

                            // Definitions left by an earlier read on this instance are reused;
                            // only an empty list gets the placeholders.
                            if (captureObjects.Count == 0)
                            {

                                // The first column is paired with a ClassId 999 placeholder
                                // carrying the profile's OBIS.
                                captureObjects.Add(new CaptureObject()
                                {
                                    ClassId = 999,
                                    AttributeIndex = 2,
                                    OBIS = _dlms.ClassProfileGeneric.OBISCode,
                                    DataIndex = 0
                                });

                                // The second column is paired with a ClassId 7 placeholder;
                                // neither placeholder is scaled.
                                captureObjects.Add(new CaptureObject()
                                {
                                    ClassId = 7,
                                    AttributeIndex = 2,
                                    OBIS = _dlms.ClassProfileGeneric.OBISCode,
                                    DataIndex = 0
                                });


                            }

                        }

                        // objCountMax is false, so buffer columns beyond the definitions are
                        // dropped, and no selection is passed.
                        return AnalyzeProfileBuffer_Normal_EncodingAsArray(obis, buffers, captureObjects, null, false);



                    }
                    else
                    {
                        // The read worked but returned no columns.
                        return new CatchDataPackage();
                    }
                }
                else
                {
                    return null;
                }


            }
            catch (Exception ex)
            {
                // The message goes to the shared static error field and the caller gets null.
                ClassDLMS.errorMessageEx = ex.Message;
                return null;
            }
        }
    }
}
