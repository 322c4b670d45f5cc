/*
 * Builds a load profile that, besides what LoadProfileExtend's constructor sets up from a meter,
 * an OBIS code and an XMLConfig, reads one named section of that config into a list of
 * capture-object definitions. The four-argument constructor passes its first three arguments to
 * the base before calling LoadDefinedCapObjList, which reads the inherited xmlconfig.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SmartSet.Common;

namespace SmartSet.Forms.TUNA
{
    [Serializable]
    public class TunaLoadProfileClass : LoadProfileExtend
    {
        /// <summary>
        /// Filled only by LoadDefinedCapObjList; each entry's obis holds the OBISCode2Hex form of
        /// the XML value attribute, not the dotted text.
        /// </summary>
        public List<CaptureObjectEx> definedCapObjList = new List<CaptureObjectEx>();

        /// <summary>
        /// Leaves definedCapObjList empty until LoadDefinedCapObjList is called.
        /// </summary>
        public TunaLoadProfileClass()
        { }

        public TunaLoadProfileClass(MeterClass _meter, string _obis, XMLConfig _xmlconfig, string xmlSectName) : base(_meter, _obis, _xmlconfig)
        {
            LoadDefinedCapObjList(xmlSectName);
        }

        /// <summary>
        /// Takes entries from every root-level element named xmlSectName, so several sections with
        /// that name are joined in document order. When the config, its root or the list is null,
        /// nothing runs and the old entries stay.
        /// </summary>
        public void LoadDefinedCapObjList(string xmlSectName)
        {
            if (xmlconfig != null && xmlconfig.RootElement != null && definedCapObjList != null)
            {
                // Cleared first so that a repeated call replaces the entries instead of appending
                // to them.
                definedCapObjList.Clear();

                foreach (XmlNode sectNode in xmlconfig.RootElement.ChildNodes)
                {
                    if (sectNode.Name == xmlSectName)
                    {
                        foreach (XmlNode node in sectNode.ChildNodes)
                        {
                            if (node.Attributes == null)
                                continue;
                            XmlAttribute nameAttr = node.Attributes["name"];
                            XmlAttribute valueAttr = node.Attributes["value"];
                            XmlAttribute typeAttr = node.Attributes["type"];
                            XmlAttribute classIdAttr = node.Attributes["ClassId"];
                            // Child nodes lacking any of the four attributes are skipped silently;
                            // a non-element child has null Attributes and is skipped above.
                            if (nameAttr != null && valueAttr != null && typeAttr != null && classIdAttr != null)
                            {
                                CaptureObjectEx oneCapObj = new CaptureObjectEx();
                                string trueObis = SmartSet.Common.Common.OBISCode2Hex(valueAttr.Value);
                                // Convert.ToUInt16 and Convert.ToInt32 throw on non-numeric or
                                // out-of-range text, such as ClassId "70000". The load then stops,
                                // and the entries added before that node remain in the list.
                                UInt16 classid = Convert.ToUInt16(classIdAttr.Value);
                                oneCapObj.name = nameAttr.Value;
                                oneCapObj.obis = trueObis;
                                oneCapObj.type = Convert.ToInt32(typeAttr.Value);
                                oneCapObj.classId = classid;

                                definedCapObjList.Add(oneCapObj);
                            }
                        }
                    }
                }
            }
        }

    }
}
