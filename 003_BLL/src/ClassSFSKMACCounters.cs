/*
 * Mirrors one SFSKMACCounters COSEM object. The fields cache its attributes 2 to 8, Get and Set
 * move one attribute at a time between this object and the shared
 * DLMS._classDLMS.ClassSFSKMACCounters instance, and Reset invokes method 1. Each call first
 * copies OBISCode and either AttributeID or MethodID onto that shared instance and only then runs
 * the request. When the device refuses a request, ResultMessage is copied into the static
 * ClassDLMS._errMessage, so callers read the reason there after a false result.
 */
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using Utils;

namespace BLL
{
   public class ClassSFSKMACCounters:ClassBase
    {
       /// <summary>
       /// Attribute 2. Get assigns whatever list the protocol object holds. It stays null until Get
       /// reads attribute 2 or the property is set, and Set passes it on even when it is null.
       /// </summary>
       private List<SynchronizationCouples> synchronizationRegister;
       private DesynchronizationListingType desynchronizationListing;
       /// <summary>
       /// Attribute 4. Like attribute 2, it is a list reference that stays null until it is read or
       /// assigned.
       /// </summary>
       private List<BroadcastCouplesType> broadcastFramesCounter;
       /// <summary>
       /// Attributes 5 to 8 are unsigned 32-bit counters, holding 0 to 4294967295. They start at 0
       /// and change only through Get or their setters.
       /// </summary>
       private UInt32 repetitionsCounter;
       private UInt32 transmissionsCounter;
       private UInt32 crcOKFramesCounter;
       private UInt32 crcNOKFramesCounter;

       public List<SynchronizationCouples> SynchronizationRegister
       {
           get { return synchronizationRegister; }
           set { synchronizationRegister = value; }
       }

       public DesynchronizationListingType DesynchronizationListing
       {
           get { return desynchronizationListing; }
           set { desynchronizationListing = value; }
       }

       public List<BroadcastCouplesType> BroadcastFramesCounter
       {
           get { return broadcastFramesCounter; }
           set { broadcastFramesCounter = value; }
       }

       public uint RepetitionsCounter
       {
           get { return repetitionsCounter; }
           set { repetitionsCounter = value; }
       }

       public uint TransmissionsCounter
       {
           get { return transmissionsCounter; }
           set { transmissionsCounter = value; }
       }

       public uint CrcOKFramesCounter
       {
           get { return crcOKFramesCounter; }
           set { crcOKFramesCounter = value; }
       }

       public uint CrcNOKFramesCounter
       {
           get { return crcNOKFramesCounter; }
           set { crcNOKFramesCounter = value; }
       }

       public ClassSFSKMACCounters(ClassDLMS dlms)
           : base(dlms)
       {
           this.classId = (int)CosemClassId.SFSKMACCounters;
       }

       /// <summary>
       /// Exactly one field is updated per call, chosen by AttributeID. For example, AttributeID 6
       /// copies TransmissionsCounter and leaves the other counters as they were. An id outside 1
       /// to 8 still returns true after a successful request, with nothing copied.
       /// </summary>
       public override bool Get()
       {
           DLMS._classDLMS.ClassSFSKMACCounters.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSFSKMACCounters.AttributeID = this.AttributeID;

           // HDLCException is rethrown so that link-level failures reach the caller. Every other
           // exception is logged at Info level and becomes false.
           try
           {
               if (DLMS._classDLMS.ClassSFSKMACCounters.GetRequest())
               {
                   if (AttributeID == 1)
                   {
                       this.LogicName = DLMS._classDLMS.ClassSFSKMACCounters.LogicalName;
                   }
                   if (AttributeID == 2)
                   {
                       this.synchronizationRegister = DLMS._classDLMS.ClassSFSKMACCounters.SynchronizationRegister;
                   }
                   if (AttributeID == 3)
                   {
                       this.desynchronizationListing = DLMS._classDLMS.ClassSFSKMACCounters.DesynchronizationListing;
                   }
                   if (AttributeID == 4)
                   {
                       this.broadcastFramesCounter = DLMS._classDLMS.ClassSFSKMACCounters.BroadcastFramesCounter;
                   }
                   if (AttributeID == 5)
                   {
                       this.repetitionsCounter = DLMS._classDLMS.ClassSFSKMACCounters.RepetitionsCounter;
                   }
                   if (AttributeID == 6)
                   {
                       this.transmissionsCounter = DLMS._classDLMS.ClassSFSKMACCounters.TransmissionsCounter;
                   }
                   if (AttributeID == 7)
                   {
                       this.crcOKFramesCounter = DLMS._classDLMS.ClassSFSKMACCounters.CrcOKFramesCounter;
                   }
                   if (AttributeID == 8)
                   {
                       this.crcNOKFramesCounter = DLMS._classDLMS.ClassSFSKMACCounters.CrcNOKFramesCounter;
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
       /// Writes one of attributes 2 to 8. Attribute 1 or any other id returns false with "Service
       /// not supported" before SetRequest is called. The value sent is whatever this object
       /// currently holds, so set the property first, for example RepetitionsCounter = 0 together
       /// with AttributeID = 5.
       /// </summary>
       public override bool Set()
       {
           DLMS._classDLMS.ClassSFSKMACCounters.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSFSKMACCounters.AttributeID = this.AttributeID;

           if (AttributeID == 2)
           {
               DLMS._classDLMS.ClassSFSKMACCounters.SynchronizationRegister = this.SynchronizationRegister;
           }
           else if (AttributeID == 3)
           {
               DLMS._classDLMS.ClassSFSKMACCounters.DesynchronizationListing = this.desynchronizationListing;
           }
           else if (AttributeID == 4)
           {
               DLMS._classDLMS.ClassSFSKMACCounters.BroadcastFramesCounter = this.broadcastFramesCounter;
           }
           else if (AttributeID == 5)
           {
               DLMS._classDLMS.ClassSFSKMACCounters.RepetitionsCounter = repetitionsCounter;
           }
           else if (AttributeID == 6)
           {
               DLMS._classDLMS.ClassSFSKMACCounters.TransmissionsCounter = transmissionsCounter;
           }
           else if (AttributeID == 7)
           {
               DLMS._classDLMS.ClassSFSKMACCounters.CrcOKFramesCounter = crcOKFramesCounter;
           }
           else if (AttributeID == 8)
           {
               DLMS._classDLMS.ClassSFSKMACCounters.CrcNOKFramesCounter = crcNOKFramesCounter;
           }

           else
           {
               ClassDLMS._errMessage = "Service not supported";
               return false;
           }
           // This call is outside any try/catch, so exceptions from SetRequest propagate to the
           // caller. A false result copies ResultMessage into _errMessage.
           if (DLMS._classDLMS.ClassSFSKMACCounters.SetRequest())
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
       /// Sets MethodID 1 on the object at OBISCode and calls the protocol-side Reset. A refusal
       /// copies ResultMessage into _errMessage. Any exception, HDLCException included, returns
       /// false and leaves _errMessage as it was.
       /// </summary>
       public bool Reset()
       {
           try
           {
               DLMS._classDLMS.ClassSFSKMACCounters.OBISCode = this.OBISCode;
               DLMS._classDLMS.ClassSFSKMACCounters.MethodID = 1;

               if (DLMS._classDLMS.ClassSFSKMACCounters.Reset())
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
