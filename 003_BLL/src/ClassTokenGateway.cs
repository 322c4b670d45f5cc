/*
 * Wraps a token gateway object on a device, where attributes 2 to 6 hold the token, its time, a
 * description list, a delivery method byte and a status. Enter submits a new token through a
 * method call. Get and Set write the OBIS code and attribute id onto the session's shared
 * token-gateway protocol object before each request. They then move the one selected value between
 * that object and this wrapper. Protocol failures are reported through ClassDLMS._errMessage, but
 * exceptions are handled differently in Get and in Enter.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL{
    public class ClassTokenGateway: ClassBase{

        private string token;
        private CustomDateTime tokenTime;
        private List<string> tokenDescription;
        private byte tokenDeliveryMethod;
        private TokenStatus tokenStatus;

        /// <summary>
        /// 令牌
        /// </summary>
        public string Token {
            get { return token; }
            set { token = value; }
        }

        /// <summary>
        /// 令牌到达的时间
        /// </summary>
        public CustomDateTime TokenTime {
            get { return tokenTime; }
            set { tokenTime = value; }
        }

        /// <summary>
        /// 令牌描述
        /// </summary>
        public List<string> TokenDescription {
            get { return tokenDescription; }
            set { tokenDescription = value; }
        }

        /// <summary>
        /// 令牌分配方法
        /// </summary>
        public Byte TokenDeliveryMethod {
            get { return tokenDeliveryMethod; }
            set { tokenDeliveryMethod = value; }
        }

        /// <summary>
        /// 令牌状态
        /// </summary>
        public TokenStatus TokenStatus {
            get { return tokenStatus; }
            set { tokenStatus = value; }
        }

        public ClassTokenGateway(ClassDLMS dlms)
            : base(dlms) {
        }

		/// <summary>
        /// 去电表上读某个属性
		/// </summary>
		/// <returns></returns>
        public override bool Get() {
			DLMS._classDLMS.ClassTokenGateway.OBISCode = OBISCode;
			DLMS._classDLMS.ClassTokenGateway.AttributeID = AttributeID;

			try
			{
				// There is no branch for attribute 1, so a successful read of it returns true but
				// stores nothing here. The same holds for ids above 6.
				if (DLMS._classDLMS.ClassTokenGateway.GetRequest())
				{
                    if (AttributeID == 2) {
                        // get Token
                        token = DLMS._classDLMS.ClassTokenGateway.Token;
                    }
                    else if (AttributeID == 3) {
                        // get Time
                        tokenTime = DLMS._classDLMS.ClassTokenGateway.TokenTime;
                    }
                    else if (AttributeID == 4) {
                        // get TokenDescription
                        tokenDescription = DLMS._classDLMS.ClassTokenGateway.TokenDescription;
                    }
                    else if (AttributeID == 5) {
                        // get TokenDeliveryMethod
                        tokenDeliveryMethod = DLMS._classDLMS.ClassTokenGateway.TokenDeliveryMethod;
                    }
                    else if (AttributeID == 6) {
                        // get TokenStatus
                        tokenStatus = DLMS._classDLMS.ClassTokenGateway.TokenStatus;
                    }
				}
				else {
					ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
					return false;
				}
			}
			catch (HDLCException e)
			{
				// HDLC errors are passed on to the caller. Any other exception is logged and
				// reported as false.
				throw e;
			}
			catch (Exception e)
			{
				LoggingService.Info(e.Message);
				return false;
			}

			return true;
        }
        /// <summary>
        /// 写某个属性的值
        /// </summary>
        /// <returns></returns>
        public override bool Set() {
			DLMS._classDLMS.ClassTokenGateway.OBISCode = OBISCode;
			DLMS._classDLMS.ClassTokenGateway.AttributeID = AttributeID;

            // The matching property must be assigned before Set, since its current value is what
            // gets written. Attribute 1 and unknown ids fail with "Service not supported".
            if (AttributeID == 2) {
                // set Token
                DLMS._classDLMS.ClassTokenGateway.Token = token;
            }
            else if (AttributeID == 3) {
                // set Time
                DLMS._classDLMS.ClassTokenGateway.TokenTime = tokenTime;
            }
            else if (AttributeID == 4) {
                // set TokenDescription
                DLMS._classDLMS.ClassTokenGateway.TokenDescription = tokenDescription;
            }
            else if (AttributeID == 5) {
                // set TokenDeliveryMethod
                DLMS._classDLMS.ClassTokenGateway.TokenDeliveryMethod = tokenDeliveryMethod;
            }
            else if (AttributeID == 6) {
                // set TokenStatus
                DLMS._classDLMS.ClassTokenGateway.TokenStatus = tokenStatus;
            }
			else {
				ClassDLMS._errMessage = "Service not supported";
				return false;
			}

			if (DLMS._classDLMS.ClassTokenGateway.SetRequest())
			{
				return true;
			}
			else {
				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;
            }
        }

		public override bool ReadFromHHU(object classobj)
		{
			throw new NotSupportedException();
		}

        /// <summary>
        /// 插入新的token
        /// </summary>
        /// <param name="tokenString"></param>
        /// <returns></returns>
        public bool Enter(string tokenString) {
            try {
                DLMS._classDLMS.ClassTokenGateway.OBISCode = OBISCode;
                // The method id is taken from the RegisterActivationAction enum, and the token
                // text is passed directly to Enter.
                DLMS._classDLMS.ClassTokenGateway.MethodID = (byte)RegisterActivationAction.ACTIVATE_REGISTER;
                if (DLMS._classDLMS.ClassTokenGateway.Enter(tokenString)) {
                    return true;
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception) {
                // Every exception, HDLC ones included, ends here as false with _errMessage left
                // unchanged. Get, by contrast, rethrows HDLC errors.
                return false;
            }
        }
    }
}
