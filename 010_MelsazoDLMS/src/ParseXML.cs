/*
 * Converts DLMS data held as XML elements into the library's typed values: object lists with
 * access rights, profile buffers as column lists of strings, season, week and day profile tables,
 * capture and push objects, scaler-unit pairs, association lists, special days, dates, times and
 * context records. Most converters walk a node's children by position with FirstChild and
 * NextSibling, parse each child's "Value" attribute as hexadecimal, and pass nested nodes to the
 * matching converter. Container elements carry a hexadecimal "Qty" attribute; ReadQty and
 * XmlToBuffer reject a Qty larger than the real child count. The static IsDcuXmlToProfileBuffer
 * flag is state shared by every caller, and it chooses how nested Array or Structure cells in a
 * profile buffer are flattened.
 */
namespace Melsazo.DLMS
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Xml;

	internal partial class ParseXML
	{
		/// <summary>
		/// Static and shared by all callers. When true, nested Array or Structure cells in a
		/// profile buffer are flattened through GetObData; when false, their raw Value attributes
		/// are joined. It must be set before XmlToProfileBuffer is called.
		/// </summary>
		public static bool IsDcuXmlToProfileBuffer = false;

		/// <summary>
		/// Parses Qty as hexadecimal, so "0A" means 10 and at least 10 children are required. This
		/// keeps the callers' sibling loops from walking past the last child. A Qty smaller than
		/// the child count is accepted, and the extra children are ignored.
		/// </summary>
		private static int ReadQty(XmlNode Value)
		{
			int qty = Convert.ToInt32(Value.Attributes["Qty"].Value, 0x10);
			if (qty > Value.ChildNodes.Count)
			{
				throw new FormatException("Qty exceeds the number of child elements.");
			}
			return qty;
		}
	
		/// <summary>
		/// Reads the first two children in order: the method id, then the access mode, both
		/// hexadecimal. Any later children are not read.
		/// </summary>
		private static MethodAccessItem XmlToMethodAccessItem(XmlNode Value)
		{
			MethodAccessItem item = default(MethodAccessItem);
			XmlNode nextSibling = Value.FirstChild;
			item.MethodId = Convert.ToInt32(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			item.AccessMode = Convert.ToInt32(nextSibling.Attributes["Value"].Value, 0x10);
			return item;
		}

		private static MethodAccessItem[] XmlToMethodAccessItemArray(XmlNode Value)
		{
			// A "NullData" element stands for an absent list, so the result is null rather than an
			// empty array, and callers must allow for null.
			if (Value.Name == "NullData")
			{
				return null;
			}
			int qty = ReadQty(Value);
			MethodAccessItem[] itemArray = new MethodAccessItem[qty];
			XmlNode firstChild = Value.FirstChild;
			for (int i = 0; i < qty; i++)
			{
				itemArray[i] = XmlToMethodAccessItem(firstChild);
				firstChild = firstChild.NextSibling;
			}
			return itemArray;
		}

		/// <summary>
		/// Same Qty-driven walk as the other array readers, but each child gives a single
		/// hexadecimal int.
		/// </summary>
		private static int[] XmlToAccessSelectors(XmlNode Value)
		{
			if (Value.Name == "NullData")
			{
				return null;
			}
			int qty = ReadQty(Value);
			int[] selectors = new int[qty];
			XmlNode firstChild = Value.FirstChild;
			for (int i = 0; i < qty; i++)
			{
				selectors[i] = Convert.ToInt32(firstChild.Attributes["Value"].Value, 0x10);
				firstChild = firstChild.NextSibling;
			}
			return selectors;
		}

		/// <summary>
		/// Expects three children by position: the attribute id, the access mode, and a selector
		/// list that may itself be "NullData".
		/// </summary>
		private static AttributeAccessItem XmlToAttributeAccessItem(XmlNode Value)
		{
			AttributeAccessItem item = default(AttributeAccessItem);
			XmlNode nextSibling = Value.FirstChild;
			item.AttributeId = Convert.ToInt32(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			// The hexadecimal text is converted to decimal text so that Enum.Parse matches by
			// numeric value; for example "0A" becomes "10". A number with no named member still
			// parses.
			item.AccessMode = (_AccessMode)Enum.Parse(typeof(_AccessMode), Convert.ToInt32(nextSibling.Attributes["Value"].Value, 0x10).ToString(), true);
			nextSibling = nextSibling.NextSibling;
			item.AccessSelectors = XmlToAccessSelectors(nextSibling);
			return item;
		}

		private static AttributeAccessItem[] XmlToAttributeAccessItemArray(XmlNode Value)
		{
			if (Value.Name == "NullData")
			{
				return null;
			}
			int qty = ReadQty(Value);
			AttributeAccessItem[] itemArray = new AttributeAccessItem[qty];
			XmlNode firstChild = Value.FirstChild;
			for (int i = 0; i < qty; i++)
			{
				itemArray[i] = XmlToAttributeAccessItem(firstChild);
				firstChild = firstChild.NextSibling;
			}
			return itemArray;
		}

		/// <summary>
		/// The first child is the attribute access list and the second is the method access list.
		/// Either one may be "NullData" and so be null.
		/// </summary>
		private static _AccessRight XmlToAccessRightType(XmlNode Value)
		{
			_AccessRight right = default(_AccessRight);
			XmlNode nextSibling = Value.FirstChild;
			right.AttributeAccess = XmlToAttributeAccessItemArray(nextSibling);
			nextSibling = nextSibling.NextSibling;
			right.MethodAccess = XmlToMethodAccessItemArray(nextSibling);
			return right;
		}

		/// <summary>
		/// Four positional children: the class id (hex UInt16), the version (hex byte), the logical
		/// name kept as its raw string, and the access-rights structure.
		/// </summary>
		private static ObjectListElement XmlToObjectListElement(XmlNode Value)
		{
			ObjectListElement element = default(ObjectListElement);
			XmlNode nextSibling = Value.FirstChild;
			element.ClassId = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			element.Version = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			element.LogicalName = nextSibling.Attributes["Value"].Value;
			nextSibling = nextSibling.NextSibling;
			element.AccessRight = XmlToAccessRightType(nextSibling);
			return element;
		}

		/// <summary>
		/// Returned as object, so callers must cast the result to ObjectListElement[].
		/// </summary>
		private static object XmlToObjectListType(XmlNode Value)
		{
			int qty = ReadQty(Value);
			ObjectListElement[] elementArray = new ObjectListElement[qty];
			XmlNode firstChild = Value.FirstChild;
			for (int i = 0; i < qty; i++)
			{
				elementArray[i] = XmlToObjectListElement(firstChild);
				firstChild = firstChild.NextSibling;
			}
			return elementArray;
		}

		/// <summary>
		/// Handles one row of a profile buffer and stores it column-major: buffer[i] collects cell
		/// i from every row. Only the first row creates the column lists, with capacity capPoint. A
		/// later row whose Qty exceeds the first row's column count makes buffer[i] throw. A row
		/// with a smaller Qty leaves the remaining columns one entry shorter.
		/// </summary>
		private static void XmlToBuffer(XmlNode Value, ref List<List<string>> buffer, int capPoint)
		{
			uint qty = Convert.ToUInt32(Value.Attributes["Qty"].Value, 0x10);
			if (qty > (uint)Value.ChildNodes.Count)
			{
				throw new FormatException("Qty exceeds the number of child elements.");
			}
			XmlNode nextSibling;
			ObjectInstance instance;
			if (buffer.Count == 0)
			{
				for (int j = 0; j < qty; j++)
				{
					buffer.Add(new List<string>(capPoint));
				}
			}
            nextSibling = Value.FirstChild;
            // One instance with fixed identifiers is shared by every cell, so GetObData receives
            // no context for each column.
            instance = new ObjectInstance
            {
                OBISCode = "000000000000",
                CLSID = 0,
                AttrID = 0
            };

			for (int i = 0; i < qty; i++)
			{
				// Scalar cells are converted one at a time through GetObData and stored as text.
				if ((nextSibling.Name != "Array") && (nextSibling.Name != "Structure"))
				{
					buffer[i].Add(GetObData(nextSibling, instance).ToString());
				}
				else if (IsDcuXmlToProfileBuffer)
				{
					string arrayStructureTypeValue_GetObData = GetArrayStructureTypeValue_GetObData(nextSibling, instance);
					// Trimming removes the separators the builder leaves at the end. For example,
					// Structure(Structure(1,2),3) builds "1|2||3|" and is stored as "1|2||3", so a
					// double bar marks where an inner group ended.
					arrayStructureTypeValue_GetObData = arrayStructureTypeValue_GetObData.Trim(new char[] { '|' });
					buffer[i].Add(arrayStructureTypeValue_GetObData);
				}
				else
				{
					string structureValue = GetArrayStructureTypeValue(nextSibling);
					structureValue = structureValue.Trim(new char[] { '|' });
					buffer[i].Add(structureValue);
				}
				nextSibling = nextSibling.NextSibling;
			}
		}

		/// <summary>
		/// Recursively flattens a node. Every child, nested or scalar, is followed by '|', so each
		/// inner group ends with its own separator in front of the parent's.
		/// </summary>
		private static string GetArrayStructureTypeValue(XmlNode asNode)
		{
			StringBuilder builder = new StringBuilder();
			foreach (XmlNode node in asNode.ChildNodes)
			{
				if ((node.Name == "Array") || (node.Name == "Structure"))
				{
					builder.Append(GetArrayStructureTypeValue(node));
				}
				else
				{
					builder.Append(node.Attributes["Value"].Value);
				}
				builder.Append("|");
			}
			return builder.ToString();
		}

		/// <summary>
		/// Same flattening as GetArrayStructureTypeValue, but scalar cells go through GetObData,
		/// and the same objInst is passed down at every depth.
		/// </summary>
		private static string GetArrayStructureTypeValue_GetObData(XmlNode asNode, ObjectInstance objInst)
		{
			StringBuilder builder = new StringBuilder();
			foreach (XmlNode node in asNode.ChildNodes)
			{
				if ((node.Name == "Array") || (node.Name == "Structure"))
				{
					builder.Append(GetArrayStructureTypeValue_GetObData(node, objInst));
				}
				else
				{
					builder.Append(GetObData(node, objInst).ToString());
				}
				builder.Append("|");
			}
			return builder.ToString();
		}

		private static object XmlToProfileBuffer(XmlNode Value)
		{
			GC.Collect();
			XmlNodeList childNodes = Value.ChildNodes;
			// Capacity is the smaller of Qty and the actual row count, so a Qty larger than the
			// row count is clamped here rather than rejected.
			int capPoint = Math.Min(Convert.ToInt32(Value.Attributes["Qty"].Value, 0x10), childNodes.Count);
			List<List<string>> buffer = new List<List<string>>();
			int nodeCount = 0;
			// Result shape: one list per column, each holding that column's string for every row.
			// An element with no children gives an empty outer list.
			foreach (XmlNode node in childNodes)
			{
				nodeCount++;
				XmlToBuffer(node, ref buffer, capPoint);
				// The counter resets after it passes 2000, so a full collection is forced once
				// every 2001 rows, in addition to the collections before and after the loop.
				if (nodeCount > 0x7d0)
				{
					nodeCount = 0;
					GC.Collect();
				}
			}
			GC.Collect();
			return buffer;
		}

		/// <summary>
		/// Only a structure whose Qty is exactly 3 becomes an entry, and any other child is skipped
		/// without error. Its children are the name as raw text, the start time parsed by
		/// CustomDateTime.Parse, and the week profile name as raw text.
		/// </summary>
		private static void XmlToSeasonProfile(XmlNode Value, ref List<SeasonProfile> result)
		{
			if (Convert.ToUInt32(Value.Attributes["Qty"].Value, 0x10) == 3)
			{
				SeasonProfile item = default(SeasonProfile);
				XmlNode nextSibling = Value.FirstChild;
				item.Name = nextSibling.Attributes["Value"].Value;
				nextSibling = nextSibling.NextSibling;
				item.StartTime = (CustomDateTime)XmlToDateTimeType(nextSibling);
				nextSibling = nextSibling.NextSibling;
				item.WeekProfileName = nextSibling.Attributes["Value"].Value;
				result.Add(item);
			}
		}

		/// <summary>
		/// Returns a List, not an array. Children whose Qty is not 3 are dropped by
		/// XmlToSeasonProfile.
		/// </summary>
		private static object XmlToSeasonProfileTable(XmlNode Value)
		{
			List<SeasonProfile> result = new List<SeasonProfile>();
			foreach (object child in Value.ChildNodes)
			{
				XmlToSeasonProfile((XmlNode)child, ref result);
			}
			return result;
		}

		private static object XmlToWeekProfileTable(XmlNode value)
		{
			List<WeekProfile> result = new List<WeekProfile>();
			foreach (object child in value.ChildNodes)
			{
				XmlToWeekProfile((XmlNode)child, ref result);
			}
			return result;
		}

		/// <summary>
		/// Only a structure whose Qty is exactly 8 is read: the name, then seven hexadecimal
		/// day-profile ids in order from Monday to Sunday.
		/// </summary>
		private static void XmlToWeekProfile(XmlNode value, ref List<WeekProfile> result)
		{
			if (Convert.ToUInt32(value.Attributes["Qty"].Value.ToString(), 0x10) == 8)
			{
				WeekProfile item = default(WeekProfile);
				XmlNode nextSibling = value.FirstChild;
				item.Name = nextSibling.Attributes["Value"].Value;
				nextSibling = nextSibling.NextSibling;
				item.Monday = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				nextSibling = nextSibling.NextSibling;
				item.Tuesday = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				nextSibling = nextSibling.NextSibling;
				item.Wednesday = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				nextSibling = nextSibling.NextSibling;
				item.Thursday = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				nextSibling = nextSibling.NextSibling;
				item.Friday = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				nextSibling = nextSibling.NextSibling;
				item.Saturday = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				nextSibling = nextSibling.NextSibling;
				item.Sunday = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				result.Add(item);
			}
		}

		private static object XmlToDayProfileTable(XmlNode value)
		{
			List<DayProfile> result = new List<DayProfile>();
			foreach (object child in value.ChildNodes)
			{
				XmlToDayProfile((XmlNode)child, ref result);
			}
			return result;
		}

		/// <summary>
		/// Only a structure whose Qty is exactly 2 is read: the hexadecimal id, then a node whose
		/// children are the scheduled actions.
		/// </summary>
		private static void XmlToDayProfile(XmlNode value, ref List<DayProfile> result)
		{
			if (Convert.ToUInt32(value.Attributes["Qty"].Value, 0x10) == 2)
			{
				DayProfile item = default(DayProfile);
				XmlNode nextSibling = value.FirstChild;
				item.Id = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
				nextSibling = nextSibling.NextSibling;
				// The schedule list must exist before XmlToDayProfileAction runs, because that
				// method adds to it.
				item.Schedule = new List<DayProfileAction>();
				XmlToDayProfileAction(nextSibling, ref item);
				result.Add(item);
			}
		}

		/// <summary>
		/// Each child with Qty 3 becomes one action: a start time, a raw script name, and a
		/// hexadecimal UInt16 selector. Children with any other Qty are skipped. A child without a
		/// Qty attribute throws outside the try block.
		/// </summary>
		private static void XmlToDayProfileAction(XmlNode value, ref DayProfile dayPro)
		{
			foreach (XmlNode node in value.ChildNodes)
			{
				if (Convert.ToUInt32(node.Attributes["Qty"].Value, 0x10) == 3)
				{
					try
					{
						DayProfileAction item = default(DayProfileAction);
						XmlNode nextSibling = node.FirstChild;
						item.StartTime = (CustomTime)XmlToTimeType(nextSibling);
						nextSibling = nextSibling.NextSibling;
						item.scriptName = nextSibling.Attributes["Value"].Value;
						nextSibling = nextSibling.NextSibling;
						item.scriptSelector = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
						dayPro.Schedule.Add(item);
					}
					catch (Exception exception)
					{
						Console.Write(exception.Message);
					}
				}
			}
		}

		/// <summary>
		/// Reads only the grandchildren under the first child. Each one becomes a list holding a
		/// single "scaler;unit" string in decimal; for example, the children "FE" and "1E" give
		/// "-2;30".
		/// </summary>
		private static object SpecialXMLToProfileBuffer(XmlNode Value)
		{
			List<List<string>> list = new List<List<string>>();
			foreach (XmlNode node in Value.FirstChild.ChildNodes)
			{
				List<string> buffer = new List<string>();
				SpecialXmlToBuffer(node, ref buffer);
				list.Add(buffer);
			}
			return list;
		}

		private static void SpecialXmlToBuffer(XmlNode Value, ref List<string> buffer)
		{
			// The parsed value is discarded. This line only throws when Qty is missing or is not
			// hexadecimal.
			Convert.ToUInt32(Value.Attributes["Qty"].Value, 0x10);
			ScalerUnit unit = (ScalerUnit)XmlToScalerUnit(Value);
			buffer.Add(unit.Scaler.ToString() + ";" + unit.Unit.ToString());
		}

		/// <summary>
		/// Four positional children: the class id, the OBIS code kept as raw text, the attribute
		/// index as a signed hexadecimal byte, and the data index as a hexadecimal UInt16.
		/// </summary>
		private static CaptureObject XmlToCaptureObj(XmlNode Value)
		{
			CaptureObject captureObject = default(CaptureObject);
			XmlNode nextSibling = Value.FirstChild;
			captureObject.ClassId = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			captureObject.OBIS = nextSibling.Attributes["Value"].Value;
			nextSibling = nextSibling.NextSibling;
			captureObject.AttributeIndex = Convert.ToSByte(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			captureObject.DataIndex = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			return captureObject;
		}

		/// <summary>
		/// Six positional children: the same first four fields as a capture object, then a
		/// restriction element, then a node whose children each become a CaptureObject column.
		/// </summary>
		private static PushObject XmlToPushObj(XmlNode Value)
		{
			PushObject pushObject = default(PushObject);
			XmlNode nextSibling = Value.FirstChild;
			pushObject.ClassId = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			pushObject.LogicalName = nextSibling.Attributes["Value"].Value;
			nextSibling = nextSibling.NextSibling;
			pushObject.AttributeIndex = Convert.ToSByte(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			pushObject.DataIndex = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			pushObject.RestrictionElement = XmlTo_restriction_element(nextSibling);
			nextSibling = nextSibling.NextSibling;
			pushObject.ColumnElement = new List<CaptureObject>();
			foreach (XmlNode node in nextSibling.ChildNodes)
			{
				pushObject.ColumnElement.Add(XmlToCaptureObj(node));
			}
			return pushObject;
		}

		private static object XmlToCaptureObjects(XmlNode Value)
		{
			XmlNodeList childNodes = Value.ChildNodes;
			// The first child alone decides the layout for the whole list: six grandchildren means
			// push objects, and any other count means capture objects. An element with no children
			// gives an empty List<CaptureObject>.
			if (childNodes.Count > 0 && childNodes[0].ChildNodes.Count == 6)
			{
				List<PushObject> list = new List<PushObject>();
				foreach (XmlNode node in childNodes)
				{
					list.Add(XmlToPushObj(node));
				}
				return list;
			}
			List<CaptureObject> list2 = new List<CaptureObject>();
			foreach (XmlNode captureNode in childNodes)
			{
				list2.Add(XmlToCaptureObj(captureNode));
			}
			return list2;
		}

		/// <summary>
		/// The scaler is a signed byte, so "FD" becomes -3. The unit is parsed as Int16 from the
		/// second child.
		/// </summary>
		private static object XmlToScalerUnit(XmlNode Value)
		{
			ScalerUnit unit = default(ScalerUnit);
			XmlNode firstChild = Value.FirstChild;
			string s = firstChild.Attributes["Value"].Value;
			unit.Scaler = Convert.ToSByte(s, 0x10);
			s = firstChild.NextSibling.Attributes["Value"].Value;
			unit.Unit = Convert.ToInt16(s, 0x10);
			return unit;
		}

		/// <summary>
		/// Two positional children: the hexadecimal SAP and the logical device name as raw text.
		/// </summary>
		private static AssList XmlToAssList(XmlNode Value)
		{
			AssList list = default(AssList);
			XmlNode nextSibling = Value.FirstChild;
			list.SAP = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			list.LogicalDeviceName = nextSibling.Attributes["Value"].Value;
			return list;
		}

		private static object XmlToAssListType(XmlNode Value)
		{
			int qty = ReadQty(Value);
			XmlNode firstChild = Value.FirstChild;
			AssList[] listArray = new AssList[qty];
			for (int i = 0; i < qty; i++)
			{
				listArray[i] = XmlToAssList(firstChild);
				firstChild = firstChild.NextSibling;
			}
			return listArray;
		}

		/// <summary>
		/// Three positional children: the index, the date, and the day id. The date is decoded only
		/// when its Value string is exactly 10 characters long; otherwise the year, month and day
		/// fields keep their default values.
		/// </summary>
		private static SpecialDay XmlToSpecialDay(XmlNode Value)
		{
			SpecialDay day = default(SpecialDay);
			XmlNode nextSibling = Value.FirstChild;
			day.Index = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			if (nextSibling.Attributes["Value"].Value.Length == 10)
			{
				CustomDate date = (CustomDate)XmlToDateType(nextSibling);
				day.Year = date.Year;
				day.Month = date.Month;
				day.DayOfMonth = date.DayofMonth;
				day.DayOfWeek = date.DayofWeek;
			}
			nextSibling = nextSibling.NextSibling;
			day.DayId = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
			return day;
		}

		private static object XmlToSpecialDays(XmlNode Value)
		{
			List<SpecialDay> list = new List<SpecialDay>();
			foreach (XmlNode node in Value.ChildNodes)
			{
				list.Add(XmlToSpecialDay(node));
			}
			return list;
		}

		private static object XmlToDateTimeType(XmlNode Value)
		{
			// Parsing and validation are left entirely to CustomDateTime.Parse.
			return CustomDateTime.Parse(Value.Attributes["Value"].Value);
		}

		private static object XmlToDateType(XmlNode Value)
		{
			CustomDate date = default(CustomDate);
			// Expects at least five two-character hexadecimal pieces. The first two form the year,
			// followed by the month, the day of the month and the day of the week. For example,
			// "0C" becomes month "12" and "1F" becomes day "31".
			string[] strArray = UsefulFunction.StringSplitWithDivLength(Value.Attributes["Value"].Value, 2);
			// Only the first year byte is checked, so any value beginning "FF" becomes "FFFF"
			// whatever its second byte is.
			if (strArray[0] != "FF")
			{
				date.Year = (Convert.ToUInt16(strArray[0] + strArray[1], 0x10)).ToString("D4");
			}
			else
			{
				date.Year = "FFFF";
			}
			if (strArray[2] != "FF")
			{
				date.Month = (Convert.ToByte(strArray[2], 0x10)).ToString("D2");
			}
			else
			{
				date.Month = "FF";
			}
			if (strArray[3] != "FF")
			{
				// FD and FE are kept as literal text rather than converted to 253 or 254.
				if (strArray[3] == "FD")
				{
					date.DayofMonth = "FD";
				}
				else if (strArray[3] == "FE")
				{
					date.DayofMonth = "FE";
				}
				else
				{
					date.DayofMonth = (Convert.ToByte(strArray[3], 0x10)).ToString("D2");
				}
			}
			else
			{
				date.DayofMonth = "FF";
			}
			if (strArray[4] != "FF")
			{
				date.DayofWeek = (Convert.ToByte(strArray[4], 0x10)).ToString("D2");
			}
			else
			{
				date.DayofWeek = "FF";
			}
			return date;
		}

		private static object XmlToTimeType(XmlNode Value)
		{
			CustomTime time = default(CustomTime);
			// Four two-character pieces for hour, minute, second and hundredths. "FF" is kept as
			// text; any other piece becomes two decimal digits, so "17" gives "23".
			string[] strArray = UsefulFunction.StringSplitWithDivLength(Value.Attributes["Value"].Value, 2);
			if (strArray[0] != "FF")
			{
				time.Hour = (Convert.ToByte(strArray[0], 0x10)).ToString("D2");
			}
			else
			{
				time.Hour = "FF";
			}
			if (strArray[1] != "FF")
			{
				time.Minute = (Convert.ToByte(strArray[1], 0x10)).ToString("D2");
			}
			else
			{
				time.Minute = "FF";
			}
			if (strArray[2] != "FF")
			{
				time.Second = (Convert.ToByte(strArray[2], 0x10)).ToString("D2");
			}
			else
			{
				time.Second = "FF";
			}
			if (strArray[3] != "FF")
			{
				time.Hundredths = (Convert.ToByte(strArray[3], 0x10)).ToString("D2");
			}
			else
			{
				time.Hundredths = "FF";
			}
			return time;
		}

		/// <summary>
		/// Reads the client SAP as Int32 and the server SAP as UInt16, both in hexadecimal, from
		/// the first two children.
		/// </summary>
		private static object XmlToAssociatedPartnersType(XmlNode Value)
		{
			AssociatedPartnersType type = default(AssociatedPartnersType);
			XmlNode nextSibling = Value.FirstChild;
			type.ClientSAP = Convert.ToInt32(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			type.ServerSAP = Convert.ToUInt16(nextSibling.Attributes["Value"].Value, 0x10);
			return type;
		}

		/// <summary>
		/// Six positional children in fixed order. The conformance bit string goes through
		/// BitStringToConformanceDLMS, and the ciphering info is kept as a raw string.
		/// </summary>
		private static object XmlToXDLMSContextType(XmlNode Value)
		{
			XDLMSContextType type = default(XDLMSContextType);
			XmlNode nextSibling = Value.FirstChild;
			type.Conformance = UsefulFunction.BitStringToConformanceDLMS(nextSibling.Attributes["Value"].Value);
			nextSibling = nextSibling.NextSibling;
			type.MaxReceivePduSize = Convert.ToUInt32(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			type.MaxSendPduSize = Convert.ToUInt32(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			type.DLMSVersionNumber = Convert.ToByte(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			type.QualityOfSevice = Convert.ToInt32(nextSibling.Attributes["Value"].Value, 0x10);
			nextSibling = nextSibling.NextSibling;
			type.CypheringInfo = nextSibling.Attributes["Value"].Value;
			return type;
		}

		/// <summary>
		/// A single hexadecimal byte from the node's own Value is passed to ByteToClockStatus.
		/// </summary>
		private static object XmlToClockStatusType(XmlNode Value)
		{
			return UsefulFunction.ByteToClockStatus(Convert.ToByte(Value.Attributes["Value"].Value, 0x10));
		}
	}
}
