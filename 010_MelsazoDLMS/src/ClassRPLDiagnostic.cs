/*
 * Reads and writes the attributes of an RPL diagnostic object over DLMS, one attribute per call,
 * selected by AttributeID. GetRequest builds a get request for that attribute and sends it through
 * the protocol manager. It then collects the result table and casts its Data1 entry into the
 * matching property. SetRequest sends the current property value back with a per-attribute
 * encoding, and Reset invokes method 1. Results come back as true or false, with error text left
 * in the static ClassDLMS.resMessage for access errors and empty replies.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Melsazo.DLMS;
using System.Windows.Forms;



namespace Melsazo.DLMS
{
    public class ClassRPLDiagnostic : ClassBase
    {
        public ClassRPLDiagnostic()
        {
        }

        /// <summary>
        /// classId is assigned only in this constructor.
        /// </summary>
        public ClassRPLDiagnostic(ClassDLMS cdlms): base(cdlms)
        {
            this.classId = 97;
        }

        public byte RplInstanceId { get; set; }

        public byte DodagVersionNumber { get; set; }

        /// <summary>
        /// Signed 16-bit value, read as a short and written back as a DLMS long.
        /// </summary>
        public short DodagRank { get; set; }

        public bool Grounded { get; set; }

        public byte ModeOfOperation { get; set; }

        public byte DodagPrf { get; set; }

        public byte DodagDtsn { get; set; }

        public string DodagId { get; set; }
        
        /// <summary>
        /// GetRequestNormal服务
        /// </summary>
        public override bool GetRequest()
        {
            List<Melsazo.DLMS.ObjectInstance> pList = new List<Melsazo.DLMS.ObjectInstance>();
            Melsazo.DLMS.ObjectInstance obj = new Melsazo.DLMS.ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            pList.Add(obj);

            //2013-11-22 确认服务
            byte ServiceType;
            // 193 (0xC1) requests the confirmed service and 129 (0x81) the normal one, following
            // the association's ConfirmService flag.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                ServiceType = 193;
            }
            else
            {
                ServiceType = 129;
            }

            string strInXml =ParseXML.BuildGetRequestNormal(ServiceType, obj);
            string strOutXml = "";
            bool ret = this.ClDLMS.ProtocolManager.SendRecvXml(strInXml, ref strOutXml);
            if (ret == false)
            {
                return ret;
            }

            //2013-11-22
            Hashtable XMLDataValue = new Hashtable();
            Hashtable ht = new Hashtable();
            // When ParseXmlToData returns true, GetBlockData builds the final table from the
            // parsed values; otherwise the parsed table is used as is. A null table from either
            // path means failure.
            if (Melsazo.DLMS.ParseXML.ParseXmlToData(ref strOutXml, pList, ref XMLDataValue) == true)
            {
                ht = this.ClDLMS.ProtocolManager.GetBlockData(XMLDataValue, pList, false);
            }
            else
            {
                ht = XMLDataValue;
            }

            if (ht == null)
            {
                return false;
            }

            //字典中包含Data1
            if (ht.ContainsKey("Data1"))
            {
                //值为空
                if (ht["Data1"] == null)
                {
                    return false;
                }
                //访问错误
                string strErr = ht["Data1"].ToString();
                // Matches when Data1's text starts with DataAccessError in any letter case. That
                // text is kept in the static resMessage for the caller.
                if (string.Compare("DataAccessError", 0, strErr, 0, "DataAccessError".Length, true) == 0)
                {
                    ClassDLMS.resMessage = strErr;
                    return false;
                }
                //设置本类属性值
                if (obj.AttrID == 1)
                {
                    this.LogicalName = (string)ht["Data1"];
                }
                else if (obj.AttrID == 2)
                {
                    this.RplInstanceId = (byte)ht["Data1"];
                }
                else if (obj.AttrID == 3)
                {
                    this.DodagVersionNumber = (byte)ht["Data1"];
                }
                else if (obj.AttrID == 4)
                {
                    this.DodagRank = (short)ht["Data1"];
                }
                else if (obj.AttrID == 5)
                {
                    this.Grounded = (bool)ht["Data1"];
                }
                else if (obj.AttrID == 6)
                {
                    this.ModeOfOperation = (byte)ht["Data1"];
                }
                else if (obj.AttrID == 7)
                {
                    this.DodagPrf = (byte)ht["Data1"];
                }
                else if (obj.AttrID == 8)
                {
                    this.DodagDtsn = (byte)ht["Data1"];
                }
                else if (obj.AttrID == 9)
                {
                    this.DodagId = (string)ht["Data1"];
                }
            }
            //无Data1
            else
            {

                // A reply without a Data1 key carried no value. The message goes into the static
                // field shared by all objects.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// SetRequestNormal服务
        /// </summary>
        public override bool SetRequest()
        {

            // Attribute 1 (the logical name), 0 and any id above 9 are not written and give false.
            if (AttributeID == 2)
            {
                // Attributes 2, 3, 7 and 8 go out as unsigned and the rank, 4, as a long, as it is
                // read. Attribute 6 is encoded as an enum, 5 as a boolean and 9 as an octet string.
                return SetIntegerRequest(RplInstanceId, RegisterType.Unsigned);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(DodagVersionNumber, RegisterType.Unsigned);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(DodagRank, RegisterType.Long);
            }
            else if (AttributeID == 5)
            {
                return SetBooleanRequest(Grounded);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(ModeOfOperation,RegisterType.Enum);
            }
            else if (AttributeID == 7)
            {
                return SetIntegerRequest(DodagPrf, RegisterType.Unsigned);
            }
            else if (AttributeID == 8)
            {
                return SetIntegerRequest(DodagDtsn, RegisterType.Unsigned);
            }
            else if (AttributeID == 9)
            {
                return SetOctectStringRequest(DodagId);
            }
            return false;
        }

        /// <summary>
        /// 服务端应用进程应将RPL的Diagnostic属性复位为其初始值。
        /// </summary>
        public bool Reset()
        {
            // Calls method 1 through ActionDataWithInteger0. The properties here are not refreshed
            // afterwards, so a later GetRequest per attribute is needed to see the reset values.
            return this.ActionDataWithInteger0(1);
        }


    }
}
