/*
 * Reads and writes a special days table through the ClassDLMS connection. GetRequest fetches the
 * logical name or the full list of SpecialDay entries. SetRequest writes the list for attribute 2.
 * It sends lists shorter than 10 in one set request and larger ones as consecutive 10-entry
 * slices, and succeeds only if every slice is accepted. Insert and Delete send action requests
 * carrying singleSpecialDay or index, which callers set through write-only properties beforehand.
 * The field data type travels with every list and insert encoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace Melsazo.DLMS
{
    public class ClassSpecialDaysTable : ClassBase
    {
        /// <summary>
        /// Passed unchanged to every list and insert builder call below, so changing it affects
        /// SetRequest, SetSpecialDaysInOne and Insert alike. Delete does not use it.
        /// </summary>
        int specialDayFieldDataType = 9;
        public int SpecialDayFieldDataType
        {
            get { return specialDayFieldDataType; }
            set { specialDayFieldDataType = value; }
        }
        /// <summary>
        /// Write-only. Delete sends it as the action argument, so set it before calling Delete.
        /// </summary>
        ushort index;

        public ushort Index
        {
            set { index = value; }
        }

        List<SpecialDay> specialDays;

        public List<SpecialDay> SpecialDays
        {
            get { return specialDays; }
            set { specialDays = value; }
        }

        /// <summary>
        /// Write-only. Insert sends it as the action argument. The constructor fills it with a new
        /// SpecialDay, so it is never null unless a caller assigns null.
        /// </summary>
        SpecialDay singleSpecialDay;

        public SpecialDay SingleSpecialDay
        {
            set { singleSpecialDay = value; }
        }

        /// <summary>
        /// Holds one result per slice from the last chunked write. It is cleared at the start of
        /// each chunked run and never read outside SetSpecialDaysRequest.
        /// </summary>
        List<bool> setSucessList = new List<bool>();

        public ClassSpecialDaysTable(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = (ushort)CosemClassId.SpecialDaysTable;
            this.specialDays = new List<SpecialDay>();
            this.singleSpecialDay = new SpecialDay();
        }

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
                // Unlike the other branches, a null Data1 here also leaves a message naming this
                // method in resMessage.
                if (ValueListB["Data1"] == null)
                { ClassDLMS.resMessage = "ClassSpecialDaysTable.GetRequest():ValueList[Data1] == null"; return false; }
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
                else if (obiSetAc.AttrID == 2)//specialDays
                {
                    // A response that is not a List of SpecialDay is caught here and reported in
                    // resMessage instead of escaping to the caller.
                    try
                    {
                        this.specialDays = (List<SpecialDay>)ValueListB["Data1"];
                    }
                    catch (Exception ex)
                    {
                        string TTM = "ClassSpecialDaysTable.GetRequest():" + "(List<SpecialDay>)ValueList " + ex.Message.ToString();
                        ClassDLMS.resMessage = TTM;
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
        /// Only attribute 2 is writable. Any other id sets resMessage and returns false.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
                return SetSpecialDaysRequest(specialDays);
            else
                ClassDLMS.resMessage = "Service not supported";
            return false;;
        }
        /// <summary>
        /// Sends the whole list in a single set request whatever its size, unlike SetRequest, which
        /// splits long lists.
        /// </summary>
        public bool SetSpecialDaysInOne()
        {
            string strXmlPdu = "";
            string strXmlDataResponse = "";
            if (BuildXmlTextFromObjectType(specialDays, ref strXmlPdu, XmlType.SetRequestNormal, specialDayFieldDataType))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (strXmlDataResponse.Length > 0)
            {
                return ParseXML.ParseSetResponse(strXmlDataResponse);
            }
            return true;
        }

        private bool SetSpecialDaysRequest(List<SpecialDay> data)
        {
            string strXmlPdu = "";
            string strXmlDataResponse = "";
            #region 分段下装
            // Fewer than 10 entries go out in one request. An empty list is also sent this way. A
            // list of exactly 10 takes the loop below and is still sent as one slice.
            if (data.Count < 10)
            {
                if (BuildXmlTextFromObjectType(data, ref strXmlPdu, XmlType.SetRequestNormal, specialDayFieldDataType))
                {
                    if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                if (strXmlDataResponse.Length > 0)
                {
                    return ParseXML.ParseSetResponse(strXmlDataResponse);
                }
                return true;
            }
            // Earlier results must not count toward this run, so the list is emptied first.
            if (this.setSucessList.Count > 0)
            {
                this.setSucessList.Clear();
            }
            // Walks the list in steps of 10. For 23 entries: i=0 takes 0..9, i=10 takes 10..19,
            // and at i=20 the check 20+10>=23 holds, so GetRange(20, 3) takes the last three.
            for (int i = 0; i < data.Count; i = i + 10)
            {
                List<SpecialDay> list = new List<SpecialDay>();
                if (i + 10 >= data.Count)
                {
                    list = data.GetRange(i, data.Count - i);
                }
                else
                {
                    list = data.GetRange(i, 10);
                }
                if (BuildXmlTextFromObjectType(list, ref strXmlPdu, XmlType.SetRequestNormal, specialDayFieldDataType))
                {
                    // A transport failure stops the run at once, and slices already sent are not
                    // rolled back. A rejected slice does not stop the loop; its false is only
                    // recorded.
                    if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                if (strXmlDataResponse != "")
                {
                    this.setSucessList.Add(ParseXML.ParseSetResponse(strXmlDataResponse));
                }
                else
                {
                    this.setSucessList.Add(true);
                }
            }
            // Folds the recorded results with AND, so a single false makes the whole write fail.
            bool isSuccess = true;
            foreach (bool b in setSucessList)
            {
                isSuccess = isSuccess && b;
            }
            return isSuccess;
            #endregion

        }


        /// <summary>
        /// Sends singleSpecialDay as an action request. Unlike the set paths, an empty reply is not
        /// treated as success here; ParseActionResponseNoData decides.
        /// </summary>
        public bool Insert()
        {
            string strXmlPdu = "";
            string strXmlDataResponse = "";
            if (BuildXmlTextFromObjectType(singleSpecialDay, ref strXmlPdu, XmlType.ActionRequestNormal, specialDayFieldDataType))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return ParseXML.ParseActionResponseNoData(strXmlDataResponse);
        }

        /// <summary>
        /// Uses the builder overload for a ushort, with no field data type, and sends the current
        /// index.
        /// </summary>
        public bool Delete()
        {
            string strXmlPdu = "";
            string strXmlDataResponse = "";
            if (BuildXmlTextFromObjectType(index, ref strXmlPdu, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return ParseXML.ParseActionResponseNoData(strXmlDataResponse);
        }
    }
}
