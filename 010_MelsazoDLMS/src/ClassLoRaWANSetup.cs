/*
 * Mirrors a LoRaWAN setup object: properties cache the device class, state, transmit power limit,
 * ADR mode, region, device operation, modem versions, device address, join strategy and multicast
 * parameters. GetRequest loads the attribute chosen by AttributeID into its property. SetRequest
 * writes that property back: scalar values go through the base integer and boolean helpers, and
 * structured ones through dedicated base setters. DisconnectFromNetwork, ChangeClass and
 * ChangeRegion send action requests through base action helpers rather than attribute writes.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassLoRaWANSetup : ClassBase
    {
        public ClassLoRaWANSetup(ClassDLMS cdlms)
            : base(cdlms)
        {
            // Sent as the class id, together with OBISCode, in every request.
            classId = 0x80;

        }

        /// <summary>
        /// Unboxed as a byte on reading and sent with the Enum register type on writing.
        /// </summary>
        public Byte Class { get; set; }


        public Byte State { get; set; }


        /// <summary>
        /// Signed: read as a boxed sbyte and written with the Integer register type.
        /// </summary>
        public sbyte MaxTransmitEIRPSetting { get; set; }
        

        public Boolean ADRMode { get; set; }
        

        public Byte RegionalParameters { get; set; }


        public DeviceOperation DeviceOperation
        {
            get;
            set;
        }

        public Versions ModemVersions { get; set; }


        /// <summary>
        /// Read by unboxing a uint and written as double long unsigned.
        /// </summary>
        public UInt32 DevAddr { get; set; }


        public Byte JoinStrategy { get; set; }
      

        public List<MulticastParameters> MulticastsParameters { get; set; }


        public override bool GetRequest()
        {
            // Construct the 'this' object 
            List<ObjectInstance> GetObjectes = new List<ObjectInstance>();
            ObjectInstance GetObject = new ObjectInstance();
            GetObject.CLSID = classId;
            GetObject.OBISCode = OBISCode;
            GetObject.AttrID = AttributeID;
            GetObjectes.Add(GetObject);

            //Construct the GetRequstNormal command
            Byte InvokeByte;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                InvokeByte = 0xC1;  // Confirmed +  Invoke ID 1
            }
            else
            {
                InvokeByte = 0x81;  // Not Confirmed +  Invoke ID 1
            }
            String xmlTxt = ParseXML.BuildGetRequestNormal(InvokeByte, GetObject);

            String retmessage = "";
            if (!(ClDLMS.ProtocolManager.SendRecvXml(xmlTxt, ref retmessage)))
            {
                return false;
            }

            Hashtable ParsedData = new Hashtable();
            Hashtable htAll = new Hashtable();

            if (ParseXML.ParseXmlToData(ref retmessage, GetObjectes, ref ParsedData))
            {
                htAll = ClDLMS.ProtocolManager.GetBlockData(ParsedData, GetObjectes, false);
            }
            else
                htAll = ParsedData;
            if (htAll == null)
                return false;
            String strKey = "DataAccessError";
            if (htAll.ContainsKey("Data1"))
            {
                if (htAll["Data1"] == null) return false;
                String strRet = htAll["Data1"].ToString();
                // Case-insensitive prefix match on "DataAccessError"; a matching value goes to
                // resMessage, and the read fails.
                if (String.Compare(strKey, 0, strRet, 0, strKey.Length, true) == 0 )
                {
                    ClassDLMS.resMessage = strRet;
                    return false;
                }

                // Unboxing casts need exact types, so attributes 7 and 8 must come back as
                // DeviceOperation and Versions objects and attribute 11 as a List of
                // MulticastParameters. Ids above 0x0B set nothing but return true.
                if (GetObject.AttrID == 0x01)
                {
                    this.LogicalName = (String)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x02)
                {
                    this.Class = (byte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x03)
                {
                    this.State = (byte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x04)
                {
                    this.MaxTransmitEIRPSetting = (sbyte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x05)
                {
                    this.ADRMode = (Boolean)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x06)
                {
                    this.RegionalParameters = (byte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x07)
                {
                    this.DeviceOperation = (DeviceOperation)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x08)
                {
                    this.ModemVersions = (Versions)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x09)
                {
                    this.DevAddr = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0A)
                {
                    this.JoinStrategy = (byte)htAll["Data1"];
                }
                else if ( GetObject.AttrID == 0x0B)
                {
                    this.MulticastsParameters = (List<MulticastParameters>)htAll["Data1"];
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
            // Attribute 1 and ids above 11 have no branch and return false without sending.
            if (AttributeID == 2)
            {
                return SetIntegerRequest(Class, RegisterType.Enum);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(State, RegisterType.Enum);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(MaxTransmitEIRPSetting, RegisterType.Integer);
            }
            else if (AttributeID == 5)
            {
                return SetBooleanRequest(ADRMode);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(RegionalParameters, RegisterType.Unsigned);
            }
            else if(AttributeID == 7)
            {
                // Structured attributes 7, 8 and 11 are sent by dedicated base setters instead of
                // the generic integer path.
                return SetDeviceOperationRequest(this.DeviceOperation);
            }
            else if (AttributeID == 8)
            {
                return SetModemVersionsRequest(ModemVersions);
            }
            else if (AttributeID == 9)
            {
                return SetIntegerRequest(DevAddr, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 10)
            {
                return SetIntegerRequest(JoinStrategy, RegisterType.Enum);
            }
            else if(AttributeID == 11)
            {
                return SetMulticastsParametersRequest(MulticastsParameters);
            }
            return false;
        }

        public bool DisconnectFromNetwork()
        {
            // Passes 1 to ActionDataWithInteger0 and returns only its success flag.
            return ActionDataWithInteger0(1);
        }

        public bool ChangeClass(byte value)
        {
            string res = "";
            // Sends value as an enum argument, with 2 as the third argument to ActionDataWithData.
            // The text placed in res is dropped, so the caller sees only success or failure.
            return ActionDataWithData(value, RegisterType.Enum, 2, ref res);
        }

        public bool ChangeRegion(string pdu)
        {
            // The PDU text is passed on unchanged, so the caller must supply it already in the
            // form Action_SendAndReceivePDU expects.
            return Action_SendAndReceivePDU(pdu);
        }

    }
}
