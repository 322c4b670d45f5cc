/*
 * Gives a tab page for reading and writing attributes 2 to 10 of a communication port protection
 * object through a DLMSOperator, and for calling its Reset method. For each attribute, a Read
 * handler asks CommunicationPortProtectionClass to fetch one value and then copies that class
 * property into the attribute's text box or combo box. A Set handler parses the control, stores
 * the result in the same property and asks the class to write it. The class instance is the buffer
 * between the controls and the device, so a property must be filled before its Set call and is
 * read only after its Read call succeeds. On load, the access rights decide which buttons are
 * shown, and the panel-wide Read and Set buttons run only the per-attribute handlers whose buttons
 * are visible.
 */
using System;
using System.Windows.Forms;
using AccessRight;
using BLL;
using SmartSet.Forms.Read;
using Utils;

namespace SmartSet.Forms
{
    public partial class CommunicationPortProtection : TabPageForm
    {
        /// <summary>
        /// Passed unchanged into every Read, Set and Reset call on the class below; this form never
        /// uses it directly.
        /// </summary>
        private DLMSOperator DLMSOperator;
        /// <summary>
        /// Holds the attribute values moving between the controls and the device, plus the lstRight
        /// entries that Load uses to decide which buttons to show.
        /// </summary>
        private CommunicationPortProtectionClass CommunicationPortProtectionClass;
        /// <summary>
        /// Both collaborators come from the caller and are only stored here; no device traffic
        /// happens until a button is clicked.
        /// </summary>
        public CommunicationPortProtection(DLMSOperator dlmsOper,
            CommunicationPortProtectionClass communicationPortProtectionClass)
        {
            // The designer controls must exist before any handler runs, because every handler
            // touches them.
            InitializeComponent();
            this.DLMSOperator = dlmsOper;
            this.CommunicationPortProtectionClass = communicationPortProtectionClass;
        }

        /// <summary>
        /// Attribute 2 is shown as a combo box whose items are ordered so that each item's index
        /// equals the number in its parentheses, which lets the read value be used directly as
        /// SelectedIndex.
        /// </summary>
        private void btn_ReadAttr2_Click(object sender, EventArgs e)
        {
            // Clearing both the text and the selection first means a failed read leaves the box
            // empty instead of showing an older value.
            cbb_Attr2.Text = "";
            cbb_Attr2.SelectedIndex = -1;
            if (this.CommunicationPortProtectionClass.ReadProtectionMode(DLMSOperator))
            {
                // A value with no matching item is shown as its raw number. With three items, a
                // device value of 4 gives Text "4", while a value of 1 selects "(1)
                // locked_on_failed_attempts".
                if (this.CommunicationPortProtectionClass.ProtectionMode >= cbb_Attr2.Items.Count)
                {
                    cbb_Attr2.Text = this.CommunicationPortProtectionClass.ProtectionMode.ToString();
                }
                else
                {
                    cbb_Attr2.SelectedIndex = this.CommunicationPortProtectionClass.ProtectionMode;
                }
                // The status message is built from the label text, so renaming the label also
                // changes this message.
                ShowStatusText("Read " + lbl_Attr2.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr2.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// The value sent is the selected item's index. When nothing is selected, typed text is
        /// accepted instead if it parses as an int.
        /// </summary>
        private void btn_SetAttr2_Click(object sender, EventArgs e)
        {
            // Selecting "(2) unlocked" gives 2 here. Typing "7" with no item selected leaves -1
            // here, and the branch below parses the text to 7.
            int iAttr2 = cbb_Attr2.SelectedIndex;
            if (iAttr2 == -1)
            {
                // Whitespace-only input counts as empty and stops before anything is written.
                if (string.IsNullOrEmpty(cbb_Attr2.Text.Trim()))
                {
                    ShowStatusText(lbl_Attr2.Text + " has no configuration value", en_state.en_error);
                    return;
                }
                else if (!int.TryParse(cbb_Attr2.Text, out iAttr2))
                {
                    ShowStatusText(lbl_Attr2.Text + " needs to be configured as a positive integer", en_state.en_error);
                    return;
                }
            }
            // The property has to be assigned before SetProtectionMode, because that call takes
            // only the operator and sends whatever value the class holds.
            this.CommunicationPortProtectionClass.ProtectionMode = iAttr2;

            if (this.CommunicationPortProtectionClass.SetProtectionMode(DLMSOperator))
            {
                ShowStatusText("Set " + lbl_Attr2.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Set " + lbl_Attr2.Text + " fail", en_state.en_error);
            }
        }


        /// <summary>
        /// Reads attribute 3 and shows it as text. The box is emptied first, so it stays empty when
        /// the read fails.
        /// </summary>
        private void btn_ReadAttr3_Click(object sender, EventArgs e)
        {
            tb_Attr3.Text = "";
            if (this.CommunicationPortProtectionClass.ReadAllowedFailedAttempts(DLMSOperator))
            {
                tb_Attr3.Text = this.CommunicationPortProtectionClass.AllowedFailedAttempts.ToString();
                ShowStatusText("Read " + lbl_Attr3.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr3.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// ushort.TryParse accepts only 0 to 65535. Entering "70000" or "abc" shows the error
        /// message and sends nothing, while "0" parses and is sent.
        /// </summary>
        private void btn_SetAttr3_Click(object sender, EventArgs e)
        {
            ushort AllowedFailedAttempts = 0;
            if (ushort.TryParse(tb_Attr3.Text, out AllowedFailedAttempts))
            {
                // Stored on the class first, because SetAllowedFailedAttempts sends the class's
                // current value.
                this.CommunicationPortProtectionClass.AllowedFailedAttempts = AllowedFailedAttempts;
                if (this.CommunicationPortProtectionClass.SetAllowedFailedAttempts(DLMSOperator))
                {
                    ShowStatusText("Set " + lbl_Attr3.Text + " success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbl_Attr3.Text + " fail", en_state.en_error);
                }
            }
            else
            {
                ShowStatusText(lbl_Attr3.Text + " needs to be configured as a positive integer", en_state.en_error);
            }
        }

        /// <summary>
        /// Same read pattern as attribute 3, for InitialLockoutTime.
        /// </summary>
        private void btn_ReadAttr4_Click(object sender, EventArgs e)
        {
            tb_Attr4.Text = "";
            if (this.CommunicationPortProtectionClass.ReadInitialLockoutTime(DLMSOperator))
            {
                tb_Attr4.Text = this.CommunicationPortProtectionClass.InitialLockoutTime.ToString();
                ShowStatusText("Read " + lbl_Attr4.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr4.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// InitialLockoutTime is parsed as a ushort, so the same 0 to 65535 limit applies, and
        /// out-of-range text never reaches the device.
        /// </summary>
        private void btn_SetAttr4_Click(object sender, EventArgs e)
        {
            ushort InitialLockoutTime = 0;
            if (ushort.TryParse(tb_Attr4.Text, out InitialLockoutTime))
            {
                // The class property is the only channel to SetInitialLockoutTime, so this
                // assignment must come before that call.
                this.CommunicationPortProtectionClass.InitialLockoutTime = InitialLockoutTime;
                if (this.CommunicationPortProtectionClass.SetInitialLockoutTime(DLMSOperator))
                {
                    ShowStatusText("Set " + lbl_Attr4.Text + " success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbl_Attr4.Text + " fail", en_state.en_error);
                }
            }
            else
            {
                ShowStatusText(lbl_Attr4.Text + " needs to be configured as a positive integer", en_state.en_error);
            }
        }

        /// <summary>
        /// Same read pattern, for SteepnessFactor.
        /// </summary>
        private void btn_ReadAttr5_Click(object sender, EventArgs e)
        {
            tb_Attr5.Text = "";
            if (this.CommunicationPortProtectionClass.ReadSteepnessFactor(DLMSOperator))
            {
                tb_Attr5.Text = this.CommunicationPortProtectionClass.SteepnessFactor.ToString();
                ShowStatusText("Read " + lbl_Attr5.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr5.Text + " fail", en_state.en_error);
            }
        }

        /// <summary>
        /// Follows the same parse, store and send order as the other numeric Set handlers.
        /// </summary>
        private void btn_SetAttr5_Click(object sender, EventArgs e)
        {
            // Byte limits the entry to 0..255; text outside that range fails to parse and
            // nothing is sent.
            Byte SteepnessFactor = 0;
            if (Byte.TryParse(tb_Attr5.Text, out SteepnessFactor))
            {
                // Stored on the class first, because SetSteepnessFactor sends the class's current
                // value.
                this.CommunicationPortProtectionClass.SteepnessFactor = SteepnessFactor;
                if (this.CommunicationPortProtectionClass.SetSteepnessFactor(DLMSOperator))
                {
                    ShowStatusText("Set " + lbl_Attr5.Text + " success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbl_Attr5.Text + " fail", en_state.en_error);
                }
            }
            else
            {
                ShowStatusText(lbl_Attr5.Text + " needs to be configured as a positive integer", en_state.en_error);
            }
        }

        /// <summary>
        /// Same read pattern, for MaxLockoutTime.
        /// </summary>
        private void btn_ReadAttr6_Click(object sender, EventArgs e)
        {
            tb_Attr6.Text = "";
            if (this.CommunicationPortProtectionClass.ReadMaxLockoutTime(DLMSOperator))
            {
                tb_Attr6.Text = this.CommunicationPortProtectionClass.MaxLockoutTime.ToString();
                ShowStatusText("Read " + lbl_Attr6.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr6.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// MaxLockoutTime is parsed as a uint, so 0 to 4294967295 is accepted; "4294967296" fails
        /// to parse and nothing is sent.
        /// </summary>
        private void btn_SetAttr6_Click(object sender, EventArgs e)
        {
            uint MaxLockoutTime = 0;
            if (uint.TryParse(tb_Attr6.Text, out MaxLockoutTime))
            {
                this.CommunicationPortProtectionClass.MaxLockoutTime = MaxLockoutTime;
                if (this.CommunicationPortProtectionClass.SetMaxLockoutTime(DLMSOperator))
                {
                    ShowStatusText("Set " + lbl_Attr6.Text + " success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbl_Attr6.Text + " fail", en_state.en_error);
                }
            }
            else
            {
                ShowStatusText(lbl_Attr6.Text + " needs to be configured as a positive integer", en_state.en_error);
            }
        }

        /// <summary>
        /// PortReference is copied into the box as a string, with no number conversion.
        /// </summary>
        private void btn_ReadAttr7_Click(object sender, EventArgs e)
        {
            tb_Attr7.Text = "";
            if (this.CommunicationPortProtectionClass.ReadPortReference(DLMSOperator))
            {
                tb_Attr7.Text = this.CommunicationPortProtectionClass.PortReference;
                ShowStatusText("Read " + lbl_Attr7.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr7.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// Unlike the numeric handlers, this one has no parse step: whatever is in the box,
        /// including an empty string, is stored and sent.
        /// </summary>
        private void btn_SetAttr7_Click(object sender, EventArgs e)
        {
            {
                // Must run before SetPortReference, which sends the class's current PortReference.
                this.CommunicationPortProtectionClass.PortReference = tb_Attr7.Text;
                if (this.CommunicationPortProtectionClass.SetPortReference(DLMSOperator))
                {
                    ShowStatusText("Set " + lbl_Attr7.Text + " success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbl_Attr7.Text + " fail", en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same combo-box pattern as attribute 2, but with the protection status items, whose
        /// indexes again equal their bracketed numbers.
        /// </summary>
        private void btn_ReadAttr8_Click(object sender, EventArgs e)
        {
            cbb_Attr8.Text = "";
            cbb_Attr8.SelectedIndex = -1;
            if (this.CommunicationPortProtectionClass.ReadProtectionStatus(DLMSOperator))
            {
                // With three items, a status of 3 or more is shown as plain text; for example, 5
                // displays "5" with no item selected.
                if (this.CommunicationPortProtectionClass.ProtectionStatus >= cbb_Attr8.Items.Count)
                {
                    cbb_Attr8.Text = this.CommunicationPortProtectionClass.ProtectionStatus.ToString();
                }
                else
                {
                    cbb_Attr8.SelectedIndex = this.CommunicationPortProtectionClass.ProtectionStatus;
                }
                ShowStatusText("Read " + lbl_Attr8.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr8.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// Mirrors the attribute 2 Set handler: the selected index is used when there is one,
        /// otherwise typed text that parses as an int.
        /// </summary>
        private void btn_SetAttr8_Click(object sender, EventArgs e)
        {
            int iAttr8 = cbb_Attr8.SelectedIndex;
            if (iAttr8 == -1)
            {
                if (string.IsNullOrEmpty(cbb_Attr8.Text.Trim()))
                {
                    ShowStatusText(lbl_Attr8.Text + " has no configuration value", en_state.en_error);
                    return;
                }
                else if (!int.TryParse(cbb_Attr8.Text, out iAttr8))
                {
                    ShowStatusText(lbl_Attr8.Text + " needs to be configured as a positive integer", en_state.en_error);
                    return;
                }
            }
            // Assigned before SetProtectionStatus, which sends the class's stored
            // ProtectionStatus.
            this.CommunicationPortProtectionClass.ProtectionStatus = iAttr8;

            if (this.CommunicationPortProtectionClass.SetProtectionStatus(DLMSOperator))
            {
                ShowStatusText("Set " + lbl_Attr8.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Set " + lbl_Attr8.Text + " fail", en_state.en_error);
            }
        }

        /// <summary>
        /// Same read pattern, for FailedAttempts.
        /// </summary>
        private void btn_ReadAttr9_Click(object sender, EventArgs e)
        {
            tb_Attr9.Text = "";
            if (this.CommunicationPortProtectionClass.ReadFailedAttempts(DLMSOperator))
            {
                tb_Attr9.Text = this.CommunicationPortProtectionClass.FailedAttempts.ToString();
                ShowStatusText("Read " + lbl_Attr9.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr9.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// FailedAttempts uses uint parsing, with the same 0 to 4294967295 range as MaxLockoutTime.
        /// </summary>
        private void btn_SetAttr9_Click(object sender, EventArgs e)
        {
            uint FailedAttempts = 0;
            if (uint.TryParse(tb_Attr9.Text, out FailedAttempts))
            {
                this.CommunicationPortProtectionClass.FailedAttempts = FailedAttempts;
                if (this.CommunicationPortProtectionClass.SetFailedAttempts(DLMSOperator))
                {
                    ShowStatusText("Set " + lbl_Attr9.Text + " success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbl_Attr9.Text + " fail", en_state.en_error);
                }
            }
            else
            {
                ShowStatusText(lbl_Attr9.Text + " needs to be configured as a positive integer", en_state.en_error);
            }
        }

        /// <summary>
        /// Same read pattern, for CumulativeFailedAttempts.
        /// </summary>
        private void btn_ReadAttr10_Click(object sender, EventArgs e)
        {
            tb_Attr10.Text = "";
            if (this.CommunicationPortProtectionClass.ReadCumulativeFailedAttempts(DLMSOperator))
            {
                tb_Attr10.Text = this.CommunicationPortProtectionClass.CumulativeFailedAttempts.ToString();
                ShowStatusText("Read " + lbl_Attr10.Text + " success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + lbl_Attr10.Text + " fail", en_state.en_error);
            }
        }
        /// <summary>
        /// Same uint parse, store and send sequence as attribute 9, for CumulativeFailedAttempts.
        /// </summary>
        private void btn_SetAttr10_Click(object sender, EventArgs e)
        {
            uint CumulativeFailedAttempts = 0;
            if (uint.TryParse(tb_Attr10.Text, out CumulativeFailedAttempts))
            {
                this.CommunicationPortProtectionClass.CumulativeFailedAttempts = CumulativeFailedAttempts;
                if (this.CommunicationPortProtectionClass.SetCumulativeFailedAttempts(DLMSOperator))
                {
                    ShowStatusText("Set " + lbl_Attr10.Text + " success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set " + lbl_Attr10.Text + " fail", en_state.en_error);
                }
            }
            else
            {
                ShowStatusText(lbl_Attr10.Text + " needs to be configured as a positive integer", en_state.en_error);
            }
        }


        /// <summary>
        /// Sets button visibility from the rights list before the user can click anything. An
        /// attribute with no matching entry keeps its designer default, and both buttons are
        /// visible by default.
        /// </summary>
        private void CommunicationPortProtection_Load(object sender, EventArgs e)
        {
            // These flags record whether any attribute allowed reading or writing. They decide
            // whether the panel-wide Read and Set buttons are shown.
            bool hasRead = false;
            bool hasWrite = false;
            // Entries are processed in list order. If an id appears twice, the later entry's
            // visibility wins, but a flag set to true by an earlier entry stays true.
            foreach (var rightInfoItem in CommunicationPortProtectionClass.lstRight)
            {
                // Attribute entries are matched by id 2 to 10, one id per panel. Ids outside that
                // range change nothing.
                if (rightInfoItem.Type == en_AttrMethod.en_Attribute)
                {
                    if (rightInfoItem.Id == 2)
                    {
                        // ST_Read shows only the read button and ST_Set only the set button. Any
                        // other right value falls to the last branch and shows both.
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr2.Visible = true;
                            btn_SetAttr2.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr2.Visible = false;
                            btn_SetAttr2.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr2.Visible = true;
                            btn_SetAttr2.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 3)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr3.Visible = true;
                            btn_SetAttr3.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr3.Visible = false;
                            btn_SetAttr3.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr3.Visible = true;
                            btn_SetAttr3.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 4)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr4.Visible = true;
                            btn_SetAttr4.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr4.Visible = false;
                            btn_SetAttr4.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr4.Visible = true;
                            btn_SetAttr4.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 5)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr5.Visible = true;
                            btn_SetAttr5.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr5.Visible = false;
                            btn_SetAttr5.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr5.Visible = true;
                            btn_SetAttr5.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 6)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr6.Visible = true;
                            btn_SetAttr6.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr6.Visible = false;
                            btn_SetAttr6.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr6.Visible = true;
                            btn_SetAttr6.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 7)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr7.Visible = true;
                            btn_SetAttr7.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr7.Visible = false;
                            btn_SetAttr7.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr7.Visible = true;
                            btn_SetAttr7.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 8)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr8.Visible = true;
                            btn_SetAttr8.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr8.Visible = false;
                            btn_SetAttr8.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr8.Visible = true;
                            btn_SetAttr8.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 9)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr9.Visible = true;
                            btn_SetAttr9.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr9.Visible = false;
                            btn_SetAttr9.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr9.Visible = true;
                            btn_SetAttr9.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                    else if (rightInfoItem.Id == 10)
                    {
                        if (rightInfoItem.Right == EN_ShowType.ST_Read)
                        {
                            btn_ReadAttr10.Visible = true;
                            btn_SetAttr10.Visible = false;
                            hasRead = true;
                        }
                        else if (rightInfoItem.Right == EN_ShowType.ST_Set)
                        {
                            btn_ReadAttr10.Visible = false;
                            btn_SetAttr10.Visible = true;
                            hasWrite = true;
                        }
                        else
                        {
                            btn_ReadAttr10.Visible = true;
                            btn_SetAttr10.Visible = true;
                            hasRead = true;
                            hasWrite = true;
                        }
                    }
                }
                else if (rightInfoItem.Type == en_AttrMethod.en_Method)
                {
                    if (rightInfoItem.Id == 1)
                    {
                        // Reset is hidden only for an explicit ST_No. Any other right, or no entry
                        // at all, leaves it visible.
                        if (rightInfoItem.Right == EN_ShowType.ST_No)
                        {
                            btn_Reset.Visible = false;
                        }
                    }
                }
            }

            // If no attribute allowed reading, the panel-wide Read button is hidden, and likewise
            // for Set.
            this.btn_read.Visible = hasRead;
            this.btn_Set.Visible = hasWrite;
            // When only reading is allowed, Set is hidden, so Read moves into Set's slot at (447,
            // 5) next to Exit and leaves no gap.
            if (hasRead && !hasWrite)
            {
                this.btn_read.Location = this.btn_Set.Location;
            }
            // Runs after all visibility and position changes.
            Global.InitFormLanguage(this);
        }

        /// <summary>
        /// Runs each visible per-attribute read handler in order 2 to 10. Each call does its own
        /// device request and reports its own status, so one failure does not stop the others.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Visibility stands in for the read right set in Load. In WinForms, Visible also reads
            // false while a parent is not shown, so this check relies on the form being displayed.
            if (this.btn_ReadAttr2.Visible)
                btn_ReadAttr2_Click(btn_ReadAttr2, null);
            if (this.btn_ReadAttr3.Visible)
                btn_ReadAttr3_Click(btn_ReadAttr3, null);
            if (this.btn_ReadAttr4.Visible)
                btn_ReadAttr4_Click(btn_ReadAttr4, null);
            if (this.btn_ReadAttr5.Visible)
                btn_ReadAttr5_Click(btn_ReadAttr5, null);
            if (this.btn_ReadAttr6.Visible)
                btn_ReadAttr6_Click(btn_ReadAttr6, null);
            if (this.btn_ReadAttr7.Visible)
                btn_ReadAttr7_Click(btn_ReadAttr7, null);
            if (this.btn_ReadAttr8.Visible)
                btn_ReadAttr8_Click(btn_ReadAttr8, null);
            if (this.btn_ReadAttr9.Visible)
                btn_ReadAttr9_Click(btn_ReadAttr9, null);
            if (this.btn_ReadAttr10.Visible)
                btn_ReadAttr10_Click(btn_ReadAttr10, null);
        }

        /// <summary>
        /// Runs each visible per-attribute set handler in order 2 to 10. A parse error or failed
        /// write in one handler returns from that handler only, so later attributes are still sent.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // The handlers ignore sender and e, so passing null EventArgs is harmless here.
            if (this.btn_SetAttr2.Visible)
                btn_SetAttr2_Click(btn_SetAttr2, null);
            if (this.btn_SetAttr3.Visible)
                btn_SetAttr3_Click(btn_SetAttr3, null);
            if (this.btn_SetAttr4.Visible)
                btn_SetAttr4_Click(btn_SetAttr4, null);
            if (this.btn_SetAttr5.Visible)
                btn_SetAttr5_Click(btn_SetAttr5, null);
            if (this.btn_SetAttr6.Visible)
                btn_SetAttr6_Click(btn_SetAttr6, null);
            if (this.btn_SetAttr7.Visible)
                btn_SetAttr7_Click(btn_SetAttr7, null);
            if (this.btn_SetAttr8.Visible)
                btn_SetAttr8_Click(btn_SetAttr8, null);
            if (this.btn_SetAttr9.Visible)
                btn_SetAttr9_Click(btn_SetAttr9, null);
            if (this.btn_SetAttr10.Visible)
                btn_SetAttr10_Click(btn_SetAttr10, null);
        }

        /// <summary>
        /// Calls the object's Reset method through the operator and reports only success or
        /// failure; none of the controls are refreshed afterwards.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (this.CommunicationPortProtectionClass.Reset(DLMSOperator))
            {
                ShowStatusText("Reset  success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Reset  fail", en_state.en_error);
            }
        }
    }
}
