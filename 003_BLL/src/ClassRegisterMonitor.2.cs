using System;
using System.Collections.Generic;
using Melsazo.DLMS;
namespace BLL
{
    /// <summary>
    /// Wraps a register monitor object. It holds the thresholds, the monitored value and the
    /// actions as last read or as prepared for writing.
    /// </summary>
    public class ClassRegisterMonitor : ClassBase
    {
        /// <summary>
        /// Used only when writing attribute 2. It tells the library how to encode the threshold
        /// strings.
        /// </summary>
        public RegisterType ThresholdType;

        /// <summary>
        /// The lists start out empty rather than null. A successful Get replaces a list with
        /// whatever the library holds, which may be null.
        /// </summary>
        private List<string> thresholds = new List<string>();
        private ValueObject monitoredValue;
        private List<ActionSet> actions = new List<ActionSet>();

        public List<string> Thresholds
        {
            get { return this.thresholds; }
            set { this.thresholds = value; }
        }

        public ValueObject MonitoredValue
        {
            get { return this.monitoredValue; }
            set { this.monitoredValue = value; }
        }

        public List<ActionSet> Actions
        {
            get { return this.actions; }
            set { this.actions = value; }
        }

        public ClassRegisterMonitor(ClassDLMS dlms) : base(dlms)
        {
        }

        public override bool Get()
        {
            DLMS._classDLMS.ClassRegisterMonitor.OBISCode = OBISCode;
            DLMS._classDLMS.ClassRegisterMonitor.AttributeID = AttributeID;

            try
            {
                // The request uses the OBISCode and AttributeID just copied into the shared
                // object, so those two lines must stay ahead of it.
                if (DLMS._classDLMS.ClassRegisterMonitor.GetRequest())
                {
                    // This is a separate if. Attribute 1 sets LogicName and matches none of the
                    // branches below.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassRegisterMonitor.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        thresholds = DLMS._classDLMS.ClassRegisterMonitor.Thresholds;
                    }
                    else if(AttributeID == 3)
                    {
                        monitoredValue = DLMS._classDLMS.ClassRegisterMonitor.MonitoredValue;
                    }
                    else if (AttributeID == 4)
                    {
                        actions = DLMS._classDLMS.ClassRegisterMonitor.Actions;
                    }
                    return true;
                }
                // The library's result text is kept so the caller can report why the meter
                // refused.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException e)
            {
                throw e;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassRegisterMonitor.OBISCode = OBISCode;
            DLMS._classDLMS.ClassRegisterMonitor.AttributeID = AttributeID;

            // Thresholds need their type sent with them, so ThresholdType must be set before
            // calling Set with attribute 2.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassRegisterMonitor.ThresholdType = ThresholdType;
                DLMS._classDLMS.ClassRegisterMonitor.Thresholds = thresholds;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassRegisterMonitor.MonitoredValue = monitoredValue;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassRegisterMonitor.Actions = actions;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            try
            {
                // Error handling is the same as in Get: link errors are rethrown, and other errors
                // are logged and give false.
                if (DLMS._classDLMS.ClassRegisterMonitor.SetRequest())
                {
                    return true;
                }

                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException e)
            {
                throw e;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Always throws. This class has no HHU import.
        /// </summary>
        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
