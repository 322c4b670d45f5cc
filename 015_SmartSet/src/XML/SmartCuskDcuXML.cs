/*
 * Keeps one shared SmartCuskDcuConfig for the whole process, read from an XML file and written
 * back to it. The first call to GetInstant or LoadXml creates the instance, points it at the
 * default file under the executable's directory and fills the config from that file, or starts
 * with an empty config when the file does not exist. Save writes the held config back to that
 * path, or to a given path. SetXMlPath points the instance at another file and reloads it.
 * ResetInstant drops the instance so that the next GetInstant builds and loads a new one.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using SmartSet;
using SmartSet.Forms.Configure;
using Utils;


namespace SmartSet.XML
{
    /// <summary>
    /// 因为设置XML为单实例，所有的XML的所有操作都要通过该类进行
    /// 读取
    /// 保存
    /// </summary>
    public class SmartCuskDcuXML
    {
        /// <summary>
        /// Null until the first LoadXml or GetInstant call, and null again after ResetInstant;
        /// every static method reads this one field.
        /// </summary>
        private static SmartCuskDcuXML _instSmartXML;
        private SmartCuskDcuConfig _CuskDcuCfg;
        public SmartCuskDcuConfig CuskDcuCfg
        {
            set { _CuskDcuCfg = value; }
            get { return _CuskDcuCfg; }
        }

        /// <summary>
        /// xml路径
        /// </summary>
        public string _xml_path = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        private SmartCuskDcuXML()
        {
            _xml_path = GetDefXMLPath();
        }

        private string GetDefXMLPath()
        {
            string base_dir = System.AppDomain.CurrentDomain.BaseDirectory;
            string filename = "";
            // Adds a separator only when the base directory lacks a trailing backslash, so
            // "C:\App\" and "C:\App" both give "C:\App\SmartSet Data\SmartCuskDcuConfig.xml".
            if (base_dir.Substring(base_dir.Length - 1, 1) == "\\")
                filename = base_dir + "SmartSet Data\\SmartCuskDcuConfig.xml";
            else
                filename = base_dir + "\\SmartSet Data\\SmartCuskDcuConfig.xml";

            return filename;
        }
        /// <summary>
        /// 加载XML
        /// </summary>
        private void LoadSmartXML()
        {
            // A missing file is not an error and gives a default config. A file that fails to
            // parse clears the config to null and rethrows, and while it is null Save writes
            // nothing.
            if (File.Exists(_xml_path))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmartCuskDcuConfig));
                    FileStream fs = new FileStream(_xml_path, FileMode.Open);
                    _CuskDcuCfg = (SmartCuskDcuConfig)serializer.Deserialize(fs);
                    fs.Close();
                }
                catch (SystemException e)
                {
                    _CuskDcuCfg = null;
                    throw e;
                }
            }
            else
            {
                _CuskDcuCfg = new SmartCuskDcuConfig();
            }
        }



        public static void Save()
        {
            // Skips silently when nothing was loaded or the last load failed and left the config
            // null.
            if (_instSmartXML != null && _instSmartXML.CuskDcuCfg!=null)
            {
              
                XmlSerializer cfgserializer = new XmlSerializer(typeof(SmartCuskDcuConfig));

                // StreamWriter creates the file or overwrites any existing content.
                StreamWriter myWriter = new StreamWriter(_instSmartXML._xml_path);
                //将类转换为相应的xml文件
                cfgserializer.Serialize(myWriter, _instSmartXML.CuskDcuCfg);

                myWriter.Close();
            }
        }

        /// <summary>
        /// Writes to the given path but leaves _xml_path unchanged, so a later Save() still targets
        /// the loaded file.
        /// </summary>
        public static void Save(string s)
        {
            if (_instSmartXML != null && _instSmartXML.CuskDcuCfg != null)
            {

                XmlSerializer cfgserializer = new XmlSerializer(typeof(SmartCuskDcuConfig));

                StreamWriter myWriter = new StreamWriter(s);
                //将类转换为相应的xml文件
                cfgserializer.Serialize(myWriter, _instSmartXML.CuskDcuCfg);

                myWriter.Close();
            }
        }

        public static SmartCuskDcuXML GetInstant()
        {
            if (_instSmartXML != null)
                 return _instSmartXML;
            else
                return LoadXml();
        }

        public static void ResetInstant()
        {
            _instSmartXML = null;
        }
        /// <summary>
        /// 读取XML信息
        /// </summary>
        /// <param name="meter">电表信息</param>

        public static SmartCuskDcuXML LoadXml(MeterClass meter)
        {

            // The instance is stored before LoadSmartXML runs. If the load throws, later calls
            // return this cached instance with a null config and do not retry, until ResetInstant
            // is called.
            if (_instSmartXML == null)
            {
                _instSmartXML = new SmartCuskDcuXML();
                _instSmartXML.LoadSmartXML();
            }
            return _instSmartXML;
        }

        public static SmartCuskDcuXML LoadXml()
        {
            if (_instSmartXML == null)
            {
                _instSmartXML = new SmartCuskDcuXML();
                _instSmartXML.LoadSmartXML();
            }

            return _instSmartXML;
        }

        /// <summary>
        /// Does nothing before the first load. Otherwise the config is cleared before reloading, so
        /// a failed read leaves it null and not stale from the old file.
        /// </summary>
        public static void SetXMlPath(string s)
        {
            if (_instSmartXML != null)
            {
                _instSmartXML._xml_path = s;
                _instSmartXML.CuskDcuCfg = null;
                _instSmartXML.LoadSmartXML();
            }
        }
    }
}
