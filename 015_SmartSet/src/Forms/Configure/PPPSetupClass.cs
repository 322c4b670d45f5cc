using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One PPP setup object (class 44) on the meter, selected by its OBIS code: attribute 2 PHY
    /// reference, 3 LCP options, 4 IPCP options, 5 PPP authentication (PAP login or CHAP
    /// algorithm). Read and Set return false when the operator is null or the transfer fails.
    /// </summary>
    public class PPPSetupClass : BaseClass
    {
        private MeterClass meterClass;
        public string PhyReference;
        public List<LCP_options_type_element> LCP_options = new List<LCP_options_type_element>();
        public List<IPCP_options_type_element> IPCP_options = new List<IPCP_options_type_element>();
        public PppAuthenticationType AuthenticationType;
        public string UserName;
        public string PapPassword;
        public byte AlgorithmId;

        public PPPSetupClass()
        {
        }

        public PPPSetupClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassPPPSetup ppp = dlmsOper.GetClassDLMS._classDLMS.ClassPppSetup;
            ppp.OBISCode = this.oBis;
            ppp.AttributeID = attrId;
            if (!ppp.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            switch (attrId)
            {
                case 2: PhyReference = ppp.PhyReference; break;
                case 3: LCP_options = ppp.LCP_options; break;
                case 4: IPCP_options = ppp.IPCP_options; break;
                case 5:
                    AuthenticationType = ppp.AuthenticationType;
                    UserName = ppp.UserName;
                    PapPassword = ppp.PapPassword;
                    AlgorithmId = ppp.AlgorithmId;
                    break;
            }
            return true;
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId, bool IsDoSaveToBinFile)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassPPPSetup ppp = dlmsOper.GetClassDLMS._classDLMS.ClassPppSetup;
            ppp.OBISCode = this.oBis;
            ppp.AttributeID = attrId;
            switch (attrId)
            {
                case 2: ppp.PhyReference = PhyReference; break;
                case 3: ppp.LCP_options = LCP_options; break;
                case 4: ppp.IPCP_options = IPCP_options; break;
                case 5:
                    ppp.AuthenticationType = AuthenticationType;
                    ppp.UserName = UserName;
                    ppp.PapPassword = PapPassword;
                    ppp.AlgorithmId = AlgorithmId;
                    break;
            }
            return SetRequestHelper.Send(dlmsOper, ppp.SetRequest, IsDoSaveToBinFile);
        }

        internal bool ReadPhyReference(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadLCP_options(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadIPCP_options(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }
        internal bool ReadPPPauthentication(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }
        internal bool ReadPAPLogin(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }

        internal bool SetPhyReference(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 2, IsDoSaveToBinFile); }
        internal bool SetLCP_options(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 3, IsDoSaveToBinFile); }
        internal bool SetIPCP_options(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 4, IsDoSaveToBinFile); }
        internal bool SetPPPauthentication(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 5, IsDoSaveToBinFile); }
        internal bool SetPAPLogin(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 5, IsDoSaveToBinFile); }

        /// <summary>
        /// The option type as "number: name" and its data as text, the data field chosen by the type
        /// as the option lists of the forms fill it.
        /// </summary>
        public void GetLCP_Option_Data_TypeAndData(LCP_options_type_element info, ref string strType, ref string strData)
        {
            strType = ((byte)info.LCP_Option_Type).ToString() + ": " + info.LCP_Option_Type.ToString();
            switch (info.LCP_Option_Type)
            {
                case Enum_PPPSetup_LCP_Option_Type.e1_Maximum_Receive_Unit:
                case Enum_PPPSetup_LCP_Option_Type.e3_Authentication_Protocol: strData = info.LCP_Option_Data_UInt16.ToString(); break;
                case Enum_PPPSetup_LCP_Option_Type.e2_Async_Control_Character_Map:
                case Enum_PPPSetup_LCP_Option_Type.e5_Magic_Number: strData = info.LCP_Option_Data_UInt32.ToString(); break;
                case Enum_PPPSetup_LCP_Option_Type.e7_Protocol_Field_Compression:
                case Enum_PPPSetup_LCP_Option_Type.e8_Address_and_Control_Field_Compression: strData = info.LCP_Option_Data_Bool.ToString(); break;
                case Enum_PPPSetup_LCP_Option_Type.e9_FCS_Alternatives: strData = info.LCP_Option_Data_Byte.ToString(); break;
                case Enum_PPPSetup_LCP_Option_Type.e13_Callback:
                    Struct_PPPSetup_LCP_Option_Data_Callback cb = info.LCP_Option_Data_Callback;
                    strData = cb.callback_active ? cb.callback_operation.ToString() + ", " + cb.callback_message : cb.callback_active.ToString();
                    break;
                default: strData = string.Empty; break;
            }
        }

        public void GetIPCP_Option_Data_TypeAndData(IPCP_options_type_element info, ref string strType, ref string strData)
        {
            strType = ((byte)info.IPCP_Option_Type).ToString() + ": " + info.IPCP_Option_Type.ToString();
            switch (info.IPCP_Option_Type)
            {
                case Enum_PPPSetup_IPCP_Option_Type.e2_IP_Compression_Protocol: strData = "0x" + info.IPCP_Option_Data_UInt16.ToString("X4"); break;
                case Enum_PPPSetup_IPCP_Option_Type.e3_Preferred_Local_IP_Address: strData = info.IPCP_Option_Data_UInt32.ToString(); break;
                case Enum_PPPSetup_IPCP_Option_Type.e20_Preferred_Peer_IP_Addresses: strData = info.IPCP_Option_Data_Array == null ? string.Empty : string.Join(",", info.IPCP_Option_Data_Array); break;
                case Enum_PPPSetup_IPCP_Option_Type.e21_Grant_Access_Only_to_Pref_Peer_on_List:
                case Enum_PPPSetup_IPCP_Option_Type.e22_Use_Static_IP_Pool: strData = info.IPCP_Option_Data_Bool.ToString(); break;
                default: strData = string.Empty; break;
            }
        }
    }
}
