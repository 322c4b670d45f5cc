using System;
using System.Collections.Generic;
using Melsazo.DLMS;
namespace BLL
{
    /// <summary>
    /// Schedule object. Entries is null until a Get of attribute 2 or an explicit assignment.
    /// </summary>
    public class ClassSchedule : ClassBase
    {
        List<ScheduleTableEntry> entries;
        public List<ScheduleTableEntry> Entries
        {
            get { return this.entries; }
            set { this.entries = value; }
        }

        public ClassSchedule(ClassDLMS dlms) : base(dlms)
        {
        }

        public override bool Get()
        {
            DLMS._classDLMS.ClassSchedule.OBISCode = OBISCode;
			DLMS._classDLMS.ClassSchedule.AttributeID = AttributeID;				

            if (DLMS._classDLMS.ClassSchedule.GetRequest() == true)
			{
				// This is a separate if. Attribute 1 only fills LogicName.
				if (AttributeID == 1)
                {
						LogicName = DLMS._classDLMS.ClassSchedule.LogicalName;
                }
					if (AttributeID == 2)
					{
						entries = DLMS._classDLMS.ClassSchedule.Entries ;
					}



					return true;
			 }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
			return false;	
        }

        /// <summary>
        /// Only attribute 2 (the entries) can be written. Everything else fails locally with
        /// "Service not supported".
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassSchedule.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSchedule.AttributeID = AttributeID;

				if (AttributeID == 2)
				{
                    DLMS._classDLMS.ClassSchedule.Entries = entries;
				}
                else
                {
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
                }

				if (DLMS._classDLMS.ClassSchedule.SetRequest() == true)
				{
					return true;
				}

				ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
				return false;	
        }

        /// <summary>
        /// Method 1. The four indices are passed unchanged, and no range check is done here.
        /// </summary>
        public bool SetScheduleEnableDisableRange(ushort firstIndexEnable, ushort lastIndexEnable, ushort firstIndexDisable, ushort lastIndexDisable)
        {
            DLMS._classDLMS.ClassSchedule.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSchedule.MethodID = 1;

            // These method calls do not set the error message on failure. The caller has to read
            // ResultMessage itself.
            return DLMS._classDLMS.ClassSchedule.SetScheduleEnableDisableRange(firstIndexEnable, lastIndexEnable, firstIndexDisable, lastIndexDisable);
        }

        /// <summary>
        /// Method 2 inserts a single entry.
        /// </summary>
        public bool Insert(ScheduleTableEntry aEntry)
        {
            DLMS._classDLMS.ClassSchedule.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSchedule.MethodID = 2;
            return DLMS._classDLMS.ClassSchedule.Insert(aEntry);
        }

        /// <summary>
        /// Method 3 deletes from firstIndex to lastIndex. The indices are passed through unchecked.
        /// </summary>
        public bool Delete(ushort firstIndex, ushort lastIndex)
        {
            DLMS._classDLMS.ClassSchedule.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSchedule.MethodID = 3;

            return DLMS._classDLMS.ClassSchedule.Delete(firstIndex, lastIndex);
        }
        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }     
    }
}
