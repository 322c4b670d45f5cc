/*
 * Reads and writes a COSEM Extended Register object: its value, scaler_unit, status and capture
 * time, on top of the register state inherited from ClassRegister. GetRequest branches on
 * AttributeID. Attribute 0 sends one list request for attributes 2, 3 and 5; any other number
 * sends a request for that single attribute. Both paths build XML with ParseXML, exchange it
 * through ClDLMS.ProtocolManager.SendRecvXml, decode the reply into a Hashtable keyed Data1, Data2
 * and so on, and copy the values into this object. SetRequest writes attribute 2, 3 or 4 from the
 * value already stored here, so the caller sets AttributeID and the field first. Failures return
 * false and, in most branches, leave a message in the static ClassDLMS.resMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 5 Extended Register
    /// </summary>
    public class ClassExtendedRegister : ClassRegister
    {
        /// <summary>
        /// Attribute 4, kept as whatever object the decoder returned. GetRequestNormal stores it
        /// even when it is null, and SetStatusRequest encodes it with the inherited DataType.
        /// </summary>
        private object status;       //0-0:?.128.0*128 Status-- 0.255.257.2.0	
        /// <summary>
        /// Attribute 5. Both read paths fill it, but nothing here writes it back, because
        /// SetRequest has no branch for attribute 5.
        /// </summary>
        private CustomDateTime captureTime;  // 0-0:?.128.0*128 Capture Time0.255.257.2.1	
        public ClassExtendedRegister(ClassDLMS DLMS) : base(DLMS)
        {
            classId = (ushort)CosemClassId.ExtendRegister;
        }

        public CustomDateTime CaptureTime
        {
            get { return captureTime; }
            set { captureTime = value; }
        }
        public object Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// 读取 extended classes
        /// </summary>
        /// <returns></returns>
        public bool GetRequest()
        {
            // Attribute 0 stands for the whole object: the list read fetches value, scaler_unit
            // and capture time in one exchange instead of three.
            if (AttributeID == 0)
            {
                return GetRequestList();
            }

            return GetRequestNormal();
        }

        /// <summary>
        /// 读取整个结构数据
        /// </summary>
        /// <returns></returns>
        private bool GetRequestList()
        {
            // The checks below read the results back as Data1, Data2 and Data3, in the same order
            // as the attributes 2, 3 and 5 added here.
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance attr = new ObjectInstance();
            attr.CLSID = classId;
            attr.OBISCode = OBISCode;
            attr.AttrID = 2;
            attrList.Add(attr);
            attr = new ObjectInstance();
            attr.CLSID = classId;
            attr.OBISCode = OBISCode;
            attr.AttrID = 3;
            attrList.Add(attr);
            attr = new ObjectInstance();
            attr.CLSID = classId;
            attr.OBISCode = OBISCode;
            attr.AttrID = 5;
            attrList.Add(attr);

            byte invokedPriority;
            // The two priority bytes differ only in bit 0x40, which is set when the association
            // uses the confirmed service.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                invokedPriority = 0xc1;
            }
            else
            {
                invokedPriority = 0x81;
            }
            string strReq = ParseXML.BuildGetRequestList(invokedPriority, attrList);
            string strResp = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strResp) == false)
            {
                return false;
            }

            Hashtable data = new Hashtable();
            // The list path uses the parsed table directly, without GetBlockData, and ignores the
            // parser's return value.
            ParseXML.ParseXmlToData(ref strResp, attrList, ref data);
            string str;
            string strErrorTitle = "DataAccessError";
            if (data.ContainsKey("Data1") == true && data["Data1"] != null)
            {
                str = data["Data1"].ToString();
                // Case-insensitive prefix test. A reply whose text starts with DataAccessError
                // counts as a device error, and its text is copied to the static resMessage for
                // the caller.
                if (String.Compare(strErrorTitle, 0, str, 0, strErrorTitle.Length, true) == 0)
                {
                    ClassDLMS.resMessage = str;
                    return false;
                }
                else
                {
                    Value = data["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No data response!";
                return false;
            }
            // Data2 is unboxed as a ScalerUnit, because its Scaler is needed by the scaling step
            // that follows.
            if (data.ContainsKey("Data2") == true)
            {
                ScalerUnit = (ScalerUnit) data["Data2"];
            }
            else
            {
                ClassDLMS.resMessage = "No Scaler_Unit response!";
                return false;
            }
            // Value is replaced by the raw reading with the scaler applied, so after a list read
            // it holds the scaled figure. A single-attribute read of attribute 2 stores the raw
            // value instead.
            object val = UsefulFunction.CalculateValueWithScaler(Value, ScalerUnit.Scaler);
            Value = val;
            // A missing capture time fails the call, but by then Value and ScalerUnit have already
            // been overwritten.
            if (data.ContainsKey("Data3") == true)
            {
                captureTime = (CustomDateTime) data["Data3"];
            }
            else
            {
                ClassDLMS.resMessage = "No Capture_Time response!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取单个数据
        /// </summary>
        /// <returns></returns>
        private bool GetRequestNormal()
        {
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance attr = new ObjectInstance();
            attr.CLSID = classId;
            attr.OBISCode = OBISCode;
            attr.AttrID = AttributeID;
            attrList.Add(attr);

            byte invokedPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                invokedPriority = 0xc1;
            }
            else
            {
                invokedPriority = 0x81;
            }
            string strReq = ParseXML.BuildGetRequestNormal(invokedPriority, attr);
            string strResp = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strResp) == false)
            {
                return false;
            }

            Hashtable blockData = new Hashtable();
            Hashtable data = new Hashtable();
            // When the parser reports true, the parsed table goes through GetBlockData and that
            // result is used; otherwise the parsed table is used as it is.
            if (ParseXML.ParseXmlToData(ref strResp, attrList, ref blockData) == true)
            {
                data = ClDLMS.ProtocolManager.GetBlockData(blockData, attrList, false);
            }
            else
            {
                data = blockData;
            }

            string str;
            string strErrorTitle = "DataAccessError";
            // A Data1 that is present but null skips the error test and reaches the attribute
            // branches. Attributes 3 and 5 then return false, while 1, 2 and 4 store the null.
            if (data.ContainsKey("Data1") == true)
            {
                if (data["Data1"] != null)
                {
                    str = data["Data1"].ToString();
                    if (String.Compare(strErrorTitle, 0, str, 0, strErrorTitle.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = str;
                        return false;
                    }
                }

                // Attribute numbers outside 1 to 5 match no branch, so the call returns true and
                // no field changes.
                if (attr.AttrID == 1)
                {
                    LogicalName = (string) data["Data1"];
                }
                else if (attr.AttrID == 2)
                {
                    Value = data["Data1"];
                }
                else if (attr.AttrID == 3)
                {
                    if (data["Data1"] != null)
                    {
                        ScalerUnit = (ScalerUnit) data["Data1"];
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (attr.AttrID == 4)
                {
                    status = data["Data1"];
                }
                else if (attr.AttrID == 5)
                {
                    if (data["Data1"] != null)
                    {
                        captureTime = (CustomDateTime) data["Data1"];
                    }
                    else
                    {
                        return false;
                    }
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
        ///  写入 extended classes
        /// </summary>
        /// <returns></returns>
        public virtual bool SetRequest()
        {
            // Each branch writes from the value already held in this object. Attributes 1 and 5,
            // and any unknown number, are refused with a message.
            if (AttributeID == 2)
            {
                return SetValueRequest();
            }
            else if (AttributeID == 3)
            {
                return SetScalerUnitRequest(ScalerUnit);
            }
            else if (AttributeID == 4)
            {
                return SetStatusRequest();
            }
            else
            {
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }

        /// <summary>
        /// Encodes status with the inherited DataType, sends it and checks the reply. An empty
        /// reply after a successful send counts as success.
        /// </summary>
        private bool SetStatusRequest()
        {
            string outString = "";
            string res = "";
            if (BuildXmlTextFromObjectType(status, ref outString, XmlType.SetRequestNormal, DataType) == true)
            {
                if (ClDLMS.ProtocolManager.SendRecvXml(outString, ref res) == false)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (res != "")
            {
                if (ParseXML.ParseSetResponse(res) == false)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
