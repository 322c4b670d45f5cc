/*
 * Reads and writes the attributes of one meter's auto-answer object, identified by an OBIS code,
 * through the shared classAutoAnswer object exposed by a DLMSOperator. Each Read method sets the
 * OBIS code and attribute number on that shared object, calls Get, and copies the result into this
 * class's public fields only when Get succeeds. Each Set method does the reverse: it copies a
 * field or argument onto the shared object and returns the result of Set. Because the shared
 * object is reused by every call, each method sets OBISCode and AttributeID again instead of
 * relying on an earlier call.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Holds a local copy of the auto-answer attributes that a configuration form can edit between
    /// reads and writes.
    /// </summary>
    public class AutoAnswerClass:BaseClass
    {
        /// <summary>
        /// These byte fields are filled only by a successful Read method, so after a failed read
        /// they keep whatever value they had before.
        /// </summary>
        public byte Mode;
        public byte NumberOfCalls;
        public byte NumberOfRingsInWindow;
        public byte NumberOfRingsOutOfWindow;
        public byte Status;
        /// <summary>
        /// Starts as empty lists so callers can iterate before any read; a successful read replaces
        /// each list with the one the shared DLMS object exposes.
        /// </summary>
        public List<Melsazo.DLMS.WindowElement> ListeningWindow = new   List<Melsazo.DLMS.WindowElement>();
        public List<Melsazo.DLMS.AllowedCallersElement> ListOfAllowedCallers =   new   List<Melsazo.DLMS.AllowedCallersElement>();
        public List<Melsazo.DLMS.UsersAndActionsElement> ListOfCallersAndActions =   new   List<Melsazo.DLMS.UsersAndActionsElement>();

        /// <summary>
        /// Stored by the second constructor; none of the methods here read it.
        /// </summary>
        MeterClass meterClass;

        /// <summary>
        /// Sets neither meterClass nor oBis, so the read and write methods target whatever OBIS
        /// code BaseClass leaves by default.
        /// </summary>
        public AutoAnswerClass()
            : base()
        {
        }

        /// <summary>
        /// The obis string is written into OBISCode on every later Get or Set, so it decides which
        /// device object all calls address.
        /// </summary>
        public AutoAnswerClass(MeterClass meterclass, string obis)
            : base()
        {
            meterClass = meterclass;
            oBis = obis;
        }


        /// <summary>
        /// Returns false without touching the Mode field when the operator is null or the Get on
        /// attribute 2 fails.
        /// </summary>
        internal bool ReadMode(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The address must be set before AttributeID and Get, because the shared object
                // may still hold the address from another object's call.
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 2;

                if (dlmsOper.GetClassDLMS.classAutoAnswer.Get())
                {
                    Mode = dlmsOper.GetClassDLMS.classAutoAnswer.Mode;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        
        
        /// <summary>
        /// Reads attribute 5 into NumberOfCalls; SetNumberOfCalls writes the same attribute number.
        /// </summary>
        internal bool ReadNumberOfCalls(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 5;

                if (dlmsOper.GetClassDLMS.classAutoAnswer.Get())
                {
                    NumberOfCalls = dlmsOper.GetClassDLMS.classAutoAnswer.NumberOfCalls;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        
        
        /// <summary>
        /// Reads attribute 4 into Status; the matching write is SetStatus, which takes its value as
        /// an argument instead of from this field.
        /// </summary>
        internal bool ReadStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 4;

                if (dlmsOper.GetClassDLMS.classAutoAnswer.Get())
                {
                    Status = dlmsOper.GetClassDLMS.classAutoAnswer.Status;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// A single Get on attribute 6 fills two fields, the ring counts inside and outside the
        /// listening window, so both change together or neither does.
        /// </summary>
        internal bool ReadNumberOfRings(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 6;

                if (dlmsOper.GetClassDLMS.classAutoAnswer.Get())
                {
                    NumberOfRingsInWindow = dlmsOper.GetClassDLMS.classAutoAnswer.NumberOfRingsInWindow;
                    NumberOfRingsOutOfWindow = dlmsOper.GetClassDLMS.classAutoAnswer.NumberOfRingsOutOfWindow;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        
        /// <summary>
        /// Attribute 3 is used for both reading and writing the listening window list.
        /// </summary>
        internal bool ReadListeningWindow(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 3;

                if (dlmsOper.GetClassDLMS.classAutoAnswer.Get())
                {
                    // Replaces the field with the list the shared object holds after Get. Edits
                    // made to ListeningWindow before this read are discarded.
                    ListeningWindow = dlmsOper.GetClassDLMS.classAutoAnswer.ListeningWindow;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Sends the current ListeningWindow field. The caller must edit that list before calling,
        /// because no argument is taken.
        /// </summary>
        internal bool SetListeningWindow(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 3;
                dlmsOper.GetClassDLMS.classAutoAnswer.ListeningWindow = ListeningWindow;
                // The result reports only whether the write succeeded; the field is not read back
                // to confirm the device's value.
                return dlmsOper.GetClassDLMS.classAutoAnswer.Set();
            }
            else
                return false;
        }

        /// <summary>
        /// Attribute 8 holds the callers-and-actions list, read here and written by
        /// SetListOfCallsAndActions.
        /// </summary>
        internal bool ReadListOfCallsAndActions(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 8;

                if (dlmsOper.GetClassDLMS.classAutoAnswer.Get())
                {
                    ListOfCallersAndActions = dlmsOper.GetClassDLMS.classAutoAnswer.ListOfCallersAndActions;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        
        /// <summary>
        /// Attribute 7 holds the allowed-callers list, read here and written by
        /// SetListOfAllowedCalls.
        /// </summary>
        internal bool ReadListOfAllowedCalls(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 7;

                if (dlmsOper.GetClassDLMS.classAutoAnswer.Get())
                {
                    ListOfAllowedCallers = dlmsOper.GetClassDLMS.classAutoAnswer.ListOfAllowedCallers;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Writes the current ListOfAllowedCallers field to attribute 7, so any edits to that list
        /// must be made before calling.
        /// </summary>
        internal bool SetListOfAllowedCalls(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 7;
                dlmsOper.GetClassDLMS.classAutoAnswer.ListOfAllowedCallers = ListOfAllowedCallers;
                return dlmsOper.GetClassDLMS.classAutoAnswer.Set();
            }
            else
                return false;
        }


        /// <summary>
        /// Writes the current ListOfCallersAndActions field to attribute 8.
        /// </summary>
        internal bool SetListOfCallsAndActions(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 8;
                dlmsOper.GetClassDLMS.classAutoAnswer.ListOfCallersAndActions = ListOfCallersAndActions;
                return dlmsOper.GetClassDLMS.classAutoAnswer.Set();
            }
            else
                return false;
        }

        /// <summary>
        /// Unlike most setters, takes the new mode as an argument and does not update the Mode
        /// field. Call ReadMode afterwards to refresh the field.
        /// </summary>
        internal bool SetMode(BLL.DLMSOperator dlmsOper, object value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 2;
                // Unboxing to byte needs a boxed byte. A boxed int such as (object)1 throws
                // InvalidCastException here before any Set is sent.
                dlmsOper.GetClassDLMS.classAutoAnswer.Mode = (byte)value;
                return dlmsOper.GetClassDLMS.classAutoAnswer.Set();
            }
            else
                return false;
        }

        /// <summary>
        /// Takes the status the same way as SetMode: the argument must be a boxed byte, and the
        /// Status field is left unchanged.
        /// </summary>
        internal bool SetStatus(BLL.DLMSOperator dlmsOper, object value)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 4;
                dlmsOper.GetClassDLMS.classAutoAnswer.Status = (byte)value;
                return dlmsOper.GetClassDLMS.classAutoAnswer.Set();
            }
            else
                return false;
        }

        /// <summary>
        /// Sends the NumberOfCalls field as it stands, so assign it before calling.
        /// </summary>
        internal bool SetNumberOfCalls(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 5;
                dlmsOper.GetClassDLMS.classAutoAnswer.NumberOfCalls = NumberOfCalls;
                return dlmsOper.GetClassDLMS.classAutoAnswer.Set();
            }
            else
                return false;
        }
        
        
        /// <summary>
        /// Both ring counts are sent in one Set on attribute 6. Changing only one count still
        /// writes the other field's current value.
        /// </summary>
        internal bool SetNumberOfRings(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classAutoAnswer.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classAutoAnswer.AttributeID = 6;
                dlmsOper.GetClassDLMS.classAutoAnswer.NumberOfRingsInWindow = NumberOfRingsInWindow;
                dlmsOper.GetClassDLMS.classAutoAnswer.NumberOfRingsOutOfWindow = NumberOfRingsOutOfWindow;
                return dlmsOper.GetClassDLMS.classAutoAnswer.Set();
            }
            else
                return false;
        }
    }
}
