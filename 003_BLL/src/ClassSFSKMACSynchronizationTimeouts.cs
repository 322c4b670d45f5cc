/*
 * Mirrors the SFSKMACSyncTimeouts COSEM object as four 16-bit timeout values (attributes 2 to 5)
 * plus the logical name. Get and Set address the shared
 * DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts instance by first copying OBISCode and
 * AttributeID onto it, then transfer exactly one attribute per call. Refusals from the device side
 * are reported through the static ClassDLMS._errMessage rather than by exception. The class offers
 * only Get and Set, with no method invocation.
 */
using Melsazo.DLMS;
using System;
using Utils;

namespace BLL
{
   public class ClassSFSKMACSynchronizationTimeouts:ClassBase
    {
       /// <summary>
       /// Each timeout is a UInt16, so it ranges from 0 to 65535. Values are stored and sent
       /// without any unit conversion here.
       /// </summary>
       private UInt16 searchInitiatorTimeout;
       private UInt16 synchronizationConfirmationTimeout;
       private UInt16 timeoutNotAddressed;
       private UInt16 timeoutFrameNotOk;
       
       public UInt16 SearchInitiatorTimeout
       {
           get { return searchInitiatorTimeout; }
           set { searchInitiatorTimeout = value; }
       }

       public UInt16 SynchronizationConfirmationTimeout
       {
           get { return synchronizationConfirmationTimeout; }
           set { synchronizationConfirmationTimeout = value; }
       }

       public UInt16 TimeoutNotAddressed
       {
           get { return timeoutNotAddressed; }
           set { timeoutNotAddressed = value; }
       }

       public UInt16 TimeoutFrameNotOk
       {
           get { return timeoutFrameNotOk; }
           set { timeoutFrameNotOk = value; }
       }

       /// <summary>
       /// Stores the SFSKMACSyncTimeouts class id in the base class field classId.
       /// </summary>
       public ClassSFSKMACSynchronizationTimeouts(ClassDLMS dlms):base(dlms)
       {
           this.classId = (int)CosemClassId.SFSKMACSyncTimeouts;
       }

       /// <summary>
       /// A successful request with AttributeID 4 copies only TimeoutNotAddressed. Ids outside 1 to
       /// 5 return true without updating anything. HDLCException propagates, and other exceptions
       /// are logged and return false.
       /// </summary>
       public override bool Get()
       {
           DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.AttributeID = this.AttributeID;

           try
           {
               // The request reads from the device into the shared instance, and the branches
               // below copy the one requested value out of it.
               if (DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.GetRequest())
               {
                   if (AttributeID == 1)
                   {
                       this.LogicName = DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.LogicalName;
                   }
                   if (AttributeID == 2)
                   {
                       this.searchInitiatorTimeout = DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.SearchInitiatorTimeout;
                   }
                   if (AttributeID == 3)
                   {
                       this.synchronizationConfirmationTimeout = DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.SynchronizationConfirmationTimeout;
                   }
                   if (AttributeID == 4)
                   {
                       this.timeoutNotAddressed = DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.TimeoutNotAddressed;
                   }
                   if (AttributeID == 5)
                   {
                       this.timeoutFrameNotOk = DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.TimeoutFrameNotOk;
                   }
                   return true;
               }
               else
               {
                   ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                   return false;
               }
           }
           catch (HDLCException hde)
           {
               throw hde;
           }
           catch (Exception ex)
           {
               LoggingService.Info(ex.Message);
               return false;
           }
           
       }

       /// <summary>
       /// Only attributes 2 to 5 are accepted, so attribute 1 cannot be written. Any other id sets
       /// "Service not supported" and returns false without sending a request. The value sent is
       /// the current field, so assign the property before calling.
       /// </summary>
       public override bool Set()
       {
           DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.AttributeID = this.AttributeID;

           if (AttributeID == 2)
           {
               DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.SearchInitiatorTimeout = this.searchInitiatorTimeout;
           }
           else if (AttributeID == 3)
           {
               DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.SynchronizationConfirmationTimeout = this.synchronizationConfirmationTimeout;
           }
           else if (AttributeID == 4)
           {
               DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.TimeoutNotAddressed = this.timeoutNotAddressed;
           }
           else if (AttributeID == 5)
           {
               DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.TimeoutFrameNotOk = this.timeoutFrameNotOk;
           }
           else
           {
               ClassDLMS._errMessage = "Service not supported";
               return false;
           }
           // The value is sent only at this point. A false from SetRequest copies ResultMessage
           // into _errMessage. Exceptions from this call are not caught and reach the caller.
           if (DLMS._classDLMS.ClassSFSKMACSynchronizationTimeouts.SetRequest())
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
