/*
 * Wraps the auto-connect object of a meter through the shared protocol object. Get reads one
 * attribute into the matching public field, Set copies one field out and writes it, and
 * Method_Connect invokes the connect method. Attributes 2 to 6 map to Mode, Repetitions,
 * RepetitionDelay, CallingWindow and DestinationList, and attribute 1 can only be read. Errors
 * take the same path as in the sibling wrappers.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;
using Utils.DBUtility;

namespace BLL
{
    public class ClassAutoConnect:ClassBase
    {
        public byte Mode;
        public byte Repetitions;
        public UInt16 RepetitionDelay;
        /// <summary>
        /// CallingWindow and DestinationList are null until Get reads attribute 5 or 6, or a caller
        /// assigns them.
        /// </summary>
        public List<WindowElement> CallingWindow;
        public List<string> DestinationList;

        public ClassAutoConnect(ClassDLMS dlms)
            : base(dlms)
        {  }

        /// <summary>
        /// Attribute 1 fills LogicName, and 2 to 6 each fill one field. Any other number the device
        /// answers returns true with no field changed.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassAutoConnect.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAutoConnect.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassAutoConnect.GetRequest())
                {
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassAutoConnect.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        Mode = DLMS._classDLMS.ClassAutoConnect.Mode;
                    }
                    else if (AttributeID == 3)
                    {
                        Repetitions = DLMS._classDLMS.ClassAutoConnect.Repetitions;
                    }
                    else if (AttributeID == 4)
                    {
                        RepetitionDelay = DLMS._classDLMS.ClassAutoConnect.RepetitionDelay;
                    }
                    else if (AttributeID == 5)
                    {
                        CallingWindow = DLMS._classDLMS.ClassAutoConnect.CallingWindow;
                    }
                    else if (AttributeID == 6)
                    {
                        DestinationList = DLMS._classDLMS.ClassAutoConnect.DestinationList;
                    }
                    return true;                    
                }
                // The result text stays in the static ClassDLMS._errMessage until another wrapper
                // overwrites it.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes one attribute. An unmapped number, including 1, returns false with "Service not
        /// supported", and no request is sent.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassAutoConnect.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAutoConnect.AttributeID = AttributeID;
            
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassAutoConnect.Mode = Mode;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassAutoConnect.Repetitions = Repetitions;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassAutoConnect.RepetitionDelay = RepetitionDelay;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassAutoConnect.CallingWindow = CallingWindow;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassAutoConnect.DestinationList = DestinationList;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassAutoConnect.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// No MethodID is set on the shared object here, and the protocol result is returned
        /// without copying any error text.
        /// </summary>
        public bool Method_Connect()
        {
            // OBISCode is set on the shared object first, so the call acts on this object.
            DLMS._classDLMS.ClassAutoConnect.OBISCode = OBISCode;
            return DLMS._classDLMS.ClassAutoConnect.Method_Connect();
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
