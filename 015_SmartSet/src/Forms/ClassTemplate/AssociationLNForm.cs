/*
 * A form for one Association LN object: each attribute has a Read button (object list, associated
 * partners, application context name, xDLMS context, authentication mechanism, secret, association
 * status, security setup reference), and the secret also has a Set button. Each button handler
 * wraps a Read/Set helper in Global.Start/Global.End and turns exceptions into status text. Each
 * helper asks associationLNClass to talk to the meter through dlmsOper, then copies the cached
 * result into a grid or textbox. The bottom Read button clicks every tagged Read button in turn.
 * On load, rights entries can hide parts of the secret row.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using Utils;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AssociationLNForm : Common.Forms.BasicForm
    {
        /// <summary>
        /// Passed to every associationLNClass Read/Set call as the meter channel; its
        /// GetClassDLMS.ErrorMessage supplies the failure text. Stays null when the parameterless
        /// constructor is used.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Sends the requests and caches the values read from the meter. Each helper checks it for
        /// null first, so with the parameterless constructor every Read returns false and shows no
        /// status at all.
        /// </summary>
        protected AssociationLNClass associationLNClass;

        /// <summary>
        /// Builds only the controls, leaving both fields null; this is what the designer uses.
        /// </summary>
        public AssociationLNForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the operator and the association object that all the Read/Set helpers use. Both
        /// must be set before any button is pressed.
        /// </summary>
        public AssociationLNForm(BLL.DLMSOperator DlmsOper, AssociationLNClass AssociationLN)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            associationLNClass = AssociationLN;
        }

        #region 读取Object list属性
        /// <summary>
        /// Global.Start and End bracket the read, with End in finally so it runs even when
        /// ReadObjectList throws; the exception message goes to the status bar instead.
        /// </summary>
        private void btn_ReadObjectList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadObjectList();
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
        /// Grid rows are refreshed only after a successful meter read. On failure the old rows stay
        /// and the DLMS error message is added to the status text. Returns false both on failure
        /// and when no association object is set.
        /// </summary>
        protected bool ReadObjectList()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.ReadObjectList(this.dlmsOper))
                {
                    ShowObjectList();
                    ShowStatusText(Const.S_Read + lab_ObjectList.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ObjectList.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Virtual so a derived form can lay out the object list another way. Rows are cleared
        /// first so a second read replaces the grid rather than appending to it. Each
        /// ObjectListElement becomes one five-column row in designer order: class_id, version,
        /// logical_name, attribute_access, method_access.
        /// </summary>
        protected virtual void ShowObjectList()
        {
            gv_ObjectList.Rows.Clear();
            if (null != associationLNClass)
            {
                foreach (ObjectListElement objItms in associationLNClass.ObjectList)
                {
                    ObjectListElement objItem = objItms;
                    // The logical name is run through Common.Common.Hex2OBISCode for display, and
                    // the two access arrays are flattened by the helpers below.
                    gv_ObjectList.Rows.Add(new string[] { objItem.ClassId.ToString(), objItem.Version.ToString(), Common.Common.Hex2OBISCode(objItem.LogicalName), GetAttributeAccessString(objItem.AccessRight.AttributeAccess), GetMethodAccessString(objItem.AccessRight.MethodAccess) });
                }
            }
        }
        //添加对Method方法的显示
        protected string GetMethodAccessString(MethodAccessItem[] methodAccessItems)
        {
            // Each method becomes "id{mode}," using the numeric AccessMode. For methods (1, mode
            // 1) and (2, mode 0) the loop builds "1{1},2{0},".
            string strMethodAccessItems = "";
            foreach (MethodAccessItem method in methodAccessItems)
            {
                strMethodAccessItems += method.MethodId.ToString() + "{" + ((int)method.AccessMode).ToString() + "},";
            }
            if (!string.IsNullOrEmpty(strMethodAccessItems))
            {
                // Drops the trailing comma, so "1{1},2{0}," becomes "1{1},2{0}". An empty array
                // skips this step and returns "".
                strMethodAccessItems = strMethodAccessItems.Substring(0, strMethodAccessItems.Length - 1);
            }
            return strMethodAccessItems;
        }
        protected string GetAttributeAccessString(AttributeAccessItem[] attributeAccessItems)
        {
            // Same pattern as the method string, except that selectors are appended inside the
            // braces when present. Attribute 1 mode 1 with no selectors and attribute 2 mode 3
            // with selectors [1,2] give "1{1},2{3,[1,2]}".
            string strAttributeAccessItems = "";
            foreach (AttributeAccessItem attr in attributeAccessItems)
            {
                string strSelectiveAccesses = GetSelectiveAccessString(attr.AccessSelectors);
                // The ",[...]" part is added only when the selector string is non-empty, so a null
                // or empty selector array yields a bare "id{mode}".
                strAttributeAccessItems += attr.AttributeId.ToString() + "{" + ((int)attr.AccessMode).ToString() + (string.IsNullOrEmpty(strSelectiveAccesses) ? "" : (",[" + strSelectiveAccesses + "]")) + "},";
            }
            if (!string.IsNullOrEmpty(strAttributeAccessItems))
            {
                strAttributeAccessItems = strAttributeAccessItems.Substring(0, strAttributeAccessItems.Length - 1);
            }
            return strAttributeAccessItems;
        }
        private string GetSelectiveAccessString(int[] selectiveAccesses)
        {
            // A null selector array and an empty one both return "". For [1,2] the loop builds
            // "1,2,", which is trimmed to "1,2".
            string strSelectiveAccessString = "";
            if (null != selectiveAccesses)
            {
                foreach (int value in selectiveAccesses)
                {
                    strSelectiveAccessString += value.ToString() + ",";
                }
                if (!string.IsNullOrEmpty(strSelectiveAccessString))
                {
                    strSelectiveAccessString = strSelectiveAccessString.Substring(0, strSelectiveAccessString.Length - 1);
                }
            }
            return strSelectiveAccessString;
        }
        #endregion

        #region 读取associationLN.AssociatedPartnersId属性
        /// <summary>
        /// Same Start/try/finally End wrapper as the other read buttons.
        /// </summary>
        private void btn_ReadAssociatedPartnersId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAssociatedPartnersId();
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
        /// On success the grid and a success status are shown. On failure the DLMS error message
        /// goes into the status text.
        /// </summary>
        private bool ReadAssociatedPartnersId()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.ReadAssociatedPartnersId(this.dlmsOper))
                {
                    ShowAssociatedPartnersId();
                    ShowStatusText(Const.S_Read + gbAssociatedPartnersId.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gbAssociatedPartnersId.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// The attribute is shown as a single row, client_SAP then server_SAP, replacing any
        /// earlier row.
        /// </summary>
        private void ShowAssociatedPartnersId()
        {
            gv_AssociatedPartnersId.Rows.Clear();
            if (null != associationLNClass)
            {
                AssociatedPartnersType associatedPartnersId = associationLNClass.AssociatedPartnersId;
                gv_AssociatedPartnersId.Rows.Add(new string[] { associatedPartnersId.ClientSAP.ToString(), associatedPartnersId.ServerSAP.ToString() });
            }
        }
        #endregion

        #region 读取ApplicationContextName属性
        /// <summary>
        /// Same Start/try/finally End wrapper as the other read buttons.
        /// </summary>
        private void btn_ReadApplicationContextName_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadApplicationContextName();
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
        /// Follows the same read-then-display pattern, with lab_ApplicationContextName's text used
        /// in the status message.
        /// </summary>
        private bool ReadApplicationContextName()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.ReadApplicationContextName(this.dlmsOper))
                {
                    ShowApplicationContextName();
                    ShowStatusText(Const.S_Read + lab_ApplicationContextName.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ApplicationContextName.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the cached name string into the textbox unchanged.
        /// </summary>
        private void ShowApplicationContextName()
        {
            if (null != associationLNClass)
            {
                tb_ApplicationContextName.Text = associationLNClass.ApplicationContextName;
            }
        }
        #endregion

        #region 读取XDLMSContextInfo属性
        /// <summary>
        /// Same Start/try/finally End wrapper as the other read buttons.
        /// </summary>
        private void btn_ReadXDLMSContextInfo_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadXDLMSContextInfo();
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
        /// The label text "XDLMS context info" names the attribute in both status messages.
        /// </summary>
        private bool ReadXDLMSContextInfo()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.ReadXDLMSContextInfo(this.dlmsOper))
                {
                    ShowXDLMSContextInfo();
                    ShowStatusText(Const.S_Read + lab_XDLMSContextInfo.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_XDLMSContextInfo.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// The context is shown as one row whose six cells follow the grid's column order:
        /// conformance, max receive and send PDU sizes, DLMS version, quality of service and
        /// ciphering info. Any earlier row is cleared first.
        /// </summary>
        private void ShowXDLMSContextInfo()
        {
            gv_XDLMSContextInfo.Rows.Clear();
            if (null != associationLNClass)
            {
                XDLMSContextType XDLMSContextInfo = associationLNClass.XDLMSContextInfo;
                gv_XDLMSContextInfo.Rows.Add(new string[] {
                        XDLMSContextInfo.Conformance.ToString(),
                        XDLMSContextInfo.MaxReceivePduSize.ToString(),
                        XDLMSContextInfo.MaxSendPduSize.ToString(),
                        XDLMSContextInfo.DLMSVersionNumber.ToString(),
                        XDLMSContextInfo.QualityOfSevice.ToString(),
                        XDLMSContextInfo.CypheringInfo}
                                              );
            }
        }
        #endregion

        #region 读取AuthenticationMechanismName属性
        /// <summary>
        /// Same Start/try/finally End wrapper as the other read buttons.
        /// </summary>
        private void btn_ReadAuthenticationMechanismName_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAuthenticationMechanismName();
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
        /// On success the mechanism name is shown through ShowAuthenticationMechanismName, which
        /// may map it to a level name.
        /// </summary>
        private bool ReadAuthenticationMechanismName()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.ReadAuthenticationMechanismName(this.dlmsOper))
                {
                    ShowAuthenticationMechanismName();
                    ShowStatusText(Const.S_Read + lab_AuthenticationMechanismName.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_AuthenticationMechanismName.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// With ProjectVersion "Tuna" only the last two characters of MechanismName are used to
        /// pick a label; for example a name ending in "05" shows "HLS5", and an ending outside
        /// "00"–"07" shows "UNDEFINED". For any other project version the raw MechanismName is
        /// shown.
        /// </summary>
        private void ShowAuthenticationMechanismName()
        {
            if (null != associationLNClass)
            {
                if (Global.ProjectVersion == "Tuna")
                {
                    switch (associationLNClass.MechanismName.Substring(associationLNClass.MechanismName.Length - 2, 2))
                    {
                        case "00":
                            tb_AuthenticationMechanismName.Text = "COMMON_LEVEL";
                            break;
                        case "01":
                            tb_AuthenticationMechanismName.Text = "LOW_LEVEL";
                            break;
                        case "02":
                            tb_AuthenticationMechanismName.Text = "HLS2";
                            break;
                        case "03":
                            tb_AuthenticationMechanismName.Text = "HLS3";
                            break;
                        case "04":
                            tb_AuthenticationMechanismName.Text = "HLS4";
                            break;
                        case "05":
                            tb_AuthenticationMechanismName.Text = "HLS5";
                            break;
                        case "06":
                            tb_AuthenticationMechanismName.Text = "HLS6";
                            break;
                        case "07":
                            tb_AuthenticationMechanismName.Text = "HLS7";
                            break;
                        default:
                            tb_AuthenticationMechanismName.Text = "UNDEFINED";
                            break;
                    }
                }
                else
                    tb_AuthenticationMechanismName.Text = associationLNClass.MechanismName;//原先的方式


            }
        }
        #endregion

        #region 读取、设置secret属性
        /// <summary>
        /// Same Start/try/finally End wrapper as the other read buttons.
        /// </summary>
        private void btn_ReadSecret_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSecret();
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
        /// On success the value read from the meter is put into tb_Secret via ShowSecret.
        /// </summary>
        private bool ReadSecret()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.ReadSecret(this.dlmsOper))
                {
                    ShowSecret();
                    ShowStatusText(Const.S_Read + lab_Secret.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Secret.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// The secret is held in the association object's LlsKey property.
        /// </summary>
        private void ShowSecret()
        {
            if (null != associationLNClass)
            {
                tb_Secret.Text = associationLNClass.LlsKey;
            }
        }
        /// <summary>
        /// Same Start/try/finally End wrapper, around the write instead of a read.
        /// </summary>
        private void btn_SetSecret_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSecret();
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
        /// Order matters: the textbox value is copied into LlsKey before SetSecret, because that
        /// property is what the write uses and what is then stored in the database. The database
        /// save runs only after the meter accepts the write, and the final "Set ... success" status
        /// follows the save message whether the save worked or not.
        /// </summary>
        private bool SetSecret()
        {
            if (null != associationLNClass)
            {
                associationLNClass.LlsKey = tb_Secret.Text;
                if (associationLNClass.SetSecret(this.dlmsOper))
                {
                    MeterKey mkeykey = MeterKey.GetInstance(Global.dbaccess);
                    // Two characters at index 8 of the current association's OBIS code string are
                    // parsed as a decimal number; for example "03" gives Clientid "3". Because the
                    // parse is decimal, "10" gives "10".
                    string Clientid = Convert.ToInt32(this.dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode.Substring(8, 2)).ToString();
                    if (mkeykey.SaveKeyToDB(dlmsOper.GetClassDLMS.SerialNumberInMeter, associationLNClass.LlsKey, EN_KeyType.kt_LLSKey, Clientid))
                        ShowStatusText("Save Key to database success");
                    else
                        ShowStatusText("Save Key to database fail");
                    ShowStatusText(Const.S_Set + lab_Secret.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_Secret.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region 读取AssociationStatus属性
        /// <summary>
        /// Same Start/try/finally End wrapper as the other read buttons.
        /// </summary>
        private void btn_ReadAssociationStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAssociationStatus();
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
        /// On success the status value is written into tb_AssociationStatus as its ToString form.
        /// </summary>
        private bool ReadAssociationStatus()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.ReadAssociationStatus(this.dlmsOper))
                {
                    ShowAssociationStatus();
                    ShowStatusText(Const.S_Read + lab_AssociationStatus.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_AssociationStatus.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowAssociationStatus()
        {
            if (null != associationLNClass)
            {
                tb_AssociationStatus.Text = associationLNClass.AssociationStatus.ToString();
            }
        }
        #endregion

        #region 按钮事件及全部读取
        /// <summary>
        /// The outer Start/End brackets the whole batch, and each button clicked inside runs its
        /// own Start/End as well.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ClickReadBtn();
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
        protected void ClickReadBtn()
        {
            ClickReadBtn(gb_AssociationLN.Controls);
        }

        /// <summary>
        /// Walks the control tree under gb_AssociationLN depth-first. Buttons are never descended
        /// into, and any other control's children are searched recursively.
        /// </summary>
        private void ClickReadBtn(Control.ControlCollection controlCollection)
        {
            if (null != controlCollection)
            {
                foreach (Control cnl in controlCollection)
                {
                    if (cnl is Button)
                    {
                        // Only visible buttons whose Tag converts to 1 are clicked, which covers
                        // the eight Read buttons. Export (Tag "0") and Set secret (no Tag) are
                        // skipped, and so is a Read button hidden by the rights handling on load.
                        // Each click runs that button's handler synchronously, in
                        // control-collection order.
                        if (null != cnl.Tag && Convert.ToInt32(cnl.Tag) == 1 && cnl.Visible)
                        {
                            (cnl as Button).PerformClick();
                        }
                    }
                    else
                    {
                        ClickReadBtn(cnl.Controls);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Closing is delegated to the onDelagateClose callback from the base form; if none is set,
        /// the button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (null != onDelagateClose)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Shows a wait cursor during the export and restores it in finally. Errors, including
        /// those from the file dialog or the Excel writer, end up as status text.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowStatusText("Exporting " + lab_ObjectList.Text);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ExportToExcel();
                ShowStatusText("Export to excel end");
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Exports from associationLNClass.ObjectList, the cached data, not from the grid. Nothing
        /// happens when there is no association object or the dialog is cancelled. The suggested
        /// file name is the host tab's text followed by "(yyyy-MM-dd HHmmss).xlsx"; when the form
        /// is not inside a TabPage the name starts directly with "(".
        /// </summary>
        protected void ExportToExcel()
        {
            if (this.associationLNClass != null)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                string name = GetExcelFileName();
                sfd.FileName = name + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss")+ ").xlsx";
                sfd.DefaultExt = "xlsx";
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx|Excel 97-2003 files (*.xls)|*.xls";
                sfd.InitialDirectory = Application.StartupPath;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    ExportExcelClass excelClass = new ExportExcelClass(new Common.Forms.DelegateProgress(UpdateProgress));
                    excelClass.ExportObjectListToExcel(this.associationLNClass.ObjectList,sfd.FileName);
                }
            }
        }

        /// <summary>
        /// Uses the title of the TabPage that hosts the form as the export file's base name; any
        /// other parent gives "".
        /// </summary>
        private string GetExcelFileName()
        {
            if (this.Parent is TabPage)
            {
                return (this.Parent as TabPage).Text;
            }
            return "";
        }

        /// <summary>
        /// Rights are applied only at run time, not in the designer, and only when lstRight has
        /// entries. Every other control keeps its designer visibility.
        /// </summary>
        private void AssociationLNForm_Load(object sender, EventArgs e)
        {
            //显示Association LN类中读取的权限
            if (!this.DesignMode && this.associationLNClass != null && this.associationLNClass.lstRight != null && this.associationLNClass.lstRight.Count > 0)
            {
                // Every entry is checked, so if several entries target attribute 7, the last
                // matching one decides. A Right value not named in the switch leaves the current
                // visibility unchanged.
                foreach (RightInfo Associationrit in this.associationLNClass.lstRight)
                {
                    // Attribute rights entries with Id 7 govern the secret row: label, textbox and
                    // the Read and Set buttons are shown or hidden together per EN_ShowType.
                    // Without such an entry the designer defaults stay, with everything visible.
                    if (Associationrit.Type == en_AttrMethod.en_Attribute && Associationrit.Id == 7)//7对应secret属性
                    {
                        switch (Associationrit.Right)
                        {
                            case EN_ShowType.ST_All:
                                lab_Secret.Visible = true;
                                tb_Secret.Visible = true;
                                btn_ReadSecret.Visible = true;
                                btn_SetSecret.Visible = true;
                                break;
                            case EN_ShowType.ST_No:
                                lab_Secret.Visible = false;
                                tb_Secret.Visible = false;
                                btn_ReadSecret.Visible = false;
                                btn_SetSecret.Visible = false;
                                break;
                            case EN_ShowType.ST_Read:
                                lab_Secret.Visible = true;
                                tb_Secret.Visible = true;
                                btn_ReadSecret.Visible = true;
                                btn_SetSecret.Visible = false;
                                break;
                            case EN_ShowType.ST_Set:
                                lab_Secret.Visible = true;
                                tb_Secret.Visible = true;
                                btn_ReadSecret.Visible = false;
                                btn_SetSecret.Visible = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the context-menu Excel export, this writes the visible grid contents through
        /// Global.ExportToCSVorTXT with "txt" as the format argument. The boolean result picks the
        /// success or failure status.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (Global.ExportToCSVorTXT(this.gv_ObjectList, "Association LN - Object list", "txt"))
            {
                ShowStatusText(Lang.Get("Export") + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Lang.Get("Export") + " " + Const.S_Fail, en_state.en_error);
            }
        }

        /// <summary>
        /// Same Start/try/finally End wrapper as the other read buttons.
        /// </summary>
        private void btnRead_security_setup_reference_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_security_setup_reference();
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
        /// Unlike the other reads there is no separate Show method: on success the cached
        /// Security_setup_reference string is written straight into the textbox. On failure the
        /// textbox keeps its previous value.
        /// </summary>
        private bool Read_security_setup_reference()
        {
            if (null != associationLNClass)
            {
                if (associationLNClass.Read_security_setup_reference(this.dlmsOper))
                {
                    this.txtsecurity_setup_reference.Text = associationLNClass.Security_setup_reference;
                    ShowStatusText(Const.S_Read + labsecurity_setup_reference.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + labsecurity_setup_reference.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
    }
}
