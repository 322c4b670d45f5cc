/*
 * Splits an outgoing DLMS PDU into fixed-size General Block Transfer blocks and builds and parses
 * GBT control objects. Building and parsing go through XML, using the native COSEM converter. It
 * also joins received blocks back into one PDU. On sending, GetGbtSetContent cuts the PDU, an Init
 * method makes the GeneralBlockTransfer object, and GbtObjToPdu turns it into a native PDU buffer.
 * On receiving, ParseGBTData turns each reply into a GeneralBlockTransfer, and GetSendBNA finds
 * the highest block number reached without a gap. GetPduBufferByGbtLst then sorts the blocks by
 * number and joins their data, and most steps log their bytes or XML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

namespace Melsazo.DLMS
{
    public class GbtCommon
    {
        /// <summary>
        /// GBT参数块数据处理
        /// </summary>
        public static byte GBT_Send_W = 3;

        /// <summary>
        /// 将输入数据转为GBT分块处理
        /// </summary>
        /// <param name="OutPDUBuffer"></param>
        /// <param name="outPDUSize"></param>
        /// <param name="maxPduLength"></param>
        /// <param name="maxBN"></param>
        /// <returns></returns>
        internal static byte[][] GetGbtSetContent(IntPtr OutPDUBuffer, int outPDUSize, int maxPduLength, ref int maxBN)
        {
            // The native buffer is first copied into a managed array, so the split works on plain
            // bytes; outPDUSize must not exceed the bytes behind OutPDUBuffer.
            byte[] outPDU = new byte[outPDUSize];
            Marshal.Copy(OutPDUBuffer, outPDU, 0, outPDUSize);
            UsefulFunction.SaveLog($"{"GBT.Send - TotalPdu:".PadRight(30)}", outPDU);

            // Block count is the ceiling of size over block length and is returned through maxBN:
            // 250 bytes with maxPduLength 100 give 2 full blocks plus a 50-byte remainder, so
            // maxBN becomes 3. maxPduLength must be positive, and an empty PDU yields zero blocks.
            maxBN = outPDUSize / maxPduLength;
            int partialBlockSize = outPDUSize % maxPduLength;
            if (partialBlockSize > 0)
            {
                maxBN += 1;
            }
            byte[][] dataBlocks = new byte[maxBN][];
            string str = $"TotalPduSize:{outPDUSize}, MaxPduSize:{maxPduLength}, TotalBlockNumber:{maxBN}";
            UsefulFunction.SaveLog($"{"GBT.Send - BlockInfo:".PadRight(30)}{str}", "", true);
            for (int i = 0; i < maxBN; i++)
            {
                // Only the last block can be short, and only when there is a remainder: in the
                // 250/100 case blocks 0 and 1 copy 100 bytes from offsets 0 and 100, and block 2
                // copies 50 bytes from offset 200.
                if ((partialBlockSize > 0) && (i == (maxBN - 1)))
                {
                    dataBlocks[i] = new byte[partialBlockSize];
                    Array.Copy(outPDU, i * maxPduLength, dataBlocks[i], 0, partialBlockSize);
                }
                else
                {
                    dataBlocks[i] = new byte[maxPduLength];
                    Array.Copy(outPDU, i * maxPduLength, dataBlocks[i], 0, maxPduLength);
                }
            }
            return dataBlocks;
        }

        /// <summary>
        /// 初始化GBT发送协议参数对象
        /// </summary>
        /// <returns></returns>
        internal static GeneralBlockTransfer InitGbtSetSendObj()
        {
            // Sending-side control object with LB and STR both zero; block numbers and block data
            // are not set here.
            return new GeneralBlockTransfer { LB = 0x0, STR = 0x0, W = GBT_Send_W };
        }

        /// <summary>
        /// 初始化GBT返回协议参数对象
        /// </summary>
        /// <returns></returns>
        internal static GeneralBlockTransfer InitGbtGetSendObj()
        {
            // Differs from the sending object in LB being 0x80 and in block number, acknowledged
            // number and block data being set explicitly to zero and empty.
            return new GeneralBlockTransfer { LB = 0x80, STR = 0x0, W = GBT_Send_W, BlockNumber = 0x0, BlockNumberAck = 0x0, BlockData = string.Empty };
        }

        /// <summary>
        /// GBT转换为PDU
        /// </summary>
        /// <param name="GBT_Send"></param>
        /// <param name="PDUBuffer"></param>
        /// <returns></returns>
        internal static int GbtObjToPdu(GeneralBlockTransfer GBT_Send, ref IntPtr PDUBuffer)
        {
            //转换为XML
            string strXmlGbt = Melsazo.DLMS.ParseXML.BuildGBTSendRequest(GBT_Send);
            UsefulFunction.SaveLog($"{"GBT.Send - SendXml:".PadRight(30)}{"\n"}{UsefulFunction.ShowFormatXml(strXmlGbt)}", "", true);
            CosemAPI.XmlPduStatus status = default(CosemAPI.XmlPduStatus);
            CosemAPI.KFCosem_XmlToPdu(strXmlGbt, ref PDUBuffer, ref status);
            // Any nonzero ErrorKind counts as failure: the converter's message is kept in
            // ClassDLMS.resMessage for the caller and 3 is returned, while 0 means the PDU was
            // written through PDUBuffer.
            if (status.ErrorKind != 0)
            {
                ClassDLMS.resMessage = status.ErrorMessage;
                UsefulFunction.SaveLog($"{"GBT - XmlToPdu Error:".PadRight(30)}{strXmlGbt}", "", true);
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// 解析GBT数据(此种情况需传入的PDU为IntPtr类型才能使用)
        /// </summary>
        /// <param name="PDUBuffer"></param>
        /// <param name="gbt"></param>
        /// <returns></returns>
        internal static GBTResult ParseGBTData(IntPtr PDUBuffer, ref GeneralBlockTransfer gbt)
        {
            try
            {
                // PDUBuffer here is a buffer handle, not raw bytes; its data pointer and length
                // are fetched through the HDLC accessors, and the managed copy is made only for
                // logging.
                IntPtr pDUBufferData = HDLCAPI.KFHDLC_BufferData(PDUBuffer);
                int pDUBufferSize = HDLCAPI.KFHDLC_BufferSize(PDUBuffer);
                byte[] originalPdu = new byte[pDUBufferSize];
                Marshal.Copy(pDUBufferData, originalPdu, 0, pDUBufferSize);
                UsefulFunction.SaveLog($"{"GBT - OriginalPDU:".PadRight(30)}", originalPdu);

                //将解析为GBT
                string strXml = "";
                CosemAPI.XmlPduStatus xmlPduStatus = new CosemAPI.XmlPduStatus();

                IntPtr bufferXmlGbt = new IntPtr();
                // The conversion status is not examined; the result depends only on whether
                // ParseXMLToGbt accepts the produced XML.
                CosemAPI.KFCosem_PduToXml(pDUBufferData, pDUBufferSize, ref bufferXmlGbt, ref xmlPduStatus);
                strXml = CosemAPI.IntPtrToString(ref bufferXmlGbt);
                UsefulFunction.SaveLog($"{"GBT - ParseGBTData:".PadRight(30)}{"\n"}{strXml}", "", true);
                if (ParseXML.ParseXMLToGbt(strXml, ref gbt))
                {
                    return new GBTResult(0, "RecvPDU OK");
                }

                return new GBTResult(1, "Parse Xml To GBT Failed");
            }
            catch
            {
                // Any exception while reading, converting or parsing becomes code 1 with a message
                // that differs from the parse failure, so callers can tell the two cases apart
                // only by the text.
                return new GBTResult(1, "RecvPDU Failed");
            }
        }

        /// <summary>
        /// 解析GBT数据
        /// </summary>
        /// <param name="PDUBuffer"></param>
        /// <param name="gbt"></param>
        /// <returns></returns>
        internal static GBTResult ParseGBTData(byte[] PDUBuffer, ref GeneralBlockTransfer gbt)
        {
            // Like the handle overload, this reports failure when ParseXMLToGbt fails.
            UsefulFunction.SaveLog($"{"GBT - OriginalPDU:".PadRight(30)}", PDUBuffer);

            int pDUBufferSize = PDUBuffer.Length;
            // The unmanaged copy made here is freed once it has been converted to XML.
            IntPtr pDUBufferData = Marshal.AllocHGlobal(pDUBufferSize);
            Marshal.Copy(PDUBuffer, 0, pDUBufferData, pDUBufferSize);

            //将解析为GBT
            string strXml = "";
            CosemAPI.XmlPduStatus xmlPduStatus = new CosemAPI.XmlPduStatus();

            IntPtr bufferXmlGbt = new IntPtr();
            // Unlike the handle overload there is no catch, so an exception from conversion or
            // parsing reaches the caller, though the finally still releases the unmanaged copy.
            try
            {
                CosemAPI.KFCosem_PduToXml(pDUBufferData, pDUBufferSize, ref bufferXmlGbt, ref xmlPduStatus);
            }
            finally
            {
                Marshal.FreeHGlobal(pDUBufferData);
            }
            strXml = CosemAPI.IntPtrToString(ref bufferXmlGbt);
            UsefulFunction.SaveLog($"{"GBT - ParseGBTData:".PadRight(30)}{"\n"}{strXml}", "", true);
            if (ParseXML.ParseXMLToGbt(strXml, ref gbt))
            {
                return new GBTResult(0, "RecvPDU OK");
            }

            return new GBTResult(1, "Parse Xml To GBT Failed");
        }

        /// <summary>
        /// 排序接收的GBT数据
        /// </summary>
        /// <param name="lstGbtDataRevcs"></param>
        /// <returns></returns>
        internal static List<GeneralBlockTransfer> SortlstGbtDataRevcs(List<GeneralBlockTransfer> lstGbtDataRevcs)
        {
            // Each distinct block number is collected once, so a block received twice collapses to
            // one entry.
            List<ushort> lstBlockNumbers = new List<ushort>();
            foreach (GeneralBlockTransfer item in lstGbtDataRevcs)
            {
                if (!lstBlockNumbers.Contains(item.BlockNumber))
                {
                    lstBlockNumbers.Add(item.BlockNumber);
                }
            }

            List<ushort> lstBlockNumberSorted = new List<ushort>();
            // Selection sort: each pass finds the smallest remaining number, appends it and
            // removes it, so [3,1,2] becomes [1,2,3].
            while (lstBlockNumbers.Count > 0)
            {
                ushort min = lstBlockNumbers[0];

                foreach (ushort item in lstBlockNumbers)
                {
                    if (item <= min)
                    {
                        min = item;
                    }
                }

                lstBlockNumberSorted.Add(min);
                lstBlockNumbers.Remove(min);
            }

            List<GeneralBlockTransfer> ret = new List<GeneralBlockTransfer>();
            // For each sorted number the first matching block in input order is kept, so input
            // numbered 3,1,3,2 yields blocks 1,2,3, with block 3 taken from its earlier
            // occurrence.
            foreach (ushort item in lstBlockNumberSorted)
            {
                foreach (GeneralBlockTransfer item2 in lstGbtDataRevcs)
                {
                    if (item2.BlockNumber == item)
                    {
                        ret.Add(item2);
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取发送的GBT序号
        /// </summary>
        /// <param name="lstGbtDataRevcs"></param>
        /// <returns></returns>
        internal static ushort GetSendBNA(List<GeneralBlockTransfer> lstGbtDataRevcs)
        {
            // Same deduplication and selection sort as SortlstGbtDataRevcs, applied to the numbers
            // only.
            List<ushort> lstBlockNumbers = new List<ushort>();
            foreach (GeneralBlockTransfer item in lstGbtDataRevcs)
            {
                if (!lstBlockNumbers.Contains(item.BlockNumber))
                {
                    lstBlockNumbers.Add(item.BlockNumber);
                }
            }

            List<ushort> lstBlockNumberSorted = new List<ushort>();
            while (lstBlockNumbers.Count > 0)
            {
                ushort min = lstBlockNumbers[0];

                foreach (ushort item in lstBlockNumbers)
                {
                    if (item <= min)
                    {
                        min = item;
                    }
                }

                lstBlockNumberSorted.Add(min);
                lstBlockNumbers.Remove(min);
            }

            // The list must hold at least one block, as index 0 is read unchecked. When the lowest
            // number is not 1, 1 is returned whatever was received, so 2,3 gives 1.
            if (lstBlockNumberSorted[0] != 1)
            {
                return 1;
            }
            // Stops at the first gap and returns the number before it: 1,2,4 gives 2, while 1,2,3
            // runs to the end and gives 3.
            for (int i = 1; i < lstBlockNumberSorted.Count; i++)
            {
                if (lstBlockNumberSorted[i] != lstBlockNumberSorted[i - 1] + 1)
                {
                    return lstBlockNumberSorted[i - 1];
                }
            }

            return lstBlockNumberSorted[lstBlockNumberSorted.Count - 1];
        }

        /// <summary>
        /// 根据已有的GBT块生成PDU
        /// </summary>
        /// <param name="lstGbtDataRevcs"></param>
        /// <param name="InPDUBuffer"></param>
        /// <param name="inPduSize"></param>
        /// <returns></returns>
        internal static int GetPduBufferByGbtLst(List<GeneralBlockTransfer> lstGbtDataRevcs, ref IntPtr InPDUBuffer, ref int inPduSize)
        {
            //对GBT数据块进行排序
            List<GeneralBlockTransfer> lstGbtData = SortlstGbtDataRevcs(lstGbtDataRevcs);

            // Each block's BlockData string is converted to bytes and the lengths are summed, so
            // the joined PDU can be allocated once.
            List<byte[]> lstPduData = new List<byte[]>();
            int totalLen = 0;
            foreach (GeneralBlockTransfer item in lstGbtData)
            {
                byte[] tmpData = UsefulFunction.OctetStringToByteArray(item.BlockData);
                lstPduData.Add(tmpData);
                totalLen += tmpData.Length;
            }

            // Blocks are copied end to end in block-number order, and a repeated block number
            // contributes its data only once because sorting kept one block per number.
            byte[] TotalPDU = new byte[totalLen];
            int pos = 0;
            foreach (byte[] item in lstPduData)
            {
                Array.Copy(item, 0, TotalPDU, pos, item.Length);
                pos += item.Length;
            }

            UsefulFunction.SaveLog($"{"GBT - TotalPDU:".PadRight(30)}", TotalPDU);
            inPduSize = totalLen;
            // The joined PDU is returned in AllocHGlobal memory that is not freed here, so the
            // caller owns it and must release it with Marshal.FreeHGlobal. An empty list gives
            // size 0, and the method returns 0 whenever it finishes.
            InPDUBuffer = Marshal.AllocHGlobal(inPduSize);
            Marshal.Copy(TotalPDU, 0, InPDUBuffer, totalLen);
            return 0;
        }
    }
}
