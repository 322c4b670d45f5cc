using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One security setup object (class 64) on the meter, selected by its OBIS code: attribute 2
    /// security policy, 3 security suite, 4 client system title, 5 server system title, 6
    /// certificates. Read and Set return false when the operator is null or the transfer fails.
    /// </summary>
    public class SecuritySetupClass : BaseClass
    {
        private MeterClass meterClass;
        public byte SecurityPolicy;
        public byte SecuritySuite;
        public string ClientSystemTitle;
        public string ServerSystemTitle;
        public List<certificate_info> Certificates = new List<certificate_info>();

        public SecuritySetupClass()
        {
        }

        public SecuritySetupClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassSecuritySetup sec = dlmsOper.GetClassDLMS._classDLMS.ClassSecuritySetup;
            sec.OBISCode = this.oBis;
            sec.AttributeID = attrId;
            if (!sec.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            switch (attrId)
            {
                case 2: SecurityPolicy = sec.SecurityPolicy; break;
                case 3: SecuritySuite = sec.SecuritySuite; break;
                case 4: ClientSystemTitle = sec.ClientSystemTitle; break;
                case 5: ServerSystemTitle = sec.ServerSystemTitle; break;
                case 6: Certificates = sec.Certificates; break;
            }
            return true;
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassSecuritySetup sec = dlmsOper.GetClassDLMS._classDLMS.ClassSecuritySetup;
            sec.OBISCode = this.oBis;
            sec.AttributeID = attrId;
            sec.SecurityPolicy = SecurityPolicy;
            sec.SecuritySuite = SecuritySuite;
            sec.ClientSystemTitle = ClientSystemTitle;
            sec.ServerSystemTitle = ServerSystemTitle;
            sec.Certificates = Certificates;
            if (!sec.SetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            return true;
        }

        internal bool ReadSecurityPolicy(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadSecuritySuite(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadClientSystemTitle(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }
        internal bool ReadServerSystemTitle(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }
        internal bool ReadCertificates(DLMSOperator dlmsOper) { return Read(dlmsOper, 6); }

        internal bool SetSecurityPolicy(DLMSOperator dlmsOper) { return Write(dlmsOper, 2); }
        internal bool SetSecuritySuite(DLMSOperator dlmsOper) { return Write(dlmsOper, 3); }
        internal bool SetClientSystemTitle(DLMSOperator dlmsOper) { return Write(dlmsOper, 4); }
        internal bool SetServerSystemTitle(DLMSOperator dlmsOper) { return Write(dlmsOper, 5); }
        internal bool SetCertificates(DLMSOperator dlmsOper) { return Write(dlmsOper, 6); }
    }
}
