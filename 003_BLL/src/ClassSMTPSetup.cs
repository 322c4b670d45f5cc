/*
 * Reads and writes an SMTP setup object on a device, where attributes 2 to 6 hold the port, user
 * name, password, server address and sender address. Get and Set first point the session's shared
 * SMTP protocol object at this wrapper's OBIS code and attribute id. A get copies the one matching
 * value into its public field after the request. A set hands that field over before the request is
 * sent. When a request fails, the protocol layer's result message is left in
 * ClassDLMS._errMessage.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL {
    public class ClassSMTPSetup : ClassBase {
        /// <summary>
        /// 服务器端口 
        /// </summary>
        public UInt16 Server_Port;

        /// <summary>
        /// 用户名 
        /// </summary>
        public String User_Name;

        /// <summary>
        /// 登录密码 
        /// </summary>
        public String Login_Password;

        /// <summary>
        /// 服务器地址 
        /// </summary>
        public String Server_Address;

        /// <summary>
        /// 发送方地址 
        /// </summary>
        public String Sender_Address;

        /// <summary>
        /// The constructor only passes the session to the base class and assigns no class id here.
        /// </summary>
        public ClassSMTPSetup(ClassDLMS cDlms)
            : base(cDlms) {
        }
        
        public override bool Get() {
            DLMS._classDLMS.ClassSMTPSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSMTPSetup.AttributeID = AttributeID;

            try {
                // Each call refreshes only the field chosen by AttributeID, so reading all five
                // settings takes five Get calls with the id changed in between.
                if (DLMS._classDLMS.ClassSMTPSetup.GetRequest()) {
                    // Attribute 1 is tested apart from the chain below. An id outside 1 to 6 still
                    // returns true with nothing copied.
                    if (AttributeID == 1) {
                        // get logicalName
                        LogicName = DLMS._classDLMS.ClassSMTPSetup.LogicalName;
                    }

                    if (AttributeID == 2) {
                        // get Server_Port
                        this.Server_Port = DLMS._classDLMS.ClassSMTPSetup.Server_Port;
                    }
                    else if (AttributeID == 3) {
                        // get User_Name
                        this.User_Name = DLMS._classDLMS.ClassSMTPSetup.User_Name;
                    }
                    else if (AttributeID == 4) {
                        // get Login_Password
                        this.Login_Password = DLMS._classDLMS.ClassSMTPSetup.Login_Password;
                    }
                    else if (AttributeID == 5) {
                        // get Server_Address
                        this.Server_Address = DLMS._classDLMS.ClassSMTPSetup.Server_Address;
                    }
                    else if (AttributeID == 6) {
                        // get Sender_Address
                        this.Sender_Address = DLMS._classDLMS.ClassSMTPSetup.Sender_Address;
                    }
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException e) {
                // HDLC errors reach the caller. Other exceptions are logged and reported as false,
                // and the error message is left unchanged.
                throw e;
            }
            catch (Exception e) {
                LoggingService.Info(e.Message);
                return false;
            }

            return true;
        }

        public override bool Set() {
            DLMS._classDLMS.ClassSMTPSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSMTPSetup.AttributeID = AttributeID;

            // The field is handed over before SetRequest, so it must be filled in before Set is
            // called. Attribute 1 and unknown ids stop here with "Service not supported".
            if (AttributeID == 2) {
                // set Server_Port
                DLMS._classDLMS.ClassSMTPSetup.Server_Port = this.Server_Port;
            }
            else if (AttributeID == 3) {
                // set User_Name
                DLMS._classDLMS.ClassSMTPSetup.User_Name = this.User_Name;
            }
            else if (AttributeID == 4) {
                // set Login_Password
                DLMS._classDLMS.ClassSMTPSetup.Login_Password = this.Login_Password;
            }
            else if (AttributeID == 5) {
                // set Server_Address
                DLMS._classDLMS.ClassSMTPSetup.Server_Address = this.Server_Address;
            }
            else if (AttributeID == 6) {
                // set Sender_Address
                DLMS._classDLMS.ClassSMTPSetup.Sender_Address = this.Sender_Address;
            }
            else {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassSMTPSetup.SetRequest()) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool ReadFromHHU(object classobj) {
            throw new NotSupportedException();
        }
    }
}
