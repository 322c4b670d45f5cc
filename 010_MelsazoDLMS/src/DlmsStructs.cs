/*
 * Value types that carry DLMS data to and from its text, XML and byte forms. The retry setting
 * goes to and from a small XML Structure. Date and time parts are held as decimal strings and
 * converted to and from hex octet strings. Price matrices are sized by a matrix type code. The
 * conformance block is rendered as a 24-character bit string or packed into three PDU bytes. Each
 * conversion method stands alone with no shared state, and each parser and its matching formatter
 * must agree on which side is decimal and which is hex.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
	public struct PhRetry
	{
		public byte Retry;
		public byte Timeout1;
		public byte Timeout2;

		/// <summary>
		/// Requires a root element named Structure whose Qty attribute, read as hex, equals 3. It
		/// then reads the first three child nodes in order as hex bytes into Retry, Timeout1 and
		/// Timeout2. Child names are not checked, extra children are ignored, and a missing child
		/// or Value attribute ends in a NullReferenceException.
		/// </summary>
		public static PhRetry LoadFromXml(string xmlText)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlText);
			XmlNode xmlNode = xmlDoc.DocumentElement;
			if (xmlNode.Name != "Structure")
				throw new Exception("Parse fail, expected Structure");
			// Because Qty is parsed base 16, "3" and "0003" both pass, and "0003" is what
			// ToXmlString writes.
			if (Convert.ToInt32(xmlNode.Attributes["Qty"].Value, 16) != 3)
				throw new Exception("Parse fail, expected Qty=3");
			PhRetry result = new PhRetry();
			xmlNode = xmlNode.FirstChild;
			result.Retry = Convert.ToByte(xmlNode.Attributes["Value"].Value, 16);
			xmlNode = xmlNode.NextSibling;
			result.Timeout1 = Convert.ToByte(xmlNode.Attributes["Value"].Value, 16);
			xmlNode = xmlNode.NextSibling;
			result.Timeout2 = Convert.ToByte(xmlNode.Attributes["Value"].Value, 16);
			return result;
		}

		/// <summary>
		/// Builds the same shape that LoadFromXml reads. For example, Retry 3, Timeout1 10 and
		/// Timeout2 20 become three Unsigned children with Value "03", "0A" and "14" under a
		/// Structure with Qty "0003".
		/// </summary>
		public static string ToXmlString(PhRetry pr)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement xmlElem = xmlDoc.CreateElement("Structure");
			XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
			xmlAttr.Value = "0003";
			xmlElem.SetAttributeNode(xmlAttr);
			XmlElement subElem = xmlDoc.CreateElement("Unsigned");
			xmlAttr = xmlDoc.CreateAttribute("Value");
			xmlAttr.Value = pr.Retry.ToString("X2");
			subElem.SetAttributeNode(xmlAttr);
			xmlElem.AppendChild(subElem);
			subElem = xmlDoc.CreateElement("Unsigned");
			xmlAttr = xmlDoc.CreateAttribute("Value");
			xmlAttr.Value = pr.Timeout1.ToString("X2");
			subElem.SetAttributeNode(xmlAttr);
			xmlElem.AppendChild(subElem);
			subElem = xmlDoc.CreateElement("Unsigned");
			xmlAttr = xmlDoc.CreateAttribute("Value");
			xmlAttr.Value = pr.Timeout2.ToString("X2");
			subElem.SetAttributeNode(xmlAttr);
			xmlElem.AppendChild(subElem);
			// Only the element markup is returned: the element is never appended to xmlDoc, so
			// there is no XML declaration.
			return xmlElem.OuterXml;
		}
	}

	/// <summary>
	/// Addresses one attribute of a DLMS object by class id, OBIS string and attribute id; the
	/// constructor leaves Value null for the caller to fill.
	/// </summary>
	public class DlmsObjectInstantce
	{
		public UInt16 ClassId;
		public string Obis;
		public byte AttributeId;
		public object Value;
		public DlmsObjectInstantce(UInt16 classId, string obis, byte attributeId)
		{
			ClassId = classId;
			Obis = obis;
			AttributeId = attributeId;
		}
	}

	/// <summary>
	/// Datatype following DLMS spec
	/// </summary>
	public struct SpecialDay
	{
		public UInt16 Index;
		public string Year;
		public string Month;
		public string DayOfMonth;
		public string DayOfWeek;
		public byte DayId;
		public SpecialDay(UInt16 index, string year, string month, string dayOfMonth, string dayOfWeek, byte dayId)
		{
			Index = index;
			Year = year;
			Month = month;
			DayOfMonth = dayOfMonth;
			DayOfWeek = dayOfWeek;
			DayId = dayId;
		}
	}
	/// <summary>
	/// Datatype following DLMS spec
	/// </summary>
	public struct ExecutionDateTime
	{
		public CustomDate ExecuteDate;
		public CustomTime ExecuteTime;
		public ExecutionDateTime(CustomDate date, CustomTime time)
		{
			ExecuteDate = date;
			ExecuteTime = time;
		}
	}
	/// <summary>
	/// Datatype following DLMS spec
	/// </summary>
	public struct CustomDate
	{
		public string Year;
		public string Month;
		public string DayofMonth;
		public string DayofWeek;
		public CustomDate(string year, string month, string day, string dayofweek)
		{
			Year = year;
			Month = month;
			DayofMonth = day;
			DayofWeek = dayofweek;
		}

		/// <summary>
		/// Encodes the decimal string fields as a 10-hex-digit date: four digits for the year and
		/// two each for month, day and weekday. For example, "2024", "03", "15", "05" gives
		/// "07E8030F05". Any field that is not a marker must be decimal text, or Convert throws,
		/// and a null field throws on ToUpper.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			if (Year.ToUpper() == "FFFF")
				sb.Append("FFFF");
			else
				sb.Append(Convert.ToInt16(Year).ToString("X4"));
			if (Month.ToUpper() == "FF")
				sb.Append("FF");
			else
				sb.Append(Convert.ToByte(Month).ToString("X2"));
			// Only the day of month accepts the FD and FE markers; the other fields treat FF as
			// their only marker.
			if (DayofMonth.ToUpper() == "FD")
				sb.Append("FD");
			else if (DayofMonth.ToUpper() == "FE")
				sb.Append("FE");
			else if (DayofMonth.ToUpper() == "FF")
				sb.Append("FF");
			else
				sb.Append(Convert.ToByte(DayofMonth).ToString("X2"));
			if (DayofWeek.ToUpper() == "FF")
				sb.Append("FF");
			else
				sb.Append(Convert.ToByte(DayofWeek).ToString("X2"));
			return sb.ToString();
		}
		/// <summary>
		/// Reverses ToString on the first 10 characters and returns zero-padded decimal strings.
		/// Year, month and day count as unspecified when their first hex digit is an upper-case
		/// 'F', so "F000" for the year becomes "FFFF". Input shorter than 10 characters throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static CustomDate Parse(string dlmsDateOctetString)
		{
			// Left unassigned on purpose: every branch below sets all four fields before the
			// return, which the compiler requires.
			CustomDate result;

			string tmp = dlmsDateOctetString.Substring(0, 4);
			if (tmp[0] != 'F')
				result.Year = Convert.ToUInt16(tmp, 16).ToString("D4");
			else
				result.Year = "FFFF";

			tmp = dlmsDateOctetString.Substring(4, 2);
			if (tmp[0] != 'F')
				result.Month = Convert.ToByte(tmp, 16).ToString("D2");
			else
				result.Month = "FF";

			tmp = dlmsDateOctetString.Substring(6, 2);
			// A day starting with 'F' keeps FD or FE, and any other F-led pair folds to "FF", so
			// "FA" becomes "FF".
			if (tmp[0] != 'F')
				result.DayofMonth = Convert.ToByte(tmp, 16).ToString("D2");
			else if (tmp[1] == 'D')
				result.DayofMonth = "FD";
			else if (tmp[1] == 'E')
				result.DayofMonth = "FE";
			else if (tmp[1] == 'F')
				result.DayofMonth = "FF";
			else
				result.DayofMonth = "FF";

			// The weekday is unspecified only for an exact "FF"; any other pair, including one
			// starting with 'F', is converted to decimal, so "F0" becomes "240".
			tmp = dlmsDateOctetString.Substring(8, 2);
			if (tmp != "FF")
				result.DayofWeek = Convert.ToByte(tmp, 16).ToString("D2");
			else
				result.DayofWeek = "FF";
			return result;
		}
	}
	/// <summary>
	/// Datatype following DLMS spec
	/// </summary>
	public struct CustomTime
	{
		public string Hour;
		public string Minute;
		public string Second;
		public string Hundredths;
		public CustomTime(string hour, string minute, string second, string hundredths)
		{
			Hour = hour;
			Minute = minute;
			Second = second;
			Hundredths = hundredths;
		}

		/// <summary>
		/// Encodes the four fields as an 8-hex-digit time. For example, "13", "05", "30", "" gives
		/// "0D051E00": an empty Hundredths becomes 00, while an empty hour, minute or second would
		/// throw in Convert.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			if (Hour.ToUpper() == "FF")
				sb.Append("FF");
			else
				sb.Append(Convert.ToByte(Hour).ToString("X2"));
			if (Minute.ToUpper() == "FF")
				sb.Append("FF");
			else
				sb.Append(Convert.ToByte(Minute).ToString("X2"));
			if (Second.ToUpper() == "FF")
				sb.Append("FF");
			else
				sb.Append(Convert.ToByte(Second).ToString("X2"));
			if (Hundredths == "")
				sb.Append("00");
			else if (Hundredths.ToUpper() == "FF")
				sb.Append("FF");
			else
				sb.Append(Convert.ToByte(Hundredths).ToString("X2"));
			return sb.ToString();
		}

		/// <summary>
		/// Reads the first 8 characters two at a time, and only an exact "FF" stays as the
		/// unspecified marker. For example, "0D051EFF" gives Hour "13", Minute "05", Second "30",
		/// Hundredths "FF".
		/// </summary>
		public static CustomTime Parse(string dlmsTimeOctetString)
		{
			CustomTime result;

			string tmp = dlmsTimeOctetString.Substring(0, 2);
			if (tmp != "FF")
				result.Hour = Convert.ToByte(tmp, 16).ToString("D2");
			else
				result.Hour = "FF";

			tmp = dlmsTimeOctetString.Substring(2, 2);
			if (tmp != "FF")
				result.Minute = Convert.ToByte(tmp, 16).ToString("D2");
			else
				result.Minute = "FF";

			tmp = dlmsTimeOctetString.Substring(4, 2);
			if (tmp != "FF")
				result.Second = Convert.ToByte(tmp, 16).ToString("D2");
			else
				result.Second = "FF";

			tmp = dlmsTimeOctetString.Substring(6, 2);
			if (tmp != "FF")
				result.Hundredths = Convert.ToByte(tmp, 16).ToString("D2");
			else
				result.Hundredths = "FF";
			return result;
		}
	}
	/// <summary>
	/// DemandParams as in M645 Load Profile Parameters
	/// </summary>
	public struct DemandParams
	{
		public byte DemandType;
		public byte Period;			//Minutes
		public byte PeriodNum;
		public DemandParams(byte demandType, byte period, byte periodNum)
		{
			DemandType = demandType;
			Period = period;
			PeriodNum = periodNum;
		}
	}
	/// <summary>
	/// SSWG Price Matrix Structure used in DP1~4
	/// MatrixType: 1.TOU; 2.Block 4x8; 3.RTP; 4.Block 4x9
	/// </summary>
	public struct PriceMatrixInSSWG
	{
		public int MatrixType;
		public UInt32[] PriceMatrix;
		public UInt32[,] BlockPriceMatrix;
		/// <summary>
		/// Exactly one of the two arrays is allocated. Type 1 gives 48 flat prices, type 3 gives 8
		/// flat prices, type 2 gives a 4x8 block, and any other value, not just 4, falls to the 4x9
		/// block.
		/// </summary>
		internal PriceMatrixInSSWG(int matrixType)
		{
			MatrixType = matrixType;
			if (MatrixType == 1)
			{
				PriceMatrix = new UInt32[48];
				BlockPriceMatrix = null;
			}
			else if (MatrixType == 2)
			{
				PriceMatrix = null;
				BlockPriceMatrix = new UInt32[4, 8];
			}
			else if (MatrixType == 3)
			{
				PriceMatrix = new UInt32[8];
				BlockPriceMatrix = null;
			}
			else
			{
				PriceMatrix = null;
				BlockPriceMatrix = new UInt32[4, 9];
			}
		}
	}
	public struct FunctionStatusType
	{
		public string FunctionName
		{ get; set; }
		public Boolean FunctionStatus
		{ get; set; }
	}
	public struct FunctionalBlock
	{
		public string FunctionName
		{ get; set; }
		public List<FunctionDefinition> FunctionSpecification
		{ get; set; }
	}
	public struct FunctionDefinition
	{
		public UInt16 ClassId
		{ get; set; }
		public string LogicalName
		{ get; set; }
	}
	/// <summary>
	/// PriceMatrix as in PQ and PR
	/// MatrixType: 1.TOU; 2.Block matrix 4x9; 3.none
	/// </summary>
	public struct PriceMatrixStore
	{
		public int MatrixType;
		public UInt16[] TouPriceMatrix;
		public UInt16[,] BlockPricingMatrix;
		public UInt32[,] BlockEnergyThresholdMatrix;
		/// <summary>
		/// Type 1 allocates 48 TOU prices, and type 2 allocates a 4x9 price block plus a 3x9
		/// threshold block. Any other type leaves all three arrays null, so callers must check
		/// MatrixType before indexing.
		/// </summary>
		internal PriceMatrixStore(int matrixType)
		{
			MatrixType = matrixType;
			if (matrixType == 1)
			{
				TouPriceMatrix = new UInt16[48];
				BlockPricingMatrix = null;
				BlockEnergyThresholdMatrix = null;
			}
			else if (matrixType == 2)
			{
				TouPriceMatrix = null;
				BlockPricingMatrix = new UInt16[4, 9];    //For EP meter, it retured 4*9 elements
				BlockEnergyThresholdMatrix = new UInt32[3, 9];
			}
			else
			{
				TouPriceMatrix = null;
				BlockPricingMatrix = null;
				BlockEnergyThresholdMatrix = null;
			}
		}
	}
	/// <summary>
	/// ConformanceDLMS as PI
	/// </summary>
	public struct ConformanceDLMS
	{
		public Boolean GeneralProtection;
		public Boolean GeneralBlockTransfer;
		public Boolean Read;
		public Boolean Write;
		public Boolean UnconfirmedWrite;
		public Boolean Attribute0SupportedWithSet;
		public Boolean PriorityMgmtSupported;
		public Boolean Attribute0SupportedWithGet;
		public Boolean BlockTransferWithGet;
		public Boolean BlockTransferWithSet;
		public Boolean BlockTransferWithAction;
		public Boolean MultipleReferences;
		public Boolean InformationReport;
		public Boolean DataNotification;
		public Boolean Access;
		public Boolean ParameterizedAccess;
		public Boolean Get;
		public Boolean Set;
		public Boolean SelectiveAccess;
		public Boolean EventNotification;
		public Boolean Action;

		/// <summary>
		/// Produces 24 characters, most significant bit first, in the same bit order ToPdu packs.
		/// Position 0 and positions 6 and 7 are always '0', and Action is position 23. For example,
		/// with only Get and Set true, the result has '1' only at positions 19 and 20.
		/// </summary>
		public override string ToString()
		{
			StringBuilder strb = new StringBuilder(24);
			strb.Append('0');
			if (GeneralProtection)
				strb.Append('1');
			else
				strb.Append('0');
			if (GeneralBlockTransfer)
				strb.Append('1');
			else
				strb.Append('0');
			if (Read)
				strb.Append('1');
			else
				strb.Append('0');
			if (Write)
				strb.Append('1');
			else
				strb.Append('0');
			if (UnconfirmedWrite)
				strb.Append('1');
			else
				strb.Append('0');
			// These two zeros stand for the two low bits of the first byte, which ToPdu never
			// sets.
			strb.Append('0');
			strb.Append('0');
			if (Attribute0SupportedWithSet)
				strb.Append('1');
			else
				strb.Append('0');
			if (PriorityMgmtSupported)
				strb.Append('1');
			else
				strb.Append('0');
			if (Attribute0SupportedWithGet)
				strb.Append('1');
			else
				strb.Append('0');
			if (BlockTransferWithGet)
				strb.Append('1');
			else
				strb.Append('0');
			if (BlockTransferWithSet)
				strb.Append('1');
			else
				strb.Append('0');
			if (BlockTransferWithAction)
				strb.Append('1');
			else
				strb.Append('0');
			if (MultipleReferences)
				strb.Append('1');
			else
				strb.Append('0');
			if (InformationReport)
				strb.Append('1');
			else
				strb.Append('0');
			if (DataNotification)
				strb.Append('1');
			else
				strb.Append('0');
			if (Access)
				strb.Append('1');
			else
				strb.Append('0');
			if (ParameterizedAccess)
				strb.Append('1');
			else
				strb.Append('0');
			if (Get)
				strb.Append('1');
			else
				strb.Append('0');
			if (Set)
				strb.Append('1');
			else
				strb.Append('0');
			if (SelectiveAccess)
				strb.Append('1');
			else
				strb.Append('0');
			if (EventNotification)
				strb.Append('1');
			else
				strb.Append('0');
			if (Action)
				strb.Append('1');
			else
				strb.Append('0');
			return strb.ToString();
		}

		/// <summary>
		/// Writes exactly three bytes starting at index and leaves index just past them. The caller
		/// must leave room for all three, or the array write throws IndexOutOfRangeException
		/// partway through. For example, with only Get and Set true, it writes 00 00 18.
		/// </summary>
		public void ToPdu(ref byte[] pdu, ref int index)
		{
			byte tmp = 0;
			if (GeneralProtection)
				tmp |= 0x40;
			if (GeneralBlockTransfer)
				tmp |= 0x20;
			if (Read)
				tmp |= 0x10;
			if (Write)
				tmp |= 0x08;
			if (UnconfirmedWrite)
				tmp |= 0x04;
			// The top bit of this first byte stays 0, matching the leading '0' in ToString.
			pdu[index++] = tmp;
			tmp = 0;
			if (Attribute0SupportedWithSet)
				tmp |= 0x80;
			if (PriorityMgmtSupported)
				tmp |= 0x40;
			if (Attribute0SupportedWithGet)
				tmp |= 0x20;
			if (BlockTransferWithGet)
				tmp |= 0x10;
			if (BlockTransferWithSet)
				tmp |= 0x08;
			if (BlockTransferWithAction)
				tmp |= 0x04;
			if (MultipleReferences)
				tmp |= 0x02;
			if (InformationReport)
				tmp |= 0x01;
			pdu[index++] = tmp;
			tmp = 0;
			if (DataNotification)
				tmp |= 0x80;
			if (Access)
				tmp |= 0x40;
			if (ParameterizedAccess)
				tmp |= 0x20;
			if (Get)
				tmp |= 0x10;
			if (Set)
				tmp |= 0x08;
			if (SelectiveAccess)
				tmp |= 0x04;
			if (EventNotification)
				tmp |= 0x02;
			if (Action)
				tmp |= 0x01;
			pdu[index++] = tmp;
		}
	}
}
