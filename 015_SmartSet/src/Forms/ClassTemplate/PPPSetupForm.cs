using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class PPPSetupForm : BasicForm
    {
        /// <summary>
        /// Holds every attribute value exchanged with the meter. Each read fills it before the
        /// controls are updated from it, and each set copies control values into it before calling
        /// its Set* method. Only the parameterized constructor assigns it. The read and set helpers
        /// skip their work when it is null.
        /// </summary>
        PPPSetupClass pPPSetupClass;
        BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// Constructor flags that InitShowPAPandCHAP reads during Load to decide whether each login
        /// group is shown. They are protected, so a subclass that overrides that virtual method can
        /// read them too.
        /// </summary>
        protected bool bShowPAP;
        protected bool bShowCHAP;

        public int CHAPalgorithmUserNameLen = 16;

        #region 批量操作
        /// <summary>
        /// Master switch for the menu on the bottom Set button. DoComponentRights turns it on when
        /// any attribute right ends in SaveToBin. btn_Set_Click then opens cmsSetOption instead of
        /// writing at once, and InitSetOption only fills that menu when the flag is set. It starts
        /// false, so a form without rights never shows the menu.
        /// </summary>
        bool IsShowSaveToBinFile;
        /// <summary>
        /// 是否显示【2：Physical reference】以保存到BIN文件
        /// </summary>
        bool IsShowSaveToBinFile_2_PHY_reference;
        /// <summary>
        /// 是否显示【3：LCP options】以保存到BIN文件
        /// </summary>
        bool IsShowSaveToBinFile_3_LCP_options;
        /// <summary>
        /// 是否显示【4：IPCP options】以保存到BIN文件
        /// </summary>
        bool IsShowSaveToBinFile_4_IPCP_options;
        /// <summary>
        /// 是否显示【5：PPP_authentication】以保存到BIN文件
        /// </summary>
        bool IsShowSaveToBinFile_5_PPP_authentication;
        /// <summary>
        /// Snapshot used in batch mode. ReciveMessage fills it on Read and turns it into XML on
        /// Export, and GetMultiBatchData/SetMultiBatchData pass it out and back in. Being a struct,
        /// it is copied whenever it is assigned or boxed.
        /// </summary>
        private struct DataStruct
        {
            /// <summary>
            /// Kept in the raw hex form that pPPSetupClass uses. Export turns it back into OBIS
            /// text with Hex2OBISCode.
            /// </summary>
            public string PhyReference { get; set; }
            public Melsazo.DLMS.PppAuthenticationType AuthenticationType { get; set; }
            public string UserName { get; set; }
            public string PapPassword { get; set; }
            /// <summary>
            /// Export maps the known ids 5, 6, 128 and 129 to names and writes any other id as a
            /// decimal number.
            /// </summary>
            public byte AlgorithmId { get; set; }
        }
        /// <summary>
        /// Replaced with a fresh default struct at the start of each batch Read. If one of the two
        /// reads fails, its members stay at their defaults: null strings, the default enum value
        /// and id 0.
        /// </summary>
        DataStruct Data;
        #endregion

        /// <summary>
        /// Builds only the controls. pPPSetupClass and dlmsOper stay null, so the read and set
        /// helpers guarded by null checks do nothing.
        /// </summary>
        public PPPSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the setup object and the operator that every meter call uses. Both display flags
        /// default to true, so the PAP and CHAP groups both show unless a caller passes false.
        /// </summary>
        public PPPSetupForm(PPPSetupClass pPPSetup, BLL.DLMSOperator dlms,
            bool _bShowPAP = true, bool _bShowCHAP = true)
        {            
            InitializeComponent();
            this.pPPSetupClass = pPPSetup;
            this.dlmsOper = dlms;

            bShowPAP = _bShowPAP;
            bShowCHAP = _bShowCHAP;
        }

        private void btn_ReadPhyReference_Click(object sender, EventArgs e)
        {
            // Start and End take the clicked button. The finally block makes End run even when the
            // read throws, and the exception message goes to the status bar instead of escaping
            // the handler.
            Global.Start((Button)sender, this);
            try
            {
                ReadPhyReference();            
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
        /// Fills the text box only when the read succeeds, so a failed read leaves the previous
        /// text in place. Nothing happens when pPPSetupClass is null.
        /// </summary>
        private void ReadPhyReference()
        {
            if (pPPSetupClass != null)
            {
                if (pPPSetupClass.ReadPhyReference(dlmsOper))
                {
                    // The meter value comes back in hex form and is shown as an OBIS code.
                    // SetPhyReference does the reverse conversion before writing.
                    this.tb_PHYReference.Text = Common.Common.Hex2OBISCode(pPPSetupClass.PhyReference);
                    ShowStatusText(Const.S_ReadPhyReferenceSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadPhyReferenceFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadLCP_options()
        {
            // The list is cleared before the read, so a failed read leaves it empty rather than
            // showing rows from an earlier read.
            this.lvLCP_options.Items.Clear();
            if (pPPSetupClass != null)
            {
                if (pPPSetupClass.ReadLCP_options(dlmsOper))
                {
                    FillList_LCP_options();
                    ShowStatusText("Read LCP_options Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read LCP_options Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds one row per element, in the order the elements have in
        /// pPPSetupClass.LCP_options. When that list is null or empty, the list view stays empty.
        /// </summary>
        private void FillList_LCP_options()
        {
            lvLCP_options.Items.Clear();
            if (pPPSetupClass.LCP_options != null && pPPSetupClass.LCP_options.Count > 0)
            {
                foreach (LCP_options_type_element tmp in pPPSetupClass.LCP_options)
                {
                    ListViewItem item = new ListViewItem();
                    // The row is added before it is filled because FillListItem_LCP_options
                    // numbers a new row from Items.Count. Adding first makes the first row "1",
                    // the second "2", and so on.
                    lvLCP_options.Items.Add(item);
                    FillListItem_LCP_options(item, tmp);
                }
            }
        }

        /// <summary>
        /// Draws one row from an element. The type and data texts come from
        /// GetLCP_Option_Data_TypeAndData. The element itself is stored in Tag, which
        /// SetLCP_options and the delete renumbering read back later. With isModify the row keeps
        /// its existing number; otherwise it is numbered from the current row count.
        /// </summary>
        private void FillListItem_LCP_options(ListViewItem item, LCP_options_type_element info, bool isModify = false)
        {
            if (item != null)
            {
                string strOption_Type = string.Empty, strOption_Data = string.Empty;
                pPPSetupClass.GetLCP_Option_Data_TypeAndData(info, ref strOption_Type, ref strOption_Data);
                if (isModify)
                {
                    // SubItems[0] is the item's own text, which Clear wipes, so the number is
                    // saved first and restored after the clear.
                    string strNumber = item.SubItems[0].Text;
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = strNumber;
                }
                else
                {
                    item.SubItems.Clear();
                    item.Tag = info;
                    // The caller has already added this row, so the count includes it. A list that
                    // held two rows gives the new row the number "3".
                    item.Text = lvLCP_options.Items.Count.ToString();
                }
                // The order of these sub-items must follow the column headers: No., Type, Length,
                // Data.
                item.SubItems.Add(strOption_Type);
                item.SubItems.Add(info.LCP_Option_Length.ToString());
                item.SubItems.Add(strOption_Data);
            }
        }

        /// <summary>
        /// Same flow as ReadLCP_options for the IPCP list: clear the list, read, fill the list on
        /// success, report the error on failure.
        /// </summary>
        private void ReadIPCP_options()
        {
            lvIPCP_options.Items.Clear();
            if (pPPSetupClass != null)
            {
                if (pPPSetupClass.ReadIPCP_options(dlmsOper))
                {
                    FillList_IPCP_options();
                    ShowStatusText("Read IPCP_options Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read IPCP_options Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillList_IPCP_options()
        {
            // One row per element of pPPSetupClass.IPCP_options, each added before it is filled so
            // the numbering from Items.Count starts at 1.
            lvIPCP_options.Items.Clear();
            if (pPPSetupClass.IPCP_options != null && pPPSetupClass.IPCP_options.Count > 0)
            {
                foreach (IPCP_options_type_element tmp in pPPSetupClass.IPCP_options)
                {
                    ListViewItem item = new ListViewItem();
                    lvIPCP_options.Items.Add(item);
                    FillListItem_IPCP_options(item, tmp);
                }
            }
        }

        /// <summary>
        /// IPCP counterpart of FillListItem_LCP_options. Tag holds the element that SetIPCP_options
        /// and the delete renumbering read back, and isModify keeps the row's existing number.
        /// </summary>
        private void FillListItem_IPCP_options(ListViewItem item, IPCP_options_type_element info, bool isModify = false)
        {
            if (item != null)
            {
                string strOption_Type = string.Empty, strOption_Data = string.Empty;
                pPPSetupClass.GetIPCP_Option_Data_TypeAndData(info, ref strOption_Type, ref strOption_Data);
                if (isModify)
                {
                    string strNumber = item.SubItems[0].Text;
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = strNumber;
                }
                else
                {
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = lvIPCP_options.Items.Count.ToString();
                }
                item.SubItems.Add(strOption_Type);
                item.SubItems.Add(info.IPCP_Option_Length.ToString());
                item.SubItems.Add(strOption_Data);
            }
        }

        private void btn_SetPhyReference_Click(object sender, EventArgs e)
        {
            // When the PHY reference right allows saving to a BIN file, the click opens a menu at
            // the button's right edge (x equal to its width, y 5). The menu items then call
            // SetPhyReferenceClick with false or true. Otherwise the value is written to the meter
            // at once.
            if (IsShowSaveToBinFile_2_PHY_reference)
            {
                this.cmsSetOption_2_PHY_reference.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetPhyReferenceClick(false);
            }
        }
        /// <summary>
        /// Rejects a blank or whitespace-only entry before Global.Start. The user gets a dialog
        /// naming the label's text, and focus returns to the box.
        /// </summary>
        private void SetPhyReferenceClick(bool IsDoSaveToBinFile = false)
        {
            if (string.IsNullOrEmpty(this.tb_PHYReference.Text.Trim()))
            {
                DialogForm.Msg(Lang.Get("Please enter ") + lab_PhyReference.Text);
                this.tb_PHYReference.Focus();
                return;
            }

            // Uses the button field rather than a sender because this method is also reached from
            // context-menu items, whose sender is not that button.
            Global.Start(btn_SetPhyReference, this);
            try
            {
                SetPhyReference(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_SetPhyReference, this);
            }
        }

        /// <summary>
        /// Converts the trimmed OBIS text to hex and stores it in pPPSetupClass before the write.
        /// The flag picks between writing to the meter and saving to the BIN file, and it also
        /// picks the S_SaveToBinFile or S_Set prefix of the status text.
        /// </summary>
        private void SetPhyReference(bool IsDoSaveToBinFile = false)
        {
            if (this.pPPSetupClass != null)
            {
                pPPSetupClass.PhyReference = Common.Common.OBISCode2Hex(this.tb_PHYReference.Text.Trim());

                if (pPPSetupClass.SetPhyReference(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "PHY Reference Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "PHY Reference Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void SetLCP_options(bool IsDoSaveToBinFile = false)
        {
            if (pPPSetupClass != null)
            {
                // Rebuilds the option list from the rows' Tag elements in display order and
                // replaces pPPSetupClass.LCP_options with it. The order of the rows is therefore
                // the order that gets written, and an empty list view writes an empty list.
                List<LCP_options_type_element> infos = new List<LCP_options_type_element>();
                foreach (ListViewItem item in lvLCP_options.Items)
                {
                    infos.Add((LCP_options_type_element)item.Tag);
                }
                pPPSetupClass.LCP_options = infos;

                if (pPPSetupClass.SetLCP_options(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "LCP_options Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "LCP_options Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void SetIPCP_options(bool IsDoSaveToBinFile = false)
        {
            if (pPPSetupClass != null)
            {
                // Same as SetLCP_options: the Tag elements of the IPCP rows, in row order, replace
                // pPPSetupClass.IPCP_options before the write.
                List<IPCP_options_type_element> infos = new List<IPCP_options_type_element>();
                foreach (ListViewItem item in lvIPCP_options.Items)
                {
                    infos.Add((IPCP_options_type_element)item.Tag);
                }
                pPPSetupClass.IPCP_options = infos;

                if (pPPSetupClass.SetIPCP_options(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "IPCP_options Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "IPCP_options Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadPAPLogin_Click(object sender, EventArgs e)
        {

        }

        private void ReadPAPLogin()
        {
            if (pPPSetupClass != null)
            {
                if (pPPSetupClass.ReadPAPLogin(dlmsOper))
                {
                    FillPAPLogin();
                    ShowStatusText(Const.S_ReadPAPLoginSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadPAPLoginFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillPAPLogin()
        {
            this.tb_UserName.Text = pPPSetupClass.UserName;
            this.tb_Password.Text = pPPSetupClass.PapPassword;
        }

        private void btn_SetPAPLogin_Click(object sender, EventArgs e)
        {

        }

        private void SetPAPLogin()
        {
            if (pPPSetupClass != null)
            {
                pPPSetupClass.AuthenticationType = PppAuthenticationType.PapLogin;
                pPPSetupClass.UserName = this.tb_UserName.Text;
                pPPSetupClass.PapPassword = this.tb_Password.Text;

                if (pPPSetupClass.SetPAPLogin(dlmsOper, false))
                {
                    ShowStatusText(Const.S_SetPAPLoginSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_SetPAPLoginFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing goes through the base form's onDelagateClose delegate. When no delegate is
            // attached, the button does nothing.
            if (this.onDelagateClose != null)
                onDelagateClose();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Reads only the part shown on the selected tab. On the first page each attribute
                // is read only if its own Read button is visible, and DoComponentRights set that
                // visibility from the rights, so the bottom button respects per-attribute read
                // rights. Both reads share one try, so an exception in the first one skips the
                // second.
                if (tabControl1.SelectedTab == pagPHY_referencePPP_authentication)
                {
                    if (this.btn_ReadPhyReference.Visible)
                    {
                        ReadPhyReference();
                    }
                    if (this.btn_ReadPPPauthentication.Visible)
                    {
                        ReadPPPauthentication();
                    }
                }
                else if (tabControl1.SelectedTab == pagLCP_options)
                {
                    ReadLCP_options();
                }
                else if (tabControl1.SelectedTab == pagIPCP_options)
                {
                    ReadIPCP_options();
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

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Same pattern as the PHY reference button. With any save-to-BIN right, the menu's two
            // items call SetClick with false or true; otherwise the values are written to the
            // meter straight away.
            if (IsShowSaveToBinFile)
            {
                this.cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetClick(false);
            }
        }
        /// <summary>
        /// Writes whatever the selected tab shows. The BIN-file branch also requires the
        /// per-attribute save flag, so a tab whose attribute lacks a SaveToBin right saves nothing.
        /// The meter branch mirrors btn_read_Click, using the visibility of each Set button to
        /// decide which parts of the first page are written.
        /// </summary>
        private void SetClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btn_Set, this);
            try
            {
                if (IsDoSaveToBinFile)
                {
                    if (tabControl1.SelectedTab == pagPHY_referencePPP_authentication)
                    {
                        if (this.btn_SetPhyReference.Visible && IsShowSaveToBinFile_2_PHY_reference)
                        {
                            SetPhyReference(true);
                        }
                        if (this.btn_SetPPPauthentication.Visible && IsShowSaveToBinFile_5_PPP_authentication)
                        {
                            SetPPPauthentication(true);
                        }
                    }
                    else if (tabControl1.SelectedTab == pagLCP_options)
                    {
                        if (IsShowSaveToBinFile_3_LCP_options)
                        {
                            SetLCP_options(true);
                        }
                    }
                    else if (tabControl1.SelectedTab == pagIPCP_options)
                    {
                        if (IsShowSaveToBinFile_4_IPCP_options)
                        {

                            SetIPCP_options(true);
                        }
                    }
                }
                else
                {
                    if (tabControl1.SelectedTab == pagPHY_referencePPP_authentication)
                    {
                        if (this.btn_SetPhyReference.Visible)
                        {
                            SetPhyReference();
                        }
                        if (this.btn_SetPPPauthentication.Visible)
                        {
                            SetPPPauthentication();
                        }
                    }
                    else if (tabControl1.SelectedTab == pagLCP_options)
                    {
                        SetLCP_options();
                    }
                    else if (tabControl1.SelectedTab == pagIPCP_options)
                    {
                        SetIPCP_options();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);
            }
        }

        private void PPPSetupForm_Load(object sender, EventArgs e)
        {
            // The DesignMode guard keeps the designer from running this setup, which reads
            // pPPSetupClass. The order matters because InitSetOption reads the save flags that
            // DoComponentRights sets.
            if (!DesignMode)
            {
                FillCHAPalgorithmCombox();

                // An index of -1 removes every detail page and hides both option tab controls, so
                // no editor shows until the user picks an option type.
                RefreshLCP_optionsTabPages(-1);
                RefreshIPCP_optionsTabPages(-1);

                // When rights are given, both option tabs are removed first so that
                // DoComponentRights adds back only the ones the rights allow. If this ran after the
                // rights step, it would hide tabs that were granted. Without rights all tabs stay.
                if (pPPSetupClass.lstRight != null && pPPSetupClass.lstRight.Count > 0)
                {
                    tabControl1.TabPages.Remove(pagLCP_options);
                    tabControl1.TabPages.Remove(pagIPCP_options);
                }

                DoComponentRights();

                InitShowPAPandCHAP();

                InitSetOption();
            }
        }

        protected virtual void InitShowPAPandCHAP()
        {
            // A shown group also shows its radio button, and the radio is moved to the group's top
            // so it sits on the group's upper edge. A hidden group hides its radio as well.
            if (bShowPAP)
            {
                gb_PAPlogin.Visible = true;
                rb_PAPlogin.Visible = true;
                rb_PAPlogin.Top = gb_PAPlogin.Top;
            }
            else
            {
                gb_PAPlogin.Visible = false;
                rb_PAPlogin.Visible = false;
                // The designer checks PAP; with PAP hidden the CHAP login is the one chosen.
                rb_CHAPalgorithm.Checked = true;
            }

            if (bShowCHAP)
            {
                gb_CHAPalgorithm.Visible = true;
                rb_CHAPalgorithm.Visible = true;
                rb_CHAPalgorithm.Top = gb_CHAPalgorithm.Top;
            }
            else
            {
                gb_CHAPalgorithm.Visible = false;
                rb_CHAPalgorithm.Visible = false;
            }

            // The outer group loses the height of each hidden group. With the designer's sizes,
            // 311 becomes 191 when PAP is hidden and 71 when both groups are hidden.
            if (!bShowPAP)
            {
                this.gb_PPPauthentication.Height = this.gb_PPPauthentication.Height - this.gb_PAPlogin.Height;
            }
            if (!bShowCHAP)
            {
                this.gb_PPPauthentication.Height = this.gb_PPPauthentication.Height - this.gb_CHAPalgorithm.Height;
            }
        }

        /// <summary>
        /// 权限控制
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // Acts only when the rights list has entries. All save flags are reset first, then
            // each attribute right is applied; rights for methods are skipped. IsReadEnabled and
            // IsSetEnabled collect grants across the whole list, and the bottom buttons show if
            // any attribute allowed reading or setting. The LCP and IPCP cases change only tabs
            // and save flags, so those two accumulators reflect the PHY reference and
            // authentication rights. tabControl1_SelectedIndexChanged works the buttons out again
            // for each page.
            if (pPPSetupClass.lstRight != null && pPPSetupClass.lstRight.Count > 0)
            {
                IsShowSaveToBinFile = false;
                IsShowSaveToBinFile_2_PHY_reference = false;
                IsShowSaveToBinFile_3_LCP_options = false;
                IsShowSaveToBinFile_4_IPCP_options = false;
                IsShowSaveToBinFile_5_PPP_authentication = false;

                bool IsReadEnabled = false, IsSetEnabled = false;
                foreach (RightInfo _right in pPPSetupClass.lstRight)
                {
                    if (_right.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (_right.Id)
                        {
                            // ST_All shows every control; ST_Read hides the Set button; ST_Set
                            // hides the Read button; ST_No hides them all. A right value not
                            // listed here leaves the designer's visibility unchanged.
                            case (int)EN_PPPSetup_Attribute.Attribute2_Phy_reference:
                                switch (_right.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        this.lab_PhyReference.Visible = true;
                                        this.tb_PHYReference.Visible = true;
                                        this.btn_ReadPhyReference.Visible = true;
                                        this.btn_SetPhyReference.Visible = true;

                                        IsReadEnabled = true;
                                        IsSetEnabled = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.lab_PhyReference.Visible = true;
                                        this.tb_PHYReference.Visible = true;
                                        this.btn_ReadPhyReference.Visible = true;
                                        this.btn_SetPhyReference.Visible = false;

                                        IsReadEnabled = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        this.lab_PhyReference.Visible = true;
                                        this.tb_PHYReference.Visible = true;
                                        this.btn_ReadPhyReference.Visible = false;
                                        this.btn_SetPhyReference.Visible = true;

                                        IsSetEnabled = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_PhyReference.Visible = false;
                                        this.tb_PHYReference.Visible = false;
                                        this.btn_ReadPhyReference.Visible = false;
                                        this.btn_SetPhyReference.Visible = false;
                                        break;
                                }
                                // Only the two SaveToBin variants turn on the BIN-file menus, both
                                // the shared one and the PHY reference one.
                                if (_right.Right == EN_ShowType.ST_AllAndSaveToBin || _right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_2_PHY_reference = true;
                                }
                                break;

                            case (int)EN_PPPSetup_Attribute.Attribute3_LCP_options:
                                // ST_No removes the page, and any other right puts it back.
                                // TabPages.Add appends, so returned pages appear in the order
                                // their rights come in lstRight.
                                if (_right.Right == EN_ShowType.ST_No)
                                {
                                    if (tabControl1.TabPages.Contains(pagLCP_options))
                                    {
                                        tabControl1.TabPages.Remove(pagLCP_options);
                                    }
                                }
                                else if (!tabControl1.TabPages.Contains(pagLCP_options))
                                {
                                    tabControl1.TabPages.Add(pagLCP_options);
                                }
                                if (_right.Right == EN_ShowType.ST_AllAndSaveToBin || _right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_3_LCP_options = true;
                                }
                                break;

                            case (int)EN_PPPSetup_Attribute.Attribute4_IPCP_options:
                                // Same rule as the LCP page: ST_No removes the IPCP page, any
                                // other right appends it if it is missing, and the SaveToBin
                                // variants set its save flag.
                                if (_right.Right == EN_ShowType.ST_No)
                                {
                                    if (tabControl1.TabPages.Contains(pagIPCP_options))
                                    {
                                        tabControl1.TabPages.Remove(pagIPCP_options);
                                    }
                                }
                                else if (!tabControl1.TabPages.Contains(pagIPCP_options))
                                {
                                    tabControl1.TabPages.Add(pagIPCP_options);
                                }
                                if (_right.Right == EN_ShowType.ST_AllAndSaveToBin || _right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_4_IPCP_options = true;
                                }
                                break;

                            case (int)EN_PPPSetup_Attribute.Attribute5_PPP_authentication:
                                // Same four cases as the PHY reference, but ST_No hides the whole
                                // authentication group box instead of single controls.
                                switch (_right.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        this.gb_PPPauthentication.Visible = true;
                                        this.btn_ReadPPPauthentication.Visible = true;
                                        this.btn_SetPPPauthentication.Visible = true;
                                        IsReadEnabled = true;
                                        IsSetEnabled = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        this.gb_PPPauthentication.Visible = true;
                                        this.btn_ReadPPPauthentication.Visible = true;
                                        this.btn_SetPPPauthentication.Visible = false;

                                        IsReadEnabled = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        this.gb_PPPauthentication.Visible = true;
                                        this.btn_ReadPPPauthentication.Visible = false;
                                        this.btn_SetPPPauthentication.Visible = true;
                                        IsSetEnabled = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.gb_PPPauthentication.Visible = false;
                                        this.btn_ReadPPPauthentication.Visible = false;
                                        this.btn_SetPPPauthentication.Visible = false;
                                        break;
                                }
                                if (_right.Right == EN_ShowType.ST_AllAndSaveToBin || _right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_5_PPP_authentication = true;
                                }
                                break;
                        }
                    }
                }
                // The bottom buttons show only if at least one attribute granted reading or
                // setting.
                this.btn_read.Visible = IsReadEnabled;
                this.btn_Set.Visible = IsSetEnabled;
            }
        }

        /// <summary>
        /// 填充CHAPalgorithm
        /// </summary>
        private void FillCHAPalgorithmCombox()
        {
            // Each item pairs a display name with its algorithm id. ShowAlgorithmId,
            // GetAlgorithmId and the batch export all match on these ids. The first entry (5) is
            // the default. The combo is not a drop-down list, so the user may also type a
            // different number.
            cb_AlgorithmId.Items.Clear();
            cb_AlgorithmId.Items.Add(new ComboBoxItem("CHAP with MD5", 5));
            cb_AlgorithmId.Items.Add(new ComboBoxItem("SHA-1", 6));
            cb_AlgorithmId.Items.Add(new ComboBoxItem("MS-CHAP", 128));
            cb_AlgorithmId.Items.Add(new ComboBoxItem("MS-CHAP-2", 129));
            cb_AlgorithmId.SelectedIndex = 0;
        }

        private void cb_AlgorithmId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Global.CheckNumber filters keystrokes so the typed algorithm id is entered as a
            // number.
            Global.CheckNumber(sender, e);
        }

        private void btn_ReadPPPauthentication_Click(object sender, EventArgs e)
        {
            // Same wrapper as the PHY reference read: Start/End around the call, with any
            // exception reported as status text.
            Global.Start((Button)sender, this);
            try
            {
                ReadPPPauthentication();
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
        /// Needs both pPPSetupClass and dlmsOper. Returns true only after a successful read has
        /// been shown. The status text is built from the group box caption.
        /// </summary>
        private bool ReadPPPauthentication()
        {
            if (pPPSetupClass != null && dlmsOper != null)
            {
                if (pPPSetupClass.ReadPPPauthentication(dlmsOper))
                {
                    ShowPPPauthentication();
                    ShowStatusText(Const.S_Read + gb_PPPauthentication.Text + " " + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_PPPauthentication.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        /// <summary>
        /// Each radio is checked only when the type matches it. Changing Checked raises
        /// rb_PAPlogin_CheckedChanged, which enables the matching group. The shared UserName goes
        /// into the PAP or the CHAP user box depending on the type. For any other type both radios
        /// end up unchecked and no box is filled.
        /// </summary>
        private void ShowPPPauthentication()
        {
            if (pPPSetupClass != null)
            {
                rb_PAPlogin.Checked = pPPSetupClass.AuthenticationType == PppAuthenticationType.PapLogin;
                rb_CHAPalgorithm.Checked = pPPSetupClass.AuthenticationType == PppAuthenticationType.ChapAlgorithm;

                if (rb_PAPlogin.Checked)
                {
                    tb_UserName.Text = pPPSetupClass.UserName;
                    tb_Password.Text = pPPSetupClass.PapPassword;
                }
                else if (rb_CHAPalgorithm.Checked)
                {
                    tb_ChapAlgorithmUserName.Text = pPPSetupClass.UserName;
                    ShowAlgorithmId(pPPSetupClass.AlgorithmId);
                }
            }
        }
        /// <summary>
        /// Selects the first item whose id equals the value. When no item matches, the id is
        /// written as text: for example 7 shows "7" with no selected item, and CheckValid and
        /// GetAlgorithmId later parse that text.
        /// </summary>
        private void ShowAlgorithmId(byte algorithmId)
        {
            foreach (ComboBoxItem item in cb_AlgorithmId.Items)
            {
                if (Convert.ToByte(item.value) == algorithmId)
                {
                    cb_AlgorithmId.SelectedItem = item;
                    return;
                }
            }
            cb_AlgorithmId.Text = algorithmId.ToString();
        }

        private void rb_PAPlogin_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler. Each group is enabled only while its radio is
            // checked, which matches the designer's start state: PAP checked and the CHAP group
            // disabled.
            gb_CHAPalgorithm.Enabled = rb_CHAPalgorithm.Checked;
            gb_PAPlogin.Enabled = rb_PAPlogin.Checked;
        }

        private void btn_SetPPPauthentication_Click(object sender, EventArgs e)
        {
            // Mirrors the PHY reference button: with the authentication SaveToBin right, a
            // two-item menu picks meter or BIN file; otherwise the values are written at once.
            if (IsShowSaveToBinFile_5_PPP_authentication)
            {
                this.cmsSetOption_5_PPP_authentication.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetPPPauthenticationClick(false);
            }
        }
        private void SetPPPauthenticationClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btn_SetPPPauthentication, this);
            try
            {
                // Validation runs inside the Start/End bracket. On failure CheckValid has already
                // shown a dialog, and the method returns without writing.
                if (CheckValid())
                {
                    SetPPPauthentication(IsDoSaveToBinFile);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_SetPPPauthentication, this);
            }
        }

        /// <summary>
        /// A selected item always holds a valid id, so only typed text is checked, and it must
        /// parse as a byte (0 to 255). For example "7" passes while "300" or "abc" fails. The check
        /// runs whichever login type is chosen.
        /// </summary>
        private bool CheckValid()
        {
            if (cb_AlgorithmId.SelectedIndex == -1)
            {
                try
                {
                    Convert.ToByte(cb_AlgorithmId.Text.Trim());
                }
                catch (Exception)
                {
                    DialogForm.Msg("Please check " + this.lab_AlgorithmId.Text);
                    cb_AlgorithmId.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// FillPPPauthentication copies the controls into pPPSetupClass, then the write is done to
        /// the meter or to the BIN file. Success uses the ShowStatusText overload without a state
        /// argument. Returns false when the write fails or either object is null.
        /// </summary>
        private bool SetPPPauthentication(bool IsDoSaveToBinFile = false)
        {
            if (pPPSetupClass != null && dlmsOper != null)
            {
                FillPPPauthentication();

                if (pPPSetupClass.SetPPPauthentication(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_PPPauthentication.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_PPPauthentication.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        /// <summary>
        /// PAP copies the user name and password; CHAP copies the user name from its own box and
        /// the algorithm id. Members that belong to the other mode keep their previous values in
        /// pPPSetupClass. If neither radio is checked, nothing is copied.
        /// </summary>
        private void FillPPPauthentication()
        {
            if (pPPSetupClass != null)
            {
                if (rb_PAPlogin.Checked)
                {
                    pPPSetupClass.AuthenticationType = PppAuthenticationType.PapLogin;
                    pPPSetupClass.UserName = tb_UserName.Text;
                    pPPSetupClass.PapPassword = tb_Password.Text;
                }
                else if (rb_CHAPalgorithm.Checked)
                {
                    pPPSetupClass.AuthenticationType = PppAuthenticationType.ChapAlgorithm;
                    pPPSetupClass.UserName = tb_ChapAlgorithmUserName.Text;
                    pPPSetupClass.AlgorithmId = GetAlgorithmId();
                }
            }
        }
        /// <summary>
        /// Uses the selected item's id, or else parses the typed text. Unparsable text throws, and
        /// the caller's catch reports it as status text.
        /// </summary>
        private byte GetAlgorithmId()
        {
            if (cb_AlgorithmId.SelectedItem != null)
            {
                return Convert.ToByte(((ComboBoxItem)cb_AlgorithmId.SelectedItem).value);
            }
            else
            {
                return Convert.ToByte(cb_AlgorithmId.Text);
            }
        }

        #region LCP_options
        private void cbLCP_Option_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's index, not the option number, drives the detail editor shown.
            RefreshLCP_optionsTabPages(cbLCP_Option_Type.SelectedIndex);
        }
        /// <summary>
        /// The detail pages stay alive as fields, so removing one and adding it back keeps whatever
        /// the user typed on it. The index follows the combo order, not the option number: index 3
        /// is option 5 (Magic-Number), index 7 is option 13 (Callback). An index outside the combo
        /// range leaves the tab control hidden and empty.
        /// </summary>
        private void RefreshLCP_optionsTabPages(int index)
        {
            //首先清除选项卡中的所有项
            while (true)
            {
                // Removes the first page until none are left, so exactly one page remains after
                // the switch.
                if (tabCtrLCP_options.TabPages == null || tabCtrLCP_options.TabPages.Count == 0)
                {
                    break;
                }
                tabCtrLCP_options.TabPages.RemoveAt(0);
            }

            tabCtrLCP_options.Visible = false;
            if (index < 0 || index >= cbLCP_Option_Type.Items.Count)
            {
                return;
            }
            
            tabCtrLCP_options.Visible = true;
            switch (index)
            {
                case 0: //1: Maximum-Receive-Unit (MRU)
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_1);
                    break;
                case 1: //2: Async-Control-Character-Map (ACCM)
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_2);
                    break;
                case 2: //3: Authentication-Protocol
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_3);
                    break;
                case 3: //5: Magic-Number
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_5);
                    break;
                case 4: //7: Protocol-Field-Compression (PFC)
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_7);
                    break;
                case 5: //8: Address-and-Control-Field-Compression (ACFC)
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_8);
                    break;
                case 6: //9: FCS-Alternatives
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_9);
                    break;
                case 7: //13: Callback
                    tabCtrLCP_options.TabPages.Add(pagLCP_Option_13);
                    break;
            }
            // Bringing the Fill-docked tab control to the front makes it the last control docked,
            // so it takes the space between the type panel and the button panel.
            tabCtrLCP_options.BringToFront();
        }

        /// <summary>
        /// 检查有效性，并返回当前设置的LCP_Option
        /// </summary>
        /// <returns></returns>
        private bool CheckValid_LCP_Option(ref LCP_options_type_element info)
        {
            // Every data field starts at a default, and only the one that fits the selected type
            // is set. A Magic-Number element, for example, carries its UInt32 with the Boolean
            // false, the UInt16 0 and an empty callback. On any failure the method shows an error
            // status, focuses the offending control and returns false, leaving info untouched.
            Enum_PPPSetup_LCP_Option_Type LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e1_Maximum_Receive_Unit;
            byte LCP_Option_Length = 0;
            bool LCP_Option_Data_Bool = false;
            byte LCP_Option_Data_Byte = 0;
            Struct_PPPSetup_LCP_Option_Data_Callback LCP_Option_Data_Callback = new Struct_PPPSetup_LCP_Option_Data_Callback();
            ushort LCP_Option_Data_UInt16 = 0;
            uint LCP_Option_Data_UInt32 = 0;

            #region LCP_Option_Type
            if (cbLCP_Option_Type.SelectedIndex < 0)
            {
                ShowStatusText("Please select LCP_Option_Type.", en_state.en_error);
                cbLCP_Option_Type.Focus();
                return false;
            }
            #endregion
            #region LCP_Option_Length
            // The length must be present and parse as a byte: "6" is accepted, while "256" or "-1"
            // fails the conversion and is reported.
            if (string.IsNullOrEmpty(txLCP_Option_Length.Text))
            {
                ShowStatusText("Please input LCP_Option_Length.", en_state.en_error);
                txLCP_Option_Length.Focus();
                return false;
            }
            try
            {
                LCP_Option_Length = Convert.ToByte(txLCP_Option_Length.Text);
            }
            catch (Exception ex)
            {
                ShowStatusText("LCP_Option_Length error:" + ex.Message.ToString(), en_state.en_error);
                txLCP_Option_Length.Focus();
                return false;
            }
            #endregion
            #region LCP_Option_Data
            // Each case validates only the controls on the page that matches the chosen type.
            switch (cbLCP_Option_Type.SelectedIndex)
            {
                case 0: //1: Maximum-Receive-Unit (MRU)
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e1_Maximum_Receive_Unit;
                    if (string.IsNullOrEmpty(txLCP_Option_Data_1.Text))
                    {
                        ShowStatusText("Please input LCP_Option_Data.", en_state.en_error);
                        txLCP_Option_Data_1.Focus();
                        return false;
                    }
                    try
                    {
                        // MRU holds a 16-bit value, so for example "65535" passes and "65536"
                        // fails.
                        LCP_Option_Data_UInt16 = Convert.ToUInt16(txLCP_Option_Data_1.Text);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("LCP_Option_Data error:" + ex.Message.ToString(), en_state.en_error);
                        txLCP_Option_Data_1.Focus();
                        return false;
                    }
                    break;
                case 1: //2: Async-Control-Character-Map (ACCM)
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e2_Async_Control_Character_Map;
                    if (string.IsNullOrEmpty(txLCP_Option_Data_2.Text))
                    {
                        ShowStatusText("Please input LCP_Option_Data.", en_state.en_error);
                        txLCP_Option_Data_2.Focus();
                        return false;
                    }
                    try
                    {
                        // ACCM holds a 32-bit unsigned value, as the page's data-type label says.
                        LCP_Option_Data_UInt32 = Convert.ToUInt32(txLCP_Option_Data_2.Text);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("LCP_Option_Data error:" + ex.Message.ToString(), en_state.en_error);
                        txLCP_Option_Data_2.Focus();
                        return false;
                    }
                    break;
                case 2: //3: Authentication-Protocol
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e3_Authentication_Protocol;
                    if (cbLCP_Option_Data_3.SelectedIndex < 0)
                    {
                        ShowStatusText("Please select LCP_Option_Data.", en_state.en_error);
                        cbLCP_Option_Data_3.Focus();
                        return false;
                    }
                    // The list index selects the protocol code written: index 1 gives 0xc023,
                    // index 3 gives 0xc227, and index 0 gives 0 (no authentication).
                    switch (cbLCP_Option_Data_3.SelectedIndex)
                    {
                        case 0: //0x0000 – No authentication protocol is used
                            LCP_Option_Data_UInt16 = 0;
                            break;
                        case 1: //0xc023 – The PAP protocol is used
                            LCP_Option_Data_UInt16 = 0xc023;
                            break;
                        case 2: //0xc223 – The CHAP protocol is used
                            LCP_Option_Data_UInt16 = 0xc223;
                            break;
                        case 3: //0xc227 – The EAP protocol is used
                            LCP_Option_Data_UInt16 = 0xc227;
                            break;
                    }
                    break;
                case 3: //5: Magic-Number
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e5_Magic_Number;
                    if (string.IsNullOrEmpty(txLCP_Option_Data_5.Text))
                    {
                        ShowStatusText("Please input LCP_Option_Data.", en_state.en_error);
                        txLCP_Option_Data_5.Focus();
                        return false;
                    }
                    try
                    {
                        LCP_Option_Data_UInt32 = Convert.ToUInt32(txLCP_Option_Data_5.Text);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("LCP_Option_Data error:" + ex.Message.ToString(), en_state.en_error);
                        txLCP_Option_Data_5.Focus();
                        return false;
                    }
                    break;
                case 4: //7: Protocol-Field-Compression (PFC)
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e7_Protocol_Field_Compression;
                    // The designer leaves both True and False unchecked, so the user has to make a
                    // choice before the first Add.
                    if (!this.rbLCP_Option_Data_7_false.Checked && !this.rbLCP_Option_Data_7_true.Checked)
                    {
                        ShowStatusText("Please choose LCP_Option_Data.", en_state.en_error);
                        this.rbLCP_Option_Data_7_false.Focus();
                        return false;
                    }
                    LCP_Option_Data_Bool = this.rbLCP_Option_Data_7_true.Checked ? true : false;
                    break;
                case 5: //8: Address-and-Control-Field-Compression (ACFC)
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e8_Address_and_Control_Field_Compression;
                    if (!this.rbLCP_Option_Data_8_false.Checked && !this.rbLCP_Option_Data_8_true.Checked)
                    {
                        ShowStatusText("Please choose LCP_Option_Data.", en_state.en_error);
                        this.rbLCP_Option_Data_8_false.Focus();
                        return false;
                    }

                    LCP_Option_Data_Bool = this.rbLCP_Option_Data_8_true.Checked ? true : false;
                    break;
                case 6: //9: FCS-Alternatives
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e9_FCS_Alternatives;
                    // The box starts as "0". An emptied box fails the conversion and is reported
                    // through the catch, as is any value over 255.
                    try
                    {
                        LCP_Option_Data_Byte = Convert.ToByte(txLCP_Option_Data_9.Text);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("LCP_Option_Data error:" + ex.Message.ToString(), en_state.en_error);
                        txLCP_Option_Data_9.Focus();
                        return false;
                    }
                    break;
                case 7: //13: Callback
                    LCP_Option_Type = Enum_PPPSetup_LCP_Option_Type.e13_Callback;

                    // The callback is assembled field by field: the active flag from the check
                    // box, the data length as a byte, the operation from the list, and the message
                    // turned into an octet string by Global.StringToOctetString.
                    LCP_Option_Data_Callback = new Struct_PPPSetup_LCP_Option_Data_Callback();
                    LCP_Option_Data_Callback.callback_active = this.ckLCP_Option_Data_13_callback_active.Checked;
                    if (string.IsNullOrEmpty(txLCP_Option_Data_13_data_length.Text))
                    {
                        ShowStatusText("Please input callback_data_length.", en_state.en_error);
                        txLCP_Option_Data_13_data_length.Focus();
                        return false;
                    }
                    try
                    {
                        LCP_Option_Data_Callback.callback_data_length = Convert.ToByte(txLCP_Option_Data_13_data_length.Text);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("LCP_Option_Length error:" + ex.Message.ToString(), en_state.en_error);
                        txLCP_Option_Data_13_data_length.Focus();
                        return false;
                    }
                    if (cbLCP_Option_Data_13_operation.SelectedIndex < 0)
                    {
                        ShowStatusText("Please select callback_operation.", en_state.en_error);
                        cbLCP_Option_Data_13_operation.Focus();
                        return false;
                    }
                    // The list index equals the number in parentheses on each entry: "(6) Location
                    // is determined during CBCP negotiation" sits at index 6.
                    LCP_Option_Data_Callback.callback_operation = (byte)cbLCP_Option_Data_13_operation.SelectedIndex;
                    LCP_Option_Data_Callback.callback_message = Global.StringToOctetString(this.txLCP_Option_Data_13_message.Text);

                    break;
            }
            #endregion

            // A new element is built only after every check has passed, so the caller's element is
            // replaced only on success.
            info = new LCP_options_type_element();
            info.LCP_Option_Type = LCP_Option_Type;
            info.LCP_Option_Length = LCP_Option_Length;
            info.LCP_Option_Data_Bool = LCP_Option_Data_Bool;
            info.LCP_Option_Data_Byte = LCP_Option_Data_Byte;
            info.LCP_Option_Data_Callback = LCP_Option_Data_Callback;
            info.LCP_Option_Data_UInt16 = LCP_Option_Data_UInt16;
            info.LCP_Option_Data_UInt32 = LCP_Option_Data_UInt32;
            return true;
        }

        private void btnLCP_Option_Add_Click(object sender, EventArgs e)
        {
            // The row is added first so that FillListItem_LCP_options numbers it from the new
            // count.
            LCP_options_type_element info = new LCP_options_type_element();
            if (!CheckValid_LCP_Option(ref info))
            {
                return;
            }
            ListViewItem item = new ListViewItem();
            lvLCP_options.Items.Add(item);
            FillListItem_LCP_options(item, info);
        }

        private void btnLCP_Option_Modify_Click(object sender, EventArgs e)
        {
            // With no row selected nothing happens, not even validation. Every selected row gets
            // the same element instance and keeps its own number.
            if (lvLCP_options.SelectedItems.Count > 0)
            {
                LCP_options_type_element info = new LCP_options_type_element();
                if (!CheckValid_LCP_Option(ref info))
                {
                    return;
                }

                foreach (ListViewItem item in lvLCP_options.SelectedItems)
                {
                    FillListItem_LCP_options(item, info, true);
                }
            }
        }

        private void btnLCP_Option_Del_Click(object sender, EventArgs e)
        {
            // After deleting, every row is rebuilt from its Tag so the numbers run 1 to n again.
            // For example, deleting row 2 of 3 leaves rows numbered 1 and 2.
            if (lvLCP_options.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvLCP_options.SelectedItems)
                {
                    lvLCP_options.Items.Remove(item);
                }
            }
            //序号重排
            if (lvLCP_options.Items.Count > 0)
            {
                List<LCP_options_type_element> infos = new List<LCP_options_type_element>();
                foreach (ListViewItem item in lvLCP_options.Items)
                {
                    infos.Add((LCP_options_type_element)item.Tag);
                }

                lvLCP_options.Items.Clear();
                for (int i = 0; i < infos.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    lvLCP_options.Items.Add(item);
                    FillListItem_LCP_options(item, infos[i]);
                }
            }
        }

        #endregion

        #region IPCP_options

        /// <summary>
        /// Same scheme as the LCP pages. Index 2 shows option 20 and index 4 shows option 22; an
        /// index out of range hides the tab control.
        /// </summary>
        private void RefreshIPCP_optionsTabPages(int index)
        {
            //首先清除选项卡中的所有项
            while (true)
            {
                if (tabCtrIPCP_options.TabPages == null || tabCtrIPCP_options.TabPages.Count == 0)
                {
                    break;
                }
                tabCtrIPCP_options.TabPages.RemoveAt(0);
            }

            tabCtrIPCP_options.Visible = false;
            if (index < 0 || index >= cbIPCP_Option_Type.Items.Count)
            {
                return;
            }

            tabCtrIPCP_options.Visible = true;
            switch (index)
            {
                case 0: //2: IP-Compression-Protocol (IP-Comp-Prot)
                    tabCtrIPCP_options.TabPages.Add(pagIPCP_options_2);
                    break;
                case 1: //3: Preferred-Local-IP-Address (Pref-Local-I)
                    tabCtrIPCP_options.TabPages.Add(pagIPCP_options_3);
                    break;
                case 2: //20: Preferred-Peer-IP-Addresses (Pref-Peer-IP)
                    tabCtrIPCP_options.TabPages.Add(pagIPCP_options_20);
                    break;
                case 3: //21: Grant-Access-Only-to-Pref-Peer-on-List (GAO)
                    tabCtrIPCP_options.TabPages.Add(pagIPCP_options_21);
                    break;
                case 4: //22: Use-Static-IP-Pool (USIP)
                    tabCtrIPCP_options.TabPages.Add(pagIPCP_options_22);
                    break;
            }
            tabCtrIPCP_options.BringToFront();
        }

        private void cbIPCP_Option_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index, not the option number, picks the IPCP detail page.
            RefreshIPCP_optionsTabPages(cbIPCP_Option_Type.SelectedIndex);
        }

        private void btnIPCP_options_Add_Click(object sender, EventArgs e)
        {
            // Validates the current editor, then appends a row numbered from the new count.
            IPCP_options_type_element info = new IPCP_options_type_element();
            if (!CheckValid_IPCP_Option(ref info))
            {
                return;
            }
            ListViewItem item = new ListViewItem();
            lvIPCP_options.Items.Add(item);
            FillListItem_IPCP_options(item, info);
        }

        /// <summary>
        /// 检查有效性，并返回当前设置的IPCP_Option
        /// </summary>
        /// <returns></returns>
        private bool CheckValid_IPCP_Option(ref IPCP_options_type_element info)
        {
            // Same validation pattern as CheckValid_LCP_Option. Only the data member that fits the
            // chosen type is filled; the rest keep their defaults, including an empty address
            // array. On failure, info is left untouched.
            Enum_PPPSetup_IPCP_Option_Type IPCP_Option_Type = Enum_PPPSetup_IPCP_Option_Type.e2_IP_Compression_Protocol;
            byte IPCP_Option_Length = 0;
            bool IPCP_Option_Data_Bool = false;
            ushort IPCP_Option_Data_UInt16 = 0;
            uint IPCP_Option_Data_UInt32 = 0;
            List<uint> IPCP_Option_Data_Array = new List<uint>();

            #region IPCP_Option_Type
            if (cbIPCP_Option_Type.SelectedIndex < 0)
            {
                ShowStatusText("Please select IPCP_Option_Type.", en_state.en_error);
                cbIPCP_Option_Type.Focus();
                return false;
            }
            #endregion
            #region IPCP_Option_Length
            if (string.IsNullOrEmpty(txIPCP_Option_Length.Text))
            {
                ShowStatusText("Please input IPCP_Option_Length.", en_state.en_error);
                txIPCP_Option_Length.Focus();
                return false;
            }
            try
            {
                IPCP_Option_Length = Convert.ToByte(txIPCP_Option_Length.Text);
            }
            catch (Exception ex)
            {
                ShowStatusText("IPCP_Option_Length error:" + ex.Message.ToString(), en_state.en_error);
                txIPCP_Option_Length.Focus();
                return false;
            }
            #endregion
            #region IPCP_Option_Data
            switch (cbIPCP_Option_Type.SelectedIndex)
            {
                case 0: //2: IP-Compression-Protocol (IP-Comp-Prot)
                    IPCP_Option_Type = Enum_PPPSetup_IPCP_Option_Type.e2_IP_Compression_Protocol;
                    if (cbIPCP_Option_Data_2.SelectedIndex < 0)
                    {
                        ShowStatusText("Please select IPCP_Option_Data.", en_state.en_error);
                        cbIPCP_Option_Data_2.Focus();
                        return false;
                    }
                    // The list index selects the compression code written, for example index 1
                    // gives 0x002d and index 3 gives 0x0061.
                    switch (cbIPCP_Option_Data_2.SelectedIndex)
                    {
                        case 0: //0x0000 – No IP Compression is used (default)
                            IPCP_Option_Data_UInt16 = 0x0000;
                            break;
                        case 1: //0x002d – Van Jacobson Compressed TCP/IP (RFC 1332)
                            IPCP_Option_Data_UInt16 = 0x002d;
                            break;
                        case 2: //0x0003 – Robust Header Compression (ROHC) (RFC 3241)
                            IPCP_Option_Data_UInt16 = 0x0003;
                            break;
                        case 3: //0x0061 – IP Header Compression (RFC 2507, RFC 3544)
                            IPCP_Option_Data_UInt16 = 0x0061;
                            break;
                    }
                    break;
                case 1: //3: Preferred-Local-IP-Address (Pref-Local-I)
                    IPCP_Option_Type = Enum_PPPSetup_IPCP_Option_Type.e3_Preferred_Local_IP_Address;
                    if (string.IsNullOrEmpty(txIPCP_Option_Data_3.Text))
                    {
                        ShowStatusText("Please input IPCP_Option_Data.", en_state.en_error);
                        txIPCP_Option_Data_3.Focus();
                        return false;
                    }
                    try
                    {
                        IPCP_Option_Data_UInt32 = Convert.ToUInt32(txIPCP_Option_Data_3.Text);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("IPCP_Option_Data error:" + ex.Message.ToString(), en_state.en_error);
                        txIPCP_Option_Data_3.Focus();
                        return false;
                    }
                    break;
                case 2: //20: Preferred-Peer-IP-Addresses (Pref-Peer-IP)
                    IPCP_Option_Type = Enum_PPPSetup_IPCP_Option_Type.e20_Preferred_Peer_IP_Addresses;
                    if (string.IsNullOrEmpty(txIPCP_Option_Data_20.Text))
                    {
                        ShowStatusText("Please input IPCP_Option_Data.", en_state.en_error);
                        txIPCP_Option_Data_20.Focus();
                        return false;
                    }
                    try
                    {
                        // The text is split on commas, and each trimmed part must parse as an
                        // unsigned 32-bit value. "1111, 2222" gives [1111, 2222], while
                        // "1111,,2222" or a trailing comma yields an empty part that fails the
                        // whole entry.
                        string[] arry = txIPCP_Option_Data_20.Text.Split(new char[] { ',' });
                        if (arry.Length > 0)
                        {
                            IPCP_Option_Data_Array = new List<uint>();
                            foreach (string tmp in arry)
                            {
                                IPCP_Option_Data_Array.Add(Convert.ToUInt32(tmp.Trim()));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("IPCP_Option_Data error:" + ex.Message.ToString(), en_state.en_error);
                        txIPCP_Option_Data_20.Focus();
                        return false;
                    }
                    break;
                case 3: //21: Grant-Access-Only-to-Pref-Peer-on-List (GAO)
                    IPCP_Option_Type = Enum_PPPSetup_IPCP_Option_Type.e21_Grant_Access_Only_to_Pref_Peer_on_List;
                    // As with the LCP flags, neither radio starts checked, so an explicit True or
                    // False is needed.
                    if (!this.rbIPCP_Option_Data_21_False.Checked && !this.rbIPCP_Option_Data_21_True.Checked)
                    {
                        ShowStatusText("Please choose IPCP_Option_Data.", en_state.en_error);
                        this.rbIPCP_Option_Data_21_False.Focus();
                        return false;
                    }
                    IPCP_Option_Data_Bool = this.rbIPCP_Option_Data_21_True.Checked ? true : false;
                    break;
                case 4: //22: Use-Static-IP-Pool (USIP)
                    IPCP_Option_Type = Enum_PPPSetup_IPCP_Option_Type.e22_Use_Static_IP_Pool;
                    if (!this.rbIPCP_Option_Data_22_False.Checked && !this.rbIPCP_Option_Data_22_True.Checked)
                    {
                        ShowStatusText("Please choose IPCP_Option_Data.", en_state.en_error);
                        this.rbIPCP_Option_Data_22_False.Focus();
                        return false;
                    }
                    IPCP_Option_Data_Bool = this.rbIPCP_Option_Data_22_True.Checked ? true : false;
                    break;
            }
            #endregion

            info = new IPCP_options_type_element();
            info.IPCP_Option_Type = IPCP_Option_Type;
            info.IPCP_Option_Length = IPCP_Option_Length;
            info.IPCP_Option_Data_Bool = IPCP_Option_Data_Bool;
            info.IPCP_Option_Data_Array = IPCP_Option_Data_Array;
            info.IPCP_Option_Data_UInt16 = IPCP_Option_Data_UInt16;
            info.IPCP_Option_Data_UInt32 = IPCP_Option_Data_UInt32;
            return true;
        }


        private void btnIPCP_options_Modify_Click(object sender, EventArgs e)
        {
            // Validates once, then stores the same element instance in every selected row; each
            // row keeps its number.
            if (lvIPCP_options.SelectedItems.Count > 0)
            {
                IPCP_options_type_element info = new IPCP_options_type_element();
                if (!CheckValid_IPCP_Option(ref info))
                {
                    return;
                }

                foreach (ListViewItem item in lvIPCP_options.SelectedItems)
                {
                    FillListItem_IPCP_options(item, info, true);
                }
            }
        }

        private void btnIPCP_options_Del_Click(object sender, EventArgs e)
        {
            // After the selected rows are removed, the remaining rows are rebuilt from their Tag
            // elements so numbering restarts at 1.
            if (lvIPCP_options.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvIPCP_options.SelectedItems)
                {
                    lvIPCP_options.Items.Remove(item);
                }
            }
            //序号重排
            if (lvIPCP_options.Items.Count > 0)
            {
                List<IPCP_options_type_element> infos = new List<IPCP_options_type_element>();
                foreach (ListViewItem item in lvIPCP_options.Items)
                {
                    infos.Add((IPCP_options_type_element)item.Tag);
                }

                lvIPCP_options.Items.Clear();
                for (int i = 0; i < infos.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    lvIPCP_options.Items.Add(item);
                    FillListItem_IPCP_options(item, infos[i]);
                }
            }
        }
        #endregion

        /// <summary>
        /// Rights are matched to tabs by page (0, 1, 2 stand for the three pages), so removed
        /// pages do not shift the mapping.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no page is selected the value is -1 and the buttons keep their state. On the
            // first page, Read or Set shows if either the PHY reference right or the
            // authentication right grants it. On the option pages the detail editor panel follows
            // the Set right, along with the bottom Set button.
            switch (tabControl1.SelectedTab == pagPHY_referencePPP_authentication ? 0 : tabControl1.SelectedTab == pagLCP_options ? 1 : tabControl1.SelectedTab == pagIPCP_options ? 2 : -1)
            {
                case 0:
                    this.btn_read.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute2_Phy_reference, EN_ShowType.ST_Read)
                        || Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute5_PPP_authentication, EN_ShowType.ST_Read);
                    this.btn_Set.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute2_Phy_reference, EN_ShowType.ST_Set)
                        || Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute5_PPP_authentication, EN_ShowType.ST_Set);
                    break;

                case 1:
                    this.btn_read.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute3_LCP_options, EN_ShowType.ST_Read);
                    this.btn_Set.Visible = pnlLCP_options_SetDetail.Visible =
                    Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute3_LCP_options, EN_ShowType.ST_Set);
                    break;

                case 2:
                    this.btn_read.Visible =
                        Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute4_IPCP_options, EN_ShowType.ST_Read);
                    this.btn_Set.Visible = pnlIPCP_options_SetDetail.Visible =
                        Global.CheckRight_Attribute(pPPSetupClass.lstRight, (int)EN_PPPSetup_Attribute.Attribute4_IPCP_options, EN_ShowType.ST_Set);
                    break;
            }
        }

        #region 批量
        /// <summary>
        /// Three menus are created with the form but filled only by InitSetOption when their save
        /// flag is set. The LCP and IPCP pages have no menu of their own and reach the BIN file
        /// through cmsSetOption and SetClick.
        /// </summary>
        ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_2_PHY_reference = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_2_PHY_reference = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_2_PHY_reference = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_5_PPP_authentication = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_5_PPP_authentication = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_5_PPP_authentication = new ToolStripMenuItem();
        /// <summary>
        /// Each menu gets two items: "Set to Meter" calls its *Click method with false, and "Save
        /// to Bin File" calls it with true. Load calls this once after the rights are applied. A
        /// second call would append the items and subscribe the handlers again.
        /// </summary>
        private void InitSetOption()
        {
            if (IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSetOption_SetToMeter,        this.tsSetOption_SaveToBinFile});
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);

                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(tsSetOption_SetToMeter_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(tsSetOption_SaveToBinFile_Click);
            }
            if (IsShowSaveToBinFile_2_PHY_reference)
            {
                this.cmsSetOption_2_PHY_reference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSetOption_SetToMeter_2_PHY_reference,        this.tsSetOption_SaveToBinFile_2_PHY_reference});
                this.cmsSetOption_2_PHY_reference.Name = "cmsSetOption_2_PHY_reference";
                this.cmsSetOption_2_PHY_reference.Size = new System.Drawing.Size(423, 48);

                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter_2_PHY_reference.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_2_PHY_reference.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_2_PHY_reference.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_2_PHY_reference.Click += new System.EventHandler(tsSetOption_SetToMeter_2_PHY_reference_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile_2_PHY_reference.Name = "tsSetOption_SaveToBinFile_2_PHY_reference";
                this.tsSetOption_SaveToBinFile_2_PHY_reference.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_2_PHY_reference.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_2_PHY_reference.Click += new System.EventHandler(tsSetOption_SaveToBinFile_2_PHY_reference_Click);
            }
            if (IsShowSaveToBinFile_5_PPP_authentication)
            {
                this.cmsSetOption_5_PPP_authentication.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSetOption_SetToMeter_5_PPP_authentication,        this.tsSetOption_SaveToBinFile_5_PPP_authentication});
                this.cmsSetOption_5_PPP_authentication.Name = "cmsSetOption_5_PPP_authentication";
                this.cmsSetOption_5_PPP_authentication.Size = new System.Drawing.Size(423, 48);

                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter_5_PPP_authentication.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_5_PPP_authentication.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_5_PPP_authentication.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_5_PPP_authentication.Click += new System.EventHandler(tsSetOption_SetToMeter_5_PPP_authentication_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Name = "tsSetOption_SaveToBinFile_5_PPP_authentication";
                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Click += new System.EventHandler(tsSetOption_SaveToBinFile_5_PPP_authentication_Click);
            }
        }
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            // The menu choice only supplies the flag; SetClick decides what is written based on
            // the selected tab.
            SetClick(false);
        }
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            SetClick(true);
        }

        private void tsSetOption_SetToMeter_2_PHY_reference_Click(object sender, EventArgs e)
        {
            // Routes into the same validated path as the direct button click, with the flag
            // picking meter or BIN file.
            SetPhyReferenceClick(false);
        }
        private void tsSetOption_SaveToBinFile_2_PHY_reference_Click(object sender, EventArgs e)
        {
            SetPhyReferenceClick(true);
        }

        private void tsSetOption_SetToMeter_5_PPP_authentication_Click(object sender, EventArgs e)
        {
            // Goes through SetPPPauthenticationClick, so the algorithm id check runs for both menu
            // choices.
            SetPPPauthenticationClick(false);
        }
        private void tsSetOption_SaveToBinFile_5_PPP_authentication_Click(object sender, EventArgs e)
        {
            SetPPPauthenticationClick(true);
        }

        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            // Read performs two separate reads on pPPSetupClass. A failure in one is reported and
            // does not stop the other. Export appends a Data element with Name/Value Item children
            // to ResultElement. Set, Import and Load do nothing.
            XmlElement eleData = null, item = null;
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    Data = new DataStruct();
                    // Calls pPPSetupClass directly rather than ReadPhyReference, so the PHY
                    // reference text box is not updated in batch mode; only Data receives the
                    // value.
                    if (pPPSetupClass.ReadPhyReference(dlmsOper))
                    {
                        Data.PhyReference = pPPSetupClass.PhyReference;
                        ShowStatusText(Const.S_ReadPhyReferenceSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadPhyReferenceFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    if (pPPSetupClass.ReadPPPauthentication(dlmsOper))
                    {
                        Data.AuthenticationType = pPPSetupClass.AuthenticationType;
                        Data.UserName = pPPSetupClass.UserName;
                        Data.PapPassword = pPPSetupClass.PapPassword;
                        Data.AlgorithmId = pPPSetupClass.AlgorithmId;
                        // Updates the authentication controls the same way ShowPPPauthentication
                        // does, so the form shows what was stored in Data.
                        rb_PAPlogin.Checked = pPPSetupClass.AuthenticationType == PppAuthenticationType.PapLogin;
                        rb_CHAPalgorithm.Checked = pPPSetupClass.AuthenticationType == PppAuthenticationType.ChapAlgorithm;

                        if (rb_PAPlogin.Checked)
                        {
                            tb_UserName.Text = pPPSetupClass.UserName;
                            tb_Password.Text = pPPSetupClass.PapPassword;
                        }
                        else if (rb_CHAPalgorithm.Checked)
                        {
                            tb_ChapAlgorithmUserName.Text = pPPSetupClass.UserName;
                            ShowAlgorithmId(pPPSetupClass.AlgorithmId);
                        }

                        ShowStatusText(Const.S_Read + gb_PPPauthentication.Text + " " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + gb_PPPauthentication.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    break;
                case MultiBatchFormMessage.Export:
                    // Items are built from Data, not from the controls, so the export reflects the
                    // last batch Read. Before any Read the strings are null and the id is 0.
                    eleData = ResultXml.CreateElement("Data");
                    item = ResultXml.CreateElement("Item");
                    item.SetAttribute("Name", "PhyReference");
                    // The stored hex value is turned back into OBIS text, the same form the PHY
                    // reference box shows.
                    item.SetAttribute("Value", Common.Common.Hex2OBISCode(Data.PhyReference));
                    eleData.AppendChild(item);
                    item = ResultXml.CreateElement("Item");
                    item.SetAttribute("Name", "AuthenticationType");
                    item.SetAttribute("Value", Data.AuthenticationType.ToString());
                    eleData.AppendChild(item);
                    item = ResultXml.CreateElement("Item");
                    item.SetAttribute("Name", "UserName");
                    item.SetAttribute("Value", Data.UserName);
                    eleData.AppendChild(item);
                    item = ResultXml.CreateElement("Item");
                    item.SetAttribute("Name", "PapPassword");
                    item.SetAttribute("Value", Data.PapPassword);
                    eleData.AppendChild(item);
                    #region 算法
                    string strAlgorithmId = "";
                    // Uses the same id-to-name pairs as the algorithm combo. An unknown id is
                    // written as a decimal number, for example 7 becomes "7".
                    switch (Data.AlgorithmId)
                    {
                        case 5:
                            strAlgorithmId = "CHAP with MD5";
                            break;
                        case 6:
                            strAlgorithmId = "SHA-1";
                            break;
                        case 128:
                            strAlgorithmId = "MS-CHAP";
                            break;
                        case 129:
                            strAlgorithmId = "MS-CHAP-2";
                            break;
                        default:
                            strAlgorithmId = Data.AlgorithmId.ToString();
                            break;
                    }
                    #endregion
                    item = ResultXml.CreateElement("Item");
                    item.SetAttribute("Name", "AlgorithmId");
                    item.SetAttribute("Value", strAlgorithmId);
                    eleData.AppendChild(item);

                    ResultElement.AppendChild(eleData);
                    break;
                case MultiBatchFormMessage.Set:
                    break;
                case MultiBatchFormMessage.Import:
                    break;
                case MultiBatchFormMessage.Load:
                    break;
            }
        }
        public override object GetMultiBatchData()
        {
            // Returns the struct boxed as object, so the caller holds a copy that later Reads do
            // not change.
            return Data;
        }
        public override void SetMultiBatchData(object data)
        {
            // The object must be a boxed DataStruct; any other object, including null, makes this
            // unboxing throw.
            Data = (DataStruct)data;
        }
        #endregion
    }
}
