/*
 * Keeps one process-wide list of capture object definitions, read from the application's own
 * .config file. The static constructor fills the list from the two Ivory sections when the class
 * is first used. RefreshSharkLoadProfileCapObjs empties it and refills it from the Dory or Ivory
 * pair, chosen by Global.metertype. Each section load only appends, so the list holds the entries
 * of both sections in load order.
 */
using System;
using System.Collections.Generic;
using SmartSet.Forms.Read;
using System.Xml;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;

namespace SmartSet.Forms.Read.DiB
{
    public static class SharkLoadProfileCapObjs
    {
        /// <summary>
        /// The list is shared and public, so callers see its contents change whenever a refresh
        /// runs. It stays empty if the config file or both sections are absent.
        /// </summary>
        public static List<CaptureObjectEx> definedCapObjList = new List<CaptureObjectEx>();

        static SharkLoadProfileCapObjs()
        {
            LoadDefinedCapObjList("IvoryHKEnergyCaptureObject");

            LoadDefinedCapObjList("IvoryHKPowerQualityCaptureObject");
        }

        private static void LoadDefinedCapObjList(string section)
        {
            // The config path is the executable path with ".config" appended. A missing file or
            // section leaves the list as it was and raises no error.
            string fileName = Application.ExecutablePath + ".config";

            if (System.IO.File.Exists(fileName) == false)
            {
                return;
            }

            XmlDocument document = new XmlDocument();

            document.Load(fileName);

            XmlNode obiscodeNode = document.SelectSingleNode("configuration/" + section);

            if (obiscodeNode == null)
            {
                return;
            }

            foreach (XmlNode node in obiscodeNode.ChildNodes)
            {
                // Non-element children, such as XML comments, have no attributes and are skipped
                // here.
                if (node.Attributes == null)
                {
                    continue;
                }

                XmlAttribute nameAtt = node.Attributes["name"];
                XmlAttribute valueAtt = node.Attributes["value"];
                XmlAttribute typeAtt = node.Attributes["type"];
                XmlAttribute ClassIdAtt = node.Attributes["ClassId"];

                // A node missing any one of the four attributes is dropped silently rather than
                // added half-filled.
                if (nameAtt != null && valueAtt != null && typeAtt != null && ClassIdAtt != null)
                {
                    CaptureObjectEx cp = new CaptureObjectEx();

                    string obis = Common.Common.OBISCode2Hex(valueAtt.Value);
                    // Convert throws on a non-numeric value or on a ClassId above 65535, which
                    // stops the load and keeps the entries already added. Inside the static
                    // constructor, that surfaces as a TypeInitializationException on first use of
                    // the class.
                    UInt16 cid = Convert.ToUInt16(ClassIdAtt.Value);

                    cp.name = nameAtt.Value;
                    cp.obis = obis;
                    cp.type = Convert.ToInt32(typeAtt.Value);
                    cp.classId = cid;
                    definedCapObjList.Add(cp);
                }
            }
        }

        /// <summary>
        /// For the Dory meter type the list is cleared before loading, so the Ivory entries do not
        /// remain alongside the Dory ones; for other types it is cleared and the Ivory sections reloaded.
        /// </summary>
        public static void RefreshSharkLoadProfileCapObjs()
        {
            if (Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                // Clearing first matters because loading only appends, so without it a refresh
                // would duplicate entries or mix them with the other meter type's entries.
                definedCapObjList.Clear();
                LoadDefinedCapObjList("DoryHKEnergyCaptureObject");

                LoadDefinedCapObjList("DoryHKPowerQualityCaptureObject");
            }
            else
            {
                definedCapObjList.Clear();
                LoadDefinedCapObjList("IvoryHKEnergyCaptureObject");

                LoadDefinedCapObjList("IvoryHKPowerQualityCaptureObject");
            }
        }
    }
}
