/*
 * Wraps DLMS get and set requests for three configuration objects: the S-FSK MAC synchronization
 * timeouts, the IEC 61334-4-32 LLC setup and the S-FSK reporting system list. Each method takes a
 * DLMSOperator and points the matching shared object under GetClassDLMS at a fixed OBIS code and
 * one attribute ID. It then calls Get or Set on that object. A successful Get copies that one
 * attribute into a public field here, while a Set first copies the field into the shared object.
 * Every method returns false for a null operator and otherwise returns the result of Get or Set,
 * so callers fill fields before a set and trust them only after a true read.
 */
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;
namespace SmartSet.Forms.Configure
{
	/// <summary>
	/// Holds four timeouts, each tied to one attribute of the same object: 2 is search initiator, 3
	/// is synchronization confirmation, 4 is not addressed and 5 is frame not OK. Each has its own
	/// read and set pair, so one value can be moved without sending the others.
	/// </summary>
	public class S_FSKMACSynchronizationTimeoutsClass
	{
		/// <summary>
		/// Stays 0 until a read succeeds, and a failed read leaves the earlier value in place.
		/// </summary>
		public ushort SearchInitiatorTimeout = 0;
		public ushort SynchronizationConfirmationTimeout = 0;
		public ushort TimeoutFrameNotOk = 0;
		public ushort TimeoutNotAddressed = 0;
		internal bool ReadSearchInitTimeOut(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			// Every method here reuses the object under GetClassDLMS, so the OBIS code and
			// attribute must be set again before each request. Without them, the Get would target
			// whatever the previous call left behind.
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)2;
			if (dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Get())
			{
				this.SearchInitiatorTimeout = dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.SearchInitiatorTimeout;
				return true;
			}
			return false;
		}
		internal bool SetSearchInitTimeOut(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)2;
			// Only this attribute's value is loaded before Set. The other timeout fields of the
			// shared object are not touched here.
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.SearchInitiatorTimeout = this.SearchInitiatorTimeout;
			return dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Set();
		}
		internal bool ReadTimeOutNotAddr(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)4;
			if (dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Get())
			{
				this.TimeoutNotAddressed = dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.TimeoutNotAddressed;
				return true;
			}
			return false;
		}
		internal bool SetTimeOutNotAddr(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)4;
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.TimeoutNotAddressed = this.TimeoutNotAddressed;
			return dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Set();
		}
		internal bool ReadSynConfirmTimeOut(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)3;
			if (dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Get())
			{
				this.SynchronizationConfirmationTimeout = dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.SynchronizationConfirmationTimeout;
				return true;
			}
			return false;
		}
		internal bool SetSynConfirmTimeOut(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)3;
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.SynchronizationConfirmationTimeout = this.SynchronizationConfirmationTimeout;
			return dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Set();
		}
		internal bool ReadTimeOutFrameNotOk(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)5;
			if (dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Get())
			{
				this.TimeoutFrameNotOk = dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.TimeoutFrameNotOk;
				return true;
			}
			return false;
		}
		internal bool SetTimeOutFrameNotOk(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.OBISCode = "00001A0200FF";
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.AttributeID = (byte)5;
			dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.TimeoutFrameNotOk = this.TimeoutFrameNotOk;
			return dlmsOper.GetClassDLMS.classSFSKMACSynchronizationTimeouts.Set();
		}
	}
	/// <summary>
	/// Covers attribute 2, the maximum frame length, with both a read and a set. Attribute 3, the
	/// reply status list, has a read only.
	/// </summary>
	public class IEC61334_4_32LLCSetupClass
	{
		/// <summary>
		/// Starts empty. After a successful ReadReplyStatusList it holds the list taken from the
		/// operator's LLC setup object rather than a copy made here.
		/// </summary>
		public List<ReplyStatus> ReplyStatusList = new List<ReplyStatus>();
		public ushort MaxFrameLength = 0;
		internal bool ReadMaxFrameLen(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.OBISCode = "00001A0500FF";
			dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.AttributeID = (byte)2;
			if (dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.Get())
			{
				this.MaxFrameLength = dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.MaxFrameLength;
				return true;
			}
			return false;
		}
		internal bool SetMaxFrameLen(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.OBISCode = "00001A0500FF";
			dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.AttributeID = (byte)2;
			dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.MaxFrameLength = this.MaxFrameLength;
			return dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.Set();
		}
		internal bool ReadReplyStatusList(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.OBISCode = "00001A0500FF";
			dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.AttributeID = (byte)3;
			if (dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.Get())
			{
				this.ReplyStatusList = dlmsOper.GetClassDLMS.classIEC61334432LLCSetup.ReplyStatusList;
				return true;
			}
			return false;
		}
	}
	/// <summary>
	/// Reads attribute 2 of its object into ReportingSystemList. There is no set method, so the
	/// list can only be read from here.
	/// </summary>
	public class S_FSKReportingSystemListClass
	{
		public List<string> ReportingSystemList = new List<string>();


		#region ----     ----  上报系统列表

		//从表里读取信息
		internal bool ReadReportSysList(DLMSOperator dlmsOper)
		{
			if (dlmsOper == null)
			{
				return false;
			}
			dlmsOper.GetClassDLMS.classSFSKReportingSystemList.OBISCode = "00001A0600FF";
			dlmsOper.GetClassDLMS.classSFSKReportingSystemList.AttributeID = 2;
			if (dlmsOper.GetClassDLMS.classSFSKReportingSystemList.Get())
			{
				// On failure the previous list is kept, so an empty list alone does not show
				// whether a read succeeded.
				this.ReportingSystemList = dlmsOper.GetClassDLMS.classSFSKReportingSystemList.ReportingSystemList;
				return true;
			}
			return false;
		}
		#endregion
	}
}
