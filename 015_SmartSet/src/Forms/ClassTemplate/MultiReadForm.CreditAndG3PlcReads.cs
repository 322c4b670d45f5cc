/*
 * Reads single attributes of credit, status word, G3-PLC 6LoWPAN adaptation layer and G3-PLC MAC
 * setup objects from a meter, and shows the results in the lvReadMeter list view. Each method
 * takes an object that already exists and asks it to read one attribute through the form's shared
 * dlmsOper connection. On success it formats the property that the read has just filled in, and
 * appends one or more rows with ListViewAddDetail or ListViewAddTitle. The connection must
 * therefore be open before any of these methods run, and rows appear in the order the calls are
 * made. Each method returns true only when the object's own read reports success; a null argument
 * and a failed read both return false and add no rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class MultiReadForm : BasicForm
    {
        #region// Credit  Class
        /// <summary>
        /// Credit readers check both the object and dlmsOper for null before reading. The status
        /// word and G3 readers below check only the object. On success the Limit property is shown
        /// with its default ToString text.
        /// </summary>
        private bool ReadLimit(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                // The read call contacts the meter and also stores the result on creditClass, so
                // the Limit property is read back only after the call returns true.
                if (creditClass.ReadLimit(dlmsOper))
                {
                    ListViewAddDetail("Limit", creditClass.Limit.ToString(), lvReadMeter);
                    return true;
                }
                // A failed read adds no row, and the caller sees only false.
                return false;
            }
            // A null object or a null dlmsOper also gives false, so the caller cannot tell this
            // case apart from a failed read.
            return false;
        }
        /// <summary>
        /// Reads the credit status and replaces the raw number with a descriptive sentence before
        /// it is shown.
        /// </summary>
        private bool ReadCreditStatus(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCreditStatus(dlmsOper))
                {
                    // The numeric text is kept as the fallback, so a status outside 0 to 4, for
                    // example 7, is shown simply as "7".
                    string status = creditClass.CreditStatus.ToString();
                    // Codes 0 to 4 map to Enabled, Selectable, Selected/Invoked, In use and
                    // Exhausted. Each sentence keeps the code in parentheses, so the raw value
                    // stays visible, for example "(3) ...In use state...".
                    switch (creditClass.CreditStatus)
                    {
                        case 0: status = "(0) The instance of the credit class is in the state of Enabled";
                            break;
                        case 1: status = "(1) The instance of the credit class is in the Selectable state";
                            break;
                        case 2: status = "(2) The instance of the credit class is in the Selected/Invoked state";
                            break;
                        case 3: status = "(3) The instance of the credit class is in the In use state and may be consumed by charges";
                            break;
                        case 4: status = "(4) The current_credit_amount has been entirely consumed and the credit is considered Exhausted";
                            break;
                    }
                    ListViewAddDetail("Credit Status", status, lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Shows the preset credit amount with its default numeric formatting. No scaling or unit
        /// is applied here.
        /// </summary>
        private bool ReadPresetCreditAmount(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadPresetCreditAmount(dlmsOper))
                {
                    ListViewAddDetail("Preset Credit Amount", creditClass.PresetCreditAmount.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Follows the same pattern for the credit available threshold. The method name keeps its
        /// own spelling, while the label shown to the user reads "Credit Available Threshold".
        /// </summary>
        private bool ReadCreditAvaliableThreshold(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCreditAvaliableThreshold(dlmsOper))
                {
                    ListViewAddDetail("Credit Available Threshold", creditClass.CreditAvailableThreshold.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Period is formatted through Global.CustomDateTimeToDateTimeFormatString rather than
        /// ToString, so that helper decides how the date and time look in the list.
        /// </summary>
        private bool ReadPeriod(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadPeriod(dlmsOper))
                {
                    ListViewAddDetail("Period", Global.CustomDateTimeToDateTimeFormatString(creditClass.Period), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Shows the credit configuration as a header row followed by five flag rows. The flags
        /// come from the individual characters of the CreditConfiguration string.
        /// </summary>
        private bool ReadCreditConfiguration(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCreditConfiguration(dlmsOper))
                {
                    // The header row gets blank value text and is added before the string is
                    // indexed. It therefore appears even if indexing throws later.
                    ListViewAddDetail("Credit Configuration", "  ", lvReadMeter);

                    // The string is treated as a bit string: character 0 is the first flag and
                    // character 4 is the fifth. It must hold at least five characters, or the
                    // string indexer throws IndexOutOfRangeException. Characters after index 4 are
                    // ignored.
                    string creditConfiguration = creditClass.CreditConfiguration;
                    int i = 0;
                    char val = creditConfiguration[i];
                    // Only the character '1' counts as true; '0' or any other character shows
                    // false. In these rows the first column holds the index and state, for example
                    // "0:  true", and the second holds the flag's meaning. That is the reverse of
                    // the label/value order used in the other rows.
                    ListViewAddDetail(i + ":  " + (val == '1' ? "true" : "false"), "Requires visual indication", lvReadMeter);
                    i = 1;
                    val = creditConfiguration[i];
                    ListViewAddDetail(i + ":  " + (val == '1' ? "true" : "false"), "Requires confirmation before it can be selected/invoked, or", lvReadMeter);
                    i = 2;
                    val = creditConfiguration[i];
                    ListViewAddDetail(i + ":  " + (val == '1' ? "true" : "false"), "Requires the credit amount to be paid back", lvReadMeter);
                    i = 3;
                    val = creditConfiguration[i];
                    ListViewAddDetail(i + ":  " + (val == '1' ? "true" : "false"), "Resettable", lvReadMeter);
                    i = 4;
                    val = creditConfiguration[i];
                    ListViewAddDetail(i + ":  " + (val == '1' ? "true" : "false"), "Able to receive credit amounts from tokens", lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion

        #region//  Now all status word class

        /// <summary>
        /// Reads all status words in one request and lists them grouped: one heading row per word,
        /// then one row per bit. dlmsOper is passed without a null check, so ReadStatusWord decides
        /// what happens with a null connection.
        /// </summary>
        private bool ReadStatusWord(NormaStatusWordClass normaStatusWordClass)
        {
            if (normaStatusWordClass != null)
            {
                if (normaStatusWordClass.ReadStatusWord(dlmsOper))
                {
                    // Words are listed in the order lstStatusWordsList holds them. An empty list
                    // still returns true but adds no rows.
                    for (int i = 0; i < normaStatusWordClass.lstStatusWordsList.Count; i++)
                    {
                        // The heading row puts the word name, prefixed by " --", in the first
                        // column and the fixed text "Description" in the second. That text labels
                        // the column of bit names that follows.
                        ListViewAddDetail(" --" + normaStatusWordClass.lstStatusWordsList[i].Name, "Description", lvReadMeter);
                        // Bits appear in the order listStateWordRec holds them. Each Value is
                        // compared with the character '1', so if bit 3 is set its row reads "bit3:
                        // True" next to the bit's name.
                        foreach (var item in normaStatusWordClass.lstStatusWordsList[i].listStateWordRec)
                        {
                            ListViewAddDetail("bit" + item.Bit + ": " + (item.Value == '1' ? "True" : "False"), item.Name, lvReadMeter);
                        }
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
        #region// 6LoWPANAdaptationLayerSetup Class

        /// <summary>
        /// Adaptation layer readers each call one read on the setup object and then show the
        /// matching property with ToString. Only the object is null-checked; dlmsOper is passed on
        /// as it is.
        /// </summary>
        private bool ReadAdpMaxHops(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpMaxHops(dlmsOper))
                {
                    ListViewAddDetail("AdpMaxHops", g3Plc6LoWPANAdaptationLayerSetupClass.AdpMaxHops.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The weak LQI value is shown as a plain number; it is not interpreted or ranked here.
        /// </summary>
        private bool ReadAdpWeakLQIValue(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpWeakLQIValue(dlmsOper))
                {
                    ListViewAddDetail("AdpWeakLqiValue", g3Plc6LoWPANAdaptationLayerSetupClass.AdpWeakLqiValue.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The security level is shown as its raw value and is not mapped to a named level.
        /// </summary>
        private bool ReadAdpSecurityLevel(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpSecurityLevel(dlmsOper))
                {
                    ListViewAddDetail("AdpSecurityLevel", g3Plc6LoWPANAdaptationLayerSetupClass.AdpSecurityLevel.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The broadcast log entry time-to-live is shown as the raw value from the meter, with no
        /// unit conversion.
        /// </summary>
        private bool ReadAdpBroadcastLogTableEntryTTL(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpBroadcastLogTableEntryTTL(dlmsOper))
                {
                    ListViewAddDetail("AdpBroadcastLogTableEntryTtl", g3Plc6LoWPANAdaptationLayerSetupClass.AdpBroadcastLogTableEntryTtl.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The maximum join wait time is shown unconverted; any unit comes from the meter object's
        /// property.
        /// </summary>
        private bool ReadAdpMaxJoinWaitTime(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpMaxJoinWaitTime(dlmsOper))
                {
                    ListViewAddDetail("AdpMaxJoinWaitTime", g3Plc6LoWPANAdaptationLayerSetupClass.AdpMaxJoinWaitTime.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The path discovery time is shown unconverted, in the same way as the join wait time
        /// above.
        /// </summary>
        private bool ReadAdpPathDiscoveryTime(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpPathDiscoveryTime(dlmsOper))
                {
                    ListViewAddDetail("AdpPathDiscoveryTime", g3Plc6LoWPANAdaptationLayerSetupClass.AdpPathDiscoveryTime.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Shows only the number of the active key index. This method reads and displays no key
        /// material.
        /// </summary>
        private bool ReadAdpActiveKeyIndex(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpActiveKeyIndex(dlmsOper))
                {
                    ListViewAddDetail("AdpActiveKeyIndex", g3Plc6LoWPANAdaptationLayerSetupClass.AdpActiveKeyIndex.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The metric type is shown as its number and is not translated into a metric name, unlike
        /// the device type below.
        /// </summary>
        private bool ReadAdpMetricType(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpMetricType(dlmsOper))
                {
                    ListViewAddDetail("AdpMetricType", g3Plc6LoWPANAdaptationLayerSetupClass.AdpMetricType.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The coordinator short address is formatted by the property's own ToString. No
        /// hexadecimal conversion is applied here.
        /// </summary>
        private bool ReadAdpCoordShortAddress(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpCoordShortAddress(dlmsOper))
                {
                    ListViewAddDetail("AdpCoordShortAddress", g3Plc6LoWPANAdaptationLayerSetupClass.AdpCoordShortAddress.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The disable-default-routing value is shown exactly as the property's ToString renders
        /// it.
        /// </summary>
        private bool ReadAdpDisableDefaultRouting(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpDisableDefaultRouting(dlmsOper))
                {
                    ListViewAddDetail("AdpDisableDefaultRouting", g3Plc6LoWPANAdaptationLayerSetupClass.AdpDisableDefaultRouting.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Translates the device type code into a name: 0 becomes "PAN Device", 1 becomes "PAN
        /// Coordinator", and any other value, for example 2, becomes "Not defined".
        /// </summary>
        private bool ReadAdpDeviceType(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpDeviceType(dlmsOper))
                {
                    string AdpDeviceType = g3Plc6LoWPANAdaptationLayerSetupClass.AdpDeviceType.ToString();
                    switch (g3Plc6LoWPANAdaptationLayerSetupClass.AdpDeviceType)
                    {
                        case 0:AdpDeviceType = "PAN Device";
                            break;
                        case 1:AdpDeviceType = "PAN Coordinator";
                            break;
                        default:
                            AdpDeviceType = "Not defined";
                            break;
                    }
                    ListViewAddDetail("AdpDeviceType", AdpDeviceType, lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The table readers share one layout: an indented title row, then one row per entry
        /// numbered from 1, with all fields joined into a single "Name:value; " string. An empty
        /// table still returns true and shows only the title.
        /// </summary>
        private bool ReadAdpPrefixTable(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpPrefixTable(dlmsOper))
                {
                    ListViewAddTitle("    AdpPrefixTable", lvReadMeter);
                    int i = 1;
                    // Entries are shown in the order the collection enumerates them. The counter i
                    // is only a display number and is not sent to the meter.
                    foreach (PrefixTableEntry item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpPrefixTable)
                    {
                        // Prefix is passed without ToString, so string.Format renders it with its
                        // own formatting, and a null prefix prints as empty text.
                        string strInfo = string.Format("Prefix:{0}; AutoAddrCfg:{1}; PrefixLength:{2}; PreferredLifetime:{3}; ValidLifetime:{4}; Link:{5} ",
                        item.Prefix, 
                        item.AutoAddrCfg.ToString(),
                        item.PrefixLength.ToString(),
                        item.PreferredLifetime.ToString(),
                        item.ValidLifetime.ToString(),
                        item.Link.ToString()
                        );

                        ListViewAddDetail(i.ToString(), strInfo, lvReadMeter);
                        i++;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Each routing configuration entry is flattened into one row of fourteen fields, so the
        /// rows are long in the list view.
        /// </summary>
        private bool ReadAdpRoutingConfiguration(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpRoutingConfiguration(dlmsOper))
                {
                    ListViewAddTitle("    AdpRoutingConfiguration", lvReadMeter);
                    int i = 1;
                    foreach (RoutingConfiguration item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingConfiguration)
                    {
                        // Placeholders 0 to 13 match the fourteen arguments below one for one.
                        // Adding or removing a field means changing both the format string and the
                        // argument list, or string.Format throws or mislabels values.
                        string strInfo = string.Format("AdpNetTraversalTime:{0}; AdpRoutingTableEntryTtl:{1}; AdpKr:{2}; AdpKm:{3}; AdpKc:{4}; AdpKq:{5}; AdpKh:{6}; AdpKrt:{7}; AdpRreqRetries:{8}; AdpRreqRerrWait:{9}; AdpBlackListTableEntryTtl:{10}; AdpUnicastRreqGenEnable:{11}; AdpRlcEnabled:{12}; AdpAddRevLinkCost:{13}; ",
                        item.AdpNetTraversalTime.ToString(),
                        item.AdpRoutingTableEntryTtl.ToString(),
                        item.AdpKr.ToString(),
                        item.AdpKm.ToString(),
                        item.AdpKc.ToString(),
                        item.AdpKq.ToString(),
                        item.AdpKh.ToString(),
                        item.AdpKrt.ToString(),
                        item.AdpRreqRetries.ToString(),
                        item.AdpRreqRerrWait.ToString(),
                        item.AdpBlackListTableEntryTtl.ToString(),
                        item.AdpUnicastRreqGenEnable.ToString(),
                        item.AdpRlcEnabled.ToString(),
                        item.AdpAddRevLinkCost.ToString()
                        );

                        ListViewAddDetail(i.ToString(), strInfo, lvReadMeter);
                        i++;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Lists routing table entries, one row per route, showing destination, next hop, cost, hop
        /// count, weak link count and valid time.
        /// </summary>
        private bool ReadAdpRoutingTable(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpRoutingTable(dlmsOper))
                {
                    ListViewAddTitle("    AdpRoutingTable", lvReadMeter);
                    int i = 1;
                    foreach (RoutingTableItem item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingTable)
                    {
                        // The six placeholders match the six arguments in order. ValidTime is
                        // printed raw, without conversion to a duration.
                        string strInfo = string.Format("DestinationAddress:{0}; NextHopAddress:{1}; RouteCost:{2}; HopCount:{3}; WeakLinkCount:{4}; ValidTime:{5} ",
                        item.DestinationAddress.ToString(),
                        item.NextHopAddress.ToString(),
                        item.RouteCost.ToString(),
                        item.HopCount.ToString(),
                        item.WeakLinkCount.ToString(),
                        item.ValidTime.ToString()
                        );

                        ListViewAddDetail(i.ToString(), strInfo, lvReadMeter);
                        i++;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Lists the context information table, one row per context, with its identifier, length,
        /// validity lifetime and the field named C, all in ToString form.
        /// </summary>
        private bool ReadAdpContextInformationTable(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpContextInformationTable(dlmsOper))
                {
                    ListViewAddTitle("    AdpContextInformationTable", lvReadMeter);
                    int i = 1;
                    foreach (ContextInformationTableItem item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpContextInformationTable)
                    {
                        // Context is rendered through its own ToString. If that is a byte
                        // collection, the row shows whatever that method produces, not the
                        // individual bytes.
                        string strInfo = string.Format("Context:{0}; Cid:{1}; ContextLength:{2}; C:{3}; ValidLifeTime:{4} ",
                        item.Context.ToString(),
                        item.Cid.ToString(),
                        item.ContextLength.ToString(),
                        item.C.ToString(),
                        item.ValidLifeTime.ToString()
                        );
                        ListViewAddDetail(i.ToString(), strInfo, lvReadMeter);
                        i++;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Lists blacklisted neighbours, one row each, with the neighbour address and its remaining
        /// valid time.
        /// </summary>
        private bool ReadAdpBlackListTable(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpBlackListTable(dlmsOper))
                {
                    ListViewAddTitle("    AdpBlackListTable", lvReadMeter);
                    int i = 1;
                    foreach (BlackListedNeighbourSetItem item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpBlackListTable)
                    {
                        string strInfo = string.Format("BlackListedNeighbourAddress:{0}; ValidTime:{1} ",
                        item.BlackListedNeighbourAddress.ToString(),
                        item.ValidTime.ToString()
                        );

                        ListViewAddDetail(i.ToString(), strInfo, lvReadMeter);
                        i++;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Lists the broadcast log table, one row per logged entry, with source address, sequence
        /// number and valid time.
        /// </summary>
        private bool ReadAdpBroadcastLogTable(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpBroadcastLogTable(dlmsOper))
                {
                    ListViewAddTitle("    AdpBroadcastLogTable", lvReadMeter);
                    int i = 1;
                    foreach (BroadCastLogTableItem item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpBroadcastLogTable)
                    {
                        string strInfo = string.Format("SourceAddress:{0}; SequenceNumber:{1}; ValidTime:{2} ",
                        item.SourceAddress.ToString(),
                        item.SequenceNumber.ToString(),
                        item.ValidTime.ToString()
                        );

                        ListViewAddDetail(i.ToString(), strInfo, lvReadMeter);
                        i++;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Group table items are bare UInt16 values, so each row shows just the decimal group
        /// address, for example "GroupAddress:1 ".
        /// </summary>
        private bool ReadAdpGroupTable(G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass)
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpGroupTable(dlmsOper))
                {
                    ListViewAddTitle("    AdpGroupTable", lvReadMeter);
                    int i = 1;
                    // The loop variable is declared as UInt16, so every element of AdpGroupTable
                    // must convert to that type for the enumeration to succeed.
                    foreach (UInt16 item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpGroupTable)
                    {
                        string strInfo = string.Format("GroupAddress:{0} ",item.ToString()
                        );

                        ListViewAddDetail(i.ToString(), strInfo, lvReadMeter);
                        i++;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
        #region//G3 Plc MAC Set on
        /// <summary>
        /// MAC setup readers follow the adaptation layer pattern: they null-check the object only,
        /// call one read with dlmsOper, and show the property's ToString under a spaced label.
        /// </summary>
        private bool ReadMacShortAddress(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacShortAddress(dlmsOper))
                {
                    // The short address is shown in the property's default decimal form.
                    ListViewAddDetail("Mac Short Address", g3PlcMacSetupClass.MacShortAddress.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacRcCoord(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacRcCoord(dlmsOper))
                {
                    ListViewAddDetail("Mac Rc Coord", g3PlcMacSetupClass.MacRcCoord.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacPanId(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacPanId(dlmsOper))
                {
                    // The PAN identifier is shown as a plain number, so it can be compared
                    // directly with the value the adaptation layer reports.
                    ListViewAddDetail("Mac Pan Id", g3PlcMacSetupClass.MacPanId.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacFrameCounter(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacFrameCounter(dlmsOper))
                {
                    // The frame counter is read fresh on every call, so two reads in a row can
                    // show different values.
                    ListViewAddDetail("Mac Frame Counter", g3PlcMacSetupClass.MacFrameCounter.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacToneMask(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacToneMask(dlmsOper))
                {
                    // The tone mask is shown only as its ToString text. Unlike the credit
                    // configuration, it is not broken down into flag rows.
                    ListViewAddDetail("Mac Tone Mask", g3PlcMacSetupClass.MacToneMask.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacTmrTtl(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacTmrTtl(dlmsOper))
                {
                    // The label uses "TMR TTL" in capitals, while the property keeps its
                    // mixed-case name.
                    ListViewAddDetail("Mac TMR TTL", g3PlcMacSetupClass.MacTmrTtl.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacMaxFrameRetries(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacMaxFrameRetries(dlmsOper))
                {
                    ListViewAddDetail("Mac Max Frame Retries", g3PlcMacSetupClass.MacMaxFrameRetries.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacNeighbourTableEntryTtl(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacNeighbourTableEntryTtl(dlmsOper))
                {
                    // The neighbour table entry time-to-live is shown unconverted, like the other
                    // TTL values in this file.
                    ListViewAddDetail("Mac Neighbour Table Entry TTL", g3PlcMacSetupClass.MacNeighbourTableEntryTtl.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacHighPriorityWindowSize(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacHighPriorityWindowSize(dlmsOper))
                {
                    ListViewAddDetail("Mac High Priority Window Size", g3PlcMacSetupClass.MacHighPriorityWindowSize.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacCsmaFairnessLimit(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacCsmaFairnessLimit(dlmsOper))
                {
                    ListViewAddDetail("Mac CSMA Fairness Limit", g3PlcMacSetupClass.MacCsmaFairnessLimit.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacBeaconRandomizationWindowLength(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacBeaconRandomizationWindowLength(dlmsOper))
                {
                    // The window length is shown as the raw value, with no unit added.
                    ListViewAddDetail("Mac Beacon Randomization Window Length", g3PlcMacSetupClass.MacBeaconRandomizationWindowLength.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacA(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacA(dlmsOper))
                {
                    ListViewAddDetail("Mac A", g3PlcMacSetupClass.MacA.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacK(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacK(dlmsOper))
                {
                    ListViewAddDetail("Mac K", g3PlcMacSetupClass.MacK.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacMinCwAttempts(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacMinCwAttempts(dlmsOper))
                {
                    ListViewAddDetail("Mac Min Cw Attempts", g3PlcMacSetupClass.MacMinCwAttempts.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacCenelecLegacyMode(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacCenelecLegacyMode(dlmsOper))
                {
                    // Both legacy mode values, this one and the FCC one below, are shown exactly
                    // as their properties render them.
                    ListViewAddDetail("Mac Cenelec Legacy Mode", g3PlcMacSetupClass.MacCenelecLegacyMode.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacFccLegacyMode(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacFccLegacyMode(dlmsOper))
                {
                    ListViewAddDetail("Mac Fcc Legacy Mode", g3PlcMacSetupClass.MacFccLegacyMode.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool ReadMacMaxBe(G3PlcMacSetupClass g3PlcMacSetupClass)
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacMaxBe(dlmsOper))
                {
                    // The last MAC reader follows the same pattern: a null object or a failed read
                    // returns false and leaves the list unchanged.
                    ListViewAddDetail("Mac Max Be", g3PlcMacSetupClass.MacMaxBe.ToString(), lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion



    }
}
