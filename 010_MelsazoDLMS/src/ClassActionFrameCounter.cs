/*
 * Runs a frame-counter exchange with the meter. ExcuteCommand sends a random challenge as an
 * octet-string action parameter, then checks the reply. A successful reply carries an octet string
 * and a 32-bit counter. The counter is stored in framecounter and exposed through FrameCounter.
 * The octet string is compared with an HMAC-SHA256 computed over both system titles, the challenge
 * and the counter, keyed with the authentication key in use. Get and set requests are refused
 * without any traffic.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Melsazo.DLMS
{
    public class ClassActionFrameCounter : ClassBase
    {
        /// <summary>
        /// Holds the last counter parsed from a Success reply; it keeps its previous value, zero at
        /// first, when a call fails before parsing.
        /// </summary>
        private uint framecounter;

        public uint FrameCounter
        {
            get 
            {
                return framecounter;
            }
        }
        public ClassActionFrameCounter(ClassDLMS DLMS)
            : base(DLMS)//constructor pass the communication components (in_xml,out_xml)
        {
            classId = 12544;
        }

        public ClassActionFrameCounter()
        {

        }

        /// <summary>
        /// Returns false without contacting the meter; this object only works through the action in
        /// ExcuteCommand.
        /// </summary>
        public override bool GetRequest()
        {
            return false;
        }

        public override bool SetRequest()
        {
            return false;
        }

        /// <summary>
        /// Reads the Result and, on Success, only the counter, with no HMAC check: a Value of
        /// 0000012C parsed as base 16 gives 300. A missing node makes SelectSingleNode return null,
        /// and the attribute access then throws NullReferenceException.
        /// </summary>
        private bool ParseActionResponse(string xmlText)
        {
        
            XmlDocument xD = new XmlDocument();
            xD.LoadXml(xmlText);

            bool ret = xD.SelectSingleNode("ActionResponse/ActionResponseNormal/Result").Attributes["Value"].Value == "Success";

            if (ret)
            {
                string Response = xD.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters/Structure/OctetString").Attributes["Value"].Value;
                XmlNode Xn2 = xD.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters/Structure/DoubleLongUnsigned");

                
                framecounter = Convert.ToUInt32(Xn2.Attributes["Value"].Value, 16);
            
            }
            return ret;
        }
        /// <summary>
        /// Verifying form used by ExcuteCommand. Here data is the hex challenge that was sent, and
        /// true needs both a Success result and a reply octet string equal to the locally computed
        /// HMAC text.
        /// </summary>
        private bool ParseActionResponse(string xmlText,string data)
        {
            XmlDocument xD = new XmlDocument();
            xD.LoadXml(xmlText);

            byte[] Zdata = UsefulFunction.OctetStringToByteArray(data);

            bool ret = xD.SelectSingleNode("ActionResponse/ActionResponseNormal/Result").Attributes["Value"].Value == "Success";

            if (ret)
            {
                string SecretData = xD.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters/Structure/OctetString").Attributes["Value"].Value;
                XmlNode Xn2 = xD.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters/Structure/DoubleLongUnsigned");

                string SC = ClDLMS.ProtocolManager.GetSystemTitle_C();      //客户机系统标识(8字节)
                string SS = ClDLMS.ProtocolManager.GetSystemTitle_S();       //服务器系统标识(8字节)


                //转ARRAY

                byte[] ArraySc = UsefulFunction.OctetStringToByteArray(SC);
                byte[] ArraySs = UsefulFunction.OctetStringToByteArray(SS);
                byte[] arrayp6 = UsefulFunction.OctetStringToByteArray(Xn2.Attributes["Value"].Value);

                // Buffer order is server title, client title, challenge, then counter. For
                // example, 8-byte titles, a 64-byte challenge and a 4-byte counter give 84 bytes.
                byte[] destinationAESDlmsBuf = new byte[Zdata.Length + ArraySc.Length + ArraySs.Length + arrayp6.Length];//源数组

                ArraySs.CopyTo(destinationAESDlmsBuf, 0);
                ArraySc.CopyTo(destinationAESDlmsBuf, ArraySs.Length);
                Zdata.CopyTo(destinationAESDlmsBuf, ArraySs.Length + ArraySc.Length);
                arrayp6.CopyTo(destinationAESDlmsBuf, ArraySs.Length + ArraySc.Length + Zdata.Length);

                // Set before the comparison, so a reply that fails the check still leaves its
                // counter in FrameCounter.
                framecounter = Convert.ToUInt32(Xn2.Attributes["Value"].Value, 16);
                string HMACAES128 = UsefulFunction.ByteArrayToOctetString(hMACSHA256(destinationAESDlmsBuf, UsefulFunction.OctetStringToByteArray(ClDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey)));
                // This is a plain string comparison, so both sides must match in hex letter case
                // and spacing as produced by ByteArrayToOctetString. On a mismatch it logs both
                // titles, the challenge, the counter and both MAC strings, then reports failure
                // despite the Success result.
                if (HMACAES128 != SecretData)
                {
                    UsefulFunction.SaveLog("SystemTitle_C:" + SC + "     SystemTitle_S:" + SS + "      Random:" + data + "       framecounter" + framecounter.ToString() + "\n", "", true);
                    UsefulFunction.SaveLog("Check FrameCounter Fail,Response:" + SecretData + "    HMACAES256:" + HMACAES128 + "\n", "", true);
                    return false;
                }
            }
            return ret;

        }
        /// <summary>
        /// Computes HMAC-SHA256 of secret with signKey as the key and returns the 32-byte hash; the
        /// initial empty array is always replaced.
        /// </summary>
        private byte[] hMACSHA256(byte[] secret, byte[] signKey)
        {
            byte[] derivedKey = new byte[0];
            using (HMACSHA256 sha = new HMACSHA256(signKey))
            {
                derivedKey = sha.ComputeHash(secret);
            }
            return derivedKey;
        }

        public bool ExcuteCommand()
        {
                string outXml = "";
                // The random string is converted to an octet string once and reused, so the same
                // challenge goes into the request and into the HMAC check.
                string data = UsefulFunction.StringToOctetString(UsefulFunction.GetRandomString(64,true, true, true, false, ""));
                if (BuildXmlTextFromObjectType(data, ref outXml, XmlType.ActionRequestNormal, RegisterType.OctetString))
                {
                    string inXml = "";
                    // A transport failure returns false before any parsing, and FrameCounter keeps
                    // its old value.
                    if (!ClDLMS.ProtocolManager.SendRecvXml(outXml, ref inXml))
                    {
                        return false;
                    }
                    return ParseActionResponse(inXml, data);
                }
                else
                {
                    return false;
                }
        }
    }
}
