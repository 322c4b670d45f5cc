/*
 * Business-layer wrapper for an IEC 61334-4-32 LLC setup object, with classId 55. Get and Set copy
 * OBISCode and AttributeID onto the shared ClassIEC61334432LLCSetup object on DLMS._classDLMS and
 * run its request. They move attribute 2 (MaxFrameLength) or 3 (ReplyStatusList) between that
 * object and this one. Failures return false, with the library's ResultMessage in
 * ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassIEC61334432LLCSetup : ClassBase
    {
        private UInt16 maxFrameLength;

        public UInt16 MaxFrameLength
        {
            get { return maxFrameLength; }
            set { maxFrameLength = value; }
        }
        /// <summary>
        /// Get and Set assign this list as a reference. This class keeps no copy of its own.
        /// </summary>
        private List<ReplyStatus> replyStatusList;

        public List<ReplyStatus> ReplyStatusList
        {
            get { return replyStatusList; }
            set { replyStatusList = value; }
        }
        public ClassIEC61334432LLCSetup(ClassDLMS dlms)
            : base(dlms)
        {
            this.classId = 55;
        }

        /// <summary>
        /// Get writes the backing fields directly, which has the same effect as the public setters
        /// because they only store the value. An ID other than 1 to 3 returns true on success with
        /// nothing changed.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassIEC61334432LLCSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIEC61334432LLCSetup.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassIEC61334432LLCSetup.GetRequest())
                {
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassIEC61334432LLCSetup.LogicalName;
                    }

                    if (this.AttributeID == 2)
                    {


                        this.maxFrameLength = DLMS._classDLMS.ClassIEC61334432LLCSetup.MaxFrameLength;
                    }
                    if (this.AttributeID == 3)
                    {
                        this.replyStatusList = DLMS._classDLMS.ClassIEC61334432LLCSetup.ReplyStatusList;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                    return false;
                }
            }
            catch (HDLCException ex)
            {
                // HDLCException reaches the caller. Other exceptions are logged at Info and give
                // false.
                throw ex;
            }
            catch (System.Exception ex)
            {

                LoggingService.Info(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Only attributes 2 and 3 can be written. Any other ID, 1 included, returns false with
        /// "Service not supported" before SetRequest is called. This method has no try/catch, so
        /// exceptions from SetRequest reach the caller.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassIEC61334432LLCSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIEC61334432LLCSetup.AttributeID = this.AttributeID;

            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassIEC61334432LLCSetup.MaxFrameLength = this.maxFrameLength;
            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassIEC61334432LLCSetup.ReplyStatusList = this.replyStatusList;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";

                return false;
            }
            if (DLMS._classDLMS.ClassIEC61334432LLCSetup.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                return false;
            }

        }
    }

}
