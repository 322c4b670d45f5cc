/*
 * Reads capture object definitions from the "EnergyLoadProfile" section of the running
 * executable's .config file into a shared static list, once, in the static constructor. Each child
 * element becomes one CaptureObjectEx when it has name, value, type and ClassId attributes. Its
 * value is converted by OBISCode2Hex before it is stored.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SmartSet.Common;

namespace SmartSet.Forms.TUNA
{
    public static class TunaEnergyLoadProfileCapObjs
    {
        /// <summary>
        /// Filled the first time the class is touched. It stays empty when the config file or the
        /// section is missing.
        /// </summary>
        public static List<CaptureObjectEx> definedCapObjList = new List<CaptureObjectEx>();
        static TunaEnergyLoadProfileCapObjs()
        {
            LoadDefinedCapObjList("EnergyLoadProfile");
        }

        private static void LoadDefinedCapObjList(string section)
        {
            // Builds the path to the application configuration file that sits next to the
            // executable.
            string xmlPath = System.Windows.Forms.Application.ExecutablePath + ".config";
            if (System.IO.File.Exists(xmlPath))
            {
                XmlDocument document = new XmlDocument();
                document.Load(xmlPath);

                XmlNode node = document.SelectSingleNode("configuration/" + section);
                if (node == null)
                    return;
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Non-element children such as comments or text have no attribute collection
                    // and are skipped.
                    if (child.Attributes == null)
                        continue;
                    XmlAttribute name = child.Attributes["name"];
                    XmlAttribute value = child.Attributes["value"];
                    XmlAttribute type = child.Attributes["type"];
                    XmlAttribute classid = child.Attributes["ClassId"];
                    // An element that lacks any of the four attributes is skipped without notice.
                    if (name == null || value == null || type == null || classid == null)
                        continue;

                    CaptureObjectEx co = default(CaptureObjectEx);
                    string obis = Common.Common.OBISCode2Hex(value.Value);
                    // A non-numeric ClassId or type makes Convert throw inside the static
                    // constructor. The class then fails to initialize.
                    ushort clsId = Convert.ToUInt16(classid.Value);
                    co.name = name.Value;
                    co.obis = obis;
                    co.type = Convert.ToInt32(type.Value);
                    co.classId = clsId;
                    definedCapObjList.Add(co);
                }
            }
        }
    }
}
