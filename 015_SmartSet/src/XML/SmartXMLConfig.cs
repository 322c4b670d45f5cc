/*
 * Keeps the application's meter configurations as XML files in a "SmartSet Data" folder beside the
 * executable. It pairs static holder classes with the serializable classes those files map to.
 * Each holder keeps its instance in a static field: LoadXml (or GetInstant, for the Deer and Rose
 * holders) builds the path from the application base directory and deserializes the file with
 * XmlSerializer, and callers then edit that config in place. Save writes it back to the current
 * path, Save(string) writes it elsewhere, and SetXMlPath switches path and reloads. The Mars and
 * Octopus holders leave the config null when the file is absent and rethrow load errors. The Deer
 * and Rose holders substitute a default-constructed config when the file is absent or cannot be
 * deserialized.
 */
using System;
using System.Collections.Generic;
using SmartSet.Forms.Mars.ClassLib;
using System.Xml.Serialization;
using System.IO;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.XML
{
    /// <summary>
    /// Holder for the SmartMarsConfig file; the constructor is private, so the only instance is the
    /// one LoadXml creates and stores in _instSmartXML.
    /// </summary>
    public class SmartSetXML
    {
        /// <summary>
        /// Shared by every static member; null until LoadXml runs, and while null GetInstant throws
        /// and both Save overloads and SetXMlPath do nothing.
        /// </summary>
        private static SmartSetXML _instSmartXML;
        /// <summary>
        /// Read by LoadSmartXML and written by Save(); set from GetDefXMLPath in the constructor
        /// and replaced only through SetXMlPath.
        /// </summary>
        private string _xml_path = "";
        /// <summary>
        /// Result of an "as" cast in LoadXml, so it is null when the meter passed there is not a
        /// MarsMeterClass.
        /// </summary>
        private MarsMeterClass _meter;
        private SmartMarsConfig _marsConfig;
        public MarsMeterClass Meter
        {
            get { return _meter; }
        }

        /// <summary>
        /// Callers edit this object in place and then call Save; setting it to null makes both Save
        /// overloads skip writing.
        /// </summary>
        public SmartSet.XML.SmartMarsConfig MarsConfig
        {
            get { return _marsConfig; }
            set { _marsConfig = value; }
        }
        private SmartSetXML()
        {

            _xml_path = GetDefXMLPath();
        }
        /// <summary>
        /// Reads _xml_path into _marsConfig. When the file does not exist nothing is assigned, so
        /// the config keeps its previous value, which is null for a fresh instance and right after
        /// SetXMlPath.
        /// </summary>
        private void LoadSmartXML()
        {
            if (File.Exists(_xml_path))
            {
                FileStream fw = null;
                try
                {
                    // XmlSerializer reports malformed or mismatched XML as
                    // InvalidOperationException, a SystemException, so it reaches the catch below
                    // along with file-open errors.
                    XmlSerializer xs = new XmlSerializer(typeof(SmartMarsConfig));
                    fw = new FileStream(_xml_path, FileMode.Open);
                    _marsConfig = (SmartMarsConfig)xs.Deserialize(fw);
                }
                catch (System.SystemException ex)
                {
                    // A failed load leaves MarsConfig null, so Save writes nothing until a config
                    // is assigned; the exception still reaches the caller of LoadXml or
                    // SetXMlPath.
                    _marsConfig = null;
             

                    throw ex;
                }
                finally
                {
                    // fw is still null when the FileStream constructor itself threw, so the check
                    // keeps finally from raising a NullReferenceException.
                    if (fw != null)
                        fw.Close();
                }
            }
        }
        /// <summary>
        /// Adds a backslash only when the base directory does not already end with one, and picks
        /// the file name from Global.IsDeerVersion. Example: base "C:\App\" or "C:\App" with the
        /// flag false both give "C:\App\SmartSet Data\SmartMarsConfig.xml". With the flag true the
        /// result is the same file that SmartSetXMLDeer uses.
        /// </summary>
        public static string GetDefXMLPath()
        {
            string s1 = System.AppDomain.CurrentDomain.BaseDirectory;
            string str_path = "";
            if (s1.Substring(s1.Length - 1, 1) == @"\")
            {
                if (Global.IsDeerVersion)
                {
                    str_path = s1 + "SmartSet Data\\SmartXMLConfig.xml";
                }
                else
                {
                    str_path = s1 + "SmartSet Data\\SmartMarsConfig.xml";
                }
            }
            else
            {
                if (Global.IsDeerVersion)
                {
                    str_path = s1 + "\\SmartSet Data\\SmartXMLConfig.xml";
                }
                else
                {
                    str_path = s1 + "\\SmartSet Data\\SmartMarsConfig.xml";
                }
            }
            return str_path;
        }
        /// <summary>
        /// Overwrites the file at the current _xml_path with the in-memory config. It does nothing
        /// when LoadXml has not run or MarsConfig is null. StreamWriter creates the file if needed
        /// but not the "SmartSet Data" folder, so a missing folder makes its constructor throw.
        /// </summary>
        public static void Save()
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._marsConfig != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartMarsConfig));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(_instSmartXML._xml_path);
                    serializer.Serialize(tw, _instSmartXML._marsConfig);
                    tw.Close();

                }
            }
        }
        /// <summary>
        /// Writes the same config to path s without changing _xml_path, so a later Save() still
        /// targets the loaded file.
        /// </summary>
        public static void Save(string s)
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._marsConfig != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartMarsConfig));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(s);
                    serializer.Serialize(tw, _instSmartXML._marsConfig);
                    tw.Close();
                }
            }
        }
        /// <summary>
        /// Returns the instance made by LoadXml and throws instead of creating one, so LoadXml must
        /// be called first.
        /// </summary>
        public static SmartSetXML GetInstant()
        {
            if (_instSmartXML != null)
            {
                return _instSmartXML;
            }
            else
                throw new Exception("invalid SmartXML object");
        }

        /// <summary>
        /// Creates and loads the instance only on the first call; later calls return it unchanged
        /// and ignore their meter argument. The instance is stored before LoadSmartXML runs. If
        /// loading throws, the static keeps an instance with a null config, and later calls return
        /// it without reading the file again.
        /// </summary>
        public static SmartSetXML LoadXml(MeterClass meter)
        {
            if (_instSmartXML == null)
            {
                _instSmartXML = new SmartSetXML();
                _instSmartXML._meter = meter as SmartSet.Forms.Mars.ClassLib.MarsMeterClass;
                _instSmartXML.LoadSmartXML();
            }
            return _instSmartXML;
        }
        /// <summary>
        /// Switches to file s and reloads; ignored when no instance exists. If s does not exist
        /// MarsConfig ends up null, and a load error propagates after leaving it null.
        /// </summary>
        public static void SetXMlPath(string s)
        {
            if (_instSmartXML != null)
            {
                _instSmartXML._xml_path = s;
                _instSmartXML.MarsConfig = null;
                _instSmartXML.LoadSmartXML();
            }
        }
    }


    /// <summary>
    /// Holder for SmartConfigDeer using the same static pattern as SmartSetXML, except that a
    /// missing file, or one that cannot be deserialized, yields a default SmartConfigDeer instead
    /// of null.
    /// </summary>
    public class SmartSetXMLDeer
    {
        private static SmartSetXMLDeer _instSmartXML;
        private string _xml_path = "";
        /// <summary>
        /// Stored as given by LoadXml, with no cast; GetInstant supplies a new MeterClass when it
        /// creates the instance.
        /// </summary>
        private MeterClass _meter;
        private SmartConfigDeer _Config;
        public MeterClass Meter
        {
            get { return _meter; }
        }

        public SmartConfigDeer dConfig
        {
            get { return _Config; }
            set { _Config = value; }
        }
        private SmartSetXMLDeer()
        {

            _xml_path = GetDefXMLPath();
        }
        /// <summary>
        /// The stream is opened before the try, so an error opening an existing file propagates
        /// from here without the default fallback.
        /// </summary>
        private void LoadSmartXML()
        {

            if (File.Exists(_xml_path))
            {
                XmlSerializer xs = new XmlSerializer(typeof(SmartConfigDeer));
                FileStream fw = new FileStream(_xml_path, FileMode.Open);
                try
                {
                    _Config = (SmartConfigDeer)xs.Deserialize(fw);
                }
                catch (System.SystemException )
                {
                    // Any SystemException from deserialization, including malformed XML, replaces
                    // the file's content with defaults in memory; the file itself changes only if
                    // Save is called later.
                    _Config = new SmartConfigDeer();
                }
                finally
                {
                    fw.Close();
                }
            }
            else
            {
                _Config = new SmartConfigDeer();
            }
        }
        /// <summary>
        /// Same path rule as SmartSetXML.GetDefXMLPath, including its test of Global.IsDeerVersion,
        /// so with that flag false this holder reads and writes SmartMarsConfig.xml, the Mars
        /// holder's file.
        /// </summary>
        public static string GetDefXMLPath()
        {
            string s1 = System.AppDomain.CurrentDomain.BaseDirectory;
            string str_path = "";
            if (s1.Substring(s1.Length - 1, 1) == @"\")
            {
                if (Global.IsDeerVersion)
                {
                    str_path = s1 + "SmartSet Data\\SmartXMLConfig.xml";
                }
                else
                {
                    str_path = s1 + "SmartSet Data\\SmartMarsConfig.xml";
                }

            }
            else
            {
                if (Global.IsDeerVersion)
                {
                    str_path = s1 + "\\SmartSet Data\\SmartXMLConfig.xml";
                }
                else
                {
                    str_path = s1 + "\\SmartSet Data\\SmartMarsConfig.xml";
                }
            }
            return str_path;
        }
        /// <summary>
        /// Overwrites the current file; skips writing when no instance exists or dConfig has been
        /// set to null.
        /// </summary>
        public static void Save()
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._Config != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartConfigDeer));
                    StreamWriter tw = new StreamWriter(_instSmartXML._xml_path);
                    serializer.Serialize(tw, _instSmartXML._Config);
                    tw.Close();

                }
            }
        }
        /// <summary>
        /// Writes to s and leaves _xml_path unchanged, so Save() keeps its target.
        /// </summary>
        public static void Save(string s)
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._Config != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartConfigDeer));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(s);
                    serializer.Serialize(tw, _instSmartXML._Config);
                    tw.Close();
                }
            }
        }
        /// <summary>
        /// Like the Rose holder, this creates and loads the instance on first use and later gives
        /// the same one, so edits made through it stay until Save.
        /// </summary>
        public static SmartSetXMLDeer GetInstant()
        {
            // An instance from an earlier LoadXml call is returned as is, with whatever meter it
            // was given.
            if (_instSmartXML != null)
            {
                return _instSmartXML;
            }
            // First use without LoadXml gets a fresh MeterClass as its meter.
            return LoadXml(new MeterClass());
        }

        /// <summary>
        /// Always builds and loads a new instance and replaces the static one, unlike the Mars and
        /// Rose holders. Unsaved edits on the previous instance are dropped, and references taken
        /// earlier no longer match GetInstant.
        /// </summary>
        public static SmartSetXMLDeer LoadXml(MeterClass meter)
        {
            _instSmartXML = new SmartSetXMLDeer();
            _instSmartXML._meter = meter;
            _instSmartXML.LoadSmartXML();

            return _instSmartXML;
        }
        /// <summary>
        /// Ignored until an instance exists; a missing file at s leaves a default config rather
        /// than null.
        /// </summary>
        public static void SetXMlPath(string s)
        {
            if (_instSmartXML != null)
            {
                _instSmartXML._xml_path = s;
                _instSmartXML.dConfig = null;
                _instSmartXML.LoadSmartXML();
            }
        }
    }



    /// <summary>
    /// Holder for SmartConfigRose with Deer-style default fallbacks, but LoadXml creates the
    /// instance only once. Its constructor and _xml_path are public, so code outside the static
    /// pattern can build other instances or change the path directly.
    /// </summary>
    public class SmartSetXMLRose
    {
        private static SmartSetXMLRose _instSmartXML;
        /// <summary>
        /// Public, so callers can change the path without reloading, unlike SetXMlPath; Save() then
        /// writes to whatever path is set here.
        /// </summary>
        public string _xml_path = "";
        private MeterClass _meter;
        private SmartConfigRose _Config;
        public MeterClass Meter
        {
            get { return _meter; }
        }

        public SmartConfigRose dConfig
        {
            get { return _Config; }
            set { _Config = value; }
        }
        /// <summary>
        /// Instances built directly are not the static one used by Save and GetInstant; they get
        /// the default path and no config until loaded.
        /// </summary>
        public SmartSetXMLRose()
        {

            _xml_path = GetDefXMLPath();
        }
        /// <summary>
        /// Opening sits inside the try here, so open failures as well as bad XML fall back to a
        /// default SmartConfigRose.
        /// </summary>
        private void LoadSmartXML()
        {

            if (File.Exists(_xml_path))
            {
                FileStream fw = null;
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(SmartConfigRose));
                    fw = new FileStream(_xml_path, FileMode.Open);
                    _Config = (SmartConfigRose)xs.Deserialize(fw);
                }
                catch (System.SystemException )
                {
                    _Config = new SmartConfigRose();
                }
                finally
                {
                    if (fw != null)
                        fw.Close();
                }
            }
            else
            {
                _Config = new SmartConfigRose();
            }
        }
        /// <summary>
        /// Both branches of the Global.IsRoseVersion test give SmartXMLConfigR.xml, so only the
        /// trailing-backslash check changes the result. Example: base "D:\Tools" becomes
        /// "D:\Tools\SmartSet Data\SmartXMLConfigR.xml".
        /// </summary>
        public static string GetDefXMLPath()
        {
            string s1 = System.AppDomain.CurrentDomain.BaseDirectory;
            string str_path = "";
            if (s1.Substring(s1.Length - 1, 1) == @"\")
            {
                if (Global.IsRoseVersion)
                {
                    str_path = s1 + "SmartSet Data\\SmartXMLConfigR.xml";
                }
                else
                {
                    str_path = s1 + "SmartSet Data\\SmartXMLConfigR.xml";
                }

            }
            else
            {
                if (Global.IsRoseVersion)
                {
                    str_path = s1 + "\\SmartSet Data\\SmartXMLConfigR.xml";
                }
                else
                {
                    str_path = s1 + "\\SmartSet Data\\SmartXMLConfigR.xml";
                }
            }
            return str_path;
        }
        /// <summary>
        /// Writes dConfig to _xml_path, which may have been changed directly through the public
        /// field.
        /// </summary>
        public static void Save()
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._Config != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartConfigRose));
                    StreamWriter tw = new StreamWriter(_instSmartXML._xml_path);
                    serializer.Serialize(tw, _instSmartXML._Config);
                    tw.Close();

                }
            }
        }
        public static void Save(string s)
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._Config != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartConfigRose));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(s);
                    serializer.Serialize(tw, _instSmartXML._Config);
                    tw.Close();
                }
            }
        }
        /// <summary>
        /// Creates the instance on first use with a new MeterClass, so this never throws for a
        /// missing LoadXml call.
        /// </summary>
        public static SmartSetXMLRose GetInstant()
        {
            if (_instSmartXML != null)
            {
                return _instSmartXML;
            }
            return LoadXml(new MeterClass());
        }

        /// <summary>
        /// Loads once; later calls return the existing instance and ignore their meter argument.
        /// </summary>
        public static SmartSetXMLRose LoadXml(MeterClass meter)
        {
            if (_instSmartXML == null)
            {
                _instSmartXML = new SmartSetXMLRose();
                _instSmartXML._meter = meter;
                _instSmartXML.LoadSmartXML();
            }
            return _instSmartXML;
        }
        /// <summary>
        /// Reloads from s, falling back to a default config if s is missing or unreadable; no
        /// effect before an instance exists.
        /// </summary>
        public static void SetXMlPath(string s)
        {
            if (_instSmartXML != null)
            {
                _instSmartXML._xml_path = s;
                _instSmartXML.dConfig = null;
                _instSmartXML.LoadSmartXML();
            }
        }
    }
    /// <summary>
    /// Root object of the Mars XML file; each public field maps to a child element named in its
    /// XmlElement attribute.
    /// </summary>
    public class SmartMarsConfig
    {
        [XmlElement(ElementName = "ClassXmlInfo")]
        public ClassXmlInfo _ClassXmlInfo;

        [XmlElement(ElementName = "TariffSetup")]
        public TariffSetup _TariffSetup;

        [XmlElement(ElementName = "StatusAlarmSetup")]
        public StatusAlarmSetup _StatusAlarmSetup;

        [XmlElement(ElementName = "PowerQualityParameterSetup")]
        public PowerQualityParameterSetup _PowerQualityParameterSetup;

        [XmlElement(ElementName = "LoadProfileSetup")]
        public LoadProfileSetup _LoadProfileSetup;

        /// <summary>
        /// _MonthBillingSetup, _AutomaticScrollDisplay and _ManualScrollDisplay share the
        /// LoadProfileSetup type with _LoadProfileSetup and differ only in element name.
        /// </summary>
        [XmlElement(ElementName = "MonthBillingSetup")]
        public LoadProfileSetup _MonthBillingSetup;

        [XmlElement(ElementName = "AutomaticScrollDisplay")]
        public LoadProfileSetup _AutomaticScrollDisplay;

        [XmlElement(ElementName = "ManualScrollDisplay")]
        public LoadProfileSetup _ManualScrollDisplay;

        [XmlElement(ElementName = "LongPowerFailureTime")]
        public LongPowerFailureTime _LongPowerFailureTime;

        [XmlElement(ElementName = "NumberOfInstantaneous")]
        public NumberOfInstantaneous _NumberOfInstantaneous;

        [XmlElement(ElementName = "IECHDLCSetup")]
        public IECHDLCSetup _IECHDLCSetup;

        [XmlElement(ElementName = "AssociationLN")]
        public AssociationLN _AssociationLN;

        [XmlElement(ElementName = "DemandLock")]
        public DemandLock _DemandLock;
        /// <summary>
        /// XmlSerializer runs this parameterless constructor before reading, so elements absent
        /// from the file keep these fresh objects instead of null, and a new config writes every
        /// element.
        /// </summary>
        public SmartMarsConfig()
        {

            _TariffSetup = new TariffSetup();
            _ClassXmlInfo = new ClassXmlInfo();

            _StatusAlarmSetup = new StatusAlarmSetup();
            _PowerQualityParameterSetup = new PowerQualityParameterSetup();
            _LoadProfileSetup = new LoadProfileSetup();
            _MonthBillingSetup = new LoadProfileSetup();
            _AutomaticScrollDisplay = new LoadProfileSetup();
            _ManualScrollDisplay = new LoadProfileSetup();
            _LongPowerFailureTime = new LongPowerFailureTime();
            _NumberOfInstantaneous = new NumberOfInstantaneous();

            _AssociationLN = new AssociationLN();
            _IECHDLCSetup = new IECHDLCSetup();
            _DemandLock = new DemandLock();
        }

    }

    /// <summary>
    /// Root object shared by SmartOctopusT3XML and SmartOctopusXML, which differ only in the file
    /// they bind to.
    /// </summary>
    public class SmartOctopusConfig
    {
        [XmlElement(ElementName = "ClassXmlInfo")]
        public ClassXmlInfo _ClassXmlInfo;

        [XmlElement(ElementName = "TunaTariffSetup")]
        public TunaTariffSetup _TunaTariffSetup;

        [XmlElement(ElementName = "DisplayListClass")]
        public SmartSet.Forms.Configure.DisplayListClass _DisplayListClass;

        [XmlElement(ElementName = "TunaLoadProfileClass")]
        public SmartSet.Forms.TUNA.TunaLoadProfileClass _TunaLoadProfileClass;


        /// <summary>
        /// Same type as _TunaLoadProfileClass, stored under its own element name.
        /// </summary>
        [XmlElement(ElementName = "LoadProfileExtend")]
        public SmartSet.Forms.TUNA.TunaLoadProfileClass _LoadProfileExtend;

        /// <summary>
        /// Fills every field so elements missing from a file deserialize as defaults rather than
        /// null.
        /// </summary>
        public SmartOctopusConfig()
        {
            _ClassXmlInfo = new ClassXmlInfo();
            _TunaTariffSetup = new TunaTariffSetup();
            _DisplayListClass = new SmartSet.Forms.Configure.DisplayListClass();
            _TunaLoadProfileClass = new SmartSet.Forms.TUNA.TunaLoadProfileClass();
            _LoadProfileExtend = new SmartSet.Forms.TUNA.TunaLoadProfileClass();
        }
    }


    /// <summary>
    /// Holder for the Octopus T3 file following the Mars pattern: LoadXml must run before
    /// GetInstant, a missing file leaves OctopusConfig null, and load errors are rethrown.
    /// </summary>
    public class SmartOctopusT3XML
    {
        private static SmartOctopusT3XML _instSmartXML;
        private string _xml_path = "";
        private SmartOctopusConfig _OctopusCfg;

        public SmartOctopusConfig OctopusConfig
        {
            get { return _OctopusCfg; }
            set { _OctopusCfg = value; }
        }
        #region~~
        private SmartOctopusT3XML()
        {
            _xml_path = GetDefXMLPath();
        }
        /// <summary>
        /// Private and instance-level, with a fixed file name and no version flag. Example: base
        /// "C:\App\" gives "C:\App\SmartSet Data\SmartOctopusT3Config.xml".
        /// </summary>
        private string GetDefXMLPath()
        {
            string s1 = System.AppDomain.CurrentDomain.BaseDirectory;
            string str_path = "";
            if (s1.Substring(s1.Length - 1, 1) == @"\")
            {
                str_path = s1 + "SmartSet Data\\SmartOctopusT3Config.xml";
            }
            else
            {
                str_path = s1 + "\\SmartSet Data\\SmartOctopusT3Config.xml";
            }
            return str_path;
        }
        private void LoadSmartXML()
        {
            if (File.Exists(_xml_path))
            {
                FileStream fw = null;
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(SmartOctopusConfig));
                    fw = new FileStream(_xml_path, FileMode.Open);
                    _OctopusCfg = (SmartOctopusConfig)xs.Deserialize(fw);
                }
                catch (System.SystemException ex)
                {
                    // Leaves the config null before the rethrow, so Save writes nothing after a
                    // failed load.
                    _OctopusCfg = null;

                    throw ex;
                }
                finally
                {
                    if (fw != null)
                        fw.Close();
                }
            }
        }
        /// <summary>
        /// Overwrites SmartOctopusT3Config.xml, or the path set by SetXMlPath; skipped when no
        /// instance or no config exists.
        /// </summary>
        public static void Save()
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._OctopusCfg != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartOctopusConfig));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(_instSmartXML._xml_path);
                    serializer.Serialize(tw, _instSmartXML._OctopusCfg);
                    tw.Close();

                }
            }
        }
        public static void Save(string s)
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._OctopusCfg != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartOctopusConfig));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(s);
                    serializer.Serialize(tw, _instSmartXML._OctopusCfg);
                    tw.Close();
                }
            }
        }
        public static SmartOctopusT3XML GetInstant()
        {
            if (_instSmartXML != null)
            {
                return _instSmartXML;
            }
            else
                throw new Exception("invalid SmartXML object");
        }

        /// <summary>
        /// The meter argument is not used. Only the first call creates and loads the instance,
        /// which is stored before loading, so a load failure leaves it in place with a null config.
        /// </summary>
        public static SmartOctopusT3XML LoadXml(MeterClass meter)
        {
            if (_instSmartXML == null)
            {
                _instSmartXML = new SmartOctopusT3XML();
                _instSmartXML.LoadSmartXML();
            }
            return _instSmartXML;
        }
        /// <summary>
        /// Ignored before LoadXml; a missing file at s leaves OctopusConfig null.
        /// </summary>
        public static void SetXMlPath(string s)
        {
            if (_instSmartXML != null)
            {
                _instSmartXML._xml_path = s;
                _instSmartXML.OctopusConfig = null;
                _instSmartXML.LoadSmartXML();
            }
        }
        #endregion
    }


    /// <summary>
    /// Same holder as SmartOctopusT3XML but bound to SmartOctopusConfig.xml; the two keep separate
    /// static instances, so loading one does not load the other.
    /// </summary>
    public class SmartOctopusXML
    {
        private static SmartOctopusXML _instSmartXML;
        private string _xml_path = "";
        private SmartOctopusConfig _OctopusCfg;

        public SmartOctopusConfig OctopusConfig
        {
            get { return _OctopusCfg; }
            set { _OctopusCfg = value; }
        }
        #region~~
        private SmartOctopusXML()
        {
            _xml_path = GetDefXMLPath();
        }
        /// <summary>
        /// Same rule as the T3 holder, with the file name SmartOctopusConfig.xml.
        /// </summary>
        private string GetDefXMLPath()
        {
            string s1 = System.AppDomain.CurrentDomain.BaseDirectory;
            string str_path = "";
            if (s1.Substring(s1.Length - 1, 1) == @"\")
            {
                str_path = s1 + "SmartSet Data\\SmartOctopusConfig.xml";
            }
            else
            {
                str_path = s1 + "\\SmartSet Data\\SmartOctopusConfig.xml";
            }
            return str_path;
        }
        private void LoadSmartXML()
        {
            if (File.Exists(_xml_path))
            {
                FileStream fw = null;
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(SmartOctopusConfig));
                    fw = new FileStream(_xml_path, FileMode.Open);
                    _OctopusCfg = (SmartOctopusConfig)xs.Deserialize(fw);
                }
                catch (System.SystemException ex)
                {
                    _OctopusCfg = null;

                    throw ex;
                }
                finally
                {
                    if (fw != null)
                        fw.Close();
                }
            }
        }
        public static void Save()
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._OctopusCfg != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartOctopusConfig));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(_instSmartXML._xml_path);
                    serializer.Serialize(tw, _instSmartXML._OctopusCfg);
                    tw.Close();

                }
            }
        }
        public static void Save(string s)
        {
            if (_instSmartXML != null)
            {
                if (_instSmartXML._OctopusCfg != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartOctopusConfig));
                    System.IO.StreamWriter tw = new System.IO.StreamWriter(s);
                    serializer.Serialize(tw, _instSmartXML._OctopusCfg);
                    tw.Close();
                }
            }
        }
        public static SmartOctopusXML GetInstant()
        {
            if (_instSmartXML != null)
            {
                return _instSmartXML;
            }
            else
                throw new Exception("invalid SmartXML object");
        }

        /// <summary>
        /// The meter argument is not used; the instance is created and loaded only on the first
        /// call.
        /// </summary>
        public static SmartOctopusXML LoadXml(MeterClass meter)
        {
            if (_instSmartXML == null)
            {
                _instSmartXML = new SmartOctopusXML();
                _instSmartXML.LoadSmartXML();
            }
            return _instSmartXML;
        }
        public static void SetXMlPath(string s)
        {
            if (_instSmartXML != null)
            {
                _instSmartXML._xml_path = s;
                _instSmartXML.OctopusConfig = null;
                _instSmartXML.LoadSmartXML();
            }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the active calendar so the Octopus XML nests it under a TunaTariffSetup element.
    /// </summary>
    public class TunaTariffSetup
    {
        [XmlElement(ElementName = "ActiveCalendar")]
        public ActiveCalendar _ActiveCalendar;

        public TunaTariffSetup()
        {
            _ActiveCalendar = new ActiveCalendar();
        }
    }


    /// <summary>
    /// XmlArray writes each list as a wrapper element, AlarmSerious or AlarmNotSerious, holding one
    /// child per entry named after the item type by default.
    /// </summary>
    public class StatusAlarmSetup
    {
        [XmlArray("AlarmSerious")]
        public List<AlarmStateWord> _AlarmSeriousTtems;

        [XmlArray("AlarmNotSerious")]
        public List<AlarmStateWord> _AlarmNotSeriousItems;
        /// <summary>
        /// Lists start empty rather than null, so both wrappers are written even with no entries
        /// and readers of a new instance never meet null.
        /// </summary>
        public StatusAlarmSetup()
        {
            _AlarmSeriousTtems = new List<AlarmStateWord>();
            _AlarmNotSeriousItems = new List<AlarmStateWord>();

        }
    }

    /// <summary>
    /// Nests the Amber active calendar under a TariffSetup element in the Mars file.
    /// </summary>
    public class TariffSetup
    {
        [XmlElement(ElementName = "AmberActiveCalendar")]
        public SmartSet.Forms.Configure.Amber.AmberActiveCalendar _AmberActiveCalendar;

        public TariffSetup()
        {
            _AmberActiveCalendar = new SmartSet.Forms.Configure.Amber.AmberActiveCalendar();
        }
    }
    /// <summary>
    /// Pairs an active and a passive tariff of the same type, both created here so neither is null
    /// after construction.
    /// </summary>
    public class TariffSchedule
    {
        [XmlElement(ElementName = "ActiveTariff")]
        public ActivePassiveTariff _ActiveTariff;

        [XmlElement(ElementName = "PassiveTariff")]
        public ActivePassiveTariff _PassiveTariff;

        public TariffSchedule()
        {
            _ActiveTariff = new ActivePassiveTariff();
            _PassiveTariff = new ActivePassiveTariff();
        }
    }

    public class WeekTariff
    {
        [XmlElement(ElementName = "WeekName")]
        public string _WeekName;

        [XmlElement(ElementName = "Monday")]
        public string _Monday;

        [XmlElement(ElementName = "Tuesday")]
        public string _Tuesday;

        [XmlElement(ElementName = "Wednesday")]
        public string _Wednesday;

        [XmlElement(ElementName = "Thursday")]
        public string _Thursday;

        [XmlElement(ElementName = "Friday")]
        public string _Friday;

        [XmlElement(ElementName = "Saturday")]
        public string _Saturday;

        [XmlElement(ElementName = "Sunday")]
        public string _Sunday;
        /// <summary>
        /// Empty strings rather than null make XmlSerializer write every day element; null string
        /// fields would be left out of the output.
        /// </summary>
        public WeekTariff()
        {
            _WeekName = "";
            _Monday = "";
            _Tuesday = "";
            _Wednesday = "";
            _Thursday = "";
            _Friday = "";
            _Saturday = "";
            _Sunday = "";
        }
    }

    /// <summary>
    /// Fields without XmlElement attributes, such as the b_ flags and BakeupSeverAddress, are
    /// written under their own field names.
    /// </summary>
    public class SmartCuskDcuConfig
    {
        public bool b_GPRS_IpPort = true;
        public bool b_SIM_APN = true;
        public bool b_FTP_Setting = true;
        public bool b_LowerUpgradePriority = true;
        /// <summary>
        /// b_NTP is the only flag defaulting to false; the other five start true.
        /// </summary>
        public bool b_NTP;
        public bool b_LTE_Network_Mode = true;

        [XmlElement(ElementName = "GPRS_IpPort")]
        public SmartSet.Forms.GPRSCommunicationParameterClass gPRSCommunicationParameterClass;

        public string BakeupSeverAddress = "";

        [XmlElement(ElementName = "SIM_APN")]
        public SmartSet.Forms.Configure.GPRSModernSetupClass gPRSModernSetupClass;

        [XmlElement(ElementName = "FTP_Setting")]
        public DcuUploadParamsClass ftp;

        [XmlElement(ElementName = "NTP_Setting")]
        public DcuNTPParamsClass Ntp;

        [XmlElement(ElementName = "LTE_Network_Mode")]
        public DcuLteNetworkModeParamsClass LteNetworkMode;


        public SmartCuskDcuConfig()
        {
            // The OBIS code string goes to the GPRSCommunicationParameterClass constructor as
            // given, while the modem setup below converts its code with OBISCode2Hex before
            // storing it in oBis.
            gPRSCommunicationParameterClass = new SmartSet.Forms.GPRSCommunicationParameterClass("0.0.96.50.8.255");
            // Chinnal 1 and Heart_beat_time 55 are set on the nested gprsCommunicationParameter
            // object right after construction.
            gPRSCommunicationParameterClass.gprsCommunicationParameter.Chinnal = 1;
            gPRSCommunicationParameterClass.gprsCommunicationParameter.Heart_beat_time = 55;

            gPRSModernSetupClass = new SmartSet.Forms.Configure.GPRSModernSetupClass();
            gPRSModernSetupClass.oBis = SmartSet.Common.Common.OBISCode2Hex("0.3.25.4.0.255");
            gPRSModernSetupClass.PINCode = 0;

            ftp = new DcuUploadParamsClass();
            // Eight CustomTime entries whose first argument steps by 3 from "0" to "21", with the
            // other arguments "0", "0" and "".
            ftp.SpontTime = new List<CustomTime>() { new CustomTime("0", "0", "0", ""), new CustomTime("3", "0", "0", ""), new CustomTime("6", "0", "0", ""), 
            new CustomTime("9", "0", "0", ""), new CustomTime("12", "0", "0", ""), new CustomTime("15", "0", "0", ""), new CustomTime("18", "0", "0", ""), new CustomTime("21", "0", "0", "") };

            Ntp = new DcuNTPParamsClass();
            // 60 * 60 * 24 evaluates to 86400, which fits UInt32.
            Ntp.TimeOut = (uint)(60 * 60 * 24);

            LteNetworkMode = new DcuLteNetworkModeParamsClass();
            // Mode is stored as the plain text "automatic"; nothing here checks its value.
            LteNetworkMode.Mode = "automatic";
        }
    }

    /// <summary>
    /// Plain public fields with no initializers, so a new instance has null strings, a zero port
    /// and a null SpontTime until set; SmartCuskDcuConfig fills SpontTime. ServerPort as UInt16
    /// holds 0 to 65535.
    /// </summary>
    public class DcuUploadParamsClass
    {
        public string ServerAddress;
        public UInt16 ServerPort;
        public string ServerDir;
        public string UserName;
        public string Password;

        public List<CustomTime> SpontTime;

        public DcuUploadParamsClass()
        {

        }
    }
    /// <summary>
    /// ServerAddress starts null and TimeOut zero; SmartCuskDcuConfig sets TimeOut to 86400.
    /// </summary>
    public class DcuNTPParamsClass
    {
        public string ServerAddress;
        public UInt32 TimeOut;

        public DcuNTPParamsClass()
        {
        }
    }

    /// <summary>
    /// Mode is a free string with no check on its value here.
    /// </summary>
    public class DcuLteNetworkModeParamsClass
    {
        public string Mode;

        public DcuLteNetworkModeParamsClass()
        {
        }
    }

}
