/*
 * Wraps a LoadProfileClass together with the meter it belongs to, an XML config and a lookup of
 * capture-object names, and exposes the profile's settings as properties and its meter operations
 * as methods. Nearly every member forwards to the inner loadprofile when it is not null; otherwise
 * it returns a fixed fallback (0, 1, false, null, an empty string or a preset text), and setters
 * and void methods do nothing. The three-argument constructor stores the meter, OBIS and config,
 * builds the inner profile with the same OBIS, and then fills CaptureInfs from the config.
 * FillCaptureObject reads the capture list and can also read the nested objects of any capture
 * entry that is itself a profile buffer. Meter reads and writes take a DLMSOperator and return a
 * bool success flag.
 */
using System;
using System.Xml.Serialization;
using Melsazo.DLMS;
using System.Collections.Generic;
using SmartSet.Common;
using System.Xml;
using PublicClass;

namespace SmartSet.Forms
{
    /// <summary>
    /// XmlInclude registers TUNA.TunaLoadProfileClass as a known type, so XmlSerializer can write
    /// and read that subtype wherever this object's graph holds one.
    /// </summary>
    [Serializable,XmlInclude(typeof(TUNA.TunaLoadProfileClass))]
    public class LoadProfileExtend : BaseClass
    {
        /// <summary>
        /// Set only by the three-argument constructor; after parameterless construction it stays
        /// null, so MeterClass, metertype and issp fall back to their defaults.
        /// </summary>
        private MeterClass meter;
        /// <summary>
        /// Inner model that almost every member forwards to; both constructors create it, but the
        /// LoadProfile setter can replace it with null, which is why each member checks it first.
        /// </summary>
        private LoadProfileClass loadprofile;
        private string title = "";
        /// <summary>
        /// XmlIgnore keeps the title out of the serialized profile.
        /// </summary>
        [XmlIgnore]
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }
        /// <summary>
        /// Not marked XmlIgnore, so XmlSerializer writes the inner profile as part of this object
        /// and sets it back through this setter when reading.
        /// </summary>
        public LoadProfileClass LoadProfile
        {
            get
            {
                return loadprofile;
            }
            set
            {
                loadprofile = value;
            }
        }

        /// <summary>
        /// Maps a hex OBIS code to the name attribute from the config; it is filled once by
        /// LoadCaptureInfs and stays null after parameterless construction.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string,string> CaptureInfs
        {
            get
            {
                return captureinfs;
            }
        }

        /// <summary>
        /// Read-only, so XmlSerializer skips it and the meter is not persisted.
        /// </summary>
        public MeterClass MeterClass
        {
            get
            {
                return meter;
            }
        }

        public string metertype
        {
            get
            {
                if (meter != null)
                {
                    return meter.metertype;
                }
                else
                {
                    return "";
                }
            }
        }

        public uint TotalEntry
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.TotalEntry;
                }
                return 0;
            }
        }

        /// <summary>
        /// Falls back to true, not false, when no meter is attached.
        /// </summary>
        public bool issp
        {
            get
            {
                if (meter != null)
                {
                    return meter.issp;
                }
                return true;
            }
        }

        /// <summary>
        /// Protected so an override of LoadCaptureInfs can read the same config.
        /// </summary>
        protected XMLConfig xmlconfig;

        private Dictionary<string, string> captureinfs;

        private int _calendar;

        public int calendar
        {
            get
            {
                return _calendar;
            }
            set
            {
                _calendar = value;
            }
        }

        /// <summary>
        /// The setter also pushes the code into the inner profile, so this object and the profile
        /// keep the same OBIS.
        /// </summary>
        public string OBIS
        {
            get
            {
                return oBis;
            }
            set
            {
                oBis = value;
                if (loadprofile != null)
                {
                    loadprofile.OBIS = value;
                }
            }
        }

        /// <summary>
        /// Without a profile the getter gives UInt32.MaxValue, and the setter drops the value;
        /// CompareCapturePeriod relies on this getter.
        /// </summary>
        public UInt32 CapturePeriod
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.CapturePeriod;
                }
                return UInt32.MaxValue;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.CapturePeriod = value;
                }
            }
        }

        /// <summary>
        /// Falls back to 1 entry when there is no inner profile.
        /// </summary>
        public UInt32 ProfileEntries
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.ProfileEntries;
                }
                return 1;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.ProfileEntries = value;
                }
            }
        }

        /// <summary>
        /// Falls back to 1 when there is no inner profile.
        /// </summary>
        public byte SortMethod
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.SortMethod;
                }
                return 1;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.SortMethod = value;
                }
            }
        }

        public CaptureObject SortObject
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.SortObject;
                }
                // The fallback is a new object on every call and is not stored, so edits made to
                // it are lost.
                return new CaptureObject() { OBIS = string.Empty };
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.SortObject = value;
                }
            }
        }

        public UInt32 EntriesInUse
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.EntriesInUse;
                }
                return 0;
            }
        }
        /// <summary>
        /// XmlIgnore keeps the live capture list out of the file; DefCaptureObjects below is
        /// serialized instead.
        /// </summary>
        [XmlIgnore]
        public List<CaptureObject> CaptureObjects
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.CaptureObjects;
                }
                return null;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.CaptureObjects = value;
                }
            }
        }
        /// <summary>
        /// Returns null without a profile, so callers must check it before iterating the rows.
        /// </summary>
        [XmlIgnore]
        public List<List<BLL.CapturePoint>> profilelists
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.profilelists;
                }
                return null;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.profilelists = value;
                }
            }
        }

        /// <summary>
        /// Unlike CaptureObjects, this list is serialized because it has no XmlIgnore.
        /// </summary>
        public List<BLL.DefineCaptureObject> DefCaptureObjects
        {
            get
            {
                if (loadprofile != null)
                {
                    return loadprofile.DefCaptureObjects;
                }
                return null;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.DefCaptureObjects = value;
                }
            }
        }

        /// <summary>
        /// The Attr2_* properties forward fixed-value options to the profile; without one they read
        /// as false, "8000" and "FF", and writes are dropped.
        /// </summary>
        [XmlIgnore]
        public bool Attr2_IsFixSetDeviation
        {
            get
            {
                if (loadprofile == null)
                {
                    return false;
                }
                return loadprofile.Attr2_IsFixSetDeviation;
            }
            set 
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr2_IsFixSetDeviation = value;
                }
                
            }
        }

        /// <summary>
        /// The "8000" text is only the fallback shown when there is no profile.
        /// </summary>
        [XmlIgnore]
        public string Attr2_FixSetDeviationVal
        {
            get
            {
                if (loadprofile == null)
                {
                    return "8000";
                }
                return loadprofile.Attr2_FixSetDeviationVal;
            }
            set 
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr2_FixSetDeviationVal = value;
                }
            }
        }

        [XmlIgnore]
        public bool Attr2_IsFixSetStatus
        {
            get
            {
                if (loadprofile == null)
                {
                    return false;
                }
                return loadprofile.Attr2_IsFixSetStatus;
            }
            set 
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr2_IsFixSetStatus = value;
                }
                
            }
        }

        [XmlIgnore]
        public string Attr2_FixSetStatusVal
        {
            get
            {
                if (loadprofile == null)
                {
                    return "FF";
                }
                return loadprofile.Attr2_FixSetStatusVal;
            }
            set 
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr2_FixSetStatusVal = value;
                }
            }
        }

        [XmlIgnore]
        public bool Attr2_IsFixSetWeek
        {
            get
            {
                if (loadprofile == null)
                {
                    return false;
                }
                return loadprofile.Attr2_IsFixSetWeek;
            }
            set 
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr2_IsFixSetWeek = value;
                }
                
            }
        }

        /// <summary>
        /// The Attr3_* and Attr4_* confirm options read as false and "" without a profile.
        /// </summary>
        [XmlIgnore]
        public bool Attr3_IsConfirmWhenSet
        {
            get
            {
                if (loadprofile == null)
                {
                    return false;
                }
                return loadprofile.Attr3_IsConfirmWhenSet;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr3_IsConfirmWhenSet = value;
                }

            }
        }

        [XmlIgnore]
        public string Attr3_ConfirmTextWhenSet
        {
            get
            {
                if (loadprofile == null)
                {
                    return "";
                }
                return loadprofile.Attr3_ConfirmTextWhenSet;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr3_ConfirmTextWhenSet = value;
                }

            }
        }

        [XmlIgnore]
        public bool Attr4_IsConfirmWhenSet
        {
            get
            {
                if (loadprofile == null)
                {
                    return false;
                }
                return loadprofile.Attr4_IsConfirmWhenSet;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr4_IsConfirmWhenSet = value;
                }

            }
        }

        [XmlIgnore]
        public string Attr4_ConfirmTextWhenSet
        {
            get
            {
                if (loadprofile == null)
                {
                    return "";
                }
                return loadprofile.Attr4_ConfirmTextWhenSet;
            }
            set
            {
                if (loadprofile != null)
                {
                    loadprofile.Attr4_ConfirmTextWhenSet = value;
                }

            }
        }

        /// <summary>
        /// The two detail lists are XmlIgnore and are not filled anywhere in this class.
        /// </summary>
        [XmlIgnore]
        public List<Opal.CaptureObjDetail> CaptureObjDetails;

        [XmlIgnore]
        public List<Opal.CaptureObjDetailOfDefineCombox> DefineCaptureObjDetails;

        /// <summary>
        /// Serialized list filled by FillCaptureObject; it stays null unless nested capture objects
        /// were read.
        /// </summary>
        public List<Opal.CaptureObjsInCaptureObj> lstCaptureObjectDetail;
        
        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs. It leaves meter,
        /// xmlconfig and captureinfs null.
        /// </summary>
        public LoadProfileExtend()
        {
            loadprofile = new LoadProfileClass();
        }

        public LoadProfileExtend(MeterClass _meter, string _obis,XMLConfig _xmlconfig)
        {
            meter = _meter;
            oBis = _obis;
            loadprofile = new LoadProfileClass(meter);
            loadprofile.OBIS = _obis;
            xmlconfig = _xmlconfig;
            // captureinfs must exist before LoadCaptureInfs runs, because that method only adds to
            // it. Since LoadCaptureInfs is virtual, a subclass override runs here, before the
            // subclass constructor body.
            captureinfs = new Dictionary<string, string>();
            LoadCaptureInfs();
}
        /// <summary>
        /// Chooses a config element name by exact match of oBis against four fixed hex OBIS
        /// strings; any other OBIS, or a missing config or root, leaves the map empty.
        /// </summary>
        protected virtual void LoadCaptureInfs()
        {
            if (xmlconfig != null && xmlconfig.RootElement !=null)
            {
                string captureObjectName = "";
                if (oBis == "0100630102FF")
                {
                    captureObjectName = "DubaiPQProfileCaptureObject";
                }
                else if (oBis == "0100630101FF")
                {
                    captureObjectName = "DubaiEnergyProfileCaptureObject";
                }
                else if (oBis == "0100620200FF")
                {
                    captureObjectName = "OctopusDailyProfile";
                }
                else if (oBis == "0100620100FF")
                {
                    captureObjectName = "OctopusMonthyBillingCaptureObject";
                }
                if (captureObjectName != "")
                {
                    // Every child of the root with the chosen name is scanned, so repeated
                    // elements add to the same map.
                    foreach (XmlNode node in xmlconfig.RootElement.ChildNodes)
                    {
                        if (node.Name == captureObjectName)
                        {
                            foreach (XmlNode captureObject in node.ChildNodes)
                            {
                                XmlAttribute nameAttr = captureObject.Attributes["name"];
                                // A child without both a name and a value attribute is skipped.
                                if (nameAttr != null)
                                {
                                    XmlAttribute obisAttr = captureObject.Attributes["value"];
                                    if (obisAttr != null)
                                    {
                                        // The key is the value attribute converted by
                                        // OBISCode2Hex, so lookups must use that hex form.
                                        // Dictionary.Add throws ArgumentException if two children
                                        // convert to the same key, and that exception escapes the
                                        // constructor.
                                        captureinfs.Add(Common.Common.OBISCode2Hex(obisAttr.Value), nameAttr.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A string second argument selects this overload over the bool one further down.
        /// </summary>
        public bool SetCaptureChannel(BLL.DLMSOperator dlmsoper,string _obis)
        {
            if (loadprofile != null)
            {
                return loadprofile.SetCaptureChannel(dlmsoper, _obis);
            }
            return false;
        }


        /// <summary>
        /// 读取捕获内容
        /// </summary>
        public bool FillCaptureObject(BLL.DLMSOperator dlmsoper ,bool bReadCaptureObjDetail= false)
        {
            if (loadprofile != null)
            {
                // Cleared before reading, so a failed read, or one with no nested profile entries,
                // leaves it null instead of holding an earlier result.
                lstCaptureObjectDetail = null;
                bool bSuccess = loadprofile.FillCaptureObject(dlmsoper);
                // Details are read only when the main read succeeded, the caller asked for them,
                // and the global switch Global.bDealCaptureObjsInCaptureObj is on.
                if (bSuccess && bReadCaptureObjDetail && Global.bDealCaptureObjsInCaptureObj)
                {
                    if (loadprofile.CaptureObjects != null && loadprofile.CaptureObjects.Count > 0)
                    {
                        foreach (CaptureObject eaCaptureObj in loadprofile.CaptureObjects)
                        {
                            // In DLMS/COSEM, class 7 is the profile generic class and attribute 2
                            // its buffer, so this picks capture entries that are themselves
                            // profile buffers.
                            if (eaCaptureObj.ClassId == 7 && eaCaptureObj.AttributeIndex == 2)
                            {
                                if (lstCaptureObjectDetail == null)
                                {
                                    lstCaptureObjectDetail = new List<Opal.CaptureObjsInCaptureObj>();
                                }
                                Opal.CaptureObjsInCaptureObj lstItem = new Opal.CaptureObjsInCaptureObj(eaCaptureObj);
                                // The result of the nested read is not checked; the item is added
                                // even if the read failed.
                                lstItem.GetCaptureObjsByCaptureObj(dlmsoper);
                                lstCaptureObjectDetail.Add(lstItem);
                            }
                        }
                    }
                }
                // The return value reflects only the main capture-object read, not the nested
                // reads.
                return bSuccess;
            }
            return false;
        }

        /// <summary>
        /// Range read by date; the given attribute is passed with a fixed false as the last
        /// argument.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsOper,CustomDateTime dtfrom,CustomDateTime dtto,Byte attr)
        {
            if (loadprofile != null)
            {
                return loadprofile.GetProfileList(dlmsOper, dtfrom, dtto, attr,false);
            }
            return false;
        }

        /// <summary>
        /// This overload passes a fixed true and false after the DCU range descriptor.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsOper, DCURangeDescriptor dCURangeDescriptor)
        {
            if (loadprofile != null)
            {
                return loadprofile.GetProfileList(dlmsOper, dCURangeDescriptor, true, false);
            }
            return false;
        }
        /// <summary>
        /// Date-range read limited to the selected columns; attr defaults to 2.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsOper, CustomDateTime dtfrom, CustomDateTime dtto,List<CaptureObject> selectobjs,Byte attr = 2)
        {
            if (loadprofile != null)
            {
                return loadprofile.GetProfileList(dlmsOper, dtfrom, dtto, selectobjs, attr);
            }
            return false;
        }

        /// <summary>
        /// Range read where restrictObj's value must lie between fromValue and toValue, returning
        /// only selectobjs.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsOper, CaptureObject restrictObj, List<CaptureObject> selectobjs, UInt32 fromValue, UInt32 toValue)
        {
            if (loadprofile != null)
            {
                return loadprofile.GetProfileList(dlmsOper, restrictObj, selectobjs, fromValue, toValue);
            }
            return false;
        }

        /// <summary>
        /// Reads by entry descriptor, i.e. by row position rather than by value.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsoper,EntryDescriptor entry)
        {
            if (loadprofile != null)
            {
                return loadprofile.GetProfileList(dlmsoper, entry);
            }
            return false;
        }

        /// <summary>
        /// Reads the profile without a selective-access descriptor.
        /// </summary>
        public bool GetProfileList(BLL.DLMSOperator dlmsoper)
        {
            if (loadprofile != null)
            {
                return loadprofile.GetProfileList(dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// Loads the profile from a MeterDataProfile; nothing happens when there is no inner
        /// profile.
        /// </summary>
        public void CopyFromHHU(MeterDataProfile meterdataprofile)
        {
            if (loadprofile != null)
            {
                loadprofile.CopyFromHHU(meterdataprofile);
            }
        }

        /// <summary>
        /// Returns null without a profile, so callers must check it before use.
        /// </summary>
        public MeterDataProfile CopyToHHU(string _obis)
        {
            if (loadprofile != null)
            {
                return loadprofile.CopyToHHU(_obis);
            }
            return null;
        }

        /// <summary>
        /// 设置捕获周期
        /// </summary>
        public bool SetCapturePeriod(BLL.DLMSOperator dlmsoper, Boolean IsDoSaveToBinFile=false)
        {
            // The value written is whatever CapturePeriod currently holds, so set that property
            // before calling.
            if (loadprofile != null)
            {
                return loadprofile.SetCapturePeriod(dlmsoper, IsDoSaveToBinFile);
            }
            return false;
        }

        /// <summary>
        /// After a successful read, the value is available through CapturePeriod.
        /// </summary>
        public bool ReadCapturePeriod(BLL.DLMSOperator dlmsoper)
        {
            if (loadprofile != null)
            {
                return loadprofile.ReadCapturePeriod(dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// 设置捕获项
        /// </summary>
        public bool SetCaptureChannel(BLL.DLMSOperator dlmsoper, bool IsDoSaveToBinFile = false)
        {
            // The channels written are the ones currently held in the capture-object list of the
            // profile.
            if (loadprofile != null)
            {
                return loadprofile.SetCaptureChannel(dlmsoper, IsDoSaveToBinFile);
            }
            return false;
        }

        public bool ReadTotalEntry(BLL.DLMSOperator dlmsoper)
        {
            // Forwards to GetTotalEntry; the count is then read through TotalEntry.
            if (loadprofile != null)
            {
                return loadprofile.GetTotalEntry(dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// Read and Set pairs below take no value argument: Read* fills the matching property, and
        /// Set* writes whatever that property holds, for example ProfileEntries before
        /// SetProfileEntries.
        /// </summary>
        internal bool ReadProfileEntries(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.ReadProfileEntries(dlmsOper);
            }
            return false;
        }

        internal bool SetProfileEntries(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.SetProfileEntries(dlmsOper);
            }
            return false;
        }

        internal bool SetSortMethod(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.SetSortMethod(dlmsOper);
            }
            return false;
        }

        internal bool ReadSortMethod(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.ReadSortMethod(dlmsOper);
            }
            return false;
        }

        internal void Copy(LoadProfileExtend loadProfileExtend)
        {
            // Copies only the other object's inner profile into this one; meter, title, config and
            // captureinfs stay as they are.
            if (loadProfileExtend != null && loadprofile != null)
            {
                loadprofile.Copy(loadProfileExtend.loadprofile);
            }
        }

        internal bool ReadSortObject(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.ReadSortObject(dlmsOper);
            }
            return false;
        }

        internal bool SetSortObject(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.SetSortObject(dlmsOper);
            }
            return false;
        }

        /// <summary>
        /// After a successful read, the count is available through EntriesInUse.
        /// </summary>
        internal bool ReadEntriesInUse(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.ReadEntriesInUse(dlmsOper);
            }
            return false;
        }

        /// <summary>
        /// Returns 1 when the other object is null, so a null counts as smaller than this one.
        /// </summary>
        internal int CompareCaptureObjects(LoadProfileExtend loadProfileExtend)
        {
            if (loadProfileExtend != null)
            {
                return loadprofile.CompareCaptureObjects(loadProfileExtend.LoadProfile);
            }
            return 1;
        }

        internal int CompareCapturePeriod(LoadProfileExtend loadProfileExtend)
        {
            if (loadProfileExtend != null)
            {
                // Uses the getters, so a missing profile compares as UInt32.MaxValue: for example,
                // 900 against a profile-less object gives -1.
                return this.CapturePeriod.CompareTo(loadProfileExtend.CapturePeriod);
            }
            return 1;
        }

        /// <summary>
        /// Forwards the reset to the inner profile and returns false without one.
        /// </summary>
        public bool Reset(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.Reset(dlmsOper);
            }
            return false;
        }
        
        
        /// <summary>
        /// Forwards an on-demand capture to the inner profile and returns false without one.
        /// </summary>
        internal bool Capture(BLL.DLMSOperator dlmsOper)
        {
            if (loadprofile != null)
            {
                return loadprofile.Capture(dlmsOper);
            }
            return false;
        }
    }
}
