/*
 * Drives a COSEM image transfer object: it reads the object's attributes and invokes its methods
 * to send an image to the device. Transfer_Initiate calls method 1 with the image identifier and
 * size. BlockTransfer sends one numbered block through method 2, while BlockTransferWithPBlock
 * splits a whole buffer into blocks. ImageVerify and ImageActivate call methods 3 and 4, in the
 * order the image transfer process follows. Every exchange goes through the shared ClDLMS protocol
 * manager. When the association does not use the confirmed service, replies are not parsed and a
 * successful send counts as success. Block sends retry up to four times, and verify and activate
 * treat a TemporaryFailure message as success.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 18 image transfer
    /// </summary>
    public class ClassImageTransfer : ClassBase
    {
        /// <summary>
        /// Attribute 2, read and written as double-long-unsigned.
        /// </summary>
        private uint imageBlockSize; //0-0:44.0.0*0  Image_block_size attribute
        /// <summary>
        /// Attributes 3, 4 and 6 have getters only, so they change only through GetRequest.
        /// </summary>
        private string imageTransferredBlocksStatus = ""; //0-0:44.0.0*1  Image_transferred_blocks_status
        private uint imageFirstNotTransferredBlockNumber; //0-0:44.0.0*2  Image_first_not_transferred_block_number	
        private bool imageTransferEnabled; //0-0:44.0.0*3  Image_transfer_enabled	
        private ImageTransferStatus imageTransferProcessStatus; // 0-0:44.0.0*4  Image_transfer_status
        /// <summary>
        /// Starts as an empty list and is replaced as a whole by a read of attribute 7.
        /// </summary>
        private List<ImageToActivateInfo> imageToActivateInformation = new List<ImageToActivateInfo>(); //0-0:44.0.0*5  ImageToActivateInfo	
        public uint ImageBlockSize
        {
            get
            {
                return imageBlockSize;
            }
            set { imageBlockSize = value; }
        }
        public String ImageTransferredBlocksStatus
        {
            get { return imageTransferredBlocksStatus; }
        }
        public uint ImageFirstNotTransferredBlockNumber
        {
            get { return imageFirstNotTransferredBlockNumber; }
        }
        public bool ImageTransferEnabled
        {
            get { return imageTransferEnabled; }
            set { imageTransferEnabled = value; }
        }
        public ImageTransferStatus ImageTransferProcessStatus
        {
            get { return imageTransferProcessStatus; }
        }
        public List<ImageToActivateInfo> ImageToActivateInformation
        {
            get { return imageToActivateInformation; }
        }
        public ClassImageTransfer(ClassDLMS DLMS) : base(DLMS)
        {
            classId = (ushort)CosemClassId.ImageTransfer;
        }

        public override bool GetRequest()
        {
            // Attribute 0 is refused before any traffic is sent, and without a resMessage.
            if (AttributeID == 0)
            {
                return false;
            }

            return GetRequestNormal();
        }

        private bool GetRequestNormal()
        {
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance attr = new ObjectInstance();
            attr.CLSID = classId;
            attr.OBISCode = OBISCode;
            attr.AttrID = AttributeID;
            attrList.Add(attr);

            byte invokedPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                invokedPriority = 0xc1;
            }
            else
            {
                invokedPriority = 0x81;
            }
            string strReq = ParseXML.BuildGetRequestNormal(invokedPriority, attr);
            string strResp = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strResp) == false)
            {
                return false;
            }
            // Without the confirmed service there is no reply to decode, so the read succeeds and
            // every field keeps its old value.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == false)
            {
                return true;
            }

            Hashtable blockData = new Hashtable();
            Hashtable data = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strResp, attrList, ref blockData) == true)
            {
                data = ClDLMS.ProtocolManager.GetBlockData(blockData, attrList, false);
            }
            else
            {
                data = blockData;
            }

            if (data == null)
            {
                return false;
            }

            string str;
            string strErrorTitle = "DataAccessError";
            if (data.ContainsKey("Data1") == true)
            {
                if (data["Data1"] == null)
                {
                    return false;
                }
                str = data["Data1"].ToString();
                if (String.Compare(strErrorTitle, 0, str, 0, strErrorTitle.Length, true) == 0)
                {
                    ClassDLMS.resMessage = str;
                    return false;
                }
                if (attr.AttrID == 1)
                {
                    LogicalName = (string) data["Data1"];
                }
                else if (attr.AttrID == 2)
                {
                    // The value goes through its text form, so any decoded number or numeric
                    // string from 0 to 4294967295 is accepted. Other text throws FormatException
                    // or OverflowException.
                    imageBlockSize = (uint) UInt32.Parse((string) data["Data1"].ToString());
                }
                else if (attr.AttrID == 3)
                {
                    imageTransferredBlocksStatus = (string) data["Data1"];
                }
                else if (attr.AttrID == 4)
                {
                    imageFirstNotTransferredBlockNumber =
                        (uint) UInt32.Parse((string) data["Data1"].ToString());
                }
                else if (attr.AttrID == 5)
                {
                    // Attributes 5 and 6 use direct casts, which need a boxed bool and a boxed
                    // ImageTransferStatus respectively.
                    imageTransferEnabled = (bool) data["Data1"];
                }
                else if (attr.AttrID == 6)
                {
                    imageTransferProcessStatus = (ImageTransferStatus) data["Data1"];
                }
                else if (attr.AttrID == 7)
                {
                    imageToActivateInformation = (List<ImageToActivateInfo>) data["Data1"];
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
        /// Only attributes 2 and 5 are written; every other number is refused with a message.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetIntegerRequest(imageBlockSize, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 5)
            {
                return SetBooleanRequest(imageTransferEnabled);
            }
            else
            {
                ClassDLMS.resMessage = "This attribute is not support setting";
                return false;
            }
        }

        /// <summary>
        /// 初始化数据传输
        /// </summary>
        /// <param name="imageIdentifier"></param>
        /// <param name="imageSize"></param>
        /// <returns></returns>
        public bool Transfer_Initiate(string imageIdentifier, uint imageSize)
        {
            // Selects method 1 on the inherited MethodID before the request is built;
            // BlockTransfer later sets it to 2.
            MethodID = 1;
            string outString = "";
            TransferInitiateInfo transferInfo;
            transferInfo = new TransferInitiateInfo();
            // The identifier is converted to octet-string text before encoding; the size is passed
            // as given.
            transferInfo.ImageIdentifier = UsefulFunction.StringToOctetString(imageIdentifier);
            transferInfo.ImageSize = imageSize;
            if (BuildXmlTextFromObjectType(transferInfo, ref outString, XmlType.ActionRequestNormal) == true)
            {
                string res = "";
                if (ClDLMS.ProtocolManager.SendRecvXml(outString, ref res) == false)
                {
                    return false;
                }

                // Without the confirmed service the reply is not checked. Otherwise it must parse
                // as an action response that carries no data.
                if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == false)
                {
                    return true;
                }
                return ParseXML.ParseActionResponseNoData(res);
            }
            else
            {
                return false;
            }
        }

        // 有相应的块传输
        public bool BlockTransferWithPBlock(string blockBuffer)
        {
            // Splits the hex string into equal blocks that fit the link. Example: 2000 hex chars
            // (1000 bytes) with maxToSend 300 gives 1000/300+1 = 4 blocks of 250. Length is
            // counted in bytes and doubled for Substring; leftover bytes go one each to the first blocks.
            int maxToSend = ClDLMS.ProtocolManager.MaxInfoLengthToSend;
            int blockCount = blockBuffer.Length / 2 / maxToSend + 1; //需要这么多块
            int length = blockBuffer.Length / 2 / blockCount; //每块的长度
            // An empty buffer still gives blockCount 1 and length 0, so one empty block is sent.
            int remainder = blockBuffer.Length / 2 % blockCount;
            // Unlike BlockTransfer, this method does not assign MethodID, so whatever value was
            // last set on the inherited property stays in place.
            TransferBlock transData;
            for (int i = 0; i < blockCount; i++)
            {
                string outString = "";
                // This starting value is always replaced by the branches below.
                XmlType actionType = XmlType.ActionRequestWithFirstPBlock;
                transData = new TransferBlock();
                transData.BlockNumber = (uint) i;
                // Worked case with a leftover: 1001 bytes with maxToSend 300 gives 4 blocks,
                // length 250 and remainder 1. Block 0 starts at 0 and holds 251 bytes. Block 1
                // starts at 251, block 2 at 501 and block 3 at 751, each holding 250 bytes, ending
                // exactly at 1001.
                int offset = i * length + Math.Min(i, remainder);
                transData.BlockBuffer = blockBuffer.Substring(offset * 2, (length + (i < remainder ? 1 : 0)) * 2);
                // The first block uses the first-pblock type, the last uses the next-pblock type,
                // and any block in between uses the plain pblock type. With 4 blocks, block 0 is
                // first, blocks 1 and 2 are plain, and block 3 is next; a single block takes only
                // the first branch.
                if (i == 0)
                {
                    actionType = XmlType.ActionRequestWithFirstPBlock;
                }
                else if (i == blockCount - 1)
                {
                    actionType = XmlType.ActionRequestWithNextPBlock;
                }
                else
                {
                    actionType = XmlType.ActionRequestWithPBlock;
                }
                if (BuildXmlTextFromObjectType(transData, ref outString, actionType,false) == true)
                {
                    string res = "";
                    // Up to four tries per block, retrying on a false return or any exception;
                    // after four failures the block transfer fails.
                    int j = 0;
                    for (; j < 4; j++)
                    {
                        res = "";
                        try
                        {
                            if (ClDLMS.ProtocolManager.SendRecvXml(outString, ref res) == false)
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                        break;
                    }

                    // In confirmed mode the try count is not checked: an empty reply from the last
                    // try fails the transfer, and any reply must parse as a positive action
                    // response. In unconfirmed mode the transfer fails only when all four tries
                    // failed.
                    if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
                    {
                        if (res.Length > 0)
                        {
                            if (ParseXML.ParseActionResponseNoData(res) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (j == 4)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends one numbered block through method 2, with up to four tries. A false return or any
        /// exception from SendRecvXml moves on to the next try.
        /// </summary>
        public bool BlockTransfer(uint blockNumber, string blockBuffer, bool noResponse = false)
        {
            MethodID = 2;
            string outString = "";
            TransferBlock transData;
            transData = new TransferBlock();
            transData.BlockNumber = blockNumber;
            transData.BlockBuffer = blockBuffer;
            if (BuildXmlTextFromObjectType(transData, ref outString, XmlType.ActionRequestNormal, false) == true)
            {
                string res = "";
                int i = 0;
                // After the loop, i equals 4 only if every try failed; the unconfirmed branch
                // below uses this.
                for (; i < 4; i++)
                {
                    res = "";
                    try
                    {
                        if (ClDLMS.ProtocolManager.SendRecvXml(outString, ref res) == false)
                        {
                            continue;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                    break;
                }

                if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
                {
                    if (res.Length > 0)
                    {
                        if (ParseXML.ParseActionResponseNoData(res) == false)
                        {
                            // noResponse relaxes only the confirmed case: a reply that does not
                            // parse as success is then accepted, but an empty reply still fails.
                            if (noResponse == false)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (i == 4)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// actionType 1 invokes method 3 through MethodNoData; any other value goes through
        /// ActionDataWithInteger0. When the call fails and resMessage is exactly TemporaryFailure,
        /// case-sensitive, the result becomes true; any other message keeps it false.
        /// </summary>
        public bool ImageVerify(int actionType)
        {
            bool res;
            if (actionType == 1)
            {
                res = MethodNoData(3, 1);
            }
            else
            {
                res = ActionDataWithInteger0((byte) 3);
            }

            if (!res)
            {
                if (ClassDLMS.resMessage == "TemporaryFailure")
                {
                    res = true;
                }
            }
            return res;
        }

        /// <summary>
        /// Always uses the integer-0 form and, unlike the overload above, reports TemporaryFailure
        /// as a failure.
        /// </summary>
        public bool ImageVerify()
        {
            return ActionDataWithInteger0((byte) 3);
        }

        //0-0:44.0.0.255  Activate image()  method
        public bool ImageActivate(int actionType)
        {
            // Same shape as ImageVerify(int) but for method 4. actionType 1 uses MethodNoData,
            // other values use ActionDataWithInteger0, and a TemporaryFailure message turns a
            // failure into true.
            bool res;
            if (actionType == 1)
            {
                res = MethodNoData(4, 1);
            }
            else
            {
                res = ActionDataWithInteger0((byte) 4);
            }

            if (!res)
            {
                if (ClassDLMS.resMessage == "TemporaryFailure")
                {
                    res = true;
                }
            }
            return res;
        }
    }
}
