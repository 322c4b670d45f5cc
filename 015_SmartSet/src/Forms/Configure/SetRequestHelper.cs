using System;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The set request frame of the configure data classes: with IsDoSaveToBinFile the set PDU is
    /// only built and written to the bin file, else it is sent; a failure leaves the meter's error.
    /// </summary>
    internal static class SetRequestHelper
    {
        internal static bool Send(DLMSOperator dlmsOper, Func<bool> setRequest, bool IsDoSaveToBinFile)
        {
            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
            bool returnVal = setRequest();
            if (returnVal && IsDoSaveToBinFile)
            {
                SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
            }
            else if (!returnVal)
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
            }
            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
            return returnVal;
        }
    }
}
