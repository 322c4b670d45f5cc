/*
 * Keeps the attributes of a COSEM object with class id 40 in fields and moves them between the
 * meter and memory. GetRequest sends one Get request for the current AttributeID, parses the reply
 * and casts its "Data1" entry into the field matching attribute 1 to 13. SetRequest goes the other
 * way for attributes 2 to 12, encoding a field through the base helpers or a
 * BuildXmlTextFromObjectType overload and checking the set response. Push and Reset call
 * ActionDataWithInteger0 with method ids 1 and 2. OBISCode and AttributeID must be set before Get
 * or Set, and a Set sends whatever the field holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
	/// <summary>
	/// class id = 40;     version = 0
	///    <para> ExLLAPushSetupAdapter</para>
	/// </summary>
	public class ClassPushSetupV2 : ClassBase
	{
		/// <summary>
		/// These properties read and write the fields directly with no checks. A write changes only
		/// memory until SetRequest runs with the matching AttributeID.
		/// </summary>
		public List<PushObject> PushObjectList
		{
			get { return pushObjectList; }
			set { pushObjectList = value; }
		}
		public SendDestinationAndMethodType SendDestinationAndMethod
		{
			get { return sendDestinationAndMethod; }
			set { sendDestinationAndMethod = value; }
		}
		public List<WindowElement> CommunicationWindow
		{
			get { return communicationWindow; }
			set { communicationWindow = value; }
		}
		public ushort RandomisationStartInterval
		{
			get { return randomisationStartInterval; }
			set { randomisationStartInterval = value; }
		}
		public byte NumberOfRetries
		{
			get { return numberOfRetries; }
			set { numberOfRetries = value; }
		}
		public RepetitionDelayType RepetitionDelay
		{
			get { return repetitionDelay; }
			set { repetitionDelay = value; }
		}
		public string PortReference
		{
			get { return portReference; }
			set { portReference = value; }
		}
		public SByte PushClientSAP
		{
			get { return pushClientSAP; }
			set { pushClientSAP = value; }
		}
		public List<protection_parameters_element> PushProtectionParameters
		{
			get { return pushProtectionParameters; }
			set { pushProtectionParameters = value; }
		}
		public byte PushOperationMethod
		{
			get { return pushOperationMethod; }
			set { pushOperationMethod = value; }
		}
		public ConfirmationParametersType ConfirmationParameters
		{
			get { return confirmationParameters; }
			set { confirmationParameters = value; }
		}
		public CustomDateTime LastConfirmationDateTime
		{
			get { return lastConfirmationDateTime; }
			set { lastConfirmationDateTime = value; }
		}

		/// <summary>
		/// The two lists start empty, so reading them before any Get gives an empty list rather
		/// than null.
		/// </summary>
		private List<PushObject> pushObjectList = new List<PushObject>();
		/// <summary>
		/// 限制了 enum {data_push(0), profile_push(1)
		/// </summary>
		private SendDestinationAndMethodType sendDestinationAndMethod;

		private List<WindowElement> communicationWindow = new List<WindowElement>();
		
		private ushort randomisationStartInterval;
        
		private byte numberOfRetries;
        
		private RepetitionDelayType repetitionDelay;
        
		private string portReference;
        
		private SByte pushClientSAP;
        
		/// <summary>
		/// Unlike the lists above, this has no initializer and stays null until a Get of attribute
		/// 10 or a property write; SetRequest passes it on unchanged.
		/// </summary>
		private List<protection_parameters_element> pushProtectionParameters;

		private byte pushOperationMethod;

		private ConfirmationParametersType confirmationParameters;

		/// <summary>
		/// Only a Get of attribute 13 fills this field, and SetRequest has no branch that sends it.
		/// </summary>
		private CustomDateTime lastConfirmationDateTime;

		public ClassPushSetupV2(ClassDLMS cdlms)
			: base(cdlms)
		{
			// Every ObjectInstance this object builds carries this id. The internal parameterless
			// constructor below assigns neither classId nor a ClassDLMS.
			classId = 40;
		}
		internal ClassPushSetupV2() { }

		/// <summary>
		/// GetRequest reads only the attribute named by AttributeID and returns true even for an id
		/// outside 1 to 13, leaving every field unchanged.
		/// </summary>
		public override bool GetRequest()
		{
			List<ObjectInstance> objectInstanceList = new List<ObjectInstance>();
			ObjectInstance objectInstance = new ObjectInstance();
			objectInstance.CLSID = classId;
			objectInstance.OBISCode = OBISCode;
			objectInstance.AttrID = AttributeID;
			objectInstanceList.Add(objectInstance);

			// 0x81 and 0xC1 differ only in bit 0x40, the DLMS confirmed service-class bit. Both
			// carry the high-priority bit and invoke-id 1.
			byte invokeIdAndPriority = 0X81;
			if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
				invokeIdAndPriority = 0XC1;
			string requestXmlText = ParseXML.BuildGetRequestNormal(invokeIdAndPriority, objectInstance);
			string resXmlText = "";
			if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref resXmlText)) return false;

			Hashtable resNormalHashTable = new Hashtable();
			Hashtable blockHashTable = new Hashtable();
			// When ParseXmlToData returns true, the table goes through
			// ProtocolManager.GetBlockData and its result replaces the table. Otherwise the first
			// parse is used as it is. A null from either path fails the read.
			if (ParseXML.ParseXmlToData(ref resXmlText, objectInstanceList, ref resNormalHashTable))
				blockHashTable = ClDLMS.ProtocolManager.GetBlockData(resNormalHashTable, objectInstanceList);
			else blockHashTable = resNormalHashTable;
			if (blockHashTable == null) return false;

			const string strError = "DataAccessError";
			// One ObjectInstance was requested, so only "Data1" is read. A reply without it sets
			// resMessage to "No Data Response!".
			if (blockHashTable.ContainsKey("Data1"))
			{
				if (blockHashTable["Data1"] == null) return false;
				string tmpStr = blockHashTable["Data1"].ToString();
				// This is a case-insensitive compare of the first 15 characters. Any value whose
				// text begins with "DataAccessError" is treated as a refusal: its text goes into
				// the static ClassDLMS.resMessage and no field is stored.
				if (String.Compare(strError, 0, tmpStr, 0, strError.Length, true) == 0)
				{
					ClassDLMS.resMessage = tmpStr;
					return false;
				}
				// Each branch unboxes or casts to one exact type. For example, a boxed int
				// arriving for attribute 5 would throw InvalidCastException out of GetRequest
				// instead of returning false.
				if (objectInstance.AttrID == 1)
				{
					LogicalName = (string)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 2)
				{
					pushObjectList = (List<PushObject>)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 3)
				{
					sendDestinationAndMethod = (SendDestinationAndMethodType)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 4)
				{
					communicationWindow = (List<WindowElement>)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 5)
				{
					randomisationStartInterval = (UInt16)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 6)
				{
					numberOfRetries = (Byte)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 7)
				{
					repetitionDelay = (RepetitionDelayType)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 8)
				{
					portReference = (string)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 9)
				{
					pushClientSAP = (SByte)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 10)
				{
					pushProtectionParameters = (List<protection_parameters_element>)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 11)
				{
					pushOperationMethod = (Byte)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 12)
				{
					confirmationParameters = (ConfirmationParametersType)blockHashTable["Data1"];
				}
				else if (objectInstance.AttrID == 13)
				{
					lastConfirmationDateTime = (CustomDateTime)blockHashTable["Data1"];
				}
			}
			else
			{
				ClassDLMS.resMessage = "No Data Response!";
				return false;
			}
			return true;
		}
		public override bool SetRequest()
		{
			// Attribute 1, attribute 13 and any other id fall through to return false without
			// setting ClassDLMS.resMessage, so it keeps the text of an earlier call.
			if (AttributeID == 2)
			{
				return SetPushObjectsRequest(pushObjectList);
			}
			else if (AttributeID == 3)
			{
				return SetSendDestinationAndMethod(sendDestinationAndMethod);
			}
			else if (AttributeID == 4)
			{
				return SetListOfWindows(communicationWindow);
			}
			else if (AttributeID == 5)
			{
				return SetIntegerRequest(randomisationStartInterval, RegisterType.LongUnsigned);
			}
			else if (AttributeID == 6)
			{
				return SetIntegerRequest(numberOfRetries, RegisterType.Unsigned);
			}
			else if (AttributeID == 7)
			{
				return SetRepetionDelay(repetitionDelay);
			}
			else if (AttributeID == 8)
			{
				return SetOctectStringRequest(portReference);
			}
			else if (AttributeID == 9)
			{
				return SetIntegerRequest(pushClientSAP, RegisterType.Integer);
			}
			else if (AttributeID == 10)
			{
				return SetPushProtectionParameters(pushProtectionParameters);
			}
			else if (AttributeID == 11)
			{
				return SetIntegerRequest((int)pushOperationMethod, RegisterType.Enum);
			}
			else if (AttributeID == 12)
			{
				return SetConfirmationParameters(confirmationParameters);
			}
			return false;
		}
		/// <summary>
		/// A failed action whose resMessage is exactly "TemporaryFailure" (case-sensitive) is
		/// reported as success. resMessage still holds that text afterwards.
		/// </summary>
		public bool Push()
		{
			bool rtn = ActionDataWithInteger0(1);
			if (!rtn && ClassDLMS.resMessage == "TemporaryFailure")
				rtn = true;
			return rtn;
		}
		/// <summary>
		/// Method 2 uses the same "TemporaryFailure" rule as Push.
		/// </summary>
		public bool Reset()
		{
			bool rtn = ActionDataWithInteger0(2);
			if (!rtn && ClassDLMS.resMessage == "TemporaryFailure")
				rtn = true;
			return rtn;
		}
		/// <summary>
		/// Each Set helper follows the same steps. It builds the request with the
		/// BuildXmlTextFromObjectType overload that the argument type selects and sends nothing if
		/// building fails. A failed exchange returns false, an empty response text counts as
		/// success, and otherwise ParseSetResponse decides the result.
		/// </summary>
		private bool SetRepetionDelay(RepetitionDelayType data)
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
		/// This follows the same build, send and check sequence as SetRepetionDelay.
		/// </summary>
		private bool SetSendDestinationAndMethod(SendDestinationAndMethodType sendDestinationAndMethodType)
		{
			string strText = "";
			string strResText = "";
			if (BuildXmlTextFromObjectType(sendDestinationAndMethodType, ref strText, XmlType.SetRequestNormal))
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
		/// The list may be null here if attribute 10 was never read or assigned.
		/// </summary>
		private bool SetPushProtectionParameters(List<protection_parameters_element> data)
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
		private bool SetConfirmationParameters(ConfirmationParametersType data)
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
	}
}
