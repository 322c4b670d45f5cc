/*
 * Mirrors seven one-byte settings, attributes 2 to 8, of a meter object whose class id is 82.
 * GetRequest sends a normal get for AttributeID through ClDLMS.ProtocolManager and may pass the
 * parsed table through GetBlockData. It then stores the "Data1" value in the byte field for that
 * attribute, or the logical name for attribute 1. SetRequest sends the byte field for attributes 2
 * to 8 through SetIntegerRequest with RegisterType.Unsigned. OBISCode and AttributeID must be set
 * before either call, and both return false on failure.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassPrimePlcMacSetup : ClassBase
    {
        /// <summary>
        /// These fields hold 0 until a get or a property assignment; SetRequest sends whatever
        /// value they hold.
        /// </summary>
        private byte macMinSwitchSearchTime;
        private byte macMaxPromotionPdu;
        private byte macPromotionPduTxPeriod;
        private byte macBeaconsPerFrame;
        private byte macScpMaxTxAttempts;
        private byte macCtlReTxTimer;
        private byte macMaxCtlReTx;

        //Class Attribute group start
        public byte MacMinSwitchSearchTime
        {
            get { return macMinSwitchSearchTime; }
            set { macMinSwitchSearchTime = value; }
        }
        public byte MacMaxPromotionPdu
        {
            get { return macMaxPromotionPdu; }
            set { macMaxPromotionPdu = value; }
        }
        public byte MacPromotionPduTxPeriod
        {
            get { return macPromotionPduTxPeriod; }
            set { macPromotionPduTxPeriod = value; }
        }
        public byte MacBeaconsPerFrame
        {
            get { return macBeaconsPerFrame; }
            set { macBeaconsPerFrame = value; }
        }
        public byte MacScpMaxTxAttempts
        {
            get { return macScpMaxTxAttempts; }
            set { macScpMaxTxAttempts = value; }
        }
        public byte MacCtlReTxTimer
        {
            get { return macCtlReTxTimer; }
            set { macCtlReTxTimer = value; }
        }
        public byte MacMaxCtlReTx
        {
            get { return macMaxCtlReTx; }
            set { macMaxCtlReTx = value; }
        }

        /// <summary>
        /// Internal constructor without a ClassDLMS; classId is not assigned here.
        /// </summary>
        internal ClassPrimePlcMacSetup()
            : base()
        {
        }

        public ClassPrimePlcMacSetup(ClassDLMS cDlms)
            : base(cDlms)
        {
            // Copied into the CLSID of each get instance this class builds.
            classId = 82;
        }

        /// <summary>
        /// the function sends a Request type 1, normal, get request to the meter.
        /// Then it saves the object to its own attributes.
        /// In case of a Block Get, the code requests more blocks
        /// </summary>
        /// <returns>True / False</returns>
        public override bool GetRequest()
        {
            List<ObjectInstance> returnObjs = new List<ObjectInstance>();

            ObjectInstance instance = new ObjectInstance();
            instance.CLSID = classId;
            instance.OBISCode = OBISCode;
            instance.AttrID = AttributeID;

            returnObjs.Add(instance);
            byte invokeId;
            // 193 is 129 plus 64, chosen when ConfirmService is set.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            string requestMessage = ParseXML.BuildGetRequestNormal(invokeId, instance);
            string responseMessage = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestMessage, ref responseMessage))
            {
                return false;
            }
            Hashtable table = new Hashtable();
            Hashtable newTable = new Hashtable();
            // A true result from ParseXmlToData sends the table through GetBlockData; otherwise
            // the parsed table is used as is, and a null table ends with false.
            if (ParseXML.ParseXmlToData(ref responseMessage, returnObjs, ref table))
            {
                newTable = ClDLMS.ProtocolManager.GetBlockData(table, returnObjs, false);
            }
            else
            {
                newTable = table;
            }
            if (newTable == null)
            {
                return false;
            }
            string responseText;
            string errText = "DataAccessError";
            if (newTable.ContainsKey("Data1"))
            {
                if (newTable["Data1"] == null)
                {
                    return false;
                }
                responseText = newTable["Data1"].ToString();
                // Case-insensitive check that the reply begins with "DataAccessError"; the reply
                // text becomes ClassDLMS.resMessage.
                if (String.Compare(errText, 0, responseText, 0, errText.Length, true) == 0)
                {
                    ClassDLMS.resMessage = responseText;
                    return false;
                }
                // The (byte) casts unbox, so "Data1" must hold exactly a boxed byte; a boxed int
                // or a string throws InvalidCastException even for a value such as 5. AttrID 9 or
                // more stores nothing and returns true.
                if (instance.AttrID == 1)
                {
                    LogicalName = (string)newTable["Data1"];
                }
                else if (instance.AttrID == 2)
                {
                    macMinSwitchSearchTime = (byte)newTable["Data1"];
                }
                else if (instance.AttrID == 3)
                {
                    macMaxPromotionPdu = (byte)newTable["Data1"];
                }
                else if (instance.AttrID == 4)
                {
                    macPromotionPduTxPeriod = (byte)newTable["Data1"];
                }
                else if (instance.AttrID == 5)
                {
                    macBeaconsPerFrame = (byte)newTable["Data1"];
                }
                else if (instance.AttrID == 6)
                {
                    macScpMaxTxAttempts = (byte)newTable["Data1"];
                }
                else if (instance.AttrID == 7)
                {
                    macCtlReTxTimer = (byte)newTable["Data1"];
                }
                else if (instance.AttrID == 8)
                {
                    macMaxCtlReTx = (byte)newTable["Data1"];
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
        /// The function build a Set Request basing on the class' attributes
        /// </summary>
        /// <returns>False/True</returns>
        public override bool SetRequest()
        {
            // Each branch sends the current field value as an unsigned integer.
            if (AttributeID == 2)
            {
                return SetIntegerRequest(macMinSwitchSearchTime, RegisterType.Unsigned);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(macMaxPromotionPdu, RegisterType.Unsigned);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(macPromotionPduTxPeriod, RegisterType.Unsigned);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(macBeaconsPerFrame, RegisterType.Unsigned);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(macScpMaxTxAttempts, RegisterType.Unsigned);
            }
            else if (AttributeID == 7)
            {
                return SetIntegerRequest(macCtlReTxTimer, RegisterType.Unsigned);
            }
            else if (AttributeID == 8)
            {
                return SetIntegerRequest(macMaxCtlReTx, RegisterType.Unsigned);
            }
            // Attribute 1 and any value outside 2 to 8 reach this false with no message and no
            // request.
            return false;
        }
    }
}
