/*
 * Reads and writes a COSEM register, whose value is attribute 2 and whose scaler and unit are
 * attribute 3, and invokes its reset. GetRequest uses AttributeID to choose the read: 0 asks for
 * attributes 2 and 3 together in one list request, and any other value reads that single
 * attribute. Decoded replies land in Value, ScalerUnit or LogicalName. SetRequest later writes
 * Value or ScalerUnit back for the current AttributeID. Errors return false, usually with a reason
 * in the static ClassDLMS.resMessage.
 */
namespace Melsazo.DLMS
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A class for the register.
    /// </summary>
    public class ClassRegister : ClassData
    {
        /// <summary>
        /// Gets or sets the scaler and unit.
        /// </summary>
        public ScalerUnit ScalerUnit
        {
            get { return this.scalerUnit; }
            set { this.scalerUnit = value; }
        }

        /// <summary>
        /// Filled by a read of attribute 3 or by the combined read; SetRequest for attribute 3
        /// sends it unchanged.
        /// </summary>
        private ScalerUnit scalerUnit;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="DLMS">A class containing DLMS objects.</param>
        public ClassRegister(ClassDLMS DLMS)
            : base(DLMS)
        {
            // This class id becomes the CLSID of every request built here.
            this.classId = (ushort)CosemClassId.Register;
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ClassRegister()
        {
        }

        /// <summary>
        /// Reads the single attribute AttributeID and stores it. Attribute 2 goes into Value as
        /// received, with no scaler applied, unlike GetRequestList. Ids other than 1 to 3 store
        /// nothing and still return true.
        /// </summary>
        private bool GetRequestNormal()
        {
            List<ObjectInstance> olist = new List<ObjectInstance>();

            ObjectInstance od = new ObjectInstance();
            od.CLSID = this.classId;
            od.OBISCode = this.OBISCode;
            od.AttrID = this.AttributeID;
            olist.Add(od);

            byte invokeID;

            // Uses the same invoke byte choice as the other requests: 0xC1 when ConfirmService is
            // set, 0x81 otherwise, differing only in bit 0x40.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }
            

            string rcvXmlText = ParseXML.BuildGetRequestNormal(
                invokeID,
                od);

            string response = "";

            if (!this.ClDLMS.ProtocolManager.SendRecvXml(rcvXmlText, ref response))
                return false;

            System.Collections.Hashtable rData = new System.Collections.Hashtable();
            System.Collections.Hashtable ritem = new System.Collections.Hashtable();
            // When ParseXmlToData returns true, GetBlockData's table is used; otherwise rData is
            // inspected as the parser left it.
            if (ParseXML.ParseXmlToData(ref response, olist, ref rData))
                ritem = this.ClDLMS.ProtocolManager.GetBlockData(rData, olist, false);
            else
                ritem = rData;

            string strValue;
            string ResGetRequestNormalError = "DataAccessError";
            if (ritem.ContainsKey("Data1"))
            {
                if (ritem["Data1"] == null)
                    return false;
                strValue = ritem["Data1"].ToString();
                // Case-insensitive prefix test, so any reply text starting with "DataAccessError",
                // in any letter case, is treated as an access error and saved in resMessage.
                if (string.Compare(ResGetRequestNormalError, 0, strValue, 0, ResGetRequestNormalError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strValue;
                    return false;
                }
                if (od.AttrID == 1)
                    this.LogicalName = (string)ritem["Data1"];
                else if (od.AttrID == 2)
                    this.Value = ritem["Data1"];
                else if (od.AttrID == 3)
                    this.scalerUnit = (ScalerUnit)ritem["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks for attributes 2 and 3 in one request. The code then reads attribute 2 from Data1
        /// and attribute 3 from Data2, following the order in which they were added to olist.
        /// </summary>
        private bool GetRequestList()
        {
            List<ObjectInstance> olist = new List<ObjectInstance>();

            ObjectInstance od = new ObjectInstance();
            od.CLSID = this.classId;
            od.OBISCode = this.OBISCode;
            od.AttrID = 2;
            olist.Add(od);

            od = new ObjectInstance();
            od.CLSID = this.classId;
            od.OBISCode = this.OBISCode;
            od.AttrID = 3;
            olist.Add(od);

            byte invokeID;

            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }

            string rcvXmlText = ParseXML.BuildGetRequestList(
                invokeID,
                olist);

            string response = "";

            if (!this.ClDLMS.ProtocolManager.SendRecvXml(rcvXmlText, ref response))
                return false;

            System.Collections.Hashtable rData = new System.Collections.Hashtable();
            System.Collections.Hashtable ritem = new System.Collections.Hashtable();
            if (ParseXML.ParseXmlToData(ref response, olist, ref rData))
                ritem = this.ClDLMS.ProtocolManager.GetBlockData(rData, olist, false);
            else
                ritem = rData;

            string strValue;
            string ResGetRequestNormalError = "DataAccessError";
            if (ritem.ContainsKey("Data1"))
            {
                // As in the single read, a null entry for Data1 returns false.
                if (ritem["Data1"] == null)
                    return false;
                strValue = ritem["Data1"].ToString();
                if (string.Compare(ResGetRequestNormalError, 0, strValue, 0, ResGetRequestNormalError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strValue;
                    return false;
                }
                this.Value = ritem["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No data response!";
                return false;
            }

            // When Data2 is missing, Value has already been overwritten from Data1. The object is
            // left half updated while false is returned.
            if (ritem.ContainsKey("Data2"))
            {
                this.scalerUnit = (ScalerUnit)ritem["Data2"];
            }
            else
            {
                ClassDLMS.resMessage = "Scaler_Unit Error!";
                return false;
            }

            // Value is replaced by what CalculateValueWithScaler returns for the raw value and the
            // scaler just read. After this path Value no longer holds the raw register content,
            // whereas after a single read of attribute 2 it does.
            object valueWithScaler
                = UsefulFunction.CalculateValueWithScaler(this.Value, this.scalerUnit.Scaler);
            this.Value = valueWithScaler;

            return true;
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <returns>True if successful.</returns>
        public virtual bool GetRequest()
        {
            // Zero selects the combined read of value and scaler; 1, 2, 3 and any other id use the
            // single read.
            if (this.AttributeID == 0)   //Get Request List
                return this.GetRequestList();
            else    //Get Request Normal
                return this.GetRequestNormal();
        }

        /// <summary>
        /// Sets the attribute value.
        /// </summary>
        /// <returns>True if successful.</returns>
        public virtual bool SetRequest()
        {
            // Only attributes 2 and 3 can be written. Any other id, the logical name included,
            // returns false with "Service not supported" in resMessage.
            if (this.AttributeID == 2)
                return this.SetValueRequest();
            else if (this.AttributeID == 3)
                return this.SetScalerUnitRequest(this.scalerUnit);
            else
            {
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }

        /// <summary>
        /// Resets the register.
        /// </summary>
        /// <param name="actionType">A value indicating the type of action.<br/>1 indicates <see cref="Melsazo.DLMS.enumOBISCode.ACTION_REGISTER_RESET"/>.</param>
        /// <returns>True if successful.</returns>
        public bool Reset(int actionType)
        {
            // Only actionType 1 goes through MethodNoData. Every other value, 0 and negatives
            // included, falls to ActionDataWithInteger0(1).
            if (actionType == 1)
                return this.MethodNoData(1, 1);
            else
                return this.ActionDataWithInteger0(1);
        }
    } // ClassRegister class
} // namespace
