/*
 * Shows or hides the MAC setup controls according to a list of access rights, and reads and writes
 * one device setting: the broadcast max CW enable flag. DoComponentRights walks
 * g3PlcMacSetupClass.lstRight. Attribute entries change the visibility of the controls for one
 * attribute or remove the position-table tab; the method entry adds or removes the method tab.
 * Button handlers wrap their work between Global.Start and Global.End and send exceptions to the
 * status bar. A read goes from the device through g3PlcMacSetupClass into the combo box; a write
 * checks the combo, copies its value into g3PlcMacSetupClass and sends it through dlmsOper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using EncryDecryLib;
namespace SmartSet.Forms.Configure
{
    public partial class G3PlcMacSetupForm : SmartSet.Forms.Read.TabPageForm
    {

        #region 权限控制，MAC Setup

        /// <summary>
        /// Applies the rights list to this form's controls. Entries are handled in list order, so
        /// if two entries share a Type and Id, the later one decides the final visibility. A
        /// control that no entry covers keeps its current visibility, and the method changes no
        /// data. It is virtual, so a derived form can replace the mapping.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty rights list, nothing is touched and every control keeps the
            // visibility it already has.
            if (g3PlcMacSetupClass.lstRight != null && g3PlcMacSetupClass.lstRight.Count > 0)
            {
                // Each entry is matched on Type and Id. An Id with no branch below, or a Right
                // value outside the four handled cases, changes nothing.
                foreach (RightInfo ri in g3PlcMacSetupClass.lstRight)
                {
                    // Attribute entries (Ids 2 to 25) control the rows for single values and
                    // tables. An entry whose Type is neither attribute nor method skips both
                    // blocks.
                    if (ri.Type == en_AttrMethod.en_Attribute)
                    {
                        //Mac short address
                        //MAC_Short_Address
                        if (ri.Id == 2)
                        {
                            // Four-state mapping used by most attribute rows. ST_All shows the
                            // label, textbox, Read and Set. ST_Read hides only Set. ST_Set hides
                            // only Read. ST_No hides all four. For example, an entry with Id 2 and
                            // ST_Read leaves the short address label, textbox and Read button
                            // visible and hides the Set button.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacShortAddress.Visible = true;
                                    tb_MacShortAddress.Visible = true;
                                    btn_ReadMacShortAddress.Visible = true;
                                    btn_SetMacShortAddress.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacShortAddress.Visible = true;
                                    tb_MacShortAddress.Visible = true;
                                    btn_ReadMacShortAddress.Visible = true;
                                    // The textbox stays visible in read-only mode so the value
                                    // returned by a read still has a place to be shown.
                                    btn_SetMacShortAddress.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacShortAddress.Visible = true;
                                    tb_MacShortAddress.Visible = true;
                                    // In set-only mode the label and textbox stay visible so a
                                    // value can be entered for the Set button, while the device
                                    // value cannot be fetched from this row.
                                    btn_ReadMacShortAddress.Visible = false;
                                    btn_SetMacShortAddress.Visible = true;
                                    break;

                                // ST_No also hides the label, so the whole row disappears rather
                                // than leaving a caption with no field beside it.
                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacShortAddress.Visible = false;
                                    tb_MacShortAddress.Visible = false;
                                    btn_ReadMacShortAddress.Visible = false;
                                    btn_SetMacShortAddress.Visible = false;
                                    break;

                                // An unknown show type changes nothing, so the row keeps the
                                // visibility it had before this entry.
                                default:
                                    break;
                            }
                        }
                        //MAC RC Coord
                        //MAC_RC_Coord
                        if (ri.Id == 3)
                        {
                            // Id 3 maps to the RC coord row with the same four states. For
                            // example, ST_Set leaves lb_MacRCCoord, tb_MacRCCoord and
                            // btn_SetMacRCCoord visible and hides btn_ReadMacRCCoord.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacRCCoord.Visible = true;
                                    tb_MacRCCoord.Visible = true;
                                    btn_ReadMacRCCoord.Visible = true;
                                    btn_SetMacRCCoord.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacRCCoord.Visible = true;
                                    tb_MacRCCoord.Visible = true;
                                    btn_ReadMacRCCoord.Visible = true;
                                    btn_SetMacRCCoord.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacRCCoord.Visible = true;
                                    tb_MacRCCoord.Visible = true;
                                    btn_ReadMacRCCoord.Visible = false;
                                    btn_SetMacRCCoord.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacRCCoord.Visible = false;
                                    tb_MacRCCoord.Visible = false;
                                    btn_ReadMacRCCoord.Visible = false;
                                    btn_SetMacRCCoord.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //MAC PAN Id
                        //MAC_PAN_ID
                        if (ri.Id == 4)
                        {
                            // Id 4 maps to the PAN id row. Each state sets all four controls
                            // explicitly, so the result does not depend on what an earlier entry
                            // did to the same row.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacPanId.Visible = true;
                                    tb_MacPanId.Visible = true;
                                    btn_ReadMacPanId.Visible = true;
                                    btn_SetMacPanId.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacPanId.Visible = true;
                                    tb_MacPanId.Visible = true;
                                    btn_ReadMacPanId.Visible = true;
                                    btn_SetMacPanId.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacPanId.Visible = true;
                                    tb_MacPanId.Visible = true;
                                    btn_ReadMacPanId.Visible = false;
                                    btn_SetMacPanId.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacPanId.Visible = false;
                                    tb_MacPanId.Visible = false;
                                    btn_ReadMacPanId.Visible = false;
                                    btn_SetMacPanId.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Key Table
                        //MAC_Key_Table
                        if (ri.Id == 5)
                        {
                            // Id 5 controls only the key table group box. ST_All, ST_Read and
                            // ST_Set all just show it, and ST_No hides it. The read/set split is
                            // not applied inside the group here, so any buttons in it keep their
                            // own visibility.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_MacKeyTable.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    gb_MacKeyTable.Visible = true;
                                    break;

                                case EN_ShowType.ST_Set:
                                    gb_MacKeyTable.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    gb_MacKeyTable.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Frame Counter
                        //MAC_Frame_Counter
                        if (ri.Id == 6)
                        {
                            // Id 6 maps to the frame counter row with the four-state pattern. For
                            // example, ST_No hides lb_MacFrameCounter, tb_MacFrameCounter and both
                            // of its buttons.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacFrameCounter.Visible = true;
                                    tb_MacFrameCounter.Visible = true;
                                    btn_ReadMacFrameCounter.Visible = true;
                                    btn_SetMacFrameCounter.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacFrameCounter.Visible = true;
                                    tb_MacFrameCounter.Visible = true;
                                    btn_ReadMacFrameCounter.Visible = true;
                                    btn_SetMacFrameCounter.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacFrameCounter.Visible = true;
                                    tb_MacFrameCounter.Visible = true;
                                    btn_ReadMacFrameCounter.Visible = false;
                                    btn_SetMacFrameCounter.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacFrameCounter.Visible = false;
                                    tb_MacFrameCounter.Visible = false;
                                    btn_ReadMacFrameCounter.Visible = false;
                                    btn_SetMacFrameCounter.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Tone Mask
                        //MAC_Tone_Mask
                        if (ri.Id == 7)
                        {
                            // Id 7 maps to the tone mask row. ST_Read leaves its Set button hidden
                            // while the label, textbox and Read button stay visible.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacToneMask.Visible = true;
                                    tb_MacToneMask.Visible = true;
                                    btn_ReadMacToneMask.Visible = true;
                                    btn_SetMacToneMask.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacToneMask.Visible = true;
                                    tb_MacToneMask.Visible = true;
                                    btn_ReadMacToneMask.Visible = true;
                                    btn_SetMacToneMask.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacToneMask.Visible = true;
                                    tb_MacToneMask.Visible = true;
                                    btn_ReadMacToneMask.Visible = false;
                                    btn_SetMacToneMask.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacToneMask.Visible = false;
                                    tb_MacToneMask.Visible = false;
                                    btn_ReadMacToneMask.Visible = false;
                                    btn_SetMacToneMask.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //MAC TMR TTL
                        //MAC_TMR_TTL
                        if (ri.Id == 8)
                        {
                            // Id 8 maps to the TMR TTL row with the same mapping. The Id numbers
                            // are compared directly as integers, so an entry that carries a
                            // different number for this attribute affects no control.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacTMRTTL.Visible = true;
                                    tb_MacTMRTTL.Visible = true;
                                    btn_ReadMacTMRTTL.Visible = true;
                                    btn_SetMacTMRTTL.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacTMRTTL.Visible = true;
                                    tb_MacTMRTTL.Visible = true;
                                    btn_ReadMacTMRTTL.Visible = true;
                                    btn_SetMacTMRTTL.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacTMRTTL.Visible = true;
                                    tb_MacTMRTTL.Visible = true;
                                    btn_ReadMacTMRTTL.Visible = false;
                                    btn_SetMacTMRTTL.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacTMRTTL.Visible = false;
                                    tb_MacTMRTTL.Visible = false;
                                    btn_ReadMacTMRTTL.Visible = false;
                                    btn_SetMacTMRTTL.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Max Frame Retries
                        //MAC_Max_Frame_Retries
                        if (ri.Id == 9)
                        {
                            // Id 9 maps to the max frame retries row. For example, ST_All makes
                            // all four controls visible even if an earlier entry had hidden them.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacMaxFrameRetries.Visible = true;
                                    tb_MacMaxFrameRetries.Visible = true;
                                    btn_ReadMacMaxFrameRetries.Visible = true;
                                    btn_SetMacMaxFrameRetries.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacMaxFrameRetries.Visible = true;
                                    tb_MacMaxFrameRetries.Visible = true;
                                    btn_ReadMacMaxFrameRetries.Visible = true;
                                    btn_SetMacMaxFrameRetries.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacMaxFrameRetries.Visible = true;
                                    tb_MacMaxFrameRetries.Visible = true;
                                    btn_ReadMacMaxFrameRetries.Visible = false;
                                    btn_SetMacMaxFrameRetries.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacMaxFrameRetries.Visible = false;
                                    tb_MacMaxFrameRetries.Visible = false;
                                    btn_ReadMacMaxFrameRetries.Visible = false;
                                    btn_SetMacMaxFrameRetries.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Neighbour Table Entry TTL
                        //MAC_Neighbour_Table_Entry_TTL
                        if (ri.Id == 10)
                        {
                            // Id 10 maps to the neighbour table entry TTL row, a single value with
                            // its own textbox and buttons. The table itself is handled separately
                            // under Id 11.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacNeighbourTableEntryTTL.Visible = true;
                                    tb_MacNeighbourTableEntryTTL.Visible = true;
                                    btn_ReadMacNeighbourTableEntryTTL.Visible = true;
                                    btn_SetMacNeighbourTableEntryTTL.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacNeighbourTableEntryTTL.Visible = true;
                                    tb_MacNeighbourTableEntryTTL.Visible = true;
                                    btn_ReadMacNeighbourTableEntryTTL.Visible = true;
                                    btn_SetMacNeighbourTableEntryTTL.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacNeighbourTableEntryTTL.Visible = true;
                                    tb_MacNeighbourTableEntryTTL.Visible = true;
                                    btn_ReadMacNeighbourTableEntryTTL.Visible = false;
                                    btn_SetMacNeighbourTableEntryTTL.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacNeighbourTableEntryTTL.Visible = false;
                                    tb_MacNeighbourTableEntryTTL.Visible = false;
                                    btn_ReadMacNeighbourTableEntryTTL.Visible = false;
                                    btn_SetMacNeighbourTableEntryTTL.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Neighbour Table
                        //MAC_Neighbour_Table
                        if (ri.Id == 11)
                        {
                            // Id 11 controls only the neighbour table group box, in the same way
                            // as Id 5: any state other than ST_No shows it, and ST_No hides it.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_MacNeighbourTable.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    gb_MacNeighbourTable.Visible = true;
                                    break;

                                case EN_ShowType.ST_Set:
                                    gb_MacNeighbourTable.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    gb_MacNeighbourTable.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac High Priority Window Size
                        //MAC_High_Priority_Window_Size
                        if (ri.Id == 12)
                        {
                            // Id 12 maps to the high priority window size row using the standard
                            // four-state mapping.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacHighPriorityWindowSize.Visible = true;
                                    tb_MacHighPriorityWindowSize.Visible = true;
                                    btn_ReadMacHighPriorityWindowSize.Visible = true;
                                    btn_SetMacHighPriorityWindowSize.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacHighPriorityWindowSize.Visible = true;
                                    tb_MacHighPriorityWindowSize.Visible = true;
                                    btn_ReadMacHighPriorityWindowSize.Visible = true;
                                    btn_SetMacHighPriorityWindowSize.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacHighPriorityWindowSize.Visible = true;
                                    tb_MacHighPriorityWindowSize.Visible = true;
                                    btn_ReadMacHighPriorityWindowSize.Visible = false;
                                    btn_SetMacHighPriorityWindowSize.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacHighPriorityWindowSize.Visible = false;
                                    tb_MacHighPriorityWindowSize.Visible = false;
                                    btn_ReadMacHighPriorityWindowSize.Visible = false;
                                    btn_SetMacHighPriorityWindowSize.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac CSMA Fairness Limit
                        //MAC_CSMA_Fairness_Limit
                        if (ri.Id == 13)
                        {
                            // Id 13 maps to the CSMA fairness limit row. ST_Set hides
                            // btn_ReadMacCSMAFairnessLimit and keeps the Set button and textbox
                            // visible.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacCSMAFairnessLimit.Visible = true;
                                    tb_MacCSMAFairnessLimit.Visible = true;
                                    btn_ReadMacCSMAFairnessLimit.Visible = true;
                                    btn_SetMacCSMAFairnessLimit.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacCSMAFairnessLimit.Visible = true;
                                    tb_MacCSMAFairnessLimit.Visible = true;
                                    btn_ReadMacCSMAFairnessLimit.Visible = true;
                                    btn_SetMacCSMAFairnessLimit.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacCSMAFairnessLimit.Visible = true;
                                    tb_MacCSMAFairnessLimit.Visible = true;
                                    btn_ReadMacCSMAFairnessLimit.Visible = false;
                                    btn_SetMacCSMAFairnessLimit.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacCSMAFairnessLimit.Visible = false;
                                    tb_MacCSMAFairnessLimit.Visible = false;
                                    btn_ReadMacCSMAFairnessLimit.Visible = false;
                                    btn_SetMacCSMAFairnessLimit.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Beacon Randomization Window Length
                        //MAC_Beacon_Randomization_Window_Length
                        if (ri.Id == 14)
                        {
                            // Id 14 maps to the beacon randomization window length row using the
                            // same four-state mapping.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacBeaconRandomizationWindowLength.Visible = true;
                                    tb_MacBeaconRandomizationWindowLength.Visible = true;
                                    btn_ReadMacBeaconRandomizationWindowLength.Visible = true;
                                    btn_SetMacBeaconRandomizationWindowLength.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacBeaconRandomizationWindowLength.Visible = true;
                                    tb_MacBeaconRandomizationWindowLength.Visible = true;
                                    btn_ReadMacBeaconRandomizationWindowLength.Visible = true;
                                    btn_SetMacBeaconRandomizationWindowLength.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacBeaconRandomizationWindowLength.Visible = true;
                                    tb_MacBeaconRandomizationWindowLength.Visible = true;
                                    btn_ReadMacBeaconRandomizationWindowLength.Visible = false;
                                    btn_SetMacBeaconRandomizationWindowLength.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacBeaconRandomizationWindowLength.Visible = false;
                                    tb_MacBeaconRandomizationWindowLength.Visible = false;
                                    btn_ReadMacBeaconRandomizationWindowLength.Visible = false;
                                    btn_SetMacBeaconRandomizationWindowLength.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac A
                        //MAC_A
                        if (ri.Id == 15)
                        {
                            // Id 15 drives the lb_MacA, tb_MacA, btn_ReadMacA and btn_SetMacA
                            // controls with the standard mapping.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacA.Visible = true;
                                    tb_MacA.Visible = true;
                                    btn_ReadMacA.Visible = true;
                                    btn_SetMacA.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacA.Visible = true;
                                    tb_MacA.Visible = true;
                                    btn_ReadMacA.Visible = true;
                                    btn_SetMacA.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacA.Visible = true;
                                    tb_MacA.Visible = true;
                                    btn_ReadMacA.Visible = false;
                                    btn_SetMacA.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacA.Visible = false;
                                    tb_MacA.Visible = false;
                                    btn_ReadMacA.Visible = false;
                                    btn_SetMacA.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac K
                        //MAC_K
                        if (ri.Id == 16)
                        {
                            // Id 16 drives the lb_MacK, tb_MacK, btn_ReadMacK and btn_SetMacK
                            // controls in the same way as Id 15.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacK.Visible = true;
                                    tb_MacK.Visible = true;
                                    btn_ReadMacK.Visible = true;
                                    btn_SetMacK.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacK.Visible = true;
                                    tb_MacK.Visible = true;
                                    btn_ReadMacK.Visible = true;
                                    btn_SetMacK.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacK.Visible = true;
                                    tb_MacK.Visible = true;
                                    btn_ReadMacK.Visible = false;
                                    btn_SetMacK.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacK.Visible = false;
                                    tb_MacK.Visible = false;
                                    btn_ReadMacK.Visible = false;
                                    btn_SetMacK.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Min CW Attempts
                        //MAC_Min_CW_Attempts
                        if (ri.Id == 17)
                        {
                            // Id 17 maps to the min CW attempts row using the standard four-state
                            // mapping.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacMinCWAttempts.Visible = true;
                                    tb_MacMinCWAttempts.Visible = true;
                                    btn_ReadMacMinCWAttempts.Visible = true;
                                    btn_SetMacMinCWAttempts.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacMinCWAttempts.Visible = true;
                                    tb_MacMinCWAttempts.Visible = true;
                                    btn_ReadMacMinCWAttempts.Visible = true;
                                    btn_SetMacMinCWAttempts.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacMinCWAttempts.Visible = true;
                                    tb_MacMinCWAttempts.Visible = true;
                                    btn_ReadMacMinCWAttempts.Visible = false;
                                    btn_SetMacMinCWAttempts.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacMinCWAttempts.Visible = false;
                                    tb_MacMinCWAttempts.Visible = false;
                                    btn_ReadMacMinCWAttempts.Visible = false;
                                    btn_SetMacMinCWAttempts.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Cenelec Legacy Mode
                        //MAC_Cenelec_Legacy_Mode
                        if (ri.Id == 18)
                        {
                            // Id 18 maps to the Cenelec legacy mode row, which has only a Read
                            // button in this mapping. ST_All and ST_Read behave the same. ST_Set
                            // hides Read and leaves just the label and textbox. ST_No hides all
                            // three controls.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacCenelecLegacyMode.Visible = true;
                                    tb_MacCenelecLegacyMode.Visible = true;
                                    btn_ReadMacCenelecLegacyMode.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacCenelecLegacyMode.Visible = true;
                                    tb_MacCenelecLegacyMode.Visible = true;
                                    btn_ReadMacCenelecLegacyMode.Visible = true;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacCenelecLegacyMode.Visible = true;
                                    tb_MacCenelecLegacyMode.Visible = true;
                                    btn_ReadMacCenelecLegacyMode.Visible = false;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacCenelecLegacyMode.Visible = false;
                                    tb_MacCenelecLegacyMode.Visible = false;
                                    btn_ReadMacCenelecLegacyMode.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac FCC Legacy Mode
                        //MAC_FCC_Legacy_Mode
                        if (ri.Id == 19)
                        {
                            // Id 19 maps to the FCC legacy mode row, which is handled exactly like
                            // Id 18. For example, ST_Set leaves the label and textbox visible and
                            // no button.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacFCCLegacyMode.Visible = true;
                                    tb_MacFCCLegacyMode.Visible = true;
                                    btn_ReadMacFCCLegacyMode.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacFCCLegacyMode.Visible = true;
                                    tb_MacFCCLegacyMode.Visible = true;
                                    btn_ReadMacFCCLegacyMode.Visible = true;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacFCCLegacyMode.Visible = true;
                                    tb_MacFCCLegacyMode.Visible = true;
                                    btn_ReadMacFCCLegacyMode.Visible = false;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacFCCLegacyMode.Visible = false;
                                    tb_MacFCCLegacyMode.Visible = false;
                                    btn_ReadMacFCCLegacyMode.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Max BE
                        //MAC_Max_BE
                        if (ri.Id == 20)
                        {
                            // Id 20 maps to the max BE row using the standard four-state mapping.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacMaxBE.Visible = true;
                                    tb_MacMaxBE.Visible = true;
                                    btn_ReadMacMaxBE.Visible = true;
                                    btn_SetMacMaxBE.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacMaxBE.Visible = true;
                                    tb_MacMaxBE.Visible = true;
                                    btn_ReadMacMaxBE.Visible = true;
                                    btn_SetMacMaxBE.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacMaxBE.Visible = true;
                                    tb_MacMaxBE.Visible = true;
                                    btn_ReadMacMaxBE.Visible = false;
                                    btn_SetMacMaxBE.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacMaxBE.Visible = false;
                                    tb_MacMaxBE.Visible = false;
                                    btn_ReadMacMaxBE.Visible = false;
                                    btn_SetMacMaxBE.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Max CSMA backoffs
                        //MAC_Max_CSMA_backoffs
                        if (ri.Id == 21)
                        {
                            // Id 21 maps to the max CSMA backoffs row. For example, ST_Read shows
                            // lb_MacMaxCSMABackoffs, tb_MacMaxCSMABackoffs and the Read button,
                            // and hides the Set button.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacMaxCSMABackoffs.Visible = true;
                                    tb_MacMaxCSMABackoffs.Visible = true;
                                    btn_ReadMacMaxCSMABackoffs.Visible = true;
                                    btn_SetMacMaxCSMABackoffs.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacMaxCSMABackoffs.Visible = true;
                                    tb_MacMaxCSMABackoffs.Visible = true;
                                    btn_ReadMacMaxCSMABackoffs.Visible = true;
                                    btn_SetMacMaxCSMABackoffs.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacMaxCSMABackoffs.Visible = true;
                                    tb_MacMaxCSMABackoffs.Visible = true;
                                    btn_ReadMacMaxCSMABackoffs.Visible = false;
                                    btn_SetMacMaxCSMABackoffs.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacMaxCSMABackoffs.Visible = false;
                                    tb_MacMaxCSMABackoffs.Visible = false;
                                    btn_ReadMacMaxCSMABackoffs.Visible = false;
                                    btn_SetMacMaxCSMABackoffs.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //Mac Min BE
                        //MAC_Min_BE
                        if (ri.Id == 22)
                        {
                            // Id 22 maps to the min BE row using the standard four-state mapping.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacMinBE.Visible = true;
                                    tb_MacMinBE.Visible = true;
                                    btn_ReadMacMinBE.Visible = true;
                                    btn_SetMacMinBE.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacMinBE.Visible = true;
                                    tb_MacMinBE.Visible = true;
                                    btn_ReadMacMinBE.Visible = true;
                                    btn_SetMacMinBE.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacMinBE.Visible = true;
                                    tb_MacMinBE.Visible = true;
                                    btn_ReadMacMinBE.Visible = false;
                                    btn_SetMacMinBE.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacMinBE.Visible = false;
                                    tb_MacMinBE.Visible = false;
                                    btn_ReadMacMinBE.Visible = false;
                                    btn_SetMacMinBE.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //MAC broadcast max CW enable
                        //MAC_broadcast_max_CW_enable
                        if (ri.Id == 23)
                        {
                            // Id 23 uses a combo box in place of a textbox. This row is served by
                            // the read and write methods further down in this document, and it
                            // follows the same four states.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_MacbroadcastmaxCWenable.Visible = true;
                                    cb_MacbroadcastmaxCWenable.Visible = true;
                                    btn_ReadMacbroadcastmaxCWenable.Visible = true;
                                    btn_SetMacbroadcastmaxCWenable.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_MacbroadcastmaxCWenable.Visible = true;
                                    cb_MacbroadcastmaxCWenable.Visible = true;
                                    btn_ReadMacbroadcastmaxCWenable.Visible = true;
                                    btn_SetMacbroadcastmaxCWenable.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_MacbroadcastmaxCWenable.Visible = true;
                                    cb_MacbroadcastmaxCWenable.Visible = true;
                                    btn_ReadMacbroadcastmaxCWenable.Visible = false;
                                    btn_SetMacbroadcastmaxCWenable.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_MacbroadcastmaxCWenable.Visible = false;
                                    cb_MacbroadcastmaxCWenable.Visible = false;
                                    btn_ReadMacbroadcastmaxCWenable.Visible = false;
                                    btn_SetMacbroadcastmaxCWenable.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //MAC transmit atten
                        //MAC_transmit_atten
                        if (ri.Id == 24)
                        {
                            // Id 24 maps to the transmit attenuation row, whose Read button is
                            // handled by btn_ReadMactransmitatten_Click at the end of this
                            // document.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    lb_Mactransmitatten.Visible = true;
                                    tb_Mactransmitatten.Visible = true;
                                    btn_ReadMactransmitatten.Visible = true;
                                    btn_SetMactransmitatten.Visible = true;
                                    break;

                                case EN_ShowType.ST_Read:
                                    lb_Mactransmitatten.Visible = true;
                                    tb_Mactransmitatten.Visible = true;
                                    btn_ReadMactransmitatten.Visible = true;
                                    btn_SetMactransmitatten.Visible = false;
                                    break;

                                case EN_ShowType.ST_Set:
                                    lb_Mactransmitatten.Visible = true;
                                    tb_Mactransmitatten.Visible = true;
                                    btn_ReadMactransmitatten.Visible = false;
                                    btn_SetMactransmitatten.Visible = true;
                                    break;

                                case EN_ShowType.ST_No:
                                    //hidden
                                    lb_Mactransmitatten.Visible = false;
                                    tb_Mactransmitatten.Visible = false;
                                    btn_ReadMactransmitatten.Visible = false;
                                    btn_SetMactransmitatten.Visible = false;
                                    break;

                                default:
                                    break;
                            }
                        }
                        //MAC_POS_Table
                        if (ri.Id == 25)
                        {
                            // Id 25 controls the position table. ST_All, ST_Read and ST_Set toggle
                            // only its two buttons. ST_No takes tab_PosTable out of tabControl2
                            // instead of hiding controls.
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    btn_ReadMACPosTable.Visible = true;
                                    btn_SetMACPosTable.Visible = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    btn_ReadMACPosTable.Visible = true;
                                    btn_SetMACPosTable.Visible = false;
                                    break;
                                case EN_ShowType.ST_Set:
                                    btn_ReadMACPosTable.Visible = false;
                                    btn_SetMACPosTable.Visible = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    // Nothing in this method adds tab_PosTable back to
                                    // tabControl2. After ST_No removes it, a later ST_All, ST_Read
                                    // or ST_Set entry only changes the two buttons on the detached
                                    // tab, and the tab stays absent from the control.
                                    tabControl2.TabPages.Remove(tab_PosTable);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // Method entries are looked up by Id in a switch. Only Id 1 is handled, and
                    // any other method Id is ignored.
                    if (ri.Type == en_AttrMethod.en_Method)
                    {
                        switch (ri.Id)
                        {
                            //Mac Method
                            case 1:
                                // Id 1 controls the tab_Method page as a whole, not individual
                                // buttons.
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        // The Contains check stops the same page from being added
                                        // twice. A TabPages.Add places the page after the existing
                                        // tabs, so re-adding it can change the tab order.
                                        if (!tabControl2.TabPages.Contains(tab_Method))
                                        {
                                            tabControl2.TabPages.Add(tab_Method);
                                        }
                                        break;
                                    // ST_Read and ST_Set leave the method tab as it is, present or
                                    // absent.
                                    case EN_ShowType.ST_Read:
                                        break;
                                    case EN_ShowType.ST_Set:
                                        break;
                                    // ST_No removes the page only if it is present, so several
                                    // ST_No entries in the list still leave the tab absent.
                                    case EN_ShowType.ST_No:
                                        //hidden
                                        if (tabControl2.TabPages.Contains(tab_Method))
                                        {
                                            tabControl2.TabPages.Remove(tab_Method);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Fetches the broadcast max CW enable flag from the device. Global.Start and Global.End
        /// both receive the button and this form. End runs in finally, so it still runs when the
        /// read throws. The bool result of the read is discarded, because the read method writes
        /// its own success or failure status.
        /// </summary>
        private void btn_ReadMacbroadcastmaxCWenable_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacBroadCastMaxCWEnable();
            }
            catch (Exception ex)
            {
                // Only exceptions reach this line. A read that completes but reports failure has
                // already written its status inside MacBroadCastMaxCWEnable.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        //同上
        private void btn_SetMacbroadcastmaxCWenable_Click(object sender, EventArgs e)
        {
            // Writes the combo box choice to the device, using the same Start, try, catch and End
            // structure as the read handler. A failed check or a failed write is reported inside
            // SetMacBroadCastMaxCWEnable, not here.
            Global.Start((Button)sender, this);
            try
            {
                SetMacBroadCastMaxCWEnable();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns true only when g3PlcMacSetupClass exists and its read through dlmsOper succeeds.
        /// If g3PlcMacSetupClass is null, it returns false without writing any status text.
        /// </summary>
        private bool MacBroadCastMaxCWEnable()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The object is read, then ShowMacBroadCastMaxCWEnable renders
                // MacBroadcastMaxCWEnabled from that same object, so the combo box shows what this
                // read brought back.
                if (g3PlcMacSetupClass.ReadMacBroadCastMaxCWEnabled(dlmsOper))
                {
                    ShowMacBroadCastMaxCWEnable();
                    // The status line is built as Const.S_Read, the label's text, a space and
                    // Const.S_Succ, so the message follows the label caption as set on the form.
                    ShowStatusText(Const.S_Read + lb_MacbroadcastmaxCWenable.Text + " " + Const.S_Succ);
                    return true;
                }
                // On failure the message adds a colon and the ErrorMessage held by
                // dlmsOper.GetClassDLMS, and is shown in the error state.
                ShowStatusText(Const.S_Read + lb_MacbroadcastmaxCWenable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Converts the bool into one of the two combo strings: true gives "Enable" and false gives
        /// "Disable". These strings must stay the same as the one FillMacBroadCastMaxCWEnable
        /// compares against, or a value read and then written back would not survive the round
        /// trip.
        /// </summary>
        private void ShowMacBroadCastMaxCWEnable()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.MacBroadcastMaxCWEnabled)
                {
                    cb_MacbroadcastmaxCWenable.SelectedItem = "Enable";
                }
                else
                {
                    cb_MacbroadcastmaxCWenable.SelectedItem = "Disable";
                }
            }
        }

        /// <summary>
        /// Check runs first, so an empty selection opens the prompt dialog before the null test on
        /// g3PlcMacSetupClass. If the selection is valid but g3PlcMacSetupClass is null, the method
        /// returns false without writing any status text.
        /// </summary>
        private bool SetMacBroadCastMaxCWEnable()
        {
            if (CheckMacBroadCastMaxCWEnable() && g3PlcMacSetupClass != null)
            {
                // Fill must come before the set call, because SetMacBroadcastMaxCWEnabled is given
                // only dlmsOper and the value it sends is the one held on g3PlcMacSetupClass.
                FillMacBroadCastMaxCWEnable();
                if (g3PlcMacSetupClass.SetMacBroadcastMaxCWEnabled(dlmsOper))
                {
                    // Success reporting mirrors the read path, using Const.S_Set in place of
                    // Const.S_Read.
                    ShowStatusText(Const.S_Set + lb_MacbroadcastmaxCWenable.Text + " " + Const.S_Succ);
                    return true;
                }
                // The failure text again comes from dlmsOper.GetClassDLMS.ErrorMessage, so it
                // describes the most recent operation on that object.
                ShowStatusText(Const.S_Set + lb_MacbroadcastmaxCWenable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Maps the selection to a bool by exact, case-sensitive string match: only "Enable" gives
        /// true. For example, "Disable" gives false, and so would "enable". It calls ToString on
        /// SelectedItem, so a selection must exist first; SetMacBroadCastMaxCWEnable ensures this
        /// by running the check before it.
        /// </summary>
        private void FillMacBroadCastMaxCWEnable()
        {
            if (g3PlcMacSetupClass != null)
            {
                g3PlcMacSetupClass.MacBroadcastMaxCWEnabled = cb_MacbroadcastmaxCWenable.SelectedItem.ToString() == "Enable";
                return;
            }
        }

        /// <summary>
        /// Accepts any selected item whose string form is non-empty. A null selection, or an item
        /// whose ToString returns null or "", shows a modal prompt naming the label's text, moves
        /// focus to the combo box and returns false, so nothing is sent.
        /// </summary>
        private bool CheckMacBroadCastMaxCWEnable()
        {
            if (cb_MacbroadcastmaxCWenable.SelectedItem == null || string.IsNullOrEmpty(cb_MacbroadcastmaxCWenable.SelectedItem.ToString()))
            {
                DialogForm.Msg("Please select " + lb_MacbroadcastmaxCWenable.Text);
                cb_MacbroadcastmaxCWenable.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fetches the transmit attenuation through MacTransmitAtten, using the same Start, try,
        /// catch and End structure as the broadcast max CW handlers above. Its return value is
        /// discarded, and exceptions become error status text.
        /// </summary>
        private void btn_ReadMactransmitatten_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacTransmitAtten();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}
