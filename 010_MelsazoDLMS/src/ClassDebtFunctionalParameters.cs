/*
 * Mirrors ten attributes of one remote object with class id 0xfc: the logical name plus nine
 * values, each held in a private backing field with a pass-through property. Before calling
 * GetRequest or SetRequest, the caller sets OBISCode and AttributeID. GetRequest reads that one
 * attribute and stores the decoded answer in the matching field. SetRequest encodes the matching
 * field with a fixed DLMS data type and writes it. Failures come back as false, and some reasons
 * are left in the shared ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassDebtFunctionalParameters : ClassBase
    {

        /// <summary>
        /// Each backing field holds the value last read by GetRequest or the value SetRequest will
        /// write; its attribute number is its position in the GetRequest chain, so this one is
        /// attribute 10.
        /// </summary>
        sbyte debt_recovery_rate_cap;

        public sbyte Debt_recovery_rate_cap
        {
            get { return debt_recovery_rate_cap; }
            set { debt_recovery_rate_cap = value; }
        }
        ushort debt_recovery_vend_percentage;

        public ushort Debt_recovery_vend_percentage
        {
            get { return debt_recovery_vend_percentage; }
            set { debt_recovery_vend_percentage = value; }
        }
        uint debt_recovery_amount;

        public uint Debt_recovery_amount
        {
            get { return debt_recovery_amount; }
            set { debt_recovery_amount = value; }
        }
        ushort debt_recovery_collection_time;

        public ushort Debt_recovery_collection_time
        {
            get { return debt_recovery_collection_time; }
            set { debt_recovery_collection_time = value; }
        }
        byte debt_recovery_frequency;

        public byte Debt_recovery_frequency
        {
            get { return debt_recovery_frequency; }
            set { debt_recovery_frequency = value; }
        }
        CustomDateTime debt_recovery_time;

        public CustomDateTime Debt_recovery_time
        {
            get { return debt_recovery_time; }
            set { debt_recovery_time = value; }
        }
        byte debt_recovery_type;

        public byte Debt_recovery_type
        {
            get { return debt_recovery_type; }
            set { debt_recovery_type = value; }
        }
        int debt_amount;

        public int Debt_amount
        {
            get { return debt_amount; }
            set { debt_amount = value; }
        }
        string debt_name;

        public string Debt_name
        {
            get { return debt_name; }
            set { debt_name = value; }
        }

        #region Constructor

        /// <summary>
        /// Binds the object to a connection and fixes the class id that every request carries; the
        /// parameterless constructor below does not assign classId.
        /// </summary>
        public ClassDebtFunctionalParameters(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 0xfc;
        }

        public ClassDebtFunctionalParameters()
        {
        }
        #endregion

        #region Methods

        #region GetRequest

        /// <summary>
        /// Reads only the attribute named by AttributeID. It returns false when sending fails, when
        /// the value table is null, when Data1 is missing or null, or when Data1 starts with
        /// DataAccessError. Only a successful read changes a field.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance item;

            item = new ObjectInstance();

            item.CLSID = classId;
            item.OBISCode = this.OBISCode;
            item.AttrID = this.AttributeID;

            list.Add(item);

            byte apLevel;

            // The confirm-service setting picks the first argument of the request builder: 0xC1
            // when set, 0x81 otherwise.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                apLevel = 0xC1;
            }
            else
            {
                apLevel = 0x81;
            }

            string strXmlReq = ParseXML.BuildGetRequestNormal(apLevel, item);

            string strXmlResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlResponse))
            {
                return false;
            }

            Hashtable htRawValue = new Hashtable();
            Hashtable htValues = new Hashtable();

            // A true from the parser routes the raw table through GetBlockData; otherwise the raw
            // table is used as is, and a null result from either path ends the read with false.
            if (ParseXML.ParseXmlToData(ref strXmlResponse, list, ref htRawValue))
            {
                htValues = ClDLMS.ProtocolManager.GetBlockData(htRawValue, list, false);
            }
            else
            {
                htValues = htRawValue;
            }

            if (htValues == null)
            {
                return false;
            }

            string resData = "", responseError1 = "DataAccessError";

            if (htValues.ContainsKey("Data1"))
            {
                if (htValues["Data1"] == null)
                {
                    return false;
                }
                resData = htValues["Data1"].ToString();
                // This is a case-insensitive prefix test over the 15 characters of
                // "DataAccessError": "dataaccesserror: x" counts as an error reply, while "Data"
                // does not.
                if (string.Compare(responseError1, 0, resData, 0, responseError1.Length, true) == 0)
                {
                    // resMessage is reached through the type name, so every instance shares one
                    // error text and each failure that sets it overwrites the last.
                    ClassDLMS.resMessage = resData;
                    return false;
                }
                else
                {
                    // Each cast unboxes Data1, so the parser must have stored exactly the field's
                    // type (int for 3, byte for 4 and 6, ushort for 7 and 9); any other type
                    // throws InvalidCastException.
                    if (item.AttrID == 1)
                    {
                        this.LogicalName = (string)htValues["Data1"];
                    }
                    else if (item.AttrID == 2)
                    {
                        this.debt_name = (string)htValues["Data1"];
                    }
                    else if (item.AttrID == 3)
                    {
                        this.debt_amount = (int)htValues["Data1"];
                    }
                    else if (item.AttrID == 4)
                    {
                        this.debt_recovery_type = (byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 5)
                    {
                        string strTime = (string)htValues["Data1"];
                        this.debt_recovery_time = CustomDateTime.Parse(strTime);
                    }
                    else if (item.AttrID == 6)
                    {
                        this.debt_recovery_frequency = (byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 7)
                    {
                        this.debt_recovery_collection_time = (ushort)htValues["Data1"];
                    }
                    else if (item.AttrID == 8)
                    {
                        this.debt_recovery_amount = (uint)htValues["Data1"];
                    }
                    else if (item.AttrID == 9)
                    {
                        this.debt_recovery_vend_percentage = (ushort)htValues["Data1"];
                    }
                    else if (item.AttrID == 10)
                    {
                        this.debt_recovery_rate_cap = (sbyte)htValues["Data1"];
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

        #endregion
        #region SetRequest

        /// <summary>
        /// Each type is written with a fixed DLMS type: int as DoubleLong, byte as Enum, ushort as
        /// LongUnsigned, uint as DoubleLongUnsigned, sbyte as Integer, and strings as octet
        /// strings. Attribute 1 and any number outside 2 to 10 return false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                return SetOctectStringRequest(this.debt_name);//Data
            }
            else if (this.AttributeID == 3)
            {
                return SetIntegerRequest(this.debt_amount, RegisterType.DoubleLong);//Data
            }
            else if (this.AttributeID == 4)
            {
                return SetIntegerRequest(this.debt_recovery_type, RegisterType.Enum);//Data
            }
            else if (this.AttributeID == 5)
            {
                // The time is written as the octet string of its ToString form, the counterpart of
                // the CustomDateTime.Parse used when reading attribute 5.
                return SetOctectStringRequest(this.debt_recovery_time.ToString());//Data
            }
            else if (this.AttributeID == 6)
            {
                return SetIntegerRequest(this.debt_recovery_frequency, RegisterType.Enum);//Data
            }
            else if (this.AttributeID == 7)
            {
                return SetIntegerRequest(this.debt_recovery_collection_time, RegisterType.LongUnsigned);//Data
            }
            else if (this.AttributeID == 8)
            {
                return SetIntegerRequest(this.debt_recovery_amount, RegisterType.DoubleLongUnsigned);//Data
            }
            else if (this.AttributeID == 9)
            {
                return SetIntegerRequest(this.debt_recovery_vend_percentage, RegisterType.LongUnsigned);//Data
            }
            else if (this.AttributeID == 10)
            {
                return SetIntegerRequest(this.debt_recovery_rate_cap, RegisterType.Integer);//Data
            }

            return false;
        }
        #endregion
        #endregion
    }
}
