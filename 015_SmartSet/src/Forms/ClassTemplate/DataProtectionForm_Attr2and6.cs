/*
 * Reads and writes two attributes of a DataProtectionClass object through a DLMSOperator:
 * protection_buffer, shown in a CtrDataProtection_Attributes control, and required_protection,
 * shown as eight checkboxes, one per bit. Each Read or Set click wraps its work in Global.Start
 * and Global.End and sends any exception message to the status text. Read methods fill the class
 * object from the meter and then copy its values into the controls, while Set methods copy control
 * values into the class object before writing. On load, the per-attribute rights in lstRight
 * decide which group boxes and buttons are visible. The bottom Read and Set buttons then run
 * whichever per-attribute actions are still visible.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.SelfControl;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class DataProtectionForm_Attr2and6 : BasicForm
    {
        /// <summary>
        /// Passed to every read and set call on the class object; its GetClassDLMS also supplies
        /// the error message after a failure and the default key for the attributes control.
        /// </summary>
        private DLMSOperator dlmsOper = null;
        /// <summary>
        /// Holds the values exchanged with the meter: reads fill protection_buffer,
        /// protection_parameters_get and required_protection, and the Fill methods write the UI
        /// values here before each set.
        /// </summary>
        private DataProtectionClass dataProtectionClass = null;
        /// <summary>
        /// Builds only the controls, so both fields stay null and the read and set methods skip
        /// their meter calls.
        /// </summary>
        public DataProtectionForm_Attr2and6()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Both arguments are stored as given; the read and set paths need both for the meter calls
        /// and the error text.
        /// </summary>
        public DataProtectionForm_Attr2and6(DataProtectionClass _dataProtectionClass,DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            dataProtectionClass = _dataProtectionClass;
        }

        /// <summary>
        /// Only raises onDelagateClose when a handler is attached, and does nothing else, so
        /// closing depends on that handler.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        /// <summary>
        /// The finally block makes Global.End run with the same button even when the read throws;
        /// the exception text is shown as an error instead of propagating.
        /// </summary>
        private void btnRead_protection_buffer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_protection_buffer();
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
        /// Reads protection_buffer first and then protection_parameters_get, using the second read
        /// only for the system title. If the buffer read fails, the error text comes from the DLMS
        /// layer. If the second read fails or returns nothing, the buffer is still shown, with an
        /// empty title.
        /// </summary>
        private void Read_protection_buffer()
        {
            if (dataProtectionClass != null&&dlmsOper!=null)
            {
                   // Clearing before the read means a failed buffer read leaves the control empty
                   // rather than showing the previous result.
                   ctrDataProtection_Attributes1.ProtectedAttributes = "";
                if (dataProtectionClass.Read_protection_buffer(dlmsOper))
                {
                    if (dataProtectionClass.Read_protection_parameters_get(dlmsOper))
                    {
                        string SystemTitle = "";
                        // A null or empty list still counts as a buffer success; the return skips
                        // the plain success message below.
                        if (dataProtectionClass.protection_parameters_get == null
                            ||dataProtectionClass.protection_parameters_get.Count==0)
                        {
                            Showprotection_buffer("");
                            ShowStatusText("Read protection_buffer Success,but Read protection_parameters_get result is null");
                            return;
                        }
                        // Only the first entry's originator_system_title is used, and any further
                        // entries are ignored.
                        SystemTitle = dataProtectionClass.protection_parameters_get[0].protection_options.originator_system_title;
                        Showprotection_buffer(SystemTitle);
                        ShowStatusText("Read protection_buffer Success");
                    }
                    else
                    {
                        Showprotection_buffer("");
                        ShowStatusText("Read protection_buffer Success,but Read protection_parameters_get Failed");
                    }
                }
                else
                {
                    ShowStatusText(Const.S_Read + "protection_buffer " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        
        /// <summary>
        /// Copies the DLMS layer's DefaultEKey, the given title and the read buffer into the
        /// control. Only dataProtectionClass is checked for null, so dlmsOper must already be set.
        /// </summary>
        private void Showprotection_buffer(string SystemTitle)
        {
            if (dataProtectionClass != null)
            {
                ctrDataProtection_Attributes1.EKey = dlmsOper.GetClassDLMS.DefaultEKey;
                ctrDataProtection_Attributes1.SystemTitle = SystemTitle;
                ctrDataProtection_Attributes1.ProtectedAttributes = dataProtectionClass.protection_buffer;

            }
        }
        /// <summary>
        /// Same bracket as the read handler, and the bool result of Set_protection_buffer is
        /// discarded here.
        /// </summary>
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
        /// <summary>
        /// Returns false without contacting the meter when the check fails or no class object
        /// exists. Otherwise it copies the control's ProtectedAttributes into the class object and
        /// writes it. The status text reports the outcome either way.
        /// </summary>
        private bool Set_protection_buffer()
        {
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
            else
            {
                return false;
            }

        }
        private void Fillprotection_buffer()
        {
            if (dataProtectionClass != null)
            {
                dataProtectionClass.protection_buffer =  ctrDataProtection_Attributes1.ProtectedAttributes;
            }
        }
        /// <summary>
        /// Returns true unconditionally, so only the null check on dataProtectionClass can stop a
        /// protection_buffer set.
        /// </summary>
        private bool Checkprotection_bufferValid()
        {

            return true;
        }

        /// <summary>
        /// All eight boxes are cleared before the read, so a failed or throwing read leaves them
        /// unchecked instead of showing stale bits.
        /// </summary>
        private void btnRead_required_protection_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ckrequired_protection_Bit0.Checked = false;
                ckrequired_protection_Bit1.Checked = false;
                ckrequired_protection_Bit2.Checked = false;
                ckrequired_protection_Bit3.Checked = false;
                ckrequired_protection_Bit4.Checked = false;
                ckrequired_protection_Bit5.Checked = false;
                ckrequired_protection_Bit6.Checked = false;
                ckrequired_protection_Bit7.Checked = false;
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
        /// The status label comes from the group box text, so renaming that box changes these
        /// messages.
        /// </summary>
        private bool Read_required_protection()
        {
            if (dataProtectionClass != null)
            {
                if (dataProtectionClass.Read_required_protection(dlmsOper))
                {
                    Showrequired_protection();
                    ShowStatusText(Const.S_Read + gbrequired_protection.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gbrequired_protection.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        /// <summary>
        /// Checkbox n shows bit n of the byte. For example, 0x30 (0x10 | 0x20) checks only boxes 4
        /// and 5. Getrequired_protectionValue performs the reverse mapping.
        /// </summary>
        protected virtual void Showrequired_protection()
        {
            if (dataProtectionClass != null)
            {
                byte b = dataProtectionClass.required_protection;
                ckrequired_protection_Bit0.Checked = (b & 0x01) > 0;
                ckrequired_protection_Bit1.Checked = (b & 0x02) > 0;
                ckrequired_protection_Bit2.Checked = (b & 0x04) > 0;
                ckrequired_protection_Bit3.Checked = (b & 0x08) > 0;
                ckrequired_protection_Bit4.Checked = (b & 0x10) > 0;
                ckrequired_protection_Bit5.Checked = (b & 0x20) > 0;
                ckrequired_protection_Bit6.Checked = (b & 0x40) > 0;
                ckrequired_protection_Bit7.Checked = (b & 0x80) > 0;
            }
        }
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
        /// Unlike Set_protection_buffer, no validity check runs: the checkbox value is written to
        /// the class object and then sent to the meter.
        /// </summary>
        private bool Set_required_protection()
        {
            if (dataProtectionClass != null)
            {
                Fillrequired_protection();
                if (dataProtectionClass.Set_required_protection(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gbrequired_protection.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + gbrequired_protection.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        private void Fillrequired_protection()
        {
            if (dataProtectionClass != null)
            {
                dataProtectionClass.required_protection =Getrequired_protectionValue();
            }
        }
        /// <summary>
        /// ORs in the mask 1 &lt;&lt; n for each checked box n, the inverse of
        /// Showrequired_protection. For example, boxes 2 and 6 checked give 0x04 | 0x40 = 0x44.
        /// Eight bits fit a byte, so the cast keeps every bit.
        /// </summary>
        protected byte Getrequired_protectionValue()
        {
            int i = 0;
            if (ckrequired_protection_Bit0.Checked)
            {
                i = i | 0x01;
            }
            if (ckrequired_protection_Bit1.Checked)
            {
                i = i | 0x02;
            }
            if (ckrequired_protection_Bit2.Checked)
            {
                i = i | 0x04;
            }
            if (ckrequired_protection_Bit3.Checked)
            {
                i = i | 0x08;
            }
            if (ckrequired_protection_Bit4.Checked)
            {
                i = i | 0x10;
            }
            if (ckrequired_protection_Bit5.Checked)
            {
                i = i | 0x20;
            }
            if (ckrequired_protection_Bit6.Checked)
            {
                i = i | 0x40;
            }
            if (ckrequired_protection_Bit7.Checked)
            {
                i = i | 0x80;
            }
            return (byte)i;
        }
        /// <summary>
        /// Rights are not applied in the designer, where the form is built without a class object.
        /// </summary>
        private void DataProtectionForm_Attr2and6_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }
        /// <summary>
        /// Only attribute entries with Id 2 or 6 change anything, and each right value maps to
        /// group box and button visibility. Other ids, method entries and unknown right values
        /// leave the designer defaults, which are all visible. A later entry for the same id
        /// overrides an earlier one.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            if (dataProtectionClass.lstRight != null && dataProtectionClass.lstRight.Count > 0)
            {
                foreach (RightInfo item in dataProtectionClass.lstRight)
                {
                    if (item.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (item.Id)
                        {
                            case 2://protection_buffer
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gbprotection_buffer.Visible = true;
                                        btnRead_protection_buffer.Visible = true;
                                        btnSet_protection_buffer.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gbprotection_buffer.Visible = true;
                                        btnRead_protection_buffer.Visible = true;
                                        btnSet_protection_buffer.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        gbprotection_buffer.Visible = true;
                                        btnRead_protection_buffer.Visible = false;
                                        btnSet_protection_buffer.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gbprotection_buffer.Visible = false;
                                        btnRead_protection_buffer.Visible = false;
                                        btnSet_protection_buffer.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 6://required_protection
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        gbrequired_protection.Visible = true;
                                        btnRead_required_protection.Visible = true;
                                        btnSet_required_protection.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        gbrequired_protection.Visible = true;
                                        btnRead_required_protection.Visible = true;
                                        btnSet_required_protection.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        gbrequired_protection.Visible = true;
                                        btnRead_required_protection.Visible = false;
                                        btnSet_required_protection.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gbrequired_protection.Visible = false;
                                        btnRead_required_protection.Visible = false;
                                        btnSet_required_protection.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;

                            default:
                                break;
                        }

                    }
                }
            }
            
            // The bottom buttons are derived from the per-attribute buttons, so they must be
            // computed after the rights loop above.
            btn_read.Visible = btnRead_protection_buffer.Visible || btnRead_required_protection.Visible;

            btn_Set.Visible = btnSet_protection_buffer.Visible || btnSet_required_protection.Visible;
        }

        /// <summary>
        /// Runs the buffer read and then the required_protection read, each only when its button is
        /// visible. The bottom button is passed as sender, so Global.Start and Global.End act on
        /// it. An error in the first read does not stop the second.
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
        /// Same pattern as the combined read: each visible set runs in order, with the
        /// protection_buffer set before required_protection.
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
