/*
 * Reads and writes prime_pib values on the device behind a DLMSOperator, driven by button clicks
 * on the form and by batch messages. Every helper first points the operator's ClassData at OBIS
 * code 0.0.96.51.0.255, attribute 2. It then calls ReadDcuManufacture or WriteDcuManufacture with
 * a PIB name and a 16-bit address: 0x8005 for the channel, 0x0075 for the version, or a hex
 * address the user supplies. Button handlers wrap each helper between Global.Start and Global.End
 * and turn exceptions into status text. ReciveMessage works on the Channel and Version fields
 * rather than the controls, so batch read, set, import and export share that state and not what
 * the form shows.
 */
using System;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using System.Xml;
using SmartSet.Common;
namespace SmartSet.Forms.Dcu
{
    public partial class PrimePibForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Assigned only by the DLMSOperator constructor. While it is null every read and set
        /// helper throws, and ReciveMessage needs it set for Read and Set.
        /// </summary>
        protected DLMSOperator dlmsOper;

        /// <summary>
        /// Raw channel octet string as read or imported, for example "10" for channel5.
        /// ReciveMessage Read fills it through ref and Import fills it from XML; Set and Export use
        /// it. Nothing copies the combo box selection into it.
        /// </summary>
        private string Channel;
        /// <summary>
        /// Raw version octet string in the same batch flow. Export converts it with
        /// Global.OctetStringToString for its Text attribute; ReciveMessage Set never writes it.
        /// </summary>
        private string Version;

        /// <summary>
        /// Leaves dlmsOper null, so every read or set from this instance ends in the "dlmsOper is
        /// null" exception, which the button handlers show as an error status.
        /// </summary>
        public PrimePibForm()
        {
            InitializeComponent();
        }

        public PrimePibForm(DLMSOperator dlms)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            // For the Camel project the other-PIB address comes from the preset combo box instead
            // of the free hex box, and the version Set button is hidden. btn_Set_Click tests that
            // button's Visible flag to decide whether to write the version.
            if (Global.ProjectVersion == "Camel")
            {
                this.txprime_pib_Other_pib.Visible = false;
                this.cbprime_pib_Other_pib.Visible = true;

                this.btnprime_pib_Version_Set.Visible = false;
            }
        }

        /// <summary>
        /// Reads the channel octet string from address 0x8005 and selects the matching combo entry,
        /// where index i stands for the single bit 2^i written as two hex digits. For example a
        /// reply of "10 " is trimmed to "10" and selects index 4, channel5. A reply outside the
        /// eight values leaves the selection unchanged but still reports success. Returns the read
        /// result.
        /// </summary>
        private bool Read_prime_pib_GetChannel()
        {
            bool result = true;

            if (this.dlmsOper != null)
            {
                ShowStatusText("Read prime_pib Channel ...", en_state.en_tip);

                // Every helper in this form repeats these two assignments right before its call,
                // so none depends on what another helper left in ClassData.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                //读数据
                string szReadResult = "";
                ushort pib_address = 0x8005;
                result = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, ref szReadResult);
                if (result)
                {
                    // Trim and ToUpper normalise the reply before the string compare; a reply that
                    // matches no case falls through without changing the selection.
                    switch (szReadResult.Trim().ToUpper())
                    {
                        case "01":
                            cbprime_pib_Channel.SelectedIndex = 0;
                            break;
                        case "02":
                            cbprime_pib_Channel.SelectedIndex = 1;
                            break;
                        case "04":
                            cbprime_pib_Channel.SelectedIndex = 2;
                            break;
                        case "08":
                            cbprime_pib_Channel.SelectedIndex = 3;
                            break;
                        case "10":
                            cbprime_pib_Channel.SelectedIndex = 4;
                            break;
                        case "20":
                            cbprime_pib_Channel.SelectedIndex = 5;
                            break;
                        case "40":
                            cbprime_pib_Channel.SelectedIndex = 6;
                            break;
                        case "80":
                            cbprime_pib_Channel.SelectedIndex = 7;
                            break;
                    }
                    ShowStatusText("Read prime_pib Channel Success(Read Result=" + szReadResult + ")", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read prime_pib Channel Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                // Throwing instead of returning false lets the caller's catch show the message,
                // and in btn_read_Click it also skips the version and other reads.
                throw (new Exception("dlmsOper is null"));
            }
            return result;
        }

        /// <summary>
        /// Writes the channel chosen in the combo box to address 0x8005. The selected index i
        /// becomes the two-digit hex of 2^i, so index 5 writes "20" and index 7 writes "80".
        /// </summary>
        private bool Set_prime_pib_GetChannel()
        {
            bool result = true;
            if (this.dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                //写数据
                string strWriteValue = "01";
                // With nothing selected SelectedIndex is -1, no case matches, and the default "01"
                // (channel1) set above is written.
                switch (cbprime_pib_Channel.SelectedIndex)
                {
                    case 0:
                        strWriteValue = "01";
                        break;
                    case 1:
                        strWriteValue = "02";
                        break;
                    case 2:
                        strWriteValue = "04";
                        break;
                    case 3:
                        strWriteValue = "08";
                        break;
                    case 4:
                        strWriteValue = "10";
                        break;
                    case 5:
                        strWriteValue = "20";
                        break;
                    case 6:
                        strWriteValue = "40";
                        break;
                    case 7:
                        strWriteValue = "80";
                        break;
                }

                ShowStatusText("Set prime_pib Channel (Set Value=" + strWriteValue + ")...", en_state.en_normal);
                ushort pib_address = 0x8005;
                result = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, strWriteValue, default(RegisterType));
                // The returned bool only drives the status text here and is ignored by
                // btn_Set_Click and the Channel Set handler.
                if (result)
                {
                    ShowStatusText("Set prime_pib Channel Success(Set Value=" + strWriteValue + ")", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set prime_pib Channel (Set Value=" + strWriteValue + ") Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_normal);
                }
            }
            else
            {
                throw (new Exception("dlmsOper is null"));
            }

            return result;
        }

        /// <summary>
        /// Reads the channel, version and other PIB in that order. If one helper throws, the rest
        /// are skipped and the message is shown; a false result does not stop the next read.
        /// Read_prime_pib_Other returns false with a prompt when no address is given, so a full
        /// read can end on that prompt.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_prime_pib_GetChannel();

                Read_prime_pib_Version();
                Read_prime_pib_Other();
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
        /// Writes the channel, then the version only while its Set button is visible. The other PIB
        /// is never written from here.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_prime_pib_GetChannel();

                if (btnprime_pib_Version_Set.Visible)
                {
                    Set_prime_pib_Version();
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
        /// Each per-group handler pairs Global.Start with Global.End in finally, so End runs even
        /// when the helper throws, and shows any exception message as an error status.
        /// </summary>
        private void btnprime_pib_Channel_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_prime_pib_GetChannel();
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

        private void btnprime_pib_Channel_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_prime_pib_GetChannel();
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

        private void btnprime_pib_Version_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_prime_pib_Version();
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
        /// Reads the version from address 0x0075. The raw octet string goes through
        /// Global.OctetStringToString before it is shown, and the status line reports that
        /// converted text rather than the raw reply.
        /// </summary>
        private bool Read_prime_pib_Version()
        {
            bool result = true;

            if (this.dlmsOper != null)
            {
                ShowStatusText("Read prime_pib Version ...", en_state.en_tip);

                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                //读数据
                string szReadResult = "";
                ushort pib_address = 0x0075;
                result = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, ref szReadResult);
                if (result)
                {
                    txprime_pib_Version.Text = Global.OctetStringToString(szReadResult);

                    ShowStatusText("Read prime_pib Version Success(Read Result=" + txprime_pib_Version.Text + ")", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read prime_pib Version Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                throw (new Exception("dlmsOper is null"));
            }

            return result;
        }

        private void btnprime_pib_Version_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_prime_pib_Version();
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
        /// Writes the version text to address 0x0075 after Global.StringToOctetString converts it.
        /// The progress status shows the converted value, while the success and failure lines show
        /// the typed text.
        /// </summary>
        private bool Set_prime_pib_Version()
        {
            bool result = true;
            if (this.dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                //写数据
                string strWriteValue = Global.StringToOctetString(txprime_pib_Version.Text);

                ShowStatusText("Set prime_pib Version (Set Value=" + strWriteValue + ")...", en_state.en_normal);
                ushort pib_address = 0x0075;
                result = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, strWriteValue, default(RegisterType));
                if (result)
                {
                    ShowStatusText("Set prime_pib Version Success(Set Value=" + txprime_pib_Version.Text + ")", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set prime_pib Version (Set Value=" + txprime_pib_Version.Text + ") Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                throw (new Exception("dlmsOper is null"));
            }
            return result;
        }

        /// <summary>
        /// Wired to both the address box and the value box, so keystrokes in the value field also
        /// pass through Global.CheckHexNumber.
        /// </summary>
        private void txprime_pib_Other_pib_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckHexNumber(sender, e);
        }

        private void btnprime_pib_Other_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_prime_pib_Other();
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
        /// Reads the PIB at a chosen hex address into the value box. When the combo box is shown,
        /// the address is the last four characters of its text. For example "macSARSize-0x001D"
        /// gives "001D", which Convert.ToUInt16 parses as 29.
        /// </summary>
        private bool Read_prime_pib_Other()
        {
            if (this.cbprime_pib_Other_pib.Visible)
            {
                try
                {
                    // Substring throws when the text is shorter than four characters, as with
                    // nothing chosen. The catch turns that into an empty address, so the check
                    // below reports it.
                    txprime_pib_Other_pib.Text = this.cbprime_pib_Other_pib.Text.Substring(this.cbprime_pib_Other_pib.Text.Length - 4, 4);
                }
                catch
                {
                    txprime_pib_Other_pib.Text = "";
                }
            }
            // An empty address stops here with a prompt and focus on whichever input is visible,
            // returning false without touching the device.
            if (string.IsNullOrEmpty(txprime_pib_Other_pib.Text))
            {
                ShowStatusText("Please input " + this.lbprime_pib_Other_pib.Text + " at first.", en_state.en_error);
                if (txprime_pib_Other_pib.Visible)
                {
                    txprime_pib_Other_pib.Focus();
                }
                else
                {
                    cbprime_pib_Other_pib.Focus();
                }
                return false;
            }

            bool result = true;

            if (this.dlmsOper != null)
            {
                ShowStatusText("Read prime_pib (plc_pib=" + txprime_pib_Other_pib.Text + ") ...", en_state.en_tip);

                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                //读数据
                string szReadResult = "";
                // Parses base 16. Non-hex characters throw FormatException and more than four
                // significant hex digits throw OverflowException; either reaches the calling
                // button handler's catch.
                ushort pib_address = Convert.ToUInt16(txprime_pib_Other_pib.Text, 16);
                // In the Camel project the three list addresses 0x50, 0x59 and 0x5A are read under
                // the name "prime_piblist". Every other address, and every address outside Camel,
                // uses "prime_pib".
                if (Global.ProjectVersion == "Camel")
                {
                    switch (pib_address)
                    {
                        case 0x50://macListRegDevices  80
                        case 0x5A://macListSwitchTable 90
                        case 0x59://macListPhyComm     89
                            result = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("prime_piblist", pib_address, RegisterType.OctetString, ref szReadResult);
                            break;
                        default:
                            result = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, ref szReadResult);
                            break;
                    }
                }
                else
                {
                    result = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, ref szReadResult);
                }

                if (result)
                {
                    // The raw reply is shown as is, without the octet-string conversion used for
                    // the version, so the same text can be written back by Set_prime_pib_Other.
                    txprime_pib_Other_Value.Text = szReadResult;

                    ShowStatusText("Read prime_pib (plc_pib=" + txprime_pib_Other_pib.Text + ") Success(Read Result=" + txprime_pib_Other_Value.Text + ")", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read prime_pib (plc_pib=" + txprime_pib_Other_pib.Text + ") Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                throw (new Exception("dlmsOper is null"));
            }

            return result;
        }

        private void btnprime_pib_Other_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set_prime_pib_Other();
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
        /// Writes the value box text unchanged to an address found the same way as in
        /// Read_prime_pib_Other. It uses the same empty-address prompt and the same "prime_piblist"
        /// switch for the three list addresses in the Camel project.
        /// </summary>
        private bool Set_prime_pib_Other()
        {
            if (this.cbprime_pib_Other_pib.Visible)
            {
                try
                {
                    txprime_pib_Other_pib.Text = this.cbprime_pib_Other_pib.Text.Substring(this.cbprime_pib_Other_pib.Text.Length - 4, 4);
                }
                catch
                {
                    txprime_pib_Other_pib.Text = "";
                }
            }
            if (string.IsNullOrEmpty(txprime_pib_Other_pib.Text))
            {
                ShowStatusText("Please input " + this.lbprime_pib_Other_pib.Text + " at first.", en_state.en_error);
                if (txprime_pib_Other_pib.Visible)
                {
                    txprime_pib_Other_pib.Focus();
                }
                else
                {
                    cbprime_pib_Other_pib.Focus();
                }
                return false;
            }

            bool result = true;
            if (this.dlmsOper != null)
            {
                //写数据
                string strWriteValue = txprime_pib_Other_Value.Text;

                ShowStatusText("Set prime_pib (plc_pib=" + txprime_pib_Other_pib.Text + ") (Set Value=" + strWriteValue + ") ...", en_state.en_tip);
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                // Same base-16 parse as the read path, so a bad address throws before any write is
                // attempted.
                ushort pib_address = Convert.ToUInt16(txprime_pib_Other_pib.Text, 16);
                if (Global.ProjectVersion == "Camel")
                {
                    switch (pib_address)
                    {
                        case 0x50://macListRegDevices  80
                        case 0x5A://macListSwitchTable 90
                        case 0x59://macListPhyComm     89
                            result = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("prime_piblist", pib_address, RegisterType.OctetString, strWriteValue, default(RegisterType));

                            break;
                        default:
                            result = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, strWriteValue, default(RegisterType));
                            break;
                    }
                }
                else
                {
                    result = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("prime_pib", pib_address, RegisterType.OctetString, strWriteValue, default(RegisterType));
                }
                if (result)
                {
                    ShowStatusText("Set prime_pib (plc_pib=" + txprime_pib_Other_pib.Text + ")  Success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set prime_pib (plc_pib=" + txprime_pib_Other_pib.Text + ")  Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                throw (new Exception("dlmsOper is null"));
            }
            return result;
        }

        /// <summary>
        /// Handles batch messages against the Channel and Version fields instead of the form
        /// controls. Read or Import fills the fields, then Set writes them to the device or Export
        /// saves them to XML. Exceptions are not caught here and go back to the sender of the
        /// message.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement elementData = null, elementItem = null;
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    ShowStatusText("Read prime_pib Channel ...", en_state.en_tip);
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    // ref stores the reply straight into the Channel field, keeping the raw string
                    // such as "10" for a later Set or Export.
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("prime_pib", (ushort)0x8005, RegisterType.OctetString, ref this.Channel))
                    {
                        ShowStatusText("Read prime_pib Channel Success(Read Result=" + this.Channel + ")", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Read prime_pib Channel Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                    }

                    ShowStatusText("Read prime_pib Version ...", en_state.en_tip);

                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                    // The version likewise lands unconverted in the Version field; only Export
                    // applies Global.OctetStringToString.
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("prime_pib", (ushort)0x0075, RegisterType.OctetString, ref this.Version))
                    {
                        ShowStatusText("Read prime_pib Version Success(Read Result=" + txprime_pib_Version.Text + ")", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Read prime_pib Version Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                    }
                    break;
                // Writes only the cached Channel to 0x8005; Version is read, imported and exported
                // but never written here.
                case MultiBatchFormMessage.Set:
                    {
                        dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                        dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                        ShowStatusText("Set prime_pib Channel (Set Value=" + this.Channel + ")...", en_state.en_normal);
                        if (dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("prime_pib", (ushort)0x8005, RegisterType.OctetString, this.Channel, default(RegisterType)))
                        {
                            ShowStatusText("Set prime_pib Channel Success(Set Value=" + this.Channel + ")", en_state.en_normal);
                        }
                        else
                        {
                            ShowStatusText("Set prime_pib Channel (Set Value=" + this.Channel + ") Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_normal);
                        }

                        break;
                    }
                case MultiBatchFormMessage.Import:
                    // Expects ResultElement's first child to be a Data element whose first and
                    // second children are the channel and version Items, the order Export appends
                    // them in. Each Item's Value attribute is taken as the raw string.
                    elementData = ResultElement.FirstChild as XmlElement;
                    this.Channel = elementData.ChildNodes[0].Attributes["Value"].Value;
                    this.Version = elementData.ChildNodes[1].Attributes["Value"].Value;

                    break;
                case MultiBatchFormMessage.Export:
                    // Builds one Data element holding a channel Item and a version Item, each with
                    // a Name, the raw Value and a readable Text, and appends it under
                    // ResultElement.
                    elementData = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Data");

                    elementItem = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                    elementItem.SetAttribute("Name", "Prime Channel");
                    elementItem.SetAttribute("Value", this.Channel);
                    // Text names the channel only for the eight single-bit values, so "40" gives
                    // channel7. Any other value leaves that Item without a Text attribute.
                    switch (Channel)
                    {
                        case "01":
                            elementItem.SetAttribute("Text", "channel1");
                            break;
                        case "02":
                            elementItem.SetAttribute("Text", "channel2");
                            break;
                        case "04":
                            elementItem.SetAttribute("Text", "channel3");
                            break;
                        case "08":
                            elementItem.SetAttribute("Text", "channel4");
                            break;
                        case "10":
                            elementItem.SetAttribute("Text", "channel5");
                            break;
                        case "20":
                            elementItem.SetAttribute("Text", "channel6");
                            break;
                        case "40":
                            elementItem.SetAttribute("Text", "channel7");
                            break;
                        case "80":
                            elementItem.SetAttribute("Text", "channel8");
                            break;
                    }
                    elementData.AppendChild(elementItem);

                    elementItem = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                    elementItem.SetAttribute("Name", "Prime Version");
                    elementItem.SetAttribute("Value", this.Version);
                    // Version's Text is the raw octet string passed through
                    // Global.OctetStringToString, while Value keeps the raw form that Import reads
                    // back.
                    elementItem.SetAttribute("Text", Global.OctetStringToString(Version));
                    elementData.AppendChild(elementItem);

                    ResultElement.AppendChild(elementData);
                    break;
            }
        }

    }
}
