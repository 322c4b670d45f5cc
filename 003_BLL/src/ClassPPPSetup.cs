/*
 * Mirrors a PPP setup object on a meter and reads or writes it one attribute at a time.
 * AttributeID 2 is the PHY reference, 3 and 4 are the LCP and IPCP option lists, and 5 bundles
 * four authentication values. Get and Set copy the inherited OBISCode and AttributeID onto the
 * protocol object under DLMS._classDLMS and then call its request method. Results move through the
 * private backing fields. Failures return false and leave text in ClassDLMS._errMessage, except
 * for HDLCException in Get, which is rethrown.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;
namespace BLL
{
    public class ClassPPPSetup : ClassBase
    {
        /// <summary>
        /// The string fields start as "" rather than null, so a Set before any Get hands over empty
        /// strings. The two option lists start as null.
        /// </summary>
        private String phyReference = "";
        /// <summary>
        /// PPP Phy Reference
        ///</summary>/
        public String PhyReference
        {
            set { phyReference = value; }
            get { return phyReference; }
        }
        private List<LCP_options_type_element> lCP_options;
        /// <summary>
        /// LCP optionns.
        ///</summary>/
        public List<LCP_options_type_element> LCP_options
        {
            set { lCP_options = value; }
            get { return lCP_options; }
        }
        private List<IPCP_options_type_element> iPCP_options;
        /// <summary>
        /// IPCP optionns.
        ///</summary>/
        public List<IPCP_options_type_element> IPCP_options
        {
            set { iPCP_options = value; }
            get { return iPCP_options; }
        }
        private PppAuthenticationType authenticationType;
        /// <summary>
        /// PPP Authentication Type
        ///</summary>/
        public PppAuthenticationType AuthenticationType
        {
            set { authenticationType = value; }
            get { return authenticationType; }
        }
        private String userName = "";
        /// <summary>
        /// Username
        ///</summary>/
        public String UserName
        {
            set { userName = value; }
            get { return userName; }
        }
        private String papPassword = "";
        /// <summary>
        /// Password
        ///</summary>/
        public String PapPassword
        {
            set { papPassword = value; }
            get { return papPassword; }
        }
        /// <summary>
        /// The algorithm ID belongs to attribute 5 together with the type, user name and password.
        /// It is never sent or read on its own.
        /// </summary>
        private byte algorithmId;
        /// <summary>
        /// Challenge handshake operation.
        ///</summary>/
        public byte AlgorithmId
        {
            set { algorithmId = value; }
            get { return algorithmId; }
        }

        /// <summary>
        /// Sets the inherited classId to 44 and hands the ClassDLMS to the base constructor.
        /// </summary>
        public ClassPPPSetup(ClassDLMS dlms) : base(dlms) { this.classId = 44; }

        public override bool Get()
        {
            // These must be set before the request, because the protocol object is shared by every
            // caller of DLMS._classDLMS.
            DLMS._classDLMS.ClassPppSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPppSetup.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassPppSetup.GetRequest())
                {
                    // After a successful read, only the field or fields of the requested attribute
                    // are overwritten. All others keep their earlier values.
                    if (AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassPppSetup.LogicalName;
                    if (AttributeID == 2) phyReference = DLMS._classDLMS.ClassPppSetup.PhyReference;
                    else if (AttributeID == 3) lCP_options = DLMS._classDLMS.ClassPppSetup.LCP_options;
                    else if (AttributeID == 4) iPCP_options = DLMS._classDLMS.ClassPppSetup.IPCP_options;
                    else if (AttributeID == 5)
                    {
                        // Attribute 5 arrives as one unit, so all four authentication values are
                        // replaced together from the protocol object.
                        authenticationType = DLMS._classDLMS.ClassPppSetup.AuthenticationType;
                        userName = DLMS._classDLMS.ClassPppSetup.UserName;
                        papPassword = DLMS._classDLMS.ClassPppSetup.PapPassword;
                        algorithmId = DLMS._classDLMS.ClassPppSetup.AlgorithmId;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException dlmsex)
            {
                // HDLC exceptions are rethrown.
                throw dlmsex;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and reported as false, without setting
                // ClassDLMS._errMessage.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassPppSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPppSetup.AttributeID = AttributeID;
            if (AttributeID == 2) DLMS._classDLMS.ClassPppSetup.PhyReference = phyReference;
            else if (AttributeID == 3) DLMS._classDLMS.ClassPppSetup.LCP_options = lCP_options;
            else if (AttributeID == 4) DLMS._classDLMS.ClassPppSetup.IPCP_options = iPCP_options;
            else if (AttributeID == 5)
            {
                // Writing attribute 5 sends all four values at once. To change only UserName, the
                // other three must already hold the wanted values, for example from a prior Get
                // with AttributeID 5.
                DLMS._classDLMS.ClassPppSetup.AuthenticationType = authenticationType;
                DLMS._classDLMS.ClassPppSetup.UserName = userName;
                DLMS._classDLMS.ClassPppSetup.PapPassword = papPassword;
                DLMS._classDLMS.ClassPppSetup.AlgorithmId = algorithmId;
            }
            else
            {
                // Attribute 1 and IDs other than 2 to 5 are refused without a request.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassPppSetup.SetRequest()) return true;
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }
    }
}
