/*
 * Reads, writes and acts on a credit object over a DLMS association. GetRequest fetches the
 * attribute named by AttributeID and unboxes the parsed reply into one of ten fields. SetRequest
 * encodes the matching field with a wire type fixed per attribute. UpdateAmount, SetAmountToValue
 * and SetAmountToValueNotReturn each send an action carrying a signed 32-bit amount as eight hex
 * digits; they differ in method number and in how the reply is read. Every action method leaves
 * its method number in MethodID after the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassCredit : ClassBase
    {
        #region Properties
        /// <summary>
        /// Attributes 2 to 11 map in declaration order to currentCreditAmount through period;
        /// attribute 1 goes to the inherited LogicalName.
        /// </summary>
        int currentCreditAmount;

        public int CurrentCreditAmount
        {
            get { return currentCreditAmount; }
            set { currentCreditAmount = value; }
        }

        byte creditType;

        public byte CreditType
        {
            get { return creditType; }
            set { creditType = value; }
        }

        byte priority;

        public byte Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        int warningThreshold;

        public int WarningThreshold
        {
            get { return warningThreshold; }
            set { warningThreshold = value; }
        }

        int limit;

        public int Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        /// <summary>
        /// Held as text and written as a BitString by SetRequest.
        /// </summary>
        string creditConfiguration;

        public string CreditConfiguration
        {
            get { return creditConfiguration; }
            set { creditConfiguration = value; }
        }

        byte creditStatus;

        public byte CreditStatus
        {
            get { return creditStatus; }
            set { creditStatus = value; }
        }

        int presetCreditAmount;

        public int PresetCreditAmount
        {
            get { return presetCreditAmount; }
            set { presetCreditAmount = value; }
        }

        int creditAvailableThreshold;

        public int CreditAvailableThreshold
        {
            get { return creditAvailableThreshold; }
            set { creditAvailableThreshold = value; }
        }

        /// <summary>
        /// Attribute 11, written through SetDateTimeRequest.
        /// </summary>
        CustomDateTime period;

        public CustomDateTime Period
        {
            get { return period; }
            set { period = value; }
        }
        #endregion
        #region Constructors

        public ClassCredit(ClassDLMS cdlms)
            : base(cdlms)
        {
            // classId comes from CosemClassId.Credit and is copied into every request this
            // instance builds.
            classId = (ushort)CosemClassId.Credit;
        }

        public ClassCredit()
            : base()
        {
        }

        #endregion

        #region Method
        public override bool GetRequest()
        {
            List<ObjectInstance> objList = new List<ObjectInstance>();
            ObjectInstance objInst = new ObjectInstance();

            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.AttrID = this.AttributeID;

            objList.Add(objInst);

            // Bit 0x40 is set (0xC1) when ConfirmService is on and clear (0x81) otherwise.
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeId = 0xC1;
            else
                invokeId = 0x81;

            string xmlSend = ParseXML.BuildGetRequestNormal(invokeId, objInst);
            string xmlRecv = "";

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlSend, ref xmlRecv))
                return false;

            Hashtable responseList = new Hashtable();
            Hashtable blocList = new Hashtable();

            // On a successful parse the table goes through GetBlockData, which may return null. On
            // a failed parse, what ParseXmlToData left in responseList is checked directly.
            if (ParseXML.ParseXmlToData(ref xmlRecv, objList, ref responseList))
                blocList = ClDLMS.ProtocolManager.GetBlockData(responseList, objList, false);
            else
                blocList = responseList;


            #region Parse Data
            if (blocList == null)
                return false;

            string strResult;
            string strRowResult = "DataAccessError";

            if (blocList.ContainsKey("Data1"))
            {
                if (blocList["Data1"] == null)
                    return false;

                strResult = blocList["Data1"].ToString();

                // This is a case-insensitive prefix test on "DataAccessError". A match copies the
                // text into the static resMessage, shared by all instances, and returns false.
                if ((string.Compare(strRowResult, 0, strResult, 0, strRowResult.Length, true) == 0))
                {

                    ClassDLMS.resMessage = strResult;
                    return false;
                }

                // Unboxing needs the exact boxed type: (int) fails on a boxed long or short, and
                // (byte) fails on a boxed int, throwing InvalidCastException. An AttrID outside 1
                // to 11 assigns nothing but still returns true.
                if (objInst.AttrID == 1)
                    this.LogicalName = ((string)blocList["Data1"]);
                else if (objInst.AttrID == 2)
                    this.currentCreditAmount = (int)blocList["Data1"];
                else if (objInst.AttrID == 3)
                    this.creditType = (byte)blocList["Data1"];
                else if (objInst.AttrID == 4)
                    this.priority = (byte)blocList["Data1"];
                else if (objInst.AttrID == 5)
                    this.warningThreshold = (int)blocList["Data1"];
                else if (objInst.AttrID == 6)
                    this.limit = (int)blocList["Data1"];
                else if (objInst.AttrID == 7)
                    this.creditConfiguration = (string)blocList["Data1"];
                else if (objInst.AttrID == 8)
                    this.creditStatus = (byte)blocList["Data1"];
                else if (objInst.AttrID == 9)
                    this.presetCreditAmount = (int)blocList["Data1"];
                else if (objInst.AttrID == 10)
                    this.creditAvailableThreshold = (int)blocList["Data1"];
                else if (objInst.AttrID == 11)
                {
                    string temp = (string)blocList["Data1"];
                    this.period = CustomDateTime.Parse(temp);
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            #endregion

            return true;

        }

        /// <summary>
        /// Each attribute has a fixed wire type. Amounts and thresholds are DoubleLong, credit type
        /// and status are Enum, priority is Unsigned, and the configuration is a BitString. The
        /// period goes to SetDateTimeRequest with 0x09. Attribute 1 and anything above 11 return
        /// false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(this.currentCreditAmount,RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetIntegerRequest(this.creditType, RegisterType.Enum);
            }
            else if (this.AttributeID == 4)
            {
                return this.SetIntegerRequest(this.priority, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 5)
            {
                return this.SetIntegerRequest(this.warningThreshold, RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 6)
            {
                return this.SetIntegerRequest(this.limit, RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 7)
            {
                return this.SetSimpleValueRequest(this.creditConfiguration, RegisterType.BitString);
            }
            else if (this.AttributeID == 8)
            {
                return this.SetIntegerRequest(this.creditStatus, RegisterType.Enum);
            }
            else if (this.AttributeID == 9)
            {
                return this.SetIntegerRequest(this.presetCreditAmount, RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 10)
            {
                return this.SetIntegerRequest(this.creditAvailableThreshold, RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 11)
            {
                return this.SetDateTimeRequest(this.period, 0x09);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends method 1 with the amount as a DoubleLong. data.ToString("X8") gives the 32-bit
        /// two's-complement pattern: 500 becomes "000001F4" and -1 becomes "FFFFFFFF". An empty
        /// reply counts as success; otherwise ParseActionResponseNoData decides.
        /// </summary>
        public bool UpdateAmount(int data)
        {
            // MethodID is assigned on the instance before the build and is not restored, so it
            // stays 1 until another call changes it.
            this.MethodID = 0x01;

            string outXmlText = "";
            string xmlRecv = "";
            if (this.BuildXmlTextFromObjectType(data.ToString("X8"), ref outXmlText, XmlType.ActionRequestNormal, RegisterType.DoubleLong))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(outXmlText, ref xmlRecv))
                    return false;
            }
            else
            {
                return false;
            }

            if (xmlRecv.Length <= 0)
                return true;

            return ParseXML.ParseActionResponseNoData(xmlRecv);
        }

        /// <summary>
        /// Sends method 2 with the new amount and reads the returned value into previously. Unlike
        /// UpdateAmount, an empty reply counts as failure here. Malformed XML, a null table, a
        /// missing Data1 and a Data1 that is not a boxed int also fail. previously stays 0 on every
        /// failure path.
        /// </summary>
        public bool SetAmountToValue(int data, out int previously)
        {
            previously = 0;
            this.MethodID = 0x02;

            string outXmlText = "";
            string xmlRecv = "";
            if (this.BuildXmlTextFromObjectType(data.ToString("X8"), ref outXmlText, XmlType.ActionRequestNormal,RegisterType.DoubleLong))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(outXmlText, ref xmlRecv))
                    return false;
            }
            else
            {
                return false;
            }

            // This one-element list describes the object to ParseActionNormalResponse when it
            // reads the reply.
            List<ObjectInstance> objList = new List<ObjectInstance>();
            ObjectInstance objInst = new ObjectInstance();

            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.MethodID = 5;

            objList.Add(objInst);
                        

            if (string.IsNullOrEmpty(xmlRecv))
                return false;

            XmlDocument oXmlDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text; here that exception is caught and
            // turned into a false return.
            try
            {
                oXmlDoc.LoadXml(xmlRecv);
            }
            catch (XmlException)
            {
                return false;
            }

            Hashtable blocList = ParseXML.ParseActionNormalResponse(oXmlDoc, objList);
            if (blocList == null)
                return false;

            if (blocList.ContainsKey("Data1"))
            {
                object outObj = blocList["Data1"];
                if (outObj == null)
                    return false;

                // The is-int test replaces a cast, so a reply boxed as any other type, even
                // another numeric type, gives false instead of throwing.
                if (outObj is int)
                {
                    previously = (int)outObj;
                    return true;
                }
                else
                    return false;
                
            }
           
            return false;

           
        }

        /// <summary>
        /// Sends the same request as SetAmountToValue, but no value is read back; the reply is only
        /// checked by ParseActionResponseNoData. Unlike UpdateAmount, an empty reply is not treated
        /// as success here and goes to the parser.
        /// </summary>
        public bool SetAmountToValueNotReturn(int data)
        {
            this.MethodID = 0x02;

            string outXmlText = "";
            string xmlRecv = "";
            if (this.BuildXmlTextFromObjectType(data.ToString("X8"), ref outXmlText, XmlType.ActionRequestNormal, RegisterType.DoubleLong))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(outXmlText, ref xmlRecv))
                    return false;
            }
            else
            {
                return false;
            }
  
            return ParseXML.ParseActionResponseNoData(xmlRecv);        
        }


        /// <summary>
        /// Passes method number 3 to ActionDataWithInteger0 and returns its result.
        /// </summary>
        public bool InvokeCredit()
        {
            return ActionDataWithInteger0(0x03);
        }

        #endregion
    }
}
