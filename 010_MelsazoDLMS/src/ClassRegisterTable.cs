/*
 * Reads a COSEM Register Table object (class id 61) and invokes its reset and capture methods.
 * GetRequest fetches the one attribute named by AttributeID and keeps the result in Buffer,
 * CellsDeine or ScalarUnit. Those three are read-only from outside and change only through that
 * method. Writes go straight to the inherited SetRequest.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace Melsazo.DLMS
{
    public class ClassRegisterTable : ClassData
    {
        /// <summary>
        /// Null until a read of attribute 2 succeeds; with no setter, GetRequest is the only way it
        /// changes.
        /// </summary>
        private List<string> buffer;
        public List<string> Buffer
        {
            get { return buffer; }
        }
        /// <summary>
        /// Filled only by a read of attribute 4.
        /// </summary>
        private ScalerUnit _scalarUnit;
        public ScalerUnit ScalarUnit
        {
            get { return _scalarUnit; }
        }
        /// <summary>
        /// Filled only by a read of attribute 3.
        /// </summary>
        private CellsDefinition _cellsDefine;
        public CellsDefinition CellsDeine
        {
            get { return _cellsDefine; }
        }
        /// <summary>
        /// The only constructor requires a ClassDLMS, through which every request here is sent.
        /// </summary>
        public ClassRegisterTable(ClassDLMS dlms)
            : base(dlms)
        {
            this.classId = 61;
        }


        /// <summary>
        /// Reads one attribute and stores it by id: 1 logical name, 2 buffer, 3 cells definition, 4
        /// scaler and unit. Other ids store nothing and still return true.
        /// </summary>
        public override bool GetRequest()
        {
            // -> OBIS and Attribute settings -------------------
            List<ObjectInstance> olist = new List<ObjectInstance>();
            ObjectInstance od = new ObjectInstance();
            od.CLSID = this.classId;
            od.OBISCode = this.OBISCode;
            od.AttrID = this.AttributeID;
            // -> ----------------------------------------------

            olist.Add(od);

            byte invokeID;
            // 0xC1 and 0x81 differ only in bit 0x40, which is set when ConfirmService is on.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }

            // -> build XML Request Text -----------------
            string rcvXmlText = ParseXML.BuildGetRequestNormal(
                invokeID,
                od);
            // -> -----------------------------------------------

            // -> Send XML Request Text, and get Response
            string response = "";
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(rcvXmlText, ref response))
                return false;

            // -> XML Response Text-to-Data-Hashtable Transport
            Hashtable rData = new Hashtable();
            Hashtable ritem = new Hashtable();
            bool bOk = ParseXML.ParseXmlToData(ref response, olist, ref rData);
            if (bOk)
            {
                // -> If the XML Response Text is a complete Response Block Stream
                // -> read all Response blocks until the Stream is complete (BlockLast = true: 0x31)
                // -> Concatenate all the Response block data to extend of the Geted Data
                ritem = this.ClDLMS.ProtocolManager.GetBlockData(rData, olist, false);
            }
            else
            {
                ritem = rData;
            }
            // A null table returns false and leaves resMessage unchanged.
            if (null == ritem)
                return false;

            // -> retrieve results -------------------------------
            string strValue;
            string ResGetRequestNormalError = "DataAccessError";
            if (ritem.ContainsKey("Data1"))
            {
                if (null == ritem["Data1"])
                    return false;

                strValue = ritem["Data1"].ToString();
                // Case-insensitive prefix match on the first 15 characters, so reply text starting
                // with "DataAccessError" in any letter case fails the read.
                if (string.Compare(
                    ResGetRequestNormalError,
                    0,
                    strValue,
                    0,
                    ResGetRequestNormalError.Length /*count*/,
                    true
                    ) == 0)
                {
                    ClassDLMS.resMessage = strValue;
                    return false;
                }

                // These branches test this.AttributeID, which holds the same value copied into
                // od.AttrID above.
                if (this.AttributeID == 1) //logical name
                {
                    this.LogicalName = (string)ritem["Data1"];
                }
                else if (this.AttributeID == 2)//buffer
                {
                    this.buffer = (List<string>)ritem["Data1"];
                }
                else if (this.AttributeID == 3)//Cells Defnition
                {
                    this._cellsDefine = (CellsDefinition)ritem["Data1"];
                }
                else if (this.AttributeID == 4)//Scalar Unit
                {
                    this._scalarUnit = (ScalerUnit)ritem["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
           
            return true;
        }

        public override bool SetRequest()
        {
            // No attribute of this class is handled here; every write goes through ClassData's
            // SetRequest.
            return base.SetRequest();
        }

     

        /// <summary>
        /// Resets the data in a class.
        /// </summary>
        /// <param name="actionType">A value indicating the type of action.<br/>1 indicates <see cref="Melsazo.DLMS.enumOBISCode.ACTION_REGISTER_RESET"/>.</param>
        /// <returns>True if successful.</returns>
        public bool Reset(int actionType)
        {
            // Only actionType 1 uses MethodNoData. Every other value, including 0 and negatives,
            // falls to ActionDataWithInteger0(1).
            if (actionType == 1)
                return this.MethodNoData(1, 1);
            else
                return this.ActionDataWithInteger0(1);
        }

        /// <summary>
        /// Same choice as Reset but with 2 as the first argument: actionType 1 calls
        /// MethodNoData(2, 1), and any other value calls ActionDataWithInteger0(2).
        /// </summary>
        public bool Capture(int actionType)
        {
            if (actionType == 1)
                return this.MethodNoData(2, 1);
            else
                return this.ActionDataWithInteger0(2);
        }
    }
}
