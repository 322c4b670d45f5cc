/*
 * Drives firmware image transfer for one object, identified by its OBIS code, through a DLMS
 * operator. Each method first checks the operator for null. It then copies this instance's
 * settings (OBIS code, callbacks, frame intervals, conformance values and the global
 * encrypted-file flag) onto the one classImageTransfer object reached through
 * dlmsOper.GetClassDLMS, and hands the work to it. That object is shared, so values written by one
 * call stay there for the next, and methods that skip OBISCode use whatever was set last. Read
 * methods copy attributes into this instance's public fields, and Set methods send those fields
 * back, so fill a field before calling its setter.
 */
using System;
using System.Collections.Generic;
using SmartSet.Common;
using BLL;
using Melsazo.DLMS;
using System.IO;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The target object is chosen by oBis, which comes from BaseClass and is assigned in the
    /// constructor. A null operator never throws here. Instead methods return -2, false or 0,
    /// depending on their return type.
    /// </summary>
    public class ImageTransferClass : BaseClass
    {
        /// <summary>
        /// These fields mirror attributes of the image transfer object. Each is filled only when
        /// the matching Read method's Get succeeds, so a failed read leaves the earlier value in
        /// place.
        /// </summary>
        public UInt32 ImageBlockSize;
        public UInt32 ImageFirstNotTransferredBlockNumber;
        public List<ImageToActivateInfo> ImageToActivateInformation;
        public bool ImageTransferEnabled;
        public ImageTransferStatus ImageTransferProcessStatus;
        public string ImageTransferredBlocksStatus;
        /// <summary>
        /// Nullable conformance overrides. The update and resume methods assign them to the
        /// transfer object as they are, so a null here replaces any value set there before.
        /// </summary>
        public byte? ConformanceServiceValue = null;
        public byte? ConformanceSecurityControlValue = null;
        /// <summary>
        /// These defaults are copied onto the transfer object by every update and resume method.
        /// The status, read and set methods leave them untouched.
        /// </summary>
        public bool IsConfirmService = true;
        public int DlmsFrameInterval = 500;
        public int HdlcFrameInterval = 500;

        /// <summary>
        /// These handlers are given to the transfer object by the update, resume and
        /// CheckImageTransferStatus methods. Leaving one null clears any handler that an earlier
        /// call installed there.
        /// </summary>
        public FirmwareUpdateStateNotify onFirmwareUpdateStateNotify = null;
        public FirmwareUpdateProcessNotify onUpdateProcess = null;

        /// <summary>
        /// Used only by ShowStatusText. When it is null, status messages are silently dropped.
        /// </summary>
        MeterClass meterClass = null;

        /// <summary>
        /// Filled only by ReadLogicName after a successful Get.
        /// </summary>
        public string LogicalName;

        /// <summary>
        /// Stores the meter and the OBIS code only; nothing is sent to the device until a method is
        /// called with an operator.
        /// </summary>
        public ImageTransferClass(MeterClass Meter, string Obis)
        {
            this.meterClass = Meter;
            this.oBis = Obis;
        }

        /// <summary>
        /// Starts a full update with a scheduled activation time. It returns -2 without an
        /// operator, otherwise whatever the transfer object's UpdateImage returns. The last
        /// argument passed on is always false.
        /// </summary>
        public int UpdateImage(
            string fileName,
            string imageId,
            CustomDateTime activatingTime,
            DLMSOperator dlmsOper,
            bool bSetImageTransferEnabled = true,
            bool bImageVerify = true
            )
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = IsConfirmService;
                dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = DlmsFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.HdlcFrameInterval = HdlcFrameInterval;
                // Each conformance assignment has its own try. If one setter throws, the exception
                // is swallowed, the shared object keeps its previous value for that field, and the
                // update still runs.
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceServiceValue = ConformanceServiceValue;
                }
                catch
                { }
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceSecurityControlValue = ConformanceSecurityControlValue;
                }
                catch
                { }
                // Read from the global setting on each call, not from a field of this class.
                dlmsOper.GetClassDLMS.classImageTransfer.IsBinFileEncrypted = Global.IsBinFileEncrypted;
                return dlmsOper.GetClassDLMS.classImageTransfer.UpdateImage(fileName, imageId, activatingTime, bSetImageTransferEnabled, bImageVerify, false);
            }
            return -2;
        }
        /// <summary>
        /// Same as the overload above, but without an activation time. It also asks the transfer
        /// object to read the public frame counter when Global.IsCuskVersion is set.
        /// </summary>
        public int UpdateImage(
            string fileName,
            string imageId,
            DLMSOperator dlmsOper,
            bool bSetImageTransferEnabled = true,
            bool bImageVerify = true
            )
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = IsConfirmService;
                dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = DlmsFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.HdlcFrameInterval = HdlcFrameInterval;
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceServiceValue = ConformanceServiceValue;
                }
                catch
                { }
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceSecurityControlValue = ConformanceSecurityControlValue;
                    // This flag is only ever set to true here and never reset, so it stays true on
                    // the shared object for later updates through the same operator. Because it
                    // sits inside the try, it is skipped if the security control assignment
                    // throws.
                    if (Global.IsCuskVersion)
                    {
                        dlmsOper.GetClassDLMS.classImageTransfer.IsNeedReadpublicFrameCounter = true;
                    }
                }
                catch
                { }
                dlmsOper.GetClassDLMS.classImageTransfer.IsBinFileEncrypted = Global.IsBinFileEncrypted;
                return dlmsOper.GetClassDLMS.classImageTransfer.UpdateImage(fileName, imageId, bSetImageTransferEnabled, bImageVerify, false);
            }
            return -2;
        }

        /// <summary>
        /// Sets no OBIS code or callbacks, so it acts on the shared transfer object as the last
        /// call configured it. Does nothing without an operator.
        /// </summary>
        public void StopUpdating(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.StopUpdating();
            }
        }

        /// <summary>
        /// Update variant without the enable and verify flags. It copies the same settings as the
        /// other update methods and returns -2 without an operator.
        /// </summary>
        public int UpdateImage_Cetus_1HighSecurity(
            string fileName,
            string imageId,
            DLMSOperator dlmsOper
            )
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = IsConfirmService;
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceServiceValue = ConformanceServiceValue;
                }
                catch
                { }
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceSecurityControlValue = ConformanceSecurityControlValue;
                }
                catch
                { }
                dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = DlmsFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.HdlcFrameInterval = HdlcFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.IsBinFileEncrypted = Global.IsBinFileEncrypted;
                return dlmsOper.GetClassDLMS.classImageTransfer.UpdateImage_Cetus_1HighSecurity(fileName, imageId);
            }
            return -2;
        }

        /// <summary>
        /// Update variant without the enable and verify flags, passing only the file name and image
        /// id. Returns -2 without an operator.
        /// </summary>
        public int UpdateImage_Cetus_2NoSecurity(
            string fileName,
            string imageId,
            DLMSOperator dlmsOper
            )
        {

            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = IsConfirmService;
                dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = DlmsFrameInterval;
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceServiceValue = ConformanceServiceValue;
                }
                catch
                { }
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceSecurityControlValue = ConformanceSecurityControlValue;
                }
                catch
                { }
                dlmsOper.GetClassDLMS.classImageTransfer.HdlcFrameInterval = HdlcFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.IsBinFileEncrypted = Global.IsBinFileEncrypted;
                return dlmsOper.GetClassDLMS.classImageTransfer.UpdateImage_Cetus_2NoSecurity(fileName, imageId);
            }
            return -2;
        }

        /// <summary>
        /// Cetus variant that takes an activation time and a flag to activate at once. It assigns
        /// IsBinFileEncrypted from this call's setting like the other variants.
        /// </summary>
        public int UpdateImage_Cetus_3HighSecurity(
            string fileName,
            string imageId,
            CustomDateTime activatingTime,
            bool bActivateNow,
            DLMSOperator dlmsOper
            )
        {
            // activatingTime and bActivateNow pass through unchanged. IsBinFileEncrypted is taken
            // from Global.IsBinFileEncrypted, not from a parameter of this method.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = IsConfirmService;
                dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = DlmsFrameInterval;
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceServiceValue = ConformanceServiceValue;
                }
                catch
                { }
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceSecurityControlValue = ConformanceSecurityControlValue;
                }
                catch
                { }
                dlmsOper.GetClassDLMS.classImageTransfer.HdlcFrameInterval = HdlcFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.IsBinFileEncrypted = Global.IsBinFileEncrypted;
                return dlmsOper.GetClassDLMS.classImageTransfer.UpdateImage_Cetus_3HighSecurity(fileName, imageId, activatingTime, bActivateNow);
            }
            return -2;
        }

        /// <summary>
        /// Passes false to the inner verify and sets no OBIS code or callbacks. It relies on an
        /// earlier call having pointed the shared object at the right image transfer object.
        /// Compare ImageVerify, which sets OBISCode first.
        /// </summary>
        public bool ImageVerify_Iner(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                return dlmsOper.GetClassDLMS.classImageTransfer.ImageVerify_Iner(false);
            }
            return false;
        }

        /// <summary>
        /// Like ImageVerify_Iner, it does not set OBISCode. ImageActivate is the counterpart that
        /// does.
        /// </summary>
        public bool ActiveImage(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                return dlmsOper.GetClassDLMS.classImageTransfer.ActiveImage();
            }
            return false;
        }

        /// <summary>
        /// expectStatus is passed by ref straight through, so any change the transfer object makes
        /// to it reaches the caller. Frame intervals and conformance values are not refreshed here.
        /// </summary>
        public bool CheckImageTransferStatus(ref ImageTransferStatus expectStatus, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                return dlmsOper.GetClassDLMS.classImageTransfer.CheckImageTransferStatus(ref expectStatus);
            }
            return false;
        }

        /// <summary>
        /// Returns the block size directly rather than storing it in ImageBlockSize, unlike
        /// ReadImageBlockSize. A result of 0 means there was no operator.
        /// </summary>
        public UInt32 GetImageBlockSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classImageTransfer.GetImageBlockSize();
            }
            return 0;
        }

        /// <summary>
        /// Passes the caller's FileInfo on without setting an OBIS code. Returns false without an
        /// operator.
        /// </summary>
        public bool CheckCompleteness(FileInfo image, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                return dlmsOper.GetClassDLMS.classImageTransfer.CheckCompleteness(image);
            }
            return false;
        }

        /// <summary>
        /// Sends the block numbered specifyNumber from the caller's stream, which is neither opened
        /// nor closed here. _imageBlockSize defaults to 0 and is passed on unchanged.
        /// </summary>
        public bool TransferSpecifyBlock(uint specifyNumber, FileStream fs, DLMSOperator dlmsOper, UInt32 _imageBlockSize = 0)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classImageTransfer.TransferSpecifyBlock(specifyNumber, fs, _imageBlockSize);
            }
            return false;
        }




        /// <summary>
        /// Continues an earlier update through ContinueLastUpdate. bImageVerify passes through and
        /// the two trailing flags are fixed to false. Unlike UpdateImage, there is no choice about
        /// enabling the transfer.
        /// </summary>
        public int ResumeUpdateImage(string fileName, string imageId, DLMSOperator dlmsOper, bool bImageVerify = true)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = IsConfirmService;
                dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = DlmsFrameInterval;
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceServiceValue = ConformanceServiceValue;
                }
                catch
                { }
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceSecurityControlValue = ConformanceSecurityControlValue;
                }
                catch
                { }
                dlmsOper.GetClassDLMS.classImageTransfer.HdlcFrameInterval = HdlcFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.IsBinFileEncrypted = Global.IsBinFileEncrypted;
                return dlmsOper.GetClassDLMS.classImageTransfer.ContinueLastUpdate(fileName, imageId, bImageVerify, false, false);
            }
            return -2;
        }

        /// <summary>
        /// Same resume path as the overload above, but it also hands an activation time to
        /// ContinueLastUpdate.
        /// </summary>
        public int ResumeUpdateImage(string fileName, string imageId, CustomDateTime activatingTime, DLMSOperator dlmsOper, bool bImageVerify = true)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = onUpdateProcess;
                dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = IsConfirmService;
                dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = DlmsFrameInterval;
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceServiceValue = ConformanceServiceValue;
                }
                catch
                { }
                try
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.ConformanceSecurityControlValue = ConformanceSecurityControlValue;
                }
                catch
                { }
                dlmsOper.GetClassDLMS.classImageTransfer.HdlcFrameInterval = HdlcFrameInterval;
                dlmsOper.GetClassDLMS.classImageTransfer.IsBinFileEncrypted = Global.IsBinFileEncrypted;
                return dlmsOper.GetClassDLMS.classImageTransfer.ContinueLastUpdate(fileName, imageId, activatingTime, bImageVerify, false, false);
            }
            return -2;
        }

        /// <summary>
        /// Reads attribute 1 (logical name). On a failed Get or a null operator it returns false
        /// and LogicalName keeps its old value.
        /// </summary>
        internal bool ReadLogicName(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x01;
                if (dlmsOper.GetClassDLMS.classImageTransfer.Get())
                {
                    LogicalName = dlmsOper.GetClassDLMS.classImageTransfer.LogicName;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 2 (image block size) into ImageBlockSize. It returns false and leaves
        /// the field unchanged if Get fails.
        /// </summary>
        public bool ReadImageBlockSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x02;
                if (dlmsOper.GetClassDLMS.classImageTransfer.Get())
                {
                    ImageBlockSize = dlmsOper.GetClassDLMS.classImageTransfer.ImageBlockSize;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4, the number of the first block the meter has not yet received, into
        /// ImageFirstNotTransferredBlockNumber.
        /// </summary>
        public bool ReadImageFirstNotTransferredBlockNumber(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x04;
                if (dlmsOper.GetClassDLMS.classImageTransfer.Get())
                {
                    ImageFirstNotTransferredBlockNumber = dlmsOper.GetClassDLMS.classImageTransfer.ImageFirstNotTransferredBlockNumber;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 7 and replaces ImageToActivateInformation with the list the transfer
        /// object holds after the Get.
        /// </summary>
        public bool ReadImageToActivateInformation(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x07;
                if (dlmsOper.GetClassDLMS.classImageTransfer.Get())
                {
                    ImageToActivateInformation = dlmsOper.GetClassDLMS.classImageTransfer.ImageToActivateInformation;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 5 (transfer enabled) into ImageTransferEnabled.
        /// </summary>
        public bool ReadImageTransferEnabled(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x05;
                if (dlmsOper.GetClassDLMS.classImageTransfer.Get())
                {
                    ImageTransferEnabled = dlmsOper.GetClassDLMS.classImageTransfer.ImageTransferEnabled;
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Sends the current ImageBlockSize field as attribute 2. Set the field before calling, for
        /// example from a value read with ReadImageBlockSize.
        /// </summary>
        public bool SetImageBlockSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x02;
                dlmsOper.GetClassDLMS.classImageTransfer.ImageBlockSize = ImageBlockSize;
                return dlmsOper.GetClassDLMS.classImageTransfer.Set();
            }
            return false;
        }



        /// <summary>
        /// A call with only an operator argument binds to this overload rather than the next one,
        /// because C# prefers the candidate that needs no default filled in. The bin-file path
        /// below is reached only when the flag is passed explicitly.
        /// </summary>
        public bool SetImageTransferEnabled(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x05;
                dlmsOper.GetClassDLMS.classImageTransfer.ImageTransferEnabled = ImageTransferEnabled;
                return dlmsOper.GetClassDLMS.classImageTransfer.Set();
            }
            return false;
        }

        /// <summary>
        /// When IsDoSaveToBinFile is true, the operator is switched to just-return-PDU mode before
        /// Set. On success, JustReturnSetPduValue is handed to
        /// BinFileClass.Refresh_Cetus02_P2P_BinFile. Otherwise attribute 5 is sent normally and
        /// Set's result is returned.
        /// </summary>
        public bool SetImageTransferEnabled(DLMSOperator dlmsOper,bool IsDoSaveToBinFile=false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x05;
                dlmsOper.GetClassDLMS.classImageTransfer.ImageTransferEnabled = ImageTransferEnabled;
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classImageTransfer.Set())
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        // The flag is cleared after every save attempt, so later Set calls on
                        // this operator go back to normal sending.
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        // Reported through ShowStatusText, so nothing is shown when the instance
                        // has no meter.
                        this.ShowStatusText(Const.S_SaveToBinFile + "enable " + Const.S_Succ,  en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        // On failure, the operator's ErrorMessage is appended to the status text,
                        // and the mode flag is cleared before returning false.
                        this.ShowStatusText(Const.S_SaveToBinFile + "enable Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        return false;
                    }
                }
                else
                    return dlmsOper.GetClassDLMS.classImageTransfer.Set();
            }
            return false;
        }

        /// <summary>
        /// Forwards the text to the meter when there is one, and otherwise ignores it.
        /// </summary>
        private void ShowStatusText(string p, en_state state)
        {
            if (meterClass != null)
            {
                meterClass.ShowStatusText(p, state);
            }
        }

        /// <summary>
        /// Reads attribute 6 (transfer status) into ImageTransferProcessStatus.
        /// </summary>
        public bool ReadImageTransferStatus(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x06;
                if (dlmsOper.GetClassDLMS.classImageTransfer.Get())
                {
                    ImageTransferProcessStatus = dlmsOper.GetClassDLMS.classImageTransfer.ImageTransferProcessStatus;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3, the transferred-blocks status, which is stored as a string in
        /// ImageTransferredBlocksStatus.
        /// </summary>
        public bool ReadImageTransferredBlocksStatus(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classImageTransfer.AttributeID = 0x03;
                if (dlmsOper.GetClassDLMS.classImageTransfer.Get())
                {
                    ImageTransferredBlocksStatus = dlmsOper.GetClassDLMS.classImageTransfer.ImageTransferredBlocksStatus;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sets OBISCode before verifying, unlike ImageVerify_Iner. Returns false without an
        /// operator.
        /// </summary>
        public bool ImageVerify(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classImageTransfer.ImageVerify();
            }
            return false;
        }

        /// <summary>
        /// Sets OBISCode before activating, unlike ActiveImage. Returns false without an operator.
        /// </summary>
        public bool ImageActivate(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classImageTransfer.ImageActivate();
            }
            return false;
        }
    }
}
