/*
 * A Windows Forms dialog that reads and writes three groups of modem settings on a meter: APN, PIN
 * code and ten quality-of-service bytes (five default, five requested). APN and quality of service
 * go through the shared setup object, which exchanges data over the DLMS link. The PIN code skips
 * that object: the form builds raw XML Get and Set requests itself and parses the XML replies. On
 * load, the rights list decides which sections and buttons are visible and which Set buttons offer
 * a menu choosing between writing to the meter and saving to a bin file. Each per-section action
 * runs inside Global.Start/End and a catch that turns exceptions into status text.
 */
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace SmartSet.Forms.ClassTemplate
{
    public class CepehusGPRSModemSetupForm : BasicForm
    {
        /// <summary>
        /// The DLMS link used for every exchange. Its GetClassDLMS.ErrorMessage supplies the detail
        /// text after a failed read or set.
        /// </summary>
        DLMSOperator dlmsOper;

        /// <summary>
        /// The shared setup object. It holds the APN name, the two QoS records and the rights list,
        /// and does the APN and QoS exchanges. When it is null, the APN and QoS actions do nothing.
        /// </summary>
        GPRSModernSetupClass gPRSModernSetupClass;

        /// <summary>
        /// Set by DoComponentRights when any section grants save-to-bin. It makes the bottom Set
        /// button open cmsSetOption instead of writing straight to the meter.
        /// </summary>
        bool IsShowSaveToBinFile = false;
        bool IsShowSaveToBinFile_2_APN = false;//2.
        bool IsShowSaveToBinFile_3_PIN_code = false;//3.
        bool IsShowSaveToBinFile_4_quality_of_service = false;//4.

        public CepehusGPRSModemSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides and resizes controls by product flag before Load runs. Load and DoComponentRights
        /// may change visibility again afterwards.
        /// </summary>
        public CepehusGPRSModemSetupForm(GPRSModernSetupClass gPRSModernSetup, DLMSOperator dlms)
        {
            InitializeComponent();
            this.gPRSModernSetupClass = gPRSModernSetup;
            this.dlmsOper = dlms;
            #region 厂家名称
            // With quality of service hidden, the outer group box shrinks to 125 pixels so it
            // holds only the APN and PIN rows.
            if (Global.IsRoseVersion)
            {
                gbQualityofService.Visible = false;
                gbGprsModemSetup.Height = 125;
            }
            if (Global.ProjectVersion == "Cepheus")
            {
                // Only the PIN box is masked, and only when the project version string equals
                // "Cepheus". Reading a PIN still puts its plain text into the box.
                tb_PinCode.PasswordChar = '*';
            }
            #endregion
        }


        /// <summary>
        /// Wraps ReadAPN so a thrown exception becomes error status text. The button passed to
        /// Global.Start/End is the sender, so when btn_read_Click calls this, the bottom Read
        /// button is the one bracketed.
        /// </summary>
        private void btn_ReadAPN_Click(object sender, EventArgs e)//READ
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAPN();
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
        /// The textbox changes only on success. On failure the old text stays and the link's error
        /// message is appended to the failure status.
        /// </summary>
        void ReadAPN()
        {
            if (gPRSModernSetupClass != null)
            {
                if (gPRSModernSetupClass.ReadAPN(dlmsOper))
                {
                    tb_APN.Text = gPRSModernSetupClass.APNName;
                    ShowStatusText(Const.S_ReadAPNSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadAPNFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// With save-to-bin granted for the APN, the click opens the two-item menu at the button's
        /// right edge, 5 pixels down. The menu items then call SetAPNClick with false or true.
        /// </summary>
        private void btn_SetAPN_Click(object sender, EventArgs e)//SET
        {
            if (IsShowSaveToBinFile_2_APN)
            {
                cmsSetOption_2_APN.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetAPNClick(false);
            }
        }

        /// <summary>
        /// Always brackets btn_SetAPN, whether the call came from its own button, its menu, or the
        /// bottom Set path. Exceptions from SetAPN are caught here, so one section's failure does
        /// not stop SetClick from going on to the next.
        /// </summary>
        private void SetAPNClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btn_SetAPN, this);
            try
            {
                SetAPN(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_SetAPN, this);
            }
        }

        /// <summary>
        /// The textbox value is copied into the setup object before the call, so the object keeps
        /// the new APN even if the set then fails. The status prefix shows which path ran: save to
        /// bin file or set to meter.
        /// </summary>
        void SetAPN(bool IsDoSaveToBinFile = false)
        {
            if (gPRSModernSetupClass != null)
            {
                gPRSModernSetupClass.APNName = tb_APN.Text;
                if (gPRSModernSetupClass.SetAPN(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "APN Success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "APN Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same wrapper pattern as the APN read. Malformed or empty XML from the link makes LoadXml
        /// throw, and the exception ends up here as error text.
        /// </summary>
        private void btn_ReadPinCode_Click(object sender, EventArgs e)//READ
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadPINCode();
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
        /// Reads the PIN with a hand-built GetRequest instead of the setup object, then walks the
        /// reply.
        /// </summary>
        void ReadPINCode()
        {
            // This descriptor must match the one in SetPinCode, so reads and writes reach the same
            // attribute.
            string str_data = @"<GetRequest>  <GetRequestNormal>    <InvokeIdAndPriority Value=""C1"" />    <AttributeDescriptor>      <ClassId Value=""002D"" />      <InstanceId Value=""0000190400FF"" />      <AttributeId Value=""03"" />    </AttributeDescriptor>  </GetRequestNormal></GetRequest>";
            string resultStr = dlmsOper.DirectlySendAndRecvXml(str_data);

            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            // Without a resolver, the parser does not fetch external DTDs or entities that the
            // reply might name.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(resultStr);    //把xml代码加载到xml执行对象中
            // The path is absolute from the document root. A reply shaped differently, for example
            // one carrying an access error instead of Data, finds no node and takes the warning
            // branch.
            System.Xml.XmlNode selectsinglenode = xmldoc.SelectSingleNode("GetResponse/GetResponseNormal/Result/Data");
            if (selectsinglenode != null)
            {
                System.Xml.XmlNodeList nodeList = selectsinglenode.ChildNodes;
                // Only the first child of Data is read. Its Value attribute holds the octet-string
                // text that OctetStringToString turns back into characters, the reverse of the
                // StringToOctetString call in SetPinCode.
                tb_PinCode.Text = Global.OctetStringToString(nodeList[0].Attributes["Value"].Value);
                ShowStatusText(Const.S_Read + "Pincode Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + "Pincode Fail", en_state.en_warning);
            }
        }

        /// <summary>
        /// 返回设置成功还是失败
        /// </summary>
        /// <param name="strSetResponse">SetResponse返回的XML</param>
        /// <returns>Success:成功False:失败</returns>
        private bool getSetResponseResult(string strSetResponse)
        {
            // Returns true only when the descent below reaches a Result element whose first
            // attribute equals "Success", ignoring case. Null or empty input, a parse error, or
            // any exception gives false.
            Boolean bReturn = true;
            if (String.IsNullOrEmpty(strSetResponse))
                bReturn = false;
            else
            {
                try
                {
                    XmlDocument xmlRequest = new XmlDocument();
                    xmlRequest.XmlResolver = null;
                    xmlRequest.LoadXml(strSetResponse);
                    // The search starts at the children of the root element, so the root's own
                    // name is never tested.
                    XmlNodeList nodes = xmlRequest.DocumentElement.ChildNodes;
                    XmlNode resultNode = null;
                    // First step: take the first child named SetResponse, SetResponseNormal or
                    // Result, and go one level into it. If none matches, resultNode ends on the
                    // last child and nodes is unchanged.
                    foreach (XmlNode node in nodes)
                    {
                        resultNode = node;
                        if (node.Name.Equals("SetResponse") || node.Name.Equals("SetResponseNormal") || node.Name.Equals("Result"))
                        {
                            nodes = node.ChildNodes;
                            break;
                        }
                    }

                    // Each pass goes one level deeper. Worked example: the root SetResponse has a
                    // child SetResponseNormal (the first step enters it). The next pass skips
                    // InvokeIdAndPriority and stops on Result, which ends the loop. A childless
                    // root leaves resultNode null, and the NullReferenceException is caught as
                    // false.
                    while (!resultNode.Name.Equals("Result"))
                    {
                        bool found = false;
                        foreach (XmlNode node in nodes)
                        {
                            resultNode = node;
                            if (node.Name.Equals("SetResponse") || node.Name.Equals("SetResponseNormal") || node.Name.Equals("Result"))
                            {
                                nodes = node.ChildNodes;
                                found = true;
                                break;
                            }
                        }
                        // No matching child at this level means there is no Result to find, so the
                        // method stops here instead of searching the same nodes again.
                        if (!found)
                            return false;
                    }

                    // The attribute is taken by position, not by name, so the Result element must
                    // carry its status as its first attribute.
                    if (resultNode.Attributes[0].Value.Equals("Success", StringComparison.OrdinalIgnoreCase))
                        bReturn = true;
                    else
                        bReturn = false;
                }
                catch
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }



        private void btn_ReadQuality_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadQualityOfService();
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
        /// All ten boxes are filled only after a successful read. A failure leaves every box as it
        /// was and reports the link's error.
        /// </summary>
        void ReadQualityOfService()
        {
            if (gPRSModernSetupClass != null)
            {
                if (gPRSModernSetupClass.ReadQualityOfService(dlmsOper))
                {
                    tb_DefPrec.Text = gPRSModernSetupClass.DefaultQos.Precedence.ToString();
                    tb_DefDelay.Text = gPRSModernSetupClass.DefaultQos.Delay.ToString();
                    tb_DefReli.Text = gPRSModernSetupClass.DefaultQos.Reliability.ToString();
                    tb_DefPeak.Text = gPRSModernSetupClass.DefaultQos.PeakThroughPut.ToString();
                    tb_DefMean.Text = gPRSModernSetupClass.DefaultQos.MeanThroughPut.ToString();
                    tb_ReqPrec.Text = gPRSModernSetupClass.RequestQos.Precedence.ToString();
                    tb_ReqDelay.Text = gPRSModernSetupClass.RequestQos.Delay.ToString();
                    tb_ReqReli.Text = gPRSModernSetupClass.RequestQos.Reliability.ToString();
                    tb_ReqPeak.Text = gPRSModernSetupClass.RequestQos.PeakThroughPut.ToString();
                    tb_ReqMean.Text = gPRSModernSetupClass.RequestQos.MeanThroughPut.ToString();

                    ShowStatusText(Const.S_ReadQualityOfServiceSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadQualityOfServiceFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Same menu-or-direct split as btn_SetAPN_Click, gated on the quality-of-service
        /// save-to-bin flag.
        /// </summary>
        private void btn_SetQuality_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_4_quality_of_service)
            {
                cmsSetOption_4_quality_of_service.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetQualityClick(false);
            }
        }

        /// <summary>
        /// Catches the FormatException or OverflowException that SetQualityOfService throws on bad
        /// input, and shows it as status text, so nothing reaches the meter or the bin file.
        /// </summary>
        private void SetQualityClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btn_SetQuality, this);
            try
            {
                SetQualityOfService(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_SetQuality, this);
            }
        }

        /// <summary>
        /// The fields are assigned one by one in the order shown. If a box fails to convert, the
        /// fields before it already hold the new values, and the set call is never made.
        /// </summary>
        void SetQualityOfService(bool IsDoSaveToBinFile = false)
        {
            if (gPRSModernSetupClass != null)
            {
                // Convert.ToByte accepts only 0 to 255. For example, "300" in the default Delay
                // box throws OverflowException after Precedence has been stored, and an empty box
                // throws FormatException.
                gPRSModernSetupClass.DefaultQos.Precedence = Convert.ToByte(tb_DefPrec.Text);
                gPRSModernSetupClass.DefaultQos.Delay = Convert.ToByte(tb_DefDelay.Text);
                gPRSModernSetupClass.DefaultQos.Reliability = Convert.ToByte(tb_DefReli.Text);
                gPRSModernSetupClass.DefaultQos.PeakThroughPut = Convert.ToByte(tb_DefPeak.Text);
                gPRSModernSetupClass.DefaultQos.MeanThroughPut = Convert.ToByte(tb_DefMean.Text);
                gPRSModernSetupClass.RequestQos.Precedence = Convert.ToByte(tb_ReqPrec.Text);
                gPRSModernSetupClass.RequestQos.Delay = Convert.ToByte(tb_ReqDelay.Text);
                gPRSModernSetupClass.RequestQos.Reliability = Convert.ToByte(tb_ReqReli.Text);
                gPRSModernSetupClass.RequestQos.PeakThroughPut = Convert.ToByte(tb_ReqPeak.Text);
                gPRSModernSetupClass.RequestQos.MeanThroughPut = Convert.ToByte(tb_ReqMean.Text);

                if (gPRSModernSetupClass.SetQualityOfService(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "quality of service Success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "quality of service Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the PIN box and all ten QoS boxes, so the same key
        /// filter from Global.CheckNumber applies to every one of them.
        /// </summary>
        private void tb_PinCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Reads each section in order: APN, then PIN, then QoS. The bottom button is passed as
        /// sender, so each wrapper brackets it. APN and PIN run only when their own Read button is
        /// visible, while QoS depends on the visibility of its group box.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if(btn_ReadAPN.Visible)
            {
                btn_ReadAPN_Click(sender, e);
            }
            if(btn_ReadPinCode.Visible)
            {
                btn_ReadPinCode_Click(sender, e);
            }
            if(gbQualityofService.Visible)
            {
                btn_ReadQuality_Click(sender, e);
            }
        }

        /// <summary>
        /// Opens cmsSetOption when any section allows save-to-bin. Otherwise writes every visible
        /// section to the meter.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile)
            {
                cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetClick(false);
            }
        }

        /// <summary>
        /// The sections run in order APN, PIN, QoS. Each goes through its own wrapper, so a failure
        /// in one still lets the later ones run.
        /// </summary>
        private void SetClick(bool IsDoSaveToBinFile = false)
        {
            // Saving to the bin file covers only sections whose own save-to-bin flag is set. A
            // section granted plain set rights is skipped even though its Set button is visible.
            if (IsDoSaveToBinFile)
            {
                    if (btn_SetAPN.Visible && IsShowSaveToBinFile_2_APN)
                    {
                        SetAPNClick(IsDoSaveToBinFile);
                    }
                    if (btn_SetPinCode.Visible && IsShowSaveToBinFile_3_PIN_code)
                    {
                        SetPinCodeClick(IsDoSaveToBinFile);
                    }
                    if (gbQualityofService.Visible)
                    {
                        if (btn_SetQuality.Visible && IsShowSaveToBinFile_4_quality_of_service)
                        {
                            SetQualityClick(IsDoSaveToBinFile);
                        }
                    }
            }
            else
            {

                // A direct write covers every section whose Set button is visible, whatever its
                // save-to-bin flag.
                if (btn_SetAPN.Visible)
                {
                    SetAPNClick(false);
                }
                if (btn_SetPinCode.Visible)
                {
                    SetPinCodeClick(false);
                }
                // The group check comes first because a hidden parent group hides the Set button
                // inside it from the user.
                if (gbQualityofService.Visible)
                {
                    if (btn_SetQuality.Visible)
                    {
                        SetQualityClick(false);
                    }
                }
            }
        }

        /// <summary>
        /// Same menu-or-direct split, gated on the PIN save-to-bin flag.
        /// </summary>
        private void btn_SetPinCode_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_3_PIN_code)
            {
                cmsSetOption_3_PIN_code.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetPinCodeClick(false);
            }
        }

        /// <summary>
        /// Always brackets btn_SetPinCode and turns exceptions from SetPinCode, such as a link
        /// failure, into status text.
        /// </summary>
        private void SetPinCodeClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btn_SetPinCode, this);
            try
            {
                SetPinCode(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_SetPinCode, this);
            }
        }

        /// <summary>
        /// Writes the PIN with a hand-built SetRequest to the same attribute ReadPINCode reads. The
        /// text is encoded as an octet string by Global.StringToOctetString, and the reply is
        /// judged by getSetResponseResult.
        /// </summary>
        void SetPinCode(bool IsDoSaveToBinFile = false)
        {
            string str_data = @"<SetRequest><SetRequestNormal><InvokeIdAndPriority Value=""C1""/><AttributeDescriptor> <ClassId Value=""002D""/><InstanceId Value=""0000190400FF""/><AttributeId Value=""03""/></AttributeDescriptor><Value><OctetString Value=""" + Global.StringToOctetString(tb_PinCode.Text) + @"""/> </Value></SetRequestNormal></SetRequest>";

            // With the bin-file flag the request is only built and added to the bin file, as the
            // setup object's sets do; else it is sent to the meter.
            if (SetRequestHelper.Send(dlmsOper, () => getSetResponseResult(dlmsOper.DirectlySendAndRecvXml(str_data)), IsDoSaveToBinFile))
            {
                ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "Pincode Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "Pincode Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        /// <summary>
        /// The form does not close itself. It calls the base form's onDelagateClose delegate when
        /// one is set and otherwise does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        /// <summary>
        /// The DesignMode check stops the version and rights logic from running inside the
        /// designer. DoComponentRights must run before InitSetOption, because InitSetOption builds
        /// only the menus whose flags DoComponentRights has just set.
        /// </summary>
        private void GPRSModemSetupForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (Global.IsDeerVersion)
                {
                    // This hides the group again after the constructor's own check.
                    // DoComponentRights runs next and can still make the group visible for an
                    // attribute-4 entry.
                    gbQualityofService.Visible = false;
                }

                #region 查权限
                DoComponentRights();
                #endregion
                InitSetOption();
            }
        }

        /// <summary>
        /// Sets visibility from the rights list. Entry ids 2, 3 and 4 control the APN, PIN and QoS
        /// sections. Only attribute entries count, and other ids are ignored. With a null or empty
        /// list nothing changes, so the designer visibility stays and every save-to-bin flag stays
        /// false. The method is virtual, so a derived form can replace this mapping.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            if (gPRSModernSetupClass.lstRight != null && gPRSModernSetupClass.lstRight.Count > 0)
            {
                // The flags are cleared before the loop and can only be turned on inside it.
                // IsShowRead and IsShowSet likewise collect whether any section allows reading or
                // setting.
                IsShowSaveToBinFile = false;
                IsShowSaveToBinFile_2_APN = false;
                IsShowSaveToBinFile_3_PIN_code = false;
                IsShowSaveToBinFile_4_quality_of_service = false;
                bool IsShowRead = false;
                bool IsShowSet = false;
                foreach (RightInfo ri in gPRSModernSetupClass.lstRight)
                {
                    // Entries are applied in list order. A later entry for the same id overrides
                    // the earlier visibility, but save-to-bin flags that were already turned on
                    // stay on.
                    if (ri.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (ri.Id)
                        {
                            case 2:
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        lab_APN.Visible = true;
                                        tb_APN.Visible = true;
                                        btn_ReadAPN.Visible = true;
                                        btn_SetAPN.Visible = true;
                                        IsShowRead = true;
                                        IsShowSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_APN.Visible = true;
                                        tb_APN.Visible = true;
                                        btn_ReadAPN.Visible = true;
                                        btn_SetAPN.Visible = false;
                                        IsShowRead = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        lab_APN.Visible = true;
                                        tb_APN.Visible = true;
                                        btn_ReadAPN.Visible = false;
                                        btn_SetAPN.Visible = true;
                                        IsShowSet = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_APN.Visible = false;
                                        tb_APN.Visible = false;
                                        btn_ReadAPN.Visible = false;
                                        btn_SetAPN.Visible = false;
                                        break;
                                }
                                // Only the two AndSaveToBin rights turn on save-to-bin. They set
                                // both the section's own flag and the master flag used by the
                                // bottom Set button.
                                if(ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_2_APN = true;
                                }
                                break;
                            case 3:
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        lab_PinCode.Visible = true;
                                        tb_PinCode.Visible = true;
                                        btn_ReadPinCode.Visible = true;
                                        btn_SetPinCode.Visible = true;
                                        IsShowRead = true;
                                        IsShowSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_PinCode.Visible = true;
                                        tb_PinCode.Visible = true;
                                        btn_ReadPinCode.Visible = true;
                                        btn_SetPinCode.Visible = false;
                                        IsShowRead = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        lab_PinCode.Visible = true;
                                        tb_PinCode.Visible = true;
                                        btn_ReadPinCode.Visible = false;
                                        btn_SetPinCode.Visible = true;
                                        IsShowSet = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_PinCode.Visible = false;
                                        tb_PinCode.Visible = false;
                                        btn_ReadPinCode.Visible = false;
                                        btn_SetPinCode.Visible = false;
                                        break;
                                }
                                if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_3_PIN_code = true;
                                }
                                break;
                            case 4:
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        gbQualityofService.Visible = true;
                                        btn_ReadQuality.Visible = true;
                                        btn_SetQuality.Visible = true;
                                        IsShowRead = true;
                                        IsShowSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gbQualityofService.Visible = true;
                                        btn_ReadQuality.Visible = true;
                                        btn_SetQuality.Visible = false;
                                        IsShowRead = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        gbQualityofService.Visible = true;
                                        btn_ReadQuality.Visible = false;
                                        btn_SetQuality.Visible = true;
                                        IsShowSet = true;
                                        break;
                                    // Unlike ids 2 and 3, this case hides only the group box and
                                    // leaves the two QoS buttons' own Visible values as they were.
                                    case EN_ShowType.ST_No:
                                        gbQualityofService.Visible = false;
                                        break;
                                }
                                if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_4_quality_of_service = true;
                                }
                                break;
                        }
                    }
                }
                // The bottom buttons appear only if at least one section allows that action. For
                // example, APN set to ST_Read and PIN and QoS set to ST_No leaves Read visible and
                // Set hidden.
                btn_read.Visible = IsShowRead;
                btn_Set.Visible = IsShowSet;
            }
        }

        /// <summary>
        /// Fills each menu only when its flag is set. Menus whose flag is off stay empty, and their
        /// button never shows them. Handlers are added with +=, so each run of this method attaches
        /// one more handler to each menu item.
        /// </summary>
        private void InitSetOption()
        {
            if (IsShowSaveToBinFile)
            {
                //
                // cmsSetOption
                //
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsSetOption_SetToMeter, this.tsSetOption_SaveToBinFile });
                this.cmsSetOption.Name = "cmsSetOption";
                // The item sizes and texts are the same for all four menus. Only the handlers
                // differ: the master menu calls SetClick, and each section menu calls its own
                // wrapper.
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }

            if (IsShowSaveToBinFile_2_APN)
            {
                this.cmsSetOption_2_APN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsSetOption_SetToMeter_2_APN, this.tsSetOption_SaveToBinFile_2_APN });
                this.cmsSetOption_2_APN.Name = "cmsSetOption_2_APN";
                this.cmsSetOption_2_APN.Size = new System.Drawing.Size(423, 48);
                
		        // This item reuses the master item's Name string. Nothing in the form looks items
		        // up by name, so the duplicate has no effect here.
		        this.tsSetOption_SetToMeter_2_APN.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_2_APN.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_2_APN.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_2_APN.Click += new System.EventHandler(this.tsSetOption_SetToMeter_2_APN_Click);

                this.tsSetOption_SaveToBinFile_2_APN.Name = "tsSetOption_SaveToBinFile_2_APN";
                this.tsSetOption_SaveToBinFile_2_APN.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_2_APN.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_2_APN.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_2_APN_Click);
            }

            if (IsShowSaveToBinFile_3_PIN_code)
            {
                this.cmsSetOption_3_PIN_code.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsSetOption_SetToMeter_3_PIN_code, this.tsSetOption_SaveToBinFile_3_PIN_code });
                this.cmsSetOption_3_PIN_code.Name = "cmsSetOption_3_PIN_code";
                this.cmsSetOption_3_PIN_code.Size = new System.Drawing.Size(423, 48);

                this.tsSetOption_SetToMeter_3_PIN_code.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_3_PIN_code.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_3_PIN_code.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_3_PIN_code.Click += new System.EventHandler(this.tsSetOption_SetToMeter_3_PIN_code_Click);

                this.tsSetOption_SaveToBinFile_3_PIN_code.Name = "tsSetOption_SaveToBinFile_3_PIN_code";
                this.tsSetOption_SaveToBinFile_3_PIN_code.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_3_PIN_code.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_3_PIN_code.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_3_PIN_code_Click);
            }

            if (IsShowSaveToBinFile_4_quality_of_service)
            {
                this.cmsSetOption_4_quality_of_service.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsSetOption_SetToMeter_4_quality_of_service, this.tsSetOption_SaveToBinFile_4_quality_of_service });
                this.cmsSetOption_4_quality_of_service.Name = "cmsSetOption_4_quality_of_service";
                this.cmsSetOption_4_quality_of_service.Size = new System.Drawing.Size(423, 48);
                
		        this.tsSetOption_SetToMeter_4_quality_of_service.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_4_quality_of_service.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_4_quality_of_service.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_4_quality_of_service.Click += new System.EventHandler(this.tsSetOption_SetToMeter_4_quality_of_service_Click);

                this.tsSetOption_SaveToBinFile_4_quality_of_service.Name = "tsSetOption_SaveToBinFile_4_quality_of_service";
                this.tsSetOption_SaveToBinFile_4_quality_of_service.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_4_quality_of_service.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_4_quality_of_service.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_4_quality_of_service_Click);
            }
        }

		/// <summary>
		/// Master menu: writes every visible section straight to the meter.
		/// </summary>
		private void tsSetOption_SetToMeter_Click(object sender, System.EventArgs e)
        {
            SetClick(false);
        }

        /// <summary>
        /// Master menu: saves only the sections that carry their own save-to-bin flag.
        /// </summary>
        private void tsSetOption_SaveToBinFile_Click(object sender, System.EventArgs e)
        {
            SetClick(true);
        }

        /// <summary>
        /// The APN menu's two items call the same wrapper with opposite flags. The PIN and QoS
        /// pairs below follow the same pattern.
        /// </summary>
        private void tsSetOption_SetToMeter_2_APN_Click(object sender, System.EventArgs e)
        {
            SetAPNClick(false);
        }

        private void tsSetOption_SaveToBinFile_2_APN_Click(object sender, System.EventArgs e)
        {
            SetAPNClick(true);
        }

        private void tsSetOption_SetToMeter_3_PIN_code_Click(object sender, System.EventArgs e)
        {
            SetPinCodeClick(false);
        }

        private void tsSetOption_SaveToBinFile_3_PIN_code_Click(object sender, System.EventArgs e)
        {
            SetPinCodeClick(true);
        }

        private void tsSetOption_SetToMeter_4_quality_of_service_Click(object sender, System.EventArgs e)
        {
            SetQualityClick(false);
        }

        private void tsSetOption_SaveToBinFile_4_quality_of_service_Click(object sender, System.EventArgs e)
        {
            SetQualityClick(true);
        }

        /// <summary>
        /// Releases the designer container when one exists, then lets the base form finish
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The bottom panel holds the Exit, Read and Set buttons. The main group
        /// box holds the APN and PIN rows, plus the QoS group with its Default and Requested boxes.
        /// Every numeric box shares the PIN key handler. Visibility set here is only the starting
        /// state, which the constructor and Load may change.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbGprsModemSetup = new System.Windows.Forms.GroupBox();
            this.btn_ReadPinCode = new System.Windows.Forms.Button();
            this.btn_SetPinCode = new System.Windows.Forms.Button();
            this.btn_ReadAPN = new System.Windows.Forms.Button();
            this.btn_SetAPN = new System.Windows.Forms.Button();
            this.tb_APN = new System.Windows.Forms.TextBox();
            this.tb_PinCode = new System.Windows.Forms.TextBox();
            this.gbQualityofService = new System.Windows.Forms.GroupBox();
            this.btn_ReadQuality = new System.Windows.Forms.Button();
            this.btn_SetQuality = new System.Windows.Forms.Button();
            this.gbRequested = new System.Windows.Forms.GroupBox();
            this.tb_ReqMean = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_ReqPeak = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_ReqReli = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_ReqDelay = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_ReqPrec = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.gbDefault = new System.Windows.Forms.GroupBox();
            this.tb_DefMean = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_DefPeak = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_DefReli = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_DefDelay = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_DefPrec = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lab_PinCode = new System.Windows.Forms.Label();
            this.lab_APN = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbGprsModemSetup.SuspendLayout();
            this.gbQualityofService.SuspendLayout();
            this.gbRequested.SuspendLayout();
            this.gbDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 13;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_read.Location = new System.Drawing.Point(293, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gbGprsModemSetup);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 14;
            // 
            // gbGprsModemSetup
            // 
            this.gbGprsModemSetup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbGprsModemSetup.Controls.Add(this.btn_ReadPinCode);
            this.gbGprsModemSetup.Controls.Add(this.btn_SetPinCode);
            this.gbGprsModemSetup.Controls.Add(this.btn_ReadAPN);
            this.gbGprsModemSetup.Controls.Add(this.btn_SetAPN);
            this.gbGprsModemSetup.Controls.Add(this.tb_APN);
            this.gbGprsModemSetup.Controls.Add(this.tb_PinCode);
            this.gbGprsModemSetup.Controls.Add(this.gbQualityofService);
            this.gbGprsModemSetup.Controls.Add(this.lab_PinCode);
            this.gbGprsModemSetup.Controls.Add(this.lab_APN);
            this.gbGprsModemSetup.Font = new System.Drawing.Font("Arial", 9.75F);
            this.gbGprsModemSetup.Location = new System.Drawing.Point(28, 10);
            this.gbGprsModemSetup.Name = "gbGprsModemSetup";
            this.gbGprsModemSetup.Size = new System.Drawing.Size(581, 467);
            this.gbGprsModemSetup.TabIndex = 72;
            this.gbGprsModemSetup.TabStop = false;
            this.gbGprsModemSetup.Text = "GPRS modem setup";
            // 
            // btn_ReadPinCode
            // 
            this.btn_ReadPinCode.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPinCode.Location = new System.Drawing.Point(377, 59);
            this.btn_ReadPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPinCode.Name = "btn_ReadPinCode";
            this.btn_ReadPinCode.Size = new System.Drawing.Size(53, 22);
            this.btn_ReadPinCode.TabIndex = 8;
            this.btn_ReadPinCode.Text = "Read";
            this.btn_ReadPinCode.UseVisualStyleBackColor = true;
            this.btn_ReadPinCode.Click += new System.EventHandler(this.btn_ReadPinCode_Click);
            // 
            // btn_SetPinCode
            // 
            this.btn_SetPinCode.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPinCode.Location = new System.Drawing.Point(436, 59);
            this.btn_SetPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPinCode.Name = "btn_SetPinCode";
            this.btn_SetPinCode.Size = new System.Drawing.Size(53, 22);
            this.btn_SetPinCode.TabIndex = 9;
            this.btn_SetPinCode.Text = "Set";
            this.btn_SetPinCode.UseVisualStyleBackColor = true;
            this.btn_SetPinCode.Click += new System.EventHandler(this.btn_SetPinCode_Click);
            // 
            // btn_ReadAPN
            // 
            this.btn_ReadAPN.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAPN.Location = new System.Drawing.Point(377, 31);
            this.btn_ReadAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAPN.Name = "btn_ReadAPN";
            this.btn_ReadAPN.Size = new System.Drawing.Size(53, 22);
            this.btn_ReadAPN.TabIndex = 6;
            this.btn_ReadAPN.Text = "Read";
            this.btn_ReadAPN.UseVisualStyleBackColor = true;
            this.btn_ReadAPN.Click += new System.EventHandler(this.btn_ReadAPN_Click);
            // 
            // btn_SetAPN
            // 
            this.btn_SetAPN.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetAPN.Location = new System.Drawing.Point(436, 31);
            this.btn_SetAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetAPN.Name = "btn_SetAPN";
            this.btn_SetAPN.Size = new System.Drawing.Size(53, 22);
            this.btn_SetAPN.TabIndex = 7;
            this.btn_SetAPN.Text = "Set";
            this.btn_SetAPN.UseVisualStyleBackColor = true;
            this.btn_SetAPN.Click += new System.EventHandler(this.btn_SetAPN_Click);
            // 
            // tb_APN
            // 
            this.tb_APN.Location = new System.Drawing.Point(134, 31);
            this.tb_APN.Name = "tb_APN";
            this.tb_APN.Size = new System.Drawing.Size(237, 22);
            this.tb_APN.TabIndex = 5;
            // 
            // tb_PinCode
            // 
            this.tb_PinCode.Location = new System.Drawing.Point(134, 59);
            this.tb_PinCode.Name = "tb_PinCode";
            this.tb_PinCode.Size = new System.Drawing.Size(237, 22);
            this.tb_PinCode.TabIndex = 4;
            this.tb_PinCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // gbQualityofService
            // 
            this.gbQualityofService.Controls.Add(this.btn_SetQuality);
            this.gbQualityofService.Controls.Add(this.gbRequested);
            this.gbQualityofService.Controls.Add(this.btn_ReadQuality);
            this.gbQualityofService.Controls.Add(this.gbDefault);
            this.gbQualityofService.Location = new System.Drawing.Point(6, 89);
            this.gbQualityofService.Name = "gbQualityofService";
            this.gbQualityofService.Size = new System.Drawing.Size(569, 372);
            this.gbQualityofService.TabIndex = 3;
            this.gbQualityofService.TabStop = false;
            this.gbQualityofService.Text = "Quality of service";
            // 
            // btn_ReadQuality
            // 
            this.btn_ReadQuality.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadQuality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadQuality.Location = new System.Drawing.Point(451, 338);
            this.btn_ReadQuality.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadQuality.Name = "btn_ReadQuality";
            this.btn_ReadQuality.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadQuality.TabIndex = 10;
            this.btn_ReadQuality.Text = "Read";
            this.btn_ReadQuality.UseVisualStyleBackColor = true;
            this.btn_ReadQuality.Click += new System.EventHandler(this.btn_ReadQuality_Click);
            // 
            // btn_SetQuality
            // 
            this.btn_SetQuality.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetQuality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetQuality.Location = new System.Drawing.Point(510, 338);
            this.btn_SetQuality.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetQuality.Name = "btn_SetQuality";
            this.btn_SetQuality.Size = new System.Drawing.Size(53, 26);
            this.btn_SetQuality.TabIndex = 11;
            this.btn_SetQuality.Text = "Set";
            this.btn_SetQuality.UseVisualStyleBackColor = true;
            this.btn_SetQuality.Click += new System.EventHandler(this.btn_SetQuality_Click);
            // 
            // gbRequested
            // 
            this.gbRequested.Controls.Add(this.tb_ReqMean);
            this.gbRequested.Controls.Add(this.label16);
            this.gbRequested.Controls.Add(this.tb_ReqPeak);
            this.gbRequested.Controls.Add(this.label17);
            this.gbRequested.Controls.Add(this.tb_ReqReli);
            this.gbRequested.Controls.Add(this.label18);
            this.gbRequested.Controls.Add(this.tb_ReqDelay);
            this.gbRequested.Controls.Add(this.label19);
            this.gbRequested.Controls.Add(this.tb_ReqPrec);
            this.gbRequested.Controls.Add(this.label20);
            this.gbRequested.Location = new System.Drawing.Point(6, 177);
            this.gbRequested.Name = "gbRequested";
            this.gbRequested.Size = new System.Drawing.Size(557, 153);
            this.gbRequested.TabIndex = 1;
            this.gbRequested.TabStop = false;
            this.gbRequested.Text = "Requested";
            // 
            // tb_ReqMean
            // 
            this.tb_ReqMean.Location = new System.Drawing.Point(188, 119);
            this.tb_ReqMean.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_ReqMean.Name = "tb_ReqMean";
            this.tb_ReqMean.Size = new System.Drawing.Size(237, 22);
            this.tb_ReqMean.TabIndex = 24;
            this.tb_ReqMean.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 122);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(176, 16);
            this.label16.TabIndex = 23;
            this.label16.Text = "Mean throughput";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ReqPeak
            // 
            this.tb_ReqPeak.Location = new System.Drawing.Point(188, 95);
            this.tb_ReqPeak.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_ReqPeak.Name = "tb_ReqPeak";
            this.tb_ReqPeak.Size = new System.Drawing.Size(237, 22);
            this.tb_ReqPeak.TabIndex = 22;
            this.tb_ReqPeak.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(176, 16);
            this.label17.TabIndex = 21;
            this.label17.Text = "Peak throughput";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ReqReli
            // 
            this.tb_ReqReli.Location = new System.Drawing.Point(188, 71);
            this.tb_ReqReli.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_ReqReli.Name = "tb_ReqReli";
            this.tb_ReqReli.Size = new System.Drawing.Size(237, 22);
            this.tb_ReqReli.TabIndex = 20;
            this.tb_ReqReli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(176, 16);
            this.label18.TabIndex = 19;
            this.label18.Text = "Reliability";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ReqDelay
            // 
            this.tb_ReqDelay.Location = new System.Drawing.Point(188, 47);
            this.tb_ReqDelay.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_ReqDelay.Name = "tb_ReqDelay";
            this.tb_ReqDelay.Size = new System.Drawing.Size(237, 22);
            this.tb_ReqDelay.TabIndex = 18;
            this.tb_ReqDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(6, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(176, 16);
            this.label19.TabIndex = 17;
            this.label19.Text = "Delay";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ReqPrec
            // 
            this.tb_ReqPrec.Location = new System.Drawing.Point(188, 21);
            this.tb_ReqPrec.Name = "tb_ReqPrec";
            this.tb_ReqPrec.Size = new System.Drawing.Size(237, 22);
            this.tb_ReqPrec.TabIndex = 16;
            this.tb_ReqPrec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(176, 16);
            this.label20.TabIndex = 15;
            this.label20.Text = "Precedence";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbDefault
            // 
            this.gbDefault.Controls.Add(this.tb_DefMean);
            this.gbDefault.Controls.Add(this.label15);
            this.gbDefault.Controls.Add(this.tb_DefPeak);
            this.gbDefault.Controls.Add(this.label13);
            this.gbDefault.Controls.Add(this.tb_DefReli);
            this.gbDefault.Controls.Add(this.label14);
            this.gbDefault.Controls.Add(this.tb_DefDelay);
            this.gbDefault.Controls.Add(this.label12);
            this.gbDefault.Controls.Add(this.tb_DefPrec);
            this.gbDefault.Controls.Add(this.label11);
            this.gbDefault.Location = new System.Drawing.Point(6, 21);
            this.gbDefault.Name = "gbDefault";
            this.gbDefault.Size = new System.Drawing.Size(557, 150);
            this.gbDefault.TabIndex = 0;
            this.gbDefault.TabStop = false;
            this.gbDefault.Text = "Default";
            // 
            // tb_DefMean
            // 
            this.tb_DefMean.Location = new System.Drawing.Point(188, 119);
            this.tb_DefMean.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_DefMean.Name = "tb_DefMean";
            this.tb_DefMean.Size = new System.Drawing.Size(237, 22);
            this.tb_DefMean.TabIndex = 14;
            this.tb_DefMean.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 122);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(176, 16);
            this.label15.TabIndex = 13;
            this.label15.Text = "Mean throughput";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_DefPeak
            // 
            this.tb_DefPeak.Location = new System.Drawing.Point(188, 95);
            this.tb_DefPeak.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_DefPeak.Name = "tb_DefPeak";
            this.tb_DefPeak.Size = new System.Drawing.Size(237, 22);
            this.tb_DefPeak.TabIndex = 12;
            this.tb_DefPeak.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(176, 16);
            this.label13.TabIndex = 11;
            this.label13.Text = "Peak throughput";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_DefReli
            // 
            this.tb_DefReli.Location = new System.Drawing.Point(188, 71);
            this.tb_DefReli.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_DefReli.Name = "tb_DefReli";
            this.tb_DefReli.Size = new System.Drawing.Size(237, 22);
            this.tb_DefReli.TabIndex = 10;
            this.tb_DefReli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(176, 16);
            this.label14.TabIndex = 9;
            this.label14.Text = "Reliability";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_DefDelay
            // 
            this.tb_DefDelay.Location = new System.Drawing.Point(188, 47);
            this.tb_DefDelay.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tb_DefDelay.Name = "tb_DefDelay";
            this.tb_DefDelay.Size = new System.Drawing.Size(237, 22);
            this.tb_DefDelay.TabIndex = 8;
            this.tb_DefDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(176, 16);
            this.label12.TabIndex = 7;
            this.label12.Text = "Delay";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_DefPrec
            // 
            this.tb_DefPrec.Location = new System.Drawing.Point(188, 21);
            this.tb_DefPrec.Name = "tb_DefPrec";
            this.tb_DefPrec.Size = new System.Drawing.Size(237, 22);
            this.tb_DefPrec.TabIndex = 6;
            this.tb_DefPrec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(176, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Precedence";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_PinCode
            // 
            this.lab_PinCode.Location = new System.Drawing.Point(6, 62);
            this.lab_PinCode.Name = "lab_PinCode";
            this.lab_PinCode.Size = new System.Drawing.Size(122, 16);
            this.lab_PinCode.TabIndex = 1;
            this.lab_PinCode.Text = "PIN code";
            this.lab_PinCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_APN
            // 
            this.lab_APN.Location = new System.Drawing.Point(6, 34);
            this.lab_APN.Name = "lab_APN";
            this.lab_APN.Size = new System.Drawing.Size(122, 16);
            this.lab_APN.TabIndex = 0;
            this.lab_APN.Text = "APN";
            this.lab_APN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CepehusGPRSModemSetupForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CepehusGPRSModemSetupForm";
            this.Load += new System.EventHandler(this.GPRSModemSetupForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbGprsModemSetup.ResumeLayout(false);
            this.gbGprsModemSetup.PerformLayout();
            this.gbQualityofService.ResumeLayout(false);
            this.gbRequested.ResumeLayout(false);
            this.gbRequested.PerformLayout();
            this.gbDefault.ResumeLayout(false);
            this.gbDefault.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The context menus and their items are created when the fields are initialised, before
        /// any constructor code runs, so InitSetOption and the Show calls always find these
        /// objects. They are populated only when their flags are set.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new System.Windows.Forms.ContextMenuStrip();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SetToMeter = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SaveToBinFile = new System.Windows.Forms.ToolStripMenuItem();
        //2.
        private ContextMenuStrip cmsSetOption_2_APN = new System.Windows.Forms.ContextMenuStrip();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SetToMeter_2_APN = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SaveToBinFile_2_APN = new System.Windows.Forms.ToolStripMenuItem();
        //3.
        private ContextMenuStrip cmsSetOption_3_PIN_code = new System.Windows.Forms.ContextMenuStrip();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SetToMeter_3_PIN_code = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SaveToBinFile_3_PIN_code = new System.Windows.Forms.ToolStripMenuItem();
        //4.
        private ContextMenuStrip cmsSetOption_4_quality_of_service = new System.Windows.Forms.ContextMenuStrip();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SetToMeter_4_quality_of_service = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SaveToBinFile_4_quality_of_service = new System.Windows.Forms.ToolStripMenuItem();
        /// <summary>
        /// The designer container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_ReadPinCode;
        private System.Windows.Forms.Button btn_SetPinCode;
        private System.Windows.Forms.Button btn_ReadAPN;
        private System.Windows.Forms.Button btn_SetAPN;
        private System.Windows.Forms.TextBox tb_APN;
        private System.Windows.Forms.TextBox tb_PinCode;
        private System.Windows.Forms.GroupBox gbQualityofService;
        private System.Windows.Forms.Button btn_ReadQuality;
        private System.Windows.Forms.Button btn_SetQuality;
        private System.Windows.Forms.GroupBox gbRequested;
        private System.Windows.Forms.TextBox tb_ReqMean;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_ReqPeak;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_ReqReli;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_ReqDelay;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_ReqPrec;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox gbDefault;
        private System.Windows.Forms.TextBox tb_DefMean;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_DefPeak;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_DefReli;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_DefDelay;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_DefPrec;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lab_PinCode;
        private System.Windows.Forms.Label lab_APN;
        /// <summary>
        /// These three are protected, unlike the other controls, so derived forms can reach them,
        /// for example from an override of DoComponentRights.
        /// </summary>
        protected System.Windows.Forms.GroupBox gbGprsModemSetup;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel panel1;
    }
}
