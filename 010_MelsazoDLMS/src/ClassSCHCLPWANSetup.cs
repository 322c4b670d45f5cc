/*
 * Reads and writes the LPWAN reference, the SCHC compression rules and the SCHC fragmentation
 * parameters of an LPWAN setup object, one attribute per call. GetRequest sends a get request,
 * validates Data1 and stores it by cast into the property for AttributeID. SetRequest passes the
 * current property value to the base-class helper for that attribute. Its only constructor
 * requires the DLMS link and sets classId 126.
 */
using System.Collections.Generic;
using System.Collections;
using Melsazo.DLMS;



namespace Melsazo.DLMS
{
    public class ClassSCHCLPWANSetup : ClassBase
    {
        
        public ClassSCHCLPWANSetup(ClassDLMS cdlms): base(cdlms)
        {
            this.classId = 126;
        }

      
        public string LpwanReference { get; set; }

        /// <summary>
        /// GetRequest replaces this with the list object taken from the reply table; no copy is
        /// made, so later changes to that list show here.
        /// </summary>
        public List<SchcCdRulesElement> SchcCdRules { get; set; }

        public SchcFrParam SchcFrParam { get; set; }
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
            // 193 asks for the confirmed service and 129 for the normal one, per the association
            // setting.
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
            bool ret =this.ClDLMS.ProtocolManager.SendRecvXml(strInXml, ref strOutXml);
            if (ret == false)
            {
                return ret;
            }

            //2013-11-22
            Hashtable XMLDataValue = new Hashtable();
            Hashtable ht = new Hashtable();
            // GetBlockData builds the table only when ParseXmlToData returns true; the null check
            // below covers both paths.
            if (Melsazo.DLMS.ParseXML.ParseXmlToData(ref strOutXml, pList, ref XMLDataValue) == true)
            {
                ht =this.ClDLMS.ProtocolManager.GetBlockData(XMLDataValue, pList, false);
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
                // A case-insensitive DataAccessError prefix fails the call and keeps the text in
                // resMessage.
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
                    this.LpwanReference = (string)ht["Data1"];
                }
                else if (obj.AttrID == 3)
                {
                    // The reply table must hold a List of SchcCdRulesElement for attribute 3 and a
                    // SchcFrParam for attribute 4, or the cast throws. An AttrID above 4 returns
                    // true without setting anything.
                    this.SchcCdRules = (List<SchcCdRulesElement>)ht["Data1"];
                }
                else if (obj.AttrID == 4)
                {
                    this.SchcFrParam = (SchcFrParam)ht["Data1"];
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
        /// SetRequestNormal服务
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {               
                return this.SetOctectStringRequest(LpwanReference);
            }
            else if (AttributeID == 3)
            {               
                 return this.SetSchcCdRulesRequest(SchcCdRules);               
            }
            else if (AttributeID == 4)
            {               
                 return this.SetSchcFrParam(SchcFrParam);               
            } 
            // Attribute 1 and any unknown id return true without a request being sent.
            return true;
        }

    }
}
