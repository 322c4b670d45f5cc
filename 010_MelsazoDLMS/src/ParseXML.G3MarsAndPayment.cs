/*
 * Turns XML element trees into typed DLMS attribute objects: PLC-ADP tables, PLC setup items, MARS
 * configuration and alarm logs, and prepayment records. Every leaf element carries its data in a
 * "Value" attribute, and numbers are written as hexadecimal text. A list helper hands each child
 * node to an item helper, and the item helper walks FirstChild and NextSibling in a fixed order,
 * so each field is found by its position and not by its element name. The helpers keep no shared
 * state. Most of them return object, so a caller must cast the result to the exact type built
 * here, such as List<RoutingTableItem>.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;


namespace Melsazo.DLMS
{
    internal partial class ParseXML
    {
        #region message parsing helpers

        #region PLC-ADP attributes

        /// <summary>
        /// Builds one BroadCastLogTableItem for every child node, in document order. A node with no
        /// children gives an empty list, not null. The list is returned as object, so the caller
        /// has to cast it back to List&lt;BroadCastLogTableItem&gt;.
        /// </summary>
        private static object XmlToBroadCastLogTables(XmlNode child)
        {
            List<BroadCastLogTableItem> list = new List<BroadCastLogTableItem>();
            foreach (XmlNode c in child.ChildNodes)
            {
                list.Add(XmlToBroadCastLogTableItem(c));
            }
            return list;
        }

        /// <summary>
        /// Reads three children in order: source address, sequence number and valid time. A missing
        /// sibling makes NextSibling null, so the next Attributes access throws
        /// NullReferenceException. A child without a "Value" attribute fails the same way.
        /// </summary>
        private static BroadCastLogTableItem XmlToBroadCastLogTableItem(XmlNode anode)
        {
            BroadCastLogTableItem result = new BroadCastLogTableItem();
            XmlNode child = anode.FirstChild;
            // Convert with base 16 reads hex text, so "01F4" becomes 500. "FFFF" is the largest
            // accepted value, and "10000" throws OverflowException.
            result.SourceAddress = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            // The sequence number is a byte, so at most two significant hex digits fit; "0A" gives
            // 10.
            result.SequenceNumber = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.ValidTime = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the broadcast log list: one item per child node, and an
        /// empty list when there are none.
        /// </summary>
        private static object XmlToBlackListedNeighbourSet(XmlNode child)
        {
            List<BlackListedNeighbourSetItem> list = new List<BlackListedNeighbourSetItem>();
            foreach (XmlNode c in child.ChildNodes)
            {
                list.Add(XmlToBlackListedNeighbourSetItem(c));
            }
            return list;
        }

        /// <summary>
        /// Has two positional fields, both UInt16: the blacklisted address first, then its valid
        /// time. Any children after the second are ignored.
        /// </summary>
        private static BlackListedNeighbourSetItem XmlToBlackListedNeighbourSetItem(XmlNode anode)
        {
            BlackListedNeighbourSetItem result = new BlackListedNeighbourSetItem();
            XmlNode child = anode.FirstChild;
            result.BlackListedNeighbourAddress = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.ValidTime = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            return result;
        }

        /// <summary>
        /// Collects one ContextInformationTableItem per child node and returns the list as object.
        /// </summary>
        private static object XmlToContextInformationTables(XmlNode child)
        {
            List<ContextInformationTableItem> list = new List<ContextInformationTableItem>();
            foreach (XmlNode c in child.ChildNodes)
            {
                list.Add(XmlToContextInformationTableItem(c));
            }
            return list;
        }

        /// <summary>
        /// Reads five positional fields. Cid and Context are kept as the raw attribute text, while
        /// ContextLength, C and ValidLifeTime are parsed from hex.
        /// </summary>
        private static ContextInformationTableItem XmlToContextInformationTableItem(XmlNode anode)
        {
            ContextInformationTableItem result = new ContextInformationTableItem();
            XmlNode child = anode.FirstChild;
            result.Cid = child.Attributes["Value"].Value;
            child = child.NextSibling;
            // ContextLength is read as its own byte value; nothing in this method ties it to the
            // length of the Context text.
            result.ContextLength = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.Context = child.Attributes["Value"].Value;
            child = child.NextSibling;
            result.C = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.ValidLifeTime = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            return result;
        }

        /// <summary>
        /// Collects one RoutingTableItem per child node, in document order.
        /// </summary>
        private static object XmlToRoutingTables(XmlNode child)
        {
            List<RoutingTableItem> list = new List<RoutingTableItem>();
            foreach (XmlNode c in child.ChildNodes)
            {
                list.Add(XmlToRoutingTableItem(c));
            }
            return list;
        }

        /// <summary>
        /// Reads six positional fields. Addresses, route cost and valid time are UInt16, and hop
        /// count and weak link count are bytes. So "0100" is a valid route cost (256), but as a hop
        /// count it would throw OverflowException.
        /// </summary>
        private static RoutingTableItem XmlToRoutingTableItem(XmlNode anode)
        {
            RoutingTableItem result = new RoutingTableItem();
            XmlNode child = anode.FirstChild;
            result.DestinationAddress = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.NextHopAddress = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.RouteCost = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.HopCount = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.WeakLinkCount = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.ValidTime = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            return result;
        }

        /// <summary>
        /// Builds a list of RoutingConfiguration records, one per child node.
        /// </summary>
        private static object XmlToRoutingConfigurations(XmlNode child)
        {
            List<RoutingConfiguration> list = new List<RoutingConfiguration>();
            foreach (XmlNode c in child.ChildNodes)
            {
                list.Add(XmlToRoutingConfiguration(c));
            }
            return list;
        }

        /// <summary>
        /// Reads fourteen fields strictly in this order. Only the two TTL fields are UInt16; every
        /// other field is a byte. A child inserted or removed anywhere shifts all later fields.
        /// </summary>
        private static RoutingConfiguration XmlToRoutingConfiguration(XmlNode anode)
        {
            RoutingConfiguration result = new RoutingConfiguration();
            XmlNode child = anode.FirstChild;
            result.AdpNetTraversalTime = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpRoutingTableEntryTtl = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpKr = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpKm = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpKc = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpKq = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpKh = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpKrt = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpRreqRetries = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpRreqRerrWait = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpBlackListTableEntryTtl = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            // The enable flags are stored as byte values, not as bool, so "01" is kept as 1 and
            // any other byte value is kept as it is.
            result.AdpUnicastRreqGenEnable = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpRlcEnabled = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AdpAddRevLinkCost = Convert.ToByte(child.Attributes["Value"].Value, 16);
            return result;
        }

        /// <summary>
        /// Builds one PrefixTableEntry per child node.
        /// </summary>
        private static object XmlToPrefixTables(XmlNode child)
        {
            List<PrefixTableEntry> list = new List<PrefixTableEntry>();
            foreach (XmlNode c in child.ChildNodes)
            {
                list.Add(XmlToPrefixTableEntry(c));
            }
            return list;
        }

        /// <summary>
        /// Reads six fields. The two lifetimes are parsed as UInt32, so up to eight hex digits fit
        /// ("FFFFFFFF" gives 4294967295). The prefix comes last and stays as raw text.
        /// </summary>
        private static PrefixTableEntry XmlToPrefixTableEntry(XmlNode anode)
        {
            PrefixTableEntry result = new PrefixTableEntry();
            XmlNode child = anode.FirstChild;
            result.PrefixLength = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.Link = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.AutoAddrCfg = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.ValidLifetime = Convert.ToUInt32(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.PreferredLifetime = Convert.ToUInt32(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            result.Prefix = child.Attributes["Value"].Value;
            return result;
        }


        /// <summary>
        /// Builds one PosTable per child node and returns the list as object.
        /// </summary>
        private static object XmlToPosTables(XmlNode child)
        {
            List<PosTable> Tables = new List<PosTable>();
            foreach (XmlNode c in child.ChildNodes)
            {
                Tables.Add(XmlToPosTable(c));
            }
            return Tables;
        }

        /// <summary>
        /// Reads three fields. The short address is UInt16, but both Lqi and POSValidTime are
        /// single bytes, so a value above "FF" for either throws OverflowException.
        /// </summary>
        private static PosTable XmlToPosTable(XmlNode anode)
        {
            PosTable Table = new PosTable();
            XmlNode tempNode = anode.FirstChild;

            Table.ShortAddress = Convert.ToUInt16(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.Lqi = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.POSValidTime = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);

            return Table;
        }

        /// <summary>
        /// Builds one NeighbourTable per child node.
        /// </summary>
        private static object XmlToNeighbourTables(XmlNode child)
        {
            List<NeighbourTable> Tables = new List<NeighbourTable>();
            foreach (XmlNode c in child.ChildNodes)
            {
                Tables.Add(XmlToNeighbourTable(c));
            }
            return Tables;
        }

        /// <summary>
        /// Reads eleven positional fields. ToneMap and TxCoeff are kept as raw text, and the rest
        /// are parsed from hex.
        /// </summary>
        private static NeighbourTable XmlToNeighbourTable(XmlNode anode)
        {
            NeighbourTable Table = new NeighbourTable();
            XmlNode tempNode = anode.FirstChild;

            Table.ShortAddress = Convert.ToUInt16(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.PayloadModulationScheme = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.ToneMap = tempNode.Attributes["Value"].Value;
            tempNode = tempNode.NextSibling;
            Table.Modulation = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            // ToSByte with base 16 reads the byte as two's complement, so "F6" becomes -10 and
            // "7F" becomes 127. PhaseDifferential below is read the same way.
            Table.TxGain = Convert.ToSByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.TxRes = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.TxCoeff = tempNode.Attributes["Value"].Value;
            tempNode = tempNode.NextSibling;
            Table.Lqi = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.PhaseDifferential = Convert.ToSByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.TmrValidTime = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);
            tempNode = tempNode.NextSibling;
            Table.NeighbourValidTime = Convert.ToByte(tempNode.Attributes["Value"].Value, 16);

            return Table;
        }
        #endregion

        #region PLC lunch off attributes
        // MAC GMK Table
        private static object XmlToMacGmks(XmlNode child)
        {
            // Builds one MacGmk per child node and returns the list as object.
            List<MacGmk> macGmks = new List<MacGmk>();
            foreach (XmlNode c in child.ChildNodes)
            {
                macGmks.Add(XmlToMacGmk(c));
            }
            return macGmks;
        }

        /// <summary>
        /// Reads two fields: KeyId parsed from hex as a byte, then Key kept as the attribute text
        /// without conversion.
        /// </summary>
        private static MacGmk XmlToMacGmk(XmlNode anode)
        {
            MacGmk o = new MacGmk();
            XmlNode child = anode.FirstChild;
            o.KeyId = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            o.Key = child.Attributes["Value"].Value;
            return o;
        }

        private static object XmlToNeighborDisconverySetup(XmlNode child)
        {
            // Builds one NeighborDiscoverySetupItem per child node.
            List<NeighborDiscoverySetupItem> items = new List<NeighborDiscoverySetupItem>();
            foreach (XmlNode c in child.ChildNodes)
            {
                items.Add(XmlToNeighborDiscoverySetupItem(c));
            }
            return items;
        }

        /// <summary>
        /// Reads three fields with widening types: the retry count is a byte, the retry wait time
        /// is UInt16 and the send period is UInt32.
        /// </summary>
        private static NeighborDiscoverySetupItem XmlToNeighborDiscoverySetupItem(XmlNode anode)
        {
            NeighborDiscoverySetupItem o = new NeighborDiscoverySetupItem();
            XmlNode child = anode.FirstChild;

            o.RsMaxRetry = Convert.ToByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            o.RsRetryWaitTime = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            o.RaSendPeriod = Convert.ToUInt32(child.Attributes["Value"].Value, 16);

            return o;
        }

        /// <summary>
        /// Accepts two layouts. If there are exactly seven children, the first one is a hex Type
        /// and the second is the server address. With any other count, Type is set to 0 and the
        /// first child is taken as the server address. Port, directory, user name, password and the
        /// SpontTime list then follow in both layouts.
        /// </summary>
        private static object XmlToDcuUploadParams(XmlNode child)
        {
            DcuUploadParams o = new DcuUploadParams();
            XmlNode anode = child.FirstChild;
            // The choice depends only on the child count. For example, 7 children means Type,
            // ServerAddress, ServerPort, ServerDir, UserName, Password, SpontTime, and 6 children
            // means the same list without Type.
            if (child.ChildNodes.Count == 7)
            {
                o.Type = Convert.ToUInt16(anode.Attributes["Value"].Value, 16);
                anode = anode.NextSibling;
                o.ServerAddress = anode.Attributes["Value"].Value;
            }
            else
            {
                o.Type = 0;
                o.ServerAddress = anode.Attributes["Value"].Value;
            }


            // After either branch, anode points at the server address node, so the shared steps
            // from here on read the same sequence in both layouts.
            anode = anode.NextSibling;
            o.ServerPort = Convert.ToUInt16(anode.Attributes["Value"].Value, 16);
            anode = anode.NextSibling;
            o.ServerDir = anode.Attributes["Value"].Value;
            anode = anode.NextSibling;
            o.UserName = anode.Attributes["Value"].Value;
            anode = anode.NextSibling;
            o.Password = anode.Attributes["Value"].Value;
            anode = anode.NextSibling;
            // A new list is created each time, so a SpontTime node with no children leaves an
            // empty list rather than null. Each child is converted by XmlToCustomTime.
            o.SpontTime = new List<CustomTime>();
            foreach (XmlNode i in anode.ChildNodes)
            {
                o.SpontTime.Add(XmlToCustomTime(i));
            }
            return o;
        }

        /// <summary>
        /// Reads adjust_min and then adjust_max, both as UInt32 hex. The values are stored as
        /// given, and this method does not compare one with the other.
        /// </summary>
        private static object XmlToclock_adjust_parameter(XmlNode child)
        {
            clock_adjust_parameter o = new clock_adjust_parameter();
            XmlNode anode = child.FirstChild;
            o.adjust_min = Convert.ToUInt32(anode.Attributes["Value"].Value, 16);
            anode = anode.NextSibling;
            o.adjust_max = Convert.ToUInt32(anode.Attributes["Value"].Value, 16);
            return o;
        }

        #endregion

        #region MARS attributes

        /// <summary>
        /// parse the xml to marse config table
        /// </summary>
        /// <param name="Child">table node</param>
        /// <returns>mars config table instance</returns>
        private static object XmlToMarsConfigTable(XmlNode Child)
        {
            // A single cursor moves forward one sibling after each field, so one missing or extra
            // child shifts every later field. A missing child near the end throws, and the partly
            // filled table is discarded.
            MarsConfigTable _configTable = new MarsConfigTable();
            XmlNode node = Child.FirstChild;

            // the order is same as Mars technical manual
            _configTable.DateTime = CustomDateTime.Parse(node.Attributes["Value"].Value);
            node = node.NextSibling;

            // The flag is true only when the text is exactly "01". Text such as "1", "00" or "FF"
            // all give false.
            _configTable.DaylightSaving = node.Attributes["Value"].Value == "01";
            node = node.NextSibling;

            _configTable.DaylightStart = CustomDateTime.Parse(node.Attributes["Value"].Value);
            node = node.NextSibling;

            _configTable.DaylightFinish = CustomDateTime.Parse(node.Attributes["Value"].Value);
            node = node.NextSibling;

            // TimeZone is read as a signed 16-bit value, so "003C" gives 60 and "FF88" gives -120.
            _configTable.TimeZone = Convert.ToInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            // The tariff is stored as the raw attribute text.
            _configTable.Tariff = node.Attributes["Value"].Value;
            node = node.NextSibling;

            // The cast needs XmlToExecuteDateTimes to return a List<ExecutionDateTime>; any other
            // runtime type throws InvalidCastException at this line.
            _configTable.AutomaticEndOfBP = (List<ExecutionDateTime>)XmlToExecuteDateTimes(node);
            node = node.NextSibling;

            _configTable.IntegrationInterval4LoadProfile = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.TimeThreshold4LongPowerFailure = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            // From here on, each threshold value is followed by a ScalerUnit node, and each time
            // threshold is followed by its own ScalerUnit node. So most conditions take four
            // consecutive children.
            _configTable.SUTimeThreshold4LongPowerFailure = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4VoltageReduction = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4VoltageReduction = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4VoltageReduction = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4VoltageReduction = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4VoltageIncrease = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4VoltageIncrease = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4VoltageIncrease = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4VoltageIncrease = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4VoltageUnbalance = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4VoltageUnbalance = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4VoltageUnbalance = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4VoltageUnbalance = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4CurrentUnbalance = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4CurrentUnbalance = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4CurrentUnbalance = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4CurrentUnbalance = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            // Current inversion has no level threshold: after the current-unbalance scaler, the
            // next child is already the inversion time threshold. The four-child pattern is
            // shorter here by two.
            _configTable.TimeThreshold4CurrentInversion = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4CurrentInversion = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4CurrentLost = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4CurrentLost = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4CurrentLost = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4CurrentLost = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4InstantaneousPowerLower = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4InstantaneousPowerLower = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4InstantaneousPowerLower = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4InstantaneousPowerLower = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4VoltageTHDUpper = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4VoltageTHDUpper = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4VoltageTHDUpper = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4VoltageTHDUpper = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.Threshold4CurrentTHDUpper = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUThreshold4CurrentTHDUpper = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            _configTable.TimeThreshold4CurrentTHDUpper = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;

            _configTable.SUTimeThreshold4CurrentTHDUpper = (ScalerUnit)XmlToScalerUnit(node);
            node = node.NextSibling;

            // The last two children are capture-object lists. After the final one the cursor is
            // not moved, so any children after it are ignored.
            _configTable.AutoScrollDisplayMode = (List<CaptureObject>)XmlToCaptureObjects(node);
            node = node.NextSibling;

            _configTable.ButtonAlternateDisplayMode = (List<CaptureObject>)XmlToCaptureObjects(node);

            return _configTable;
        }


        /// <summary>
        /// parse xml to MARS not serious alarms
        /// </summary>
        /// <param name="Child">alarms node</param>
        /// <returns>mars not serious alarms events</returns>
        private static object XmlToMarsNotSeriousAlarms(XmlNode Child)
        {
            // Reads twenty-six event-log lists in fixed order, one list per child node. Each list
            // is converted by XmlToEventLogs.
            MarsNotSeriousAlarmsEvents events = new MarsNotSeriousAlarmsEvents();
            XmlNode node = Child.FirstChild;

            // the order is same as MARS technical manual
            events.VoltageReductionL1 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageReductionL2 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageReductionL3 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageIncreaseL1 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageIncreaseL2 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageIncreaseL3 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageUnbalance = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentAbsenceLostL1 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentAbsenceLostL2 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentAbsenceLostL3 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentUnbalance = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentInversionL1 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentInversionL2 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentInversionL3 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.PowerLower = XmlToEventLogs(node);
            node = node.NextSibling;

            events.IncorrectCyclicDirection = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageTHDUpperL1 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageTHDUpperL2 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.VoltageTHDUpperL3 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentTHDUpperL1 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentTHDUpperL2 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CurrentTHDUpperL3 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CommunicateError = XmlToEventLogs(node);
            node = node.NextSibling;

            events.PowerOffL1 = XmlToEventLogs(node);
            node = node.NextSibling;

            events.PowerOffL2 = XmlToEventLogs(node);
            node = node.NextSibling;

            // This is the last list; it is not followed by a NextSibling step, so extra trailing
            // children are not read.
            events.PowerOffL3 = XmlToEventLogs(node);

            return events;
        }

        /// <summary>
        /// parse xml to MARS  serious alarms
        /// </summary>
        /// <param name="Child">alarms node</param>
        /// <returns>mars serious alarms events</returns>
        private static object XmlToMarsSeriousAlarms(XmlNode Child)
        {
            // Reads eleven event-log lists in fixed order, from RamError through BufferFull. Each
            // list is converted by XmlToEventLogs.
            MarsSeriousAlarmsEvents events = new MarsSeriousAlarmsEvents();
            XmlNode node = Child.FirstChild;

            events.RamError = XmlToEventLogs(node);
            node = node.NextSibling;

            events.EepromError = XmlToEventLogs(node);
            node = node.NextSibling;

            events.CrcError = XmlToEventLogs(node);
            node = node.NextSibling;

            events.TimeLoseRef = XmlToEventLogs(node);
            node = node.NextSibling;

            events.FaceCoverOpen = XmlToEventLogs(node);
            node = node.NextSibling;

            events.MagneticField = XmlToEventLogs(node);
            node = node.NextSibling;

            events.MeasureError = XmlToEventLogs(node);
            node = node.NextSibling;

            events.DisplayError = XmlToEventLogs(node);
            node = node.NextSibling;

            events.LowBattery = XmlToEventLogs(node);
            node = node.NextSibling;

            events.WatchdogError = XmlToEventLogs(node);
            node = node.NextSibling;

            events.BufferFull = XmlToEventLogs(node);

            return events;
        }

        /// <summary>
        /// parse MARS events
        /// </summary>
        /// <param name="Child">events(list) node</param>
        /// <returns></returns>
        private static List<MarsEventLog> XmlToEventLogs(XmlNode Child)
        {
            // Returns List<MarsEventLog> directly, not as object, so the alarm parsers can assign
            // the result without a cast. A list node with no children gives an empty list.
            List<MarsEventLog> logs = new List<MarsEventLog>();

            foreach (XmlNode log in Child.ChildNodes)
            {
                logs.Add(XmlToMarsEventLog(log));
            }

            return logs;
        }
        /// <summary>
        /// parse the event item
        /// </summary>
        /// <param name="Child">event node</param>
        /// <returns>mars event item instance</returns>
        private static MarsEventLog XmlToMarsEventLog(XmlNode Child)
        {
            // Each event node holds two children: the occurrence time, parsed by
            // CustomDateTime.Parse, and then the duration.
            MarsEventLog log = new MarsEventLog();
            XmlNode node = Child.FirstChild;

            log.OccurTime = CustomDateTime.Parse(node.Attributes["Value"].Value);
            node = node.NextSibling;
            // The duration is UInt32 hex, so "00000E10" gives 3600.
            log.Duration = Convert.ToUInt32(node.Attributes["Value"].Value, 16);

            return log;
        }
        #endregion

        #region prepayemnt attributes

        private static object XmlToTokenStatus(XmlNode Child)
        {
            // StatusCode is parsed from hex as a byte. DataValue keeps the second child's raw
            // text.
            TokenStatus Status = new TokenStatus();
            XmlNode node = Child.FirstChild;

            Status.StatusCode = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            Status.DataValue = node.Attributes["Value"].Value;

            return Status;
        }

        private static object XmlToEnergyRegisterCollection(XmlNode Child)
        {
            // Uses a separate variable for each step. The first four children are required, in
            // this order: value, scaler, value, scaler. A fifth child is optional.
            EnergyRegisterCollection Collection = new EnergyRegisterCollection();
            XmlNode node = Child.FirstChild;

            Collection.Register1Value = Convert.ToUInt32(node.Attributes["Value"].Value, 16);

            XmlNode node1 = node.NextSibling;
            Collection.Register1SU = (ScalerUnit)XmlToScalerUnit(node1);

            XmlNode node2 = node1.NextSibling;
            Collection.Register2Value = Convert.ToUInt32(node2.Attributes["Value"].Value, 16);

            XmlNode node3 = node2.NextSibling;
            Collection.Register2SU = (ScalerUnit)XmlToScalerUnit(node3);

            XmlNode node4 = node3.NextSibling;
            // If there is no fifth child, Register3Value keeps the default it had when the
            // collection was created. Register 3 has no scaler node in any layout.
            if (node4 != null)
            {
                Collection.Register3Value = Convert.ToUInt32(node4.Attributes["Value"].Value, 16);
            }

            return Collection;
        }

        /// <summary>
        /// Both children are converted by XmlToUInt32Array and cast to List&lt;UInt32&gt;, the
        /// first into Register1 and the second into Register2.
        /// </summary>
        private static object XmlToTouRegister(XmlNode Child)
        {
            TouRegister Register = new TouRegister();
            XmlNode node = Child.FirstChild;

            Register.Register1 = (List<UInt32>)XmlToUInt32Array(node);

            XmlNode node1 = node.NextSibling;
            Register.Register2 = (List<UInt32>)XmlToUInt32Array(node1);

            return Register;
        }

        /// <summary>
        /// Needs three children in this order: the scaling pair, a value object and then the charge
        /// table.
        /// </summary>
        private static object XmlToUnitCharge(XmlNode Child)
        {
            UnitCharge Charge = new UnitCharge();
            XmlNode node = Child.FirstChild;

            // XmlToChargePerUnitScaling returns its type directly, so no cast is needed here,
            // unlike the value object on the next step.
            Charge.cpus = XmlToChargePerUnitScaling(node);
            node = node.NextSibling;

            Charge.dlmsObject = (ValueObject)XmlToValueObject(node);
            node = node.NextSibling;

            Charge.chargeTable = XmlToChargeTable(node);

            return Charge;
        }

        /// <summary>
        /// Builds one ChargeTableRow per child node. An empty table node gives an empty list.
        /// </summary>
        private static List<ChargeTableRow> XmlToChargeTable(XmlNode Child)
        {
            List<ChargeTableRow> Rows = new List<ChargeTableRow>();

            foreach (XmlNode Row in Child.ChildNodes)
            {
                Rows.Add(XmlToChargeTableRow(Row));
            }

            return Rows;
        }

        /// <summary>
        /// Index is kept as raw text. ChargePerUnit is a signed Int32 read from hex, so "FFFFFF9C"
        /// gives -100.
        /// </summary>
        private static ChargeTableRow XmlToChargeTableRow(XmlNode Child)
        {
            ChargeTableRow Row = new ChargeTableRow();
            XmlNode node = Child.FirstChild;

            Row.Index = node.Attributes["Value"].Value;
            node = node.NextSibling;
            Row.ChargePerUnit = Convert.ToInt32(node.Attributes["Value"].Value, 16);

            return Row;
        }
        /// <summary>
        /// Both scales are signed bytes in two's complement, so "FD" gives -3 and "02" gives 2.
        /// </summary>
        private static ChargePerUnitScaling XmlToChargePerUnitScaling(XmlNode Child)
        {
            ChargePerUnitScaling cpus = new ChargePerUnitScaling();
            XmlNode node = Child.FirstChild;

            cpus.CommodityScale = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            cpus.PriceScale = Convert.ToSByte(node.Attributes["Value"].Value, 16);

            return cpus;
        }

        /// <summary>
        /// Both limits are signed Int32, so a value with the top bit set, such as "FFFFFFFF", is
        /// read as -1 and not as a large positive number.
        /// </summary>
        private static object XmlToCreditVendLimit(XmlNode Child)
        {
            CreditVendLimit Credit = new CreditVendLimit();
            XmlNode node = Child.FirstChild;

            Credit.MaxVendLimit = Convert.ToInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            Credit.MaxCreditLimit = Convert.ToInt32(node.Attributes["Value"].Value, 16);

            return Credit;
        }

        /// <summary>
        /// Reads three fields in order: the name, the scale and the unit.
        /// </summary>
        private static object XmlToAccountCurrency(XmlNode Child)
        {
            AccountCurrency Currency = new AccountCurrency();
            XmlNode node = Child.FirstChild;

            // The name's octet-string text is converted to bytes by
            // UsefulFunction.OctetStringToByteArray, and those bytes are decoded as UTF-8.
            byte[] bNodeValue = UsefulFunction.OctetStringToByteArray(node.Attributes["Value"].Value);
            Currency.CurrencyName = Encoding.UTF8.GetString(bNodeValue);

            node = node.NextSibling;
            // The scale is a signed byte, while the unit on the next step is unsigned.
            Currency.CurrencyScale = Convert.ToSByte(node.Attributes["Value"].Value, 16);

            node = node.NextSibling;
            Currency.CurrencyUnit = Convert.ToByte(node.Attributes["Value"].Value, 16);

            return Currency;
        }

        /// <summary>
        /// Builds one TokenGatewayConfigurationItem per child node.
        /// </summary>
        private static object XmlToTokenGatewayConfigurationItems(XmlNode Child)
        {
            List<TokenGatewayConfigurationItem> items = new List<TokenGatewayConfigurationItem>();

            foreach (XmlNode node in Child.ChildNodes)
            {
                items.Add(XmlToTokenGatewayConfigurationItem(node));
            }

            return items;
        }

        /// <summary>
        /// CreditReference stays as raw text. TokenProportion is a byte read from hex, so "64"
        /// gives 100.
        /// </summary>
        private static TokenGatewayConfigurationItem XmlToTokenGatewayConfigurationItem(XmlNode Child)
        {
            TokenGatewayConfigurationItem item = new TokenGatewayConfigurationItem();
            XmlNode node = Child.FirstChild;

            item.CreditReference = node.Attributes["Value"].Value;
            node = node.NextSibling;
            item.TokenProportion = Convert.ToByte(node.Attributes["Value"].Value, 16);

            return item;
        }

        /// <summary>
        /// Builds one CreditChargeConfigurationItem per child node.
        /// </summary>
        private static object XmlToCreditChargeConfigurationItems(XmlNode Child)
        {
            List<CreditChargeConfigurationItem> items = new List<CreditChargeConfigurationItem>();

            foreach (XmlNode node in Child.ChildNodes)
            {
                items.Add(XmlToCreditChargeConfigurationItem(node));
            }

            return items;
        }

        /// <summary>
        /// All three fields are copied as raw attribute text, and no number is parsed here.
        /// </summary>
        private static CreditChargeConfigurationItem XmlToCreditChargeConfigurationItem(XmlNode Child)
        {
            CreditChargeConfigurationItem item = new CreditChargeConfigurationItem();
            XmlNode node = Child.FirstChild;

            item.CreditReference = node.Attributes["Value"].Value;
            node = node.NextSibling;
            item.ChargeReference = node.Attributes["Value"].Value;
            node = node.NextSibling;
            item.CollectionConfiguration = node.Attributes["Value"].Value;

            return item;
        }

        #endregion

        #endregion
    }
}
