/*
 * Reads and writes single meter data attributes through the classData object held by a
 * DLMSOperator. Each DataClass method loads the inherited oBis and an attribute ID into classData,
 * then calls the matching Get or Set variant and, for reads, copies classData.Value back.
 * classData is reached through the operator rather than owned here, so its OBIS code, attribute
 * and value are set again just before every call. EventLogFilterDetailClass parses an XML
 * description into an OBIS code, class ID, attribute, data type and up to 256 bit names, then
 * builds a DataClass on that OBIS code.
 */
using System;
using System.Windows.Forms;

using SmartSet.Forms.Read;

using BLL;
using Melsazo.DLMS;

using System.Collections.Generic;
using System.Xml;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Holds one data object's OBIS code, attribute ID, data type and last read or pending value,
    /// and turns them into classData calls.
    /// </summary>
    public class DataClass : BaseClass
    {
        public string Name;
        /// <summary>
        /// Defaults to 2 and is used by most methods here, but SetPHYRandomisation and SetStructure
        /// always send attribute 2 whatever this holds.
        /// </summary>
        public byte AttributeId = 2;
        public RegisterType DataType = RegisterType.Undefined;
        /// <summary>
        /// Excluded from XML serialization, so only Name, AttributeId, DataType and certificateType
        /// are written out, not the read value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object Value = null;
        public CertificateType certificateType;
        MeterClass meterClass = null;
        public DataClass()
        {

        }
        /// <summary>
        /// The obis string goes into the inherited oBis field and is later passed to
        /// classData.OBISCode exactly as given.
        /// </summary>
        public DataClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
        }
        /// <summary>
        /// Returns false when dlmsOper is null or classData.Get fails, and then leaves Value as it
        /// was; a read value that is a CertificateType is also cached in certificateType.
        /// </summary>
        internal bool Get(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    this.Value = dlmsOper.GetClassDLMS.classData.Value;
                    if (Value is CertificateType)
                    {
                        this.certificateType = (CertificateType)Value;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Runs Get and then casts the new Value to CertificateType.
        /// </summary>
        internal bool GetCertificateType(DLMSOperator dlmsOper)
        {
            if (Get(dlmsOper)) {
                this.certificateType = (CertificateType)Value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Value and DataType must already be set by the caller, because DataType is handed to
        /// classData.Set along with Value.
        /// </summary>
        internal bool Set(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                dlmsOper.GetClassDLMS.classData.Value = Value;
                if (dlmsOper.GetClassDLMS.classData.Set(DataType))
                {
                    return true;
                }
            }
            return false;
        }
        internal bool SetCertificateType(DLMSOperator dlmsOper)
        {
            // Value is updated from certificateType before the null check, so it changes even when
            // dlmsOper is null and nothing is sent.
            this.Value = this.certificateType;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                dlmsOper.GetClassDLMS.classData.Value = Value;
                if (dlmsOper.GetClassDLMS.classData.Set(RegisterType.CertificateType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses classData's GPS-specific read, and Value takes whatever object that read leaves in
        /// classData.Value.
        /// </summary>
        internal bool GetGpsCoordinate(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                if (dlmsOper.GetClassDLMS.classData.GetGpsCoordinate())
                {
                    this.Value = dlmsOper.GetClassDLMS.classData.Value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The structured setters pass their argument straight to classData and do not change Value
        /// or use DataType.
        /// </summary>
        public bool SetGprsCommunicationParameters(GprsCommunicationParameter data, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                return dlmsOper.GetClassDLMS.classData.SetGprsCommunicationParameters(data);
            }
            return false;
        }

        public bool SetGpsCoordinate(GpsCoordinate gpsCoordinate, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                return dlmsOper.GetClassDLMS.classData.SetGpsCoordinate(gpsCoordinate);
            }
            return false;
        }

        public bool SetDemandManagementPeriod(List<DemandManagementPeriod> dmpss, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                return dlmsOper.GetClassDLMS.classData.SetDemandManagementPeriod(dmpss);
            }
            return false;
        }

        /// <summary>
        /// Sends the given value with RegisterType.PhyRandomisation, leaving this object's Value
        /// unchanged.
        /// </summary>
        public bool SetPHYRandomisation(DLMSOperator dlmsOper, Object value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                dlmsOper.GetClassDLMS.classData.Value = value;
                return dlmsOper.GetClassDLMS.classData.Set(RegisterType.PhyRandomisation);
            }
            return false;
        }

        public bool SetStructure(DLMSOperator dlmsOper, Object value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                dlmsOper.GetClassDLMS.classData.Value = value;
                return dlmsOper.GetClassDLMS.classData.Set(RegisterType.CertificateType);
            }
            return false;
        }

        /// <summary>
        /// The string list is passed unchanged to classData.SetOpalEventLogFilter.
        /// </summary>
        public bool SetEventLogFilter(DLMSOperator dlmsOper, List<string> value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classData.AttributeID = this.AttributeId;
                return dlmsOper.GetClassDLMS.classData.SetOpalEventLogFilter(value);
            }
            return false;
        }
    }

    /// <summary>
    /// Keeps two independent lists, and nothing in this class ties dataList entries to
    /// dataListValue entries.
    /// </summary>
    public class DataListClass : BaseClass
    {        
        public DataListClass() { }
        public List<DataClass> dataList = new List<DataClass>();
        public List<string> dataListValue = new List<string>();
    }

    public class EventLogFilterDetailClass : BaseClass
    {
        #region 定义系统的成员变量
        /// <summary>
        /// One entry per bit index from 0 to 255, matching the range that InitClass accepts for bit
        /// names.
        /// </summary>
        public StateWordRec[] arrEvnetOccur = new StateWordRec[256];
        public StateWordRec[] arrEvnetSent = new StateWordRec[256];

        public string OBIS;
        public UInt16 ClassID;
        public byte AttrIndex;
        public RegisterType registerType;
        protected MeterClass meter;
        
        [System.Xml.Serialization.XmlIgnore]
        public DataClass dataClass;
        #endregion

        public EventLogFilterDetailClass() { }

        /// <summary>
        /// InitBitDetail must run before InitClass, because InitClass writes names into the entries
        /// it creates; dataClass is built last so it gets the OBIS code parsed from the XML, which
        /// stays null if the XML has no OBIS node.
        /// </summary>
        public EventLogFilterDetailClass(MeterClass _meter, string _XmllstStatusWordsList)
        {
            this.meter = _meter;
            this.InitBitDetail();
            this.InitClass(_XmllstStatusWordsList);
            dataClass = new DataClass(meter, OBIS);
        }
        private void InitBitDetail()
        {
            // Each entry starts with Bit set to its index, a single-space Name and
            // Global.C_Default as its Value.
            for (int j = 0; j < 256; j++)
            {
                StateWordRec xxx = new StateWordRec();
                xxx.Bit = (byte)j;
                xxx.Name = " ";
                xxx.Value = Global.C_Default;
                arrEvnetOccur[j] = xxx;
                arrEvnetSent[j] = xxx;
            }
        }

        /// <summary>
        /// Only the children of the document element's first child are read; names are compared
        /// after ToUpper, so "obis" and "OBIS" both match, and unknown names are ignored.
        /// </summary>
        protected virtual void InitClass(string XmllstStatusWordsList)
        {
            System.Xml.XmlDocument Xml = new System.Xml.XmlDocument();
            Xml.LoadXml(XmllstStatusWordsList);
            foreach (XmlNode su in Xml.DocumentElement.FirstChild.ChildNodes)
            {
                switch (su.Name.ToUpper())
                {
                    case "OBIS":
                        // The OBIS text is converted by OBISCode2Hex and stored in both the
                        // inherited oBis and OBIS.
                        oBis = Common.Common.OBISCode2Hex(su.InnerText);
                        this.OBIS = oBis;
                        break;
                    case "ATTRIBUTEID":
                        this.AttrIndex = Convert.ToByte(su.InnerText);break;
                    case "CLASSID":
                        this.ClassID = Convert.ToUInt16(su.InnerText); break;
                    case "DATATYPE":
                        this.registerType = Global.GetDateType(su.InnerText);break;
                    case "EVENTLOGFILTERBITS":
                        foreach (XmlNode node in su.ChildNodes)
                        {
                            // The first XML attribute is the bit index and the second is its name;
                            // for example, index "7" names entry 7 in both arrays. Indexes outside
                            // 0 to 255 are skipped, and non-numeric text makes Convert.ToInt32
                            // throw.
                            int temp = Convert.ToInt32(node.Attributes[0].Value);
                            if (temp <= 255 && temp >= 0)
                            {
                                this.arrEvnetOccur[temp].Name = node.Attributes[1].Value;
                                this.arrEvnetSent[temp].Name = node.Attributes[1].Value;
                            }
                        }
                        break;
                    default:break;                    
                }
            }
        }
    }

    /// <summary>
    /// All six constructor arguments are forwarded unchanged to DataItem.
    /// </summary>
    public class DataItemEx : DataItem
    {
        public DataItemEx(string name, string obis, int classid, int attribute, RegisterType registertype, string result)
            :base( name,obis,classid,attribute,registertype,result)
        {
            
        }
    }
}
