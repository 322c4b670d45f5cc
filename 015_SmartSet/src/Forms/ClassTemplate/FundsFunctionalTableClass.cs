using System;
using System.Xml;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One funds functional tables object (class 254) on the meter, selected by its OBIS code:
    /// attributes 2 NDC debt, 3 SC debt, 4 ECB debt, 5 emergency credit balance, 6 meter balance,
    /// 7 emergency credit enabled, 8 emergency credit status, 9 fund currency, 10 currency scaler
    /// and unit; method 1 adjusts one attribute by a shift value. Each call returns false when
    /// the operator is null or the transfer fails.
    /// </summary>
    public class FundsFunctionalTableClass : BaseClass
    {
        private const int ClassId = 254;
        private MeterClass meterClass;
        public UInt32 Ndc_debt;
        public UInt32 Sc_debt;
        public UInt32 Ecb_debt;
        public UInt32 Emergency_credit_balance;
        public UInt32 Meter_balance;
        public bool Emergency_credit_enabled;
        public emergency_credit_status_type Emergency_credit_status;
        public FundCurrencyType FundCurrency;
        public ScalerUnit Currency_scaler_unit;

        public FundsFunctionalTableClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassFundsFunctionalTables funds = dlmsOper.GetClassDLMS._classDLMS.ClassFundsFunctionalTables;
            funds.OBISCode = this.oBis;
            funds.AttributeID = attrId;
            if (!funds.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            switch (attrId)
            {
                case 2: Ndc_debt = funds.Ndc_debt; break;
                case 3: Sc_debt = funds.Sc_debt; break;
                case 4: Ecb_debt = funds.Ecb_debt; break;
                case 5: Emergency_credit_balance = funds.Emergency_credit_balance; break;
                case 6: Meter_balance = funds.Meter_balance; break;
                case 7: Emergency_credit_enabled = funds.Emergency_credit_enabled; break;
                case 8: Emergency_credit_status = funds.Emergency_credit_status; break;
            }
            return true;
        }

        internal bool ReadNDCDebt(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadSCDebt(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadECBDebt(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }
        internal bool ReadEmergencyCreditBalance(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }
        internal bool ReadMeterBalance(DLMSOperator dlmsOper) { return Read(dlmsOper, 6); }
        internal bool ReadEmergencyCreditEnabled(DLMSOperator dlmsOper) { return Read(dlmsOper, 7); }
        internal bool ReadEmergencyCreditStatus(DLMSOperator dlmsOper) { return Read(dlmsOper, 8); }

        /// <summary>
        /// Attribute 9, an enum sent as one hex byte.
        /// </summary>
        internal bool ReadFundCurrency(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            try
            {
                XmlNodeList xnl = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, ClassId, 9);
                FundCurrency = (FundCurrencyType)Convert.ToByte(xnl[0].Attributes["Value"].Value, 16);
                return true;
            }
            catch (Exception ex)
            {
                BLL.ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Attribute 10, a structure of a signed scaler and an enum unit, each sent in hex.
        /// </summary>
        internal bool ReadCurrencyScalerUnit(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            try
            {
                XmlNode node = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, ClassId, 10)[0];
                ScalerUnit su = new ScalerUnit();
                su.Scaler = (sbyte)Convert.ToByte(node.ChildNodes[0].Attributes["Value"].Value, 16);
                su.Unit = Convert.ToByte(node.ChildNodes[1].Attributes["Value"].Value, 16);
                Currency_scaler_unit = su;
                return true;
            }
            catch (Exception ex)
            {
                BLL.ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Method 1: shifts the attribute with index attrIndex by shiftValue.
        /// </summary>
        internal bool Adjustment(int attrIndex, int shiftValue, DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassFundsFunctionalTables funds = dlmsOper.GetClassDLMS._classDLMS.ClassFundsFunctionalTables;
            funds.OBISCode = this.oBis;
            funds.MethodID = 1;
            if (!funds.Adjustment(attrIndex, shiftValue))
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            return true;
        }
    }
}
