/*
 * Lets the user read and write one PPP setup object on a meter, or save it to a bin file, over a
 * DLMS connection. It covers four attributes: the PHY reference (2), the LCP options list (3), the
 * IPCP options list (4) and PPP authentication (5). Values are copied from the controls into
 * pPPSetupClass before each Set, and back from it after each Read, with the result reported in the
 * status bar. The LCP and IPCP lists keep each option element in its row's Tag, and the Set
 * methods rebuild the outgoing list from those Tags. On Load, DoComponentRights must run before
 * InitSetOption, because the rights decide which tabs appear and which Set buttons open a "Save to
 * Bin File" menu.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BLL;
using DAL;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using SmartSet.Common.Forms;
using SmartSet.Common;
namespace SmartSet.Forms.ClassTemplate
{
    public partial class DeerPPPSetupForm : BasicForm
    {
        /// <summary>
        /// Shared staging object. The Set methods write the control values into its properties
        /// before calling its Set method, and the Read methods fill the controls from it
        /// afterwards. Its lstRight also decides which controls are visible.
        /// </summary>
        PPPSetupClass pPPSetupClass;
        /// <summary>
        /// The connection used for every transfer. Failure messages append its
        /// GetClassDLMS.ErrorMessage. The CHAP password also goes directly through its classData
        /// rather than through pPPSetupClass.
        /// </summary>
        DLMSOperator dlmsOper;

        /// <summary>
        /// 是否显示PAP Login
        /// </summary>
        protected bool bShowPAP;
        /// <summary>
        /// 是否显示Chap Algorithm
        /// </summary>
        protected bool bShowCHAP;

        /// <summary>
        /// Becomes true when any attribute from 2 to 5 grants a ...AndSaveToBin right. It makes the
        /// bottom Set button open a menu instead of setting at once. It keeps the default false
        /// when the rights list is null or empty.
        /// </summary>
        private bool IsShowSaveToBinFile;
        /// <summary>
        /// Per-attribute save-to-bin flags. Each one decides whether its own Set button opens a
        /// menu. Each also decides whether SetClick(true) includes that attribute when saving to
        /// the bin file.
        /// </summary>
        private bool IsShowSaveToBinFile_2_PHY_reference;
        private bool IsShowSaveToBinFile_3_LCP_options;
        private bool IsShowSaveToBinFile_4_IPCP_options;
        private bool IsShowSaveToBinFile_5_PPP_authentication;

        public int CHAPalgorithmUserNameLen = 16;

        /// <summary>
        /// The menus are created empty. InitSetOption adds their items only when the matching flag
        /// is set, and each Show call is guarded by that same flag, so an empty menu is never
        /// shown.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_2_PHY_reference = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_2_PHY_reference = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_2_PHY_reference = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_5_PPP_authentication = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_5_PPP_authentication = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_5_PPP_authentication = new ToolStripMenuItem();

        /// <summary>
        /// Leaves pPPSetupClass and dlmsOper unset, and leaves both show flags at false.
        /// </summary>
        public DeerPPPSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both show flags default to true, so the PAP and CHAP sections both stay visible unless
        /// the caller opts out. InitShowPAPandCHAP applies these flags during Load.
        /// </summary>
        public DeerPPPSetupForm(PPPSetupClass pPPSetup, DLMSOperator dlms, bool _bShowPAP = true, bool _bShowCHAP = true)
        {
            InitializeComponent();
            pPPSetupClass = pPPSetup;
            dlmsOper = dlms;
            bShowPAP = _bShowPAP;
            bShowCHAP = _bShowCHAP;
        }

        #region PHY reference
        private void btn_ReadPhyReference_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read on the clicked button. End sits in the
            // finally block, so it runs even when the read throws, and the exception's message
            // becomes the status-bar error.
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

        private void ReadPhyReference()
        {
            // When no setup object was given, nothing is read and no status is shown.
            if (pPPSetupClass != null)
            {
                if (pPPSetupClass.ReadPhyReference(dlmsOper))
                {
                    // The meter value is held as hex in PhyReference. Hex2OBISCode turns it into
                    // the OBIS text the user edits, and SetPhyReference converts that text back
                    // with OBISCode2Hex.
                    tb_PHYReference.Text = Common.Common.Hex2OBISCode(pPPSetupClass.PhyReference);                        
                    ShowStatusText(Const.S_ReadPhyReferenceSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadPhyReferenceFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion
 
        #region LCP options
        private void ReadLCP_options()
        {
            // The list is cleared before the read, so a failed read leaves it empty rather than
            // showing rows from an earlier read.
            lvLCP_options.Items.Clear();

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

        private void FillList_LCP_options()
        {
            lvLCP_options.Items.Clear();
            // A null or empty option list leaves the view empty without an error.
            if (pPPSetupClass.LCP_options != null && pPPSetupClass.LCP_options.Count > 0)
            {
                foreach (LCP_options_type_element info in pPPSetupClass.LCP_options)
                {
                    ListViewItem item = new ListViewItem();
                    // The row is added before it is filled, because FillListItem_LCP_options
                    // numbers a new row from Items.Count. For example, the third element becomes
                    // row "3", so rows run from 1 to n.
                    lvLCP_options.Items.Add(item);
                    FillListItem_LCP_options(item, info);
                }
            }
        }

        /// <summary>
        /// Writes the number, Type, Length and Data columns of one row and stores the element in
        /// Tag, where SetLCP_options and the delete renumbering read it back. The type and data
        /// text come from pPPSetupClass.GetLCP_Option_Data_TypeAndData.
        /// </summary>
        private void FillListItem_LCP_options(ListViewItem item, LCP_options_type_element info, bool isModify = false)
        {
            if (item != null)
            {
                string strType = string.Empty;
                string strData = string.Empty;

                //获取详细的Type和Data
                pPPSetupClass.GetLCP_Option_Data_TypeAndData(info, ref strType, ref strData);

                if (isModify)
                {
                    // The first sub-item holds the row's own number. It is read before Clear, so a
                    // modified row keeps its position number.
                    string strNo = item.SubItems[0].Text;
                    item.SubItems.Clear();

                    item.Tag = info;
                    item.Text = strNo;
                }
                else//Add
                {
                    // The Items.Count numbering is correct only because every caller appends the
                    // row just before filling it. The count then equals the new row's 1-based
                    // position.
                    item.SubItems.Clear();

                    item.Tag = info;
                    item.Text = lvLCP_options.Items.Count.ToString();
                }

                // The order of these three Adds must match the list's column headers after "No.":
                // type, length, data.
                item.SubItems.Add(strType);
                item.SubItems.Add(info.LCP_Option_Length.ToString());
                item.SubItems.Add(strData);
            }
        }
        #endregion

        #region IPCP options
        private void ReadIPCP_options()
        {
            // Cleared before the read for the same reason as the LCP list: a failed read shows no
            // stale rows.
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
            lvIPCP_options.Items.Clear();
            if (pPPSetupClass.IPCP_options != null && pPPSetupClass.IPCP_options.Count > 0)
            {
                foreach (IPCP_options_type_element info in pPPSetupClass.IPCP_options)
                {
                    ListViewItem item = new ListViewItem();
                    // Appended before filling, so FillListItem_IPCP_options numbers the rows 1 to
                    // n from Items.Count.
                    lvIPCP_options.Items.Add(item);
                    FillListItem_IPCP_options(item, info);
                }
            }
        }

        /// <summary>
        /// Same as the LCP row filler, for IPCP elements. Modify keeps the existing number, Add
        /// takes Items.Count, and Tag holds the element that SetIPCP_options collects.
        /// </summary>
        private void FillListItem_IPCP_options(ListViewItem item, IPCP_options_type_element info, bool isModify = false)
        {
            if (item != null)
            {
                string strType = string.Empty;
                string strData = string.Empty;

                //获取详细的Type和Data
                pPPSetupClass.GetIPCP_Option_Data_TypeAndData(info, ref strType, ref strData);

                if (isModify)
                {
                    // Read before SubItems.Clear, or the row's number would be lost.
                    string strNo = item.SubItems[0].Text;
                    item.SubItems.Clear();

                    item.Tag = info;
                    item.Text = strNo;
                }
                else//Add
                {
                    item.SubItems.Clear();

                    item.Tag = info;
                    item.Text = lvIPCP_options.Items.Count.ToString();
                }

                item.SubItems.Add(strType);
                item.SubItems.Add(info.IPCP_Option_Length.ToString());
                item.SubItems.Add(strData);
            }
        }
        #endregion

        #region PHY reference
        private void btn_SetPhyReference_Click(object sender, EventArgs e)
        {
            // When saving to a bin file is allowed, this opens a menu at the button's right edge.
            // Its two items call SetPhyReferenceClick with false (meter) or true (bin file).
            // Otherwise the value is set on the meter at once.
            if (this.IsShowSaveToBinFile_2_PHY_reference)
            {
                cmsSetOption_2_PHY_reference.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetPhyReferenceClick(false);
            }
        }
        /// <summary>
        /// Shared by the button and both menu items. It uses btn_SetPhyReference explicitly,
        /// because from a menu item the sender is not this button.
        /// </summary>
        private void SetPhyReferenceClick(bool IsDoSaveToBinFile = false)
        {
            // Blank or whitespace-only input stops before any transfer. The prompt uses the
            // label's text ("PHY reference") and focuses the box.
            if (string.IsNullOrEmpty(tb_PHYReference.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_PhyReference.Text);
                tb_PHYReference.Focus();

                return;
            }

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

        private void SetPhyReference(bool IsDoSaveToBinFile = false)
        {
            if (pPPSetupClass != null)
            {
                // The text is trimmed and turned back into hex, so SetPhyReference sends the value
                // the user typed and not an older one.
                pPPSetupClass.PhyReference = Common.Common.OBISCode2Hex(tb_PHYReference.Text.Trim());

                if (pPPSetupClass.SetPhyReference(dlmsOper,IsDoSaveToBinFile))
                {
                    // The prefix tells a bin-file save apart from a meter write in both the
                    // success and the failure message.
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "PHY Reference Success.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "PHY Reference Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region LCP options
        private void SetLCP_options(bool IsDoSaveToBinFile = false)
        {
            if (pPPSetupClass != null)
            {
                // The whole outgoing list is rebuilt from each row's Tag in display order,
                // replacing pPPSetupClass.LCP_options. The options are sent in the order shown,
                // and an empty view sends an empty list.
                List<LCP_options_type_element> infos = new List<LCP_options_type_element>();
                //从列表中得到Option值
                foreach (ListViewItem item in lvLCP_options.Items)
                {
                    infos.Add((LCP_options_type_element)(item.Tag));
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
        #endregion

        #region IPCP options
        private void SetIPCP_options(bool IsDoSaveToBinFile = false)
        {
            if (pPPSetupClass != null)
            {
                // Rebuilds IPCP_options from the rows' Tags in display order, the same way as the
                // LCP list. Row order is the order sent.
                List<IPCP_options_type_element> infos = new List<IPCP_options_type_element>();
                //从列表中得到Option值
                foreach (ListViewItem item in lvIPCP_options.Items)
                {
                    infos.Add((IPCP_options_type_element)(item.Tag));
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
        #endregion

        #region PPP Authentication
        #region PAP login(PHY reference\PPP authentication)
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
            tb_UserName.Text = pPPSetupClass.UserName;
            tb_Password.Text = pPPSetupClass.PapPassword;
        }
        private void btn_SetPAPLogin_Click(object sender, EventArgs e)
        {
        }
        private void SetPAPLogin()
        {
            if (pPPSetupClass != null)
            {
                pPPSetupClass.AuthenticationType = PppAuthenticationType.PapLogin;
                pPPSetupClass.UserName = tb_UserName.Text;
                pPPSetupClass.PapPassword = tb_Password.Text;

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
        #endregion
        #endregion

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is handed to onDelagateClose from the base form. When nothing is attached,
            // the click does nothing.
            if (onDelagateClose != null)
                onDelagateClose();
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Only the attributes on the selected top tab are read. On the first tab, each
                // sub-read runs only when its own Read button is visible, which DoComponentRights
                // sets from the read rights.
                if (this.tabControl1.SelectedTab == this.pagPHY_referencePPP_authentication)
                {
                    if (btn_ReadPhyReference.Visible)
                        ReadPhyReference();
                    if (btn_ReadPPPauthentication.Visible)
                        ReadPPPauthentication();

                    // The authentication read above has just set this radio button from the
                    // meter's authentication type. So the CHAP password is fetched only when the
                    // meter reports CHAP, or when CHAP was already selected and the authentication
                    // read was skipped.
                    if (this.rb_CHAPalgorithm.Checked)
                    {
                        // The CHAP password bypasses pPPSetupClass. It is read directly through
                        // classData with this fixed OBIS code and attribute 2, and the returned
                        // octet string is converted to text by Global.OctetStringToString.
                        dlmsOper.GetClassDLMS.classData.OBISCode = "00015E2400FF";
                        dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                        if (dlmsOper.GetClassDLMS.classData.Get())
                        {
                            tb_CHAPPassword.Text = Global.OctetStringToString(dlmsOper.GetClassDLMS.classData.Value.ToString());
                        }
                        else
                        {
                            ShowStatusText("Read CHAP Password Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                }
                else if (this.tabControl1.SelectedTab == this.pagLCP_options)
                {
                    ReadLCP_options();
                }
                else if (this.tabControl1.SelectedTab == this.pagIPCP_options)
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
            // Same pattern as the PHY reference button. With any save-to-bin right the button
            // opens a menu whose items call SetClick(false) or SetClick(true); otherwise it sets
            // to the meter at once.
            if (this.IsShowSaveToBinFile)
            {
                cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetClick(false);
            }
        }

        private void SetClick(bool IsDoSaveToBinFile = false)
        {
            // Uses btn_Set explicitly, because the menu items also call this method and their
            // sender is not the button.
            Global.Start(btn_Set, this);
            try
            {
                // In bin-file mode, an attribute is written only when its own SaveToBin flag is
                // set. On the first tab, PHY reference also needs a visible Set button. A selected
                // tab whose right lacks SaveToBin therefore writes nothing.
                if (IsDoSaveToBinFile)
                {
                    if (this.tabControl1.SelectedTab == this.pagPHY_referencePPP_authentication)
                    {
                        if (btn_SetPhyReference.Visible && IsShowSaveToBinFile_2_PHY_reference)
                            SetPhyReference(true);
                        if (btn_SetPPPauthentication.Visible && IsShowSaveToBinFile_5_PPP_authentication)
                            SetPPPauthentication(true);
                    }
                    else if (this.tabControl1.SelectedTab == this.pagLCP_options)
                    {
                        if (this.IsShowSaveToBinFile_3_LCP_options)
                            SetLCP_options(true);
                    }
                    else if (this.tabControl1.SelectedTab == this.pagIPCP_options)
                    {
                        if (this.IsShowSaveToBinFile_4_IPCP_options)
                            SetIPCP_options(true);
                    }
                }
                else
                { 
                    // In meter mode, PHY reference and authentication follow their Set buttons'
                    // visibility. LCP and IPCP are set whenever their tab is selected, because
                    // their tab only exists when DoComponentRights added it.
                    if (this.tabControl1.SelectedTab == this.pagPHY_referencePPP_authentication)
                    {
                        if (btn_SetPhyReference.Visible)
                            SetPhyReference(false);
                        if (btn_SetPPPauthentication.Visible)
                            SetPPPauthentication(false);
                    }
                    else if (this.tabControl1.SelectedTab == this.pagLCP_options)
                    {
                        SetLCP_options(false);
                    }
                    else if (this.tabControl1.SelectedTab == this.pagIPCP_options)
                    {
                        SetIPCP_options(false);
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

        /// <summary>
        /// 窗体的load事件
        /// </summary>
        private void PPPSetupForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where pPPSetupClass does not exist.
            if (this.DesignMode == false)
            {
                // The CHAP combo is filled before any read, so ShowAlgorithmId has an item to
                // match.
                FillCHAPalgorithmCombox();

                // An index of -1 removes every data page and hides both detail tab controls until
                // an option type is chosen.
                RefreshLCP_optionsTabPages(-1);
                RefreshIPCP_optionsTabPages(-1);

                // Both option tabs are detached first. DoComponentRights adds each one back only
                // for a right other than ST_No, so with no rights list both stay hidden.
                this.tabControl1.TabPages.Remove(this.pagLCP_options);
                this.tabControl1.TabPages.Remove(this.pagIPCP_options);

                // The order matters. DoComponentRights sets the save-to-bin flags that
                // InitSetOption reads, and InitShowPAPandCHAP then hides the PAP or CHAP sections
                // on top of the rights result.
                DoComponentRights();

                InitShowPAPandCHAP();

                InitSetOption();
            }
        }

        protected virtual void InitShowPAPandCHAP()
        {
            // A shown radio button is moved to its group box's top edge, so it sits on that
            // group's frame as the caption.
            if (this.bShowPAP)
            {
                this.gb_PAPlogin.Visible = true;
                this.rb_PAPlogin.Visible = true;
                rb_PAPlogin.Top = this.gb_PAPlogin.Top;
            }
            else
            {
                this.gb_PAPlogin.Visible = false;
                this.rb_PAPlogin.Visible = false;
            }
            if (this.bShowCHAP)
            {
                this.gb_CHAPalgorithm.Visible = true;
                this.rb_CHAPalgorithm.Visible = true;
                rb_CHAPalgorithm.Top = this.gb_CHAPalgorithm.Top;
            }
            else
            {
                this.gb_CHAPalgorithm.Visible = false;
                this.rb_CHAPalgorithm.Visible = false;
            }

            if (this.bShowPAP == false)
            {
                // Hiding a section also shrinks the outer group by that section's height. With the
                // designer heights of 311, 114 and 138, hiding PAP leaves 197, and hiding both
                // leaves 59. Because the sections dock to the top, the remaining one moves up.
                this.gb_PPPauthentication.Height = this.gb_PPPauthentication.Height - this.gb_PAPlogin.Height;
            }
            if (this.bShowCHAP == false)
            {
                this.gb_PPPauthentication.Height = this.gb_PPPauthentication.Height - this.gb_CHAPalgorithm.Height;
            }
        }

        /// <summary>
        /// 权限设置修改
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // Runs only for a non-empty rights list. Otherwise everything stays as the designer
            // made it and every save-to-bin flag stays false.
            if (pPPSetupClass.lstRight != null && pPPSetupClass.lstRight.Count > 0)
            {
                #region 初始化
                // All flags are reset before the loop, so only the rights in this list can turn
                // them on.
                this.IsShowSaveToBinFile = false;
                this.IsShowSaveToBinFile_2_PHY_reference = false;
                this.IsShowSaveToBinFile_3_LCP_options = false;
                this.IsShowSaveToBinFile_4_IPCP_options = false;
                this.IsShowSaveToBinFile_5_PPP_authentication = false;
                #endregion

                // Accumulated over all entries. The bottom Read or Set button appears when
                // attribute 2 or 5 allows it, because only those cases set these flags.
                bool bRead = false; bool bSet = false;
                foreach (RightInfo right in pPPSetupClass.lstRight)
                {
                    // Method rights are ignored. Attribute IDs other than 2 to 5 reach the default
                    // case and go on to the next entry.
                    if (right.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (right.Id)
                        {
                            case 2://PHY reference
                                // All shows the label, the box and both buttons. Read hides Set,
                                // Set hides Read, and No hides all four. Any other value leaves
                                // their visibility unchanged.
                                switch (right.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        this.lab_PhyReference.Visible = true;
                                        this.tb_PHYReference.Visible = true;
                                        this.btn_ReadPhyReference.Visible = true;
                                        this.btn_SetPhyReference.Visible = true;
                                        bRead = true;
                                        bSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_PhyReference.Visible = true;
                                        this.tb_PHYReference.Visible = true;
                                        this.btn_ReadPhyReference.Visible = true;
                                        this.btn_SetPhyReference.Visible = false;
                                        bRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        this.lab_PhyReference.Visible = true;
                                        this.tb_PHYReference.Visible = true;
                                        this.btn_ReadPhyReference.Visible = false;
                                        this.btn_SetPhyReference.Visible = true;
                                        bSet = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.lab_PhyReference.Visible = false;
                                        this.tb_PHYReference.Visible = false;
                                        this.btn_ReadPhyReference.Visible = false;
                                        this.btn_SetPhyReference.Visible = false;
                                        break;

                                    default:
                                        break;

                                }
                                // Either SaveToBin variant turns on both the global flag and this
                                // attribute's own flag. Both are needed: the first makes the
                                // bottom Set button open a menu, the second lets SetClick(true)
                                // include this attribute.
                                if(right.Right == EN_ShowType.ST_AllAndSaveToBin ||
                                    right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    this.IsShowSaveToBinFile = true;
                                    this.IsShowSaveToBinFile_2_PHY_reference = true;
                                }
                                break;

                            case 3://LCP options
                                // For the option lists the right only decides whether the tab
                                // exists. A re-added tab goes to the end of the tab strip. Read
                                // and Set rights for these tabs are applied when the tab is
                                // selected, in tabControl1_SelectedIndexChanged.
                                if (right.Right == EN_ShowType.ST_No)
                                {
                                    if (this.tabControl1.TabPages.Contains(this.pagLCP_options))
                                        this.tabControl1.TabPages.Remove(this.pagLCP_options);
                                }
                                else if (!this.tabControl1.TabPages.Contains(this.pagLCP_options))
                                {
                                    this.tabControl1.TabPages.Add(this.pagLCP_options);
                                }
                                if (right.Right == EN_ShowType.ST_AllAndSaveToBin ||
                                    right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    this.IsShowSaveToBinFile = true;
                                    this.IsShowSaveToBinFile_3_LCP_options = true;
                                }
                                break;
                            case 4://IPCP options
                                if (right.Right == EN_ShowType.ST_No)
                                {
                                    if (this.tabControl1.TabPages.Contains(this.pagIPCP_options))
                                        this.tabControl1.TabPages.Remove(this.pagIPCP_options);
                                }
                                else if (!this.tabControl1.TabPages.Contains(this.pagIPCP_options))
                                {
                                    this.tabControl1.TabPages.Add(this.pagIPCP_options);
                                }
                                if (right.Right == EN_ShowType.ST_AllAndSaveToBin ||
                                    right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    this.IsShowSaveToBinFile = true;
                                    this.IsShowSaveToBinFile_4_IPCP_options = true;
                                }
                                break;
                            case 5://PPP authentication
                                // Same mapping as the PHY reference, applied to the whole
                                // authentication group and its own Read and Set buttons.
                                switch (right.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        this.gb_PPPauthentication.Visible = true;
                                        this.btn_ReadPPPauthentication.Visible = true;
                                        this.btn_SetPPPauthentication.Visible = true;
                                        bRead = true;
                                        bSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.gb_PPPauthentication.Visible = true;
                                        this.btn_ReadPPPauthentication.Visible = true;
                                        this.btn_SetPPPauthentication.Visible = false;
                                        bRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        this.gb_PPPauthentication.Visible = true;
                                        this.btn_ReadPPPauthentication.Visible = false;
                                        this.btn_SetPPPauthentication.Visible = true;
                                        bSet = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        this.gb_PPPauthentication.Visible = false;
                                        this.btn_ReadPPPauthentication.Visible = false;
                                        this.btn_SetPPPauthentication.Visible = false;
                                        break;

                                    default:
                                        break;

                                }
                                if (right.Right == EN_ShowType.ST_AllAndSaveToBin ||
                                    right.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    this.IsShowSaveToBinFile = true;
                                    this.IsShowSaveToBinFile_5_PPP_authentication = true;
                                }
                                break;
                            default:
                                continue;
                        }
                    }
                }

                // These flags only reflect attributes 2 and 5. Switching tabs later recomputes
                // them in tabControl1_SelectedIndexChanged.
                btn_read.Visible = bRead;
                btn_Set.Visible = bSet;
            }
        }

        private void FillCHAPalgorithmCombox()
        {
            cb_AlgorithmId.Items.Clear();

            // The only entry shows "CHAP with MD5" and carries the value 5, which GetAlgorithmId
            // and ShowAlgorithmId compare as a byte.
            cb_AlgorithmId.Items.Add(new ComboBoxItem("CHAP with MD5", 5));

            // Preselecting the item makes CheckValid's typed-text check apply only after the user
            // clears the selection.
            cb_AlgorithmId.SelectedIndex = 0;
        }
        private void cb_AlgorithmId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The combo box is editable, so keystrokes pass through Global.CheckNumber before
            // reaching the text.
            Global.CheckNumber(sender, e);
        }

        private void btn_ReadPPPauthentication_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The authentication read comes first, because it sets rb_CHAPalgorithm that the
                // next check relies on.
                ReadPPPauthentication();
                if (this.rb_CHAPalgorithm.Checked)
                {
                    // The same fixed OBIS code and attribute 2 that btn_read_Click and
                    // SetPPPauthentication use for the CHAP password.
                    dlmsOper.GetClassDLMS.classData.OBISCode = "00015E2400FF";
                    dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                    if (dlmsOper.GetClassDLMS.classData.Get())
                    {
                        tb_CHAPPassword.Text = Global.OctetStringToString(dlmsOper.GetClassDLMS.classData.Value.ToString());
                    }
                    else
                    {
                        ShowStatusText("Read CHAP Password Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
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
        /// 读Authentication
        /// </summary>
        /// <returns></returns>
        private bool ReadPPPauthentication()
        {
            // Returns true only when both objects exist and the read succeeds. The status text is
            // built from the group box caption, for example "PPP authentication".
            if (pPPSetupClass != null && dlmsOper != null)
            {
                if (pPPSetupClass.ReadPPPauthentication(dlmsOper))
                {
                    ShowPPPauthentication();

                    ShowStatusText(Const.S_Read + this.gb_PPPauthentication.Text + " " + Const.S_Succ, en_state.en_normal);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gb_PPPauthentication.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        /// <summary>
        /// 显示Authentication
        /// </summary>
        private void ShowPPPauthentication()
        {
            if (pPPSetupClass != null)
            {
                // Setting Checked fires rb_PAPlogin_CheckedChanged, which enables the matching
                // group. A type that is neither PAP nor CHAP leaves both buttons unchecked and
                // fills no fields.
                this.rb_PAPlogin.Checked = pPPSetupClass.AuthenticationType == PppAuthenticationType.PapLogin;
                this.rb_CHAPalgorithm.Checked = pPPSetupClass.AuthenticationType == PppAuthenticationType.ChapAlgorithm;

                //PAP login
                if (this.rb_PAPlogin.Checked)
                {
                    this.tb_UserName.Text = pPPSetupClass.UserName;
                    this.tb_Password.Text = pPPSetupClass.PapPassword;
                }
                else if (this.rb_CHAPalgorithm.Checked)
                {
                    this.tb_ChapAlgorithmUserName.Text = pPPSetupClass.UserName;
                    ShowAlgorithmId(pPPSetupClass.AlgorithmId);
                }
            }
        }
        /// <summary>
        /// 显示AlgorithmId
        /// </summary>
        /// <param name="algorithmId"></param>
        private void ShowAlgorithmId(byte algorithmId)
        {
            // Compares each item's value as a byte. For example, id 5 selects "CHAP with MD5".
            foreach (ComboBoxItem o in this.cb_AlgorithmId.Items)
            {
                ComboBoxItem item = o;
                if (Convert.ToByte(item.value) == algorithmId)
                {
                    this.cb_AlgorithmId.SelectedItem = item;
                    return;
                }
            }

            // An id with no list entry is shown as typed text, so GetAlgorithmId can still turn it
            // back into the same byte.
            this.cb_AlgorithmId.Text = algorithmId.ToString();
        }
        #region Authentication
        private void rb_PAPlogin_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. Only the group of the checked method is
            // enabled, matching the designer's start with PAP checked and the CHAP group disabled.
            this.gb_CHAPalgorithm.Enabled = this.rb_CHAPalgorithm.Checked;
            this.gb_PAPlogin.Enabled = this.rb_PAPlogin.Checked;
        }
        private void btn_SetPPPauthentication_Click(object sender, EventArgs e)
        {
            // Same menu-or-direct pattern as the PHY reference. The menu items call
            // SetPPPauthenticationClick with false or true.
            if (this.IsShowSaveToBinFile_5_PPP_authentication)
            {
                cmsSetOption_5_PPP_authentication.Show(sender as Button, (sender as Button).Size.Width, 5);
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
                // A failed check stops the transfer and shows no status text, because CheckValid
                // has already shown a dialog.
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
        private bool CheckValid()
        {
            // Only typed text is checked; a selected list item always passes. The text must
            // convert to a byte from 0 to 255, so "300", "abc" or an empty box fail and focus the
            // combo.
            if (cb_AlgorithmId.SelectedIndex == -1)
            {                
                try
                {                    
                    Convert.ToByte(cb_AlgorithmId.Text.Trim());
                }
                catch (Exception)
                {
                    DialogForm.Msg("Please check " + lab_AlgorithmId.Text);
                    cb_AlgorithmId.Focus();

                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 设置Authentication
        /// </summary>
        /// <param name="IsDoSaveToBinFile">是否可以保存Bin文件</param>
        /// <returns></returns>
        private bool SetPPPauthentication(bool IsDoSaveToBinFile = false)
        {
            if (pPPSetupClass != null && dlmsOper != null)
            {
                // Copies the checked method's fields into pPPSetupClass before the set, which
                // sends those staged values.
                FillPPPauthentication();

                if (pPPSetupClass.SetPPPauthentication(dlmsOper, IsDoSaveToBinFile))
                {
                    // Called without a state argument, so the base form's default state applies to
                    // this success text.
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + this.gb_PPPauthentication.Text + " " + Const.S_Succ);

                    // The CHAP password goes to the meter only after the main authentication set
                    // succeeds. It is written with SetCHAPPassword only when setting to the meter.
                    if (!IsDoSaveToBinFile && this.rb_CHAPalgorithm.Checked)
                    {
                        // The password goes out only after the main set succeeds and only on a
                        // meter write. It is trimmed, converted to an octet string and written
                        // with SetCHAPPassword to the same fixed OBIS code and attribute 2.
                        dlmsOper.GetClassDLMS.classData.OBISCode = "00015E2400FF";
                        dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                        if (dlmsOper.GetClassDLMS.classData.SetCHAPPassword(Global.StringToOctetString(this.tb_CHAPPassword.Text.Trim())))
                        {
                            ShowStatusText(Const.S_Set + "CHAP Password " + Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText(Const.S_Set + "CHAP Password " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            // Returns false when the password write fails, even though the
                            // authentication attribute itself was already set.
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + this.gb_PPPauthentication.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }
        /// <summary>
        /// 填充Authentication
        /// </summary>
        private void FillPPPauthentication()
        {
            if (pPPSetupClass != null)
            {
                //PAP login
                if (this.rb_PAPlogin.Checked)
                {
                    pPPSetupClass.AuthenticationType = PppAuthenticationType.PapLogin;

                    pPPSetupClass.UserName = this.tb_UserName.Text;
                    pPPSetupClass.PapPassword = this.tb_Password.Text;
                }
                else if (this.rb_CHAPalgorithm.Checked)
                {
                    pPPSetupClass.AuthenticationType = PppAuthenticationType.ChapAlgorithm;

                    pPPSetupClass.UserName = this.tb_ChapAlgorithmUserName.Text;
                    pPPSetupClass.AlgorithmId = GetAlgorithmId();
                }
            }
        }
        private byte GetAlgorithmId()
        {
            // A selected item wins. Otherwise the typed text is converted, which throws on
            // non-byte text; CheckValid stops that input in SetPPPauthenticationClick, and
            // elsewhere the exception ends in the caller's catch.
            if (cb_AlgorithmId.SelectedItem != null)
            {
                return Convert.ToByte(((ComboBoxItem)cb_AlgorithmId.SelectedItem).value);
            }
            else
            {
                return Convert.ToByte(cb_AlgorithmId.Text);
            }
        }
        #endregion

        #region LCP options
        #region 
        private void cbLCP_Option_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the data page for the chosen type. An index of -1 hides the page area.
            RefreshLCP_optionsTabPages(this.cbLCP_Option_Type.SelectedIndex);
        }
        private void RefreshLCP_optionsTabPages(int index)
        {
            //清空界面
            while (true)
            {
                // Every page is detached first, so at most one data page is shown. Detached pages
                // are only removed, not disposed, so their controls keep their values and can be
                // added again.
                if (this.tabCtrLCP_options.TabPages == null || this.tabCtrLCP_options.TabPages.Count == 0)
                {
                    break;
                }

                this.tabCtrLCP_options.TabPages.RemoveAt(0);
            }
            this.tabCtrLCP_options.Visible = false;

            // An index outside the type list, such as -1 with nothing selected, leaves the page
            // area hidden.
            if (index < 0 || index >= this.cbLCP_Option_Type.Items.Count)
                return;

            this.tabCtrLCP_options.Visible = true;

            // The combo index is not the option number. The list skips numbers, so index 3 is
            // option 5, index 6 is option 9 and index 7 is option 13.
            switch (index)
            {
                case 0://1: Maximum-Receive-Unit (MRU)
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_1);
                    break;
                case 1://2: Async-Control-Character-Map (ACCM)
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_2);
                    break;
                case 2://3: Authentication-Protocol
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_3);
                    break;
                case 3://5: Magic-Number
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_5);
                    break;
                case 4://7: Protocol-Field-Compression (PFC)
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_7);
                    break;
                case 5://8: Address-and-Control-Field-Compression (ACFC)
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_8);
                    break;
                case 6://9: FCS-Alternatives
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_9);
                    break;
                case 7://13 :Callback
                    this.tabCtrLCP_options.TabPages.Add(this.pagLCP_Option_13);
                    break;
                default:
                    break;
            }

            // Keeps the tab control at the front of its panel's z-order, ahead of the type and
            // button panels it is docked with.
            this.tabCtrLCP_options.BringToFront();
        }

        /// <summary>
        /// Checks the type, then the length, then the data for that type. On each failure it
        /// reports in the status bar, focuses the control, returns false and leaves info untouched.
        /// On success info is replaced with a new element, and only the data field for the chosen
        /// type carries the user's value.
        /// </summary>
        private bool CheckValid_LCP_Option(ref LCP_options_type_element info)
        {
            Enum_PPPSetup_LCP_Option_Type option_type = Enum_PPPSetup_LCP_Option_Type.e1_Maximum_Receive_Unit;
            byte option_length = 0;

            bool option_data_bool = false;
            byte option_data_byte = 0;
            Struct_PPPSetup_LCP_Option_Data_Callback callback_info = new Struct_PPPSetup_LCP_Option_Data_Callback();
            UInt16 option_data_uint16 = 0;
            UInt32 option_data_uint32 = 0;

            //Option_Type
            if (this.cbLCP_Option_Type.SelectedIndex < 0)
            {
                this.ShowStatusText("Please select LCP_Option_Type.", en_state.en_error);
                this.cbLCP_Option_Type.Focus();
                return false;
            }
            //Option_Length
            if (string.IsNullOrEmpty(this.txLCP_Option_Length.Text))
            {
                this.ShowStatusText("Please input LCP_Option_Length.", en_state.en_error);
                this.txLCP_Option_Length.Focus();
                return false;
            }
            else
            {
                try
                {
                    // The length is taken as typed, not computed from the data. It must fit a
                    // byte, so "256" or "-1" fail with the conversion's own message.
                    option_length = Convert.ToByte(this.txLCP_Option_Length.Text);
                }
                catch (Exception ex1)
                {
                    this.ShowStatusText("LCP_Option_Length error:" + ex1.Message, en_state.en_error);
                    this.txLCP_Option_Length.Focus();
                    return false;
                }
            }
            //Option_Type
            switch (this.cbLCP_Option_Type.SelectedIndex)
            {
                case 0://1: Maximum-Receive-Unit (MRU)
                    option_type = Enum_PPPSetup_LCP_Option_Type.e1_Maximum_Receive_Unit;
                    if (string.IsNullOrEmpty(this.txLCP_Option_Data_1.Text))
                    {
                        this.ShowStatusText("Please input LCP_Option_Data.", en_state.en_error);
                        this.txLCP_Option_Data_1.Focus();
                        return false;
                    }
                    else
                    {
                        try
                        {
                            // The MRU must fit an unsigned 16-bit number. For example, "1500"
                            // passes and "70000" fails.
                            option_data_uint16 = Convert.ToUInt16(this.txLCP_Option_Data_1.Text);
                        }
                        catch (Exception ex1)
                        {
                            this.ShowStatusText("LCP_Option_Data error:" + ex1.Message, en_state.en_error);
                            this.txLCP_Option_Data_1.Focus();
                            return false;
                        }
                    }
                    break;
                case 1://2: Async-Control-Character-Map (ACCM)
                    option_type = Enum_PPPSetup_LCP_Option_Type.e2_Async_Control_Character_Map;
                    if (string.IsNullOrEmpty(this.txLCP_Option_Data_2.Text))
                    {
                        this.ShowStatusText("Please input LCP_Option_Data.", en_state.en_error);
                        this.txLCP_Option_Data_2.Focus();
                        return false;
                    }
                    else
                    {
                        try
                        {
                            // The ACCM must fit an unsigned 32-bit number, from 0 to 4294967295.
                            option_data_uint32 = Convert.ToUInt32(this.txLCP_Option_Data_2.Text);
                        }
                        catch (Exception ex1)
                        {
                            this.ShowStatusText("LCP_Option_Data error:" + ex1.Message, en_state.en_error);
                            this.txLCP_Option_Data_2.Focus();
                            return false;
                        }
                    }
                    break;
                case 2://3: Authentication-Protocol
                    option_type = Enum_PPPSetup_LCP_Option_Type.e3_Authentication_Protocol;
                    if (this.cbLCP_Option_Data_3.SelectedIndex < 0)
                    {
                        this.ShowStatusText("Please select LCP_Option_Data.", en_state.en_error);
                        this.cbLCP_Option_Data_3.Focus();
                        return false;
                    }
                    // The selected index picks the protocol code written in that item's text. For
                    // example, index 2 gives 0xc223.
                    switch (this.cbLCP_Option_Data_3.SelectedIndex)
                    {
                        case 0:
                            option_data_uint16 = 0x0000;
                            break;
                        case 1://0xc023 – The PAP protocol is used
                            option_data_uint16 = 0xc023;
                            break;
                        case 2://0xc223 – The CHAP protocol is used
                            option_data_uint16 = 0xc223;
                            break;
                        case 3://0xc227 – The EAP protocol is used
                            option_data_uint16 = 0xc227;
                            break;
                    }
                    break;
                case 3://5: Magic-Number
                    option_type = Enum_PPPSetup_LCP_Option_Type.e5_Magic_Number;
                    if (string.IsNullOrEmpty(this.txLCP_Option_Data_5.Text))
                    {
                        this.ShowStatusText("Please input LCP_Option_Data.", en_state.en_error);
                        this.txLCP_Option_Data_5.Focus();
                        return false;
                    }
                    else
                    {
                        try
                        {
                            option_data_uint32 = Convert.ToUInt32(this.txLCP_Option_Data_5.Text);
                        }
                        catch (Exception ex1)
                        {
                            this.ShowStatusText("LCP_Option_Data error:" + ex1.Message, en_state.en_error);
                            this.txLCP_Option_Data_5.Focus();
                            return false;
                        }
                    }
                    break;
                case 4://7: Protocol-Field-Compression (PFC)
                    option_type = Enum_PPPSetup_LCP_Option_Type.e7_Protocol_Field_Compression;
                    // The designer checks neither radio button, so the user must choose one. The
                    // stored value is true only when True is checked.
                    if (!this.rbLCP_Option_Data_7_false.Checked && !this.rbLCP_Option_Data_7_true.Checked)
                    {
                        this.ShowStatusText("Please choose LCP_Option_Data.", en_state.en_error);
                        this.rbLCP_Option_Data_7_false.Focus();
                        return false;
                    }
                    option_data_bool = rbLCP_Option_Data_7_true.Checked;
                    break;
                case 5://8: Address-and-Control-Field-Compression (ACFC)
                    option_type = Enum_PPPSetup_LCP_Option_Type.e8_Address_and_Control_Field_Compression;
                    if (!this.rbLCP_Option_Data_8_false.Checked && !this.rbLCP_Option_Data_8_true.Checked)
                    {
                        this.ShowStatusText("Please choose LCP_Option_Data.", en_state.en_error);
                        this.rbLCP_Option_Data_8_false.Focus();
                        return false;
                    }
                    option_data_bool = rbLCP_Option_Data_8_true.Checked;
                    break;
                case 6://9: FCS-Alternatives
                    option_type = Enum_PPPSetup_LCP_Option_Type.e9_FCS_Alternatives;
                    option_data_byte = 0;
                    try
                    {
                        // The box starts as "0" and must hold a single byte value from 0 to 255.
                        option_data_byte = Convert.ToByte(this.txLCP_Option_Data_9.Text);
                    }
                    catch (Exception ex1)
                    {
                        this.ShowStatusText("LCP_Option_Data error:" + ex1.Message, en_state.en_error);
                        this.txLCP_Option_Data_9.Focus();
                        return false;
                    }
                    break;
                case 7://13 :Callback
                    option_type = Enum_PPPSetup_LCP_Option_Type.e13_Callback;
                    callback_info = new Struct_PPPSetup_LCP_Option_Data_Callback();
                    // The callback element is built field by field: active flag, data length byte,
                    // operation and message.
                    callback_info.callback_active = this.ckLCP_Option_Data_13_callback_active.Checked;
                    if (string.IsNullOrEmpty(this.txLCP_Option_Data_13_data_length.Text))
                    {
                        this.ShowStatusText("Please input callback_data_length.", en_state.en_error);
                        this.txLCP_Option_Data_13_data_length.Focus();
                        return false;
                    }
                    else
                    {
                        try
                        {
                            callback_info.callback_data_length = Convert.ToByte(this.txLCP_Option_Data_13_data_length.Text);
                        }
                        catch (Exception ex1)
                        {
                            this.ShowStatusText("LCP_Option_Length error:" + ex1.Message, en_state.en_error);
                            this.txLCP_Option_Data_13_data_length.Focus();
                            return false;
                        }
                    }
                    if (this.cbLCP_Option_Data_13_operation.SelectedIndex < 0)
                    {
                        this.ShowStatusText("Please select callback_operation.", en_state.en_error);
                        this.cbLCP_Option_Data_13_operation.Focus();
                        return false;
                    }
                    // The operation code is the selected index. The list entries "(0)" to "(6)"
                    // line up with the indices, so index 3 stores 3.
                    callback_info.callback_operation = (byte)this.cbLCP_Option_Data_13_operation.SelectedIndex;
                    // The message text is converted with Global.StringToOctetString and stored in
                    // that form.
                    callback_info.callback_message = Global.StringToOctetString(this.txLCP_Option_Data_13_message.Text);
                    break;
                default:
                    break;
            }

            // Every element gets all five data fields. The fields not used by the chosen type keep
            // their defaults: false, 0, 0, 0 and an empty callback.
            info = new LCP_options_type_element();
            info.LCP_Option_Type = option_type;
            info.LCP_Option_Length = option_length;

            info.LCP_Option_Data_Bool = option_data_bool;
            info.LCP_Option_Data_Byte = option_data_byte;
            info.LCP_Option_Data_Callback = callback_info;
            info.LCP_Option_Data_UInt16 = option_data_uint16;
            info.LCP_Option_Data_UInt32 = option_data_uint32;

            return true;
        }
        #endregion

        private void btnLCP_Option_Add_Click(object sender, EventArgs e)
        {
            LCP_options_type_element info = new LCP_options_type_element();

            // Validation runs before any row exists, so invalid input adds nothing to the list.
            if (!CheckValid_LCP_Option(ref info))
            {
                return;
            }

            // Appended before filling, so the new row's number equals the new count.
            ListViewItem item = new ListViewItem();
            //显示到界面
            this.lvLCP_options.Items.Add(item);
            //填充
            FillListItem_LCP_options(item, info);
        }

        private void btnLCP_Option_Modify_Click(object sender, EventArgs e)
        {
            if (this.lvLCP_options.SelectedItems.Count > 0)
            {
                LCP_options_type_element info = new LCP_options_type_element();

                // One validated element goes into every selected row. Each row keeps its number,
                // and all of them share that same element in Tag.
                if (!CheckValid_LCP_Option(ref info))
                {
                    return;
                }

                foreach (ListViewItem currentSeqChoice in this.lvLCP_options.SelectedItems)
                {
                    FillListItem_LCP_options(currentSeqChoice, info, true);
                }
            }
        }

        private void btnLCP_Option_Del_Click(object sender, EventArgs e)
        {
            if (this.lvLCP_options.SelectedItems.Count > 0)
            {
                // The selected rows are removed first, and the rest are then rebuilt below.
                foreach (ListViewItem currentSeqChoice in this.lvLCP_options.SelectedItems)
                {
                    this.lvLCP_options.Items.Remove(currentSeqChoice);
                }
            }

            //重新排序
            if (this.lvLCP_options.Items.Count > 0)
            {
                // The remaining rows are rebuilt from their Tags in order, so the numbers run from
                // 1 again. For example, deleting row 2 of 3 renumbers the old row 3 as 2. An
                // emptied list skips this.
                List<LCP_options_type_element> infos = new List<LCP_options_type_element>();
                //从列表中得到Option值
                foreach (ListViewItem item in this.lvLCP_options.Items)
                {
                    infos.Add((LCP_options_type_element)(item.Tag));
                }

                // Clearing before re-adding restarts the Items.Count numbering at 1.
                this.lvLCP_options.Items.Clear();

                ListViewItem lvItem;
                for (int i = 0; i < infos.Count; i++)
                {
                    lvItem = new ListViewItem();
                    //显示到界面
                    this.lvLCP_options.Items.Add(lvItem);
                    //填充
                    FillListItem_LCP_options(lvItem, infos[i]);
                }
            }
        }
        #endregion

        #region IPCP options

        #region
        /// <summary>
        /// 增加IPCPParameter值时，动态显示相关页面
        /// </summary>
        /// <param name="index"></param>
        private void RefreshIPCP_optionsTabPages(int index)
        {
            //清空界面
            while (true)
            {
                // All pages are detached, not disposed, so at most one IPCP data page shows and
                // the detached pages keep their input.
                if (this.tabCtrIPCP_options.TabPages == null || this.tabCtrIPCP_options.TabPages.Count == 0)
                {
                    break;
                }

                this.tabCtrIPCP_options.TabPages.RemoveAt(0);
            }
            this.tabCtrIPCP_options.Visible = false;

            // An index outside the list, such as -1, keeps the page area hidden.
            if (index < 0 || index >= this.cbIPCP_Option_Type.Items.Count)
                return;

            this.tabCtrIPCP_options.Visible = true;

            //从头添加，保证顺序
            switch (index)
            {
                case 0://2: IP-Compression-Protocol (IP-Comp-Prot)
                    this.tabCtrIPCP_options.TabPages.Add(this.pagIPCP_options_2);
                    break;
                case 1://3: Preferred-Local-IP-Address (Pref-Local-I)
                    this.tabCtrIPCP_options.TabPages.Add(this.pagIPCP_options_3);
                    break;
                case 2://20: Preferred-Peer-IP-Addresses (Pref-Peer-IP)
                    this.tabCtrIPCP_options.TabPages.Add(this.pagIPCP_options_20);
                    break;
                case 3://21: Grant-Access-Only-to-Pref-Peer-on-List (GAO)
                    this.tabCtrIPCP_options.TabPages.Add(this.pagIPCP_options_21);
                    break;
                case 4://22: Use-Static-IP-Pool (USIP)
                    this.tabCtrIPCP_options.TabPages.Add(this.pagIPCP_options_22);
                    break;
                default:
                    break;
            }

            this.tabCtrIPCP_options.BringToFront();
        }
        #endregion

        private void cbIPCP_Option_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the matching data page whenever the IPCP type selection changes.
            RefreshIPCP_optionsTabPages(this.cbIPCP_Option_Type.SelectedIndex);
        }

        private void btnIPCP_options_Add_Click(object sender, EventArgs e)
        {
            IPCP_options_type_element info = new IPCP_options_type_element();

            // Nothing is added unless the input passes validation.
            if (!CheckValid_IPCP_Option(ref info))
            {
                return;
            }

            // Appended first, so FillListItem_IPCP_options numbers it from the new count.
            ListViewItem item = new ListViewItem();
            //显示到界面
            this.lvIPCP_options.Items.Add(item);
            //填充
            FillListItem_IPCP_options(item, info);
        }

        /// <summary>
        /// Same flow as the LCP check: type, then length, then the data for that type, each failure
        /// focusing its control and returning false. On success info becomes a new element with all
        /// four data fields. The fields not used by the type stay false, 0, 0 and an empty list.
        /// </summary>
        private bool CheckValid_IPCP_Option(ref IPCP_options_type_element info)
        {
            Enum_PPPSetup_IPCP_Option_Type option_type = Enum_PPPSetup_IPCP_Option_Type.e2_IP_Compression_Protocol;
            byte option_length = 0;

            UInt16 option_data_uint16 = 0;
            UInt32 option_data_uint32 = 0;
            List<UInt32> option_data_list_uint32 = new List<UInt32>();
            bool option_data_bool = false;

            //Option_Type
            if (this.cbIPCP_Option_Type.SelectedIndex < 0)
            {
                this.ShowStatusText("Please select IPCP_Option_Type.", en_state.en_error);
                this.cbIPCP_Option_Type.Focus();
                return false;
            }
            //Option_Length
            if (string.IsNullOrEmpty(this.txIPCP_Option_Length.Text))
            {
                this.ShowStatusText("Please input IPCP_Option_Length.", en_state.en_error);
                this.txIPCP_Option_Length.Focus();
                return false;
            }
            else
            {
                try
                {
                    // The length is user-entered and must fit a byte from 0 to 255.
                    option_length = Convert.ToByte(this.txIPCP_Option_Length.Text);
                }
                catch (Exception ex1)
                {
                    this.ShowStatusText("IPCP_Option_Length error:" + ex1.Message, en_state.en_error);
                    this.txIPCP_Option_Length.Focus();
                    return false;
                }
            }
            //Option_Type
            switch (this.cbIPCP_Option_Type.SelectedIndex)
            {
                case 0://2: IP-Compression-Protocol (IP-Comp-Prot)
                    option_type = Enum_PPPSetup_IPCP_Option_Type.e2_IP_Compression_Protocol;
                    if (this.cbIPCP_Option_Data_2.SelectedIndex < 0)
                    {
                        this.ShowStatusText("Please select IPCP_Option_Data.", en_state.en_error);
                        this.cbIPCP_Option_Data_2.Focus();
                        return false;
                    }
                    // These are the item texts' hex codes in decimal: 45 is 0x002d, 3 is 0x0003
                    // and 97 is 0x0061.
                    switch (this.cbIPCP_Option_Data_2.SelectedIndex)
                    {
                        case 0:
                            option_data_uint16 = 0;
                            break;
                        case 1:
                            option_data_uint16 = 45;
                            break;
                        case 2:
                            option_data_uint16 = 3;
                            break;
                        case 3:
                            option_data_uint16 = 97;
                            break;
                    }
                    break;
                case 1://3: Preferred-Local-IP-Address (Pref-Local-I)
                    option_type = Enum_PPPSetup_IPCP_Option_Type.e3_Preferred_Local_IP_Address;
                    if (string.IsNullOrEmpty(this.txIPCP_Option_Data_3.Text))
                    {
                        this.ShowStatusText("Please input IPCP_Option_Data.", en_state.en_error);
                        this.txIPCP_Option_Data_3.Focus();
                        return false;
                    }
                    else
                    {
                        try
                        {
                            // The address is one unsigned 32-bit decimal number, as the page label
                            // says, for example "1111".
                            option_data_uint32 = Convert.ToUInt32(this.txIPCP_Option_Data_3.Text);
                        }
                        catch (Exception ex1)
                        {
                            this.ShowStatusText("IPCP_Option_Data error:" + ex1.Message, en_state.en_error);
                            this.txIPCP_Option_Data_3.Focus();
                            return false;
                        }
                    }
                    break;
                case 2://20: Preferred-Peer-IP-Addresses (Pref-Peer-IP)
                    option_type = Enum_PPPSetup_IPCP_Option_Type.e20_Preferred_Peer_IP_Addresses;
                    if (string.IsNullOrEmpty(this.txIPCP_Option_Data_20.Text))
                    {
                        this.ShowStatusText("Please input IPCP_Option_Data.", en_state.en_error);
                        this.txIPCP_Option_Data_20.Focus();
                        return false;
                    }
                    else
                    {
                        try
                        {
                            // Splits on commas and trims each part, so "1111, 2222" gives [1111,
                            // 2222]. An empty part, as in "1111,,2222", fails the conversion and
                            // rejects the whole input.
                            string[] arr1 = this.txIPCP_Option_Data_20.Text.Split(new char[] { ',' });
                            if (arr1.Length > 0)
                            {
                                option_data_list_uint32 = new List<uint>();
                                foreach (string item in arr1)
                                {
                                    option_data_list_uint32.Add(Convert.ToUInt32(item.Trim()));
                                }
                            }
                        }
                        catch (Exception ex1)
                        {
                            this.ShowStatusText("IPCP_Option_Data error:" + ex1.Message, en_state.en_error);
                            this.txIPCP_Option_Data_20.Focus();
                            return false;
                        }
                    }
                    break;
                case 3://21: Grant-Access-Only-to-Pref-Peer-on-List (GAO)
                    option_type = Enum_PPPSetup_IPCP_Option_Type.e21_Grant_Access_Only_to_Pref_Peer_on_List;
                    // Neither radio button starts checked, so the user must pick one. The stored
                    // value is true only for True.
                    if (!this.rbIPCP_Option_Data_21_False.Checked && !this.rbIPCP_Option_Data_21_True.Checked)
                    {
                        this.ShowStatusText("Please choose IPCP_Option_Data.", en_state.en_error);
                        this.rbIPCP_Option_Data_21_False.Focus();
                        return false;
                    }
                    option_data_bool = rbIPCP_Option_Data_21_True.Checked;
                    break;
                case 4://22: Use-Static-IP-Pool (USIP)
                    option_type = Enum_PPPSetup_IPCP_Option_Type.e22_Use_Static_IP_Pool;
                    // Same rule as option 21: a choice is required, and the value is true only
                    // when True is checked.
                    if (!this.rbIPCP_Option_Data_22_False.Checked && !this.rbIPCP_Option_Data_22_True.Checked)
                    {
                        this.ShowStatusText("Please choose IPCP_Option_Data.", en_state.en_error);
                        this.rbIPCP_Option_Data_22_False.Focus();
                        return false;
                    }
                    option_data_bool = rbIPCP_Option_Data_22_True.Checked;
                    break;
                default:
                    break;
            }

            // The array field is always set. It is empty unless option 20 was chosen.
            info = new IPCP_options_type_element();
            info.IPCP_Option_Type = option_type;
            info.IPCP_Option_Length = option_length;

            info.IPCP_Option_Data_Bool = option_data_bool;
            info.IPCP_Option_Data_Array = option_data_list_uint32;
            info.IPCP_Option_Data_UInt16 = option_data_uint16;
            info.IPCP_Option_Data_UInt32 = option_data_uint32;

            return true;
        }

        private void btnIPCP_options_Modify_Click(object sender, EventArgs e)
        {
            if (this.lvIPCP_options.SelectedItems.Count > 0)
            {
                IPCP_options_type_element info = new IPCP_options_type_element();

                // Validated once, then the same element is written into each selected row, and
                // each row keeps its number.
                if (!CheckValid_IPCP_Option(ref info))
                {
                    return;
                }

                foreach (ListViewItem currentSeqChoice in this.lvIPCP_options.SelectedItems)
                {
                    FillListItem_IPCP_options(currentSeqChoice, info, true);
                }
            }
        }

        private void btnIPCP_options_Del_Click(object sender, EventArgs e)
        {
            if (this.lvIPCP_options.SelectedItems.Count > 0)
            {
                foreach (ListViewItem currentSeqChoice in this.lvIPCP_options.SelectedItems)
                {
                    // The selected rows are removed before the list is rebuilt and renumbered
                    // below.
                    this.lvIPCP_options.Items.Remove(currentSeqChoice);
                }
            }

            //重新排序
            if (this.lvIPCP_options.Items.Count > 0)
            {
                // Rebuilding from the Tags renumbers the remaining rows from 1. For example,
                // removing the first of two rows makes the old second row "1".
                List<IPCP_options_type_element> infos = new List<IPCP_options_type_element>();
                //从列表中得到Option值
                foreach (ListViewItem item in this.lvIPCP_options.Items)
                {
                    infos.Add((IPCP_options_type_element)(item.Tag));
                }

                // Clearing before re-adding restarts the Items.Count numbering at 1.
                this.lvIPCP_options.Items.Clear();

                ListViewItem lvItem;
                for (int i = 0; i < infos.Count; i++)
                {
                    lvItem = new ListViewItem();
                    //显示到界面
                    this.lvIPCP_options.Items.Add(lvItem);
                    //填充
                    FillListItem_IPCP_options(lvItem, infos[i]);
                }
            }
        }
        #endregion

        /// <summary>
        /// The case is chosen from the selected page, so it stays correct even when LCP or IPCP
        /// pages have been removed.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Gives 0, 1 or 2 for the three known pages, and -1 when none matches, in which case
            // the buttons are left as they are.
            int index = this.tabControl1.SelectedTab == this.pagPHY_referencePPP_authentication ? 0 : this.tabControl1.SelectedTab == this.pagLCP_options ? 1 : this.tabControl1.SelectedTab == this.pagIPCP_options ? 2 : -1;
            switch (index)
            {
                case 0:
                    // On the first tab, Read or Set shows when attribute 2 or attribute 5 grants
                    // that right, as checked by Global.CheckRight_Attribute.
                    this.btn_read.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, 2, EN_ShowType.ST_Read) || Global.CheckRight_Attribute(pPPSetupClass.lstRight, 5, EN_ShowType.ST_Read);
                    this.btn_Set.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, 2, EN_ShowType.ST_Set) || Global.CheckRight_Attribute(pPPSetupClass.lstRight, 5, EN_ShowType.ST_Set);
                    break;
                case 1:
                    this.btn_read.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, 3, EN_ShowType.ST_Read);
                    // The chained assignment uses one Set right for both the bottom Set button and
                    // the edit panel with the type selector, data pages and Add, Modify and Del
                    // buttons.
                    this.btn_Set.Visible = this.pnlLCP_options_SetDetail.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, 3, EN_ShowType.ST_Set);
                    break;
                case 2:
                    this.btn_read.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, 4, EN_ShowType.ST_Read);
                    this.btn_Set.Visible = this.pnlIPCP_options_SetDetail.Visible = Global.CheckRight_Attribute(pPPSetupClass.lstRight, 4, EN_ShowType.ST_Set);
                    break;
                default:
                    break;
            }
        }
        #region Save to file value init
        /// <summary>
        /// Save to Bin File初始化
        /// </summary>
        private void InitSetOption()
        {
            #region Save to Bin File
            // Called once during Load. Calling it again would add the items a second time and
            // attach each Click handler twice.
            if (this.IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new ToolStripItem[] { this.tsSetOption_SetToMeter, this.tsSetOption_SaveToBinFile });
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);

                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);

                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);                
            }
            #endregion

            #region PHY_reference
            // Filled only with the PHY reference save-to-bin right. This is the menu that
            // btn_SetPhyReference_Click shows.
            if (this.IsShowSaveToBinFile_2_PHY_reference)
            {
                this.cmsSetOption_2_PHY_reference.Items.AddRange(new ToolStripItem[] { this.tsSetOption_SetToMeter_2_PHY_reference, this.tsSetOption_SaveToBinFile_2_PHY_reference });
                this.cmsSetOption_2_PHY_reference.Name = "cmsSetOption_2_PHY_reference";
                this.cmsSetOption_2_PHY_reference.Size = new System.Drawing.Size(423, 48);

                this.tsSetOption_SetToMeter_2_PHY_reference.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_2_PHY_reference.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_2_PHY_reference.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_2_PHY_reference.Click += new System.EventHandler(this.tsSetOption_SetToMeter_2_PHY_reference_Click);

                this.tsSetOption_SaveToBinFile_2_PHY_reference.Name = "tsSetOption_SaveToBinFile_2_PHY_reference";
                this.tsSetOption_SaveToBinFile_2_PHY_reference.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_2_PHY_reference.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_2_PHY_reference.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_2_PHY_reference_Click);
            }
            #endregion
 
            #region PPP_authentication
            // Filled only with the authentication save-to-bin right. This is the menu that
            // btn_SetPPPauthentication_Click shows.
            if (this.IsShowSaveToBinFile_5_PPP_authentication)
            {
                this.cmsSetOption_5_PPP_authentication.Items.AddRange(new ToolStripItem[] { this.tsSetOption_SetToMeter_5_PPP_authentication, this.tsSetOption_SaveToBinFile_5_PPP_authentication });
                this.cmsSetOption_5_PPP_authentication.Name = "cmsSetOption_5_PPP_authentication";
                this.cmsSetOption_5_PPP_authentication.Size = new System.Drawing.Size(423, 48);

                this.tsSetOption_SetToMeter_5_PPP_authentication.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_5_PPP_authentication.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_5_PPP_authentication.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_5_PPP_authentication.Click += new System.EventHandler(this.tsSetOption_SetToMeter_5_PPP_authentication_Click);

                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Name = "tsSetOption_SaveToBinFile_5_PPP_authentication";
                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_5_PPP_authentication.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_5_PPP_authentication_Click);
            }
            #endregion
        }

        /// <summary>
        /// Save to Bin File菜单-Set to Meter
        /// </summary>
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            // Meter write for whichever top tab is selected.
            SetClick(false);
        }
        /// <summary>
        /// Save to Bin File菜单-Save to Bin File
        /// </summary>
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            // Bin-file save for the selected tab, limited to the attributes whose own save-to-bin
            // flag is set.
            SetClick(true);
        }

        /// <summary>
        /// Save to Bin File菜单-Set to Meter
        /// </summary>
        private void tsSetOption_SetToMeter_2_PHY_reference_Click(object sender, EventArgs e)
        {
            // Runs the same empty-text check and write as the direct button path.
            SetPhyReferenceClick(false);
        }
        /// <summary>
        /// Save to Bin File菜单-Save to Bin File
        /// </summary>
        private void tsSetOption_SaveToBinFile_2_PHY_reference_Click(object sender, EventArgs e)
        {
            // Same check, but the set is passed true so the value goes to the bin file.
            SetPhyReferenceClick(true);
        }

        /// <summary>
        /// Save to Bin File菜单-Set to Meter
        /// </summary>
        private void tsSetOption_SetToMeter_5_PPP_authentication_Click(object sender, EventArgs e)
        {
            // Validates the algorithm id, sets authentication on the meter, then writes the CHAP
            // password when CHAP is chosen.
            SetPPPauthenticationClick(false);
        }
        /// <summary>
        /// Save to Bin File菜单-Save to Bin File
        /// </summary>
        private void tsSetOption_SaveToBinFile_5_PPP_authentication_Click(object sender, EventArgs e)
        {
            // Saves authentication to the bin file. The CHAP password is not written in this mode.
            SetPPPauthenticationClick(true);
        }
        #endregion
    }
}
