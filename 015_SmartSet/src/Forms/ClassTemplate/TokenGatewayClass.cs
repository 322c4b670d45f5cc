using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One token gateway object (class 115) on the meter, selected by its OBIS code: attribute 2
    /// token, 3 token time, 4 token description, 5 delivery method, 6 token status. Each Read
    /// returns false when the operator is null or the transfer fails.
    /// </summary>
    public class TokenGatewayClass : BaseClass
    {
        private MeterClass meterClass;
        public string Token;
        public CustomDateTime TokenTime;
        public List<string> TokenDescription = new List<string>();
        public byte TokenDeliveryMethod;
        public TokenStatus TokenStatus;

        public TokenGatewayClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassTokenGateway tg = dlmsOper.GetClassDLMS._classDLMS.ClassTokenGateway;
            tg.OBISCode = this.oBis;
            tg.AttributeID = attrId;
            if (!tg.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            switch (attrId)
            {
                case 2: Token = tg.Token; break;
                case 3: TokenTime = tg.TokenTime; break;
                case 4: TokenDescription = tg.TokenDescription; break;
                case 5: TokenDeliveryMethod = tg.TokenDeliveryMethod; break;
                case 6: TokenStatus = tg.TokenStatus; break;
            }
            return true;
        }

        internal bool ReadToken(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadTokenTime(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadTokenDescription(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }
        internal bool ReadTokenDeliveryMethod(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }
        internal bool ReadTokenStatus(DLMSOperator dlmsOper) { return Read(dlmsOper, 6); }
    }
}
