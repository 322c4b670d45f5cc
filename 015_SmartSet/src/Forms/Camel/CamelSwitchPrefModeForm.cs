/*
 * Reads and writes one setting on a meter over DLMS by exchanging XML-encoded PDUs through
 * DLMSOperator, and shows the value as one of four radio buttons. Read builds a GetRequest with a
 * selective-access octet-string key, walks the XML reply down to its Data node and maps the hex
 * value to a button. Set maps the checked button back to a code and sends a two-element Structure
 * of the same key and an Unsigned value. ReciveMessage repeats these exchanges for batch runs but
 * keeps the raw hex text in Switch_Pref_Mode, so a Read or Import message must fill it before Set
 * or Export use it. Only the codes 2, 13, 14 and 38 are mapped, both to the buttons and to the
 * export text.
 */
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Forms.Camel
{
    public partial class CamelSwitchPrefModeForm : BasicForm
    {
        /// <summary>
        /// DLMS channel used for every request. Only the two-argument constructor assigns it, and
        /// the same holds for dataitem, so after the parameterless constructor Read, Set and
        /// ReciveMessage would dereference null.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Describes the target object: OBIS and Attribute build the read request, while oBis
        /// addresses the write.
        /// </summary>
        protected DataItem dataitem;
        /// <summary>
        /// Raw two-digit hex code as read from the meter or taken from an import, e.g. "26". The
        /// Read, Import, Set and Export batch messages share it.
        /// </summary>
        private string Switch_Pref_Mode;
        List<string> blackLists
            = new List<string>();

        public CamelSwitchPrefModeForm()
        {
            InitializeComponent();
        }

        public CamelSwitchPrefModeForm(DataItem data, DLMSOperator dlms)
        {
            InitializeComponent();
            dataitem = data;
            dlmsOper = dlms;
        }

        /// <summary>
        /// Handles both the bottom Read button and the small Read button beside the label.
        /// Global.Start and Global.End bracket the call with the clicked button, and the finally
        /// block makes End run even if Read throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                Read();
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

        public bool Read()
        {
            bool bRet = true;
            try
            {
                // Builds a normal GetRequest for class 0001, with the instance from the OBIS code
                // in hex and the attribute as two hex digits (attribute 2 gives "02").
                // AccessSelector 01 with the octet-string key selects this one entry. The OBIS hex
                // is concatenated into the format string, so only {0} is substituted.
                string xml_string = string.Format(
                                               "<GetRequest>\n" +
                                               "     <GetRequestNormal>\n" +
                                               "           <InvokeIdAndPriority Value = \"C1\" />\n" +
                                               "           <AttributeDescriptor> \n" +
                                               "                <ClassId Value = \"0001\" /> \n" +
                                               "                <InstanceId Value = \"" + SmartSet.Common.Common.OBISCode2Hex(this.dataitem.OBIS) + "\" /> \n" +
                                               "                <AttributeId Value = \"{0}\" /> \n" +
                                               "           </AttributeDescriptor> \n" +
                                               "           <AccessSelection> \n" +
                                               "               <AccessSelector Value=\"01\" /> \n" +
                                               "               <AccessParameters> \n" +
                                               "                   <OctetString Value=\"7377697463685F707265665F6D6F6465\" /> \n" + // switch_pref_mode
                                               "                </AccessParameters> \n" +
                                               "            </AccessSelection> \n" +
                                               "      </GetRequestNormal> \n" +
                                              "  </GetRequest> "
                                              , this.dataitem.Attribute.ToString("X2"));

                // Sends synchronously and returns the reply as an XML string. A null or empty
                // reply is turned into an exception just below.
                string pduHexStr = this.dlmsOper.DirectlySendAndRecvXml(xml_string);

                //☆业务处理++++++++++++++++++++++++++++++++++++++++++++++++
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                //GetResponse GetResponseNormal
                if (string.IsNullOrEmpty(pduHexStr))
                {
                    throw new Exception("CamelSwitchPrefModeForm Read failed.");
                }

                // LoadXml throws on text that is not well-formed XML; the catch below turns that
                // into a false result.
                doc.LoadXml(pduHexStr);

                // Descends one level per outer pass: the first child named GetResponse,
                // GetResponseNormal, Result or Data becomes the new level, and a DataAccessError
                // child aborts with its Value. Reaching Data ends the walk. After 20 passes
                // without it the method throws, which stops a reply whose levels never match from
                // looping forever.
                XmlNodeList nlist = doc.DocumentElement.ChildNodes;
                XmlNode ChildNode = null;
                int i = 0;
                do
                {
                    foreach (XmlNode node in nlist)
                    {
                        ChildNode = node;
                        if (node.Name.Equals("GetResponse") ||
                            node.Name.Equals("GetResponseNormal") ||
                            node.Name.Equals("Result") ||
                            node.Name.Equals("Data"))
                        {
                            nlist = node.ChildNodes;
                            break;
                        }
                        else if (node.Name.Equals("DataAccessError"))
                        {
                            throw new Exception("DataAccessError:" + node.Attributes["Value"].Value.ToString());
                        }
                    }
                    i++;
                    if (ChildNode.Name.Equals("Data"))
                    {
                        break;
                    }
                    else if (i == 20)
                    {
                        throw new Exception("CamelSwitchPrefModeForm Read:XML error.");
                    }
                } while (true);

                // The first child under Data carries the value, parsed as hex: "02" gives 2
                // (automatic), "0D" gives 13 (GSM only), "0E" gives 14 (WCDMA only) and "26" gives
                // 38 (LTE only). Any other code unchecks all four buttons, so no earlier choice
                // stays shown.
                switch(System.Convert.ToInt16(ChildNode.FirstChild.Attributes["Value"].Value , 16))
                {
                    case 2:
                        this.rb_automatic.Checked = true;
                        break;
                    case 13:
                        this.rb_GSMonly.Checked = true;
                        break;
                    case 14:
                        this.rb_WCDMAonly.Checked = true;
                        break;
                    case 38:
                        this.rb_LTEonly.Checked = true;
                        break;
                    default:
                        this.rb_automatic.Checked = false;
                        this.rb_GSMonly.Checked = false;
                        this.rb_WCDMAonly.Checked = false;
                        this.rb_LTEonly.Checked = false;
                        break;
                }

                //◎ok  
                this.ShowStatusText("Read switch pref mode success.", en_state.en_normal);
                //☆
            }
            catch (Exception ex)
            {
                // Every failure ends here, including a missing reply, a malformed one or a non-hex
                // value. The method returns false and reports the full exception text instead of
                // throwing.
                bRet = false;
                //×ng
                this.ShowStatusText("Read switch pref mode failed" + ex.ToString(), en_state.en_error);
            }
            return bRet;
        }

        /// <summary>
        /// Wired to both the bottom Set button and the small Set button. Unlike the read handler it
        /// has no try block, so an exception rethrown by Set leaves this handler.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (Set())
            {
                //◎ok
                this.ShowStatusText("Set switch pref mode success.", en_state.en_normal);
            }
            else
            {
                //×ng
                this.ShowStatusText("set switch pref mode failed", en_state.en_error);
            }
        }

        public bool Set()
        {
            bool bRet = false;
            try
            {
                // Inverse of the mapping in Read, so a value that is read and then set unchanged
                // round-trips: LTE only becomes 38, which is sent as "26".
                int switch_pref_mode_set = 0;
                if(this.rb_automatic.Checked)
                {
                    switch_pref_mode_set = 2;
                }
                else if (this.rb_GSMonly.Checked)
                {
                    switch_pref_mode_set = 13;
                }
                else if (this.rb_WCDMAonly.Checked)
                {
                    switch_pref_mode_set = 14;
                }
                else if (this.rb_LTEonly.Checked)
                {
                    switch_pref_mode_set = 38;
                }
                else
                {
                    // With no mapped button checked, the method returns false without building or
                    // sending a request, and the click handler reports that as a failed set.
                    return false;
                }
                //■功能分支
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                // The payload is a Structure of two elements: the same octet-string key used by
                // Read, then the code as an Unsigned in two hex digits. Qty 0002 must match the
                // two children appended below.
                XmlElement structureElement = doc.CreateElement("Structure");
                structureElement.SetAttribute("Qty", "0002");

                XmlElement termelement = doc.CreateElement("OctetString");
                termelement.SetAttribute("Value", "7377697463685F707265665F6D6F6465");
                structureElement.AppendChild(termelement);

                XmlElement valueElement = doc.CreateElement("Unsigned");
                valueElement.SetAttribute("Value", switch_pref_mode_set.ToString("X2"));
                structureElement.AppendChild(valueElement);

                // The write addresses dataitem.oBis with the fixed arguments 1 and 2 rather than
                // dataitem.Attribute. A true result from this helper is the only way Set returns
                // true.
                if (Global.Set_DirectlySendAndRecvXml(doc, this.dlmsOper, this.dataitem.oBis,
                                                    1,
                                                    2, structureElement))
                {
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bRet;
        }

        /// <summary>
        /// Closing is delegated to whatever subscribed to onDelagateClose; with no subscriber the
        /// button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Batch entry point. Each message reuses the single-item exchanges but works on
        /// Switch_Pref_Mode instead of the radio buttons. The Read and Set branches report through
        /// ShowStatusText instead of throwing, while Import and Export have no try block.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    {
                       try
                      {
                            // Same request and reply walk as Read, including the 20-pass limit and
                            // the DataAccessError abort.
                            string xml_string = string.Format(
                                                           "<GetRequest>\n" +
                                                           "     <GetRequestNormal>\n" +
                                                           "           <InvokeIdAndPriority Value = \"C1\" />\n" +
                                                           "           <AttributeDescriptor> \n" +
                                                           "                <ClassId Value = \"0001\" /> \n" +
                                                           "                <InstanceId Value = \"" + SmartSet.Common.Common.OBISCode2Hex(this.dataitem.OBIS) + "\" /> \n" +
                                                           "                <AttributeId Value = \"{0}\" /> \n" +
                                                           "           </AttributeDescriptor> \n" +
                                                           "           <AccessSelection> \n" +
                                                           "               <AccessSelector Value=\"01\" /> \n" +
                                                           "               <AccessParameters> \n" +
                                                           "                   <OctetString Value=\"7377697463685F707265665F6D6F6465\" /> \n" + // switch_pref_mode
                                                           "                </AccessParameters> \n" +
                                                           "            </AccessSelection> \n" +
                                                           "      </GetRequestNormal> \n" +
                                                          "  </GetRequest> "
                                                          , this.dataitem.Attribute.ToString("X2"));

                            string pduHexStr = this.dlmsOper.DirectlySendAndRecvXml(xml_string);

                            //☆業務処理++++++++++++++++++++++++++++++++++++++++++++++++
                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                            //　GetResponse　GetResponseNormal
                            if (string.IsNullOrEmpty(pduHexStr))
                            {
                                throw new Exception("CamelSwitchPrefModeForm Read failed.");
                            }

                            doc.LoadXml(pduHexStr);

                            XmlNodeList nlist = doc.DocumentElement.ChildNodes;
                            XmlNode ChildNode = null;
                            int i = 0;
                            do
                            {
                                foreach (XmlNode node in nlist)
                                {
                                    ChildNode = node;
                                    if (node.Name.Equals("GetResponse")
                                        || node.Name.Equals("GetResponseNormal")
                                        || node.Name.Equals("Result")
                                        || node.Name.Equals("Data"))
                                    {
                                        nlist = node.ChildNodes;
                                        break;
                                    }
                                      else if (node.Name.Equals("DataAccessError"))
                                    {
                                        throw new Exception("DataAccessError:" + node.Attributes["Value"].Value.ToString());
                                    }
                                }

                                i++;

                                if (ChildNode.Name.Equals("Data"))
                                {
                                    break;
                                }
                                else if (i == 20)
                                {
                                    throw new Exception("CamelSwitchPrefModeForm Read:XML error.");
                                }
                            } while (true);

                            // Keeps the hex text exactly as received, without parsing or mapping,
                            // so a later Set message writes back exactly what was read.
                            this.Switch_Pref_Mode = ChildNode.FirstChild.Attributes["Value"].Value;

                            //Write to the error message display control:◎OK
                            this.ShowStatusText("Read switch pref mode success.", en_state.en_normal);
                            //☆
                        }
                        catch (Exception ex)
                        {
                            //Write to the error message display control:×NG
                            this.ShowStatusText("Read switch pref mode failed" + ex.ToString(), en_state.en_error);
                        }
                    }
                    break;

                case MultiBatchFormMessage.Set:
                    {
                        try
                        {
                            // Same Structure as Set, but the Unsigned value is Switch_Pref_Mode
                            // verbatim, so it must already hold a hex code from a Read or Import
                            // message.
                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                            XmlElement structureElement = doc.CreateElement("Structure");
                            structureElement.SetAttribute("Qty", "0002");

                            XmlElement termelement = doc.CreateElement("OctetString");
                            termelement.SetAttribute("Value", "7377697463685F707265665F6D6F6465");
                            structureElement.AppendChild(termelement);

                            XmlElement valueElement = doc.CreateElement("Unsigned");
                            valueElement.SetAttribute("Value", this.Switch_Pref_Mode);
                            structureElement.AppendChild(valueElement);

                            // A false result from the helper is shown as an error, while an
                            // exception is shown only as a warning with its message.
                            if (Global.Set_DirectlySendAndRecvXml(doc, this.dlmsOper, this.dataitem.oBis,
                                                                1,
                                                                2, structureElement))
                            {
                                //Write to the error message display control:◎OK
                                this.ShowStatusText("Set switch pref mode success.", en_state.en_normal);
                            }
                            else
                            {
                                //Write to the error message display control:×NG
                                this.ShowStatusText("set switch pref mode failed", en_state.en_error);
                            }
                        }
                        catch (Exception ex)
                        {
                            //Write to the error message display control:▲NG
                            this.ShowStatusText("set switch pref mode failed:" + ex.Message, en_state.en_warning);
                        }

                    }
                    break;

                case MultiBatchFormMessage.Import:
                    {
                        // Reads the Value attribute of the first child of ResultElement's first
                        // child, which matches the Data/Item shape that Export appends.
                        this.Switch_Pref_Mode = ResultElement.FirstChild.FirstChild.Attributes["Value"].Value;
                    }
                    break;
                case MultiBatchFormMessage.Export:
                    {
                        //□■xml导出 ■□
                        System.Xml.XmlElement root_data = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Data");
                        // Nodes come from the shared BasicForm.ResultXml document so they can be
                        // appended to ResultElement as one Data element holding one Item.
                        System.Xml.XmlElement root_item = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                        root_item.SetAttribute("Name", "switch_pref_mode");
                        root_item.SetAttribute("Value", this.Switch_Pref_Mode);
                        // Text repeats the radio button captions for the same codes; e.g. "0E"
                        // parses to 14 and exports "(2) WCDMA only". Other codes get "UnDefined".
                        // A null value parses as 0 through Convert.ToInt16 and also ends up there,
                        // while a string that is not hex throws.
                        switch (System.Convert.ToInt16(this.Switch_Pref_Mode, 16))
                        {
                            case 2:
                                root_item.SetAttribute("Text", "(0) automatic");
                                break;
                            case 13:
                                root_item.SetAttribute("Text", "(1) GSM only");
                                break;
                            case 14:
                                root_item.SetAttribute("Text", "(2) WCDMA only");
                                break;
                            case 38:
                                root_item.SetAttribute("Text","(3) LTE only");
                                break;
                            default:
                                root_item.SetAttribute("Text", "UnDefined");
                                break;
                        }
                        root_data.AppendChild(root_item);
                        // Each Export message appends one more Data element, so exporting twice
                        // adds two entries to ResultElement.
                        ResultElement.AppendChild(root_data);
                    }
                    break;
            }
        }
    }

}
