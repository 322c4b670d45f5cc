/*
 * Reads and writes the attributes of a COSEM object with class id 96. These are a description
 * string, a signed interface count and three tables: interface entries, neighbours and
 * transmission elements. GetRequest sends one get request for AttributeID and casts Data1 into the
 * matching property. SetRequest maps attributes 2 to 6 to an encoder each. Reset sends an action
 * through a ClassBase helper. Meter errors go to ClassDLMS.resMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassWiSUNDiagnostic : ClassBase
    {
        #region 属性

        public string Sysdescr { get; set; }

        /// <summary>
        /// Signed, so it must arrive as a boxed sbyte and is written as an Integer register.
        /// </summary>
        public sbyte Ifnumber { get; set; }

        public List<Ifentry> Iftable { get; set; }

        public List<Neighbour> NeighbourTableInformation { get; set; }

        public List<TransmissionElement> TransmissionInformation { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Assigns no class id and no ClassDLMS, yet GetRequest, SetRequest and Reset all read
        /// ClDLMS.
        /// </summary>
        public ClassWiSUNDiagnostic()
        { }
        public ClassWiSUNDiagnostic(ClassDLMS cdlms)
            : base(cdlms)
        {
            classId = 96;
        }
        #endregion

        #region GET & SET

        public override bool GetRequest()
        {
           
           List<ObjectInstance> objInst = new List<ObjectInstance>();
            ObjectInstance obiSetAc = new ObjectInstance();
            obiSetAc.CLSID = classId;
            obiSetAc.OBISCode = OBISCode;
            obiSetAc.AttrID = AttributeID;
            objInst.Add(obiSetAc);
            byte Invoke_ID_and_Priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                Invoke_ID_and_Priority = 0xC1;
            }
            else
            {
                Invoke_ID_and_Priority = 0x81;
            }
            string strXmlPdu = ParseXML.BuildGetRequestNormal(Invoke_ID_and_Priority, obiSetAc);
            string strXmlDataResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
            {
                return false;
            }
            Hashtable ValueList = new Hashtable();
            Hashtable ValueListB = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strXmlDataResponse, objInst, ref ValueList))
            {
                ValueListB = ClDLMS.ProtocolManager.GetBlockData(ValueList, objInst, false);
            }
            else
            {
                ValueListB = ValueList;
            }

            if (ValueListB == null) { return false; }
            string dataAccessStr;
            string dataAccessCode = "DataAccessError";
            if (ValueListB.ContainsKey("Data1"))
            {
                if (ValueListB["Data1"] == null)
                { return false; }
                dataAccessStr = ValueListB["Data1"].ToString();
                if (String.Compare(dataAccessCode, 0, dataAccessStr, 0, dataAccessCode.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataAccessStr;
                    return false;
                }
                if (obiSetAc.AttrID == 1)//LogicalName
                {
                    this.LogicalName = (String)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 2)//Sysdescr
                {
                    this.Sysdescr = (string)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 3)//Ifnumber
                {
                    // Unboxing requires a boxed sbyte. A byte or an int in Data1 throws
                    // InvalidCastException, which is not caught.
                    this.Ifnumber = (sbyte)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 4)//Iftable
                {
                    // The three table properties take the list objects from the parsed response
                    // directly, replacing earlier references.
                    this.Iftable = (List<Ifentry>)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 5)//NeighbourTableInformation
                {
                    this.NeighbourTableInformation = (List<Neighbour>)ValueListB["Data1"];

                }
                else if (obiSetAc.AttrID == 6)//TransmissionInformation
                {
                    this.TransmissionInformation = (List<TransmissionElement>)ValueListB["Data1"];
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
        /// Each attribute from 2 to 6 returns from its own branch. Attribute 1 and any other id
        /// return false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetOctectStringRequest(Sysdescr);
            }
            if (AttributeID == 3)
            {
                return SetIntegerRequest(Ifnumber, RegisterType.Integer);
            }
            if (AttributeID == 4)
            {
                return SetIftableRequest(Iftable);
            }
            if (AttributeID == 5)
            {
                return SetNeighbourTableInformationRequest(NeighbourTableInformation);
            }
            if (AttributeID == 6)
            {
                return SetTransmissionInformationRequest(TransmissionInformation);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Passes 0x01 to ActionDataWithInteger0 and returns that call's result unchanged.
        /// </summary>
        public bool Reset()
        {
           return this.ActionDataWithInteger0(0x01);
        }
    }
}
