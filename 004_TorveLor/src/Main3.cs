/*
 * Builds a meter device-script XML file from the form's four tabs and saves it where the user
 * picks. Construction binds one CosemPduClass field to each compatibility row control. Saving runs
 * in a fixed order: CheckValid shows a message box for each bad input and stops the save, then
 * InitXmlDoc builds the root, FileInfoConfig and CompatibilityScriptConfig append their sections,
 * and the program and audit controls append theirs. Every element is made by a fresh
 * ScriptDocument, so the elements share the root's default namespace. Create fills the read-only
 * file ID box, which must be done before a save can pass validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorveLor.ClassLib;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace TorveLor
{
    public partial class Main3 : Form
    {
      
        public Main3()
        {
            // Must run before BingdingCosemPdu, because the designer code creates the uc_ controls
            // and sets each CosemPdu to null; binding first would dereference controls that do not
            // exist yet.
            InitializeComponent();
            BingdingCosemPdu();
           
        }

        /// <summary>
        /// The save path keeps these as fields, but the local variables named xmlRoot in
        /// FileInfoConfig, CompatibilityScriptConfig and ResetRootAttribute shadow the xmlRoot
        /// field, so only InitXmlDoc writes it.
        /// </summary>
        XmlElement xmlFileInfo;
        XmlElement xmlComppatibilityScript;
        XmlElement xmlRoot;

        //请求的OBIS
        public CosemPduClass logicalDeviceNo = new CosemPduClass("0.0.42.0.0.255", "1", "2", BLL.TallenorXml.DataType.Enum, "Logical Device Number");
        /// <summary>
        /// Like logicalDeviceNo above, each of these pairs an OBIS code with a data type and a
        /// display name, and is handed to one row control by BingdingCosemPdu;
        /// CompatibilityScriptConfig later asks the bound object for its XML.
        /// </summary>
        public CosemPduClass meterSerialNo = new CosemPduClass("0.0.96.1.0.255", "1", "2", BLL.TallenorXml.DataType.OctetString, "Meter Serial Number");
        public CosemPduClass manufacturerSerial = new CosemPduClass("0.0.96.1.1.255", "1", "2", BLL.TallenorXml.DataType.Unsigned, "Manufacturer Serial");
        public CosemPduClass sPPASerialNo = new CosemPduClass("0.0.96.1.2.255", "1", "2", BLL.TallenorXml.DataType.Unsigned, "SPPA Serial Number");
        public CosemPduClass meterModel = new CosemPduClass("0.0.96.1.3.255", "1", "2", BLL.TallenorXml.DataType.OctetString, "Meter Model");
        public CosemPduClass meterPaymentType = new CosemPduClass("0.0.96.1.4.255", "1", "2", BLL.TallenorXml.DataType.UInt32, "Meter Payment Type");
        public CosemPduClass meterPhaseType = new CosemPduClass("1.0.0.2.4.255", "1", "2", BLL.TallenorXml.DataType.Enum, "Meter Phase Type");
        public CosemPduClass firmwareVersion = new CosemPduClass("1.0.0.2.0.255", "1", "2", BLL.TallenorXml.DataType.Enum, "Firmware Version");
        XmlDocument xmlDoc = new XmlDocument();

        //xml项载入界面控件
        private void BingdingCosemPdu()
        {
            // One assignment per row control on the compatibility tab; any control added to that
            // page needs a binding here, or CompatibilityScriptConfig will hit a null CosemPdu
            // when the row is checked.
            uc_logicalno.CosemPdu = logicalDeviceNo;
            uc_meterserialno.CosemPdu = meterSerialNo;
            uc_manufacturerserial.CosemPdu = manufacturerSerial;
            uc_SPPAserialno.CosemPdu = sPPASerialNo;
            uc_MeterModel.CosemPdu = meterModel;
            uc_meterpaymenttype.CosemPdu = meterPaymentType;
            uc_meterPhaseType.CosemPdu = meterPhaseType;
            uc_firmwareVersion.CosemPdu = firmwareVersion;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Validation runs before the file dialog, so invalid input never reaches the dialog
            // and no file is written.
            if (CheckValid() == false)
            {
                return;
            }

            SaveFileDialog f = new SaveFileDialog();
            f.DefaultExt = "xml";
            f.Filter = "Xml files (*.xml)|*.xml";
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A new document per save means nothing from an earlier save carries over; its
                // CreateElement override places unqualified elements in the script namespace.
                XmlDocument xmlDoc = new ScriptDocument();
                string xmlPath = f.FileName;

                // InitXmlDoc must come first: the two config methods append to DocumentElement,
                // which is null until the root exists. The call order here fixes the child order
                // under the root: FileInfo, CompatibilityScript, ProgramScript, AuditScript.
                XmlNode xmlNode = InitXmlDoc(xmlDoc);
                if (xmlNode != null)
                {
                    FileInfoConfig(xmlDoc);
                    CompatibilityScriptConfig(xmlDoc);
                    // Both controls receive xmlDoc so their elements belong to this document;
                    // XmlNode.AppendChild throws if given a node created by a different document.
                    XmlElement xmlProgramScript = programScriptControl1.GetScriptElement(xmlDoc);
                    XmlElement xmlAuditScript = auditSptControl1.GetScriptElement(xmlDoc);
                    xmlNode.AppendChild(xmlProgramScript);
                    xmlNode.AppendChild(xmlAuditScript);
                    xmlDoc.Save(xmlPath);

                }
            }

        }

        //检测数据的有效性
        private bool CheckValid()
        {
            // Checks stop at the first failing section, so the user sees messages for one section
            // at a time; the audit tab is checked before the program tab.
            if (CheckFileInfo() == false)
            {
                return false;
            }

            if (CheckCompatibilityScript() == false)
            {
                return false;
            }

            if (auditSptControl1.CheckValid() == false)
            {
                return false;
            }

            if (programScriptControl1.CheckValid() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The root declares the script's namespace as its default, so every element made without a
        /// namespace of its own is put in it; the file then carries that xmlns on the root only.
        /// </summary>
        private class ScriptDocument : XmlDocument
        {
            public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
            {
                // The single-argument CreateElement overload used elsewhere calls this one with an
                // empty prefix and namespace, which is what routes it here; the root passes its
                // namespace explicitly and keeps it unchanged.
                return base.CreateElement(prefix, localName, prefix == "" && namespaceURI == "" ? @"urn:com:ssn:pc:program:schema:v2.0:SSN_COSEM_Program.xsd" : namespaceURI);
            }
        }

        //配置文件头部
        private XmlNode InitXmlDoc(XmlDocument xmlDoc)
        {
            // Returning null lets btn_Save_Click skip writing the file; with the ScriptDocument it
            // builds, this branch is not taken.
            if (xmlDoc == null)
            {
                return null;
            }


            //创建XML版本声明对象
            XmlDeclaration xmlDec;
            xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmlDec);

            //创建根元素
            xmlRoot = xmlDoc.CreateElement("", "DeviceScript", @"urn:com:ssn:pc:program:schema:v2.0:SSN_COSEM_Program.xsd");
            // The xmlns, xmlns:xsi and xmlns:xs attributes only declare namespaces; the element's
            // own namespace comes from the CreateElement call just above.
            XmlAttribute xmlRootAttri1 = xmlDoc.CreateAttribute("xmlns:xsi");
            xmlRootAttri1.Value = @"http://www.w3.org/2001/XMLSchema-instance";
            xmlRoot.SetAttributeNode(xmlRootAttri1);

            XmlAttribute xmlRootAttri2 = xmlDoc.CreateAttribute("xmlns:xs");
            xmlRootAttri2.Value = @"http://www.w3.org/2001/XMLSchema";
            xmlRoot.SetAttributeNode(xmlRootAttri2);

            xmlRoot.SetAttribute("xmlns", @"urn:com:ssn:pc:program:schema:v2.0:SSN_COSEM_Program.xsd");

            XmlAttribute xmlRootAttri3 = xmlDoc.CreateAttribute("ScriptFormat");
            xmlRootAttri3.Value = "SSNCosemProgramScript";
            xmlRoot.SetAttributeNode(xmlRootAttri3);

            XmlAttribute xmlRootAttri4 = xmlDoc.CreateAttribute("Version");
            xmlRootAttri4.Value = "2.0";
            xmlRoot.SetAttributeNode(xmlRootAttri4);

            XmlAttribute xmlRootAttri5 = xmlDoc.CreateAttribute("ProgramType");
            // Main3_Load selects index 1, so SelectedItem is not null here; the drop-down list
            // style stops the user clearing it.
            xmlRootAttri5.Value = cb_programType.SelectedItem.ToString();
            xmlRoot.SetAttributeNode(xmlRootAttri5);

            XmlAttribute xmlRootAttri6 = xmlDoc.CreateAttribute("ExpirationDate");
            // Expiry is one year from the save moment, written with date only by FormatDate,
            // whereas the created and updated stamps carry a full time and UTC offset.
            xmlRootAttri6.Value = FormatDate(DateTime.Now.AddYears(1));
            xmlRoot.SetAttributeNode(xmlRootAttri6);

            XmlAttribute xmlRootAttri7 = xmlDoc.CreateAttribute("DateCreated");
            xmlRootAttri7.Value = GetDateTimeFormat(System.DateTime.Now);
            xmlRoot.SetAttributeNode(xmlRootAttri7);

            XmlAttribute xmlRootAttri8 = xmlDoc.CreateAttribute("DateUpdated");
            xmlRootAttri8.Value = GetDateTimeFormat(System.DateTime.Now);
            xmlRoot.SetAttributeNode(xmlRootAttri8);

            XmlAttribute xmlRootAttri9 = xmlDoc.CreateAttribute("MaxPduSize");
            // Empty or whitespace text falls back to 256; the designer makes the box read-only
            // with 512, so 512 is what normally gets written.
            if (ValidityCheck(tb_maxPduSize.Text.Trim()))
            {
                xmlRootAttri9.Value = tb_maxPduSize.Text.Trim();
            }
            else
            {
                xmlRootAttri9.Value = "256";
            }
            xmlRoot.SetAttributeNode(xmlRootAttri9);

            // Returns the appended root, which btn_Save_Click uses as the parent for the program
            // and audit script elements.
            return xmlDoc.AppendChild(xmlRoot);
        }

        private string FormatDate(DateTime dateTime)
        {
            // Produces yyyy-MM-dd with zero-padded month and day via the D2 format.
            string s = dateTime.Year.ToString() + "-" + dateTime.Month.ToString("D2") + "-" + dateTime.Day.ToString("D2");
            return s;
        }

        private string GetDateTimeFormat(System.DateTime dateTime)
        {
            // The offset is read for the current moment, not for the dateTime argument; both
            // callers pass DateTime.Now.
            TimeSpan timeSpan = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            string positiveOrNegative = timeSpan.CompareTo(new TimeSpan(0)) > 0 ? "+" : "-";

            // Milliseconds are cut to hundredths, so 987 ms becomes "98". Duration drops the sign,
            // leaving it to positiveOrNegative: at 14:05:09.987 with offset +05:30 the time part
            // reads "T14:05:09.98+05:30".
            string s =
                dateTime.Year.ToString() + "-" +
                dateTime.Month.ToString("D2") + "-" +
                dateTime.Day.ToString("D2") + "T" +
                dateTime.Hour.ToString("D2") + ":" +
                dateTime.Minute.ToString("D2") + ":" +
                dateTime.Second.ToString("D2") + "." +
                (dateTime.Millisecond / 10).ToString("D2") +
                 positiveOrNegative +
                 timeSpan.Duration().Hours.ToString("D2") + ":" +
                 timeSpan.Duration().Minutes.ToString("D2");

            return s;
        }

        //兼容性检查
        private void CompatibilityScriptConfig(XmlDocument xmlDoc)
        {
            if (xmlDoc != null)
            {
                XmlNode xmlRoot = xmlDoc.DocumentElement;
                xmlComppatibilityScript = xmlDoc.CreateElement("CompatibilityScript");
                xmlRoot.AppendChild(xmlComppatibilityScript);

                xmlComppatibilityScript.RemoveAll();
                //获取控件
                XmlElement xmlDlmsCosem = xmlDoc.CreateElement("DLMSCOSEM");
                xmlComppatibilityScript.AppendChild(xmlDlmsCosem);
                int length = 0;
                XmlElement xmlDlmsDeviceOperations = xmlDoc.CreateElement("DlmsDeviceOperations");
                xmlDlmsCosem.AppendChild(xmlDlmsDeviceOperations);

                // Walks the controls from last to first. The designer adds them bottom row first
                // and docks each to the top, so this order visits them top to bottom, starting
                // with Logical Device Number. The cast assumes every control on this page is a
                // CompatibilityScriptControl.
                for (int i = tpg_CompatibilityScript.Controls.Count - 1; i >= 0; i--)
                {
                    CompatibilityScriptControl tempControl = (CompatibilityScriptControl)tpg_CompatibilityScript.Controls[i];
                    if (tempControl.cb_ParameterName.Checked)
                    {
                      
                        // After the loop, the Length attribute equals the number of CosemPdu
                        // elements appended, and is 0 when no row is checked.
                        length++;
                        XmlElement xmlCosemPdu = tempControl.CosemPdu.GetCosemPduXmlElement(xmlDoc);
                        xmlDlmsDeviceOperations.AppendChild(xmlCosemPdu);
                    }
                    xmlDlmsDeviceOperations.SetAttribute("Length", length.ToString());

                }

            }
        }

        //file info赋值
        private void FileInfoConfig(XmlDocument xmlDoc)
        {
            if (xmlDoc != null)
            {
                XmlNode xmlRoot = xmlDoc.DocumentElement;
                xmlFileInfo = xmlDoc.CreateElement("FileInfo");
                xmlRoot.AppendChild(xmlFileInfo);


                xmlFileInfo.RemoveAll();
                // Each entry is written only if its box is checked and its trimmed text is
                // non-empty. Product ID, Vendor, Model and ID are checked in the designer, and all
                // but Product ID are disabled, so those always take part. Output order is
                // ProductId, Vendor, Model, Id, Description, SourceFile.
                if (ckb_ProductId.Checked)
                {
                    string productId = tb_productId.Text.Trim();
                    if (ValidityCheck(productId))
                    {
                        XmlElement xmlProductId = xmlDoc.CreateElement("ProductId");
                        xmlProductId.InnerText = productId;
                        xmlFileInfo.AppendChild(xmlProductId);
                    }
                }


                if (ckb_Vendor.Checked)
                {
                    string vendor = tb_Vendor.Text.Trim();
                    if (ValidityCheck(vendor))
                    {
                        XmlElement xmlVendor = xmlDoc.CreateElement("Vendor");
                        xmlVendor.InnerText = vendor;
                        xmlFileInfo.AppendChild(xmlVendor);
                    }
                }

                if (ckb_Model.Checked)
                {
                    // SelectedItem is null when nothing is selected, so the index guard comes
                    // before ToString.
                    if (cb_model.SelectedIndex >= 0)
                    {
                        string model = cb_model.SelectedItem.ToString();
                        if (ValidityCheck(model))
                        {
                            XmlElement xmlModel = xmlDoc.CreateElement("Model");
                            xmlModel.InnerText = model;
                            xmlFileInfo.AppendChild(xmlModel);
                        }
                    }
                }


                if (ckb_FileId.Checked)
                {
                    string fileId = tb_fileId.Text.Trim();
                    if (ValidityCheck(fileId))
                    {
                        XmlElement xmlFileId = xmlDoc.CreateElement("Id");
                        xmlFileId.InnerText = fileId;
                        xmlFileInfo.AppendChild(xmlFileId);
                    }
                }

                if (ckb_Description.Checked)
                {
                    string description = tb_Description.Text.Trim();
                    if (ValidityCheck(description))
                    {
                        XmlElement xmlDescription = xmlDoc.CreateElement("Description");
                        xmlDescription.InnerText = description;
                        xmlFileInfo.AppendChild(xmlDescription);
                    }
                }

                if (ckb_SourceFile.Checked)
                {
                    string sourceFile = tb_sourceFile.Text.Trim();
                    if (ValidityCheck(sourceFile))
                    {
                        XmlElement xmlSourceFile = xmlDoc.CreateElement("SourceFile");
                        xmlSourceFile.InnerText = sourceFile;
                        xmlFileInfo.AppendChild(xmlSourceFile);
                    }
                }

            }
        }

        //配置文件属性更新
        private void ResetRootAttribute()
        {
            // Works on the form's xmlDoc field, not on the ScriptDocument built in btn_Save_Click.
            if (xmlDoc != null)
            {
                string programType = cb_programType.SelectedItem.ToString();
                string maxPduSize = tb_maxPduSize.Text.Trim();
                XmlElement xmlRoot = (XmlElement)xmlDoc.SelectSingleNode("DeviceScript");

                xmlRoot.SetAttribute("ProgramType", programType);
                xmlRoot.SetAttribute("MaxPduSize", maxPduSize);
            }
        }

        //检查兼容性数据是否符合规定
        private bool CheckCompatibilityScript()
        {
            // Each failing checked row adds to the count instead of returning at once, so every
            // checked row runs its own CheckValid before the result is decided.
            int wrongCount = 0;
            if (uc_logicalno.cb_ParameterName.Checked)
            {
                if (uc_logicalno.CheckValid() == false)
                {
                    wrongCount++;
                }
            }

            if (uc_meterserialno.cb_ParameterName.Checked)
            {
                if (uc_meterserialno.CheckValid() == false)
                {
                    wrongCount++;
                }
            }

            if (uc_manufacturerserial.cb_ParameterName.Checked)
            {
                if (uc_manufacturerserial.CheckValid() == false)
                {
                    wrongCount++;
                }
            }

            if (uc_SPPAserialno.cb_ParameterName.Checked)
            {
                if (uc_SPPAserialno.CheckValid() == false)
                {
                    wrongCount++;
                }
            }

            // Meter Model is the only required row. If it is unchecked, the method returns false
            // at once, skipping the rows after it. Its checkbox is checked and read-only in the
            // designer.
            if (uc_MeterModel.cb_ParameterName.Checked)
            {
                if (uc_MeterModel.CheckValid() == false)
                {
                    wrongCount++;
                }
            }
            else
            {
                MessageBox.Show("The meter model in compatibility page script must be set.");
                return false;
            }

            if (uc_meterpaymenttype.cb_ParameterName.Checked)
            {
                if (uc_meterpaymenttype.CheckValid() == false)
                {
                    wrongCount++;
                }
            }

            if (uc_meterPhaseType.cb_ParameterName.Checked)
            {
                if (uc_meterPhaseType.CheckValid() == false)
                {
                    wrongCount++;
                }
            }

            if (uc_firmwareVersion.cb_ParameterName.Checked)
            {
                if (uc_firmwareVersion.CheckValid() == false)
                {
                    wrongCount++;
                }
            }


            if (wrongCount > 0)
            {
                return false;
            }

            return true;
        }

        //检查file info数据的合法性
        private bool CheckFileInfo()
        {
            // Failures are summed rather than returned early, so one save attempt reports every
            // bad field in turn through InspectData.
            int wrongCount = 0;
            if (ckb_ProductId.Checked)
            {
                wrongCount += InspectData("ProductId", tb_productId.Text.Trim());

            }

            if (ckb_Vendor.Checked)
            {
                wrongCount += InspectData("Vendor", tb_Vendor.Text.Trim());
            }

            if (ckb_Model.Checked)
            {
                // cb_model is a drop-down list whose index Main3_Load sets to 0, which keeps
                // SelectedItem non-null here.
                wrongCount += InspectData("Model", cb_model.SelectedItem.ToString());
            }

            if (ckb_FileId.Checked)
            {
                // tb_fileId is read-only and filled only by btn_create_Click, so saving before
                // pressing Create always fails with the ID message.
                wrongCount += InspectData("ID", tb_fileId.Text.Trim());
            }

            if (ckb_Description.Checked)
            {
                wrongCount += InspectData("Description", tb_Description.Text.Trim());
            }

            if (ckb_SourceFile.Checked)
            {
                wrongCount += InspectData("SourceFile", tb_sourceFile.Text.Trim());
            }


            if (wrongCount > 0)
            {
                return false;
            }

            return true;
        }

        //检查控件文本框数据合法性，困生则弹出提示
        private int InspectData(string source, string data)
        {
            // Shows one message box per bad field and returns 1, so callers can add results to
            // count failures.
            if (ValidityCheck(data) == false)
            {
                MessageBox.Show(source + " is  wrong or empty!");
                return 1;
            }
            return 0;

        }

        //检查数据合法性
        private bool ValidityCheck(string data)
        {
            // Only null or empty is rejected; callers trim first, so whitespace-only input also
            // fails.
            if (string.IsNullOrEmpty(data))
            {
                return false;
            }
            return true;
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Main3_Load(object sender, EventArgs e)
        {
            // Index 1 is "Partial" and index 0 of cb_model is the first model, matching the
            // designer item lists; InitXmlDoc and CheckFileInfo depend on these selections being
            // set.
            cb_programType.SelectedIndex =1;
            cb_model.SelectedIndex = 0;

            // Simple style turns both serial-number boxes into free-text entry, and MaxLength caps
            // typed input at 9 characters.
            uc_meterserialno.cb_dataforlist.DropDownStyle = ComboBoxStyle.Simple;
            uc_meterserialno.cb_dataformatch.DropDownStyle = ComboBoxStyle.Simple;
            uc_meterserialno.cb_dataformatch.MaxLength = 9;
            uc_meterserialno.cb_dataforlist.MaxLength = 9;

            // The meter model row receives the same three names as cb_model and starts on the
            // first, so the required model row has a value from the start.
            uc_MeterModel.cb_dataforlist.Items.AddRange(new string[] { "MPA34LT", "MPA33HT" ,"MPA34D"});
            uc_MeterModel.cb_dataformatch.Items.AddRange(new string[] { "MPA34LT", "MPA33HT","MPA34D" });
            uc_MeterModel.cb_dataformatch.SelectedIndex = 0;
            uc_MeterModel.cb_dataforlist.SelectedIndex = 0;


        }

        //创建index字符串
        private string CreateID()
        {
            System.DateTime currentTime = new System.DateTime();
            currentTime = System.DateTime.Now.ToLocalTime();
            // Gives a 16-digit string running from year down to hundredths of a second, so two
            // presses within the same hundredth produce the same ID.
            return currentTime.ToString("yyyyMMddhhmmssff");
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void btn_create_Click(object sender, EventArgs e)
        {
            try
            {
                string index = CreateID();
                // The ID box is read-only, so this handler is the only place in the form that
                // fills it.
                tb_fileId.Clear();
                tb_fileId.Text = index;
            }
            catch
            {
            }

        }

    }

}
