/*
 * Holds the settings of an NTP setup object on a meter and transfers them one attribute at a time.
 * AttributeID 1 to 7 selects the logical name, activation flag, server address, port,
 * authentication method, key list or client key. Get copies the inherited OBISCode and AttributeID
 * onto the shared protocol object, sends a get request and, on success, copies only the chosen
 * value into its backing field. Set does the reverse for IDs 2 to 7 and then sends a set request.
 * Errors are reported as a false result plus text in ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;
namespace BLL
{
    public class ClassNTPSetup: ClassBase
    {
        /// <summary>
        /// Each backing field is written by Get from the protocol object and read by Set. The
        /// public properties only store and return the value, with no checks of their own.
        /// </summary>
        private Boolean activated;
        /// <summary>
        /// Activated      
        ///</summary>/
        public Boolean Activated
        {
            set { activated = value; }
            get { return activated; }
        }
        private String serverAddress;
        /// <summary>
        /// Server address      
        ///</summary>/
        public String ServerAddress
        {
            set { serverAddress = value; }
            get { return serverAddress; }
        }
        /// <summary>
        /// The port is a plain int, so Set copies whatever number was stored here.
        /// </summary>
        private int serverPort;
        /// <summary>
        ///	Server port     
        ///</summary>/
        public int ServerPort
        {
            set { serverPort = value; }
            get { return serverPort; }
        }
        private Authentication_method authenticationMethod;
        /// <summary>
        /// Authentication method      
        ///</summary>/
        public Authentication_method AuthenticationMethod
        {
            set { authenticationMethod = value; }
            get { return authenticationMethod; }
        }
        private List<AuthenticationKey> authenticationKeys;
        /// <summary>
        /// Auth keys      
        ///</summary>/
        public List<AuthenticationKey> AuthenticationKeys
        {
            set { authenticationKeys = value; }
            get { return authenticationKeys; }
        }
        private String clientKey;
        /// <summary>
        ///	Client key      
        ///</summary>/
        public String ClientKey
        {
            set { clientKey = value; }
            get { return clientKey; }
        }


        /// <summary>
        /// Sets the inherited classId to 100. The ClassDLMS argument goes to the base constructor,
        /// which supplies the DLMS member used below.
        /// </summary>
        public ClassNTPSetup(ClassDLMS dlms) : base(dlms) { this.classId = 100; }

        public override bool Get()
        {
            // Both values must be on the shared protocol object before GetRequest. Otherwise the
            // request would use whatever object and attribute the last caller left there.
            DLMS._classDLMS.ClassNtpSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassNtpSetup.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassNtpSetup.GetRequest())
                {
                    // The chain maps IDs to fields: for example, 4 fills serverPort and 6 replaces
                    // authenticationKeys with the list held by the protocol object. Any other ID
                    // copies nothing but still returns true.
                    if (AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassNtpSetup.LogicalName;
                    else if (AttributeID == 2) activated = DLMS._classDLMS.ClassNtpSetup.Activated;
                    else if (AttributeID == 3) serverAddress = DLMS._classDLMS.ClassNtpSetup.ServerAddress;
                    else if (AttributeID == 4) serverPort = DLMS._classDLMS.ClassNtpSetup.ServerPort;
                    else if (AttributeID == 5) authenticationMethod = DLMS._classDLMS.ClassNtpSetup.AuthenticationMethod;
                    else if (AttributeID == 6) authenticationKeys = DLMS._classDLMS.ClassNtpSetup.AuthenticationKeys;
                    else if (AttributeID == 7) clientKey = DLMS._classDLMS.ClassNtpSetup.ClientKey;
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
                // HDLC exceptions propagate to the caller.
                throw dlmsex;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and turned into false, with no new error text.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassNtpSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassNtpSetup.AttributeID = AttributeID;
            // Set sends only the one attribute named by AttributeID. Changing several settings
            // therefore takes one Set call per ID, with AttributeID changed between calls.
            if (AttributeID == 2) DLMS._classDLMS.ClassNtpSetup.Activated = activated;
            else if (AttributeID == 3) DLMS._classDLMS.ClassNtpSetup.ServerAddress = serverAddress;
            else if (AttributeID == 4) DLMS._classDLMS.ClassNtpSetup.ServerPort = serverPort;
            else if (AttributeID == 5) DLMS._classDLMS.ClassNtpSetup.AuthenticationMethod = authenticationMethod;
            else if (AttributeID == 6) DLMS._classDLMS.ClassNtpSetup.AuthenticationKeys = authenticationKeys;
            else if (AttributeID == 7) DLMS._classDLMS.ClassNtpSetup.ClientKey = clientKey;
            else
            {
                // Attribute 1 and any ID above 7 stop here. No request is sent, and this message
                // is stored as the error text.
                ClassDLMS._errMessage = "Server not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassNtpSetup.SetRequest()) return true;
            // A refused write stores the protocol layer's result message as the error text.
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }
    }
}
