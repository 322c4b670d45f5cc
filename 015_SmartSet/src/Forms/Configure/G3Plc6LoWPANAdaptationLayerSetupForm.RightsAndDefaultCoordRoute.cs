/*
 * Applies per-attribute access rights to the adaptation-layer setup screen, and handles reading
 * and setting AdpDefaultCoordRouteEnabled and reading AdpDestinationAddressSet. DoComponentRights
 * walks g3Plc6LoWPANAdaptationLayerSetupClass.lstRight and shows or hides each attribute's
 * controls. While doing so it gathers flags, which then decide the shared Read/Set buttons and
 * which tab pages stay in tabControl1 and tabControl_3. The read and set paths share the same
 * setup object as their store. A read pulls a value through dlmsOper into that object and then
 * copies it to the GUI. A set validates the GUI, copies the value into the object, and then sends
 * it. Each button handler is bracketed by Global.Start and Global.End, and any exception is turned
 * into error status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class G3Plc6LoWPANAdaptationLayerSetupForm : TabPageForm
    {
        #region IOperRight 成员

        /// <summary>
        /// Visibility is decided in two stages. First each attribute entry sets its own controls
        /// and raises flags. Then the flags drive the global buttons and tabs. Attributes with no
        /// entry in lstRight keep whatever visibility they already had. The flags can only go from
        /// false to true, so a flag ends true if any entry raised it. If two entries share an Id,
        /// the later one in the list decides that attribute's controls.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty rights list the method returns without touching anything,
            // including buttons and tab pages, so the designer layout stays as it is.
            if (g3Plc6LoWPANAdaptationLayerSetupClass.lstRight != null && g3Plc6LoWPANAdaptationLayerSetupClass.lstRight.Count > 0)
            {
                // These three flags end up controlling btn_read, btn_Set and whether tabPage1
                // stays in tabControl1.
                bool bRead = false;
                bool bWrite = false;
                bool bConfigure = false;

                // These three flags choose the sub-pages of tabControl_3, and together they decide
                // whether tabArray is present at all.
                bool bIsShowPrefixTable = false;
                bool bIsShowBroadcastLogTable = false;
                bool bIsShowGroup = false;

                foreach (RightInfo ri in g3Plc6LoWPANAdaptationLayerSetupClass.lstRight)
                {
                    // Only attribute entries are handled here; entries of any other en_AttrMethod
                    // type are skipped entirely.
                    if (ri.Type == en_AttrMethod.en_Attribute)
                    {
                        // Ids that have no case below, such as 1 or anything above 21, fall
                        // through without changing any control or flag.
                        switch (ri.Id)
                        {
                            // Scalar attributes use a four-control pattern: label, text box, read
                            // button and set button. ST_All shows everything and raises read,
                            // write and configure. ST_Read hides only the set button. ST_Set hides
                            // only the read button. ST_No hides all four and raises nothing. For
                            // example, if this entry is ST_Read and every other entry is ST_No,
                            // then bRead and bConfigure end true and bWrite ends false.
                            case 2://AdpMaxHops
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpMaxHops.Visible = true;
                                        tb_AdpMaxHops.Visible = true;
                                        btn_ReadAdpMaxHops.Visible = true;
                                        btn_SetAdpMaxHops.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpMaxHops.Visible = true;
                                        tb_AdpMaxHops.Visible = true;
                                        btn_ReadAdpMaxHops.Visible = true;
                                        // A read-only right keeps the value visible but removes
                                        // the set button. It still counts toward bConfigure, so
                                        // tabPage1 is kept.
                                        btn_SetAdpMaxHops.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpMaxHops.Visible = true;
                                        tb_AdpMaxHops.Visible = true;
                                        // A write-only right hides the read button, but the value
                                        // box stays so the user can type the value to send.
                                        btn_ReadAdpMaxHops.Visible = false;
                                        btn_SetAdpMaxHops.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    // ST_No raises no flag. If every scalar entry is ST_No,
                                    // bConfigure stays false and tabPage1 is removed further down.
                                    case EN_ShowType.ST_No:
                                        lb_AdpMaxHops.Visible = false;
                                        tb_AdpMaxHops.Visible = false;
                                        btn_ReadAdpMaxHops.Visible = false;
                                        btn_SetAdpMaxHops.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern as AdpMaxHops, applied to the weak LQI
                            // value controls.
                            case 3://AdpWeakLqiValue
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpWeakLqiValue.Visible = true;
                                        tb_AdpWeakLqiValue.Visible = true;
                                        btn_ReadAdpWeakLqiValue.Visible = true;
                                        btn_SetAdpWeakLqiValue.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpWeakLqiValue.Visible = true;
                                        tb_AdpWeakLqiValue.Visible = true;
                                        btn_ReadAdpWeakLqiValue.Visible = true;
                                        btn_SetAdpWeakLqiValue.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpWeakLqiValue.Visible = true;
                                        tb_AdpWeakLqiValue.Visible = true;
                                        btn_ReadAdpWeakLqiValue.Visible = false;
                                        btn_SetAdpWeakLqiValue.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpWeakLqiValue.Visible = false;
                                        tb_AdpWeakLqiValue.Visible = false;
                                        btn_ReadAdpWeakLqiValue.Visible = false;
                                        btn_SetAdpWeakLqiValue.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the security level controls.
                            case 4://AdpSecurityLevel
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpSecurityLevel.Visible = true;
                                        tb_AdpSecurityLevel.Visible = true;
                                        btn_ReadAdpSecurityLevel.Visible = true;
                                        btn_SetAdpSecurityLevel.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpSecurityLevel.Visible = true;
                                        tb_AdpSecurityLevel.Visible = true;
                                        btn_ReadAdpSecurityLevel.Visible = true;
                                        btn_SetAdpSecurityLevel.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpSecurityLevel.Visible = true;
                                        tb_AdpSecurityLevel.Visible = true;
                                        btn_ReadAdpSecurityLevel.Visible = false;
                                        btn_SetAdpSecurityLevel.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpSecurityLevel.Visible = false;
                                        tb_AdpSecurityLevel.Visible = false;
                                        btn_ReadAdpSecurityLevel.Visible = false;
                                        btn_SetAdpSecurityLevel.Visible = false;
                                        break;
                                }
                                break;
                            // Table entries have no ST_Set branch, so an ST_Set right leaves the
                            // group box as it is and raises no flag. ST_Read raises bWrite exactly
                            // as ST_All does, so the shared Set button follows from either right.
                            // This entry raises bIsShowPrefixTable, which keeps tabPage_PR in
                            // tabControl_3.
                            case 5://AdpPrefixTable
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_AdpPrefixTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowPrefixTable = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_AdpPrefixTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowPrefixTable = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_AdpPrefixTable.Visible = false;
                                        // Setting the parent container's height to 0 collapses the
                                        // space the hidden box occupied. This relies on Parent
                                        // being non-null.
                                        gb_AdpPrefixTable.Parent.Height = 0;
                                        break;
                                }
                                break;
                            // Routing configuration has its own read and set buttons and a detail
                            // panel. ST_Read hides the panel and ST_Set shows it, while ST_All
                            // leaves the panel as it was. Every visible right raises
                            // bIsShowPrefixTable rather than bConfigure, so this attribute keeps
                            // the prefix sub-page present.
                            case 6://AdpRoutingConfiguration
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_AdpRoutingConfiguration.Visible = true;
                                        btn_ReadAdpRoutingConfiguration.Visible = true;
                                        btn_SetAdpRoutingConfiguration.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bIsShowPrefixTable = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_AdpRoutingConfiguration.Visible = true;
                                        btn_ReadAdpRoutingConfiguration.Visible = true;
                                        btn_SetAdpRoutingConfiguration.Visible = false;
                                        // The detail panel is hidden for a read-only right.
                                        pnlAdpRoutingConfigurationDetail.Visible = false;
                                        bRead = true;
                                        bIsShowPrefixTable = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        gb_AdpRoutingConfiguration.Visible = true;
                                        btn_ReadAdpRoutingConfiguration.Visible = false;
                                        btn_SetAdpRoutingConfiguration.Visible = true;
                                        // The detail panel is shown for a write-only right.
                                        pnlAdpRoutingConfigurationDetail.Visible = true;
                                        bWrite = true;
                                        bIsShowPrefixTable = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        // Unlike the table entries, ST_No here hides the group box
                                        // without collapsing its parent's height.
                                        gb_AdpRoutingConfiguration.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the broadcast log entry TTL
                            // controls.
                            case 7://AdpBroadcastLogTableEntryTtl
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpBroadcastLogTableEntryTtl.Visible = true;
                                        tb_AdpBroadcastLogTableEntryTtl.Visible = true;
                                        btn_ReadAdpBroadcastLogTableEntryTtl.Visible = true;
                                        btn_SetAdpBroadcastLogTableEntryTtl.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpBroadcastLogTableEntryTtl.Visible = true;
                                        tb_AdpBroadcastLogTableEntryTtl.Visible = true;
                                        btn_ReadAdpBroadcastLogTableEntryTtl.Visible = true;
                                        btn_SetAdpBroadcastLogTableEntryTtl.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpBroadcastLogTableEntryTtl.Visible = true;
                                        tb_AdpBroadcastLogTableEntryTtl.Visible = true;
                                        btn_ReadAdpBroadcastLogTableEntryTtl.Visible = false;
                                        btn_SetAdpBroadcastLogTableEntryTtl.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpBroadcastLogTableEntryTtl.Visible = false;
                                        tb_AdpBroadcastLogTableEntryTtl.Visible = false;
                                        btn_ReadAdpBroadcastLogTableEntryTtl.Visible = false;
                                        btn_SetAdpBroadcastLogTableEntryTtl.Visible = false;
                                        break;
                                }
                                break;
                            // The group table raises bIsShowGroup, which is the flag that keeps
                            // tabPage_RC in tabControl_3. ST_No collapses the parent container.
                            case 8://AdpGroupTable
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_AdpGroupTable.Visible = true;                                 
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowGroup = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_AdpGroupTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowGroup = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_AdpGroupTable.Visible = false;
                                        gb_AdpGroupTable.Parent.Height = 0;
                                        break;
                                }
                                break;
                            // The context information table also raises bIsShowGroup, so it shares
                            // tabPage_RC with the group table.
                            case 9://AdpContextInformationTable
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_AdpContextInformationTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowGroup = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_AdpContextInformationTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowGroup = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_AdpContextInformationTable.Visible = false;
                                        gb_AdpContextInformationTable.Parent.Height = 0;
                                        break;
                                }
                                break;
                            // The blacklist table raises bIsShowBroadcastLogTable, which keeps
                            // tabPage_BBG in tabControl_3.
                            case 10://AdpBlacklistTable
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_AdpBlacklistTable.Visible = true;
                                        
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowBroadcastLogTable = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_AdpBlacklistTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowBroadcastLogTable = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_AdpBlacklistTable.Visible = false;
                                        gb_AdpBlacklistTable.Parent.Height = 0;
                                        break;
                                }
                                break;
                            // The broadcast log table raises the same flag as the blacklist, so
                            // both live under tabPage_BBG.
                            case 11://AdpBroadcastLogTable
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_AdpBroadcastLogTable.Visible = true;
                                        
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowBroadcastLogTable = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_AdpBroadcastLogTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowBroadcastLogTable = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_AdpBroadcastLogTable.Visible = false;
                                        gb_AdpBroadcastLogTable.Parent.Height = 0;
                                        break;
                                }
                                break;
                            // Id 12 acts on the same gb_AdpGroupTable as Id 8, so when both are
                            // present, whichever entry comes later in lstRight sets the box's
                            // visibility. This entry raises bIsShowBroadcastLogTable, and its
                            // ST_No branch does not collapse the parent.
                            case 12://AdpGroup
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gb_AdpGroupTable.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bIsShowBroadcastLogTable = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gb_AdpGroupTable.Visible = true;
                                        bRead = true;
                                        bWrite = true;
                                        bIsShowBroadcastLogTable = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gb_AdpGroupTable.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the max join wait time
                            // controls.
                            case 13://AdpMaxJoinWaitTime
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpMaxJoinWaitTime.Visible = true;
                                        tb_AdpMaxJoinWaitTime.Visible = true;
                                        btn_ReadAdpMaxJoinWaitTime.Visible = true;
                                        btn_SetAdpMaxJoinWaitTime.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpMaxJoinWaitTime.Visible = true;
                                        tb_AdpMaxJoinWaitTime.Visible = true;
                                        btn_ReadAdpMaxJoinWaitTime.Visible = true;
                                        btn_SetAdpMaxJoinWaitTime.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpMaxJoinWaitTime.Visible = true;
                                        tb_AdpMaxJoinWaitTime.Visible = true;
                                        btn_ReadAdpMaxJoinWaitTime.Visible = false;
                                        btn_SetAdpMaxJoinWaitTime.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpMaxJoinWaitTime.Visible = false;
                                        tb_AdpMaxJoinWaitTime.Visible = false;
                                        btn_ReadAdpMaxJoinWaitTime.Visible = false;
                                        btn_SetAdpMaxJoinWaitTime.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the path discovery time
                            // controls.
                            case 14://AdpPathDiscoveryTime
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpPathDiscoveryTime.Visible = true;
                                        tb_AdpPathDiscoveryTime.Visible = true;
                                        btn_ReadAdpPathDiscoveryTime.Visible = true;
                                        btn_SetAdpPathDiscoveryTime.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpPathDiscoveryTime.Visible = true;
                                        tb_AdpPathDiscoveryTime.Visible = true;
                                        btn_ReadAdpPathDiscoveryTime.Visible = true;
                                        btn_SetAdpPathDiscoveryTime.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpPathDiscoveryTime.Visible = true;
                                        tb_AdpPathDiscoveryTime.Visible = true;
                                        btn_ReadAdpPathDiscoveryTime.Visible = false;
                                        btn_SetAdpPathDiscoveryTime.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpPathDiscoveryTime.Visible = false;
                                        tb_AdpPathDiscoveryTime.Visible = false;
                                        btn_ReadAdpPathDiscoveryTime.Visible = false;
                                        btn_SetAdpPathDiscoveryTime.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the active key index controls.
                            case 15://AdpActiveKeyIndex
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpActiveKeyIndex.Visible = true;
                                        tb_AdpActiveKeyIndex.Visible = true;
                                        btn_ReadAdpActiveKeyIndex.Visible = true;
                                        btn_SetAdpActiveKeyIndex.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpActiveKeyIndex.Visible = true;
                                        tb_AdpActiveKeyIndex.Visible = true;
                                        btn_ReadAdpActiveKeyIndex.Visible = true;
                                        btn_SetAdpActiveKeyIndex.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpActiveKeyIndex.Visible = true;
                                        tb_AdpActiveKeyIndex.Visible = true;
                                        btn_ReadAdpActiveKeyIndex.Visible = false;
                                        btn_SetAdpActiveKeyIndex.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpActiveKeyIndex.Visible = false;
                                        tb_AdpActiveKeyIndex.Visible = false;
                                        btn_ReadAdpActiveKeyIndex.Visible = false;
                                        btn_SetAdpActiveKeyIndex.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the metric type controls.
                            case 16://AdpMetricType
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpMetricType.Visible = true;
                                        tb_AdpMetricType.Visible = true;
                                        btn_ReadAdpMetricType.Visible = true;
                                        btn_SetAdpMetricType.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpMetricType.Visible = true;
                                        tb_AdpMetricType.Visible = true;
                                        btn_ReadAdpMetricType.Visible = true;
                                        btn_SetAdpMetricType.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpMetricType.Visible = true;
                                        tb_AdpMetricType.Visible = true;
                                        btn_ReadAdpMetricType.Visible = false;
                                        btn_SetAdpMetricType.Visible = true;
                                        
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpMetricType.Visible = false;
                                        tb_AdpMetricType.Visible = false;
                                        btn_ReadAdpMetricType.Visible = false;
                                        btn_SetAdpMetricType.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the coordinator short address
                            // controls.
                            case 17://AdpCoordShortAddress
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpCoordShortAddress.Visible = true;
                                        tb_AdpCoordShortAddress.Visible = true;
                                        btn_ReadAdpCoordShortAddress.Visible = true;
                                        btn_SetAdpCoordShortAddress.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpCoordShortAddress.Visible = true;
                                        tb_AdpCoordShortAddress.Visible = true;
                                        btn_ReadAdpCoordShortAddress.Visible = true;
                                        btn_SetAdpCoordShortAddress.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpCoordShortAddress.Visible = true;
                                        tb_AdpCoordShortAddress.Visible = true;
                                        btn_ReadAdpCoordShortAddress.Visible = false;
                                        btn_SetAdpCoordShortAddress.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpCoordShortAddress.Visible = false;
                                        tb_AdpCoordShortAddress.Visible = false;
                                        btn_ReadAdpCoordShortAddress.Visible = false;
                                        btn_SetAdpCoordShortAddress.Visible = false;
                                        break;
                                }
                                break;
                            // Same four-control pattern, applied to the disable-default-routing
                            // controls.
                            case 18://AdpDisableDefaultRouting
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpDisableDefaultRouting.Visible = true;
                                        tb_AdpDisableDefaultRouting.Visible = true;
                                        btn_ReadAdpDisableDefaultRouting.Visible = true;
                                        btn_SetAdpDisableDefaultRouting.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpDisableDefaultRouting.Visible = true;
                                        tb_AdpDisableDefaultRouting.Visible = true;
                                        btn_ReadAdpDisableDefaultRouting.Visible = true;
                                        btn_SetAdpDisableDefaultRouting.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpDisableDefaultRouting.Visible = true;
                                        tb_AdpDisableDefaultRouting.Visible = true;
                                        btn_ReadAdpDisableDefaultRouting.Visible = false;
                                        btn_SetAdpDisableDefaultRouting.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpDisableDefaultRouting.Visible = false;
                                        tb_AdpDisableDefaultRouting.Visible = false;
                                        btn_ReadAdpDisableDefaultRouting.Visible = false;
                                        btn_SetAdpDisableDefaultRouting.Visible = false;
                                        break;
                                }
                                break;
                            // Device type uses a combo box instead of a text box. Its read button
                            // is named btn_AdpDeviceType; the flag handling matches the scalar
                            // pattern.
                            case 19://AdpDeviceType
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpDeviceType.Visible = true;
                                        cb_AdpDeviceType.Visible = true;
                                        btn_AdpDeviceType.Visible = true;
                                        btn_SetAdpDeviceType.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpDeviceType.Visible = true;
                                        cb_AdpDeviceType.Visible = true;
                                        btn_AdpDeviceType.Visible = true;
                                        btn_SetAdpDeviceType.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpDeviceType.Visible = true;
                                        cb_AdpDeviceType.Visible = true;
                                        btn_AdpDeviceType.Visible = false;
                                        btn_SetAdpDeviceType.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpDeviceType.Visible = false;
                                        cb_AdpDeviceType.Visible = false;
                                        btn_AdpDeviceType.Visible = false;
                                        btn_SetAdpDeviceType.Visible = false;
                                        break;
                                }
                                break;
                            // This combo box is the one the read and set handlers below fill from
                            // and read from. Its four visibility branches follow the scalar
                            // pattern.
                            case 20://AdpDefaultCoordRouteEnabled
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_AdpDefaultCoordRouteEnabled.Visible = true;
                                        cb_AdpDefaultCoordRouteEnabled.Visible = true;
                                        btn_ReadAdpDefaultCoordRouteEnabled.Visible = true;
                                        btn_SetAdpDefaultCoordRouteEnabled.Visible = true;

                                        bRead = true;
                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_AdpDefaultCoordRouteEnabled.Visible = true;
                                        cb_AdpDefaultCoordRouteEnabled.Visible = true;
                                        btn_ReadAdpDefaultCoordRouteEnabled.Visible = true;
                                        btn_SetAdpDefaultCoordRouteEnabled.Visible = false;

                                        bRead = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lb_AdpDefaultCoordRouteEnabled.Visible = true;
                                        cb_AdpDefaultCoordRouteEnabled.Visible = true;
                                        btn_ReadAdpDefaultCoordRouteEnabled.Visible = false;
                                        btn_SetAdpDefaultCoordRouteEnabled.Visible = true;

                                        bWrite = true;
                                        bConfigure = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_AdpDefaultCoordRouteEnabled.Visible = false;
                                        cb_AdpDefaultCoordRouteEnabled.Visible = false;
                                        btn_ReadAdpDefaultCoordRouteEnabled.Visible = false;
                                        btn_SetAdpDefaultCoordRouteEnabled.Visible = false;
                                        break;
                                }
                                break;
                            // Only a read-only right is handled for the destination address set:
                            // it hides the set button. Any other right leaves the controls
                            // unchanged and raises no flag.
                            case 21://AdpDestinationAddressSet
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_Read:
                                        btn_SetAdpDestinationAddressSet.Visible = false;
                                        break;
                                }
                                break;
                        }
                    }
                }

                // The shared Read and Set buttons appear only if at least one attribute granted
                // that kind of access.
                btn_read.Visible = bRead;
                btn_Set.Visible = bWrite;

                // Only scalar attributes raise bConfigure, so tabPage1 exists only if at least one
                // of them is visible. The Contains check avoids adding the same page twice, and
                // Remove runs only when the page is present, so calling this method repeatedly is
                // harmless.
                if (bConfigure)
                {
                    if (!tabControl1.TabPages.Contains(tabPage1))
                    {
                        // TabPages.Add appends at the end, so a page that was removed and then
                        // added back can appear in a different position than in the designer.
                        tabControl1.TabPages.Add(tabPage1);
                    }
                }
                else
                {
                    if (tabControl1.TabPages.Contains(tabPage1))
                    {
                        tabControl1.TabPages.Remove(tabPage1);
                    }
                }
                // tabArray hosts tabControl_3, so it is kept whenever any of the three table flags
                // is set.
                if (bIsShowPrefixTable || bIsShowBroadcastLogTable || bIsShowGroup)
                {
                    if (!tabControl1.TabPages.Contains(tabArray))
                    {
                        tabControl1.TabPages.Add(tabArray);
                    }
                }
                else
                {
                    if (tabControl1.TabPages.Contains(tabArray))
                    {
                        tabControl1.TabPages.Remove(tabArray);
                    }
                }

                // The prefix sub-page follows bIsShowPrefixTable, which the prefix table and
                // routing configuration entries raise.
                if (bIsShowPrefixTable)
                {
                    if (!tabControl_3.TabPages.Contains(tabPage_PR))
                    {
                        tabControl_3.TabPages.Add(tabPage_PR);
                    }
                }
                else
                {
                    if (tabControl_3.TabPages.Contains(tabPage_PR))
                    {
                        tabControl_3.TabPages.Remove(tabPage_PR);
                    }
                }

                // The RC sub-page follows bIsShowGroup, which the group and context information
                // tables raise.
                if (bIsShowGroup)
                {
                    if (!tabControl_3.TabPages.Contains(tabPage_RC))
                    {
                        tabControl_3.TabPages.Add(tabPage_RC);
                    }
                }
                else
                {
                    if (tabControl_3.TabPages.Contains(tabPage_RC))
                    {
                        tabControl_3.TabPages.Remove(tabPage_RC);
                    }
                }

                // The BBG sub-page follows bIsShowBroadcastLogTable, which the blacklist,
                // broadcast log and Id 12 entries raise.
                if (bIsShowBroadcastLogTable)
                {
                    if (!tabControl_3.TabPages.Contains(tabPage_BBG))
                    {
                        tabControl_3.TabPages.Add(tabPage_BBG);
                    }
                }
                else
                {
                    if (tabControl_3.TabPages.Contains(tabPage_BBG))
                    {
                        tabControl_3.TabPages.Remove(tabPage_BBG);
                    }
                }
            }
        }
        #endregion

        #region  "AdpDefaultCoordRouteEnabled/读取"

        /// <summary>
        /// "AdpDefaultCoordRouteEnabled"事件-- 读取
        /// </summary>
        private void btn_ReadAdpDefaultCoordRouteEnabled_Click(object sender, EventArgs e)
        {
            // Global.Start here is paired with Global.End in the finally block, so End runs even
            // when the read throws.
            Global.Start((Button)sender, this);
            try
            {
                // The boolean result is ignored because the called method already reports success
                // or failure in the status text.
                this.AdpDefaultCoordRouteEnabled();
            }
            catch (Exception ex)
            {
                // Exceptions, for example from the DLMS layer, are shown as error status text
                // instead of escaping the click handler.
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the attribute through dlmsOper into the setup object and then refreshes the combo
        /// box from it. Returns true only on a successful read. When the setup object is null it
        /// returns false without showing any status message.
        /// </summary>
        private bool AdpDefaultCoordRouteEnabled()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpDefaultCoordRouteEnabled(dlmsOper))
                {
                    // This copies the value just stored in the setup object into the combo box. It
                    // must come after a successful read, or it would show the previous value.
                    this.ShowMacBroadCastMaxCWEnable();
                    this.ShowStatusText(Const.S_Read + lb_AdpDefaultCoordRouteEnabled.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // On failure the status line shows the error message from the DLMS class, and
                    // the combo box keeps its previous selection.
                    this.ShowStatusText(Const.S_Read + lb_AdpDefaultCoordRouteEnabled.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 显示AdpDefaultCoordRouteEnabled-GUI
        /// </summary>
        private void ShowMacBroadCastMaxCWEnable()
        {
            // Maps the stored bool onto the combo items "True" or "False". Fill and Check below
            // depend on the selected item being one of these strings.
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.AdpDefaultCoordRouteEnabled)
                {
                    this.cb_AdpDefaultCoordRouteEnabled.SelectedItem = "True";
                }
                else
                {
                    this.cb_AdpDefaultCoordRouteEnabled.SelectedItem = "False";
                }
            }
        }
        #endregion

        #region "AdpDefaultCoordRouteEnabled/设置"

        /// <summary>
        /// "AdpDefaultCoordRouteEnabled"事件-- 设置
        ///  解释:检查 => 赋值 =>设置
        /// </summary>
        private bool SetMacBroadCastMaxCWEnable()
        {
            // Runs in order check, then fill, then set. A failed check returns false after a
            // dialog has already told the user, and no device call is made.
            if (this.CheckMacBroadCastMaxCWEnable())
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
                {
                    // Fill must come before the set call, because SetAdpDefaultCoordRouteEnabled
                    // sends the value held in the setup object, not the value in the combo box.
                    this.FillMacBroadCastMaxCWEnable();
                    if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpDefaultCoordRouteEnabled(dlmsOper))
                    {
                        this.ShowStatusText(Const.S_Set + lb_AdpDefaultCoordRouteEnabled.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                    {
                        // A failed set leaves the new value in the setup object, even though the
                        // device did not accept it.
                        this.ShowStatusText(Const.S_Set + lb_AdpDefaultCoordRouteEnabled.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// "AdpDefaultCoordRouteEnabled"事件-- FillMacBroadCastMaxCWEnable
        /// </summary>
        private void FillMacBroadCastMaxCWEnable()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                // Exact string comparison: only "True" gives true. Any other text, including
                // "true", stores false.
                g3Plc6LoWPANAdaptationLayerSetupClass.AdpDefaultCoordRouteEnabled = this.cb_AdpDefaultCoordRouteEnabled.SelectedItem.ToString() == "True";
            }
        }

        /// <summary>
        /// "AdpDefaultCoordRouteEnabled"事件-- CheckMacBroadCastMaxCWEnable
        /// </summary>
        private bool CheckMacBroadCastMaxCWEnable()
        {
            // Rejects a missing or empty selection, shows a dialog naming the label, moves focus
            // to the combo, and returns false.
            if (this.cb_AdpDefaultCoordRouteEnabled.SelectedItem == null || string.IsNullOrEmpty(this.cb_AdpDefaultCoordRouteEnabled.SelectedItem.ToString()))
            {
                DialogForm.Msg("Please select " + lb_AdpDefaultCoordRouteEnabled.Text);
                this.cb_AdpDefaultCoordRouteEnabled.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same Start/End bracket and error handling as the read handler, wrapped around
        /// SetAdpDefaultCoordRouteEnabled.
        /// </summary>
        private void btn_SetAdpDefaultCoordRouteEnabled_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetAdpDefaultCoordRouteEnabled();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion

        #region "AdpDefaultCoordRouteEnabled SetAdpDefaultCoordRouteEnabled"
        /// <summary>
        /// Same check, fill, set flow as SetMacBroadCastMaxCWEnable, but it uses
        /// CheckAdpDefaultCoordRouteEnabled and FillAdpDefaultCoordRouteEnabled.
        /// </summary>
        private bool SetAdpDefaultCoordRouteEnabled()
        {
            if (this.CheckAdpDefaultCoordRouteEnabled())
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
                {
                    this.FillAdpDefaultCoordRouteEnabled();
                    if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpDefaultCoordRouteEnabled(dlmsOper))
                    {
                        this.ShowStatusText(Const.S_Set + lb_AdpDefaultCoordRouteEnabled.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                    {
                        this.ShowStatusText(Const.S_Set + lb_AdpDefaultCoordRouteEnabled.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }
            }
            return false;
        }

        private void FillAdpDefaultCoordRouteEnabled()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                // Convert.ToBoolean accepts "True" or "False" in any case and with surrounding
                // whitespace. Any other text throws FormatException, which the click handler
                // catches and shows as status text.
                g3Plc6LoWPANAdaptationLayerSetupClass.AdpDefaultCoordRouteEnabled = Convert.ToBoolean(this.cb_AdpDefaultCoordRouteEnabled.SelectedItem.ToString());
            }
        }

        private bool CheckAdpDefaultCoordRouteEnabled()
        {
            // Trims before testing, so a selection made only of whitespace is rejected here
            // instead of failing in Convert.ToBoolean.
            if (this.cb_AdpDefaultCoordRouteEnabled.SelectedItem == null || string.IsNullOrEmpty(this.cb_AdpDefaultCoordRouteEnabled.SelectedItem.ToString().Trim()))
            {
                DialogForm.Msg("Please enter " + lb_AdpDefaultCoordRouteEnabled.Text);
                this.cb_AdpDefaultCoordRouteEnabled.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region "AdpDestinationAddressSet  读取 查看 AdpDestinationAddressSet"
        /// <summary>
        /// "AdpDestinationAddressSet"事件-- 读取 查看 AdpDestinationAddressSet
        /// </summary>
        private void btn_AdpDestinationAddressSet_Click(object sender, EventArgs e)
        {
            // The read is bracketed by Global.Start and Global.End, with exceptions shown as error
            // status text.
            Global.Start((Button)sender, this);
            try
            {
                this.ReadAdpDestinationAddressSet();
                
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the address list through dlmsOper and rebuilds the list view only on success.
        /// Returns false with a status message on failure, and false with no message when the setup
        /// object is null.
        /// </summary>
        private bool ReadAdpDestinationAddressSet()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpDestinationAddressSet(dlmsOper))
                {
                    // Refreshing the view after a successful read means a failed read leaves the
                    // previous rows in place.
                    this.ShowAdpDestinationAddressSet();
                    this.ShowStatusText(Const.S_Read + gb_AdpDestinationAddressSet.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + gb_AdpDestinationAddressSet.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 显示AdpDestinationAddressSet
        /// </summary>
        private void ShowAdpDestinationAddressSet()
        {
            // The view is cleared before the null and count checks. Repeated reads therefore never
            // accumulate rows, and a null or empty set shows an empty list.
            this.lv_AdpDestinationAddressSet.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.AdpDestinationAddressSet != null)
                {
                    if (g3Plc6LoWPANAdaptationLayerSetupClass.AdpDestinationAddressSet.Count > 0)
                    {
                        // Each UInt16 address becomes one row, with the raw value kept in Tag so
                        // later code can recover it without parsing the text.
                        foreach (UInt16 item in g3Plc6LoWPANAdaptationLayerSetupClass.AdpDestinationAddressSet)
                        {
                            ListViewItem lvi = new ListViewItem();
                            lvi.Tag = item;
                            // The row is added first and then filled from its Tag by
                            // FillAdpDestinationAddressSet.
                            this.lv_AdpDestinationAddressSet.Items.Add(lvi);
                            this.FillAdpDestinationAddressSet(lvi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示AdpDestinationAddressSet
        /// </summary>
        private void FillAdpDestinationAddressSet(ListViewItem item)
        {
            // Null items and items without a Tag are ignored.
            if (item != null && item.Tag != null)
            {
                // Unboxing needs Tag to hold a boxed UInt16; any other type throws
                // InvalidCastException.
                UInt16 u = (UInt16)item.Tag;
                // Clearing subitems and then setting Text leaves a single column. The address is
                // shown in decimal, so a value of 513 appears as "513".
                item.SubItems.Clear();
                item.Text = u.ToString();
            }
        }
        #endregion
    }
}
