/*
 * Reads and writes the list of scripts held by a script table object, and asks it to run a script,
 * all through XML exchanged with ClDLMS.ProtocolManager. GetRequest fetches the attribute in
 * AttributeID and stores either LogicalName or the script list. SetRequest sends the script list
 * back. The two ExcuteCommand overloads issue an action request: one through MethodNoData, the
 * other by building the action text itself.
 */
namespace Melsazo.DLMS
{
    using System.Collections;
    using System.Collections.Generic;

    public class ClassScriptTable : ClassBase
    {
        // Fields
        private List<ScriptDescription> scripts = new List<ScriptDescription>();

        // Properties        
        public List<ScriptDescription> Scripts
        {
            get
            {
                return this.scripts;
            }
            set
            {
                this.scripts = value;
            }
        }

        public ClassScriptTable(ClassDLMS DLMS) : base(DLMS)
        {
            base.classId = (ushort)CosemClassId.ScriptTable;
        }

        public ClassScriptTable()
        {
        }

        public override bool GetRequest()
        {
            List<ObjectInstance> objectList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.AttrID = this.AttributeID;
            objectList.Add(objectInstance);
            // Gives 193 when ConfirmService is on and 129 otherwise.
            byte Priority = this.ClDLMS.CommunicationParam.AARQParam.ConfirmService ? (byte)(129 | 0x40) : (byte)129;
            string sendXml = ParseXML.BuildGetRequestNormal(Priority, objectInstance);
            string recvXml = "";
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            Hashtable data = new Hashtable();
            Hashtable dataBlock = new Hashtable();
            if (ParseXML.ParseXmlToData(ref recvXml, objectList, ref data))
            {
                dataBlock = this.ClDLMS.ProtocolManager.GetBlockData(data, objectList, false);
            }
            else
            {
                dataBlock = data;
            }
            if (dataBlock == null)
            {
                return false;
            }
            if (!dataBlock.ContainsKey("Data1"))
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            if (dataBlock["Data1"] == null)
            {
                return false;
            }
            string response = dataBlock["Data1"].ToString();
            string resstr = @"DataAccessError";
            // A case-insensitive match on the first 15 characters reports a device error through
            // resMessage.
            if (string.Compare(resstr, 0, response, 0, resstr.Length, true) == 0)
            {
                ClassDLMS.resMessage = response;
                return false;
            }
            if (objectInstance.AttrID == 1)
            {
                this.LogicalName = (string)dataBlock["Data1"];
            }
            else if (objectInstance.AttrID == 2)
            {
                // An unguarded cast: a value of another type throws InvalidCastException. Ids
                // other than 1 and 2 leave the fields as they are but still return true.
                this.scripts = (List<ScriptDescription>)dataBlock["Data1"];
            }
            return true;
        }
        public override bool SetRequest()
        {
            string sendXml = "";
            string recvXml = "";
            // Always sends the script list, whatever AttributeID holds.
            if (!base.BuildXmlTextFromObjectType(this.scripts, ref sendXml, XmlType.SetRequestNormal))
            {
                return false;
            }
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            return ((recvXml.Length <= 0) || ParseXML.ParseSetResponse(recvXml));
        }

        /// <summary>
        /// execute 
        /// </summary>
        /// <param name="actionType">actionType =1 </param>
        public bool ExcuteCommand(int actionType)
        {
            // Delegates to MethodNoData with method 1, passing actionType through as its argument.
            return this.MethodNoData(1, actionType);
        }
        public bool ExcuteCommand(ushort data)
        {
            string sendXml = "";
            // The value is encoded as RegisterType.LongUnsigned. Unlike SetRequest, an empty reply
            // is not accepted as success here; ParseActionResponseNoData alone decides.
            if (base.BuildXmlTextFromObjectType(data, ref sendXml, XmlType.ActionRequestNormal, RegisterType.LongUnsigned))
            {
                string recvXml = "";
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
                {
                    return false;
                }
                return ParseXML.ParseActionResponseNoData(recvXml);
            }
            // Reached only when the action text could not be built, so nothing was sent.
            return false;
        }
    }
}
