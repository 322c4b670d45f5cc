/*
 * Reads and writes a certification status structure on a meter through a DLMS operator, showing
 * its LED source, LED rate, status flag and energy and demand resolutions in combo boxes. Loading
 * dereferences CetusStatus, so outside design mode the form needs the two-argument constructor. On
 * load, the LED source and rate boxes are refilled when option lists exist, and the same non-empty
 * test later decides whether values map through item values or through fixed indices. Read fills
 * the shared CT field from DataClass.Value, while Set builds a fresh CT from the controls and
 * sends it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utils;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public partial class CetusStatusForm : Common.Forms.BasicForm
    {
        /// <summary>
        /// Supplies the data object, the option lists and the LED rate data type. Every handler
        /// except Exit dereferences it.
        /// </summary>
        private CetusStatusClass CetusStatus;
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the last structure shown or sent. ShowLedSource overwrites it from
        /// DataClass.Value, and btn_Set_Click replaces it with a new instance.
        /// </summary>
        CertificateType CT;

        /// <summary>
        /// Leaves CetusStatus and dlmsOper null.
        /// </summary>
        public CetusStatusForm()
        {
            InitializeComponent();
        }

        public CetusStatusForm(CetusStatusClass _CetusStatus, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            CetusStatus = _CetusStatus;
            dlmsOper = dlms;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read, and the finally block runs End even
            // when the read throws. Exceptions become error status text.
            Global.Start((Button)sender, this);

            try
            {
                ReadCetusStatus();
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
        /// Returns true only when an operator exists and Get succeeds, and in that case the
        /// controls are refreshed. With a null operator it returns false without any status
        /// message.
        /// </summary>
        private Boolean ReadCetusStatus()
        {
            if(this.dlmsOper != null)
            {
                ShowStatusText(Const.S_Read + this.gb_General.Text + " ......", en_state.en_tip);

                 // A successful Get is expected to leave a CertificateType in DataClass.Value,
                 // which ShowLedSource casts.
                 if (CetusStatus.DataClass.Get(this.dlmsOper))
                 {
                     ShowLedSource();
                     ShowStatusText(Const.S_Read + this.gb_General.Text + " " + Const.S_Succ);
                     return true;
                 }
                 else
                 {
                     ShowStatusText(Const.S_Read + this.gb_General.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                     return false;
                 }
            }
            return false;
        }

        /// <summary>
        /// Selects the first item whose value converts to val; for example, val 2000 selects an
        /// item whose value is "2000". If no item matches, the raw number is put in the text, so
        /// unlisted values stay visible. Each item is cast to ComboBoxItem, which holds only after
        /// InitComboBoxItems has replaced the designer strings, and both callers check for that.
        /// </summary>
        private void ShowComboBoxValue(ComboBox cb, UInt32 val)
        {
            foreach (ComboBoxItem item in cb.Items)
            {
                if (Convert.ToUInt32(item.value) == val)
                {
                    cb.SelectedItem = item;
                    return;
                }
            }
            cb.Text = val.ToString();
        }

        private void ShowLedSource()
        {
            if (this.dlmsOper != null)
            {
                CT = (CertificateType)CetusStatus.DataClass.Value;
                if (CetusStatus.LED_source_Options != null && CetusStatus.LED_source_Options.Count > 0)
                {
                    ShowComboBoxValue(this.cb_LedSource, CT.certification_LED_source);
                }
                else
                {
                    // Follows the designer's fixed item order, so 0x03 maps to 1, 0x3C to 2 and
                    // 0xC0 to 3. Any other code, 0 included, shows the "No Change" entry at index
                    // 0.
                    switch (CT.certification_LED_source)
                    {
                        case 0x03:
                            this.cb_LedSource.SelectedIndex = 1;
                            break;
                        case 0x3C:
                            this.cb_LedSource.SelectedIndex = 2;
                            break;
                        case 0xC0:
                            this.cb_LedSource.SelectedIndex = 3;
                            break;
                        default:
                            this.cb_LedSource.SelectedIndex = 0;
                            break;
                    }//switch
                }

                if (CetusStatus.LED_rate_Options != null && CetusStatus.LED_rate_Options.Count > 0)
                {
                    ShowComboBoxValue(this.cb_LedRate, CT.certification_LED_rate);
                }
                else
                {
                    // Uses the same fixed-order mapping: 1000 maps to 1 and 8000 to 4, and any
                    // other rate maps to index 0.
                    switch (CT.certification_LED_rate)
                    {
                        case 1000:
                            this.cb_LedRate.SelectedIndex = 1;
                            break;
                        case 2000:
                            this.cb_LedRate.SelectedIndex = 2;
                            break;
                        case 4000:
                            this.cb_LedRate.SelectedIndex = 3;
                            break;
                        case 8000:
                            this.cb_LedRate.SelectedIndex = 4;
                            break;
                        default:
                            this.cb_LedRate.SelectedIndex = 0;
                            break;
                    }//switch
                }

                // Boolean.ToString gives "True" or "False", matching the designer items.
                this.tb_Status.Text = CT.certification_status.ToString();
                // The enum's numeric value is used as the index, so it must lie within 0 to 5.
                // SelectedIndex throws ArgumentOutOfRangeException for anything past the six
                // items.
                this.cb_demandRes.SelectedIndex = (int)CT.Demand;
                this.cb_energyRes.SelectedIndex = (int)CT.Engergy;
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Each LED field comes from the selected item's value when option lists were loaded,
            // and otherwise from the index mapping that mirrors ShowLedSource.
            CT = new CertificateType();

            if (CetusStatus.LED_source_Options != null && CetusStatus.LED_source_Options.Count > 0)
            {
                if (this.cb_LedSource.SelectedItem != null)
                {
                    CT.certification_LED_source = Convert.ToUInt16(((ComboBoxItem)this.cb_LedSource.SelectedItem).value);
                }
                else
                {
                    // A null SelectedItem, as when text was typed instead of picked, sends 0.
                    CT.certification_LED_source = 0;
                }
            }
            else
            {
                switch (cb_LedSource.SelectedIndex)
                {
                    case 0:
                        CT.certification_LED_source = 0x00;
                        break;
                    case 1:
                        CT.certification_LED_source = 0x03;
                        break;
                    case 2:
                        CT.certification_LED_source = 0x3C;
                        break;
                    case 3:
                        CT.certification_LED_source = 0xC0;
                        break;
                    default:
                        CT.certification_LED_source = 0;
                        break;
                }//switch
            }

            if (CetusStatus.LED_rate_Options != null && CetusStatus.LED_rate_Options.Count > 0)
            {
                if (this.cb_LedRate.SelectedItem != null)
                {
                    CT.certification_LED_rate = Convert.ToUInt32(((ComboBoxItem)this.cb_LedRate.SelectedItem).value);
                }
                else
                {
                    CT.certification_LED_rate = 0;
                }
            }
            else
            {
                // Typed text that matches no item gives SelectedIndex -1, which falls to the
                // default and sends 0.
                switch (this.cb_LedRate.SelectedIndex)
                {
                    case 0:
                        CT.certification_LED_rate = 0;
                        break;
                    case 1:
                        CT.certification_LED_rate = 1000;
                        break;
                    case 2:
                        CT.certification_LED_rate = 2000;
                        break;
                    case 3:
                        CT.certification_LED_rate = 4000;
                        break;
                    case 4:
                        CT.certification_LED_rate = 8000;
                        break;
                    default:
                        CT.certification_LED_rate = 0;
                        break;
                }//switch
            }

            

            // The rate's data type is copied from CetusStatus and is not chosen in the UI.
            CT.certification_LED_rate_DataType = CetusStatus.LED_rate_DataType;

            // Only "True" or "False", in any case, is accepted. Other typed text is reported as
            // an error and nothing is written.
            bool status;
            if (!Boolean.TryParse(this.tb_Status.Text, out status))
            {
                ShowStatusText(Const.S_Set + this.gb_General.Text + " " + Const.S_Fail + ":" + this.tb_Status.Text, en_state.en_error);
                return;
            }
            CT.certification_status = status;
            // When nothing is selected, -1 is cast into Certification_res as it stands.
            CT.Demand = (Certification_res)this.cb_demandRes.SelectedIndex;
            CT.Engergy = (Certification_res)this.cb_energyRes.SelectedIndex;

            // The tip is shown even with a null operator, in which case nothing is written and no
            // result message follows.
            ShowStatusText(Const.S_Set + this.gb_General.Text + " ......", en_state.en_tip);
            if (this.dlmsOper != null)
            {
                if (CetusStatus.DataClass.SetStructure(this.dlmsOper, CT))
                {
                    ShowStatusText(Const.S_Set + this.gb_General.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_General.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Closing is left to onDelagateClose; if it is unset, the button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void CetusStatusForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // The Set button appears only for the ST_All or ST_Set show types.
                this.btn_Set.Visible = this.showType == EN_ShowType.ST_All || this.showType == EN_ShowType.ST_Set;

                // Must run before any read or set, so that the ComboBoxItem paths find matching
                // items.
                this.InitComboBoxItems(this.cb_LedSource, CetusStatus.LED_source_Options);
                this.InitComboBoxItems(this.cb_LedRate, CetusStatus.LED_rate_Options);
            }
        }

        /// <summary>
        /// Replaces the designer strings with ComboBoxItem entries and selects the first. A null or
        /// empty list leaves the designer items in place, so the index mappings apply.
        /// </summary>
        private void InitComboBoxItems(ComboBox cb, List<OptionValueInfo> lstOptions)
        {
            if (lstOptions == null || lstOptions.Count == 0)
            {
                return;
            }

            cb.Items.Clear();
            foreach (OptionValueInfo opValue in lstOptions)
            {
                ComboBoxItem item = new ComboBoxItem(opValue.Desc, opValue.Value);
                cb.Items.Add(item);
            }

            cb.SelectedIndex = 0;
        }
    }
}
