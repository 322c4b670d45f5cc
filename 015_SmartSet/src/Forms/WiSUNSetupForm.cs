/*
 * Reads and writes the Wi-SUN setup attributes 2 to 15 of a meter object, and runs its method 1,
 * through one ClassWiSUNSetup object shared by every handler and reached through DlmsOper. At
 * load, the rights list in CommonBaseClass decides which read and set buttons, attribute panels
 * and tab pages remain, and controls hidden there are recorded in hiddenByRights. Each
 * per-attribute handler brackets its work with Global.Start and Global.End. It writes the OBIS
 * code and attribute id (for attribute 13 also the excluded-channels type) onto the shared object,
 * then either fills its boxes after GetRequest or parses them before SetRequest, and reports
 * through ShowStatusText. The bulk Read and Set-to-meter buttons call those same handlers in a
 * fixed order, skipping controls that Global.IsShownByRights rejects against hiddenByRights. The
 * form must be built with the two-argument constructor, because load and every handler dereference
 * CommonBaseClass and DlmsOper.
 */
using BLL;
using DAL;
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms
{
    public partial class WiSUNSetupForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Gives access to the shared ClassWiSUNSetup object and to GetClassDLMS.ErrorMessage,
        /// which every failure message appends; it stays null when only the parameterless
        /// constructor runs.
        /// </summary>
        private DLMSOperator DlmsOper;
        /// <summary>
        /// Supplies lstRight, which is read once at load to shape the form, and the OBIS code
        /// written onto the shared object before every request.
        /// </summary>
        private Forms.Configure.CommonBaseClass CommonBaseClass;
        /// <summary>
        /// Controls hidden at load because of rights. A HashSet keeps one entry when the same
        /// control is added twice, and Remove lets attribute 13 undo the default recording of its
        /// structure panel.
        /// </summary>
        private readonly HashSet<Control> hiddenByRights = new HashSet<Control>();

        /// <summary>
        /// Builds only the designer controls and leaves both references null. Load reads
        /// CommonBaseClass.lstRight, so a form made this way throws a NullReferenceException when
        /// it loads.
        /// </summary>
        public WiSUNSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent has built every control
        /// before the two references are stored.
        /// </summary>
        public WiSUNSetupForm(DLMSOperator dlmsOper, SmartSet.Forms.Configure.CommonBaseClass baseClass)
            : this()
        {
            DlmsOper = dlmsOper;
            CommonBaseClass = baseClass;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WiSUNSetupForm_Load(object sender, EventArgs e)
        {
            // Attribute 13 starts with the bit-string panel on the General tab shown and the
            // structure panel on the Structure tab hidden and recorded. A rights list with no Id
            // 13 entry, or no list at all, therefore leaves only the bit-string form reachable.
            pl_Attr13_Bitstring.Visible = true;
            pl_Attr13_Structure.Visible = false;
            hiddenByRights.Add(pl_Attr13_Structure);
            // With a null or empty rights list nothing below runs, so every button keeps its
            // designer visibility and both tab pages remain.
            if (CommonBaseClass.lstRight != null && CommonBaseClass.lstRight.Count > 0)
            {
                // isVisable becomes true when any attribute allows reading and isSetVisable when
                // any allows setting. After the loop they decide whether btn_read and btn_Set are
                // shown.
                bool isVisable = false;
                bool isSetVisable = false;
                // btnTypeStructureVisable is raised by attributes whose controls sit on the
                // General tab (2 to 10, 12, 14 and the bit-string form of 13).
                // btnTypeBitStringVisable is raised by those on the Structure tab (11, 15 and the
                // structure form of 13). A flag left false removes its tab after the loop.
                bool btnTypeStructureVisable = false;
                bool btnTypeBitStringVisable = false;
                // Counts every attribute entry, including duplicates and ST_No entries, because
                // only the number of entries is tested below.
                int count = 0; //可见配置项
                // Entries are applied in list order, so a later entry for the same Id overrides
                // the button visibility set by an earlier one. Flags raised by the earlier entry
                // stay raised.
                foreach (RightInfo item in CommonBaseClass.lstRight)
                {
                    //根据权限初始化按钮可用值
                    if (item.Type == en_AttrMethod.en_Attribute)
                    {
                        count += 1;
                        // Each Id block follows one pattern. ST_All shows both buttons. ST_Read or
                        // ST_Set shows one button and records the other. ST_No hides and records
                        // the whole panel without raising any flag. Any other right value leaves
                        // the controls as designed.
                        if (item.Id == 2)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr2Read.Visible = true;
                                this.btn_Attr2Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                // Raising this flag keeps the General tab, which holds the network
                                // name panel.
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr2Read.Visible = true;
                                this.btn_Attr2Set.Visible = false;
                                // Recording the hidden Set button lets the bulk Set leave
                                // attribute 2 out while its Read button and panel remain.
                                hiddenByRights.Add(this.btn_Attr2Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr2Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr2Read);
                                this.btn_Attr2Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                // Hiding the panel hides its label, text box and both buttons
                                // together. Because no flag is raised, a list giving every
                                // General-tab attribute ST_No removes the General tab below.
                                this.pl_Attr2.Visible = false;
                                hiddenByRights.Add(this.pl_Attr2);
                            }
                        }
                        if (item.Id == 3)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr3Read.Visible = true;
                                this.btn_Attr3Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr3Read.Visible = true;
                                this.btn_Attr3Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr3Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr3Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr3Read);
                                this.btn_Attr3Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr3.Visible = false;
                                hiddenByRights.Add(this.pl_Attr3);
                            }
                        }
                        // Attribute 4 (pan id) uses the same four-way right handling; only its Set
                        // handler parses a ushort rather than a byte.
                        if (item.Id == 4)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr4Read.Visible = true;
                                this.btn_Attr4Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr4Read.Visible = true;
                                this.btn_Attr4Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr4Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr4Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr4Read);
                                this.btn_Attr4Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr4.Visible = false;
                                hiddenByRights.Add(this.pl_Attr4);
                            }
                        }
                        if (item.Id == 5)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr5Read.Visible = true;
                                this.btn_Attr5Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr5Read.Visible = true;
                                this.btn_Attr5Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr5Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr5Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr5Read);
                                this.btn_Attr5Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr5.Visible = false;
                                hiddenByRights.Add(this.pl_Attr5);
                            }
                        }
                        // Attributes 5 to 10 repeat the pattern; each records only its own button
                        // or panel, so rights on one never hide another.
                        if (item.Id == 6)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr6Read.Visible = true;
                                this.btn_Attr6Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr6Read.Visible = true;
                                this.btn_Attr6Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr6Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr6Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr6Read);
                                this.btn_Attr6Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr6.Visible = false;
                                hiddenByRights.Add(this.pl_Attr6);
                            }
                        }
                        if (item.Id == 7)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr7Read.Visible = true;
                                this.btn_Attr7Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr7Read.Visible = true;
                                this.btn_Attr7Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr7Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr7Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr7Read);
                                this.btn_Attr7Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr7.Visible = false;
                                hiddenByRights.Add(this.pl_Attr7);
                            }
                        }
                        if (item.Id == 8)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr8Read.Visible = true;
                                this.btn_Attr8Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr8Read.Visible = true;
                                this.btn_Attr8Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr8Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr8Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr8Read);
                                this.btn_Attr8Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr8.Visible = false;
                                hiddenByRights.Add(this.pl_Attr8);
                            }
                        }
                        if (item.Id == 9)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr9Read.Visible = true;
                                this.btn_Attr9Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr9Read.Visible = true;
                                this.btn_Attr9Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr9Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr9Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr9Read);
                                this.btn_Attr9Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr9.Visible = false;
                                hiddenByRights.Add(this.pl_Attr9);
                            }
                        }
                        if (item.Id == 10)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr10Read.Visible = true;
                                this.btn_Attr10Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr10Read.Visible = true;
                                this.btn_Attr10Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr10Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr10Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr10Read);
                                this.btn_Attr10Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr10.Visible = false;
                                hiddenByRights.Add(this.pl_Attr10);
                            }
                        }
                        // Attribute 11 lives in a group box on the Structure tab, so every
                        // granting right raises btnTypeBitStringVisable rather than the
                        // General-tab flag.
                        if (item.Id == 11)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr11Read.Visible = true;
                                this.btn_Attr11Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeBitStringVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr11Read.Visible = true;
                                this.btn_Attr11Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr11Set);
                                isVisable = true;
                                btnTypeBitStringVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr11Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr11Read);
                                this.btn_Attr11Set.Visible = true;
                                isSetVisable = true;
                                btnTypeBitStringVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                // Hiding pl_Attr11 alone does not remove the Structure tab if
                                // attribute 15 or the structure form of 13 raises its flag.
                                this.pl_Attr11.Visible = false;
                                hiddenByRights.Add(this.pl_Attr11);
                            }
                        }
                        if (item.Id == 12)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr12Read.Visible = true;
                                this.btn_Attr12Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr12Read.Visible = true;
                                this.btn_Attr12Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr12Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr12Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr12Read);
                                this.btn_Attr12Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr12.Visible = false;
                                hiddenByRights.Add(this.pl_Attr12);
                            }
                        }
                        // Attribute 13 has two layouts. item.Special equal to "Structure" selects
                        // the range-list panel on the Structure tab; any other value, null
                        // included, keeps the bit-string panel on the General tab.
                        if (item.Id == 13)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                if (item.Special == "Structure")
                                {
                                    this.btn_Attr13Read_Structure.Visible = true;
                                    this.btn_Attr13Set_Structure.Visible = true;
                                    isVisable = true;
                                    isSetVisable = true;
                                    btnTypeBitStringVisable = true;
                                    // The panels swap here. Remove cancels the recording made at
                                    // the start of load, so the structure panel no longer counts
                                    // as hidden for the bulk read and set.
                                    this.pl_Attr13_Bitstring.Visible = false;
                                    hiddenByRights.Add(this.pl_Attr13_Bitstring);
                                    this.pl_Attr13_Structure.Visible = true;
                                    hiddenByRights.Remove(this.pl_Attr13_Structure);
                                }
                                else
                                {
                                    this.btn_Attr13Read_Bitstring.Visible = true;
                                    this.btn_Attr13Set_Bitstring.Visible = true;
                                    isVisable = true;
                                    isSetVisable = true;
                                    btnTypeStructureVisable = true;
                                    // The structure panel is already in the set from the start of
                                    // load, so this Add leaves one entry.
                                    this.pl_Attr13_Structure.Visible = false;
                                    hiddenByRights.Add(this.pl_Attr13_Structure);
                                }
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                if (item.Special == "Structure")
                                {
                                    this.btn_Attr13Read_Structure.Visible = true;
                                    this.btn_Attr13Set_Structure.Visible = false;
                                    hiddenByRights.Add(this.btn_Attr13Set_Structure);
                                    isVisable = true;
                                    // The read-only structure form still raises the Structure-tab
                                    // flag, so that tab survives even when attributes 11 and 15
                                    // are denied.
                                    btnTypeBitStringVisable = true;
                                    this.pl_Attr13_Bitstring.Visible = false;
                                    hiddenByRights.Add(this.pl_Attr13_Bitstring);
                                    this.pl_Attr13_Structure.Visible = true;
                                    hiddenByRights.Remove(this.pl_Attr13_Structure);
                                }
                                else
                                {
                                    this.btn_Attr13Read_Bitstring.Visible = true;
                                    this.btn_Attr13Set_Bitstring.Visible = false;
                                    hiddenByRights.Add(this.btn_Attr13Set_Bitstring);
                                    isVisable = true;
                                    btnTypeStructureVisable = true;
                                    this.pl_Attr13_Structure.Visible = false;
                                    hiddenByRights.Add(this.pl_Attr13_Structure);
                                }
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                if (item.Special == "Structure")
                                {
                                    this.btn_Attr13Read_Structure.Visible = false;
                                    hiddenByRights.Add(this.btn_Attr13Read_Structure);
                                    this.btn_Attr13Set_Structure.Visible = true;
                                    isSetVisable = true;
                                    // With ST_Set only the structure Set button shows; the Read
                                    // button is recorded so the bulk Read skips the range list.
                                    btnTypeBitStringVisable = true;
                                    this.pl_Attr13_Bitstring.Visible = false;
                                    hiddenByRights.Add(this.pl_Attr13_Bitstring);
                                    this.pl_Attr13_Structure.Visible = true;
                                    hiddenByRights.Remove(this.pl_Attr13_Structure);
                                }
                                else
                                {
                                    this.btn_Attr13Read_Bitstring.Visible = false;
                                    hiddenByRights.Add(this.btn_Attr13Read_Bitstring);
                                    this.btn_Attr13Set_Bitstring.Visible = true;
                                    isSetVisable = true;
                                    btnTypeStructureVisable = true;
                                    this.pl_Attr13_Structure.Visible = false;
                                    hiddenByRights.Add(this.pl_Attr13_Structure);
                                }
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                // ST_No hides and records both layouts and raises no flag, so
                                // neither tab is kept on account of attribute 13.
                                this.pl_Attr13_Bitstring.Visible = false;
                                hiddenByRights.Add(this.pl_Attr13_Bitstring);
                                this.pl_Attr13_Structure.Visible = false;
                                hiddenByRights.Add(this.pl_Attr13_Structure);
                            }
                        }
                        // Attribute 14 (join state) uses the General-tab pattern; only its Set
                        // handler writes the join state.
                        if (item.Id == 14)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr14Read.Visible = true;
                                this.btn_Attr14Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr14Read.Visible = true;
                                this.btn_Attr14Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr14Set);
                                isVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr14Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr14Read);
                                this.btn_Attr14Set.Visible = true;
                                isSetVisable = true;
                                btnTypeStructureVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                this.pl_Attr14.Visible = false;
                                hiddenByRights.Add(this.pl_Attr14);
                            }
                        }
                        // Attribute 15 is the second group box on the Structure tab and raises the
                        // same flag as attribute 11.
                        if (item.Id == 15)
                        {
                            if (item.Right == EN_ShowType.ST_All)
                            {
                                this.btn_Attr15Read.Visible = true;
                                this.btn_Attr15Set.Visible = true;
                                isVisable = true;
                                isSetVisable = true;
                                btnTypeBitStringVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Read)
                            {
                                this.btn_Attr15Read.Visible = true;
                                this.btn_Attr15Set.Visible = false;
                                hiddenByRights.Add(this.btn_Attr15Set);
                                isVisable = true;
                                btnTypeBitStringVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_Set)
                            {
                                this.btn_Attr15Read.Visible = false;
                                hiddenByRights.Add(this.btn_Attr15Read);
                                this.btn_Attr15Set.Visible = true;
                                isSetVisable = true;
                                btnTypeBitStringVisable = true;
                            }
                            else if (item.Right == EN_ShowType.ST_No)
                            {
                                // Hiding pl_Attr15 hides both of its text boxes and the two
                                // buttons inside the group box.
                                this.pl_Attr15.Visible = false;
                                hiddenByRights.Add(this.pl_Attr15);
                            }
                        }
                    }
                    else if (item.Type == en_AttrMethod.en_Method)
                    {
                        // Only method 1 is handled. ST_No hides the reset button without recording
                        // it, which the bulk buttons do not need because they never call it. Other
                        // method ids and rights leave the button as designed.
                        switch (item.Id)
                        {
                            case 1:
                                {
                                    if (item.Right == EN_ShowType.ST_No)
                                    {
                                        this.btn_Method1.Visible = false;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                // The bulk buttons change only when at least 14 attribute entries were seen, one
                // per Id from 2 to 15. With 13 entries, for example, btn_read and btn_Set keep
                // their designer visibility even if every entry was ST_No.
                if (count >= 14)
                {
                    // Read shows if any entry was ST_All or ST_Read, and Set shows if any entry
                    // was ST_All or ST_Set. For example, all ST_Read hides btn_Set.
                    this.btn_read.Visible = isVisable;
                    this.btn_Set.Visible = isSetVisable;
                }
                if (!btnTypeStructureVisable)
                {
                    // Index 0 is tp_General because the designer adds it first. Neither removal
                    // changes the other's target, so these two steps can run in either order.
                    tabControl2.Controls.RemoveAt(0);
                }
                if (!btnTypeBitStringVisable)
                {
                    tabControl2.Controls.Remove(tp_Structure);
                }
            }
        }

        //Attr2,读取
        private void btn_Attr2Read_Click(object sender, EventArgs e)
        {
            // Global.Start and the Global.End in finally receive the clicked button and the form.
            // The bulk buttons pass the per-attribute button as sender so the Button cast still
            // holds.
            Global.Start((Button)sender, this);
            try
            {
                // The OBIS code and attribute id are written before every request because the
                // ClassWiSUNSetup object is shared by all handlers and keeps whatever the previous
                // request left on it.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.Obis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 2;
                // A false result means the read failed without an exception; the reason comes from
                // GetClassDLMS.ErrorMessage and the text box keeps its old value.
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // NetworkName is held as an octet string, and Global.OctetStringToString turns
                    // it into display text; the Set handler reverses this with
                    // Global.StringToOctetString.
                    this.tb_Attr2.Text = Global.OctetStringToString(DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.NetworkName);
                    ShowStatusText(Const.S_Read + this.lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr2.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes an error status instead of escaping. A bulk read therefore
                // goes on to the next attribute after one fails.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs after success, failure and exception alike, so Start and End always pair.
                Global.End((Button)sender, this);
            }
        }
        //Attr2,设置
        private void btn_Attr2Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 2;
                // The box text is converted and stored as typed, an empty box included; no length
                // check happens in this handler.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.NetworkName = Global.StringToOctetString(this.tb_Attr2.Text);
                // The new value is placed on the shared object before SetRequest, after the OBIS
                // code and attribute id, so the request has all three when it runs.
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr2.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr2.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr3,读取
        private void btn_Attr3Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 3;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // RoutingMethod is shown with ToString as plain decimal text, which is the
                    // form the Set handler's byte.Parse reads back.
                    this.tb_Attr3.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.RoutingMethod.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr3.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr3,设置
        private void btn_Attr3Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 3;
                // byte.Parse accepts 0 to 255. "256" throws OverflowException and an empty box
                // throws FormatException; either is shown by the catch, and no request is sent
                // because parsing comes before SetRequest.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.RoutingMethod = byte.Parse(this.tb_Attr3.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr3.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr3.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr4,读取
        private void btn_Attr4Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 4;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // PanId is shown in decimal, not hex, matching the ushort.Parse used on set.
                    this.tb_Attr4.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.PanId.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr4.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr4,设置
        private void btn_Attr4Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 4;
                // ushort.Parse bounds the pan id to 0 to 65535: "65535" is sent, while "65536"
                // overflows and stops the set before any request.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.PanId = ushort.Parse(this.tb_Attr4.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr4.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr4.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr5,读取
        private void btn_Attr5Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 5;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // A failed read leaves the previous text in the box, so an older value can
                    // remain visible next to the error status.
                    this.tb_Attr5.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DiscImin.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr5.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr5,设置
        private void btn_Attr5Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 5;
                // byte.Parse with its default style allows leading and trailing spaces, so " 7 "
                // sends 7.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DiscImin = byte.Parse(this.tb_Attr5.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr5.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr5.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr6,读取
        private void btn_Attr6Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 6;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // Reads only write the text box and nothing is cached on the form, so a later
                    // Set sends whatever the box holds when clicked.
                    this.tb_Attr6.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DiscImax.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr6.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr6,设置
        private void btn_Attr6Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 6;
                // A hex entry such as "0x1F" is rejected by byte.Parse with FormatException and
                // reported in the status line.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DiscImax = byte.Parse(this.tb_Attr6.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr6.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr6.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr7,读取
        private void btn_Attr7Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 7;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // DataMessageImin and DataMessageImax come from separate requests, attribute 7
                    // and attribute 8, each with its own status message.
                    this.tb_Attr7.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DataMessageImin.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr7.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr7.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr7,设置
        private void btn_Attr7Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 7;
                // Parsing happens inside the try, so a bad entry ends this handler only and the
                // bulk Set moves on to attribute 8.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DataMessageImin = byte.Parse(this.tb_Attr7.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr7.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr7.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr8,读取
        private void btn_Attr8Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 8;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // The status text is built from the label text, so renaming the label changes
                    // the status wording.
                    this.tb_Attr8.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DataMessageImax.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr8.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr8.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr8,设置
        private void btn_Attr8Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 8;
                // Same byte range as the other interval fields: 0 to 255; a value outside it never
                // reaches SetRequest.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DataMessageImax = byte.Parse(this.tb_Attr8.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr8.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr8.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr9,读取
        private void btn_Attr9Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 9;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // DefaultDioIntervalMin is displayed through ToString with no unit conversion;
                    // the box shows the raw number held by the shared object.
                    this.tb_Attr9.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DefaultDioIntervalMin.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr9.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr9.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr9,设置
        private void btn_Attr9Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 9;
                // The raw number typed is sent as is, for example "15" sends 15; no scaling is
                // applied here.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DefaultDioIntervalMin = byte.Parse(this.tb_Attr9.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr9.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr9.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr10,读取
        private void btn_Attr10Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 10;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // DefaultDioIntervalDoublings is also shown as a raw decimal number.
                    this.tb_Attr10.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DefaultDioIntervalDoublings.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr10.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr10.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr10,设置
        private void btn_Attr10Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 10;
                // A negative entry such as "-1" is outside byte's range and throws
                // OverflowException before any request.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.DefaultDioIntervalDoublings = byte.Parse(this.tb_Attr10.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr10.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr10.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr12,读取
        private void btn_Attr12Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 12;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // ChannelFunction appears as decimal text; attribute 12 has no dedicated field
                    // type beyond the byte parsed on set.
                    this.tb_Attr12.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ChannelFunction.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr12.Text + " " + Const.S_Succ);
                }
                else
                {       
                    ShowStatusText(Const.S_Read + this.lbl_Attr12.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr12,设置
        private void btn_Attr12Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 12;
                // Attribute 11 is skipped in the numbering of this group because it is set from
                // the Structure tab handlers below.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ChannelFunction = byte.Parse(this.tb_Attr12.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr12.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr12.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr13,读取
        private void btn_Attr13Read_Bitstring_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 13;
                // Selects the mask form of attribute 13 on the shared object before the request.
                // The structure handlers set ExcludedChannelRanges, which would otherwise persist
                // into this read.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelsType = ClassWiSUNSetup.En_ExcludedChannelsType.ExcludedChannelMask;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // ExcludedChannelMask is a string and is shown exactly as the shared object
                    // holds it, with no conversion.
                    this.tb_Attr13_Bitstring.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelMask;
                    ShowStatusText(Const.S_Read + this.lbl_Attr13_Bitstring.Text + " " + Const.S_Succ);
                }
                else
                {      
                    ShowStatusText(Const.S_Read + this.lbl_Attr13_Bitstring.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr13,设置
        private void btn_Attr13Set_Bitstring_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // All three assignments only need to come before SetRequest; their order among
                // themselves does not matter.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelsType = ClassWiSUNSetup.En_ExcludedChannelsType.ExcludedChannelMask;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 13;
                // The box text is passed through unchanged, so its format is left to the shared
                // object when it builds the request.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelMask = this.tb_Attr13_Bitstring.Text;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr13_Bitstring.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr13_Bitstring.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr14,读取
        private void btn_Attr14Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 14;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // After the reset method runs, reading attribute 14 again is how the form
                    // shows the new join state; the reset handler does not refresh this box.
                    this.tb_Attr14.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.JoinState.ToString();
                    ShowStatusText(Const.S_Read + this.lbl_Attr14.Text + " " + Const.S_Succ);
                }
                else
                {      
                    ShowStatusText(Const.S_Read + this.lbl_Attr14.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr14,设置
        private void btn_Attr14Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 14;
                // JoinState is parsed as a byte like the other General-tab numbers, so "256" fails
                // before any request.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.JoinState = byte.Parse(this.tb_Attr14.Text);
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr14.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lbl_Attr14.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr11,读取
        private void btn_Attr11Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 11;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // One GetRequest on attribute 11 fills both channel-plan boxes. The status
                    // names the group box because no single label covers both fields.
                    this.tb_Attr11_Ocd.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ChannelPlan.OperatingClassDesignator.ToString();
                    this.tb_Attr11_Rdi.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ChannelPlan.RegulatoryDomainIdentifier.ToString();
                    ShowStatusText(Const.S_Read + this.gb_Attr11.Text + " " + Const.S_Succ);
                }
                else
                {      
                    ShowStatusText(Const.S_Read + this.gb_Attr11.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr11,设置
        private void btn_Attr11Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // A new ChannelPlan is built from both boxes before anything is sent, so a bad
                // value in either box stops the whole set.
                Melsazo.DLMS.ChannelPlan Attr11 = new Melsazo.DLMS.ChannelPlan();
                // The designator is parsed first. If both boxes are invalid, the reported
                // exception is the one from this box.
                Attr11.OperatingClassDesignator = byte.Parse(tb_Attr11_Ocd.Text);
                Attr11.RegulatoryDomainIdentifier = byte.Parse(tb_Attr11_Rdi.Text);
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 11;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ChannelPlan = Attr11;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.gb_Attr11.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_Attr11.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr13,读取
        private void btn_Attr13Read_Structure_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Selects the range form of attribute 13 on the shared object, overriding any mask
                // selection left by the bit-string handlers.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelsType = ClassWiSUNSetup.En_ExcludedChannelsType.ExcludedChannelRanges;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 13;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // NumberOfRanges is shown as reported and is not checked against the number of
                    // rows added below.
                    this.tb_Attr13_Nor.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelRanges.NumberOfRanges.ToString();
                    // Clearing first keeps repeated reads from stacking rows from earlier reads.
                    dgv_Rl.Rows.Clear();
                    // A null RangesList leaves the grid empty while the count box may still show a
                    // number.
                    if (this.DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelRanges.RangesList != null)
                    {
                        foreach (Melsazo.DLMS.ChannelRange item in DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelRanges.RangesList)
                        {
                            // Each range becomes one row, start channel in the first column and
                            // end channel in the second.
                            dgv_Rl.Rows.Add(new object[] { item.StartChannelNumber, item.EndChannelNumber });
                        }
                    }
                    ShowStatusText(Const.S_Read + gb_Attr13_Structure.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_Attr13_Structure.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr13,设置
        private void btn_Attr13Set_Structure_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Melsazo.DLMS.ExcludedChannelRanges Attr13 = new Melsazo.DLMS.ExcludedChannelRanges();
                // sbyte.Parse limits the count to -128 to 127. It is taken from the box, not from
                // the grid, so "3" with two filled rows sends 3 together with two ranges.
                Attr13.NumberOfRanges = sbyte.Parse(tb_Attr13_Nor.Text);
                List<Melsazo.DLMS.ChannelRange> rangesList = new List<Melsazo.DLMS.ChannelRange>();
                // The grid's new-row placeholder has null cells, which String.Format renders as
                // empty text, so the check below skips it.
                foreach (DataGridViewRow row in dgv_Rl.Rows)
                {
                    // A row is kept only when both cells format to non-empty text; a row with
                    // start "5" and an empty end is dropped without a message.
                    if (!String.IsNullOrEmpty(String.Format("{0}", row.Cells[0].Value)) && !String.IsNullOrEmpty(String.Format("{0}", row.Cells[1].Value)))
                    {
                        // Convert.ToUInt16 accepts 0 to 65535. A cell such as "70000" throws
                        // OverflowException and "x" throws FormatException, ending the set before
                        // any request.
                        rangesList.Add(new Melsazo.DLMS.ChannelRange() { StartChannelNumber = Convert.ToUInt16(row.Cells[0].Value), EndChannelNumber = Convert.ToUInt16(row.Cells[1].Value) });
                    }
                }
                // An empty grid gives an empty array, not null.
                Attr13.RangesList = rangesList.ToArray();
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelsType = ClassWiSUNSetup.En_ExcludedChannelsType.ExcludedChannelRanges;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 13;
                // The whole ExcludedChannelRanges object is replaced on the shared object, so
                // nothing from an earlier read carries into this set.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ExcludedChannelRanges = Attr13;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.gb_Attr13_Structure.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_Attr13_Structure.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr15,读取
        private void btn_Attr15Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 15;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.GetRequest())
                {
                    // ExcludedChannels is a string shown as held, while NumChannels is a number
                    // converted with ToString.
                    this.tb_Attr15_Ec.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.RegChannelExclusions.ExcludedChannels;
                    this.tb_Attr15_Nc.Text = DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.RegChannelExclusions.NumChannels.ToString();
                    ShowStatusText(Const.S_Read + this.gb_Attr15.Text + " " + Const.S_Succ);
                }
                else
                {      
                    ShowStatusText(Const.S_Read + this.gb_Attr15.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        //Attr15,设置
        private void btn_Attr15Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Melsazo.DLMS.RegChannelExclusions Attr15 = new Melsazo.DLMS.RegChannelExclusions();
                // NumChannels is parsed as a byte, 0 to 255. ExcludedChannels is copied as text
                // with no check against that count.
                Attr15.NumChannels = byte.Parse(tb_Attr15_Nc.Text);
                Attr15.ExcludedChannels = this.tb_Attr15_Ec.Text;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.AttributeID = 15;
                // The new RegChannelExclusions object replaces any earlier one on the shared
                // object before SetRequest.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.RegChannelExclusions = Attr15;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.SetRequest())
                {
                    ShowStatusText(Const.S_Set + this.gb_Attr15.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_Attr15.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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

        //退出
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // onDelagateClose comes from the base form; with no subscriber the Exit button does
            // nothing.
            if (this.onDelagateClose != null)
                this.onDelagateClose();
        }

        /// <summary>
        /// 执行方法1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Method1_Click(object sender, EventArgs e)
        {
            // Same bracketing as the attribute handlers, but a method id is set rather than an
            // attribute id.
            Global.Start((Button)sender, this);
            try
            {
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.OBISCode = CommonBaseClass.oBis;
                // Only MethodID is written here. Every attribute request writes its own
                // AttributeID first, so running the reset does not disturb later reads or sets.
                DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.MethodID = 1;
                if (DlmsOper.GetClassDLMS._classDLMS.ClassWiSUNSetup.ResetJoinState())
                {
                    // The status is built from the button text, since there is no label for the
                    // method.
                    ShowStatusText(this.btn_Method1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_Method1.Text + " " + Const.S_Fail + ":" + DlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
        /// 读取，读取全部配置项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_read_Click(object sender, EventArgs e)
        {
            //读取常规
            if (IsShownByRights(this.btn_Attr2Read))
            {
                // An attribute whose button, panel or tab page was hidden or removed at load
                // is skipped here; one on a tab page that is only not selected is still read.
                btn_Attr2Read_Click(this.btn_Attr2Read, e);
            }
            // The order is fixed: attributes 2 to 12, then 14 and 15, with both forms of 13 last.
            // Each call is independent and catches its own exceptions, so one failure only adds an
            // error status.
            if (IsShownByRights(this.btn_Attr3Read))
            {
                btn_Attr3Read_Click(this.btn_Attr3Read, e);
            }
            if (IsShownByRights(this.btn_Attr4Read))
            {
                btn_Attr4Read_Click(this.btn_Attr4Read, e);
            }
            if (IsShownByRights(this.btn_Attr5Read))
            {
                btn_Attr5Read_Click(this.btn_Attr5Read, e);
            }
            if (IsShownByRights(this.btn_Attr6Read))
            {
                btn_Attr6Read_Click(this.btn_Attr6Read, e);
            }
            if (IsShownByRights(this.btn_Attr7Read))
            {
                btn_Attr7Read_Click(this.btn_Attr7Read, e);
            }
            if (IsShownByRights(this.btn_Attr8Read))
            {
                btn_Attr8Read_Click(this.btn_Attr8Read, e);
            }
            if (IsShownByRights(this.btn_Attr9Read))
            {
                btn_Attr9Read_Click(this.btn_Attr9Read, e);
            }
            if (IsShownByRights(this.btn_Attr10Read))
            {
                btn_Attr10Read_Click(this.btn_Attr10Read, e);
            }
            // Attribute 11 is read here although its controls sit on the Structure tab; the tab
            // does not need to be selected.
            if (IsShownByRights(this.btn_Attr11Read))
            {
                btn_Attr11Read_Click(this.btn_Attr11Read, e);
            }
            if (IsShownByRights(this.btn_Attr12Read))
            {
                btn_Attr12Read_Click(this.btn_Attr12Read, e);
            }
            if (IsShownByRights(this.btn_Attr14Read))
            {
                btn_Attr14Read_Click(this.btn_Attr14Read, e);
            }
            if (IsShownByRights(this.btn_Attr15Read))
            {
                btn_Attr15Read_Click(this.btn_Attr15Read, e);
            }
            // Both attribute 13 forms are tried. Load always records at least one of the two
            // panels, so at most one form is expected to pass the rights check.
            if (IsShownByRights(this.btn_Attr13Read_Bitstring))
            {
                btn_Attr13Read_Bitstring_Click(this.btn_Attr13Read_Bitstring, e);
            }
            if (IsShownByRights(this.btn_Attr13Read_Structure))
            {
                btn_Attr13Read_Structure_Click(this.btn_Attr13Read_Structure, e);
            }
        }
        /// <summary>
        /// Passes the control, this form and the controls recorded at load to
        /// Global.IsShownByRights, which the bulk Read and Set use for every per-attribute button.
        /// </summary>
        private bool IsShownByRights(Control ctl)
        {
            // hiddenByRights is filled only during load, so the result reflects the rights in
            // force when the form was loaded.
            return Global.IsShownByRights(ctl, this, hiddenByRights);
        }
        /// <summary>
        /// 设置，设置全部配置项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            //设置常规
            if (IsShownByRights(this.btn_Attr2Set))
            {
                // The set order mirrors the read order. Each Set handler parses its own box, so
                // one bad entry fails only that attribute.
                btn_Attr2Set_Click(this.btn_Attr2Set, e);
            }
            if (IsShownByRights(this.btn_Attr3Set))
            {
                btn_Attr3Set_Click(this.btn_Attr3Set, e);
            }
            if (IsShownByRights(this.btn_Attr4Set))
            {
                btn_Attr4Set_Click(this.btn_Attr4Set, e);
            }
            if (IsShownByRights(this.btn_Attr5Set))
            {
                btn_Attr5Set_Click(this.btn_Attr5Set, e);
            }
            if (IsShownByRights(this.btn_Attr6Set))
            {
                btn_Attr6Set_Click(this.btn_Attr6Set, e);
            }
            if (IsShownByRights(this.btn_Attr7Set))
            {
                btn_Attr7Set_Click(this.btn_Attr7Set, e);
            }
            if (IsShownByRights(this.btn_Attr8Set))
            {
                btn_Attr8Set_Click(this.btn_Attr8Set, e);
            }
            if (IsShownByRights(this.btn_Attr9Set))
            {
                btn_Attr9Set_Click(this.btn_Attr9Set, e);
            }
            if (IsShownByRights(this.btn_Attr10Set))
            {
                btn_Attr10Set_Click(this.btn_Attr10Set, e);
            }
            // The channel plan set sends both its fields in one request, so a bad entry in either
            // box fails attribute 11 as a whole.
            if (IsShownByRights(this.btn_Attr11Set))
            {
                btn_Attr11Set_Click(this.btn_Attr11Set, e);
            }
            if (IsShownByRights(this.btn_Attr12Set))
            {
                btn_Attr12Set_Click(this.btn_Attr12Set, e);
            }
            if (IsShownByRights(this.btn_Attr14Set))
            {
                btn_Attr14Set_Click(this.btn_Attr14Set, e);
            }
            if (IsShownByRights(this.btn_Attr15Set))
            {
                btn_Attr15Set_Click(this.btn_Attr15Set, e);
            }
            // The mask form of attribute 13 is sent from the bit-string box when its Set button is
            // not recorded as hidden.
            if (IsShownByRights(this.btn_Attr13Set_Bitstring))
            {
                btn_Attr13Set_Bitstring_Click(this.btn_Attr13Set_Bitstring, e);
            }
            // The range form comes last and rebuilds its ranges from the grid on each call.
            if (IsShownByRights(this.btn_Attr13Set_Structure))
            {
                btn_Attr13Set_Structure_Click(this.btn_Attr13Set_Structure, e);
            }
        }
    }
}
