/*
 * Reads and writes a single COSEM data object over the DLMS link held by the ClDLMS context. Each
 * XML get-style method fills an ObjectInstance with the class id, OBIS code and an attribute id,
 * and picks the invoke/priority byte from the association's ConfirmService flag. It then builds
 * request XML through ParseXML, exchanges it with ProtocolManager.SendRecvXml, and parses the
 * reply into a Hashtable whose Data1 entry holds the result. Results go either into the Value or
 * LogicalName state on this object or into a ref string; failures return false and often leave a
 * text in the static ClassDLMS.resMessage. Set-style methods build set XML, send it, and treat an
 * empty reply as success, otherwise deferring to ParseXML.ParseSetResponse, while the two repeater
 * methods send raw bytes through the driver instead of XML.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Holds the last value read and the type used to encode it on write; the request methods take
    /// their association parameters and transport from ClDLMS, so the object needs a ClassDLMS
    /// context before any request is made.
    /// </summary>
    public class ClassData : ClassBase
    {


        /// <summary>
        /// Last value read for this object, or the value SetValueRequest encodes; GetRequest sets
        /// it to null when the reply's Data1 is null, and GetGpsCoordinate stores a GpsCoordinate
        /// here.
        /// </summary>
        private object value;
        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Encoding type handed to BuildXmlTextFromObjectType when Value is written; none of the
        /// read paths here change it.
        /// </summary>
        public RegisterType DataType
        {
            get
            {
            	return dataType;
            }
            set {
            	dataType = value;
            }
        }
        
        /// <summary>
        /// Starts as RegisterType.Undefined and is passed unchanged to the encoder on write unless
        /// a caller sets DataType first.
        /// </summary>
        private RegisterType dataType=RegisterType.Undefined;
        
	    /// <summary>
        /// new built class
        /// </summary>
        /// <param name="DLMS"></param>
        public ClassData()
        {
        }

        /// <summary>
        /// Tags the object with the Data class id, which the requests below copy into
        /// ObjectInstance.CLSID.
        /// </summary>
        public ClassData(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = (int)CosemClassId.Data;
        }

        public override bool GetRequest()
        {
            List<ObjectInstance> objectInstance =new List<ObjectInstance>();
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            // Attribute id 0 means none was chosen, so the read falls back to attribute 2; any
            // other id is requested as is.
            if (this.AttributeID == 0)
            {
                info.AttrID = 2;
            }
            else
            {
                info.AttrID = this.AttributeID;
            }
            objectInstance.Add(info);
            byte PriorInv;//interpretation priority & invoke id
            // The two byte values differ only in bit 0x40, which is set when the association uses
            // confirmed services.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetRequestNormal(PriorInv, info);
            string strOutRespXml = "";
            // On a failed exchange the method returns false here without touching Value or
            // resMessage.
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            Hashtable blockData = new Hashtable();
            Hashtable resultDataValue = new Hashtable();
            // When the parse reports true, the parsed table goes through GetBlockData with the
            // same object list to get the final table; otherwise the parsed table is used as is.
            if (ParseXML.ParseXmlToData(ref strOutRespXml, objectInstance, ref blockData)) //analize adeu data 
            {
                resultDataValue = ClDLMS.ProtocolManager.GetBlockData(blockData, objectInstance, false);
            }
            else
            {
                resultDataValue = blockData;
            }
            // GetBlockData can yield null, which is reported as a plain failure with no message.
            if (resultDataValue == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            // The result is looked up only under the Data1 key; a reply without it is reported as
            // 'No Data Response!'.
            if (resultDataValue.ContainsKey("Data1"))
            {
                // A null Data1 counts as a successful read of an empty value; it has to be caught
                // here because the ToString call below would throw on null.
                if (resultDataValue["Data1"] == null)
                {
                    this.value = null;
                    return true;
                }
                dataString = resultDataValue["Data1"].ToString();
                // Case-insensitive compare of at most the first 15 characters, so any value that
                // begins with DataAccessError in any letter case is treated as an error and its
                // full text becomes the message.
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }

                // Reading the logical-name attribute fills LogicalName instead of Value; the cast
                // expects the parser to return a string for it.
                if (info.AttrID == (byte)AttrID.LogicalName)
                {
                    this.LogicalName = (string)resultDataValue["Data1"];
                }
                else if (ClDLMS.IsMeterNo10R && info.OBISCode == "0000600100FF")
                {
                    // For this one OBIS code on meters flagged IsMeterNo10R, the number keeps only
                    // its last 20 characters: a 24-character string drops its first 4, while 20 or
                    // fewer pass unchanged.
                    string meterNo = (string)resultDataValue["Data1"];
                    if (meterNo.Length > 20) meterNo = meterNo.Substring(meterNo.Length - 20);
                    this.value = meterNo;
                }
                else
                {
                    // Any other attribute stores the parsed object as returned, so the runtime
                    // type of Value depends on the parser.
                    this.value = resultDataValue["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

     /// <summary>
     /// Same exchange and result handling as GetRequest, except that the Value attribute is always
     /// requested and selector is handed to ParseXML.BuildGetMeterConnectInfo to shape the request;
     /// the result goes to Value.
     /// </summary>
     public bool GetMeterConnectInfo(byte selector)
        {
            List<ObjectInstance> objectInstance = new List<ObjectInstance>();
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = (byte)AttrID.Value;
           
            objectInstance.Add(info);
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetMeterConnectInfo(PriorInv, selector, info);
            string strOutRespXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            Hashtable blockData = new Hashtable();
            Hashtable resultDataValue = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strOutRespXml, objectInstance, ref blockData)) //analize adeu data 
            {
                resultDataValue = ClDLMS.ProtocolManager.GetBlockData(blockData, objectInstance, false);
            }
            else
            {
                resultDataValue = blockData;
            }
            if (resultDataValue == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultDataValue.ContainsKey("Data1"))
            {
               
                dataString = resultDataValue["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }

                if (info.AttrID == (byte)AttrID.LogicalName)
                {
                    this.LogicalName = (string)resultDataValue["Data1"];
                }
                else
                {
                    this.value = resultDataValue["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }       

     /// <summary>
     /// Alias that forwards both arguments unchanged to GetNewMeterParametersTable.
     /// </summary>
     public bool GetMeterParamStatusTable(uint startSid,uint elementCount)
     {
         return GetNewMeterParametersTable(startSid, elementCount);
     }
     /// <summary>
     /// Reads the Value attribute with a request that ParseXML builds from startSid and
     /// elementCount; the reply is checked and stored in Value exactly as in GetMeterConnectInfo.
     /// </summary>
     public bool GetNewMeterParametersTable(uint startSid,uint elementCount)
        {
            List<ObjectInstance> objectInstance = new List<ObjectInstance>();
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = (byte)AttrID.Value;
           
            objectInstance.Add(info);
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetNewMeterParametersTable(PriorInv, startSid,elementCount, info);
            string strOutRespXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            Hashtable blockData = new Hashtable();
            Hashtable resultDataValue = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strOutRespXml, objectInstance, ref blockData)) //analize adeu data 
            {
                resultDataValue = ClDLMS.ProtocolManager.GetBlockData(blockData, objectInstance, false);
            }
            else
            {
                resultDataValue = blockData;
            }
            if (resultDataValue == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultDataValue.ContainsKey("Data1"))
            {
               
                dataString = resultDataValue["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }

                if (info.AttrID == (byte)AttrID.LogicalName)
                {
                    this.LogicalName = (string)resultDataValue["Data1"];
                }
                else
                {
                    this.value = resultDataValue["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes value with dataType as a normal set request; if encoding fails, nothing is sent
        /// and false is returned.
        /// </summary>
        protected bool SetValueRequest()
        {
            string strToSend = "", recieveData = "";
            if (this.BuildXmlTextFromObjectType(value, ref strToSend, XmlType.SetRequestNormal, this.dataType))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // An empty reply is taken as success; a non-empty one is judged by ParseSetResponse.
            return (recieveData != "") ? ParseXML.ParseSetResponse(recieveData) : true;
        }
        public override bool SetRequest()
        {
            // Only the Value attribute can be written; any other id, including 0, fails with
            // 'Service not supported' and sends nothing.
            if (this.AttributeID == (int)AttrID.Value)
            {
                return SetValueRequest();
            }
            else
            {
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }


        /// <summary>
        /// Reads the Value attribute and decodes it as a GPS position instead of keeping the raw
        /// parsed object.
        /// </summary>
        public bool GetGpsCoordinate()
        {
            List<ObjectInstance> objectInstance = new List<ObjectInstance>();
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = (byte)AttrID.Value;
            
            objectInstance.Add(info);
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetRequestNormal(PriorInv, info);
            string strOutRespXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            Hashtable blockData = new Hashtable();
            Hashtable resultDataValue = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strOutRespXml, objectInstance, ref blockData)) //analize adeu data 
            {
                resultDataValue = ClDLMS.ProtocolManager.GetBlockData(blockData, objectInstance, false);
            }
            else
            {
                resultDataValue = blockData;
            }
            if (resultDataValue == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultDataValue.ContainsKey("Data1"))
            {
                dataString = resultDataValue["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }

                if (info.AttrID == (byte)AttrID.LogicalName)
                {
                    this.LogicalName = (string)resultDataValue["Data1"];
                }
                else
                {
                    GpsCoordinate gpsCoordinate;
                    gpsCoordinate = new GpsCoordinate();
                    // Data1 must be a List<string> holding at least two hex strings, latitude
                    // first and longitude second; any other type makes this cast throw.
                    List<string> dataStringList = (List<string>)resultDataValue["Data1"];
                    // Each hex string is parsed as a 64-bit integer and its bits are reinterpreted
                    // as an IEEE 754 double: '3FF0000000000000' becomes 1.0 and '4024000000000000'
                    // becomes 10.0.
                    Int64 longD = Convert.ToInt64(dataStringList[0], 16);
                    gpsCoordinate.Latitude = BitConverter.Int64BitsToDouble(longD);

                    longD = Convert.ToInt64(dataStringList[1], 16);
                    gpsCoordinate.Longitude = BitConverter.Int64BitsToDouble(longD);

                    // The whole GpsCoordinate replaces Value, so callers must cast Value back to
                    // GpsCoordinate.
                    this.value = gpsCoordinate;
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

#region IECU增量接口

        /// <summary>
        /// Reads the attribute held in AttributeID through a manufacturer request from
        /// ParseXML.BuildGetDcuManufacture and returns the Data1 text in dataValue rather than
        /// storing it on the object.
        /// </summary>
        public bool ReadDcuManufacture(ref string dataValue)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            // The cast keeps only the low byte, so an AttributeID above 255 wraps: 258 requests
            // attribute 2.
            info.AttrID =(byte)AttributeID;
            
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetDcuManufacture(PriorInv, info);
            string strOutRespXml = "";
            
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            
            Hashtable blockData = new Hashtable();
            Hashtable resultData = new Hashtable();
            // Uses the parser and GetBlockData overloads that take no object list.
            if (ParseXML.ParseXmlToData(ref strOutRespXml, ref blockData)) //analize adeu data 
            {
                resultData = ClDLMS.ProtocolManager.GetBlockData(blockData);
            }
            else
            {
                resultData = blockData;
            }
            if (resultData == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultData.ContainsKey("Data1"))
            {
                dataString = resultData["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }
                
                // dataValue is written only on success; on any failure the caller's string keeps
                // its previous content.
                dataValue = resultData["Data1"].ToString();
                return true;
            }
            else if (resultData.ContainsKey("DataAccessError"))
            {
                // A reply with no Data1 but with a DataAccessError entry reports that entry's text
                // behind a 'DataAccessError-' prefix.
                ClassDLMS.resMessage = "DataAccessError-" + resultData["DataAccessError"].ToString();
                return false;
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
        }

        /// <summary>
        /// 表载波从节点读取制造商数据接口
        /// </summary>
        /// <param name="dataName">节点相关属性名称</param>
        /// <param name="dataValue">输出节点属性值</param>
        /// <returns></returns>
        public bool ReadDcuManufacture(string dataName,ref string dataValue)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            // Unlike the overload above, this and the following manufacturer calls always use
            // attribute 2, whatever AttributeID holds.
            info.AttrID = 2;
           
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            // dataName selects the item inside the manufacturer request; the reply is handled as
            // in the overload above.
            string xmlData = ParseXML.BuildGetDcuManufacture(PriorInv, dataName, info);
            string strOutRespXml = "";

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }

            Hashtable blockData = new Hashtable();
            Hashtable resultData = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strOutRespXml, ref blockData)) //analize adeu data 
            {
                resultData = ClDLMS.ProtocolManager.GetBlockData(blockData);
            }
            else
            {
                resultData = blockData;
            }
            if (resultData == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultData.ContainsKey("Data1"))
            {
                dataString = resultData["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }

                dataValue = resultData["Data1"].ToString();
                return true;
            }
            else if (resultData.ContainsKey("DataAccessError"))
            {
                ClassDLMS.resMessage = "DataAccessError-" + resultData["DataAccessError"].ToString();
                return false;
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
        }

        public bool ReadRepeaterManufacture(string entryName2, ref string dataValue)
        {
            // Cleared first, so dataValue is empty after any failure.
            dataValue = "";
            byte[] data = null;
            // A '0x'-prefixed entry is parsed as hex up to FFFF and padded to four digits ('0x1A'
            // gives '001A'), and a larger value throws OverflowException; any other entry is used
            // as hex text after upper-casing, at whatever length it has.
            if (entryName2.ToLower().StartsWith("0x"))
                data = UsefulFunction.OctetStringToByteArray(Convert.ToUInt16(entryName2, 16).ToString("X4"));
            else
                data = UsefulFunction.OctetStringToByteArray(entryName2.ToUpper());
            byte[] byRead = null;
            // The raw bytes go through the driver without any XML framing, with 10 as the last
            // argument where the write path passes 11; the reply bytes come back as hex text.
            if (!ClDLMS.ProtocolManager.driverBy.SendRecvData_UnWrap(data, out byRead, 10))
                return false;
            dataValue = UsefulFunction.ByteArrayToOctetString(byRead);
            return true;
        }

        public bool WriteRepeaterManufacture(string entryName2, string dataValue,ref string Result)
        {
            // entryName2 is parsed as hex, with or without a '0x' prefix, and becomes four hex
            // digits ahead of dataValue: '1A' with 'FF00' gives '001AFF00'. Non-hex text, or a
            // value above FFFF, throws before anything is sent.
            UInt16 nAddress = Convert.ToUInt16(entryName2, 16);
            Result = "";
            string byValue = nAddress.ToString("X4") + dataValue;
            byte[] data = UsefulFunction.OctetStringToByteArray(byValue);

            byte[] outData = null;
            if (!ClDLMS.ProtocolManager.driverBy.SendRecvData_UnWrap(data,out outData, 11))
                return false;
            // Result holds the reply bytes as hex text; after a failed exchange it stays empty.
            Result = UsefulFunction.ByteArrayToOctetString(outData);
            return true;
        }

        public bool ExecuteMethod(byte methodId, int actionType)
        {
            // actionType 1 invokes methodId through MethodNoData; any other value goes through
            // ActionDataWithInteger0.
            if (actionType == 1)
                return MethodNoData(methodId, 1);
            else
                return ActionDataWithInteger0(methodId);
        }
        /// <summary>
        /// 表载波从节点读取制造商数据接口
        /// </summary>
        /// <param name="dataName">节点相关属性名称</param>
        /// <param name="entryName1">节点地址属性名称</param>
        /// <param name="entryName2">节点地址属性值</param>
        /// <param name="dataValue">输出节点属性值</param>
        /// <returns></returns>
        public bool ReadDcuManufacture(string dataName, string entryName1, string entryName2, ref string dataValue)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = 2;
            // entryName2 is parsed as hex into a 16-bit entry value before anything is sent, so
            // malformed text throws instead of returning false.
            UInt16 entryValue = Convert.ToUInt16(entryName2, 16);
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetDcuManufacture(PriorInv, dataName, entryName1, entryValue, info);
            string strOutRespXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            Hashtable blockData = new Hashtable();
            Hashtable resultData = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strOutRespXml, ref blockData)) //analize adeu data 
            {
                resultData = ClDLMS.ProtocolManager.GetBlockData(blockData);
            }
            else
            {
                resultData = blockData;
            }
            if (resultData == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultData.ContainsKey("Data1"))
            {
                dataString = resultData["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }

                dataValue = resultData["Data1"].ToString();
                return true;
            }
            else if (resultData.ContainsKey("DataAccessError"))
            {
                ClassDLMS.resMessage = "DataAccessError-" + resultData["DataAccessError"].ToString();
                return false;
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
        }

        /// <summary>
        /// 表载波从节点读取制造商数据接口
        /// </summary>
        /// <param name="dataName">节点相关属性名称</param>
        /// <param name="entryName">节点地址</param>
        /// <param name="dataValue">输出节点属性值</param>
        /// <returns></returns>
        public bool ReadDcuManufacture(string dataName, string entryName, ref string dataValue)
        {
            // Forwards to the general overload and types the entry as an octet string.
            return ReadDcuManufacture(dataName, (object)entryName, RegisterType.OctetString, ref dataValue);
        }

        /// <summary>
        /// 表载波从节点读取制造商数据接口
        /// </summary>
        /// <param name="dataName">节点相关属性名称</param>
        /// <param name="entryName">节点地址属性名称</param>
        /// <param name="entryDataType">节点地址属性类型</param>
        /// <param name="dataValue">输出节点属性值</param>
        /// <returns></returns>
        public bool ReadDcuManufacture(string dataName, object entryName, RegisterType entryDataType, ref string dataValue)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = 2;
            
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            // The entry is encoded with the type the caller supplies in entryDataType.
            string xmlData = ParseXML.BuildGetDcuManufacture(PriorInv, dataName, entryName, entryDataType, info);
            string strOutRespXml = "";

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }

            Hashtable blockData = new Hashtable();
            Hashtable resultData = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strOutRespXml, ref blockData)) //analize adeu data 
            {
                resultData = ClDLMS.ProtocolManager.GetBlockData(blockData);
            }
            else
            {
                resultData = blockData;
            }
            if (resultData == null)
                return false;
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultData.ContainsKey("Data1"))
            {
                dataString = resultData["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString; 
                    return false;
                }

                dataValue = resultData["Data1"].ToString();
                return true;
            }
            else if (resultData.ContainsKey("DataAccessError"))
            {
                ClassDLMS.resMessage = "DataAccessError-" + resultData["DataAccessError"].ToString();
                return false;
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
        }
        /// <summary>
        /// 表载波从节点设置制造商数据接口
        /// </summary>
        /// <param name="dataName">节点相关属性名称</param>
        /// <param name="g3">路由数据</param>
        /// <returns></returns>
        public bool WriteDcuManufacture(string dataName, G3Route g3)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = 2;

            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            // The G3Route is passed typed as RegisterType.Complex; ParseXML decides how it is laid
            // out.
            string strToSend = ParseXML.BuildSetDcuManufacture(PriorInv, dataName, info, RegisterType.Complex, g3);

            string recieveData = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
            {
                return false;
            }
            return recieveData != "" ? ParseXML.ParseSetResponse(recieveData) : true;
        }
        public bool WriteDcuManufacture(string data)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = 2;

            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            // Sends data under an empty item name, typed as Complex.
            string strToSend = ParseXML.BuildSetDcuManufacture(PriorInv, "", info, RegisterType.Complex, data);

            string recieveData = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
            {
                return false;
            }
            return recieveData != "" ? ParseXML.ParseSetResponse(recieveData) : true;
        }

        public bool WriteDcuManufacture(string dataName, RegisterType rt, string dataValue)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = 2;
            
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            // The value type comes from rt instead of being fixed to Complex.
            string strToSend = ParseXML.BuildSetDcuManufacture(PriorInv, dataName, info, rt, dataValue);

            string recieveData = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
            {
                return false;
            }
            return recieveData != "" ? ParseXML.ParseSetResponse(recieveData) : true;
        }

        /// <summary>
        /// 表载波从节点设置制造商数据接口
        /// </summary>
        /// <param name="dataName">节点相关属性名称</param>
        /// <param name="entryName1">节点地址属性名称</param>
        /// <param name="entryName2">节点地址</param>
        /// <param name="dataValue">节点属性值</param>
        /// <returns></returns>
        public bool WriteDcuManufacture(string dataName, string entryName1, string entryName2, string dataValue)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = 2;
            // As in the matching read, entryName2 must be hex no larger than FFFF or the parse
            // throws before sending.
            UInt16 entryValue = Convert.ToUInt16(entryName2, 16);
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string strToSend = ParseXML.BuildSetDcuManufacture(PriorInv, dataName, entryName1, entryValue, info, RegisterType.Complex, dataValue);

            string recieveData = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
            {
                return false;
            }
            return recieveData != "" ? ParseXML.ParseSetResponse(recieveData) : true;
        }

        /// <summary>
        /// 表载波从节点设置制造商数据接口
        /// </summary>
        /// <param name="dataName">节点相关属性名称</param>
        /// <param name="entryName">节点地址属性名称</param>
        /// <param name="entryDataType">节点地址属性类型</param>
        /// <param name="dataValue">节点属性值</param>
        /// <param name="dataDataType">节点属性值类型</param>
        /// <returns></returns>
        public bool WriteDcuManufacture(string dataName, object entryName, RegisterType entryDataType, object dataValue, RegisterType dataDataType)
        {
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = 2;
            
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            // Entry and value each carry their own type, so this overload can encode values that
            // are not strings.
            string strToSend = ParseXML.BuildSetDcuManufacture(PriorInv, dataName, entryName, entryDataType, dataValue, dataDataType, info);

            string recieveData = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
            {
                return false;
            }
            return recieveData != "" ? ParseXML.ParseSetResponse(recieveData) : true;
        }

#endregion 

        /// <summary>
        /// 表用户接口扩展：用于标识厂家透明数据查询命令
        /// </summary>
        /// <param name="xml">返回Xml格式数据</param>
        /// <returns>成功返回True值，否则返回False</returns>
        public bool GetRequest_XML(ref string xml)
        {
            //参数申明
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            // Uses the same attribute default as GetRequest, but the reply is handed back as raw
            // XML, without parsing or checking its content for errors.
            if (this.AttributeID == 0) objectInstance.AttrID = 2; else objectInstance.AttrID = AttributeID;
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) PriorInv = 0xc1; else PriorInv = 0x81;
            //构建请求帧
            string xmlData = ParseXML.BuildGetRequestNormal(PriorInv, objectInstance);
            //请求数据
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref xml))
                return false;
            else return true;
        }
        /// <summary>
        /// 表用户接口扩展：用于标识厂家透明数据设置命令
        /// </summary>
        /// <param name="xml">厂家透明数据Xml数据</param>
        /// <returns>成功返回True值，否则返回False</returns>
        public bool SetRequest_XML(string xml)
        {
            string strToSend = "";
            strToSend += "<SetRequest>\r";
            strToSend += "<SetRequestNormal>\r";
            // This request is written out by hand: it always uses invoke byte C1 and class id
            // 0001, whatever ConfirmService or classId hold.
            strToSend += "<InvokeIdAndPriority Value=\"C1\"/>\r";
            strToSend += "<AttributeDescriptor>\r";
            strToSend += "<ClassId Value=\"0001\"/>\r";
            strToSend += string.Format("<InstanceId Value=\"{0}\"/>\r", OBISCode);
            // AttributeID is written as two upper-case hex digits, so 2 becomes '02' and 10
            // becomes '0A'.
            strToSend += string.Format("<AttributeId Value=\"{0}\"/>\r", AttributeID.ToString("X2"));
            strToSend += "</AttributeDescriptor>\r";
            strToSend += "<Value>\r";
            // The caller's xml is inserted verbatim as the value element, so it must already be
            // well-formed value XML.
            strToSend += xml + "\r";
            strToSend += "</Value>\r";
            strToSend += "</SetRequestNormal>\r";
            strToSend += "</SetRequest>";
            string recieveData = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
                return false;
            return (recieveData != "") ? ParseXML.ParseSetResponse(recieveData) : true;
        }
    }
}
