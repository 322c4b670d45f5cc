/*
 * Holds a cached copy of seven attributes (2–8) of one COSEM object and moves them between that
 * cache and the meter through ClDLMS.ProtocolManager. GetRequest sends a Get for this object's
 * class id, OBIS code and AttributeID, then writes the reply into the field for that attribute.
 * SetRequest sends the cached field named by AttributeID back to the meter. Adjustment runs an
 * Action whose parameter is an attribute index and a shift value, packed into a two-member
 * Structure by BuildXmlTextFromObjectType. OBISCode, and AttributeID or MethodID, must be set
 * before the matching call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Attribute 1 is the inherited LogicalName. Attributes 2–8 map one-to-one onto the private
    /// fields below, which GetRequest fills and SetRequest reads.
    /// </summary>
    public class ClassFundsFunctionalTables : ClassBase
    {
        #region 数据属性

        #region Attribute 2 NDC debt 非设备清算欠费
        /// <summary>
        /// The backing fields have no validation. SetRequest sends whatever value is set here
        /// unchanged, and a successful GetRequest for the same attribute overwrites it.
        /// </summary>
        private UInt32 ndc_debt;
        /// <summary>
        /// NDC debt 非设备清算欠费
        /// </summary>
        public UInt32 Ndc_debt
        {
            get
            {
                return ndc_debt;
            }

            set
            {
                ndc_debt = value;
            }
        }
        #endregion

        #region Attribute 3 SC debt 设备清算欠费
        private UInt32 sc_debt;
        /// <summary>
        /// SC debt 设备清算欠费
        /// </summary>
        public UInt32 Sc_debt
        {
            get
            {
                return sc_debt;
            }

            set
            {
                sc_debt = value;
            }
        }
        #endregion

        #region Attribute 4 ECB debt 透支清算欠费
        private UInt32 ecb_debt;
        /// <summary>
        /// ECB debt 透支清算欠费
        /// </summary>
        public UInt32 Ecb_debt
        {
            get
            {
                return ecb_debt;
            }

            set
            {
                ecb_debt = value;
            }
        }
        #endregion

        #region Attribute 5 Emergency credit balance 应急信用余额
        private UInt32 emergency_credit_balance;
        /// <summary>
        /// Emergency credit balance 应急信用余额
        /// </summary>
        public UInt32 Emergency_credit_balance
        {
            get
            {
                return emergency_credit_balance;
            }

            set
            {
                emergency_credit_balance = value;
            }
        }
        #endregion

        #region Attribute 6 meter balance 购电表余额
        private UInt32 meter_balance;
        /// <summary>
        /// meter balance 购电表余额
        /// </summary>
        public UInt32 Meter_balance
        {
            get
            {
                return meter_balance;
            }

            set
            {
                meter_balance = value;
            }
        }
        #endregion

        #region Attribute 7 Emergency credit enabled 应急信用是否可用
        private bool emergency_credit_enabled;
        /// <summary>
        /// Emergency credit enabled 应急信用是否可用
        /// </summary>
        public bool Emergency_credit_enabled
        {
            get
            {
                return emergency_credit_enabled;
            }

            set
            {
                emergency_credit_enabled = value;
            }
        }
        #endregion

        #region Attribute 8 Emergency credit status 应急信用状态
        private emergency_credit_status_type emergency_credit_status;
        /// <summary>
        /// Emergency credit status 应急信用状态
        /// </summary>
        public emergency_credit_status_type Emergency_credit_status
        {
            get
            {
                return emergency_credit_status;
            }

            set
            {
                emergency_credit_status = value;
            }
        }
        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// Sets classId to 254, which GetRequest, SetRequest and BuildXmlTextFromObjectType copy
        /// into every ObjectInstance they build.
        /// </summary>
        public ClassFundsFunctionalTables(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 254;
        }

        /// <summary>
        /// Unlike the constructor above, this one passes no DLMS context to the base and does not
        /// set classId.
        /// </summary>
        public ClassFundsFunctionalTables()
        {

        }

        #endregion

        #region 基本方法

        #region GET请求方法
        /// <summary>
        /// Reads the attribute chosen by AttributeID into its field. It returns false on a failed
        /// exchange, a null parsed table, a missing or null Data1, or a DataAccessError reply.
        /// Otherwise it returns true, including for ids outside 1–8, which change no field.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objList = new List<ObjectInstance>();

            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = OBISCode;
            obj.AttrID = AttributeID;
            objList.Add(obj);

            byte highPriority;
            // The priority byte depends only on the ConfirmService flag: 0xC1 when it is set and
            // 0x81 when it is not. BuildXmlTextFromObjectType makes the same choice.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                highPriority = 0xC1;
            }
            else
            {
                highPriority = 0x81;
            }

            string strXmlSend = ParseXML.BuildGetRequestNormal(highPriority, obj);
            string strXmlReply = "";

            // A failed send or receive returns before any parsing, so the cached fields keep their
            // previous values.
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlSend, ref strXmlReply))
            {
                return false;
            }

            Hashtable htValue = new Hashtable();
            Hashtable htValue2 = null;

            // When ParseXmlToData returns true, the parsed table goes through GetBlockData and its
            // result replaces it. When it returns false, the table as filled is used directly. A
            // null outcome from either path fails the request just below.
            if (ParseXML.ParseXmlToData(ref strXmlReply, objList, ref htValue))
            {
                htValue2 = ClDLMS.ProtocolManager.GetBlockData(htValue, objList, false);
            }
            else
            {
                htValue2 = htValue;
            }

            if (htValue2 == null)
            {
                return false;
            }

            string strDAR;
            string strDAR_Key = "DataAccessError";

            // The value for the single requested object is read from the key Data1. A reply
            // without that key sets the static ClassDLMS.resMessage to "No Data Response!" and
            // fails.
            if (htValue2.ContainsKey("Data1"))
            {
                if (htValue2["Data1"] == null)
                {
                    return false;
                }

                strDAR = htValue2["Data1"].ToString();
                //如果返回DataAccessError:***代表返回数据错误
                if (string.Compare(strDAR_Key, 0, strDAR, 0, strDAR_Key.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strDAR;
                    return false;
                }

                // Each branch unboxes Data1 directly to the field's type, so the parser must box
                // attribute 1 as string, attributes 2–6 as uint and attribute 7 as bool. Any other
                // boxed type throws InvalidCastException instead of returning false.
                if (obj.AttrID == 1)
                {
                    this.LogicalName = (string)htValue2["Data1"];
                }
                else if (obj.AttrID == 2)
                {
                    this.ndc_debt = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 3)
                {
                    this.sc_debt = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 4)
                {
                    this.ecb_debt = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 5)
                {
                    this.emergency_credit_balance = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 6)
                {
                    this.meter_balance = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 7)
                {
                    this.emergency_credit_enabled = (bool)htValue2["Data1"];
                }
                else if (obj.AttrID == 8)
                {
                    this.emergency_credit_status = (emergency_credit_status_type)htValue2["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
         }
        #endregion

        #region SET请求方法
        /// <summary>
        /// Sends the cached value of the attribute named by AttributeID through the inherited set
        /// helpers. Attributes 2–6 go as DoubleLongUnsigned, 7 as a boolean and 8 as an Enum.
        /// Attribute 1 and any other id send nothing and return false.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)//Attribute 2 NDC debt 非设备清算欠费
            {
                return this.SetIntegerRequest(this.ndc_debt, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 3)//Attribute 3 SC debt 设备清算欠费
            {
                return this.SetIntegerRequest(this.sc_debt, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 4)//Attribute 4 ECB debt 透支清算欠费
            {
                return this.SetIntegerRequest(this.ecb_debt, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 5)//Attribute 5 Emergency credit balance 应急信用余额
            {
                return this.SetIntegerRequest(this.emergency_credit_balance, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 6)//Attribute 6 meter balance 购电表余额
            {
                return this.SetIntegerRequest(this.meter_balance, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 7)//Attribute 7 Emergency credit enabled 应急信用是否可用
            {
                return this.SetBooleanRequest(this.emergency_credit_enabled);
            }

            if (this.AttributeID == 8)//Attribute 8 Emergency credit status 应急信用状态
            {
                return this.SetIntegerRequest(this.emergency_credit_status, RegisterType.Enum);
            }
            return false;
        }
        #endregion

        #region ACTION请求方法

        /// <summary>
        /// The parameter of the Adjustment action, serialised as a Structure holding an Integer
        /// attribute index and a DoubleLong shift value.
        /// </summary>
        internal struct ValueDefinition
        {
            internal Int32 AttributeIndex;
            internal Int32 ShiftValue;
        }
        /// <summary>
        /// Addresses the inherited MethodID with (attrIndex, shiftValue) as the action parameter.
        /// It returns false if building or the exchange fails, and otherwise returns
        /// ParseActionResponseNoData's verdict on the reply.
        /// </summary>
        public bool Adjustment(int attrIndex, int shiftValue)
        {
            ValueDefinition vdf = new ValueDefinition();
            vdf.AttributeIndex = attrIndex;
            vdf.ShiftValue = shiftValue;
            string strSend = "";
            string strRevc = "";
            if (BuildXmlTextFromObjectType(vdf, ref strSend, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strSend, ref strRevc))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return ParseXML.ParseActionResponseNoData(strRevc);
        }
        /// <summary>
        /// Builds the parameter Structure in a fresh XmlDocument and passes it, with this object's
        /// class id and OBIS code, to the matching ParseXML builder. SetRequestNormal addresses
        /// AttributeID and ActionRequestNormal addresses MethodID. It returns true for every
        /// xmlType; for any other type, outXmlText keeps the value it came in with.
        /// </summary>
        private bool BuildXmlTextFromObjectType(ValueDefinition vdf, ref string outXmlText, XmlType xmlType)
        {
            //用XmlDocument对象来创建xml文档的根节点
            XmlDocument xmDoc = new XmlDocument();

            //构建结构：ValueDefinition
            XmlElement xeSt1 = xmDoc.CreateElement("Structure");
            XmlAttribute xmAttSt1 = xmDoc.CreateAttribute("Qty");
            //结构成员数
            xmAttSt1.Value = "0002";
            xeSt1.SetAttributeNode(xmAttSt1);

            //AttributeIndex
            XmlElement xeSt1AttributeIndex = xmDoc.CreateElement("Integer");
            xmAttSt1 = xmDoc.CreateAttribute("Value");
            // Hex with at least two digits: index 5 gives "05" and index 10 gives "0A".
            xmAttSt1.Value = vdf.AttributeIndex.ToString("X2");
            xeSt1AttributeIndex.SetAttributeNode(xmAttSt1);
            xeSt1.AppendChild(xeSt1AttributeIndex);
            //ShiftValue
            XmlElement xeSt1ShiftValue = xmDoc.CreateElement("DoubleLong");
            xmAttSt1 = xmDoc.CreateAttribute("Value");
            // Eight hex digits of the 32-bit value, with negatives in two's complement: 256 gives
            // "00000100" and -1 gives "FFFFFFFF".
            xmAttSt1.Value = vdf.ShiftValue.ToString("X8");
            xeSt1ShiftValue.SetAttributeNode(xmAttSt1);
            xeSt1.AppendChild(xeSt1ShiftValue);

            byte highPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                highPriority = 0xC1;
            }
            else
            {
                highPriority = 0x81;
            }

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = OBISCode;
                obj.AttrID = this.AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal(highPriority, obj, xmDoc, xeSt1);

            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = OBISCode;
                obj.MethodID = this.MethodID;

                outXmlText = ParseXML.BuildActionRequestNormal(highPriority, obj, xmDoc, xeSt1);
            }
            return true;
        }
        #endregion

        #endregion
    }
}
