using System.Collections.Generic;
using System.Xml;
using BLL;

namespace TorveLor.ClassLib
{
    public enum RequestType
    {
        rt_GetRequest,
        rt_SetRequest,
    }

    /// <summary>Which scripts a compatibility check applies to.</summary>
    public enum ScopeType
    {
        st_AllScripts,
        st_ProgrammingOnly,
        st_AuditingOnly,
    }

    /// <summary>How a value read back is checked: against one value, a list of values or a range.</summary>
    public enum ValiateType
    {
        vt_MatchData,
        vt_List,
        vt_Range,
    }

    public enum en_ScriptType
    {
        st_Program,
        st_Audit,
    }

    /// <summary>
    /// One COSEM operation of a device script: the attribute it addresses (logical name, class,
    /// attribute), the request that reaches it, and the value it sets or the check the value read
    /// back must pass. Values are kept as A-XDR hex, as TallenorXml.GetRawData writes them.
    /// </summary>
    public class CosemPduClass
    {
        public string logicalName;
        public string classId;
        public string attrId;
        public TallenorXml.DataType dataType;
        public RequestType requestType;
        public string name;
        public ScopeType scopeType;
        public ValiateType valiateType;
        public string sData = string.Empty;
        public string sMin = string.Empty;
        public string sMax = string.Empty;
        public List<string> dataList = new List<string>();

        public CosemPduClass(string logicalName, string classId, string attrId, TallenorXml.DataType dataType, RequestType requestType)
        {
            this.logicalName = logicalName;
            this.classId = classId;
            this.attrId = attrId;
            this.dataType = dataType;
            this.requestType = requestType;
        }

        /// <summary>A named check of a value read from the meter, as compatibility scripts hold them.</summary>
        public CosemPduClass(string logicalName, string classId, string attrId, TallenorXml.DataType dataType, string name)
            : this(logicalName, classId, attrId, dataType, RequestType.rt_GetRequest)
        {
            this.name = name;
        }

        /// <summary>Takes the value to set or to match, in the form TallenorXml reads for this data type.</summary>
        public void GeneratoValue(object value)
        {
            sData = TallenorXml.GetRawData(value, dataType);
        }

        /// <summary>
        /// The operation as a CosemPDU element, as the script readers find it: a Set-Request-Normal
        /// (or Get-Request-Normal) naming ClassId, LogicalName and AttributeId, with the Value to
        /// set; a get carries the check (Validate) that the value read must pass.
        /// </summary>
        public XmlElement GetCosemPduXmlElement(XmlDocument xmlDoc)
        {
            XmlElement pdu = xmlDoc.CreateElement("CosemPDU");
            pdu.SetAttribute("Scope", scopeType.ToString().Substring(3));
            if (!string.IsNullOrEmpty(name))
                pdu.SetAttribute("Name", name);

            bool set = requestType == RequestType.rt_SetRequest;
            XmlElement request = xmlDoc.CreateElement(set ? "Set-Request-Normal" : "Get-Request-Normal");
            request.SetAttribute("ClassId", classId);
            request.SetAttribute("LogicalName", logicalName);
            request.SetAttribute("AttributeId", attrId);
            pdu.AppendChild(request);
            if (set)
            {
                request.AppendChild(TextElement(xmlDoc, "Value", sData));
                return pdu;
            }

            XmlElement validate = xmlDoc.CreateElement("Validate");
            validate.SetAttribute("Mode", valiateType.ToString().Substring(3));
            if (valiateType == ValiateType.vt_List)
            {
                foreach (string data in dataList)
                    validate.AppendChild(TextElement(xmlDoc, "Value", data));
            }
            else if (valiateType == ValiateType.vt_Range)
            {
                validate.AppendChild(TextElement(xmlDoc, "Min", sMin));
                validate.AppendChild(TextElement(xmlDoc, "Max", sMax));
            }
            else
            {
                validate.AppendChild(TextElement(xmlDoc, "Value", sData));
            }
            pdu.AppendChild(validate);
            return pdu;
        }

        private static XmlElement TextElement(XmlDocument xmlDoc, string elementName, string text)
        {
            XmlElement element = xmlDoc.CreateElement(elementName);
            element.InnerText = text;
            return element;
        }
    }
}
