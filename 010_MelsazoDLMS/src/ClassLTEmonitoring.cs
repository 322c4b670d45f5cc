/*
 * Reads and writes one DLMS object of class id 151 that holds a single LTE quality-of-service
 * value, using XML sent through ClDLMS.ProtocolManager. GetRequest asks for the attribute in
 * AttributeID and stores the parsed "Data1" entry as either LogicalName or the quality-of-service
 * field. SetRequest serialises that field and sends it back.
 */
namespace Melsazo.DLMS
{
    using System.Collections;
    using System.Collections.Generic;

    public class ClassLTEmonitoring : ClassBase
    {
        /// <summary>
        /// Set only by GetRequest for attribute 2 or through the property; SetRequest sends it as
        /// it stands.
        /// </summary>
        private LTE_qos_type lte_quality_of_service;
        public LTE_qos_type Lte_quality_of_service
        {
            get
            {
                return lte_quality_of_service;
            }
            set
            {
                this.lte_quality_of_service = value;
            }
        }

        public ClassLTEmonitoring(ClassDLMS DLMS) : base(DLMS)
        {
            base.classId = 151;
        }

        public ClassLTEmonitoring()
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
            // If parsing fails, the partly filled table is checked directly instead of going
            // through GetBlockData.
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
            if (string.Compare(resstr, 0, response, 0, resstr.Length, true) == 0)
            {
                ClassDLMS.resMessage = response;
                return false;
            }
            // Attribute ids other than 1 and 2 change nothing but still return true.
            if (objectInstance.AttrID == 1)
            {
                this.LogicalName = (string)dataBlock["Data1"];
            }
            else if (objectInstance.AttrID == 2)
            {
                // An unguarded cast: a parsed value that is not an LTE_qos_type throws
                // InvalidCastException to the caller.
                this.lte_quality_of_service =(LTE_qos_type)dataBlock["Data1"];                
            }
            return true;
        }

        public override bool SetRequest()
        {
            string sendXml = "";
            string recvXml = "";
            // Always serialises lte_quality_of_service, whatever AttributeID holds; there is no
            // switch on the attribute.
            if (!base.BuildXmlTextFromObjectType(this.lte_quality_of_service, ref sendXml, XmlType.SetRequestNormal))
            {
                return false;
            }
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            // An empty reply counts as success.
            return ((recvXml.Length <= 0) || ParseXML.ParseSetResponse(recvXml));
        }
    }
}
