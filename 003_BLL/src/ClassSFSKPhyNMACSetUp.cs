/*
 * Holds the fourteen configurable attributes (2 to 15) of an SFSKPhyNMACSetUp COSEM object and
 * exchanges them one at a time with the device through the shared
 * DLMS._classDLMS.ClassSfkPhyNMacSetup instance. Before each request the wrapper copies its
 * OBISCode and AttributeID onto that instance, so the protocol side addresses the object this
 * wrapper is set to. Get pulls the chosen attribute into the matching field and Set pushes it out.
 * A device-side refusal leaves its reason in the static ClassDLMS._errMessage. Callers pair a
 * property with its attribute number, set AttributeID, then call Get or Set.
 */
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using Utils;

namespace BLL
{
   public class ClassSFSKPhyNMACSetUp:ClassBase
    {
       /// <summary>
       /// The byte-sized attributes (2 to 6, 10, 12 and 15) hold 0 to 255 and start at 0. No range
       /// check is done here, so Set passes any byte to the protocol object unchanged.
       /// </summary>
       private byte initiatorElectricalPhase;
       private byte deltaElectricalPhase;
       private byte maxReceivingGain;
       private byte maxTransmittingGain;
       private byte searchInitiatorThreshold;
       /// <summary>
       /// Attribute 7. Get stores what the protocol object returns, and Set passes the current
       /// value back whatever it is.
       /// </summary>
       private FrequenciesType frequencies;
       /// <summary>
       /// Attributes 8 and 13 are 16-bit MAC addresses, ranging from 0 to 65535.
       /// </summary>
       private UInt16 macAddress;
       /// <summary>
       /// Attribute 9, a list of 16-bit group addresses. It is null until it is read or assigned,
       /// and Set passes it on even when it is null.
       /// </summary>
       private List<UInt16> macGroupAddress;
       private byte repeater;
       /// <summary>
       /// Attributes 11 and 14 are booleans and stay false until they are read or set.
       /// </summary>
       private bool repeaterStatus;
       private byte minDeltaCredit;
       private UInt16 initiatorMacAddress;
       private bool synchronizationLocked;
       private byte transmissionSpeed;

       public byte InitiatorElectricalPhase
       {
           get { return initiatorElectricalPhase; }
           set { initiatorElectricalPhase = value; }
       }

       public byte DeltaElectricalPhase
       {
           get { return deltaElectricalPhase; }
           set { deltaElectricalPhase = value; }
       }

       public byte MaxReceivingGain
       {
           get { return maxReceivingGain; }
           set { maxReceivingGain = value; }
       }

       public byte MaxTransmittingGain
       {
           get { return maxTransmittingGain; }
           set { maxTransmittingGain = value; }
       }

       public byte SearchInitiatorThreshold
       {
           get { return searchInitiatorThreshold; }
           set { searchInitiatorThreshold = value; }
       }

       public FrequenciesType Frequencies
       {
           get { return frequencies; }
           set { frequencies = value; }
       }

       public UInt16 MacAddress
       {
           get { return macAddress; }
           set { macAddress = value; }
       }

       public List<UInt16> MacGroupAddress
       {
           get { return macGroupAddress; }
           set { macGroupAddress = value; }
       }

       public byte Repeater
       {
           get { return repeater; }
           set { repeater = value; }
       }

       public bool RepeaterStatus
       {
           get { return repeaterStatus; }
           set { repeaterStatus = value; }
       }

       public byte MinDeltaCredit
       {
           get { return minDeltaCredit; }
           set { minDeltaCredit = value; }
       }

       public UInt16 InitiatorMacAddress
       {
           get { return initiatorMacAddress; }
           set { initiatorMacAddress = value; }
       }

       public bool SynchronizationLocked
       {
           get { return synchronizationLocked; }
           set { synchronizationLocked = value; }
       }

       public byte TransmissionSpeed
       {
           get { return transmissionSpeed; }
           set { transmissionSpeed = value; }
       }

       /// <summary>
       /// Stores the SFSKPhyNMACSetUp class id in the base class field classId.
       /// </summary>
       public ClassSFSKPhyNMACSetUp(ClassDLMS dlms):base(dlms)
       {
           this.classId = (int)CosemClassId.SFSKPhyNMACSetUp;
       }

       /// <summary>
       /// Only the branch matching AttributeID runs. For example, AttributeID 9 replaces
       /// macGroupAddress and leaves the other thirteen fields untouched. A successful request with
       /// an id outside 1 to 15 still returns true with no field changed. A failed request copies
       /// ResultMessage into _errMessage.
       /// </summary>
       public override bool Get()
       {
           DLMS._classDLMS.ClassSfkPhyNMacSetup.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSfkPhyNMacSetup.AttributeID = this.AttributeID;

           // HDLCException is rethrown to the caller. Any other exception from the request or from
           // the property reads is logged through LoggingService.Info and becomes false.
           try
           {
               if (DLMS._classDLMS.ClassSfkPhyNMacSetup.GetRequest())
               {
                   if (AttributeID == 1)
                   {
                       this.LogicName = DLMS._classDLMS.ClassSfkPhyNMacSetup.LogicalName;
                   }
                   if (AttributeID == 2)
                   {
                       this.initiatorElectricalPhase = DLMS._classDLMS.ClassSfkPhyNMacSetup.InitiatorElectricalPhase;
                   }
                   if (AttributeID == 3)
                   {
                       this.deltaElectricalPhase = DLMS._classDLMS.ClassSfkPhyNMacSetup.DeltaElectricalPhase;
                   }
                   if (AttributeID == 4)
                   {
                       this.maxReceivingGain = DLMS._classDLMS.ClassSfkPhyNMacSetup.MaxReceivingGain;
                   }
                   if (AttributeID == 5)
                   {
                       this.maxTransmittingGain = DLMS._classDLMS.ClassSfkPhyNMacSetup.MaxTransmittingGain;
                   }
                   if (AttributeID == 6)
                   {
                       this.searchInitiatorThreshold = DLMS._classDLMS.ClassSfkPhyNMacSetup.SearchInitiatorThreshold;
                   }
                   if (AttributeID == 7)
                   {
                       this.frequencies = DLMS._classDLMS.ClassSfkPhyNMacSetup.Frequencies;
                   }
                   if (AttributeID == 8)
                   {
                       this.macAddress = DLMS._classDLMS.ClassSfkPhyNMacSetup.MacAddress;
                   }
                   if (AttributeID == 9)
                   {
                       this.macGroupAddress = DLMS._classDLMS.ClassSfkPhyNMacSetup.MacGroupAddress;
                   }
                   if (AttributeID == 10)
                   {
                       this.repeater = DLMS._classDLMS.ClassSfkPhyNMacSetup.Repeater;
                   }
                   if (AttributeID == 11)
                   {
                       this.repeaterStatus = DLMS._classDLMS.ClassSfkPhyNMacSetup.RepeaterStatus;
                   }
                   if (AttributeID == 12)
                   {
                       this.minDeltaCredit = DLMS._classDLMS.ClassSfkPhyNMacSetup.MinDeltaCredit;
                   }
                   if (AttributeID == 13)
                   {
                       this.initiatorMacAddress = DLMS._classDLMS.ClassSfkPhyNMacSetup.InitiatorMacAddress;
                   }
                   if (AttributeID == 14)
                   {
                       this.synchronizationLocked = DLMS._classDLMS.ClassSfkPhyNMacSetup.SynchronizationLocked;
                   }
                   if (AttributeID == 15)
                   {
                       this.transmissionSpeed = DLMS._classDLMS.ClassSfkPhyNMacSetup.TransmissionSpeed;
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
       /// Attributes 2 to 15 can be written; attribute 1 and any other id fail with "Service not
       /// supported" before any request is sent. The value sent is this object's current field, so
       /// assign the property first, for example MacAddress = 0x0010 with AttributeID 8. Exceptions
       /// from SetRequest are not caught here.
       /// </summary>
       public override bool Set()
       {
           DLMS._classDLMS.ClassSfkPhyNMacSetup.OBISCode = this.OBISCode;
           DLMS._classDLMS.ClassSfkPhyNMacSetup.AttributeID = this.AttributeID;

           if (AttributeID == 2)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.InitiatorElectricalPhase = this.initiatorElectricalPhase;
           }
           else if (AttributeID == 3)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.DeltaElectricalPhase = this.deltaElectricalPhase;
           }
           else if (AttributeID == 4)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.MaxReceivingGain = this.maxReceivingGain;
           }
           else if (AttributeID == 5)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.MaxTransmittingGain = this.maxTransmittingGain;
           }
           else if (AttributeID == 6)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.SearchInitiatorThreshold = this.searchInitiatorThreshold;
           }
           else if (AttributeID == 7)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.Frequencies = this.frequencies;
           }
           else if (AttributeID == 8)
           {
               // From attribute 8 onward, the value is read through the public property instead of
               // the field. The property returns the same field, so the value sent is identical.
               DLMS._classDLMS.ClassSfkPhyNMacSetup.MacAddress = this.MacAddress;
           }
           else if (AttributeID == 9)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.MacGroupAddress = this.MacGroupAddress;
           }
           else if (AttributeID == 10)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.Repeater = this.Repeater;
           }
           else if (AttributeID == 11)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.RepeaterStatus = this.RepeaterStatus;
           }
           else if (AttributeID == 12)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.MinDeltaCredit = this.MinDeltaCredit;
           }
           else if (AttributeID == 13)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.InitiatorMacAddress = this.InitiatorMacAddress;
           }
           else if (AttributeID == 14)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.SynchronizationLocked = this.SynchronizationLocked;
           }
           else if (AttributeID == 15)
           {
               DLMS._classDLMS.ClassSfkPhyNMacSetup.TransmissionSpeed = this.TransmissionSpeed;
           }

           else
           {
               ClassDLMS._errMessage = "Service not supported";
               return false;
           }
           // The request goes out only after the value has been placed on the shared instance. A
           // refusal copies ResultMessage into _errMessage.
           if (DLMS._classDLMS.ClassSfkPhyNMacSetup.SetRequest())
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
