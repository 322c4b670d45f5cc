/*
 * Wraps one SFSKActiveInitiator COSEM object. Each call copies this object's OBISCode and either
 * AttributeID or a method number onto the shared DLMS._classDLMS.ClassSfkActiveInitiator instance,
 * runs the request there, and then either copies the result back or puts the failure text into the
 * static ClassDLMS._errMessage. Get reads attributes 1 and 2, Set writes only attribute 2, and
 * ResetNewNotSynchronized invokes method 1. The protocol-side instance is shared, so the
 * addressing fields must be assigned before every request.
 */
using Melsazo.DLMS;
using System;
using Utils;

namespace BLL
{
   public class ClassSFSKActiveInitiator:ClassBase
    {
       /// <summary>
       /// Holds attribute 2. Get fills it and Set sends it, so assign ActiveInitiator before
       /// calling Set with AttributeID 2.
       /// </summary>
       private InitiatorDescriptor activeInitiator;

       public InitiatorDescriptor ActiveInitiator
       {
           get { return activeInitiator; }
           set { activeInitiator = value; }
       }

       public ClassSFSKActiveInitiator(ClassDLMS cdlms):base(cdlms)
       {
           this.classId = (int)CosemClassId.SFSKActiveInitiator;
       }

       /// <summary>
       /// Returns true whenever GetRequest succeeds, even for an AttributeID other than 1 or 2; in
       /// that case no local field changes. HDLCException reaches the caller, and any other
       /// exception is logged and returned as false.
       /// </summary>
       public override bool Get()
       {
           DLMS._classDLMS.ClassSfkActiveInitiator.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSfkActiveInitiator.AttributeID = this.AttributeID;

           try
           {
               if (DLMS._classDLMS.ClassSfkActiveInitiator.GetRequest())
               {
                   if (AttributeID == 1)
                   {
                       this.LogicName = DLMS._classDLMS.ClassSfkActiveInitiator.LogicalName;
                   }
                   if (AttributeID == 2)
                   {
                       this.activeInitiator = DLMS._classDLMS.ClassSfkActiveInitiator.ActiveInitiator;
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
       /// Only attribute 2 is writable. Any other id, including 1, returns false with "Service not
       /// supported" before any request is sent, although the shared instance's OBISCode and
       /// AttributeID have already been overwritten.
       /// </summary>
       public override bool Set()
       {
           DLMS._classDLMS.ClassSfkActiveInitiator.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSfkActiveInitiator.AttributeID = this.AttributeID;
           if (AttributeID == 2)
           {
               DLMS._classDLMS.ClassSfkActiveInitiator.ActiveInitiator = this.activeInitiator;
           }
           else
           {
               ClassDLMS._errMessage = "Service not supported";
               return false;
           }
           if (DLMS._classDLMS.ClassSfkActiveInitiator.SetRequest())
           {
               return true;
           }
           else
           {
               ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
               return false;
           }
       }

       /// <summary>
       /// Sets MethodID 1 on the object at OBISCode; AttributeID plays no part here. A refused
       /// request copies ResultMessage into _errMessage. Any exception, HDLCException included,
       /// returns false and leaves _errMessage as it was.
       /// </summary>
       public bool ResetNewNotSynchronized()
       {
           try
           {
               DLMS._classDLMS.ClassSfkActiveInitiator.OBISCode = this.OBISCode;
               DLMS._classDLMS.ClassSfkActiveInitiator.MethodID = 1;

               if (DLMS._classDLMS.ClassSfkActiveInitiator.ResetNewNotSynchronized())
               {
                   return true;
               }
               else
               {
                   ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                   return false;
               }
           }
           catch (Exception ex)
           {
               return false;
           }
           
       }
    }
}
