/*
 * Reads and writes the attributes of a COSEM disconnect-control object and invokes its actions
 * through the ClDLMS context. GetRequest sends a plain get for the current AttributeID and copies
 * the Data1 reply into the field that matches that attribute. SetRequest can write only the
 * control mode, and both remote actions dispatch whatever MethodID the caller has set.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melsazo.DLMS
{
    /// <summary>
    /// The class ClassDisconnectControl contains the micro functions for remote disconnect or reconnect 
    /// the supplyof the customer at contract termination in energy supply
    /// </summary>
    public class ClassDisconnect : ClassBase
    {
        /// <summary>
        /// Last output state read; only a GetRequest for the output-state attribute updates it.
        /// </summary>
        private bool outputState;
        /// <summary>
        /// OutputState, an attribute
        /// The actionType state of the control output. true: output in THE connected state
        /// </summary>
        public bool OutputState
        {
            get { return outputState; }
            set { outputState = value; }
        }
        private ControlMode _conntrolMode;
        public ControlMode ConntrolMode
        {
            get { return _conntrolMode; }
            set { _conntrolMode = value; }
        }
        /// <summary>
        /// Relay state, which stays Disconnected until a read of the relay-state attribute replaces
        /// it.
        /// </summary>
        private ControlState _controlstate;
        public ControlState RelayState
        {
            get { return _controlstate; }
            set { _controlstate = value; }
        }

        /// <summary>
        /// Sets the class id used by GetRequest and starts the relay state as Disconnected.
        /// </summary>
        public ClassDisconnect(ClassDLMS dlms)
            : base(dlms)
        {
            classId = (int)CosemClassId.Disconnect;
            _controlstate = ControlState.Disconnected;
        }

        /// <summary>
        /// Read attribute from server
        /// </summary>
        /// <returns></returns>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectInstance = new List<ObjectInstance>();
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            // AttributeID is sent as is, with no fallback for 0.
            info.AttrID = AttributeID;
            objectInstance.Add(info);
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetRequestNormal(PriorInv, info);
            string strOutRespXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            Hashtable resultDataValue = new Hashtable();
            // The parsed table is used directly, with no GetBlockData step, and the parser's
            // return value is not checked.
            ParseXML.ParseXmlToData(ref strOutRespXml, objectInstance, ref resultDataValue); //analize adeu data 
            string dataString;
            string DataAccessError = "DataAccessError";
            if (resultDataValue.ContainsKey("Data1"))
            {
                // Here a null Data1 is a failure, and no message is set.
                if (resultDataValue["Data1"] == null)
                    return false;
                dataString = resultDataValue["Data1"].ToString();
                if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataString;
                    return false;
                }

                if (info.AttrID == (byte)AttrID.LogicalName)
                {
                    this.LogicalName = (string)resultDataValue["Data1"];
                }
                else if (info.AttrID == (byte)AttrID.OutputState)
                {
                    // Unboxing casts: the parser must return a bool here, and values unboxable to
                    // ControlState and ControlMode below, or the cast throws.
                    this.outputState = (bool)resultDataValue["Data1"];
                }
                else if (info.AttrID == (byte)AttrID.RelayState)
                {
                    this._controlstate = (ControlState)resultDataValue["Data1"];
                }
                else if (info.AttrID == (byte)AttrID.ConntrolMode)
                {
                    this._conntrolMode = (ControlMode)resultDataValue["Data1"];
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
        /// Writes the control mode attribute; other attributes are not supported
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
           
			 // Only the control mode is writable, and it is encoded as its int value.
			 if (this.AttributeID == (int)AttrID.ConntrolMode)
            {
                string strToSend = "", recieveData = "";
                if (this.BuildXmlTextFromObjectType((int)_conntrolMode, ref strToSend, XmlType.SetRequestNormal))
                {
                    if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // An empty reply counts as success; otherwise ParseSetResponse decides.
                return (recieveData.Length > 0) ? ParseXML.ParseSetResponse(recieveData) : true;
            }
			else
            {
                ClassDLMS.resMessage = "Not supported the attribute!";
                return false;
            }
        }

        /// <summary>
        /// remote disconnect execute
        /// </summary>
        /// <param name="actionType"></param>
        /// <returns></returns>
        public bool RemoteDisconnect(int actionType)
        {
            // actionType 1 uses MethodNoData and any other value uses ActionDataWithInteger0; the
            // method id comes from MethodID, so the caller must set it to the disconnect method
            // first.
            if (actionType == 1)
                return MethodNoData((byte)this.MethodID, 1);
            else
                return ActionDataWithInteger0(this.MethodID);
        }
        /// <summary>
        /// Remote reconnect execute
        /// </summary>
        /// <param name="actionType"></param>
        /// <returns></returns>
        public bool RemoteReconnect(int actionType)
        {
            // Same dispatch as RemoteDisconnect: which action runs depends only on MethodID, which
            // must be set to the reconnect method before the call.
            if (actionType == 1)
                return MethodNoData((byte)this.MethodID,1);
            else
                return ActionDataWithInteger0(this.MethodID);
        }
    }
}
