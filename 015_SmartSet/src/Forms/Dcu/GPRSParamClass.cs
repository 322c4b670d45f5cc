/*
 * Reads GPRS status from a device over DLMS: Read fetches the signal data item, then the
 * communication statistics through the operator's shared classData object, and merges both
 * outcomes into one result. Exceptions are shown as error status text and returned as false.
 */
using System;
using System.Collections.Generic;

namespace SmartSet.Forms.Dcu
{
    public class GPRSParamClass : BaseClass
    {
        private Read.DataItem gPRSSignal = new Read.DataItem("GPRS signal", "0.0.96.12.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");



        /// <summary>
        /// Replaced wholesale on each successful statistics read; left unchanged when that read
        /// fails.
        /// </summary>
        public List<Melsazo.DLMS.GprsCommunicationStatistics> gprsCommunicationStatisticsList = new List<Melsazo.DLMS.GprsCommunicationStatistics>();  

        public Read.DataItem GPRSSignal
        {
            get { return gPRSSignal; }
            set { gPRSSignal = value; }
        }

        public bool Read(BLL.DLMSOperator dlms)
        {
            bool brtn;

            if (dlms != null)
            {
                try
                {
                    // Each read sits left of &&, so both run even if the first fails; brtn ends
                    // false if either fails.
                    brtn = true;

                    //GPRS信号值
                    brtn = gPRSSignal.Read(dlms, true) && brtn;
                    //GPRS 流量统计
                    brtn = ReadGprsCommunicationStatistics(dlms) && brtn;

                }
                catch (Exception ex)
                {
                    // An invalid cast of the statistics value also lands here.
                    ShowStateText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return brtn;
        }

        private bool ReadGprsCommunicationStatistics(BLL.DLMSOperator dlms)
        {
            if (dlms != null)
            {
                // Code and attribute are set on the shared classData just before its Get is
                // called.
                dlms.GetClassDLMS.classData.OBISCode = "0001603719FF";
                dlms.GetClassDLMS.classData.AttributeID = 2;
                if (dlms.GetClassDLMS.classData.Get())
                {
                    gprsCommunicationStatisticsList = (List<Melsazo.DLMS.GprsCommunicationStatistics>)dlms.GetClassDLMS.classData.Value;
                    return true;
                }
            }
            return false;
        }
    }
}
