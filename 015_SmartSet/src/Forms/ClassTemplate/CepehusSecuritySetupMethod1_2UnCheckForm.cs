/*
 * Specializes the base security-setup form to transfer a single key chosen in cbKeyid, with XML
 * import and export of that key. The constructor decides which buttons show, based on the project
 * version and a user setting. Import reads an EncryptionKey document, maps KeyType to a combo
 * index and decrypts KeyValue into tb_ps. Export does the reverse, encrypting tb_ps with the same
 * library. Execute puts the one selected key into KeyDataDic, hands off to the inherited Execute
 * and reports its result through the status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class CepehusSecuritySetupMethod1_2UnCheckForm : SecuritySetupMethod1_2Form
    {
        /// <summary>
        /// Parameterless constructor only builds the controls; it sets no setup object, no operator
        /// and no button visibility.
        /// </summary>
        public CepehusSecuritySetupMethod1_2UnCheckForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the setup object and DLMS operator to the base form, then decides which buttons
        /// are visible.
        /// </summary>
        public CepehusSecuritySetupMethod1_2UnCheckForm(SecuritySetupClass securitySetup, BLL.DLMSOperator dlmsOper) :
            base(securitySetup, dlmsOper)
        {
            InitializeComponent();
            // Import and export show only when the project version is "Cepheus" and the user's
            // clientMacAddr field equals "1"; otherwise they are hidden and button1 is shown
            // instead.
            if (Global.ProjectVersion == "Cepheus" && Global.userman.clientMacAddr == "1")
            {
                bt_Export.Visible = true;
                bt_Import.Visible = true;
                button1.Visible = false;
                button1.Visible = false;
            }
            else
            {
                bt_Export.Visible = false;
                bt_Import.Visible = false;
                button1.Visible = true;
                button1.Visible = true;
            }
            // Runs as the last step of construction, after all visibility changes.
            Global.InitFormLanguage(this);
        }

        /// <summary>
        /// Overrides the base check, so any value typed into tb_ps is accepted as a new key.
        /// </summary>
        protected override bool CheckNewKeyValid()
        {
            return true;
        }

        private void bt_Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = "xml";
            openFileDialog.Filter = "Config files (*.xml)|*.xml|Config files of Ciphered (*.conf)|*.conf";
            // Both the .xml and the .conf filter lead to the same XML load below.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // With no resolver, external DTDs or entities referenced by the file are not
                    // fetched while loading.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(openFileDialog.FileName);
                    // If the root element is not EncryptionKey, SelectSingleNode returns null and
                    // the loop throws; the catch below reports this in the status bar. Children
                    // are read in document order, so a later KeyType or KeyValue overwrites an
                    // earlier one.
                    foreach (XmlNode node in xmlDocument.SelectSingleNode("EncryptionKey").ChildNodes)
                    {
                        if (node.Name == "KeyType")
                        {
                            // Maps the key name to a combo index: EKey 0, BKey 1, AKey 2,
                            // MasterKey 3. Any other text leaves the selection unchanged.
                            switch (node.InnerText)
                            {
                                case "EKey":
                                    cbKeyid.SelectedIndex = 0;
                                    break;
                                case "BKey":
                                    cbKeyid.SelectedIndex = 1;
                                    break;
                                case "AKey":
                                    cbKeyid.SelectedIndex = 2;
                                    break;
                                case "MasterKey":
                                    cbKeyid.SelectedIndex = 3;
                                    break;
                            }
                        }
                        if (node.Name == "KeyValue")
                        {
                            // bt_Export_Click stores KeyValue encrypted, so the matching library
                            // call decrypts it before it is shown.
                            tb_ps.Text = EncryDecryLib.EncryDecry.AES128Decrypt(node.InnerText);
                        }
                    }
                }
                catch (Exception err)
                {
                    ShowStatusText("Import Exception" + err.Message, en_state.en_error);
                }
            }
        }
        private void bt_Export_Click(object sender, EventArgs e)
        {
            // Without a selected key type nothing is exported and no status is shown.
            if (cbKeyid.SelectedItem == null)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The default name embeds the current time as yyyy-MM-dd HHmmss, so exports made in
            // different seconds get distinct names.
            saveFileDialog.FileName = "KeyInfo" + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xml";
            saveFileDialog.DefaultExt = "xml";
            saveFileDialog.Filter = "Config files (*.xml)|*.xml";
            saveFileDialog.Title = "Save";
            saveFileDialog.InitialDirectory = Application.StartupPath;
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                    xmlDocument.AppendChild(xmldecl);
                    XmlElement root = xmlDocument.CreateElement("EncryptionKey");//创建根节点
                    XmlAttribute attr = xmlDocument.CreateAttribute("xmlns:xsi");
                    attr.Value = "http://www.w3.org/2001/XMLSchema-instance";
                    root.SetAttributeNode(attr);

                    XmlAttribute attr1 = xmlDocument.CreateAttribute("xmlns:xs");
                    attr1.Value = "http://www.w3.org/2001/XMLSchema";
                    root.SetAttributeNode(attr1);

                    XmlElement KeyType = xmlDocument.CreateElement("KeyType");
                    // Matches the exact display text of the selected combo item. Text that matches
                    // no case leaves KeyType empty in the file, and a later import of that file
                    // keeps the current selection.
                    switch (cbKeyid.SelectedItem.ToString())
                    {
                        // global unicast encryption key EKey
                        case "(0) global unicast encryption key (EKey)":
                            KeyType.InnerText = "EKey";
                            break;
                        // global broadcast encryption key (BKey)
                        case "(1) global broadcast encryption key (BKey)":
                            KeyType.InnerText = "BKey";
                            break;
                        //authentication key AKey
                        case "(2) authentication key (AKey)":
                            KeyType.InnerText = "AKey";
                            break;
                        //master key (KEK) MasterKey                                                                                                               
                        case "(3) master key (Key)":
                            KeyType.InnerText = "MasterKey";
                            break;
                    }
                    root.AppendChild(KeyType);
                    XmlNode element = xmlDocument.CreateElement("KeyValue");
                    // The key is written encrypted, not as typed; bt_Import_Click reverses this
                    // with AES128Decrypt.
                    element.InnerText = EncryDecryLib.EncryDecry.AES128Encrypt(tb_ps.Text);
                    root.AppendChild(element);
                    // The root is attached after the declaration and after its own children, so
                    // the declaration stays first in the saved file.
                    xmlDocument.AppendChild(root);
                    xmlDocument.Save(saveFileDialog.FileName);
                    ShowStatusText("Export OK." + "Path:" + saveFileDialog.FileName, en_state.en_normal);
                }
                catch (Exception ex)
                {
                    ShowStatusText("Export failed" + ":" + ex.Message, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Runs the transfer for the single key shown in the form. Global.Start and Global.End
        /// bracket the whole call, and the finally block runs End even on the early return below.
        /// </summary>
        protected override void btnExecute_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // A new dictionary on each click means only the currently selected key is sent. It
                // is keyed by the combo's display text, with tb_ps as the value.
                KeyDataDic = new Dictionary<string, string>();

                if (cbKeyid.SelectedIndex != -1)
                {
                    KeyDataDic.Add(cbKeyid.SelectedItem.ToString(), tb_ps.Text);
                }
                else
                {
                    // No key selected: the method leaves without a status message.
                    return;
                }
                // Execute is inherited; its boolean result only chooses between the success and
                // failure status texts.
                if (Execute())
                {
                    ShowStatusText("Execute key transfer success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Execute key transfer fail", en_state.en_error);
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

    }
}
