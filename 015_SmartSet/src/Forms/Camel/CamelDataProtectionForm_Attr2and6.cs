/*
 * Reads and writes two attributes of a data protection object on a meter through a DLMS operator:
 * the protection buffer, which is shown decrypted, and the one-byte required_protection bit mask.
 * Each button handler marks its button busy with Global.Start/End, catches exceptions into the
 * status line, and calls a Read_ or Set_ helper. The helpers go through dataProtectionClass, whose
 * fields hold each value between the meter call and the controls. When the form loads, a rights
 * list decides which sections and buttons are visible. The bottom Read and Set buttons then run
 * whichever section buttons are still visible.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.SelfControl;
using Utils;

namespace SmartSet.Forms.Camel
{
    //[4]Protection
    //[4][2]protection_buffer  OCTET STRING
    //[4][6]required_protection  Unsigned
    public partial class CamelDataProtectionForm_Attr2and6 : BasicForm
    {
        /// <summary>
        /// Both fields are assigned only by the two-argument constructor. With the parameterless
        /// constructor they stay null, and the read and set helpers then do nothing.
        /// </summary>
        DLMSOperator dlmsOper;
        ClassTemplate.DataProtectionClass dataProtectionClass;
        /// <summary>
        /// Used directly only to build the controls. The working constructor chains here first, so
        /// the controls exist before the fields are assigned.
        /// </summary>
        public CamelDataProtectionForm_Attr2and6()
        {
            InitializeComponent();
        }
        public CamelDataProtectionForm_Attr2and6(ClassTemplate.DataProtectionClass _dataProtectionClass, DLMSOperator dlms)
            : this()
        {
            dlmsOper = dlms;
            dataProtectionClass = _dataProtectionClass;
        }

        //关闭
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Raises the close callback only when something has subscribed to it. The form does
            // not close itself here.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        //载入
        //[4][2]
        private void btnRead_protection_buffer_Click(object sender, EventArgs e)
        {
            // The sender may be btn_read, which forwards its own sender here. In that case
            // Global.Start and Global.End act on the bottom button rather than the section button.
            Global.Start((Button)sender, this);
            try
            {
                {
                    Read_protection_buffer();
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
        private void Read_protection_buffer()
        {
            if (dataProtectionClass != null && dlmsOper != null)
            {
                // The displayed attributes are cleared before the meter call. If the buffer read
                // fails, the box stays empty instead of showing a value from an earlier read.
                this.ctrDataProtection_Attributes1.ProtectedAttributes = "";
                if (dataProtectionClass.Read_protection_buffer(dlmsOper))
                {
                    // The buffer alone is not enough to display the data. This second read
                    // supplies protection_parameters_get, whose first entry gives the originator
                    // system title that Showprotection_buffer passes to the control.
                    if (dataProtectionClass.Read_protection_parameters_get(dlmsOper))
                    {
                        string strSystemTitle = "";
                        // A successful read can still return no parameters. In that case the
                        // buffer is shown with an empty system title, and the status line reports
                        // the missing result.
                        if (dataProtectionClass.protection_parameters_get == null || dataProtectionClass.protection_parameters_get.Count == 0)
                        {
                            Showprotection_buffer("");
                            ShowStatusText("Read protection_buffer Success,but Read protection_parameters_get result is null");
                        }
                        else
                        {
                            strSystemTitle = dataProtectionClass.protection_parameters_get[0].protection_options.originator_system_title;
                            Showprotection_buffer(strSystemTitle);
                            ShowStatusText("Read protection_buffer Success");
                        }
                        //解密展示
                        try
                        {
                            // A fixed header is prepended to the decrypted text from the control
                            // before it goes to the PDU-to-XML converter. This step runs after
                            // Showprotection_buffer, so txUnCipherData holds whatever the control
                            // has after receiving the new key, title and attributes.
                            string strCaptureObject = "C4 01 C1 00" + this.ctrDataProtection_Attributes1.txUnCipherData.Text;
                            strCaptureObject = Melsazo.DLMS.PduXml.PhasePdu2xml(strCaptureObject);//转换为Xml形式
                            // Extracts the text between the first "<Data>" and the first
                            // "</Data>". For example, in "<A><Data>X</Data></A>", "<Data>" sits at
                            // index 3, so the start is 3+6=9 and the length is 13-3-6=4. If
                            // "<Data>" is absent, the start is 5 and the length is negative.
                            // Substring then throws, the catch below takes it, and the detail box
                            // keeps its previous text.
                            this.tb_UnCipherDataDetail.Text = strCaptureObject.Substring(strCaptureObject.IndexOf("<Data>") + "<Data>".Length, strCaptureObject.IndexOf("</Data>") - strCaptureObject.IndexOf("<Data>") - "<Data>".Length);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Showprotection_buffer("");
                        ShowStatusText("Read protection_buffer Success,but Read protection_parameters_get Failed");
                        return;
                    }

                }
                else
                {
                    ShowStatusText(Const.S_Read + "protection_buffer " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Callers reach this only after Read_protection_buffer has checked dlmsOper for null. The
        /// key comes from the DLMS class default, the system title from the caller, and the
        /// attributes from the buffer just read. The attributes are assigned last.
        /// </summary>
        private void Showprotection_buffer(string SystemTitle)
        {
            if (dataProtectionClass != null)
            {
                this.ctrDataProtection_Attributes1.EKey = dlmsOper.GetClassDLMS.DefaultEKey;
                this.ctrDataProtection_Attributes1.SystemTitle = SystemTitle;
                this.ctrDataProtection_Attributes1.ProtectedAttributes = dataProtectionClass.protection_buffer;
            }
        }
        //[4][2]
        private void btnSet_protection_buffer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_protection_buffer();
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
        private bool Set_protection_buffer()
        {
            // The validity check runs first. Filling the object then copies the control's text
            // into dataProtectionClass before the meter write, so the write always sends what the
            // control currently holds.
            if (Checkprotection_bufferValid() && dataProtectionClass != null)
            {
                Fillprotection_buffer();
                if (dataProtectionClass.Set_protection_buffer(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + "protection_buffer " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + "protection_buffer " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Copies the control's text without any parsing. Whatever format the control uses for
        /// ProtectedAttributes is passed straight to Set_protection_buffer.
        /// </summary>
        private void Fillprotection_buffer()
        {
            if (dataProtectionClass != null)
            {
                dataProtectionClass.protection_buffer = this.ctrDataProtection_Attributes1.ProtectedAttributes;
            }
        }
        private bool Checkprotection_bufferValid()
        {
            return true;
        }
        //required_protection
        private void btnRead_required_protection_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                {
                    // All eight boxes are cleared before the read. If the meter call fails or
                    // throws, the section shows an all-zero mask rather than the last value read.
                    this.ckrequired_protection_Bit0.Checked = false;
                    this.ckrequired_protection_Bit1.Checked = false;
                    this.ckrequired_protection_Bit2.Checked = false;
                    this.ckrequired_protection_Bit3.Checked = false;
                    this.ckrequired_protection_Bit4.Checked = false;
                    this.ckrequired_protection_Bit5.Checked = false;
                    this.ckrequired_protection_Bit6.Checked = false;
                    this.ckrequired_protection_Bit7.Checked = false;
                }
                Read_required_protection();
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
        /// Returns true only when the meter read succeeds. The status text uses the group box
        /// caption as the attribute name.
        /// </summary>
        private bool Read_required_protection()
        {
            if (dataProtectionClass != null)
            {
                if (dataProtectionClass.Read_required_protection(dlmsOper))
                {
                    Showrequired_protection();
                    this.ShowStatusText(Const.S_Read + this.gbrequired_protection.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.gbrequired_protection.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        /// <summary>
        /// Bit n of the byte drives checkbox Bitn, with mask 1&lt;&lt;n. For example, 0x0C (12)
        /// checks only Bit2 and Bit3, and 0xF0 (240) checks Bit4 through Bit7. Being virtual, a
        /// subclass can replace this mapping; Getrequired_protectionValue must stay its inverse.
        /// </summary>
        protected virtual void Showrequired_protection()
        {
            if (dataProtectionClass != null)
            {
                byte required_protection_Byte = dataProtectionClass.required_protection;
                {
                    this.ckrequired_protection_Bit0.Checked = ((1 & required_protection_Byte) > 0);
                    this.ckrequired_protection_Bit1.Checked = ((2 & required_protection_Byte) > 0);
                    this.ckrequired_protection_Bit2.Checked = ((4 & required_protection_Byte) > 0);
                    this.ckrequired_protection_Bit3.Checked = ((8 & required_protection_Byte) > 0);
                    this.ckrequired_protection_Bit4.Checked = ((16 & required_protection_Byte) > 0);
                    this.ckrequired_protection_Bit5.Checked = ((32 & required_protection_Byte) > 0);
                    this.ckrequired_protection_Bit6.Checked = ((64 & required_protection_Byte) > 0);
                    this.ckrequired_protection_Bit7.Checked = ((128 & required_protection_Byte) > 0);
                }
            }
        }
        //required_protection
        private void btnSet_required_protection_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_required_protection();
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
        /// Unlike the buffer path, there is no validity check. The byte built from the checkboxes
        /// is always written when dataProtectionClass is set.
        /// </summary>
        private bool Set_required_protection()
        {
            if (dataProtectionClass != null)
            {
                Fillrequired_protection();
                if (dataProtectionClass.Set_required_protection(dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.gbrequired_protection.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.gbrequired_protection.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        private void Fillrequired_protection()
        {
            if (dataProtectionClass != null)
            {
                dataProtectionClass.required_protection = Getrequired_protectionValue();
            }
        }
        /// <summary>
        /// The inverse of Showrequired_protection. Each checked box ORs in 1&lt;&lt;n; for example,
        /// Bit2 and Bit3 checked give 4|8=12. The eight masks sum to at most 255, so the cast to
        /// byte never loses bits. Bit0 and Bit1 are included as ticked, even though their captions
        /// ask for 0.
        /// </summary>
        protected byte Getrequired_protectionValue()
        {
            int required_protection_Byte = 0;
            {
                if (this.ckrequired_protection_Bit0.Checked)
                {
                    required_protection_Byte |= 1;
                }
                if (this.ckrequired_protection_Bit1.Checked)
                {
                    required_protection_Byte |= 2;
                }
                if (this.ckrequired_protection_Bit2.Checked)
                {
                    required_protection_Byte |= 4;
                }
                if (this.ckrequired_protection_Bit3.Checked)
                {
                    required_protection_Byte |= 8;
                }
                if (this.ckrequired_protection_Bit4.Checked)
                {
                    required_protection_Byte |= 16;
                }
                if (this.ckrequired_protection_Bit5.Checked)
                {
                    required_protection_Byte |= 32;
                }
                if (this.ckrequired_protection_Bit6.Checked)
                {
                    required_protection_Byte |= 64;
                }
                if (this.ckrequired_protection_Bit7.Checked)
                {
                    required_protection_Byte |= 128;
                }
            }
            return (byte)required_protection_Byte;
        }
        private void DataProtectionForm_Attr2and6_Load(object sender, EventArgs e)
        {
            // Rights are skipped in the designer, because dataProtectionClass is not assigned
            // there.
            if (!DesignMode)
            {
                DoComponentRights();
            }
        }
        protected virtual void DoComponentRights()
        {
            // With no rights entries, the designer defaults stay in place, which leave every
            // section and button visible.
            if (dataProtectionClass.lstRight != null && dataProtectionClass.lstRight.Count > 0)//权限
            {
                foreach (RightInfo info in dataProtectionClass.lstRight)
                {
                    // Only entries with Type 0 and Id 2 or 6 are acted on; other ids and types are
                    // ignored. Entries are applied in list order, so a later entry for the same id
                    // overrides an earlier one.
                    if (info.Type == 0)//类属性
                    {
                        switch (info.Id)
                        {
                            case 2:
                                {
                                    switch (info.Right)
                                    {
                                        // ST_All shows the whole buffer section, ST_Read and
                                        // ST_Set hide the opposite button, and ST_No hides both
                                        // buttons and the group. Any other value leaves the
                                        // current visibility unchanged.
                                        case EN_ShowType.ST_All:
                                            {
                                                this.gbprotection_buffer.Visible = true;
                                                this.btnRead_protection_buffer.Visible = true;
                                                this.btnSet_protection_buffer.Visible = true;
                                                break;
                                            }
                                        case EN_ShowType.ST_Read:
                                            {
                                                this.gbprotection_buffer.Visible = true;
                                                this.btnRead_protection_buffer.Visible = true;
                                                this.btnSet_protection_buffer.Visible = false;
                                                break;
                                            }
                                        case EN_ShowType.ST_Set:
                                            {
                                                this.gbprotection_buffer.Visible = true;
                                                this.btnRead_protection_buffer.Visible = false;
                                                this.btnSet_protection_buffer.Visible = true;
                                                break;
                                            }
                                        case EN_ShowType.ST_No:
                                            {
                                                this.gbprotection_buffer.Visible = false;
                                                this.btnRead_protection_buffer.Visible = false;
                                                this.btnSet_protection_buffer.Visible = false;
                                                break;
                                            }
                                        default:
                                            break;
                                    }
                                    break;
                                }
                            case 6:
                                {
                                    switch (info.Right)
                                    {
                                        // Same mapping as for the buffer, applied to the
                                        // required_protection group and its two buttons.
                                        case EN_ShowType.ST_All:
                                            {
                                                this.gbrequired_protection.Visible = true;
                                                this.btnRead_required_protection.Visible = true;
                                                this.btnSet_required_protection.Visible = true;
                                                break;
                                            }
                                        case EN_ShowType.ST_Read:
                                            {
                                                this.gbrequired_protection.Visible = true;
                                                this.btnRead_required_protection.Visible = true;
                                                this.btnSet_required_protection.Visible = false;
                                                break;
                                            }
                                        case EN_ShowType.ST_Set:
                                            {
                                                this.gbrequired_protection.Visible = true;
                                                this.btnRead_required_protection.Visible = false;
                                                this.btnSet_required_protection.Visible = true;
                                                break;
                                            }
                                        case EN_ShowType.ST_No:
                                            {
                                                this.gbrequired_protection.Visible = false;
                                                this.btnRead_required_protection.Visible = false;
                                                this.btnSet_required_protection.Visible = false;
                                                break;
                                            }
                                        default:
                                            break;
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
            }
            // The bottom buttons must be set after the loop, because they depend on the final
            // state of the section buttons. Each bottom button is shown when at least one section
            // offers that action.
            btn_read.Visible = this.btnRead_protection_buffer.Visible || this.btnRead_required_protection.Visible;
            btn_Set.Visible = this.btnSet_protection_buffer.Visible || this.btnSet_required_protection.Visible;
        }

        /// <summary>
        /// Runs the buffer read first, then the required_protection read, each only if its button
        /// is visible. Each handler catches its own exceptions, so a failure in the first does not
        /// stop the second.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (btnRead_protection_buffer.Visible)
            {
                btnRead_protection_buffer_Click(sender, e);
            }
            if (btnRead_required_protection.Visible)
            {
                btnRead_required_protection_Click(sender, e);
            }
        }

        /// <summary>
        /// Writes the buffer first, then required_protection, under the same visibility rule. A
        /// failed buffer write is reported but does not prevent the second write.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (btnSet_protection_buffer.Visible)
            {
                btnSet_protection_buffer_Click(sender, e);
            }
            if (btnSet_required_protection.Visible)
            {
                btnSet_required_protection_Click(sender, e);
            }
        }
        
    }
}
