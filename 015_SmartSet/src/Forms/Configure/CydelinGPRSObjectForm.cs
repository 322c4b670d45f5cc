/*
 * Reads a single GSM-strength register over DLMS and shows it in a read-only tab page. Loading the
 * form removes the Set button and moves Read into its place. Each Read click runs ReadGSMStrength
 * between Global.Start and Global.End, reports success or failure in the status bar, and writes
 * the result to the textbox. CetusStatusClass holds a DataClass and option lists, and turns
 * integer codes into display text for LED source, demand decimals and energy decimals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    public partial class CydelinGPRSObjectForm : TabPageForm
    {
        DataItem gsmStrength; //GSM Strength
        BLL.DLMSOperator dlmsOperator;

        public CydelinGPRSObjectForm(BLL.DLMSOperator dlmsOper)
        {
            InitializeComponent();
            this.dlmsOperator = dlmsOper;

            // Built once and reused by every click; the last argument "--" is the same string
            // ReadGSMStrength compares Result against to detect a failed read.
            gsmStrength = new DataItem("GSM strength", "0.0.96.12.5.255",
                3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        }

        private void CydelinGPRSObjectForm_Load(object sender, EventArgs e)
        {
            this.btn_Set.Visible = false;
            // The Set button's location is copied before Dispose so that Read takes over its slot.
            this.btn_read.Location = this.btn_Set.Location;
            this.btn_Set.Dispose();
        }



        private void btn_read_Click(object sender, EventArgs e)
        {
            // Start runs before the try and End in finally, so the button and form are restored
            // even when the read throws; the exception message becomes an error status instead of
            // propagating.
            Global.Start((Button)sender, this);
            try
            {
                ReadGSMStrength();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadGSMStrength()
        {
            gsmStrength.Read(dlmsOperator, true);
            // Success is judged only by Result differing from "--"; on failure the DLMS class's
            // ErrorMessage is appended to the status text.
            if (gsmStrength.Result != "--")
            {
                this.ShowStatusText(Const.S_Read + this.lb_GSMStrength.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                this.ShowStatusText(Const.S_Read + this.lb_GSMStrength.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            // Runs on both branches, so a failed read shows "--" in the textbox.
            tb_gsmStrength.Text = gsmStrength.Result;
        }

    }

    public partial class CetusStatusClass : BaseClass
    {
        public SmartSet.Forms.ClassTemplate.DataClass DataClass;

        public List<OptionValueInfo> LED_source_Options;

        public List<OptionValueInfo> LED_rate_Options;

        /// <summary>
        /// Defaults to Unsigned unless a caller overwrites it.
        /// </summary>
        public Melsazo.DLMS.RegisterType LED_rate_DataType = Melsazo.DLMS.RegisterType.Unsigned;
        public CetusStatusClass() { }

        public CetusStatusClass(SmartSet.Forms.ClassTemplate.DataClass _DataClass)
        {
            this.DataClass = _DataClass;
        }

        /// <summary>
        /// Every path assigns src, so the initial ToString value is never returned; an unlisted
        /// code such as 5 falls to default and gets the same text as 0.
        /// </summary>
        public string GetCetusStatusLED_source(int index)
        {            
            string src = index.ToString();
            switch (index)
            {
                case 0:
                    src = "(0x00):No Change(Default)";
                    break;
                case 3:
                    src = "(0x03):import\\export active";
                    break;              
                case 60:
                    src = "(0x3C):reactive Q1\\2\\3\\4";
                    break;
                case 192:
                    src = "(0xC0):apparent import\\export";
                    break;
                default:
                    src = "(0x00):No Change(Default)";
                    break;
            }
            return src;
        }

        /// <summary>
        /// Unlike the LED source mapping there is no default, so an unlisted index such as 7
        /// returns "7" from the initial ToString.
        /// </summary>
        public string GetCetusStatusDemand(int index)
        {
            string src = index.ToString();
            switch (index)
            {
                case 0:
                    src = "No Change(Default)";
                    break;
                case 1:
                    src = "No Decimals =  x kW";
                    break;
                case 2:
                    src = "1 Decimal = x.1 kW";
                    break;
                case 3:
                    src = "2 Decimal = x.12 kW";
                    break;
                case 4:
                    src = "3 Decimal = x.123 kW";
                    break;
                case 5:
                    src = "4 Decimal = x.1234 kW";
                    break;
            }
            return src;
        }

        /// <summary>
        /// Same codes 0 to 5 as GetCetusStatusDemand but with kWh units; other values return their
        /// own number as text.
        /// </summary>
        public string GetCetusStatusEnergy(int index)
        {
            string src = index.ToString();
            switch (index)
            {
                case 0:
                    src = "No Change(Default)";
                    break;
                case 1:
                    src = "No Decimals =  x kWh";
                    break;
                case 2:
                    src = "1 Decimal = x.1 kWh";
                    break;
                case 3:
                    src = "2 Decimal = x.12 kWh";
                    break;
                case 4:
                    src = "3 Decimal = x.123 kWh";
                    break;
                case 5:
                    src = "4 Decimal = x.1234 kWh";
                    break;
            }
            return src;
        }
    }

}
