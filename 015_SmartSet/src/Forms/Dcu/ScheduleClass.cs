/*
 * Reads, writes, inserts into, deletes from and enables or disables ranges of a DLMS schedule
 * table on a device, addressed by the OBIS code in oBis. Each operation first points the
 * operator's shared classSchedule object at this OBIS code, and at attribute 2 for whole-table
 * reads and writes, and only then calls it. A null operator makes every operation return false
 * without calling classSchedule.
 */
using System;
using System.Collections.Generic;

using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
	public class ScheduleClass : BaseClass
	{
		private MeterClass meterClass;
		public List<ScheduleTableEntry> Entries = new List<ScheduleTableEntry>();

		public ScheduleClass(string obis)
			: base()
		{
			this.oBis = obis;
		}

		public ScheduleClass(MeterClass meter, string obis)
		{
			this.meterClass = meter;
			this.oBis = obis;
		}

		public bool Insert(ScheduleTableEntry aEntry, BLL.DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classSchedule.OBISCode = oBis;

				return dlmsOper.GetClassDLMS.classSchedule.Insert(aEntry);
			}

			return false;
		}

		public override bool ImportXML(string filename)
		{
			throw new NotImplementedException();
		}

		public override bool ExportXML(string filename)
		{
			throw new NotImplementedException();
		}

		public override int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		internal bool ReadEntries(BLL.DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classSchedule.OBISCode = oBis;
				// Attribute 2 selects the entry table. It is set on each call because
				// classSchedule is shared across operations.
				dlmsOper.GetClassDLMS.classSchedule.AttributeID = 2;
				if (dlmsOper.GetClassDLMS.classSchedule.Get())
				{
					// Entries is replaced only when Get succeeds. On failure it keeps its previous
					// contents.
					Entries = dlmsOper.GetClassDLMS.classSchedule.Entries;

					return true;
				}
			}

			return false;
		}

		internal bool SetEntries(object value, BLL.DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classSchedule.OBISCode = oBis;
				dlmsOper.GetClassDLMS.classSchedule.AttributeID = 2;
				// value must be a List<ScheduleTableEntry>. Any other type throws
				// InvalidCastException here.
				dlmsOper.GetClassDLMS.classSchedule.Entries = (List<ScheduleTableEntry>)value;

				return dlmsOper.GetClassDLMS.classSchedule.Set();
			}

			return false;
		}

		internal bool EnableDisable(ushort firstIndexA, ushort firstIndexB, ushort LastIndexA, ushort LastIndexB, BLL.DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classSchedule.OBISCode = oBis;

				// The B pair is passed before the A pair, so the callee receives (firstIndexB,
				// LastIndexB, firstIndexA, LastIndexA).
				return dlmsOper.GetClassDLMS.classSchedule.SetScheduleEnableDisableRange(firstIndexB, LastIndexB, firstIndexA, LastIndexA);
			}

			return false;
		}

		internal bool Delete(ushort firstIndex, ushort lastIndex, BLL.DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classSchedule.OBISCode = oBis;

				return dlmsOper.GetClassDLMS.classSchedule.Delete(firstIndex, lastIndex);
			}

			return false;
		}
	}
}
