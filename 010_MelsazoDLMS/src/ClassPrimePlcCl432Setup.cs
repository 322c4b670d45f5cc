/*
 * Reads and writes the two 16-bit addresses of a PRIME PLC 4-32 convergence layer setup object and
 * can trigger its reset action. The caller sets OBISCode and AttributeID before GetRequest or
 * SetRequest. Reads fill deviceAddress or baseNodeAddress from the meter's "Data1" value. Writes
 * send them as LongUnsigned. All calls go through ClDLMS, and failures are reported as false.
 */
using System;



using System.Windows.Forms;

using System.Collections;

using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Class ID : 80
    /// </summary>
    public class ClassPrimePlcCl432Setup : ClassBase
    {

        private UInt16 deviceAddress;

        private UInt16 baseNodeAddress;

        public UInt16 DeviceAddress { get => deviceAddress; set => deviceAddress = value; }
        public UInt16 BaseNodeAddress { get => baseNodeAddress; set => baseNodeAddress = value; }

        public ClassPrimePlcCl432Setup(ClassDLMS cDlms)
            : base(cDlms)
        {
            classId = (ushort)CosemClassId.Prime_Plc_Cl432_Setup_Class;
        }
        /// <summary>
        /// Does not set classId, so requests made through an instance built this way carry whatever
        /// classId the base holds.
        /// </summary>
        internal ClassPrimePlcCl432Setup()
        {
        }

        /// <summary>
        /// Same read pattern as the other classes: it builds a normal get request, passes block
        /// data through GetBlockData, and rejects missing data or a "DataAccessError" prefix with
        /// false and a message in ClassDLMS.resMessage.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            objectList.Add(objectInstance);

            // Normal get request
            Byte invokeIDPrio;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeIDPrio = 0xC1;
            else
                invokeIDPrio = 0x81;
            String strXml = ParseXML.BuildGetRequestNormal(invokeIDPrio, objectInstance);
            String strResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXml, ref strResponse))
                return false;

            Hashtable hsData = new Hashtable();
            Hashtable hsAllData = new Hashtable();

            if (ParseXML.ParseXmlToData(ref strResponse, objectList, ref hsData))
                hsAllData = ClDLMS.ProtocolManager.GetBlockData(hsData, objectList, false);
            else
                hsAllData = hsData;

            if (hsAllData == null)
                return false;

            String strData;
            string resCode = "DataAccessError";
            // A response without "Data1" is reported as "No Data Response!" rather than as an
            // error code.
            if (hsAllData.ContainsKey("Data1"))
            {
                if (hsAllData["Data1"] == null)
                    return false;

                strData = (String)hsAllData["Data1"].ToString();
                if (String.Compare(resCode, 0, strData, 0, resCode.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;

                }
                if (objectInstance.AttrID == 1)//get logical name
                {
                    LogicalName = (String)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 2)
                {
                    // Unboxing requires the parser to supply a UInt16; any other boxed numeric
                    // type throws instead of returning false.
                    deviceAddress = (UInt16)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 3)
                {
                    baseNodeAddress = (UInt16)hsAllData["Data1"];                }

            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }


        /// <summary>
        /// Sets the request.
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
            // Only attributes 2 and 3 are writable; any other ID returns false without contacting
            // the meter.
            if (AttributeID == 2)
            {
                return SetIntegerRequest(deviceAddress,RegisterType.LongUnsigned);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(baseNodeAddress, RegisterType.LongUnsigned);
            }           
            return false;
        }
        /// <summary>
        /// Runs a method through the base helper ActionDataWithInteger0 with argument 1 and returns
        /// its result directly. Neither address field is changed.
        /// </summary>
        public bool Reset()
        {
            return ActionDataWithInteger0(1);
        }
    }
}
