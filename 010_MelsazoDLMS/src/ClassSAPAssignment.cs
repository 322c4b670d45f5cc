/*
 * Reads the SAP assignment list of a DLMS object into SAPAssignmentList, or its logical name, with
 * one get request per call. GetRequest sends the request and gathers the reply table. It checks
 * Data1 for absence, null or an access error, then copies the returned array of AssList entries
 * into the list. Writing is not supported.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Melsazo.DLMS;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    public class ClassSAPAssignment : ClassBase
    {


        /// <summary>
        /// Created on the first read of attribute 2, then cleared and refilled in place, so a
        /// caller holding the list sees later reads.
        /// </summary>
        private List<AssList> _SAPAssignmentList;
        public List<AssList> SAPAssignmentList
        {
            get
            {
                return _SAPAssignmentList;
            }
            set
            {
                _SAPAssignmentList = value;
            }
        }

        public ClassSAPAssignment(ClassDLMS DLMS)
            : base(DLMS)
        {
            this.classId = 17;
        }

        public ClassSAPAssignment()
        {
        }

        /// <summary>
        /// GetRequestNormal服务
        /// </summary>
        public override bool GetRequest()
        {
            // An AttributeID of 0 becomes 2, and the change stays on the object after the call.
            if (this.AttributeID == 0)
            {
                this.AttributeID = 2;//指定读取LIST属性
            }

            List<Melsazo.DLMS.ObjectInstance> pList = new List<Melsazo.DLMS.ObjectInstance>();
            Melsazo.DLMS.ObjectInstance obj = new Melsazo.DLMS.ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            pList.Add(obj);

            //2013-11-22 确认服务
            byte ServiceType;
            // 193 is the confirmed service type and 129 the normal one, chosen from the
            // association setting.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                ServiceType = 193;
            }
            else
            {
                ServiceType = 129;
            }

            string strInXml = ParseXML.BuildGetRequestNormal(ServiceType, obj);
            string strOutXml = "";
            bool ret =this.ClDLMS.ProtocolManager.SendRecvXml(strInXml, ref strOutXml);
            if (ret == false)
            {
                return ret;
            }

            //2013-11-22
            Hashtable XMLDataValue = new Hashtable();
            Hashtable ht = new Hashtable();
            // Here the null check covers only the GetBlockData path; the table from ParseXmlToData
            // is used directly otherwise.
            if (Melsazo.DLMS.ParseXML.ParseXmlToData(ref strOutXml, pList, ref XMLDataValue) == true)
            {
                ht =this.ClDLMS.ProtocolManager.GetBlockData(XMLDataValue, pList, false);
                if (ht == null)
                {
                    return false;
                }
            }
            else
            {
                ht = XMLDataValue;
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
                // A prefix match on DataAccessError, ignoring case, stores the text in resMessage
                // and fails the call.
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
                    //SapAssignmentList
                    if (_SAPAssignmentList == null)
                    {
                        _SAPAssignmentList = new List<AssList>();
                    }
                    // Clearing happens before the cast below, so a reply of the wrong type leaves
                    // the list empty rather than holding the previous entries.
                    _SAPAssignmentList.Clear();

                    // The value must be an AssList array; for example, an array of three entries
                    // leaves exactly three items in the list, in reply order.
                    AssList[] lists = (AssList[])ht["Data1"];
                    foreach (AssList list in lists)
                    {
                        _SAPAssignmentList.Add(list);
                    }
                }
            }
            //无Data1
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 不支持SetRequest服务
        /// </summary>
        public override bool SetRequest()
        {
            // Always throws rather than returning false, so callers cannot treat this like the
            // other SetRequest overrides.
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
