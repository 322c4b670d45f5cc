/*
 * Reads and writes a meter status configuration through a DLMSOperator. Both handlers point the
 * shared ClassData at the Obis code and attribute 2. On read, the response string is parsed with
 * ReadMeterStatusConfig.LoadFromXml and its fields are copied into the text boxes. On set, the
 * text boxes are converted back into a ReadMeterStatusConfig, serialized with ToXmlString and
 * passed to WriteDcuManufacture. Each handler wraps its work in Global.Start and Global.End and
 * reports the outcome through ShowStatusText.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using BLL;
using Melsazo.DLMS;
using Utils;

namespace SmartSet.Forms.Dcu
{
    public partial class MeterStatusConfig : TabPageForm
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used; in that case the read handler
        /// does nothing.
        /// </summary>
        protected DLMSOperator dlmsOper;

        public MeterStatusConfig()
        {
            InitializeComponent();
        }
         public MeterStatusConfig(DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
        }

        /// <summary>
        /// Written into ClassData.OBISCode before every read and write, so assigning this field
        /// changes which object both buttons address.
        /// </summary>
        public string Obis = "0100603484FF";

        /// <summary>
        /// Global.End sits in the finally block, so it runs after Global.Start whether the read
        /// succeeds, fails or throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {                
                if (dlmsOper != null)
                {
                    // The target is set on the operator's ClassData right before each call rather
                    // than once in the constructor.
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Obis;
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    string response = "";
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture(ref response))
                    {                        
                        ReadMeterStatusConfig MSC = ReadMeterStatusConfig.LoadFromXml(response);
                        tb_Enable.Text = MSC.Enable.ToString();
                        tb_Priority.Text = MSC.Priority.ToString();
                        tb_StartTime.Text = MSC.StartTime;
                        tb_LastExecuteTime.Text = MSC.LastExecuteTime;
                        tb_Periodicity.Text = MSC.Periodicity.ToString();

                        tb_StatusClass.Text = MSC.StatusClassId.ToString();
                        tb_StatusObis.Text = MSC.StatusObis;
                        tb_StatusAttribute.Text = MSC.StatusAttribute.ToString();
                        tb_StatusMask.Text = MSC.StatusMask;
                        ShowStatusText("Read Meter Status Conig Success", SmartSet.en_state.en_normal);
                    }
                    else
                    {
                        // On a failed read, every box is cleared so that values from an earlier
                        // read are not shown as the current configuration.
                        tb_Enable.Text = "";
                        tb_Priority.Text = "";
                        tb_StartTime.Text = "";
                        tb_LastExecuteTime.Text = "";
                        tb_Periodicity.Text = "";

                        tb_StatusClass.Text = "";
                        tb_StatusObis.Text = "";
                        tb_StatusAttribute.Text = "";
                        tb_StatusMask.Text = "";
                        ShowStatusText("Read Meter Status Conig Fail", SmartSet.en_state.en_warning);
                    } //if
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown while reading or while parsing the response end up here and
                // are shown as an error status.
                this.ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Obis;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                ReadMeterStatusConfig MSC;
                MSC = new ReadMeterStatusConfig();
                // Convert.ToByte throws a FormatException for empty or non-numeric text and an
                // OverflowException above 255 (for example "300"). Class id allows up to 65535 and
                // periodicity fits a UInt32; any such exception is caught below and shown.
                MSC.Enable = Convert.ToByte(tb_Enable.Text);
                MSC.Priority = Convert.ToByte(tb_Priority.Text);
                MSC.StartTime = tb_StartTime.Text;
                MSC.LastExecuteTime = tb_LastExecuteTime.Text;
                MSC.Periodicity = Convert.ToUInt32(tb_Periodicity.Text);
                MSC.StatusClassId = Convert.ToUInt16(tb_StatusClass.Text);
                MSC.StatusObis = tb_StatusObis.Text;
                MSC.StatusAttribute = Convert.ToByte(tb_StatusAttribute.Text);
                MSC.StatusMask = tb_StatusMask.Text;
                
                // The serialized XML is the value being written, sent with an empty first argument
                // and the Complex register type.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("", RegisterType.Complex, ReadMeterStatusConfig.ToXmlString(MSC)))
                {
                    ShowStatusText("Set Meter Status Conig Success", SmartSet.en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set Meter Status Conig Fail", SmartSet.en_state.en_warning);
                } //if
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}
