using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using System.Text.RegularExpressions;

namespace Melsazo.DLMS
{
	/// <summary>Instantiated from one entity of a meter - a Profile Generic.Used to access profile object attributes, it stores the logs of the meter.
	/// </summary>
	/// <remarks>
	/// *********************************
	/// class id = 7;     version = 1;
	/// <list type="table">
	/// 			<listheader>
	/// 				<term>attribute</term>
	/// 				<description>desc</description>
    /// 			</listheader>
	/// 			<item>
	/// 				<term>logical_name(LN) - attribute 1</term>
    /// 				<description>
	/// 					<bold>STATIC&nbsp; octet-string</bold>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; { A B C D E F} 
	/// </description>
    /// 			</item>
	/// 			<item>
	/// 				<term>buffer - attribute 2</term>
    /// 				<description>
	///					<para><bold>DYNAMIC&nbsp; array(2 dimension)</bold>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; the values of the captured objects object array</para>
	/// 					<para>
	/// 						<para>Capture_Objects = [8, 1.0.1.3.0.255, 2, 0],[3, 1.0.2.4.0.255, 2, 0], [3, 1.0.3.4.0.255, 2, 0], [3, 1.0.4.4.0.255, 2, 0]</para>  
	/// 												Sort_Method = "FIFO" ,&nbsp;&nbsp;&nbsp;Sort_Object = NULL</para>
	/// </description>
    /// 			</item>
	/// 			<item>
	/// 				<term>capture_objects - attribute 3</term>
    /// 				<description>
	/// 					<bold>STATIC&nbsp; array(2 dimension)</bold>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; to define the format of the profile
	/// </description>
    /// 			</item>
	/// 			<item>
	/// 				<term>capture_period - attribute 4</term>
    /// 				<description>
	/// 					<bold>STATIC&nbsp; double_long_unsigned</bold>
	/// 				</description>
    /// 			</item>
	/// 			<item>
	/// 				<term>sort_method - attribute 5</term>
    /// 				<description>
	/// 					<bold>STATIC&nbsp; enumerated</bold>
	/// 				</description>
    /// 			</item>
	/// 			<item>
	/// 				<term>sort_object - attribute 6</term>
    /// 				<description>
	/// 					<bold>STATIC&nbsp; capture object</bold>
	/// 				</description>
    /// 			</item>
	/// 			<item>
	/// 				<term>entries_in_use - attribute 7</term>
    /// 				<description>
	/// 					<bold>DYNAMIC&nbsp; double-long-unsigned</bold>
	/// 				</description>
    /// 			</item>
	/// 			<item>
	/// 				<term>profile_entries - attribute 8</term>
    /// 				<description>
	/// 					<bold>Data&nbsp; double-long-unsigned</bold>
	/// </description>
    /// 			</item>
	/// 		</list>
	/// 
    /// 
	/// <list type="table">
	/// 	<listheader>
	/// 		<term> method id</term>
	/// 		<description> desc</description>
    /// 	</listheader>
	/// 	<item>
	/// 		<term> reset - method 1</term>
    /// 		<description> Reset (Data {Integer(0)})</description>
    /// 	</item>
	/// 	<item>
	/// 		<term> capture - method 2</term>
    /// 		<description> Capture (Data {Integer(0)})</description>
    /// 	</item>
	/// </list>
	/// </remarks>
	public class ClassProfileGeneric : ClassData
	{
		/// <summary>
		/// Rows of captured values as strings, one inner list per entry; replaced whole by each
		/// successful buffer read, never merged.
		/// </summary>
		private List<List<string>> buffer;
		/// <summary>
		/// capture object array
		/// </summary>
		private List<CaptureObject> captureObjs; 
		/// <summary>
		/// capture period
		/// <para>attribute 4</para>
		/// </summary>
		private uint capturePeriod; 
		/// <summary>
		/// entries needed record,but it has captured
		/// <para>attribute 7</para>
		/// </summary>
		private uint entriesInUse; 
		/// <summary>
		/// <para>profile_entries</para>
		/// <para>attribute 8</para>
		/// </summary>
		private uint profileEntries; 
		/// <summary>
		/// <para>sort method</para>
		/// <para>attribute 5</para>
		/// </summary>
		private byte sortMethod; 
		/// <summary>
		/// <para>sort object</para>
		/// <para>attribute 6</para>
		/// </summary>
		private CaptureObject sortObject;

		/// <summary>
		/// Raw PDU of the last block transfer that filled the buffer, copied from the protocol
		/// manager after attribute 2 or a selective read.
		/// </summary>
		private byte[] pduData_GetBlockData;
		/// <summary>
		/// <para>buffer</para>
		/// </summary>
		public List<List<string>> Buffer
		{
			get { return buffer; }
		}
		/// <summary>
		/// Capture objects
		/// </summary>
		public List<CaptureObject> CaptureObjects
		{
			get { return captureObjs; }
			set { captureObjs = value; }
		}
		/// <summary>
		/// Capture period
		/// </summary>
		public uint CapturePeriod
		{
			get { return capturePeriod; }
			set { capturePeriod = value; }
		}
		/// <summary>
		/// Entries in use
		/// <para>attribute 7</para>
		/// </summary>
		public uint EntriesInUse
		{
			get { return entriesInUse; }
		}
		/// <summary>
		/// Profile entries
		/// <para>attribute 8</para>
		/// </summary>
		public uint ProfileEntries
		{
			get { return profileEntries; }
			set { profileEntries = value; }
		}
		/// <summary>
		/// Sorting method
		/// <para>attribute 5</para>
		/// </summary>
		public byte SortMethod
		{
			get { return sortMethod; }
			set { sortMethod = value; }
		}
		/// <summary>
		/// show the capture object according to which that the profile generic object will sort the values.
		/// </summary>
		public CaptureObject SortObject
		{
			get { return sortObject; }
			set { sortObject = value; }
		}

		/// <summary>
		/// Only refreshed by reads that also refresh the buffer; other reads leave the previous
		/// value in place.
		/// </summary>
		public byte[] PduData_GetBlockData
		{
			get { return pduData_GetBlockData; }
			set { pduData_GetBlockData = value; }
		}
		public IntPtr XmlBuffer_GetBlockData
		{
			get { return xmlBuffer_GetBlockData; }
			set { xmlBuffer_GetBlockData = value; }
		}

		/// <summary>
		/// Handle copied from the protocol manager; this class never allocates or frees it, so its
		/// lifetime belongs to the protocol manager.
		/// </summary>
		private IntPtr xmlBuffer_GetBlockData = IntPtr.Zero;
		/// <summary>
		/// Initialization object
		/// <para>Called FUNCTION FINCTIONS, there are a total of 8 attributes.</para>
		/// </summary>
		/// <param name="DLMS">Call the instantiation of the communication class</param>
		/// <remarks>
		/// <example>
		/// 		var testObject = new ClassProfileGeneric(cdlms); 
		/// 		var holidayIndexTable = testObject.Buffer;
		/// 		if (testObject.SetRequest()) Console.WriteLine("set ok");
		/// </example>
		/// </remarks>
		public ClassProfileGeneric(ClassDLMS DLMS)
			: base(DLMS)
		{
			// Class id 7 is sent in every request this object builds, so it must be set before any
			// Get or Set.
			classId = (ushort)CosemClassId.ProfileGeneric;
			buffer = new List<List<string>>();
			captureObjs = new List<CaptureObject>();
		}
		/// <summary>
		/// Reads the single attribute named by AttributeID and stores the decoded value in the
		/// matching field; returns false on transport failure, a null or missing Data1, or a
		/// DataAccessError reply.
		/// </summary>
		private bool GetRequestNormal()
		{
			List<ObjectInstance> objectInstanceList = new List<ObjectInstance>();
			ObjectInstance objectInstance = new ObjectInstance();
			objectInstance.CLSID = classId;
			objectInstance.OBISCode = OBISCode;
			objectInstance.AttrID = AttributeID;
			objectInstanceList.Add(objectInstance);
			// 0x81 and 0xC1 differ only in bit 0x40, which is set when the association asks for
			// confirmed service.
			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			string requestXmlText = ParseXML.BuildGetRequestNormal(invokeIdAndPriority, objectInstance);
			string resXmlText = "";
			if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref resXmlText)) return false;
			Hashtable resNormalHashTable = new Hashtable();
			Hashtable blockHashTable = new Hashtable();
			// A parse that succeeds means the reply may continue in blocks, so GetBlockData
			// gathers the rest; otherwise the partial table is used as is.
			if (ParseXML.ParseXmlToData(ref resXmlText, objectInstanceList, ref resNormalHashTable))
			{
				blockHashTable = ClDLMS.ProtocolManager.GetBlockData(resNormalHashTable, objectInstanceList);
			}
			else
			{
				blockHashTable = resNormalHashTable;
			}
			if (blockHashTable == null)
				return false;

			const string strError = "DataAccessError";
			if (blockHashTable.ContainsKey("Data1"))
			{
				if (blockHashTable["Data1"] == null)
					return false;
				string tmpStr = blockHashTable["Data1"].ToString();
				// Prefix match ignoring case, so any reply text starting with "DataAccessError"
				// counts as a failure and is kept in resMessage.
				if (String.Compare(strError, 0, tmpStr, 0, strError.Length, true) == 0)
				{
					ClassDLMS.resMessage = tmpStr;
					return false;
				}
				if (objectInstance.AttrID == 1)
				{
					LogicalName = (string)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 2)
				{
					// Block handle and PDU are taken only after the buffer is set, so all three
					// describe the same read.
					buffer = (List<List<string>>)blockHashTable["Data1"];

					xmlBuffer_GetBlockData = ClDLMS.ProtocolManager.XmlBuffer_GetBlockData;
					
					pduData_GetBlockData = ClDLMS.ProtocolManager.PduData_GetBlockData;
				}
				else if (objectInstance.AttrID == 3)
				{
					CaptureObjects = (List<CaptureObject>)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 4)
				{
					// Convert is used here because the parser's boxed type may differ; the direct
					// casts for attributes 5 and 8 throw InvalidCastException unless the boxed
					// type is exactly byte or uint.
					capturePeriod = Convert.ToUInt32(blockHashTable["Data1"]);
				}
				else if (objectInstance.AttrID == 5)
				{
					sortMethod = (byte)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 6)
				{
					// A sort object that will not cast to CaptureObject becomes an all-zero object
					// with an empty OBIS instead of failing the read.
					try
					{
						sortObject = (CaptureObject)blockHashTable["Data1"];
					}
					catch
					{
						sortObject = new CaptureObject();
						sortObject.AttributeIndex = 0;
						sortObject.ClassId = 0;
						sortObject.DataIndex = 0;
						sortObject.OBIS = "";
					}
				}
				else if (objectInstance.AttrID == 7)
				{
					entriesInUse = Convert.ToUInt32(blockHashTable["Data1"]);
				}
				else if (objectInstance.AttrID == 8)
				{
					profileEntries = (uint)blockHashTable["Data1"];
				}
			}
			else
			{
				ClassDLMS.resMessage = "No Data Response!";
				return false;
			}
			return true;
		}
		/// <summary>
		/// Communication to read the meter
		/// <para>Profile Generic object and go to the meter capture parameters. (Buffer data inside the meter and so on). Used to access the object after executing.</para>
		/// </summary>
		/// <returns>Is Ture for success, otherwise is False</returns>
		/// <remarks>
		/// <example>
		///		example1: 
		/// 		cdlms.ConnectionPara(CommPortType.Tcp, "127.0.0.1", "3333"); 
		/// 	  var testObject = new ClassProfileGeneric(cdlms); 
		/// 	   testObject.CaptureObjects;
		///		example2: 
		/// 		cdlms.ConnectionPara(CommPortType.Tcp, "127.0.0.1", "3333"); 
		/// 	  var testObject = new ClassProfileGeneric(cdlms); 
		/// 	   testObject.Buffer;
		///		example3: 
		/// 		cdlms.ConnectionPara(CommPortType.Tcp, "127.0.0.1", "3333"); 
		/// 	   var testObject = new ClassProfileGeneric(cdlms); 
		/// 	   testObject.SortObject.AttributeIndex;
		/// 	   testObject.SortObject.ClassId;
		/// 	   testObject.SortObject.DataIndex;
		/// 	   testObject.SortObject.OBIS;
		/// 	   testObject.SortMethod;
		/// </example>
		/// </remarks>
		public override bool GetRequest()
		{
			// Attribute 0 would mean all attributes at once, which this class does not request.
			if (AttributeID == 0)
			{
				ClassDLMS.resMessage = "Service Not Supported!";
				return false;
			}
			return GetRequestNormal();
		}
		/// <summary>
		/// Buffer data read meter
		/// </summary>
		/// <returns>Buffer data read meter1</returns>
		public bool GetBufferData()
		{
			// Reads whatever AttributeID is set to; set it to 2 first to get the buffer.
			return GetRequestNormal();
		}
		/// <summary>
		/// Restricts by the clock at 0000010000FF, class 8, attribute 2, between the two times.
		/// </summary>
		private bool GetBufferDataWithSelection(CustomDateTime fromTime, CustomDateTime toTime, CaptureObject[] selectedObjs)
		{
			List<ObjectInstance> objectInstanceList = new List<ObjectInstance>();
			ObjectInstance objectInstance = new ObjectInstance();
			objectInstance.CLSID = classId;
			objectInstance.OBISCode = OBISCode;
			objectInstance.AttrID = 2;
			objectInstanceList.Add(objectInstance);

			RangeDescriptor rangeObj = new RangeDescriptor();
			rangeObj.RestrictingObject.ClassId = 8;
			rangeObj.RestrictingObject.OBIS = "0000010000FF";
			rangeObj.RestrictingObject.AttributeIndex = 2;
			rangeObj.RestrictingObject.DataIndex = 0;
			rangeObj.FromDate = fromTime;
			rangeObj.ToDate = toTime;
			int length = selectedObjs.Length;
			int Index = 0;
			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			// The loop exits only by returning false on a send failure; a successful exchange
			// sends the same request again and the reply is never parsed.
			do
			{
				CaptureObject[] tempObjects = new CaptureObject[length];
				// Index stays 0 and length is the whole array, so every pass copies all of
				// selectedObjs.
				Array.Copy(selectedObjs, Index, tempObjects, 0, length);
				rangeObj.SelectedObjects = tempObjects;
				string requestXmlText = ParseXML.BuildGetProfileBufferRequest(invokeIdAndPriority, rangeObj, objectInstance);
				string resXmlText = "";
				if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref resXmlText)) return false;
			} while (true);
		}
		/// <summary>
		/// Read the meter buffer data based on serial number
		/// </summary>
		/// <param name="dcuRange"> DCURangeDescriptor</param> 
		/// <returns>Buffer read data from meter</returns>
		public bool GetBufferDataDcuRange(DCURangeDescriptor dcuRange)
		{
			List<ObjectInstance> objectInstanceList = new List<ObjectInstance>();
			ObjectInstance objectInstance = new ObjectInstance();
			objectInstance.CLSID = classId;
			objectInstance.OBISCode = OBISCode;
			objectInstance.AttrID = 2;
			objectInstanceList.Add(objectInstance);

			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			// Selection comes entirely from the DCU descriptor; only the buffer is updated, not
			// the block handle or PDU.
			string requestXmlText = ParseXML.BuildGetProfileBufferRequest(invokeIdAndPriority, dcuRange, objectInstance);
			string resXmlText = "";
			if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref resXmlText)) return false;
			Hashtable resNormalHashTable = new Hashtable();
			Hashtable blockHashTable = new Hashtable();
			if (ParseXML.ParseXmlToData(ref resXmlText, objectInstanceList, ref resNormalHashTable))
			{
				blockHashTable = ClDLMS.ProtocolManager.GetBlockData(resNormalHashTable, objectInstanceList);
			}
			else
			{
				blockHashTable = resNormalHashTable;
			}
			if (blockHashTable == null) return false;
			const string strError = "DataAccessError";
			if (blockHashTable.ContainsKey("Data1"))
			{
				if (blockHashTable["Data1"] == null)
					return false;
				string tmpStr = blockHashTable["Data1"].ToString();
				if (String.Compare(strError, 0, tmpStr, 0, strError.Length, true) == 0)
				{
					ClassDLMS.resMessage = tmpStr;
					return false;
				}
				buffer = (List<List<string>>)blockHashTable["Data1"];
			}
			else
			{
				ClassDLMS.resMessage = "No Data Response!";
				return false;
			}
			return true;
		}
		/// <summary>
		/// Value-range selective read; like the DCU read it leaves the block handle and PDU
		/// untouched.
		/// </summary>
		private bool GetBufferDataWithRangeDescriptor(RangeDescriptorEx rangeObj)
		{
			List<ObjectInstance> objectInstanceList = new List<ObjectInstance>();
			ObjectInstance objectInstance = new ObjectInstance();
			objectInstance.CLSID = classId;
			objectInstance.OBISCode = OBISCode;
			objectInstance.AttrID = 2;
			objectInstanceList.Add(objectInstance);
			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			string requestXmlText = ParseXML.BuildGetProfileBufferRequest(invokeIdAndPriority, rangeObj, objectInstance);
			string resXmlText = "";
			if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref resXmlText)) return false;
			Hashtable resNormalHashTable = new Hashtable();
			Hashtable blockHashTable = new Hashtable();
			if (ParseXML.ParseXmlToData(ref resXmlText, objectInstanceList, ref resNormalHashTable))
			{
				blockHashTable = ClDLMS.ProtocolManager.GetBlockData(resNormalHashTable, objectInstanceList);
			}
			else
			{
				blockHashTable = resNormalHashTable;
			}
			if (blockHashTable == null) return false;
			const string strError = "DataAccessError";
			if (blockHashTable.ContainsKey("Data1"))
			{
				if (blockHashTable["Data1"] == null)
					return false;
				string tmpStr = blockHashTable["Data1"].ToString();
				if (String.Compare(strError, 0, tmpStr, 0, strError.Length, true) == 0)
				{
					ClassDLMS.resMessage = tmpStr;
					return false;
				}
				buffer = (List<List<string>>)blockHashTable["Data1"];
			}
			else
			{
				ClassDLMS.resMessage = "No Data Response!";
				return false;
			}
			return true;
		}
		/// <summary>
		/// Read based on the capture object instances in the meter buffer data
		/// </summary>
		/// <param name="restrict">Data capture object limit (limited instance objects)</param>
		/// <param name="fromValue">Start to read the meter buffer data</param>
		/// <param name="toValue">End to read the meter buffer data table</param>
		/// <param name="selectedObjs">Need to read the capture object array</param>
		/// <returns>The buffer data from meter</returns>
		public bool GetBufferDataWithRangeDescriptor(CaptureObject restrict, uint fromValue, uint toValue, CaptureObject[] selectedObjs)
		{
			RangeDescriptorEx rangeObj;
			rangeObj.RestrictingObject = restrict;
			CommandDlmsDataItem fromvalue;
			fromvalue.DataType = RegisterType.DoubleLongUnsigned;
			// Formatted as 8 hex digits, the width of a double-long-unsigned; 300 becomes
			// "0000012C".
			fromvalue.DataInOctetString = String.Format("{0:X8}", fromValue);
			rangeObj.FromValue = fromvalue;
			CommandDlmsDataItem toValueItem;
			toValueItem.DataType = RegisterType.DoubleLongUnsigned;
			toValueItem.DataInOctetString = String.Format("{0:X8}", toValue);
			rangeObj.ToValue = toValueItem;
			rangeObj.SelectedObjects = selectedObjs;
			return GetBufferDataWithRangeDescriptor(rangeObj);
		}
		/// <param name="restrict">Data capture object limit (limited instance objects)</param>
		/// <param name="fromOctstr">Start to read the meter buffer data</param>
		/// <param name="toOctstr">End to read the meter buffer data</param>
		/// <param name="selectedObjs">Need to read the capture object array</param>
		/// <returns>The buffer data from meter</returns>
		public bool GetBufferDataWithRangeDescriptor(CaptureObject restrict, string fromOctstr, string toOctstr, CaptureObject[] selectedObjs)
		{
			RangeDescriptorEx rangeObj;
			rangeObj.RestrictingObject = restrict;
			CommandDlmsDataItem fromvalue;
			fromvalue.DataType = RegisterType.OctetString;
			// Octet strings are passed through unchanged, so the caller supplies the hex text.
			fromvalue.DataInOctetString = fromOctstr;
			rangeObj.FromValue = fromvalue;
			CommandDlmsDataItem toValueItem;
			toValueItem.DataType = RegisterType.OctetString;
			toValueItem.DataInOctetString = toOctstr;
			rangeObj.ToValue = toValueItem;
			rangeObj.SelectedObjects = selectedObjs;
			return GetBufferDataWithRangeDescriptor(rangeObj);
		}
		/// <summary>
		/// <para>For : GetBufferData</para>
		/// </summary>
		/// <param name="fromTime">Input read buffer meter start time (ClassDLMS.CustomDateTime type)</param>
		/// <param name="toTime">Reading the end of the input buffer meter time (ClassDLMS.CustomDateTime type)</param>
		/// <param name="selectedObjs">Need to read the capture object array (ClassDLMS.CaptureObject type of array)</param>
		/// <returns>Buffer read from meter data</returns>
		public bool GetBufferData(CustomDateTime fromTime, CustomDateTime toTime, CaptureObject[] selectedObjs)
		{
			RangeDescriptor rangeObj = new RangeDescriptor();
			// When ClockOBIS is set to 0000010100FF, the range is restricted by class 1 attribute
			// 2 at that OBIS; any other value, including the empty default, uses the class 8 clock
			// at 0000010000FF.
			if (ClockOBIS == "0000010100FF")
			{
				rangeObj.RestrictingObject.ClassId = 1;
				rangeObj.RestrictingObject.OBIS = "0000010100FF";
				rangeObj.RestrictingObject.AttributeIndex = 2;
				rangeObj.RestrictingObject.DataIndex = 0;
			}
			else
			{
				rangeObj.RestrictingObject.ClassId = 8;
				rangeObj.RestrictingObject.OBIS = "0000010000FF";
				rangeObj.RestrictingObject.AttributeIndex = 2;
				rangeObj.RestrictingObject.DataIndex = 0; 
			}
			
			CustomDateTime fromtime = new CustomDateTime();
			fromtime = fromTime;
			rangeObj.FromDate = fromtime;
			fromtime = toTime;
			rangeObj.ToDate = fromtime;
			// A null list is passed on as null, which the request builder receives as no column
			// selection.
			if (selectedObjs == null)
				rangeObj.SelectedObjects = null;
			else rangeObj.SelectedObjects = selectedObjs;
			List<ObjectInstance> objectInstanceList = new List<ObjectInstance>();
			ObjectInstance objectInstance = new ObjectInstance();
			objectInstance.CLSID = classId;
			objectInstance.OBISCode = OBISCode;
			objectInstance.AttrID = 2;
			objectInstanceList.Add(objectInstance);
			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			string requestXmlText = ParseXML.BuildGetProfileBufferRequest(invokeIdAndPriority, rangeObj, objectInstance);
			string resXmlText = "";
			if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref resXmlText)) return false;
			Hashtable resNormalHashTable = new Hashtable();
			Hashtable blockHashTable = new Hashtable();
			if (ParseXML.ParseXmlToData(ref resXmlText, objectInstanceList, ref resNormalHashTable))
			{
				blockHashTable = ClDLMS.ProtocolManager.GetBlockData(resNormalHashTable, objectInstanceList);
			}
			else
			{
				blockHashTable = resNormalHashTable;
			}
			if (blockHashTable == null) return false;
			const string strError = "DataAccessError";
			if (blockHashTable.ContainsKey("Data1"))
			{
				if (blockHashTable["Data1"] == null) return false;
				string tmpStr = blockHashTable["Data1"].ToString();
				if (String.Compare(strError, 0, tmpStr, 0, strError.Length, true) == 0)
				{
					ClassDLMS.resMessage = tmpStr;
					return false;
				}
				buffer = (List<List<string>>)blockHashTable["Data1"];
				xmlBuffer_GetBlockData = ClDLMS.ProtocolManager.XmlBuffer_GetBlockData;
				pduData_GetBlockData = ClDLMS.ProtocolManager.PduData_GetBlockData;
			}
			else
			{
				ClassDLMS.resMessage = "No Data Response!";
				return false;
			}
			return true;
		}
		/// <summary>
		/// Read buffer data based on the range of data
		/// </summary>
		/// <returns>The data registered profile</returns>
		public bool GetBufferData(EntryDescriptor entry)
		{
			List<ObjectInstance> objectInstanceList = new List<ObjectInstance>();
			ObjectInstance objectInstance = new ObjectInstance();
			objectInstance.CLSID = classId;
			objectInstance.OBISCode = OBISCode;
			objectInstance.AttrID = 2;
			objectInstanceList.Add(objectInstance);
			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			// Entry-range read; the descriptor carries the entry and column limits.
			string requestXmlText = ParseXML.BuildGetProfileBufferRequest(invokeIdAndPriority, entry, objectInstance);
			string resXmlText = "";
			if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref resXmlText)) return false;
			Hashtable resNormalHashTable = new Hashtable();
			Hashtable blockHashTable = new Hashtable();
			if (ParseXML.ParseXmlToData(ref resXmlText, objectInstanceList, ref resNormalHashTable))
			{
				blockHashTable = ClDLMS.ProtocolManager.GetBlockData(resNormalHashTable, objectInstanceList);
			}
			else
			{
				blockHashTable = resNormalHashTable;
			}
			if (blockHashTable == null) return false;
			const string strError = "DataAccessError";
			if (blockHashTable.ContainsKey("Data1"))
			{
				if (blockHashTable["Data1"] == null)
					return false;
				string tmpStr = blockHashTable["Data1"].ToString();
				if (String.Compare(strError, 0, tmpStr, 0, strError.Length, true) == 0)
				{
					ClassDLMS.resMessage = tmpStr;
					return false;
				}
				buffer = (List<List<string>>)blockHashTable["Data1"];
				xmlBuffer_GetBlockData = ClDLMS.ProtocolManager.XmlBuffer_GetBlockData;
				pduData_GetBlockData = ClDLMS.ProtocolManager.PduData_GetBlockData;
			}
			else
			{
				ClassDLMS.resMessage = "No Data Response!";
				return false;
			}
			return true;
		}
		/// <summary>
		///     Write Meter Buffer for Test Billing period setting
		///     因为测试，将buffer的一条记录信息，写入到电能表的buffer
		/// </summary>
		/// <param name="oneData">1条billing period数据</param>
		public bool WriteMeterBufferForTest(string oneData)
		{
			string xmlText = "";
			string resXmlText = "";
			if (BuildXmlTextFromObjectType(oneData, ref xmlText, XmlType.SetRequestNormal))
			{
				if (!ClDLMS.ProtocolManager.SendRecvXml(xmlText, ref resXmlText))
					return false;
			}
			else
				return false;

			// An empty reply counts as success, so a set sent without waiting for confirmation
			// still returns true.
			if (resXmlText.Length == 0)
				return true;
			return ParseXML.ParseSetResponse(resXmlText);
		}

		/// <summary>
		///     Write Meter Buffer for Test Billing period setting
		///     因为测试，将buffer的一条记录信息，写入到电能表的buffer
		/// </summary>
		/// <param name="bufferData">billing period数据</param>
		public bool WriteMeterBufferForTest(List<ProfileBufferTestElement> bufferData)
		{
			string xmlText = "";
			string resXmlText = "";
			if (BuildXmlTextFromObjectType(bufferData, ref xmlText, XmlType.SetRequestNormal))
			{
				if (!ClDLMS.ProtocolManager.SendRecvXml(xmlText, ref resXmlText))
					return false;
			}
			else
				return false;

			if (resXmlText.Length == 0)
				return true;
			return ParseXML.ParseSetResponse(resXmlText);
		}

		private bool BuildXmlTextFromObjectType(List<ProfileBufferTestElement> bufferData, ref string xmlText, XmlType buildType)
		{
			XmlDocument srcDoc = new XmlDocument();

			XmlElement dataNode = srcDoc.CreateElement("Array");
			XmlAttribute xmlAttr = srcDoc.CreateAttribute("Qty");
			// Qty is the element count in 4 hex digits: 3 rows give "0003".
			xmlAttr.Value = bufferData.Count.ToString("X4");
			dataNode.SetAttributeNode(xmlAttr);

			foreach (ProfileBufferTestElement Item in bufferData)
			{
				XmlElement structNode = srcDoc.CreateElement("Structure");
				xmlAttr = srcDoc.CreateAttribute("Qty");
				// Each row is a fixed pair of capture time and value, so Qty is always 2.
				xmlAttr.Value = "0002";
				structNode.SetAttributeNode(xmlAttr);

				XmlElement dateTimeNode = srcDoc.CreateElement("OctetString");
				xmlAttr = srcDoc.CreateAttribute("Value");
				xmlAttr.Value = Item.CaptureDateTime.ToString();
				dateTimeNode.SetAttributeNode(xmlAttr);
				structNode.AppendChild(dateTimeNode);

				XmlElement valueNode = srcDoc.CreateElement("DoubleLongUnsigned");
				xmlAttr = srcDoc.CreateAttribute("Value");
				// The capture value is written as 8 hex digits, so 1000 becomes "000003E8".
				xmlAttr.Value = Item.CaptureValue.ToString("X8");
				valueNode.SetAttributeNode(xmlAttr);
				structNode.AppendChild(valueNode);

				dataNode.AppendChild(structNode);
			}

			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			// Types other than Set and Action leave xmlText unchanged while still returning true.
			if (buildType == XmlType.SetRequestNormal)
			{
				ObjectInstance objectInstance = new ObjectInstance();
				objectInstance.CLSID = classId;
				objectInstance.OBISCode = OBISCode;
				// The attribute written is whatever AttributeID holds, not fixed to the buffer.
				objectInstance.AttrID = AttributeID;
				xmlText = ParseXML.BuildSetRequestNormal(invokeIdAndPriority, objectInstance, srcDoc, dataNode);
			}
			else if (buildType == XmlType.ActionRequestNormal)
			{
				ObjectInstance objectInstance = new ObjectInstance();
				objectInstance.CLSID = classId;
				objectInstance.OBISCode = OBISCode;
				objectInstance.MethodID = MethodID;
				xmlText = ParseXML.BuildActionRequestNormal(invokeIdAndPriority, objectInstance, srcDoc, dataNode);
			}
			return true;
		}
		/// <summary>
		/// set to meter data
		/// </summary>
		public override bool SetRequest()
		{
			//attribute id
			if (AttributeID == 3)
			{
				return SetCaptureObjectsRequest(captureObjs);
			}
			else if (AttributeID == 4)
			{
				return SetCapturePeriodRequest(capturePeriod);
			}
			else if (AttributeID == 5)
			{
				// Sort method goes out as an enum and profile entries as a double-long-unsigned,
				// matching the attribute types listed above.
				return SetIntegerRequest(sortMethod, RegisterType.Enum); 
			}
			else if (AttributeID == 6)
			{
				return SetCaptureObjectRequest(sortObject);
			}
			else if (AttributeID == 8)
			{
				return SetIntegerRequest(profileEntries, RegisterType.DoubleLongUnsigned);
			}
			else
			{
				ClassDLMS.resMessage = "Service not supported";
				return false;
			}
		}
		private bool SetCaptureObjectRequest(CaptureObject captureObject)
		{
			string strText = "";
			string strResText = "";
			if (BuildXmlTextFromObjectType(captureObject, ref strText, XmlType.SetRequestNormal))
			{
				if (!ClDLMS.ProtocolManager.SendRecvXml(strText, ref strResText))
					return false;
			}
			else
				return false;
			if (strResText.Length == 0) return true;
			return ParseXML.ParseSetResponse(strResText);
		}
		private bool SetCapturePeriodRequest(uint data)
		{
			string strText = "";
			string strResText = "";
			if (BuildXmlTextFromObjectType(data, ref strText, XmlType.SetRequestNormal))
			{
				if (!ClDLMS.ProtocolManager.SendRecvXml(strText, ref strResText))
					return false;
			}
			else
				return false;
			if (strResText.Length == 0) return true;
			return ParseXML.ParseSetResponse(strResText);
		}
		/// <summary>
		/// Reset action
		///    <para>对于Profile，执行是清空Buffer</para>
		/// </summary>
		/// <remarks>
		/// <example>
		///		cdlms.ConnectionPara(CommPortType.Tcp,"127.0.0.1","3333"); 
		/// 	var testObject = new ClassProfileGeneric(cdlms); 
		/// 	if (testObject.Reset(1))Console.WriteLine("Reset OK");
		/// </example>
		/// </remarks>
		public bool Reset(int actionType)
		{
			// Type 1 invokes method 1 with no data; any other value sends integer 0 as the
			// parameter.
			if (actionType == 1)
				return MethodNoData(1, 1);
			else return ActionDataWithInteger0((byte)1);
		}
		/// <summary>
		/// Ready to capture new data from the records or after the meter is restarted, set it to zero for the next time capturing.
		/// </summary>
		public bool CaptureOnceAgain(int actionType)
		{
			// Method 2 is capture; the same actionType rule as Reset applies.
			if (actionType == 1)
				return MethodNoData(2, 1);
			else return ActionDataWithInteger0((byte)2);
		}

		/// <summary>
		/// Static, so one setting changes the restricting clock for every profile object in the
		/// process.
		/// </summary>
		public static string ClockOBIS = "";
	}
}
