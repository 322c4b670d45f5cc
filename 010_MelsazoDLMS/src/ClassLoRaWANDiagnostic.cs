/*
 * Mirrors a LoRaWAN diagnostic object: an error code byte, eight frame and MAC command counters,
 * and five signed link readings, each cached in a property. GetRequest reads the attribute chosen
 * by AttributeID by unboxing the parsed value straight to the property type, so the parser must
 * hand back exactly a byte, uint or sbyte. SetRequest turns the chosen property into fixed-width
 * hex text and passes it to SetSimpleValueRequest with the matching register type. Reset triggers
 * a device action through ActionDataWithInteger0.
 */
using System;
using System.Collections.Generic;
using System.Collections;


namespace Melsazo.DLMS
{
    public class ClassLoRaWANDiagnostic : ClassBase
    {
        public ClassLoRaWANDiagnostic(ClassDLMS cdlms)
            : base(cdlms)
        {
            // Sent as the class id, together with OBISCode, in every request this instance builds.
            classId = 0x81;

        }

        public byte InternalErrorCode { get; set; }


        public uint OutFramesUCounter { get; set; }
       

        public uint OutFramesCCounter { get; set; }


        public uint InFramesUCounter { get; set; }


        public uint InFramesCCounter { get; set; }


        public uint InMacCommandCounter { get; set; }
     

        public uint InMacAnsErrorCounter { get; set; }
       

        public uint InMacIgnoredCounter { get; set; }
        

        /// <summary>
        /// Signed readings; on writing they go out as two hex digits in two's complement, as shown
        /// in SetRequest.
        /// </summary>
        public sbyte InPer { get; set; }
      

        public sbyte InMeanRssiRx1 { get; set; }
       

        public sbyte InMeanSnrRx1 { get; set; }
      

        public sbyte InMeanRssiRx2 { get; set; }


        public sbyte InMeanSnrRx2{ get; set; }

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
                // Case-insensitive prefix match on "DataAccessError"; a matching value is stored
                // in resMessage, and the read fails.
                if (String.Compare(strKey, 0, strRet, 0, strKey.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strRet;
                    return false;
                }

                // Each cast is an unboxing conversion, so a counter boxed as int instead of uint,
                // for example, throws InvalidCastException. Ids above 0x0E set nothing and still
                // return true.
                if (GetObject.AttrID == 0x01)
                {
                    this.LogicalName = (String)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x02)
                {
                    this.InternalErrorCode = (byte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x03)
                {
                    this.OutFramesUCounter = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x04)
                {
                    this.OutFramesCCounter = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x05)
                {
                    this.InFramesUCounter = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x06)
                {
                    this.InFramesCCounter = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x07)
                {
                    InMacCommandCounter = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x08)
                {
                    InMacAnsErrorCounter = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x09)
                {
                    InMacIgnoredCounter = (uint)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0A)
                {
                    InPer = (sbyte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0B)
                {
                    InMeanRssiRx1 = (sbyte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0C)
                {
                    InMeanSnrRx1 = (sbyte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0D)
                {
                    InMeanRssiRx2 = (sbyte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0E)
                {
                    InMeanSnrRx2 = (sbyte)htAll["Data1"];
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
            // The hex width follows the value size: byte and sbyte values get 2 digits, uint
            // counters get 8. For example, OutFramesUCounter 300 becomes "0000012C".
            if (AttributeID == 0x02)
            {
                return SetSimpleValueRequest(InternalErrorCode.ToString("X2"), RegisterType.Enum);
            }
            else if (AttributeID == 0x03)
            {
                return SetSimpleValueRequest(OutFramesUCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x04)
            {
                return SetSimpleValueRequest(OutFramesCCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x05)
            {
                return SetSimpleValueRequest(InFramesUCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x06)
            {
                return SetSimpleValueRequest(InFramesCCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x07)
            {
                return SetSimpleValueRequest(InMacCommandCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x08)
            {
                return SetSimpleValueRequest(InMacAnsErrorCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x09)
            {
                return SetSimpleValueRequest(InMacIgnoredCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 0x0A)
            {
                // For a negative sbyte the X2 format gives its two's complement byte, so an InPer
                // of -5 goes out as "FB" and 127 as "7F".
                return SetSimpleValueRequest(InPer.ToString("X2"), RegisterType.Integer);
            }
            else if (AttributeID == 0x0B)
            {
                return SetSimpleValueRequest(InMeanRssiRx1.ToString("X2"), RegisterType.Integer);
            }
            else if(AttributeID == 0x0C)
            {
                return SetSimpleValueRequest(InMeanSnrRx1.ToString("X2"), RegisterType.Integer);
            }
            else if (AttributeID == 0x0D)
            {
                return SetSimpleValueRequest(InMeanRssiRx2.ToString("X2"), RegisterType.Integer);
            }
            else if (AttributeID == 0x0E)
            {
                return SetSimpleValueRequest(InMeanSnrRx2.ToString("X2"), RegisterType.Integer);
            }
            // Attribute 1 and ids above 0x0E reach this line and return true without sending
            // anything.
            return true;
        }

        /// <summary>
        /// Passes 1 to ActionDataWithInteger0 and returns its result. The cached counters are not
        /// touched here, so GetRequest must run again to see the device's values.
        /// </summary>
        public bool Reset()
        {
            return ActionDataWithInteger0(1);
        }
    }
}
