/*
 * Applies and removes the security wrapping of APDUs that callers pass as unmanaged memory,
 * keeping frame counter state between calls. CipheringApdu and DecipheringApdu choose encryption
 * and authentication from the a and t bits of a security control byte, build or parse the
 * surrounding header as concatenated hex text, and call the GCM routines of one shared
 * EncryptAlgorithm object. They hand off to the GereralSigning pair when signing is requested or
 * when a deciphered APDU starts with 0xDF. The GeneralCiphering_1e1s and _0e2s pairs derive their
 * key through AlgKdf instead of taking an encryption key, and emit or expect a 0xDD frame. Results
 * come back in newly allocated unmanaged memory with their byte count; most failures return 0, and
 * a frame counter violation in DecipheringApdu throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Melsazo.DLMS.Algorithm;

namespace Melsazo.DLMS
{
    /// <summary>
    /// All state lives in instance fields, so the same instance has to handle consecutive APDUs for
    /// the counter checks and IVs to line up from one call to the next.
    /// </summary>
    internal class SecurityContext
    {
        /// <summary>
        /// Outgoing frame counter, written as eight hex digits into both the IV and the security
        /// header, e.g. 26 becomes 0000001A. It advances after sending or at the start of
        /// receiving, depending on UsefulFunction.FrameCounterPlusTime, and unconditionally in the
        /// 1e1s and 0e2s deciphering methods. As a uint in an unchecked context, ++ wraps from
        /// 0xFFFFFFFF to 0.
        /// </summary>
        private uint frameCounter;
        private bool isVerifyFrameCounter = true;
        /// <summary>
        /// Counter of the last incoming APDU whose tag was accepted. Zero means there is no history
        /// yet, and it disables the ordering check in DecipheringApdu.
        /// </summary>
        private uint lastReceiveFrameCounter;

        /// <summary>
        /// One GCM engine shared by the ciphering and deciphering methods of this instance.
        /// </summary>
        private EncryptAlgorithm encryptObj = new EncryptAlgorithm();

        public uint FrameCounter
        {
            get { return frameCounter; }
            set { frameCounter = value; }
        }

        public bool IsVerifyFrameCounter
        {
            get { return isVerifyFrameCounter; }
            set { isVerifyFrameCounter = value; }
        }

        /// <summary>
        /// Setting this to 0 resets the ordering baseline, so the next received counter is accepted
        /// without comparison.
        /// </summary>
        public uint LastReceiveFrameCounter
        {
            set { lastReceiveFrameCounter = value; }
            get { return lastReceiveFrameCounter; }
        }
        /// <summary>
        /// When true, a received counter that is more than one above LastReceiveFrameCounter
        /// throws. When false, such a gap is only logged. The constructor may overwrite this
        /// default.
        /// </summary>
        public bool CheckFrameCounterAddOne = true;
        /// <summary>
        /// Reads CheckFrameCounterAddOne from the FrameCounter section of config.ini in the
        /// application base directory, passing true as the default value.
        /// </summary>
        public SecurityContext()
        {
            Inifile iniFile = new Inifile(AppDomain.CurrentDomain.BaseDirectory.ToString()+"config.ini");
            if (iniFile != null)
            {
                CheckFrameCounterAddOne = iniFile.ReadBool("FrameCounter", "CheckFrameCounterAddOne", true);
            }
        }
        /// <summary>
        /// Wraps one plain APDU according to sc and generalProtectionType. It returns the byte
        /// length of the unmanaged buffer placed in cipheredApdu and sets apduTag to the chosen
        /// outer tag. It returns 0 when encryption was requested but GCM returned nothing, or when
        /// the first APDU byte has no mapped tag. With bJustCipher, tmpFrameCounter replaces
        /// frameCounter in both the IV and the header, and frameCounter is left unchanged.
        /// </summary>
        public int CipheringApdu(string encryptionKey,
                                 string authenticationKey,
                                 string systemTitleClient,
                                 string systemTitleServer,
                                 string privateKey,
                                 IntPtr apdu,
                                 int apduSize,
                                 byte sc,
                                 ref IntPtr cipheredApdu,
                                 bool isDedicatedCipher,
                                 GeneralProtection generalProtectionType,
                                 ref byte apduTag,
                                 uint tmpFrameCounter,
                                 bool IsGeneralSigning = false,
                                 bool bJustCipher = false)
        {
            // Bit 5 of sc decides whether the GCM output replaces the plaintext (a), and bit 4
            // decides whether a tag is appended (t). For example, sc 0x30 gives a=1,t=1, 0x20
            // gives a=1,t=0, and 0x10 gives a=0,t=1.
            byte a = (byte)((sc >> 5) & 0x1);
            byte t = (byte)((sc >> 4) & 0x1);
            // The APDU is copied into managed memory first; later steps work on tBuf or its hex
            // form, and apdu itself is read again only by the signing branch.
            byte[] tBuf = new byte[apduSize];
            Marshal.Copy(apdu, tBuf, 0, apduSize);

            // Encryption Key
            byte[] eKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(encryptionKey));

            //Initialization Vector系统标题（8字节）+帧计数器（4字节） 
            string strIv = "";
            // The IV is the client system title followed by the counter as eight hex digits, e.g.
            // title + 00000005 for counter 5. An eight-byte title therefore gives a 12-byte IV.
            if (bJustCipher)
            {
                strIv = systemTitleClient + tmpFrameCounter.ToString("X8");
            }
            else
            {
                strIv = systemTitleClient + frameCounter.ToString("X8");
            }
            byte[] iv = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(strIv));

            //Additional Authenticated Data
            string aad = sc.ToString("X2") + authenticationKey;

            //Plaint Text
            string strPlaintext = UsefulFunction.ByteArrayToOctetString(tBuf);
            // Fixed transaction id text. The same variable feeds the General_Ciphering AAD below
            // and the strTemp2 header built later, which keeps the two in agreement.
            string strTransactionId = "0102030405060708";

            // General_Ciphering extends the AAD with the 08-prefixed transaction id and both
            // titles plus two zero bytes. The header written later carries 000000 at that point.
            if (generalProtectionType == GeneralProtection.General_Ciphering)
            {
                aad = sc.ToString("X2") + authenticationKey + "08" + strTransactionId + "08" + systemTitleClient + "08" + systemTitleServer + "0000";
            }

            // Plain APDU hex, kept because the a=0 layouts put the APDU itself, unencrypted, into
            // the security data.
            string strAesEnc = UsefulFunction.ByteArrayToOctetString(tBuf);

            byte[] aadBuf = null;
            // Read before the a=0,t=1 branch can null tBuf; this first byte drives the tag mapping
            // below.
            byte apduFlag = tBuf[0];

            // Authentication only: the plaintext is folded into the AAD and the GCM input becomes
            // null, so the call yields just a tag. That tag is later appended after the
            // unencrypted APDU.
            if (a == 0 && t == 1)
            {
                aadBuf = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(aad + strPlaintext));
                tBuf = null;
            }
            else
            {
                aadBuf = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(aad));
            }

            UsefulFunction.SaveLog("Ciphering-Key       : (" + eKey.Length + " bytes)", "", true);
            UsefulFunction.SaveLog("Ciphering-IV        : ", iv);
            UsefulFunction.SaveLog("Ciphering-AAD       : ", aadBuf);

            string strTag = "";

            string strEncResult = "";

            // With IsGeneralSigning, the APDU is first turned into a 0xDF frame by
            // CipheringApdu_GereralSigning, and that signed frame is what GCM encrypts with the
            // same key, IV and AAD.
            if (IsGeneralSigning)
            {
                IntPtr tmpApduBuf = IntPtr.Zero;
                byte tmpapduTag = 0;
                int tmpLen = CipheringApdu_GereralSigning(systemTitleClient, systemTitleServer, privateKey, apdu, apduSize ,ref tmpApduBuf,ref tmpapduTag);

                byte[] tmpBuf = new byte[tmpLen];
                Marshal.Copy(tmpApduBuf, tmpBuf, 0, tmpLen);

                UsefulFunction.SaveLog("Ciphering-PlainText : ", tmpBuf);
                strEncResult = encryptObj.GCMEncryptData(tmpBuf, eKey, iv, aadBuf, ref strTag);
            }
            else
            {
                UsefulFunction.SaveLog("Ciphering-PlainText : ", tBuf);
                strEncResult = encryptObj.GCMEncryptData(tBuf, eKey, iv, aadBuf, ref strTag);
            }

            UsefulFunction.SaveLog("Ciphering-CipherTag : " + strTag, "", true);
            UsefulFunction.SaveLog("Ciphering-CipherRlt : " + strEncResult, "", true);

            // An empty GCM result aborts only when a=1, because with a=0 the output uses strAesEnc
            // and never the GCM text.
            if (strEncResult == "" && a == 1)
            {
                return 0;
            }

            // Maps the first plain byte to the outer tag; 0x01 gives 0x21. For 0xC0 to 0xC7 and
            // 0xD9/0xDA, a dedicated cipher with General_None adds 0x10 (0xC0 to 0xD0), and the
            // three general modes give 0xDB, 0xDC or 0xDD. Anything else in those cases adds 0x08
            // (0xC0 to 0xC8). Any other first byte returns 0 before memory is allocated or the
            // counter moves.
            switch (apduFlag)
            {
                case 0x01:
                    apduTag = 0x21;// Secure_CLoseLink;
                    break;
                case 0xC0:
                case 0xC1:
                case 0xC3:
                case 0xC4:
                case 0xC5:
                case 0xC7:
                    if (isDedicatedCipher && generalProtectionType == GeneralProtection.General_None)
                    {
                        apduTag = (byte)(apduFlag + 0x10);// Secure_DedicatedRequest;
                    }
                    else if (generalProtectionType == GeneralProtection.General_Glo_Ciphering)
                    {
                        apduTag = 0xDB;
                    }
                    else if (generalProtectionType == GeneralProtection.General_Ded_Ciphering)
                    {
                        apduTag = 0xDC;
                    }
                    else if (generalProtectionType == GeneralProtection.General_Ciphering)
                    {
                        apduTag = 0xDD;
                    }
                    else
                    {
                        apduTag = (byte)(apduFlag + 0x08);// Secure_Request;
                    }
                    break;
                case 0xD9:
                case 0xDA:
                    if (isDedicatedCipher && generalProtectionType == GeneralProtection.General_None)
                    {
                        apduTag = (byte)(apduFlag + 0x10);// Secure_DedicatedRequest;
                    }
                    else if (generalProtectionType == GeneralProtection.General_Glo_Ciphering)
                    {
                        apduTag = 0xDB;
                    }
                    else if (generalProtectionType == GeneralProtection.General_Ded_Ciphering)
                    {
                        apduTag = 0xDC;
                    }
                    else if (generalProtectionType == GeneralProtection.General_Ciphering)
                    {
                        apduTag = 0xDD;
                    }
                    else
                    {
                        apduTag = (byte)(apduFlag + 0x08);// Secure_Request;
                    }
                    break;
                default:
                    return 0;
            }

            // Security header: the sc byte followed by four counter bytes, e.g. sc 0x30 and
            // counter 5 give 3000000005. It uses the same counter value as the IV, because the
            // counter is incremented only after the frame is built.
            string strSc = "";
            if (bJustCipher)
            {
                strSc = sc.ToString("X2") + tmpFrameCounter.ToString("X8");
            }
            else
            {
                strSc = sc.ToString("X2") + frameCounter.ToString("X8");
            }

            string strTemp = "";
            int iLen = 0;
            string strSecurityData = "";
            // iLen counts bytes of the security data by halving hex lengths. For example, with
            // a=1,t=1, a 5-byte header, 10 ciphertext bytes and a 12-byte tag give 27. All four
            // a/t combinations are covered, so iLen is always set here.
            if (a == 0 && t == 0)
            {
                iLen = (strSc.Length + strAesEnc.Length) / 2;
                strSecurityData = strSc + strAesEnc;
            }
            else if (a == 1 && t == 0)
            {
                iLen = (strSc.Length + strEncResult.Length) / 2;
                strSecurityData = strSc + strEncResult;
            }
            else if (a == 0 && t == 1)
            {
                iLen = (strSc.Length + strAesEnc.Length + strTag.Length) / 2;
                strSecurityData = strSc + strAesEnc + strTag;
            }
            else if (a == 1 && t == 1)
            {
                iLen = (strSc.Length + strEncResult.Length + strTag.Length) / 2;
                strSecurityData = strSc + strEncResult + strTag;
            }

            // Length prefix: below 128 it is one byte; 128 to 255 gets 0x81 plus one byte; up to
            // 65535 gets 0x82 plus two bytes; otherwise 0x83 plus three. The 2 to 5 added covers
            // the prefix plus the outer tag byte. Example: 200 becomes 81C8 and iLen becomes 203.
            if (iLen < 128)
            {
                strTemp = iLen.ToString("X2");
                iLen += 2;
            }
            else if (iLen < 256)
            {
                strTemp = "81" + iLen.ToString("X2");
                iLen += 3;
            }
            else if (iLen < 65536)
            {
                strTemp = "82" + iLen.ToString("X4");
                iLen += 4;
            }
            else
            {
                strTemp = "83" + iLen.ToString("X6");
                iLen += 5;
            }

            string apdu2 = "";
            // Global and dedicated general ciphering: with neither bit set, the output is the bare
            // plaintext. Otherwise it is the tag, title length, client title, length prefix and
            // security data. In both cases iLen is recomputed from the finished string, because
            // the title adds bytes that the earlier count left out.
            if (generalProtectionType == GeneralProtection.General_Glo_Ciphering ||
               generalProtectionType == GeneralProtection.General_Ded_Ciphering)
            {
                if (t== 0 && a == 0)
                {
                    apdu2 = strAesEnc;
                    iLen = strAesEnc.Length / 2;
                }
                else
                {
                    apdu2 = apduTag.ToString("X2") + (systemTitleClient.Length / 2).ToString("X2") + systemTitleClient + strTemp + strSecurityData;
                    iLen = apdu2.Length / 2;
                }
            }
            else if (generalProtectionType == GeneralProtection.General_Ciphering)
            {

                // When t or a is set, the transaction id, both titles and three zero bytes go
                // between the tag and the length prefix, and iLen grows by their byte count: 9 + 9
                // + 9 + 3 = 30 with eight-byte fields.
                if (t == 1 || a == 1)
                {
                    string strTemp2 = (strTransactionId.Length / 2).ToString("X2") + strTransactionId + (systemTitleClient.Length / 2).ToString("X2") + systemTitleClient + (systemTitleServer.Length / 2).ToString("X2") + systemTitleServer + "000000";
                    apdu2 = apduTag.ToString("X2") + strTemp2 + strTemp + strSecurityData;
                    iLen += strTemp2.Length / 2;
                }
                else
                {
                    apdu2 = apduTag.ToString("X2") + strTemp + strSecurityData;
                }
            }
            else
            {
                // Other protection types produce tag, length prefix and security data, which is
                // exactly what the iLen count above already covers.
                apdu2 = apduTag.ToString("X2") + strTemp + strSecurityData;
            }
            UsefulFunction.SaveLog("Ciphering-ResultPDU : " + apdu2, "", true);

            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(apdu2));
            // Exactly iLen bytes go into newly allocated unmanaged memory; the caller owns
            // cipheredApdu and releases it with Marshal.FreeHGlobal.
            cipheredApdu = Marshal.AllocHGlobal(iLen);
            Marshal.Copy(b, 0, cipheredApdu, iLen);

            // The counter moves only after a frame has been produced and only in PlusInSend mode.
            // Early returns of 0 leave it unchanged, and bJustCipher never touches it.
            if (!bJustCipher)
            {
                if (UsefulFunction.FrameCounterPlusTime == Enum_FrameCounterPlusTime.PlusInSend)
                {
                    frameCounter++;
                }
            }

            return iLen;
        }

        /// <summary>
        /// Unwraps a received protected APDU and returns the plain length in new caller-owned
        /// memory at apdu, or 0 on rejection. It checks the outer tag, the security control byte,
        /// frame counter order and the GCM tag along the way. sc is the minimum control value
        /// accepted, 0x30 by default. apduTag is the outer tag the caller passes in to be mapped
        /// onto the tag expected in the reply.
        /// </summary>
        public int DecipheringApdu(string encryptionKey,
                                   string authenticationKey,
                                   string systemTitleClient,
                                   string systemTitleServer,
                                   string publicKey,
                                   IntPtr cipheredApdu,
                                   int cipherLength,
                                   ref IntPtr apdu,
                                   bool isDedicatedCipher,
                                   GeneralProtection generalProtectionType, 
                                   byte apduTag,
                                   bool bJustCipher = false,
                                   byte sc = 0x30)
        {

            // In PlusInRecv mode, the outgoing counter advances at the start of every call, before
            // any check, so rejected frames move it too.
            if (!bJustCipher)
            {
                if (UsefulFunction.FrameCounterPlusTime == Enum_FrameCounterPlusTime.PlusInRecv)
                {
                    frameCounter++;
                }
            }

            // bJustCipher lowers the expected control to 0x20, which makes t zero below and skips
            // the outer tag comparison.
            if (bJustCipher)
            {
                sc = 0x20;
            }

            byte a = (byte)((sc >> 5) & 0x1);
            byte t = (byte)((sc >> 4) & 0x1);
            byte[] cTmpBuf = new byte[cipherLength];
            Marshal.Copy(cipheredApdu, cTmpBuf, 0, cipherLength);

            // The outer tag is checked only when t is expected. The given tag is mapped (0x21 to
            // 0x28; 0xC8, 0xC9, 0xCB, 0xD0, 0xD1, 0xD3 plus 4; 0xD9 to 0xDA; 0xDB to 0xE0
            // unchanged), and it must equal the first received byte. Unlisted tags return 0.
            if (t == 1)
            {
                switch (apduTag)
                {
                    case 0x21:
                        apduTag = 0x28;// Secure_CLoseLink;
                        break;
                    case 0xC8:
                    case 0xC9:
                    case 0xCb:
                    case 0xD0:
                    case 0xD1:
                    case 0xD3:
                        apduTag = (byte)(apduTag + 0x04);// Secure_Request;                       
                        break;
                    case 0xD9:
                        apduTag = (byte)(apduTag + 0x01);// Secure_Request;                       
                        break;
                    case 0xDB:
                    case 0xDC:
                    case 0xDD:
                    case 0xDF:
                    case 0xE0:
                        break;
                    default:
                        return 0;
                }

                byte recvTag = cTmpBuf[0];
                if (apduTag != recvTag)
                {
                    return 0;
                }
            }

            // Encryption Key
            byte[] eKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(encryptionKey));

            // Receives the last 12 bytes of the frame when the received control byte has t set.
            byte[] tag = new byte[12];

            int iLen = 0;
            int headerLen = 0;
            int cipherLen = 0;
            int apduLength = 0;

            byte m = cTmpBuf[1];
            String DecipheredApdu = "";
            // Offset for General_Ciphering: tag, 08 plus an eight-byte id, two 08-prefixed
            // eight-byte titles and the three zero bytes written by CipheringApdu fill bytes 0 to
            // 30, so the length prefix sits at byte 31.
            int TmpSecuLen = 30;
            // In global or dedicated frames, byte 1 is the title length and the length prefix
            // follows the title; with an eight-byte title that prefix is byte 10.
            if (generalProtectionType == GeneralProtection.General_Glo_Ciphering ||
                generalProtectionType == GeneralProtection.General_Ded_Ciphering)
            {
                // With neither a nor t expected by the sc parameter, the frame is returned as
                // received, with no counter check and no update of LastReceiveFrameCounter.
                if (t == 0 && a == 0)
                {
                    apdu = Marshal.AllocHGlobal(cTmpBuf.Length);
                    Marshal.Copy(cTmpBuf, 0, apdu, cTmpBuf.Length);
                    return cTmpBuf.Length;
                }
                iLen = 1;
                headerLen = cTmpBuf[iLen];
                m = cTmpBuf[iLen + headerLen + 1];
            }
            else if (generalProtectionType == GeneralProtection.General_Ciphering)
            {
                // The id and titles are cut from the hex text at fixed positions (bytes 2, 11 and
                // 20), assuming eight-byte fields. The first title is taken as the server's, since
                // the server originated this frame.
                String apdutmp = UsefulFunction.ByteArrayToOctetString(cTmpBuf);
                DecipheredApdu = apdutmp.Substring(4, 16);
                systemTitleServer = apdutmp.Substring(22, 16);
                systemTitleClient = apdutmp.Substring(40, 16);
                m = cTmpBuf[1 + TmpSecuLen];
            }

            iLen = 0;
            headerLen = 0;
            // m is the first length byte: 0x81, 0x82 and 0x83 announce one, two or three following
            // length bytes, and any other value is itself the length. Each branch sets cipherLen
            // to that length and apduLength to the control byte after it. For global or dedicated
            // frames, each branch also replaces systemTitleServer with the title carried in the
            // frame.
            if (m == 0x81)
            {
                iLen = 2;
                if (generalProtectionType == GeneralProtection.General_Glo_Ciphering ||
                    generalProtectionType == GeneralProtection.General_Ded_Ciphering)
                {
                    iLen = 1;
                    headerLen = cTmpBuf[iLen];
                    byte[] sysTitle = new byte[headerLen];
                    iLen++;
                    Array.Copy(cTmpBuf, iLen, sysTitle, 0, headerLen);
                    systemTitleServer = UsefulFunction.ByteArrayToOctetString(sysTitle);

                    // With an eight-byte title, iLen goes from 2 to 2 + 8 + 1 = 11, skipping the
                    // title and the 0x81 byte. The length is then read from byte 11 and the
                    // control byte sits at 12.
                    iLen += headerLen + 1;
                }
                else if (generalProtectionType == GeneralProtection.General_Ciphering)
                {
                    iLen = 1 + TmpSecuLen + 1;
                }
                cipherLen = cTmpBuf[iLen];
                apduLength = iLen + 1;
            }
            else if (m == 0x82)
            {
                iLen = 2;
                if (generalProtectionType == GeneralProtection.General_Glo_Ciphering ||
                    generalProtectionType == GeneralProtection.General_Ded_Ciphering)
                {
                    iLen = 1;
                    headerLen = cTmpBuf[iLen];
                    byte[] sysTitle = new byte[headerLen];
                    iLen++;
                    Array.Copy(cTmpBuf, iLen, sysTitle, 0, headerLen);
                    systemTitleServer = UsefulFunction.ByteArrayToOctetString(sysTitle);
                    iLen += headerLen + 1;
                }
                else if (generalProtectionType == GeneralProtection.General_Ciphering)
                {
                    iLen = 1 + TmpSecuLen + 1;
                }
                // Two length bytes, most significant first: 01 2C gives 300.
                cipherLen = (cTmpBuf[iLen] << 8) + cTmpBuf[iLen + 1];
                apduLength = iLen + 2;
            }
            else if (m == 0x83)
            {
                iLen = 2;
                if (generalProtectionType == GeneralProtection.General_Glo_Ciphering ||
                    generalProtectionType == GeneralProtection.General_Ded_Ciphering)
                {
                    iLen = 1;
                    headerLen = cTmpBuf[iLen];
                    byte[] sysTitle = new byte[headerLen];
                    iLen++;
                    Array.Copy(cTmpBuf, iLen, sysTitle, 0, headerLen);
                    systemTitleServer = UsefulFunction.ByteArrayToOctetString(sysTitle);
                    iLen += headerLen + 1;
                }
                else if (generalProtectionType == GeneralProtection.General_Ciphering)
                {
                    iLen = 1 + TmpSecuLen + 1;
                }
                // Three length bytes, most significant first: 01 00 00 gives 65536.
                cipherLen = (cTmpBuf[iLen] << 8*2) + (cTmpBuf[iLen + 1] <<8) + cTmpBuf[iLen + 2];
                apduLength = iLen + 3;
            }
            else
            {
                // Short form: with an eight-byte title, the length is byte 10 and the control byte
                // is 11; for General_Ciphering they are bytes 31 and 32.
                iLen = 1;
                if (generalProtectionType == GeneralProtection.General_Glo_Ciphering ||
                    generalProtectionType == GeneralProtection.General_Ded_Ciphering)
                {
                    headerLen = cTmpBuf[iLen];
                    byte[] sysTitle = new byte[headerLen];
                    iLen++;
                    Array.Copy(cTmpBuf, iLen, sysTitle, 0, headerLen);
                   systemTitleServer = UsefulFunction.ByteArrayToOctetString(sysTitle);
                    iLen += headerLen;
                }
                else if (generalProtectionType == GeneralProtection.General_Ciphering)
                {
                    iLen = 1 + TmpSecuLen;
                }
                cipherLen = cTmpBuf[iLen];
                apduLength = iLen + 1;
            }

            //Authentication Tag
            string tag2 = "";

            // SecurityControl
            byte sc2 = cTmpBuf[apduLength];
            // The received control byte must not be numerically below the expected one; for
            // example, receiving 0x20 when 0x30 is expected logs and returns 0. From here on, a
            // and t come from the received byte instead of the parameter.
            if (sc2 < sc)
            {
                UsefulFunction.SaveLog("Receive Security Context Error:" + sc2, "", true);
                return 0;
            }
            apduLength++;

            a = (byte)((sc2 >> 5) & 0x1);
            t = (byte)((sc2 >> 4) & 0x1);
            if (t == 1)
            {
                // The declared length counted the control byte, four counter bytes and, with t, a
                // 12-byte tag. Removing them leaves the ciphertext length: 42 with t set leaves 42
                // - 17 = 25. The tag is read from the last 12 bytes of the whole buffer.
                cipherLen = cipherLen - 1 - 4 - 12;
                System.Array.Copy(cTmpBuf, cipherLength - 12, tag, 0, 12);
                tag2 = UsefulFunction.BytesToVisibleString(tag);
            }
            else
            {
                cipherLen = cipherLen - 1 - 4;
            }

            //Additional Authenticated Data
            string aad2 = sc2.ToString("X2") + authenticationKey;
            // The General_Ciphering AAD mirrors the sender's order, using the parsed id with the
            // server title first, because the server originated this frame.
            if (generalProtectionType == GeneralProtection.General_Ciphering)
            {
                aad2 = sc2.ToString("X2") + authenticationKey + "08" + DecipheredApdu + "08" + systemTitleServer + "08" + systemTitleClient + "0000" ;
            }

            //Frame Counter
            uint frameCounterReceive = (uint)(cTmpBuf[apduLength] * 0x1000000 + cTmpBuf[apduLength + 1] * 0x10000 + cTmpBuf[apduLength + 2] * 0x100 + cTmpBuf[apduLength + 3]);
            
            // With verification on and both counters nonzero, a counter not above the last one
            // throws, except a dedicated-cipher counter of 1. A jump of more than one is logged,
            // and it throws only when CheckFrameCounterAddOne is set. Example: with last 10, a
            // received 10 throws, 11 passes, and 13 warns.
            if (isVerifyFrameCounter)
            {
                if (LastReceiveFrameCounter != 0 && frameCounterReceive != 0)
                {
                    if (LastReceiveFrameCounter >= frameCounterReceive)
                    {
                        if (isDedicatedCipher && frameCounterReceive == 1)
                        {

                        }
                        else
                        {
                            UsefulFunction.SaveExceptionLog("FrameCounter Exception-------------------------------Now:" + frameCounterReceive + "    Last:" + LastReceiveFrameCounter+ "---------------\r\n");
                            throw new Exception("FrameCounter Exception!    Now:" + frameCounterReceive + "    Last:" + LastReceiveFrameCounter);
                        }
                    }
                    else if (LastReceiveFrameCounter + 1 != frameCounterReceive)
                    {
                        UsefulFunction.SaveExceptionLog("FrameCounter Warn: Now:" + frameCounterReceive + "    Last:" + LastReceiveFrameCounter+"\r\n");

                        if (CheckFrameCounterAddOne)
                        {
                            throw new Exception("FrameCounter Exception!    Now:" + frameCounterReceive + "    Last:" + LastReceiveFrameCounter);
                        }
                    }
                }
            }
            // Skips the four counter bytes, so apduLength now points at the first body byte.
            apduLength += 4;

            // Initialization Vector
            byte[] iv = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(systemTitleServer + frameCounterReceive.ToString("X8")));

            // If the declared length overruns the buffer and the copy throws, the indices are
            // logged and the method carries on with encryptApduBuf as allocated.
            byte[] encryptApduBuf = new byte[cipherLen];
            try
            {

                Array.Copy(cTmpBuf, apduLength, encryptApduBuf, 0, cipherLen);
            }
            catch (Exception ex)
            {
                string msg = string.Format("Array.Copy(cipherApduBuf[len={0}], apduIndex={1}, encryptApduBuf[len={2}], 0, apduLength={3})",
            cTmpBuf.Length, apduLength, cipherLen, cipherLen);
                UsefulFunction.SaveLog("DecipheringApdu Exception: " + ex.Message + " - " + msg, "", true);
            }
            string encryptApduBufString = UsefulFunction.ByteArrayToOctetString(encryptApduBuf);

            byte[] DecipherAad = null;

            // AAD by protection: authentication only feeds the AAD plus the body hex, encryption
            // only passes null, and both pass the AAD alone. With neither bit set, DecipherAad
            // stays null.
            if (a == 0 && t == 1)
            {
                DecipherAad = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(aad2 + encryptApduBufString));
            }
            else if (a == 1 && t == 0)
            {
                DecipherAad = null;
            }
            else if (a == 1 && t == 1)
            {
                DecipherAad = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(aad2));
            }

            string DecToTagString = "";

            UsefulFunction.SaveLog("Deciphering-EncryptApdu : ", encryptApduBuf);
            UsefulFunction.SaveLog("Deciphering-Key         : (" + eKey.Length + " bytes)", "", true);
            UsefulFunction.SaveLog("Deciphering-IV          : ", iv);
            UsefulFunction.SaveLog("Deciphering-AAD         : ", DecipherAad);

            // With a=0 the body is plaintext, so GCM receives null data and only recomputes a tag.
            // encryptApduBufString was taken before this point, so the plaintext survives for the
            // assignment below.
            if (a == 0)
            {
                encryptApduBuf = null;
            }

            string InDecipheredPlainText = encryptObj.GCMDecryptData(encryptApduBuf, eKey, iv, DecipherAad, ref DecToTagString);

            UsefulFunction.SaveLog("Deciphering-DeCipherTag : " + DecToTagString, "", true);
            UsefulFunction.SaveLog("Deciphering-DeCipherRlt : " + InDecipheredPlainText, "", true);
            UsefulFunction.SaveLog("Deciphering-TagFromMeter: " + tag2, "", true);

            if (a == 0)
            {
                InDecipheredPlainText = encryptApduBufString;
            }

            // An empty result, whether from GCM or from an empty body, rejects the frame.
            if (InDecipheredPlainText == "")
            {
                return 0;
            }

            // The tag from the frame and the recomputed tag are compared as text. A mismatch sets
            // ClassDLMS.resMessage and returns 0 before LastReceiveFrameCounter changes.
            if (t == 1)
            {
                if (tag2 != DecToTagString)
                {
                    UsefulFunction.SaveLog("Deciphering-[GCMDecrypt] Error: Tag error", "", true);
                    ClassDLMS.resMessage = "Tag error(GCMDecrypt Tag != MeterTag)";
                    return 0;
                }
            }

            // The counter is recorded only after the tag check passes, so a rejected frame cannot
            // move the ordering baseline.
            if (isVerifyFrameCounter)
            {
                LastReceiveFrameCounter = frameCounterReceive;
            }

            // A plaintext starting with 0xDF is treated as a signed frame and passed to
            // DecipheringApdu_GereralSigning, which allocates apdu itself when verification
            // succeeds.
            if (Convert.ToByte(InDecipheredPlainText.Substring(0, 2), 16) == 0xDF)
            {
                //公钥验签处理
                byte[] tmpCipherdataByteArr = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(InDecipheredPlainText));
                int tmpCipherdataLen = tmpCipherdataByteArr.Length;
                IntPtr cipherdataIntPtr = Marshal.AllocHGlobal(tmpCipherdataLen);
                Marshal.Copy(tmpCipherdataByteArr, 0, cipherdataIntPtr, tmpCipherdataLen);

                int tmpLen = DecipheringApdu_GereralSigning(systemTitleClient, systemTitleServer, publicKey, cipherdataIntPtr, tmpCipherdataLen, ref apdu, bJustCipher);

                // In bJustCipher mode, a failed signature check falls back to returning the
                // decrypted frame unchanged. Otherwise the signing method's result, 0 included, is
                // returned.
                if (bJustCipher && tmpLen == 0)
                {
                    byte[] returnByteArr = UsefulFunction.StringToByteArray(
                                UsefulFunction.OctetStringToString(InDecipheredPlainText));
                    apdu = Marshal.AllocHGlobal(returnByteArr.Length);
                    Marshal.Copy(returnByteArr, 0, apdu, returnByteArr.Length);
                    return returnByteArr.Length;
                }

                return tmpLen;

            }


            // Unsigned plaintext is converted back to bytes and returned in new unmanaged memory
            // owned by the caller.
            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(InDecipheredPlainText));
            apdu = Marshal.AllocHGlobal(b.Length);
            Marshal.Copy(b, 0, apdu, b.Length);
            return b.Length;
        }

        /// <summary>
        /// Builds a signed frame: tag 0xDF, the 08-prefixed fixed transaction id and both titles,
        /// two zero bytes, the length-prefixed plain APDU, a signature length byte and the
        /// signature. It sets apduTag to 0xDF and returns the byte length of the new unmanaged
        /// buffer in cipheredApdu.
        /// </summary>
        public int CipheringApdu_GereralSigning(string systemTitleClient,
                                                string systemTitleServer,
                                                string privateKey,
                                                IntPtr apdu,
                                                int apduSize,
                                                ref IntPtr cipheredApdu,
                                                ref byte apduTag)
        {
            apduTag = 0xDF;
            // LayeredData
            byte[] plainText = new byte[apduSize];
            Marshal.Copy(apdu, plainText, 0, apduSize);

            string strPlainText = UsefulFunction.ByteArrayToOctetString(plainText);
            string strTransactionId = "0102030405060708";

            UsefulFunction.SaveLog("GereralSigning - PlainText:".PadRight(50) + strPlainText, "", true);
            UsefulFunction.SaveLog("GereralSigning - TransactionId:".PadRight(50) + strTransactionId, "", true);
            UsefulFunction.SaveLog("GereralSigning - OriginatorSysTitle:".PadRight(50) + systemTitleClient, "", true);
            UsefulFunction.SaveLog("GereralSigning - RecipientSysTitle:".PadRight(50) + systemTitleServer, "", true);

            string strLenOfApdu = string.Empty;
            
            // Length prefix of the plain APDU, using the same scheme as CipheringApdu: 100 gives
            // 64 and 300 gives 82012C.
            if (apduSize < 128)
            {
                strLenOfApdu = apduSize.ToString("X2");
            }
            else if (apduSize < 256)
            {
                strLenOfApdu = "81" + apduSize.ToString("X2");
            }
            else if (apduSize < 65536)
            {
                strLenOfApdu = "82" + apduSize.ToString("X4");
            }
            else
            {
                strLenOfApdu = "83" + apduSize.ToString("X6");
            }

            // dstr2 carries the length prefix but strSignContent does not. The signature covers
            // only the header fields and the plain APDU, which is what
            // DecipheringApdu_GereralSigning rebuilds when verifying.
            string dstr2 = "08" + strTransactionId + "08" + systemTitleClient + "08" + systemTitleServer + "0000"
                        + strLenOfApdu + strPlainText;
             //Content to be Signed

            string strSignContent = "08" + strTransactionId + "08" + systemTitleClient + "08" + systemTitleServer + "0000" + strPlainText;
            UsefulFunction.SaveLog("GereralSigning - SignContent:".PadRight(50) + strSignContent, "", true);

            //Ecdsa签名
            AlgEcdsaP256WithSha256 dsaSignature = new AlgEcdsaP256WithSha256();
            byte[] privateKeyS = UsefulFunction.OctetStringToByteArray(privateKey);
            dsaSignature.SetPrivateKey(privateKeyS);

            byte[] sigValue = dsaSignature.GenerateSignature(UsefulFunction.OctetStringToByteArray(strSignContent));

            UsefulFunction.SaveLog("GereralSigning - Signature:".PadRight(50), sigValue);
            // The signature length is written as one X2 byte, so this layout fits signatures
            // shorter than 256 bytes.
            string signString = apduTag.ToString("X2") + dstr2 + sigValue.Length.ToString("X2") + UsefulFunction.ByteArrayToOctetString(sigValue);
            UsefulFunction.SaveLog("GereralSigning - SigningResult:".PadRight(50), signString, true);
            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(signString));
            int iLen = b.Length;
            cipheredApdu = Marshal.AllocHGlobal(iLen);
            Marshal.Copy(b, 0, cipheredApdu, iLen);
            return iLen;
        }
        /// <summary>
        /// Checks a 0xDF frame: it parses the fixed header, compares titles unless bJustCipher is
        /// set, rebuilds the signed content and verifies it with publicKey. On success it returns
        /// the inner APDU's length in new unmanaged memory at apdu. A wrong tag, a title mismatch
        /// or a failed verification returns 0, and the last two also set ClassDLMS.resMessage.
        /// </summary>
        public int DecipheringApdu_GereralSigning(string systemTitleClient,
                                                  string systemTitleServer,
                                                  string publicKey,
                                                  IntPtr cipheredApdu,
                                                  int cipherLength,
                                                  ref IntPtr apdu,
                                                  bool bJustCipher = false)
        {
            int apduTag = 0xDF;

            // Cipher Apdu
            byte[] cipherApduBuf = new byte[cipherLength];
            Marshal.Copy(cipheredApdu, cipherApduBuf, 0, cipherLength);

            byte tmpApduTag = cipherApduBuf[0];
            if (apduTag != tmpApduTag)
            {
                return 0;
            }

            string strApdu = UsefulFunction.ByteArrayToOctetString(cipherApduBuf);

            // The signing header fills bytes 0 to 29, so the length prefix starts at byte 30. Hex
            // positions are twice the byte offsets, so 4, 22 and 40 are bytes 2, 11 and 20.
            int TmpSecuLen = 30;
            string strTransactionId = strApdu.Substring(4, 16);
            string recvSystemTitleServer = strApdu.Substring(22, 16);
            string recvSystemTitleClient = strApdu.Substring(40, 16);

            int plainApduLen = 0;
            int plainApduHeaderLen = 0;
            int plainApduIndex = 0;
            // plainApduHeaderLen is the byte where the inner APDU starts, and plainApduIndex is
            // the first signature byte, one past the signature length byte. Example, short form
            // with length 0x20: the APDU occupies bytes 31 to 62, the length byte is 63 and the
            // signature starts at 64.
            if (strApdu.Substring(TmpSecuLen * 2, 2) == "81")
            {
                plainApduLen = Convert.ToInt32(strApdu.Substring((TmpSecuLen * 2) + 2, 2), 16);
                plainApduHeaderLen = TmpSecuLen + 2;
                plainApduIndex = TmpSecuLen + 2 + plainApduLen + 1;
            }
            else if (strApdu.Substring(TmpSecuLen * 2, 2) == "82")
            {
                plainApduLen = Convert.ToInt32(strApdu.Substring((TmpSecuLen * 2) + 2, 4), 16);
                plainApduHeaderLen = TmpSecuLen + 3;
                plainApduIndex = TmpSecuLen + 3 + plainApduLen + 1;
            }
            else if (strApdu.Substring(TmpSecuLen * 2, 2) == "83")
            {
                plainApduLen = Convert.ToInt32(strApdu.Substring((TmpSecuLen * 2) + 2, 6), 16);
                plainApduHeaderLen = TmpSecuLen + 4;
                plainApduIndex = TmpSecuLen + 4 + plainApduLen + 1;
            }
            else
            {
                plainApduLen = Convert.ToInt32(strApdu.Substring(TmpSecuLen * 2, 2), 16);
                plainApduHeaderLen = TmpSecuLen + 1;
                plainApduIndex = TmpSecuLen + 1 + plainApduLen + 1;
            }


            string plainApdu = strApdu.Substring(plainApduHeaderLen * 2, plainApduLen * 2);
            string rcvSignature = strApdu.Substring(plainApduIndex * 2);

            UsefulFunction.SaveLog("GereralSigning V- PlainText:".PadRight(50) + plainApdu, "", true);
            UsefulFunction.SaveLog("GereralSigning V- TransactionId:".PadRight(50) + strTransactionId, "", true);
            UsefulFunction.SaveLog("GereralSigning V- OriginatorSysTitle:".PadRight(50) + recvSystemTitleServer, "", true);
            UsefulFunction.SaveLog("GereralSigning V- RecipientSysTitle:".PadRight(50) + recvSystemTitleClient, "", true);
            UsefulFunction.SaveLog("GereralSigning V- Signature:".PadRight(50) + rcvSignature, "", true);

            // Unless bJustCipher is set, the titles in the frame must match the caller's, with the
            // frame's originator compared against systemTitleServer.
            if (!bJustCipher)
            {

                if (systemTitleClient != recvSystemTitleClient)
                {
                    ClassDLMS.resMessage = "systemTitleClient != recvSystemTitleClient";
                    return 0;
                }

                if (systemTitleServer != recvSystemTitleServer)
                {
                    ClassDLMS.resMessage = "systemTitleServer != recvSystemTitleServer";
                    return 0;
                }

            }

            // Rebuilt in the order the signer used: id, originator title, recipient title, two
            // zero bytes, plain APDU.
            string strAICDTSR = "08" + strTransactionId + "08" + recvSystemTitleServer + "08" + recvSystemTitleClient + "0000" + plainApdu;

            UsefulFunction.SaveLog("GereralSigning V- SignContent:".PadRight(50) + strAICDTSR, "", true);
            UsefulFunction.SaveLog("GereralSigning V- PublicKey:".PadRight(50) + publicKey, "", true);
            //公钥验签处理
            AlgEcdsaP256WithSha256 recvECDSASign = new AlgEcdsaP256WithSha256();
            recvECDSASign.SetPublicKey(publicKey);

            if (!recvECDSASign.VerifySignature(UsefulFunction.OctetStringToByteArray(strAICDTSR), UsefulFunction.OctetStringToByteArray(rcvSignature)))
            {
                UsefulFunction.SaveLog("GereralSigning V- VerifySignature:".PadRight(50) + "VerifySignature failed.", "", true);
                ClassDLMS.resMessage = "GereralSigning VerifySignature failed.";
                return 0;
            }

            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(plainApdu));
            apdu = Marshal.AllocHGlobal(b.Length);
            Marshal.Copy(b, 0, apdu, b.Length);

            return b.Length;
        }
        /// <summary>
        /// Protects an APDU with a key derived from a fresh ephemeral key pair and the server's
        /// agreement public key. The pair is returned in keyPair_Ephemeral, and its public key is
        /// signed with the client signing key and placed in the header. The frame gets tag 0xDD and
        /// a random transaction id. It returns the byte length of the new unmanaged buffer, or 0
        /// when GCM yields nothing; frameCounter is used but not incremented.
        /// </summary>
        public int CipheringApdu_GeneralCiphering_1e1s(KeyPairInfo keyPair_Agreement,
                                                KeyPairInfo keyPair_Signing,
                                                ref KeyPairInfo keyPair_Ephemeral,
                                                string authenticationKey,
                                                string systemTitleClient,
                                                string systemTitleServer,
                                                IntPtr apdu,
                                                int apduSize,
                                                byte sc,
                                                ref IntPtr cipheredApdu,
                                                ref byte apduTag)
        {
            // 1、生成临时密钥对 ephemeral key pair，<EphematicPublicKey, EphematicPrivateKey>

            byte[] publicKey = null;
            byte[] privateKey = null;
            AlgKeyPairWithEccP256 keyPair = new AlgKeyPairWithEccP256();
            // A new pair is created on each call, so successive frames carry different public keys
            // and derived keys.
            keyPair.CreateKeyPair(ref publicKey, ref privateKey);

            String strPublicKey = UsefulFunction.ByteArrayToOctetString(publicKey);
            String strPrivateKey = UsefulFunction.ByteArrayToOctetString(privateKey);

            keyPair_Ephemeral = new KeyPairInfo();
            keyPair_Ephemeral.PrivateKeyClient = strPrivateKey;
            keyPair_Ephemeral.PublicKeyClient = strPublicKey;

            UsefulFunction.SaveLog("1e1s - Ephemeral Public Key Client:".PadRight(40) + strPublicKey, "", true);
            UsefulFunction.SaveLog("1e1s - [Send] SigningContent:".PadRight(40) + strPublicKey, "", true);

            AlgEcdsaP256WithSha256 ECDSASignature = new AlgEcdsaP256WithSha256();
            ECDSASignature.SetPrivateKey(UsefulFunction.OctetStringToByteArray(keyPair_Signing.PrivateKeyClient));

            // The signature covers only the raw ephemeral public key bytes.
            string strSignature = UsefulFunction.ByteArrayToOctetString(ECDSASignature.GenerateSignature(publicKey));
            UsefulFunction.SaveLog("1e1s - [Send] Signature:".PadRight(40) + strSignature, "", true);

            // Eight random bytes form the transaction id. Here it appears in the AAD and header,
            // while the key derivation receives an empty string in that position.
            RandomNumberGenerator srnd = RandomNumberGenerator.Create();
            string strTransactionId = string.Empty;
            byte[] tmpId = new byte[8];
            srnd.GetBytes(tmpId);
            strTransactionId = UsefulFunction.ByteArrayToOctetString(tmpId);
            UsefulFunction.SaveLog("1e1s - TransactionId:".PadRight(40) + strTransactionId, "", true);

            // The ephemeral private key and the server's agreement public key feed AlgKdf together
            // with the fixed string and both titles; the hex result becomes eKey.
            string strEKey = AlgKdf.CalculateKey_KDF(privateKey,
                                                       UsefulFunction.OctetStringToByteArray(keyPair_Agreement.PublicKeyServer),
                                                       "60857405080300", systemTitleClient, "", systemTitleServer);

            // Plaint Apdu
            byte[] plainApdu = new byte[apduSize];
            Marshal.Copy(apdu, plainApdu, 0, apduSize);

            // Encryption Key
            UsefulFunction.SaveLog("1e1s - EKey:".PadRight(40) + "***", "", true);
            byte[] eKey = UsefulFunction.OctetStringToByteArray(strEKey); 

            // Init Vector
            byte[] iv = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(systemTitleClient + frameCounter.ToString("X8"))); 
            UsefulFunction.SaveLog("1e1s - IV:".PadRight(40) + strTransactionId, "", true);

            // Additinal Authenticated Data
            string strAAD = sc.ToString("X2") + authenticationKey + "08" + strTransactionId + "08" + systemTitleClient + "08" + systemTitleServer + "0000";
            // AAD: sc and authenticationKey, then the 08-prefixed id and titles and two zero
            // bytes, in the same order as the header fields.
            byte[] aad = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(strAAD));
            UsefulFunction.SaveLog("1e1s - AAD:".PadRight(40) + strAAD, "", true);

            // 加密
            UsefulFunction.SaveLog("1e1s - PlainPDU:".PadRight(40), plainApdu);
            string strTag = "";
            string cipherApdu2 = encryptObj.GCMEncryptData(plainApdu, eKey, iv, aad, ref strTag);
            UsefulFunction.SaveLog("1e1s - CipherPDU:".PadRight(40) + cipherApdu2, "", true);
            if (cipherApdu2 == "")
            {
                return 0;
            }
           
            // 生成APDU
            apduTag = 0xDD;
            // The header fields follow in this order, each id and title prefixed with 08. The
            // fixed bytes after them and the 81 80 before the public key and signature are written
            // as literals.
            string strApdu = string.Empty;
            strApdu = strApdu + "08" + strTransactionId;                                        // transaction-id
            strApdu = strApdu + "08" + systemTitleClient;                                       // originator-system-title
            strApdu = strApdu + "08" + systemTitleServer;                                       // recipient-system-title

            strApdu = strApdu + "00";                                                           // bool_ephemeral_key_or_agreement_key
            strApdu = strApdu + "00";                                                           // KeyAgreementKey
            strApdu = strApdu + "01";                                                           // Ephemeral (key exchange using ephemeral DH)
            strApdu = strApdu + "02";                                                           // data-protection-kek (KEK = Key Exchange Key)
            strApdu = strApdu + "0101";                                                         // key-agreement-scheme

            // Signature
            strApdu = strApdu + "81" + "80" + strPublicKey
                               + strSignature;

            // Security header: sc plus the same counter value used in the IV.
            string strApdu2 = sc.ToString("X2") + frameCounter.ToString("X8");

            string strApdu3 = "";
            int iLen = (strApdu2.Length + cipherApdu2.Length + strTag.Length) / 2;
            // Only the short, 0x81 and 0x82 forms are produced here. Example: 5 header bytes, 100
            // ciphertext bytes and a 12-byte tag give 117, written as 75.
            if (iLen < 128)
            {
                strApdu3 = iLen.ToString("X2");
            }
            else if (iLen < 256)
            {
                strApdu3 = "81" + iLen.ToString("X2");
            }
            else
            {
                strApdu3 = "82" + iLen.ToString("X4");
            }

            // iLen is recomputed from the full string, because the earlier value counted only the
            // security data.
            string strApduResult = apduTag.ToString("X2") + strApdu + strApdu3 + strApdu2 + cipherApdu2 + strTag; ;
            iLen = strApduResult.Length / 2;
            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(strApduResult));

            cipheredApdu = Marshal.AllocHGlobal(iLen);
            Marshal.Copy(b, 0, cipheredApdu, iLen);
            return iLen;
        }

        /// <summary>
        /// Unwraps a 0xDD frame with a key derived from the agreement key pair and the received
        /// transaction id and titles. It checks the control byte and tag and returns the plain
        /// length in new unmanaged memory at apdu, or 0.
        /// </summary>
        public int DecipheringApdu_GeneralCiphering_1e1s(
                                                KeyPairInfo keyPair_Agreement,
                                                KeyPairInfo keyPair_Signing,
                                                ref KeyPairInfo keyPair_Ephemeral,
                                                string authenticationKey,
                                                IntPtr cipheredApdu,
                                                int cipherLength,
                                                ref IntPtr apdu,
                                                byte apduTag)
        {
            int testTag = 0xDD;

            // Cipher Apdu
            byte[] cipherApduBuf = new byte[cipherLength];
            Marshal.Copy(cipheredApdu, cipherApduBuf, 0, cipherLength);

            // The first byte of the frame must be 0xDD.
            byte tmpApduTag = cipherApduBuf[0];
            if (testTag != tmpApduTag)
            {
                return 0;
            }

            string apdu2 = UsefulFunction.ByteArrayToOctetString(cipherApduBuf);

            // Hex positions 4, 22 and 40 are bytes 2, 11 and 20: transaction id, originator title
            // and recipient title, assuming eight-byte fields.
            string recvTransactionId = apdu2.Substring(4, 16);
            string recvSystemTitleClient = apdu2.Substring(22, 16);
            string recvSystemTitleServer = apdu2.Substring(40, 16);

            string strEKey = AlgKdf.CalculateKey_KDF(UsefulFunction.OctetStringToByteArray(keyPair_Agreement.PrivateKeyClient),
                                                       UsefulFunction.OctetStringToByteArray(keyPair_Agreement.PublicKeyServer),
                                         "60857405080300", recvSystemTitleClient, "08" + recvTransactionId, recvSystemTitleServer);
            byte[] eKey = UsefulFunction.OctetStringToByteArray(strEKey);
            UsefulFunction.SaveLog("1e1s - EKey:".PadRight(40) + "***", "", true);

            byte[] tag2 = new byte[12];

            // Offset of the length prefix. In the layout written by
            // CipheringApdu_GeneralCiphering_1e1s, bytes 0 to 33 are fields and fixed bytes and 34
            // and 35 hold 81 80. Placing the prefix at 164 leaves 128 bytes for the public key and
            // signature in between.
            int index = 164;
            int datalen = cipherApduBuf.Length - index;
            byte m = 0;
            if (cipherApduBuf[index] == 0x82)
            {
                index = index + 3;
                datalen = datalen - 3;
            }
            else if (cipherApduBuf[index] == 0x81)
            {
                index = index + 2;
                datalen = datalen - 2;
            }
            else
            {
                index++;
                datalen--;
            }

            // datalen is the bytes after the prefix minus the control byte, counter and 12-byte
            // tag. Example: a 200-byte frame with a short prefix gives 200 - 164 - 1 - 17 = 18
            // body bytes at 170 to 187, with the tag at 188 to 199.
            datalen = datalen - 1 - 4 - 12;
            String DecipheredApdu = "";
            m = cipherApduBuf[index];
            // Only control bytes 0x30, 0x31 and 0x32 are accepted; anything else returns 0. The
            // tag always comes from the last 12 bytes of the frame.
            if (m == 0x30 || m == 0x31 || m == 0x32)
            {
                Array.Copy(cipherApduBuf, cipherApduBuf.Length - 12, tag2, 0, 12);
                DecipheredApdu = UsefulFunction.BytesToVisibleString(tag2);
            }
            else
            {
                return 0;
            }
            index++;

            //Additional Authenticated Data
            string aad2 = m.ToString("X2") + authenticationKey + "08" + recvTransactionId + "08" + recvSystemTitleClient + "08" + recvSystemTitleServer + "0000";
            byte[] aad = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(aad2));
            UsefulFunction.SaveLog("1e1s - AAD:".PadRight(40) + aad2, "", true);

            //Frame Counter
            uint frameCounterReceive = (uint)(cipherApduBuf[index] * 0x1000000 + cipherApduBuf[index + 1] * 0x10000 + cipherApduBuf[index + 2] * 0x100 + cipherApduBuf[index + 3]);
            index += 4;

            // The IV is built from the originator title in the frame and the received counter. No
            // ordering check against LastReceiveFrameCounter happens in this method.
            string ivS = recvSystemTitleClient + frameCounterReceive.ToString("X8");
            byte[] iv = UsefulFunction.OctetStringToByteArray(ivS);
            UsefulFunction.SaveLog("1e1s - IV:".PadRight(40) + ivS, "", true);

            // The outgoing counter advances on every call that gets this far, before decryption
            // and the tag check.
            frameCounter++;

            byte[] encryptApduBuf = new byte[datalen];
            Array.Copy(cipherApduBuf, index, encryptApduBuf, 0, datalen);

            String DecipheredTag = "";
            UsefulFunction.SaveLog("1e1s - CipherPdu:".PadRight(40), encryptApduBuf);
            string InDecipheredPlainText = encryptObj.GCMDecryptData(encryptApduBuf, eKey, iv, aad, ref DecipheredTag);
            UsefulFunction.SaveLog("1e1s - Decrypt Tag:".PadRight(40) + DecipheredTag, "", true);
            UsefulFunction.SaveLog("1e1s - Get Tag:".PadRight(40) + DecipheredApdu, "", true);
            UsefulFunction.SaveLog("1e1s - PlainPdu:".PadRight(40) + InDecipheredPlainText, "", true);

            if (InDecipheredPlainText == "")
            {
                return 0;
            }

            // A tag mismatch sets ClassDLMS.resMessage; a match returns the plaintext in
            // caller-owned unmanaged memory.
            if (DecipheredApdu != DecipheredTag)
            {
                ClassDLMS.resMessage = "tag error";
                return 0;
            }

            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(InDecipheredPlainText));
            apdu = Marshal.AllocHGlobal(b.Length);
            Marshal.Copy(b, 0, apdu, b.Length);
            return b.Length;
        }

        /// <summary>
        /// Protects an APDU with a key derived from the static agreement pair, the fixed string,
        /// both titles and the 08-prefixed random transaction id. The resulting 0xDD frame carries
        /// no key material in its header. It returns the byte length of the new unmanaged buffer,
        /// or 0 when GCM returns nothing; frameCounter is used but not incremented.
        /// </summary>
        public int CipheringApdu_GeneralCiphering_0e2s(KeyPairInfo keyPair_Agreement,
                                                string authenticationKey,
                                                string systemTitleClient,
                                                string systemTitleServer,
                                                IntPtr apdu,
                                                int apduSize,
                                                byte sc,
                                                ref IntPtr cipheredApdu,
                                                ref byte apduTag)
        {
            // Init Random Number
            RandomNumberGenerator srnd = RandomNumberGenerator.Create();
            string strTransactionId = string.Empty;
            byte[] tmpId = new byte[8];
            srnd.GetBytes(tmpId);
            strTransactionId = UsefulFunction.ByteArrayToOctetString(tmpId);

            // strIv holds the 08-prefixed transaction id, not the GCM IV: it goes into the KDF and
            // stands in the AAD where 08 plus the id appears in the other layouts.
            string strIv = "08" + strTransactionId;
            string strOKey = AlgKdf.CalculateKey_KDF(UsefulFunction.OctetStringToByteArray(keyPair_Agreement.PrivateKeyClient),
                                                       UsefulFunction.OctetStringToByteArray(keyPair_Agreement.PublicKeyServer),
                                         "60857405080300", systemTitleClient, strIv, systemTitleServer);

            // Plaint Apdu
            byte[] plainApdu = new byte[apduSize];
            Marshal.Copy(apdu, plainApdu, 0, apduSize);

            // Encryption Key
            byte[] eKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(strOKey));
            UsefulFunction.SaveLog("0e2s - EKey:".PadRight(40) + "***", "", true);
            // Initialization Vector
            string strIv2 = systemTitleClient + frameCounter.ToString("X8");
            // The GCM IV is the client title plus frameCounter as eight hex digits, as in
            // CipheringApdu.
            byte[] iv = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(strIv2));
            UsefulFunction.SaveLog("0e2s - IV:".PadRight(40) + strIv2, "", true);

            // Additinal Authenticated Data
            string strAAD = sc.ToString("X2") + authenticationKey + strIv + "08" + systemTitleClient + "08" + systemTitleServer + "0000";
            // AAD: sc, authenticationKey, the prefixed id, both titles and two zero bytes, so the
            // receiver can rebuild it from header fields alone.
            byte[] aad = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(strAAD));
            UsefulFunction.SaveLog("0e2s - AAD:".PadRight(40) + strAAD, "", true);

            // 加密
            UsefulFunction.SaveLog("0e2s - PlainPdu:".PadRight(40), plainApdu);
            string strGMAes8Tag = "";
            string cipherApdu2 = encryptObj.GCMEncryptData(plainApdu, eKey, iv, aad, ref strGMAes8Tag);

            UsefulFunction.SaveLog("0e2s - CipherPdu:".PadRight(40) + cipherApdu2, "", true);
            if (cipherApdu2 == "")
            {
                return 0;
            }

            // 生成APDU
            apduTag = 0xDD;
            // Same field order as the 1e1s frame, but with 0102 after the fixed bytes and a single
            // 00 where 1e1s puts the public key and signature. This places the length prefix at
            // byte 35.
            string strApdu = string.Empty;
            strApdu = strApdu + "08" + strTransactionId;                                        // transaction-id
            strApdu = strApdu + "08" + systemTitleClient;                                       // originator-system-title
            strApdu = strApdu + "08" + systemTitleServer;                                       // recipient-system-title

            strApdu = strApdu + "00";                                                           // bool_ephemeral_key_or_agreement_key
            strApdu = strApdu + "00";                                                           // KeyAgreementKey
            strApdu = strApdu + "01";                                                           // Ephemeral (key exchange using ephemeral DH)
            strApdu = strApdu + "02";                                                           // data-protection-kek (KEK = Key Exchange Key)
            strApdu = strApdu + "0102";                                                         // key-agreement-scheme

            strApdu = strApdu + "00";

            // Security header: sc plus the counter value that also went into the IV.
            string strApdu2 = sc.ToString("X2") + frameCounter.ToString("X8");

            string strApdu3 = "";
            int iLen = (strApdu2.Length + cipherApdu2.Length + strGMAes8Tag.Length) / 2;
            // Only the short, 0x81 and 0x82 length forms are produced; for example, 117 bytes
            // gives 75 and 300 gives 82012C.
            if (iLen < 128)
            {
                strApdu3 = iLen.ToString("X2");
            }
            else if (iLen < 256)
            {
                strApdu3 = "81" + iLen.ToString("X2");
            }
            else
            {
                strApdu3 = "82" + iLen.ToString("X4");
            }

            string strApduResult = apduTag.ToString("X2") + strApdu + strApdu3 + strApdu2 + cipherApdu2 + strGMAes8Tag;
            // iLen is recomputed from the whole frame string, so the returned length includes the
            // tag, header and prefix.
            iLen = strApduResult.Length / 2;
            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(strApduResult));

            cipheredApdu = Marshal.AllocHGlobal(iLen);
            Marshal.Copy(b, 0, cipheredApdu, iLen);
            return iLen;
        }

        /// <summary>
        /// Unwraps a 0xDD frame produced in the 0e2s layout with the static agreement pair. It
        /// returns the plain length in new unmanaged memory at apdu, or 0 on a wrong outer tag,
        /// wrong control byte, empty result or tag mismatch.
        /// </summary>
        public int DecipheringApdu_GeneralCiphering_0e2s(
                                            KeyPairInfo keyPair_Agreement,
                                            string authenticationKey,
                                            IntPtr cipheredApdu,
                                            int cipherLength,
                                            ref IntPtr apdu,
                                            byte apduTag)
        {
            int testTag = 0xDD;

            // Cipher Apdu
            byte[] cipherApduBuf = new byte[cipherLength];
            Marshal.Copy(cipheredApdu, cipherApduBuf, 0, cipherLength);

            byte tmpApduTag = cipherApduBuf[0];
            if (testTag != tmpApduTag)
            {
                return 0;
            }

            string apdu2 = UsefulFunction.ByteArrayToOctetString(cipherApduBuf);

            string recvTransactionId = apdu2.Substring(4, 16);
            string recvSystemTitleClient = apdu2.Substring(22, 16);
            string recvSystemTitleServer = apdu2.Substring(40, 16);
            // Rebuilds the 08-prefixed transaction id, so that the KDF input and the AAD match
            // what the sender used.
            string strIvCI = "08" + recvTransactionId;

            string strOKey = AlgKdf.CalculateKey_KDF(UsefulFunction.OctetStringToByteArray(keyPair_Agreement.PrivateKeyClient),
                                                       UsefulFunction.OctetStringToByteArray(keyPair_Agreement.PublicKeyServer),
                                         "60857405080300", recvSystemTitleClient, strIvCI, recvSystemTitleServer);
            byte[] eKey = UsefulFunction.OctetStringToByteArray(strOKey);
            UsefulFunction.SaveLog("0e2s - EKey:".PadRight(40) + "***", "", true);

            byte[] tag2 = new byte[12];

            // Offset 35 follows the 0e2s header layout; the one-, two- and three-byte prefix cases
            // move index to the control byte, e.g. a 0x81 prefix leaves it at 37.
            int index = 35;
            int datalen = cipherApduBuf.Length - index;
            byte m = 0;
            if (cipherApduBuf[index] == 0x82)
            {
                index = index + 3;
                datalen = datalen - 3;
            }
            else if (cipherApduBuf[index] == 0x81)
            {
                index = index + 2;
                datalen = datalen - 2;
            }
            else
            {
                index++;
                datalen--;
            }

            // datalen loses the control byte, four counter bytes and the 12-byte tag, leaving only
            // the ciphertext between counter and tag.
            datalen = datalen - 1 - 4 - 12;
            string DecipheredApdu = "";
            m = cipherApduBuf[index];
            // Control bytes other than 0x30, 0x31 and 0x32 return 0. The tag is taken from the
            // last 12 bytes of the frame.
            if (m == 0x30 || m == 0x31 || m == 0x32)
            {
                Array.Copy(cipherApduBuf, cipherApduBuf.Length - 12, tag2, 0, 12);
                DecipheredApdu = UsefulFunction.BytesToVisibleString(tag2);
            }
            else
            {
                return 0;
            }
            index++;

            //Additional Authenticated Data
            string aad2 = m.ToString("X2") + authenticationKey + strIvCI + "08" + recvSystemTitleClient + "08" + recvSystemTitleServer + "0000";
            byte[] aad = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(aad2));
            UsefulFunction.SaveLog("0e2s - AAD:".PadRight(40) + aad2, "", true);

            //Frame Counter
            uint frameCounterReceive = (uint)(cipherApduBuf[index] * 0x1000000 + cipherApduBuf[index + 1] * 0x10000 + cipherApduBuf[index + 2] * 0x100 + cipherApduBuf[index + 3]);
            index += 4;

            string ivS = recvSystemTitleClient + frameCounterReceive.ToString("X8");
            byte[] iv = UsefulFunction.OctetStringToByteArray(ivS);
            UsefulFunction.SaveLog("0e2s - IV:".PadRight(40) + ivS, "", true);

            // The outgoing counter advances here on every call that reaches this point, even if
            // decryption or the tag check then fails.
            frameCounter++;

            byte[] encryptApduBuf = new byte[datalen];
            Array.Copy(cipherApduBuf, index, encryptApduBuf, 0, datalen);

            UsefulFunction.SaveLog("0e2s - CipherPdu:".PadRight(40), encryptApduBuf);
            String DecipheredTag = "";
            String DecipheredPlainText = encryptObj.GCMDecryptData(encryptApduBuf, eKey, iv, aad, ref DecipheredTag);
            UsefulFunction.SaveLog("0e2s - Decrypt Tag:".PadRight(40) + DecipheredTag, "", true);
            UsefulFunction.SaveLog("0e2s - Get Tag:".PadRight(40) + DecipheredApdu, "", true);
            UsefulFunction.SaveLog("0e2s - PlainPdu:".PadRight(40) + DecipheredPlainText, "", true);
            if (DecipheredPlainText == "")
            {
                return 0;
            }

            // A tag mismatch sets ClassDLMS.resMessage and returns 0; otherwise the plaintext goes
            // back in caller-owned unmanaged memory.
            if (DecipheredApdu != DecipheredTag)
            {
                ClassDLMS.resMessage = "tag error";
                return 0;
            }

            byte[] b = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(DecipheredPlainText));
            apdu = Marshal.AllocHGlobal(b.Length);
            Marshal.Copy(b, 0, apdu, b.Length);
            return b.Length;
        }
    }

}
