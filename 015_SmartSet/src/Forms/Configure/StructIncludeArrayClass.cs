using System;
using System.Collections.Generic;
using System.Xml;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// A structure attribute whose members (StructInfo, name to DLMS type) include one array of
    /// structures (each element's members in ArrayInfo). Read keeps the members in Members, the
    /// array's elements in Rows and the array's place among the members in ArrayIndex.
    /// </summary>
    public class StructIncludeArrayClass : BaseClass
    {
        public ushort Classid;
        public byte AttrIndex;
        public string name;
        public string OBIS;
        public EN_ShowType ShowType = EN_ShowType.ST_All;
        public Dictionary<string, string> StructInfo = new Dictionary<string, string>();
        public Dictionary<string, string> ArrayInfo = new Dictionary<string, string>();
        public List<KeyValuePair<string, string>> Members = new List<KeyValuePair<string, string>>();
        public List<List<KeyValuePair<string, string>>> Rows = new List<List<KeyValuePair<string, string>>>();
        public int ArrayIndex = -1;

        public StructIncludeArrayClass() { }

        public StructIncludeArrayClass(string obis, string _name, Dictionary<string, string> structInfo, Dictionary<string, string> arrayInfo, ushort classid = 1, byte attrindex = 2)
        {
            OBIS = obis;
            oBis = Common.Common.OBISCode2Hex(obis);
            name = _name;
            Classid = classid;
            AttrIndex = attrindex;
            StructInfo = structInfo ?? new Dictionary<string, string>();
            ArrayInfo = arrayInfo ?? new Dictionary<string, string>();
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            XmlNodeList nodes = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex);
            if (nodes.Count != 1 || nodes[0].Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            Members.Clear();
            Rows.Clear();
            ArrayIndex = -1;
            foreach (XmlNode child in nodes[0].ChildNodes)
            {
                if (child.Name == "Array")
                {
                    ArrayIndex = Members.Count;
                    foreach (XmlNode element in child.ChildNodes)
                        Rows.Add(StructValues.Members(element));
                }
                else
                {
                    Members.Add(new KeyValuePair<string, string>(child.Name, child.Attributes["Value"].Value));
                }
            }
            return true;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement structure = StructValues.Build(doc, Members);
            XmlElement array = doc.CreateElement("Array");
            array.SetAttribute("Qty", Rows.Count.ToString("X4"));
            foreach (List<KeyValuePair<string, string>> row in Rows)
                array.AppendChild(StructValues.Build(doc, row));
            int at = ArrayIndex < 0 || ArrayIndex > Members.Count ? Members.Count : ArrayIndex;
            structure.InsertBefore(array, at < Members.Count ? structure.ChildNodes[at] : null);
            structure.SetAttribute("Qty", (Members.Count + 1).ToString("X4"));
            return Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, Classid, AttrIndex, structure);
        }
    }
}
