/*
 * Sends a firmware image file to a device through the DLMS image transfer object, then has the
 * device verify it and either activate it or schedule its activation. The input file may first be
 * gunzipped and decrypted into a temporary bin file. The decoded file is split into blocks of
 * imageBlockSize bytes and each block is sent as an uppercase hex string. The device's status
 * attributes are then read to resend missing blocks and to wait for verification. Every step
 * writes OBISCode and AttributeID or MethodID into the shared DLMS._classDLMS.ClassIamgeTransfer
 * object before its request, so steps must not overlap. The expected order is: block size,
 * initiate (which records imageSize), block transfer, completeness check, verify, then activate or
 * set an activation time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melsazo.DLMS;
using System.IO;
using System.IO.Compression;
using EncryDecryLib;
namespace BLL
{
    /// <summary>
    /// Image Transfer class
    /// </summary>
    public class ClassImageTransfer : ClassBase
    {
        /// <summary>
        /// Bytes per block. It is set by GetImageBlockSize or Get on attribute 2, and replaced by
        /// DefaultBlockSize when IsConfirmService is false or the value is 0. The same value gives
        /// block counts, file offsets and buffer sizes, so it must not change between initiating a
        /// transfer and checking completeness.
        /// </summary>
        private UInt32 imageBlockSize;
        /// <summary>
        /// Filled by Get on attribute 3. It holds one character per block, indexed by block number.
        /// The transfer code treats '1' as already received and '0' as still needed.
        /// </summary>
        private String imageTransferredBlocksStatus = "";
        /// <summary>
        /// Total image length in bytes. TransferInitiate, SetimageSize, ContinueTransferProcess and
        /// UpdateImage_Cetus_2NoSecurity set it. GetBlockCount divides it by imageBlockSize, so it
        /// must be set before any transfer loop runs.
        /// </summary>
        private UInt32 imageSize;
        /// <summary>
        /// Stage callback. It is raised with Initializing, Transfering, IntactnessChecking,
        /// Verifying, TransferOver, Activating and Activated as each flow moves forward.
        /// </summary>
        private FirmwareUpdateStateNotify onFirmwareUpdate;
        /// <summary>
        /// Progress callback in percent. Initiation reports 5, the block loops map sent blocks onto
        /// 5..85, completeness reports 95 and a finished flow reports 100.
        /// </summary>
        private  FirmwareUpdateProcessNotify onUpdateProcess;
        /// <summary>
        /// Block callback. It first gets the negated total block count from GetBlockCount, then a
        /// positive number after each block sent. A listener can therefore tell the total from
        /// progress by the sign.
        /// </summary>
        public FirmwareUpdateProcessNotify onUpdatePackIndex;

        /// <summary>
        /// 下载回调
        /// </summary>
        public FirmwareUpdateStateNotify OnFirmwareUpdateStateNotify
        {
            get { return onFirmwareUpdate; }
            set { onFirmwareUpdate = value; }
        }
        /// <summary>
        /// 进度回调
        /// </summary>
        public FirmwareUpdateProcessNotify OnUpdateProcess
        {
            get { return onUpdateProcess; }
            set { onUpdateProcess = value; }
        }
        /// <summary>
        /// 数据块回调
        /// </summary>
        public FirmwareUpdateProcessNotify OnUpdatePackIndex
        {
            get { return onUpdatePackIndex; }
            set { onUpdatePackIndex = value; }
        }
        /// <summary>
        /// Replaced as a whole by the list the shared object holds when Get reads attribute 7.
        /// </summary>
        private List<ImageToActivateInfo> imageToActivateInformation = new List<ImageToActivateInfo>();

        /// <summary>
        /// 块大小，可读可写
        /// </summary>
        public UInt32 ImageBlockSize
        {
            get { return imageBlockSize; }
            set { imageBlockSize = value; }
        }

        /// <summary>
        /// 块传输状态
        /// </summary>
        public String ImageTransferredBlocksStatus
        {
            get { return imageTransferredBlocksStatus; }
        }

        /// <summary>
        /// Mirror of attribute 4. Only Get updates it; GetFirstMissingBlock reads the device value
        /// without storing it here.
        /// </summary>
        private UInt32 imageFirstNotTransferredBlockNumber;

        /// <summary>
        /// 第一个未传输块码
        /// </summary>
        public UInt32 ImageFirstNotTransferredBlockNumber
        {
            get { return imageFirstNotTransferredBlockNumber; }
        }

        /// <summary>
        /// Written to the device by Set with attribute 5 and by Precondition. Get and
        /// CheckTransferEnable read it back.
        /// </summary>
        private Boolean imageTransferEnabled;

        /// <summary>
        /// 块传输是否可用,可读可写
        /// </summary>
        public Boolean ImageTransferEnabled
        {
            get { return imageTransferEnabled; }
            set { imageTransferEnabled = value; }
        }

        /// <summary>
        /// Mirror of attribute 6, filled only by Get. The status polling methods compare against
        /// the shared object instead of this field.
        /// </summary>
        private ImageTransferStatus imageTransferProcessStatus;

        /// <summary>
        /// 块传输状态
        /// </summary>
        public ImageTransferStatus ImageTransferProcessStatus
        {
            get { return imageTransferProcessStatus; }
        }

        /// <summary>
        /// 待激活固件信息
        /// </summary>
        public List<ImageToActivateInfo> ImageToActivateInformation
        {
            get { return imageToActivateInformation; }
        }
        /// <summary>
        /// 项目接口定义
        /// </summary>
        public int ProjectType = 0;
        /// <summary>
        /// 是否需要必读计数器
        /// </summary>
        public bool IsNeedReadpublicFrameCounter = false;
        /// <summary>
        /// 项目升级TypeIndex定义；1：铜；2:锌；3：银；
        /// </summary>
        public int ProjectSubType = 0;
        /// <summary>
        /// 通信协商记录下的ConformanceService值
        /// </summary>
        public byte? ConformanceServiceValue;
        /// <summary>
        /// 通信协商记录下的ConformanceSecurityControlValue值，非空时作为传输固件的安全控制字节
        /// </summary>
        public byte? ConformanceSecurityControlValue;
        /// <summary>
        /// 下载文件是否加密
        /// </summary>
        public bool IsBinFileEncrypted = false;

        /// <summary>
        /// Stop flag. StopUpdating sets it, and UpdateImage (five arguments) and the Cetus methods
        /// clear it. It is checked between stages and before each block. A stop makes the block
        /// loops return true and the stage methods return 0, so a stopped run reports the same
        /// result as a finished one.
        /// </summary>
        bool updateStop = false;
        /// <summary>
        /// Path for the decrypted image: the application folder, an img subfolder and a
        /// day-hour-minute-second stamp. It is fixed when the object is built, so later runs reuse
        /// the same name unless deleting the old file fails.
        /// </summary>
        private string filePathTempBin = AppDomain.CurrentDomain.BaseDirectory + "img\\tzzz" + DateTime.Now.ToString("ddHHmmss") + ".bin";

        /// <summary>
        /// 获得每块延时时间
        /// </summary>
        public int DlmsFrameInterval = 50;

        /// <summary>
        /// 获得超时时间
        /// </summary>
        public int HdlcFrameInterval = 500;
        
        /// <summary>
        /// DefaultBlockSize not support 6400
        /// </summary>
        public UInt32 DefaultBlockSize = 96;

        /// <summary>
        /// Copied into AARQParam.ConfirmService while blocks are sent and set back to true
        /// afterwards. When false, the device's block size is ignored for DefaultBlockSize and each
        /// block is followed by a DlmsFrameInterval millisecond sleep.
        /// </summary>
        public bool IsConfirmService = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dlms">Instance of  ClassDLMS</param>
        public ClassImageTransfer(ClassDLMS dlms)
            : base(dlms)
        { }

        // 解密升级文件
        private byte[] DecryptBinFile(string binFilePath)
        {
            // Decodes an encrypted upgrade file in two layers. The whole file is gunzipped and the
            // result, read as text, is passed to AES128Decrypt to give a hex string. That hex is
            // then GCM-decrypted with a key, frame counter and security header fixed in the code.
            // The final hex text becomes the returned bytes.
            try
            {
                FileInfo info = new FileInfo(binFilePath);
                Int32 length = (int)info.Length;
                string str = string.Empty;
                // FileShare.None with ReadWrite access makes the open fail while any other handle
                // to the file is open, and it needs write permission even though only reads
                // follow.
                FileStream stream = info.Open(System.IO.FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                using (stream)
                {

                    byte[] buffer = new byte[length];
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    int readLength = 0;
                    // Stream.Read may return fewer bytes than asked, so reading continues at
                    // readLength until the whole file length is in the buffer.
                    do
                    {
                        readLength += stream.Read(buffer, readLength, length - readLength);

                    } while (readLength != length);

                    // Innermost call first: Decompress, then bytes to octet string, then octet
                    // string to text, then AES128Decrypt. The result is hex text that feeds the
                    // GCM step.
                    string textBase64 = EncryDecryLib.EncryDecry.AES128Decrypt(UsefulFunction.OctetStringToString(UsefulFunction.ByteArrayToOctetString(Decompress(buffer))));
                    // The first 32 hex characters give 16 bytes, the key length GCMDecryptData
                    // receives as globalKey. The same hex is reused after a leading 30 to form the
                    // security header.
                    string banpenID = UsefulFunction.StringToOctetString("encrypt bin file".ToLower()).Substring(0, 32);
                    byte[] globalKey = UsefulFunction.OctetStringToByteArray(banpenID);
                    byte[] frameCounter = UsefulFunction.StringToByteArray("0".PadLeft(8, '0'));
                    byte[] securityHeader = UsefulFunction.OctetStringToByteArray("30" + banpenID);
                    EncryptAlgorithm encrypt = new EncryptAlgorithm();
                    string offset = "";
                    str = encrypt.GCMDecryptData(UsefulFunction.OctetStringToByteArray(textBase64), globalKey, frameCounter, securityHeader, ref offset);
                }
                // GCMDecryptData returns hex text, so it is turned back into raw bytes for writing
                // to the temporary bin file.
                return UsefulFunction.OctetStringToByteArray(str);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Returns the file the transfer should read. An unencrypted file is returned as is. An
        /// encrypted one is decrypted into filePathTempBin, replacing any earlier file, and a
        /// FileInfo for that path is returned, so callers take Length from the decrypted content.
        /// That length becomes imageSize.
        /// </summary>
        private FileInfo GetDecryptBinFileInfo(string fileName)
        {
            if (this.IsBinFileEncrypted)
            {

                try
                {
                    // Any earlier temporary image is removed first. If removal throws, for example
                    // because the file is still open, a new timestamped path is chosen instead.
                    if (File.Exists(this.filePathTempBin))
                    {
                        File.Delete(this.filePathTempBin);
                    }
                }
                catch
                {
                    this.filePathTempBin = AppDomain.CurrentDomain.BaseDirectory + "img\\tzzz"  + DateTime.Now.ToString("ddHHmmss") + ".bin";
                }
                

                byte[] decryptData = DecryptBinFile(fileName);//解密 Bin内容

                FileInfo tempFile = new FileInfo(this.filePathTempBin);
                // FileMode.Create truncates an existing file, so a leftover file at the new path
                // cannot keep stale trailing bytes.
                using (System.IO.FileStream finStream = tempFile.Open(FileMode.Create))
                {
                    finStream.Seek(0, System.IO.SeekOrigin.Begin);
                    finStream.Write(decryptData, 0, decryptData.Length);
                    finStream.Flush();

                }

                return new FileInfo(this.filePathTempBin);

            }
            else
            {
                return new FileInfo(fileName);
            }
        }
        /// <summary>
        /// Gunzips a whole byte array in 4096-byte chunks until the stream returns 0 bytes. Any
        /// failure is rethrown as a plain Exception carrying only the message.
        /// </summary>
        private byte[] Decompress(byte[] data)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
                //创建解压缩流  
                GZipStream gzipStream = new GZipStream(ms, CompressionMode.Decompress, true);
                //创建输出流  
                System.IO.MemoryStream outputstream = new System.IO.MemoryStream();
                //解压  
                byte[] bflush;
                int writesize;
                do
                {
                    bflush = new byte[4096];
                    // A Read result of 0 or less marks the end of the compressed data and leaves
                    // the loop below.
                    writesize = gzipStream.Read(bflush, 0, bflush.Length);
                    //将读取指定大小的数据循环写入解压后的数据流  
                    if (writesize <= 0) break;
                    outputstream.Write(bflush, 0, writesize);
                }
                while (true);
                //关闭解压流  
                gzipStream.Close();
                //将读取解压后的数据流关闭  
                ms.Close();
                //将读取解压后的数据转换为数组  
                outputstream.Position = 0;
                bflush = outputstream.ToArray();
                //关闭输出流  
                outputstream.Close();
                return bflush;
            }
            catch (System.Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Reads one attribute through the shared object and copies the value into the matching
        /// field here. On a refused request, false is returned and ClassDLMS._errMessage takes the
        /// device result text. An HDLCException is passed on to the caller, while any other
        /// exception just gives false.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassIamgeTransfer.GetRequest())
                {
                    // Attribute 1 sits outside the else-if chain, but it cannot match any later
                    // branch, so exactly one field is updated.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassIamgeTransfer.LogicalName;
                    }
                    if (this.AttributeID == 2)
                    {
                        this.imageBlockSize = DLMS._classDLMS.ClassIamgeTransfer.ImageBlockSize;
                    }
                    else if (this.AttributeID == 3)
                    {
                        this.imageTransferredBlocksStatus = DLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus;
                    }
                    else if (this.AttributeID == 4)
                    {
                        this.imageFirstNotTransferredBlockNumber = DLMS._classDLMS.ClassIamgeTransfer.ImageFirstNotTransferredBlockNumber;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.imageTransferEnabled = DLMS._classDLMS.ClassIamgeTransfer.ImageTransferEnabled;
                    }
                    else if (this.AttributeID == 6)
                    {
                        this.imageTransferProcessStatus = DLMS._classDLMS.ClassIamgeTransfer.ImageTransferProcessStatus;
                    }
                    else if (this.AttributeID == 7)
                    {
                        this.imageToActivateInformation = DLMS._classDLMS.ClassIamgeTransfer.ImageToActivateInformation;
                    }

                    return true;
                }

                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (System.Exception exception)
            {
                 // Link-layer exceptions propagate so callers can react to a broken connection.
                 // Other errors are reported only as a false result.
                 if (exception is HDLCException)
                {
                    throw exception;
                }
                return false;
            }
        }

        /// <summary>
        /// Only attribute 2 (block size) and attribute 5 (transfer enabled) can be written. Any
        /// other AttributeID sets "Service not supported" and returns false without sending a
        /// request.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = this.AttributeID;
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassIamgeTransfer.ImageBlockSize = this.imageBlockSize;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassIamgeTransfer.ImageTransferEnabled = this.imageTransferEnabled;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassIamgeTransfer.SetRequest())
            {
                return true;
            }

            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Get attributes from HandHeld
        /// </summary>
        /// <param name="classobj"></param>
        /// <returns></returns>
        public override bool ReadFromHHU(object classobj)
        {
            return true;
        }

        /// <summary>
        /// 检查传输是否允许
        /// </summary>
        /// <returns></returns>
        private bool CheckTransferEnable()
        {
            // Reads attribute 5. A failed read is reported the same way as transfer being
            // disabled.
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = 5;

            if (!DLMS._classDLMS.ClassIamgeTransfer.GetRequest())
            {
                return false;
            }

            return DLMS._classDLMS.ClassIamgeTransfer.ImageTransferEnabled;
        }

        /// <summary>
        /// 获得块大小
        /// </summary>
        /// <returns></returns>
        public UInt32 GetImageBlockSize()
        {
            // The device is always queried first. A failed read returns 0, which the transfer
            // flows map to result code 2. After a successful read the device value is kept only in
            // confirmed mode; otherwise DefaultBlockSize replaces it.
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = 2;
            if (!DLMS._classDLMS.ClassIamgeTransfer.GetRequest())
            {
                return 0;
            }

            if (!this.IsConfirmService)
            {
                this.imageBlockSize = DefaultBlockSize;
            }
            else
            {
                this.imageBlockSize = DLMS._classDLMS.ClassIamgeTransfer.ImageBlockSize;
            }

            return this.imageBlockSize;
        }

        /// <summary>
        /// Rejects images longer than UInt32.MaxValue because the size sent to the device is
        /// UInt32. imageSize is recorded before the request so later block counts match what was
        /// announced. Unlike the other overload, it leaves OBISCode, MethodID and ConfirmService as
        /// they already are on the shared object.
        /// </summary>
        public bool TransferInitiate(FileInfo imageInfo, String imageId)
        {
            long length = imageInfo.Length;
            if (length > UInt32.MaxValue)
            {
                return false;
            }
            this.imageSize = (UInt32)length;

            return DLMS._classDLMS.ClassIamgeTransfer.Transfer_Initiate(imageId, (UInt32)length);
        }

        public bool TransferInitiate(String imageId, UInt32 imageSize)
        {
            DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = this.IsConfirmService;



            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.MethodID = 1;
            this.imageSize = imageSize;
            var result = DLMS._classDLMS.ClassIamgeTransfer.Transfer_Initiate(imageId, imageSize);
            DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = true;
            return result;
        }

        /// <summary>
        /// Ceiling division of total bytes by block size. For example, 1000 bytes with 96-byte
        /// blocks gives 10 remainder 40, so 11 blocks. The negated count (-11) goes to
        /// onUpdatePackIndex. Math.DivRem throws DivideByZeroException when sizeBlock is 0.
        /// </summary>
        public uint GetBlockCount(uint sizeTotal, uint sizeBlock)
        {
            long blockCount = Math.DivRem(sizeTotal, sizeBlock, out long Remainder);
            if (Remainder > 0)
            {
                blockCount++;
            }

            this.onUpdatePackIndex?.Invoke(-(int)blockCount);

            return (uint)blockCount;
        }

        /// <summary>
        /// Lets a caller set the image size directly before a transfer loop when TransferInitiate
        /// was not called on this object.
        /// </summary>
        public void SetimageSize(uint _imageSize)
        {
            this.imageSize = _imageSize;
        }

        /// <summary>
        /// Sends the whole file from block 0. Each Read may be partial, so bytes gather in one
        /// buffer until it is full or the stream ends. Only then is the block hex-encoded (two
        /// uppercase characters per byte) and sent with its number. The last block may be shorter.
        /// noResponse is passed to every BlockTransfer.
        /// </summary>
        public bool ImageTransferProcess(FileInfo image, bool noResponse = false)
        {
            UInt32 blockNumber = 0;
            // An unconfirmed run or an unknown (0) block size falls back to DefaultBlockSize
            // before the block count and buffer size are fixed.
            if (!this.IsConfirmService || this.imageBlockSize == 0)
            {
                this.imageBlockSize = DefaultBlockSize;
            }
            UInt32 blockCount = this.GetBlockCount(this.imageSize, this.imageBlockSize);


            using (FileStream fs = image.OpenRead())
            {
                fs.Seek(0, SeekOrigin.Begin);
                Byte[] imageBlockValueTemp = new Byte[this.imageBlockSize];
                bool endSign = false;
                Int32 readLength = 0;
                Int32 LastProgress = 0;//上一次刷新进度,解决进度百分比精度问题
                // ConfirmService is set back to true only after the loop ends normally. The early
                // returns inside the loop leave it at this value.
                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = this.IsConfirmService;
                try
                {
                    // A non-null security control byte from negotiation replaces
                    // SC_SecurityControl. A byte equal to 0x70 also sets DedicatedKey to
                    // DLMS.DefaultBKey. A null value matches neither test. Any exception here is
                    // ignored and the transfer continues.
                    if (ConformanceSecurityControlValue != null)
                    {
                        DLMS._classDLMS.SC_SecurityControl = Convert.ToByte(ConformanceSecurityControlValue);
                    }
                    if (ConformanceSecurityControlValue == 0x70)
                    {
                        DLMS._classDLMS.CommunicationParam.AARQParam.DedicatedKey = DLMS.DefaultBKey;
                    }
                }
                catch { }
                DLMS._classDLMS.HdlcFrameInterval = this.HdlcFrameInterval;
                while (!endSign)
                {
                    if (updateStop) return true;
                    // Reads only into the unfilled tail of the buffer, so a partial read is
                    // completed by the next pass instead of being sent as a short block.
                    int length = fs.Read(imageBlockValueTemp, readLength, (Int32)this.imageBlockSize - readLength);
                    if (length == 0)
                    {
                        endSign = true;
                    }
                    readLength += length;
                    // End of file with nothing buffered, as when the file length is an exact
                    // multiple of the block size, ends the loop without sending an empty block.
                    if (readLength == 0)
                    {
                        endSign = true;
                        continue;
                    }
                    // A partial read before end of file loops back to fill the rest of the block.
                    if (!endSign && readLength != (Int32)this.imageBlockSize)
                    {
                        continue;
                    }

                    StringBuilder blockValue = new StringBuilder();
                    for (int i = 0; i < readLength; i++)
                    {
                        blockValue.Append(imageBlockValueTemp[i].ToString("X2"));
                    }

                    // Cleared before sending so the next block starts at buffer offset 0. The hex
                    // string already holds this block's bytes.
                    readLength = 0;

                    var classImageTransfer = DLMS._classDLMS.ClassIamgeTransfer;
                    classImageTransfer.OBISCode = this.OBISCode;

                    if (!classImageTransfer.BlockTransfer(blockNumber, blockValue.ToString(), noResponse))
                    {
                        return false;
                    }

                    blockNumber++;
                    this.onUpdatePackIndex?.Invoke((int)blockNumber);

                    // Maps blocks sent onto 5..85 percent. With 11 blocks, the first gives
                    // round(7.27)+5 = 12 and the last gives 80+5 = 85. The check avoids dividing
                    // by a zero block count.
                    if (blockCount > 0)
                    {
                        Int32 progress = Convert.ToInt32(Math.Round(((blockNumber * 1.0 / blockCount) * 80))) + 5;//进度比
                        if (this.onUpdateProcess != null)
                        {
                            this.onUpdateProcess((Int32)progress);
                        }
                    }
                    // In unconfirmed mode no reply paces the sender, so a fixed sleep is placed
                    // between blocks.
                    if (!this.IsConfirmService)
                    {
                        System.Threading.Thread.Sleep(this.DlmsFrameInterval);
                    }
                     
                }
                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = true;
                try
                {
                    // The temporary decrypted image is removed once all blocks are sent. Failures,
                    // such as the file still being open, are ignored. An unencrypted source file
                    // is never touched because only filePathTempBin is deleted.
                    if (File.Exists(this.filePathTempBin))
                    {
                        File.Delete(this.filePathTempBin);
                    }
                }
                catch
                {
                }
            }
            return true;
        }
        /// <summary>
        /// Like the overload above, but it skips blocks whose character in the given status string
        /// is '1'. Those blocks are still read and hex-encoded, and the block number advances
        /// without a callback. There is no DefaultBlockSize fallback and OBISCode is not set here,
        /// every block waits for a response, and the string needs one character per block or
        /// Substring throws.
        /// </summary>
        public bool ImageTransferProcess(FileInfo image, string image_transferred_blocks_status)
        {
            UInt32 blockNumber = 0;
            UInt32 blockCount = this.GetBlockCount(this.imageSize, this.imageBlockSize);


            using (FileStream fs = image.OpenRead())
            {
                fs.Seek(0, SeekOrigin.Begin);
                Byte[] imageBlockValueTemp = new Byte[this.imageBlockSize];
                bool endSign = false;
                Int32 readLength = 0;
                Int32 LastProgress = 0;//上一次刷新进度,解决进度百分比精度问题
                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = this.IsConfirmService;
                try
                {
                    if (ConformanceSecurityControlValue != null)
                    {
                        DLMS._classDLMS.SC_SecurityControl = Convert.ToByte(ConformanceSecurityControlValue);
                    }
                    if (ConformanceSecurityControlValue == 0x70)
                    {
                        DLMS._classDLMS.CommunicationParam.AARQParam.DedicatedKey = DLMS.DefaultBKey;
                    }
                }
                catch { }
                DLMS._classDLMS.HdlcFrameInterval = this.HdlcFrameInterval;
                while (!endSign)
                {
                    if (updateStop) return true;
                    int length = fs.Read(imageBlockValueTemp, readLength, (Int32)this.imageBlockSize - readLength);
                    if (length == 0)
                    {
                        endSign = true;
                    }
                    readLength += length;
                    if (readLength == 0)
                    {
                        endSign = true;
                        continue;
                    }
                    if (!endSign && readLength != (Int32)this.imageBlockSize)
                    {
                        continue;
                    }

                    StringBuilder blockValue = new StringBuilder();
                    for (int i = 0; i < readLength; i++)
                    {
                        blockValue.Append(imageBlockValueTemp[i].ToString("X2"));
                    }

                    readLength = 0;
                    // '1' marks a block the device already has, so only the counter moves on and
                    // the loop goes to the next block.
                    if (image_transferred_blocks_status.Substring(Convert.ToInt32(blockNumber), 1) == "1")
                    { blockNumber++; continue; }

                    var classImageTransfer = DLMS._classDLMS.ClassIamgeTransfer;

                    if (!classImageTransfer.BlockTransfer(blockNumber, blockValue.ToString(), false))
                    {
                        return false;
                    }

                    blockNumber++;
                    this.onUpdatePackIndex?.Invoke((int)blockNumber);

                    if (blockCount > 0)
                    {
                        Int32 progress = Convert.ToInt32(Math.Round(((blockNumber * 1.0 / blockCount) * 80))) + 5;//进度比
                        if (this.onUpdateProcess != null)
                        {
                            this.onUpdateProcess((Int32)progress);
                        }
                    }
                    if (!this.IsConfirmService)
                    {
                        System.Threading.Thread.Sleep(this.DlmsFrameInterval);
                    }

                }
                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = true;
                try
                {
                    if (File.Exists(this.filePathTempBin))
                    {
                        File.Delete(this.filePathTempBin);
                    }
                }
                catch
                {
                }
            }
            return true;
        }
        /// <summary>
        /// 重传指定块
        /// </summary>
        /// <param name="specifyNumber">指定块的编号</param>
        /// <param name="fs">FileStream</param>
        /// <returns></returns>
        public bool TransferSpecifyBlock(UInt32 specifyNumber,FileStream fs, UInt32 _imageBlockSize = 0)
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            if (_imageBlockSize != 0) { this.imageBlockSize = _imageBlockSize; }
            long offset = specifyNumber * (long)this.imageBlockSize;
            fs.Seek(offset, SeekOrigin.Begin);
            Byte[] imageBlockValueTemp = new Byte[this.imageBlockSize];
            int totalByte = 0;
            bool endSign;
            do
            {
                endSign = false;
                // A stop request returns true without sending this block.
                if (updateStop) return true;
                int length = fs.Read(imageBlockValueTemp, totalByte, (int)this.imageBlockSize - totalByte);
                if (length == 0)
                {
                    endSign = true;
                }
                totalByte += length;
                // Nothing could be read at the offset, meaning the block starts at or past the end
                // of the file, so false is returned.
                if (totalByte == 0)
                {
                    return false;
                }
            } while (!endSign && totalByte != (int)this.imageBlockSize);
            
            StringBuilder blockValue = new StringBuilder();
            for (int i = 0; i < totalByte; i++)
            {
                blockValue.Append(imageBlockValueTemp[i].ToString("X2"));
            }
            if (!DLMS._classDLMS.ClassIamgeTransfer.BlockTransfer(specifyNumber, blockValue.ToString(), false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads attribute 4, the device's first not-transferred block number. On a failed read it
        /// returns false with blockNo 0.
        /// </summary>
        private bool GetFirstMissingBlock(out uint blockNo)
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = 4;
            bool rlt = DLMS._classDLMS.ClassIamgeTransfer.GetRequest();
            if (!rlt)
            {
                blockNo = 0;
                return false;
            }

            blockNo = DLMS._classDLMS.ClassIamgeTransfer.ImageFirstNotTransferredBlockNumber;
            return true;
        }

        /// <summary>
        /// Reads attribute 3, the per-block received string. An empty string signals a failed read,
        /// and ContinueTransferByEveryMissingBlock treats that as failure.
        /// </summary>
        private string GetMissingBlock()
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = 3;
            bool rlt = DLMS._classDLMS.ClassIamgeTransfer.GetRequest();
            if (!rlt)
            {
                return "";
            }

            return DLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus;
        }

        /// <summary>
        /// Asks the device for its first missing block again and again, resending that one block
        /// each time through a single shared stream. It stops when the reported number is at or
        /// above the total. With 11 blocks, a report of 4 resends block 4 and asks again, and a
        /// report of 11 returns true. A failed read or failed resend returns false.
        /// </summary>
        public bool CheckCompleteness(FileInfo image)
        {
            bool finished = false;
            bool rlt = false;

            UInt32 firstMissBlockNum;
            UInt32 totalBlocks = GetBlockCount(this.imageSize, this.imageBlockSize);
            using (FileStream nfs = image.OpenRead())
            {
                while (!finished)
                {
                    if (updateStop) return true;
                    if (!GetFirstMissingBlock(out firstMissBlockNum))
                    {
                        rlt = false;
                        finished = true;
                        break;
                    }
                    if (firstMissBlockNum < totalBlocks)
                    {
                        // Only one block is resent per round. The device is asked again afterwards
                        // because fixing one block can reveal a later gap.
                        rlt = TransferSpecifyBlock(firstMissBlockNum, nfs, 0);
                        if (!rlt)
                        {
                            finished = true;
                        }
                    }
                    else
                    {
                        rlt = true;
                        finished = true;
                        break;
                    }
                }
            }
            try
            {
                // The temporary decrypted image is deleted after the check, with errors ignored. A
                // stop during the loop returns before this point.
                if (File.Exists(this.filePathTempBin))
                {
                    File.Delete(this.filePathTempBin);
                }
            }
            catch
            {
            }

            return rlt;
        }

        /// <summary>
        /// Sends the verify method, passing 1 when the static ClassDLMS.projectType is 0, 5 or 6
        /// and 0 otherwise. The instance field ProjectType is not consulted. directCheckStatus
        /// ignores the verify result and polls anyway.
        /// </summary>
        public bool ImageVerify_Iner(bool directCheckStatus = false)
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            bool verifyResult = false;
            if (ClassDLMS.projectType == 0||ClassDLMS.projectType== 5 || ClassDLMS.projectType == 6)
            {
                verifyResult = DLMS._classDLMS.ClassIamgeTransfer.ImageVerify(1);
            }
            else
            {
                verifyResult = DLMS._classDLMS.ClassIamgeTransfer.ImageVerify(0);
            }

            if (directCheckStatus) verifyResult = true;

            if (verifyResult)
            {
                DateTime startTime = DateTime.Now;

                // Polls attribute 6 every 5 seconds. VerificationSuccessful or
                // ActivationSuccessful returns true and VerificationFailed returns false. A failed
                // read or any other status keeps polling. After more than 5 minutes, measured
                // after each sleep, it gives up with false.
                while (true)
                {
                    // 等待几秒
                    System.Threading.Thread.Sleep(5 * 1000);
                    // 发送 
                    ImageTransferStatus status = ImageTransferStatus.VerificationSuccessful;
                    if (CheckImageTransferStatus(ref status))
                    {
                        return true;
                    }
                    else
                    {
                        if (status == ImageTransferStatus.ActivationSuccessful)
                        {
                            return true;
                        }
                        if (status == ImageTransferStatus.VerificationFailed)
                        {
                            return false;
                        }

                    }
                    TimeSpan timeSpan2 = DateTime.Now - startTime;//计算剩余时间
                    if (timeSpan2.TotalMilliseconds > (5*60*1000))//min
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 6 and returns true only when it equals expectStatus. On a mismatch the
        /// actual status is written back through the ref argument for the caller to test. On a
        /// failed read the argument keeps the caller's own value.
        /// </summary>
        public bool CheckImageTransferStatus(ref ImageTransferStatus expectStatus)
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = 6;

            if (!DLMS._classDLMS.ClassIamgeTransfer.GetRequest())
            {
                return false;
            }
            if (expectStatus != DLMS._classDLMS.ClassIamgeTransfer.ImageTransferProcessStatus)
            {
                expectStatus = DLMS._classDLMS.ClassIamgeTransfer.ImageTransferProcessStatus;
                return false;
            }
            return true;
        }

        private bool CheckImageToActivateInfo()
        {
            return true;
        }

        private bool PrepareToActivite()
        {
            return true;
        }

        /// <summary>
        /// Sends the activate method, passing 1 when the static ClassDLMS.projectType is 0, 5 or 6
        /// and 0 otherwise, the same choice ImageVerify_Iner makes.
        /// </summary>
        public bool ActiveImage()
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            bool rlt = false;
            if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5 || ClassDLMS.projectType == 6)
            {
                rlt = DLMS._classDLMS.ClassIamgeTransfer.ImageActivate(1);
            }
            else
            {
                rlt = DLMS._classDLMS.ClassIamgeTransfer.ImageActivate(0);
            }
             
            return rlt;

        }

        /// <summary>
        /// 0:success;-1:file not exits; 2：Get BlockSize=0; 3:Trasfer Initiate / CheckImageTransferStatus;
        /// 4：transfer process;5:CheckCompleteness;6:ImageVerify
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="imageId"></param>
        /// <param name="bImageVerify"></param>
        /// <param name="noResponse"></param>
        /// <returns></returns>
        public  Int32 TransferProcess(string fileName, string imageId, bool bImageVerify, bool noResponse = false)
        {

            // Runs one full transfer and returns a result code: 0 on success or stop, -1 if the
            // file is missing, 2 if the block size read fails, 3 if initiate or the
            // TransferInitiated status check fails, 4 if block transfer fails, 5 if completeness
            // fails, 6 if verification fails. A stop between stages returns 0 early.
            if (!File.Exists(fileName))
            {
                return -1;
            }

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Initializing);
            }
            this.imageBlockSize = GetImageBlockSize();
            if (this.imageBlockSize == 0)
            {
                return 2;
            }
            // The decoded file, not the input, is used from here on, so the size sent at initiate
            // matches the bytes later sent.
            FileInfo image_temp = this.GetDecryptBinFileInfo(fileName);
            if (this.updateStop) return 0;
            if (!this.TransferInitiate(image_temp, imageId))
            {
                return 3;
            }
            if (this.updateStop) return 0;
            // Right after initiate the device must report TransferInitiated. Any other status, or
            // a failed read, returns 3 before any block is sent.
            ImageTransferStatus status = ImageTransferStatus.TransferInitiated;
            if (!this.CheckImageTransferStatus(ref status))
            {
                return 3;
            }
            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(5);
            }
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Transfering);
            }

            if (this.updateStop) return 0;
             
             // When enabled, the Data object at the given OBIS code is read (attribute 2) and its
             // value plus one becomes the frame counter for the block requests. A failed read is
             // ignored and the current counter stays.
             if (IsNeedReadpublicFrameCounter)
             {
                ClassData classData = new ClassData(DLMS);
                classData.OBISCode = "00002B0101FF";
                classData.AttributeID = 2;
                if (classData.Get())
                {
                    UInt32 FrameCounterValue = Convert.ToUInt32(classData.Value) + 1;
                    DLMS._classDLMS.FrameCounter = FrameCounterValue;
                }
             }
            if (!this.ImageTransferProcess(image_temp, noResponse))
            {
                return 4;
            }
            if (this.updateStop) return 0;
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.IntactnessChecking);
            }
            // config.ini is reopened on every run. When the Other/IsCheckCompleteness key is
            // missing, the check runs by default.
            IniFile config = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
            if (config.ReadBool("Other", "IsCheckCompleteness", true) && !this.CheckCompleteness(image_temp))
            {
                return 5;
            }
            if (this.updateStop) return 0;
            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(95);
            }
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Verifying);
            }
            if (bImageVerify && !this.ImageVerify_Iner())
            {
                return 6;
            }
            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(100);
            }

            return 0;
        }
         
        /// <summary>
        /// Returns true at once when attribute 5 already reads true. Otherwise it writes true
        /// through Set. That leaves AttributeID at 5 on this object.
        /// </summary>
        private bool Precondition()
        {
            if (CheckTransferEnable())
            {
                return true;
            }
            this.imageTransferEnabled = true;//set enable
            this.AttributeID = 5;
            return this.Set();
        }
         
        /// <summary>
        /// 第一个缺少块起的后面每个块都传输
        /// </summary>
        /// <param name="image"></param>
        /// <param name="noResponse"></param>
        /// <returns></returns>
        private bool ContinueTransferByFistMissingBlock(FileInfo image, bool noResponse = false)
        {
            // Resumes from the device's first missing block and sends that block and every block
            // after it. Progress uses absolute block numbers, so with 11 blocks, resuming at block
            // 6 reports round(7/11×80)+5 = 56 after the first send. updateStop is not checked in
            // this loop.
            UInt32 totalBlocks = GetBlockCount(this.imageSize, this.imageBlockSize);
            using (FileStream fs = image.OpenRead())
            {
                //block number
                UInt32 blockNo;
                // A failed read of attribute 4 ends the resume with false, which
                // ContinueTransferProcess turns into code 4.
                if (!this.GetFirstMissingBlock(out blockNo))
                {
                    return false;
                }
                UInt32 blockNumber = blockNo;
                //position
                Int64 offset = blockNo * this.imageBlockSize;
                // The offset product is worked out in UInt32 before it is widened to Int64.
                fs.Seek(offset, SeekOrigin.Begin);
                Byte[] imageBlockValueTemp = new Byte[this.imageBlockSize];
                bool endSign = false;
                Int32 readLength = 0;
               Int32 LastProgress = 0;//上一次刷新进度,解决进度百分比精度问题
                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = this.IsConfirmService;
                try
                {
                    if (ConformanceSecurityControlValue != null)
                    {
                        DLMS._classDLMS.SC_SecurityControl = Convert.ToByte(ConformanceSecurityControlValue);
                    }
                    if (ConformanceSecurityControlValue == 0x70)
                    {
                        DLMS._classDLMS.CommunicationParam.AARQParam.DedicatedKey = DLMS.DefaultBKey;
                    }
                }
                catch { }
                DLMS._classDLMS.HdlcFrameInterval = this.HdlcFrameInterval;
                while (!endSign)
                {
                    int length = fs.Read(imageBlockValueTemp, readLength, (Int32)this.imageBlockSize - readLength);
                    if (length == 0)
                    {
                        endSign = true;
                    }
                    readLength += length;
                    if (readLength == 0)
                    {
                        endSign = true;
                        continue;
                    }
                    if (!endSign && readLength != (Int32)this.imageBlockSize)
                    {
                        continue;
                    }

                    StringBuilder blockValue = new StringBuilder();
                    for (int i = 0; i < readLength; i++)
                    {
                        blockValue.Append(imageBlockValueTemp[i].ToString("X2"));
                    }

                    readLength = 0;

                    var classImageTransfer = DLMS._classDLMS.ClassIamgeTransfer;

                    if (!classImageTransfer.BlockTransfer(blockNumber, blockValue.ToString(), noResponse))
                    {
                        return false;
                    }

                    blockNumber++;
                    this.onUpdatePackIndex?.Invoke((int)blockNumber);


                    if (totalBlocks > 0)
                    {
                        Int32 progress = Convert.ToInt32(Math.Round(((blockNumber * 1.0 / totalBlocks) * 80))) + 5;//进度比
                        if (this.onUpdateProcess != null)
                        {
                            this.onUpdateProcess((Int32)progress);
                        }
                    }
                    if (!this.IsConfirmService)
                    {
                        System.Threading.Thread.Sleep(this.DlmsFrameInterval);
                    }
                   
                }
                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = true;
                try
                {
                    if (File.Exists(this.filePathTempBin))
                    {
                        File.Delete(this.filePathTempBin);
                    }
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// 从第一个缺少块开始，只传输返回的每个missingblock,missing 的范围不包含first missing块后面的块
        /// </summary>
        /// <param name="image"></param>
        /// <param name="noResponse"></param>
        /// <returns></returns>
        private bool ContinueTransferByEveryMissingBlock(FileInfo image, bool noResponse = false)
        {
            // Reads the per-block received string once, then reads the file from its start block
            // by block. It sends only blocks whose character is '0' and stops after as many
            // iterations as the string has characters. The block callback gets the zero-based
            // index here rather than a count, so with 11 blocks the last one reports
            // round(10/11×80)+5 = 78.
            UInt32 totalBlocks = GetBlockCount(this.imageSize, this.imageBlockSize);

            using (FileStream fs = image.OpenRead())
            {
               
                string rlt = GetMissingBlock();
                if (String.IsNullOrEmpty(rlt))
                {
                    return false;
                }

                Byte[] imageBlockValueTemp = new Byte[this.imageBlockSize];
                bool endSign = false;
                Int32 readLength = 0;
                Int32 LastProgress = 0;//上一次刷新进度,解决进度百分比精度问题
                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = this.IsConfirmService;
                try
                {
                    if (ConformanceSecurityControlValue != null)
                    {
                        DLMS._classDLMS.SC_SecurityControl = Convert.ToByte(ConformanceSecurityControlValue);
                    }
                    if (ConformanceSecurityControlValue == 0x70)
                    {
                        DLMS._classDLMS.CommunicationParam.AARQParam.DedicatedKey = DLMS.DefaultBKey;
                    }
                }
                catch { }
                DLMS._classDLMS.HdlcFrameInterval = this.HdlcFrameInterval;
                // Each pass makes one Read. A block is handled only when the buffer is full or the
                // stream has ended.
                for (int blockNumber_i = 0; blockNumber_i < rlt.Length; blockNumber_i++)
                {
                    int length = fs.Read(imageBlockValueTemp, readLength, (Int32)this.imageBlockSize - readLength);
                    if (length == 0)
                    {
                        endSign = true;
                    }
                    readLength += length;
                    if (readLength == 0)
                    {
                        endSign = true;
                    }
                    else if (endSign || readLength == (Int32)this.imageBlockSize)
                    {
                        // '0' marks a block the device has not received. Other blocks are read
                        // past but not sent.
                        if (rlt[blockNumber_i] == '0')
                        {
                            StringBuilder blockValue = new StringBuilder();
                            for (int i = 0; i < readLength; i++)
                            {
                                blockValue.Append(imageBlockValueTemp[i].ToString("X2"));
                            }

                            readLength = 0;

                            if (!DLMS._classDLMS.ClassIamgeTransfer.BlockTransfer((UInt32)blockNumber_i, blockValue.ToString(), noResponse))
                            {
                                return false;
                            }

                            if (!this.IsConfirmService)
                            {
                                System.Threading.Thread.Sleep(this.DlmsFrameInterval);
                            }
                        }


                        this.onUpdatePackIndex?.Invoke(blockNumber_i);


                        if (totalBlocks > 0)
                        {
                            Int32 progress = Convert.ToInt32(Math.Round(((blockNumber_i * 1.0 / totalBlocks) * 80))) + 5;//进度比
                            if (this.onUpdateProcess != null)
                            {
                                this.onUpdateProcess((Int32)progress);
                            }
                        }
                         
                        // The buffer is also cleared for skipped blocks so the next block starts
                        // at offset 0.
                        readLength = 0;
                    }
                }

                DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = true;
                try
                {
                    if (File.Exists(this.filePathTempBin))
                    {
                        File.Delete(this.filePathTempBin);
                    }
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// 0:success;-1:file not exits;-2:file too large; 2：Get BlockSize=0; 3:CheckImageTransferStatus;4:transfer process;5:CheckCompleteness;6:ImageVerify
        /// onlyMissingBlock=true：只传缺少的块,false：从第一个缺少块起全部传输
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="imageId"></param>
        /// <param name="bImageVerify"></param>
        /// <param name="onlyMissingBlock"></param>
        /// <param name="noResponse"></param>
        /// <returns></returns>
        private Int32 ContinueTransferProcess(string fileName, string imageId, bool bImageVerify, bool onlyMissingBlock = true, bool noResponse = false)
        {
            
            // Resumes an interrupted transfer from the device's state without initiating again. It
            // returns 0, -1, 2, 3, 4, 5 or 6 as listed above, and -2 when the decoded file exceeds
            // UInt32. updateStop is not checked anywhere in this flow.
            if (!File.Exists(fileName))
            {
                return -1;
            }
            this.imageBlockSize = GetImageBlockSize();


            if (this.imageBlockSize == 0)
            {
                return 2;
            }
           
            ImageTransferStatus status = ImageTransferStatus.VerificationInitiated;
            // The status is first compared with VerificationInitiated. On a mismatch,
            // VerificationSuccessful means the image is already verified, so it reports 100 and
            // returns 0 without sending anything. Any other status falls through to the
            // TransferInitiated check below.
            if (!this.CheckImageTransferStatus(ref status))
            { if(status == ImageTransferStatus.VerificationSuccessful)
                {
                     
                    if (this.onUpdateProcess != null)
                    {
                        this.onUpdateProcess(100);
                    }
                    return 0;
                }
               
            }
            else
            { 
                //正在校验，等待校验结果
                DateTime startTime = DateTime.Now;
                
                // Verification is already running, so it polls every 5 seconds: success returns 0,
                // VerificationFailed returns 6, and more than 5 minutes without either also
                // returns 6.
                while (true)
                { 
                    // 等待几秒
                    System.Threading.Thread.Sleep(5 * 1000);
                    // 发送 
                    ImageTransferStatus statusTemp = ImageTransferStatus.VerificationSuccessful;
                    if (CheckImageTransferStatus(ref statusTemp))
                    {
                        return 0;
                    }
                    else
                    {
                        if (statusTemp == ImageTransferStatus.VerificationFailed)
                        {
                            return 6;
                        }

                    }
                    TimeSpan timeSpan2 = DateTime.Now - startTime;//计算剩余时间
                    if (timeSpan2.TotalMilliseconds > (5 * 60 * 1000))//min
                    {
                        break;
                    }
                }
                return 6;
            }
            // Blocks can be resent only while the device still reports TransferInitiated.
            // Otherwise the method returns 3.
            status = ImageTransferStatus.TransferInitiated;
            if (!this.CheckImageTransferStatus(ref status))
            {
                return 3;
            }
            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(5);
            }
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Transfering);
            }
            // The file is decoded only after the status checks pass, and imageSize comes from the
            // decoded length because no initiate call sets it here.
            FileInfo image_temp = this.GetDecryptBinFileInfo(fileName);

            long length = image_temp.Length;
            if (length > UInt32.MaxValue)
            {
                return -2;
            }

            this.imageSize = (UInt32)length;
            if (!onlyMissingBlock)
            {
                if (!this.ContinueTransferByFistMissingBlock(image_temp, noResponse))
                {
                    return 4;
                }
            }
            else
            {
                // The missing-block path always waits for responses, whatever noResponse was
                // passed.
                if (!this.ContinueTransferByEveryMissingBlock(image_temp, false))
                {
                    return 4;
                }
            }

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.IntactnessChecking);
            }

            // The completeness loop always runs here, unlike TransferProcess, which lets
            // config.ini turn it off.
            if (!this.CheckCompleteness(image_temp))
            {
                return 5;
            }

            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(95);
            }
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Verifying);
            }
            if (bImageVerify && !this.ImageVerify_Iner())
            {
                return 6;
            }

            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(100);
            }
            return 0;
        }

        /// <summary>
        /// 传输固件并设置激活时间
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="imageId"></param>
        /// <param name="activatingTime"></param>
        /// <returns>-2:Precondition;
        /// 0:success;-1:file not exits;2：Get BlockSize=0;3:Trasfer Initiate;4:transfer process;
        /// 5：CheckCompleteness;6:ImageVerify;9：set activating time</returns>
        public Int32 UpdateImage(string fileName, string imageId, CustomDateTime activatingTime)
        {
            // Default form: enables transfer on the device, verifies, and waits for responses
            // before setting the activation time.
            return UpdateImage(fileName, imageId, activatingTime, true, true, false);
        }

        /// <summary>
        /// Returns -2 when enabling transfer fails, any nonzero TransferProcess code as is,
        /// otherwise the SetActivatingTime result (0 or 9). Unlike the four-argument overload, it
        /// does not clear updateStop first.
        /// </summary>
        public Int32 UpdateImage(string fileName, string imageId, CustomDateTime activatingTime, bool bSetImageTransferEnabled, bool bImageVerify, bool noResponse = false)
        {
            if (bSetImageTransferEnabled && !this.Precondition())
            {
                return -2;
            }

             
            Int32 ret = TransferProcess(fileName, imageId ,bImageVerify, noResponse);

            if (ret != 0)
            {
                return ret;
            }

            this.onFirmwareUpdate?.Invoke(FirmwareUpdateState.TransferOver);


            return SetActivatingTime(activatingTime);
        }





        /// <summary>
        /// 使用内部getBlockSize、onFirmwareUpdate
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="imageId"></param>
        /// <returns>-2:Precondition;0:success;-1:file not exits;2：Get BlockSize=0;3:Trasfer Initiate;4:transfer process;
        /// 5:CheckCompleteness;6:ImageVerify;7:PrepareToActivite;8：ActiveImage</returns>
        public Int32 UpdateImage(string fileName, string imageId)
        {
            // Default form: enables transfer, verifies, waits for responses, then activates at
            // once.
            return UpdateImage(fileName, imageId, true, true, false);
        }

        /// <summary>
        /// Clears the stop flag, optionally enables transfer, runs TransferProcess, then activates.
        /// Results: -2 for enabling, the TransferProcess codes, 7 for preparation and 8 for
        /// activation. A stop after transfer returns 0 before activation.
        /// </summary>
        public Int32 UpdateImage(string fileName, string imageId, bool bSetImageTransferEnabled, bool bImageVerify, bool noResponse = false)
        {
            this.updateStop = false;
           
            if (bSetImageTransferEnabled && !this.Precondition())
            {
                return -2;
            }

           

            Int32 ret = TransferProcess(fileName, imageId, bImageVerify, noResponse);


            if (ret != 0)
            {
                return ret;
            }
            if (this.updateStop) return 0;
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Activating);
            }
            if (!this.PrepareToActivite())
            {
                return 7;
            }

            if (this.updateStop) return 0;

            if (!this.ActiveImage())
            {
                return 8;
            }

          

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Activated);
            }
            // After a successful activation the connection is always dropped, so callers must
            // reconnect before further requests.
            this.DLMS._classDLMS.DeviceDisconnect(false);
            return 0;
        }

        /// <summary>
        /// 00: Upload File to the meter
        /// </summary>
        public Int32 UpdateImage_Cetus_1HighSecurity(string fileName, string imageId )
        {
            // First of the staged Cetus calls. It enables transfer, reads the block size, decodes
            // the file and initiates, which records imageSize and imageBlockSize on this object
            // for the next stage. Results: -2, -1, 2, 3 or 0.
            this.updateStop = false;
            if (!this.Precondition())
            {
                return -2;
            }
            
            if (!File.Exists(fileName))
            {
                return -1;
            }

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Initializing);
            }
            this.imageBlockSize = GetImageBlockSize();
            if (this.imageBlockSize == 0)
            {
                return 2;
            }

            FileInfo image_temp = this.GetDecryptBinFileInfo(fileName);

            if (this.updateStop) return 0;

            if (!this.TransferInitiate(image_temp, imageId))
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// 01: Transfer file and verify
        /// </summary>
        public Int32 UpdateImage_Cetus_2NoSecurity(string fileName, string imageId)
        {
            // Second staged call. It decodes the file again, sends all blocks from 0 and runs the
            // completeness loop, relying on imageBlockSize from the first stage. It returns 3, 4,
            // 5 or 0 (also 0 on stop).
            this.updateStop = false;
            
            FileInfo image_temp = this.GetDecryptBinFileInfo(fileName);

            ImageTransferStatus status = ImageTransferStatus.TransferInitiated;
            // Status is read only when responses are on, because in unconfirmed mode no status
            // reply can be checked.
            if (DLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService == true)//不响应不作状态检测
             if (!this.CheckImageTransferStatus(ref status))
             {
                    return 3;
             }

            // The length is cast without the UInt32 range check the other flows make.
            imageSize = (UInt32)image_temp.Length;

            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(5);
            }
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Transfering);
            }

            if (this.updateStop) return 0;

            if (!this.ImageTransferProcess(image_temp))
            {
                return 4;
            }
            if (this.updateStop) return 0;

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.IntactnessChecking);
            }
            if (!this.CheckCompleteness(image_temp))
            {
                return 5;
            }
            return 0;
        }

        /// <summary>
        /// 02: Verify and Active
        /// </summary>
        /// <returns></returns>
        public Int32 UpdateImage_Cetus_3HighSecurity_Activate()
        {
            // Compares the status already held by the shared object from its last attribute 6
            // read, without a new request. Activation is sent only if that cached status is not
            // ActivationSuccessful, and the connection is always dropped afterwards.
            if (DLMS._classDLMS.ClassIamgeTransfer.ImageTransferProcessStatus != ImageTransferStatus.ActivationSuccessful)
            {
                if (!this.ActiveImage())
                {
                    return 8;
                }
            }

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Activated);
            }
            
            this.DLMS._classDLMS.DeviceDisconnect(false);//需要手动断线
            return 0;
        }

        /// <summary>
        /// 第三种下载方式：校验文件，立即激活或设置激活时间
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Int32 UpdateImage_Cetus_3HighSecurity(string fileName, string imageId, CustomDateTime activatingTime , bool bActivateNow)
        {
            // Third staged call. It sends verify and polls for success while ignoring the verify
            // reply. Then it either activates now, disconnecting afterwards, or sets the
            // activation time and returns its code. Progress 100 is reported only on the
            // activate-now path.
            this.updateStop = false;
            if (updateStop) return 0;
           
            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(95);
            }
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Verifying);
            }

            if (!this.ImageVerify_Iner(true))
            {
                return 6;
            }

            if (bActivateNow)
            {
                if (DLMS._classDLMS.ClassIamgeTransfer.ImageTransferProcessStatus != ImageTransferStatus.ActivationSuccessful)
                {
                    if (!this.ActiveImage())
                    {
                        return 8;
                    }
                }

                if (this.onFirmwareUpdate != null)
                {
                    this.onFirmwareUpdate(FirmwareUpdateState.Activated);
                }

                this.DLMS._classDLMS.DeviceDisconnect(false);//需要手动断线
            }
            else
            {

                return SetActivatingTime(activatingTime);

            }
            if (this.onUpdateProcess != null)
            {
                this.onUpdateProcess(100);
            }

          
            return 0;
        }

        /// <summary>
        /// Sets the activation time where the project type keeps it (no time: nothing to set); 0 when set, 9 when refused.
        /// </summary>
        private Int32 SetActivatingTime(CustomDateTime activatingTime)
        {
            if (activatingTime == CustomDateTime.Zero)
            {
                return 0;
            }
            else if (ProjectType == 3 || ProjectType == 8 || ProjectType == 10)
            {
                // Project types 3, 8 and 10 write attribute 4 of the single action schedule at the
                // given OBIS code, with a one-entry list holding the activation date and time.
                DLMS._classDLMS.ClassSingleActionSchedule.OBISCode = "00000F0002FF";
                DLMS._classDLMS.ClassSingleActionSchedule.AttributeID = 4;
                DLMS._classDLMS.ClassSingleActionSchedule.ExecuteDateTimes = new List<ExecutionDateTime>();
                ExecutionDateTime dateTime = new ExecutionDateTime();
                dateTime.ExecuteDate = activatingTime.GetDate();
                dateTime.ExecuteTime = activatingTime.GetTime();
                DLMS._classDLMS.ClassSingleActionSchedule.ExecuteDateTimes.Add(dateTime);
                if (DLMS._classDLMS.ClassSingleActionSchedule.SetRequest())
                {
                    return 0;
                }
                else
                {
                    return 9;
                }
            }
            else
            {
                // Other project types write the time as a DateTime value to attribute 2 of a Data
                // object. Types 5 and 6 use the first OBIS code and the rest use the second. This
                // check uses the instance field ProjectType, not ClassDLMS.projectType.
                DLMS._classDLMS.ClassData.OBISCode = (ProjectType == 5 || ProjectType == 6) ? "010060322AFF" : "01005E622AFF";
                DLMS._classDLMS.ClassData.AttributeID = 2;
                DLMS._classDLMS.ClassData.DataType = RegisterType.DateTime;
                DLMS._classDLMS.ClassData.Value = activatingTime.ToString();
                if (DLMS._classDLMS.ClassData.SetRequest())
                {
                    return 0;
                }
                else
                {
                    return 9;
                }
            }
        }

        /// <summary>
        /// 根据读取缺少块的升级
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Int32 ContinueLastUpdate(string fileName, string imageId, bool bImageVerify, bool onlyMissingBlock = false, bool noResponse = false)
        {


            // Resumes the transfer and then activates at once, disconnecting after success. When
            // the resume returned 0 early because verification had already succeeded, activation
            // still follows.
            Int32 ret = ContinueTransferProcess(fileName, imageId, bImageVerify, onlyMissingBlock, noResponse);
            if (ret != 0)
            {
                return ret;
            }

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.TransferOver);
            }
            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Activating);
            }
            if (!this.PrepareToActivite())
            {
                return 7;
            }
            if (!this.ActiveImage())
            {
                return 8;
            }

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.Activated);
            }
            this.DLMS._classDLMS.DeviceDisconnect(false);
            return 0;
        }

        /// <summary>
        /// Resumes the transfer, then schedules activation instead of activating now. It returns a
        /// resume code or the SetActivatingTime result.
        /// </summary>
        public Int32 ContinueLastUpdate(string fileName, string imageId, CustomDateTime activatingTime, bool bImageVerify, bool onlyMissingBlock = false, bool noResponse = false)
        {


            Int32 ret = ContinueTransferProcess(fileName, imageId, bImageVerify, onlyMissingBlock, noResponse);
            if (ret != 0)
            {
                return ret;
            }

            if (this.onFirmwareUpdate != null)
            {
                this.onFirmwareUpdate(FirmwareUpdateState.TransferOver);
            }
            return SetActivatingTime(activatingTime);
        }

        /// <summary>
        /// Maps attribute 6 onto the callback states: ActivationSuccessful becomes Activated,
        /// ActivationInitiated becomes Activating, and every other status becomes ActivateFail. It
        /// returns false only when the read fails, leaving status unchanged.
        /// </summary>
        public bool QueryFirmwareActivateStatus(ref FirmwareUpdateState status)
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.AttributeID = 6;
            if (!DLMS._classDLMS.ClassIamgeTransfer.GetRequest())
            {
                return false;
            }

            if (DLMS._classDLMS.ClassIamgeTransfer.ImageTransferProcessStatus == ImageTransferStatus.ActivationSuccessful)
            {
                status = FirmwareUpdateState.Activated;
            }
            else
            {
                if (DLMS._classDLMS.ClassIamgeTransfer.ImageTransferProcessStatus == ImageTransferStatus.ActivationInitiated)
                {
                    status = FirmwareUpdateState.Activating;
                }
                else
                {
                    status = FirmwareUpdateState.ActivateFail;
                }
            }

            return true;
        }

        public int GetUpdateFirmwareInformation(string fileName, string imageId, ref UInt32 imageBlockSize, ref UInt32 imageSize, ref UInt32 blockCount)
        {
            return 0;
        }

        public bool UpdateFirmwareInitialize()
        {
            return true;
        }

        public Int32 UpdateFirmwareTransfer(FirmwareUpdateProcessNotify packetNumberNotify)
        {
            return 0;
        }

        public List<UInt32> GetMissPacketNumber()
        {
            List<UInt32> missingPackets = new List<UInt32>(0);
            return missingPackets;
        }

        public bool GetImageTransferStatus(ref ImageTransferStatus status)
        {
            return true;
        }

        /// <summary>
        /// Only sets the flag, so a block or status request already in progress runs to completion.
        /// ImageVerify_Iner's polling loop does not check it.
        /// </summary>
        public void StopUpdating()
        {
            this.updateStop = true;
        }

        /// <summary>
        /// Sends one already hex-encoded block through method 2 and always waits for the response.
        /// </summary>
        public bool ImageBlockTransfer(UInt32 blockNumber, String blockValue)
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.MethodID = 2;
            return DLMS._classDLMS.ClassIamgeTransfer.BlockTransfer(blockNumber, blockValue,false);
        }

        /// <summary>
        /// Calls method 3 through the shared object's parameterless ImageVerify, unlike
        /// ImageVerify_Iner, which passes 1 or 0 by project type and then polls.
        /// </summary>
        public bool ImageVerify()
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.MethodID = 3;
            return DLMS._classDLMS.ClassIamgeTransfer.ImageVerify();
        }

        /// <summary>
        /// Calls method 4 with argument 0 whatever the project type, unlike ActiveImage, which
        /// passes 1 for project types 0, 5 and 6.
        /// </summary>
        public bool ImageActivate()
        {
            DLMS._classDLMS.ClassIamgeTransfer.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIamgeTransfer.MethodID = 4;
            return DLMS._classDLMS.ClassIamgeTransfer.ImageActivate(0);
        }
    }
}
