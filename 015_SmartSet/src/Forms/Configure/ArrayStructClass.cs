using System;
using System.Collections.Generic;
using System.Xml;
using BLL;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Describes an array of structures; StructInfo is empty when not given. Rows holds the
    /// structures' members (type, value) as last read or to be written.
    /// </summary>
    public class ArrayStructClass : BaseClass
    {
        //属性
        public ushort Classid;
        public byte AttrIndex;
        public string name;
        public string OBIS;
        public EN_ShowType ShowType;
        public Dictionary<string, string> StructInfo = new Dictionary<string, string>();
        public List<List<KeyValuePair<string, string>>> Rows = new List<List<KeyValuePair<string, string>>>();
        //构造方法

        public ArrayStructClass() { }
        public ArrayStructClass(string obis, string _name, Dictionary<string, string> structInfo = null, ushort classid = 1, byte attrindex = 2)
        {
            this.OBIS = obis;
            this.oBis = Common.Common.OBISCode2Hex(obis);
            this.name = _name;
            this.Classid = classid;
            this.AttrIndex = attrindex;
            this.StructInfo = structInfo ?? new Dictionary<string, string>();
        }


        public bool Read(DLMSOperator dlmsOper) 
        {
            bool ret = true;
            try
            {                
                // The first returned node, the array, gives Rows. An empty result throws, so
                // the method then fails instead of returning false.
                XmlNode nodeAttrVal = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex )[0];
                Rows.Clear();
                foreach (XmlNode element in nodeAttrVal.ChildNodes)
                    Rows.Add(StructValues.Members(element));
            }
            catch (Exception exc)
            {
                ret = false;
                // Rethrowing with throw exc resets the stack trace to this line; callers never see
                // a false result.
                throw exc;
            }
            return ret;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            bool ret = false;
            try
            {
                XmlDocument docDlms = new XmlDocument();
                XmlElement xeSet = docDlms.CreateElement("Array");
                // An array of one structure for each of Rows.
                xeSet.SetAttribute("Qty", Rows.Count.ToString("X4"));
                foreach (List<KeyValuePair<string, string>> row in Rows)
                    xeSet.AppendChild(StructValues.Build(docDlms, row));
                if (Global.Set_DirectlySendAndRecvXml(docDlms,dlmsOper,oBis,Classid,AttrIndex,xeSet))
                {
                    // Returns false only when the send reports failure; exceptions go to the
                    // caller.
                    return true;
                }
            }
            catch(Exception exc)
            {
                throw exc;
            }
            return ret;
        }

    }
}
