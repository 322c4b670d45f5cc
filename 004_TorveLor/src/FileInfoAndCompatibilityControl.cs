/*
 * Builds the FileInfo and CompatibilityScript parts of a device script XML from a meter model
 * chosen with three radio buttons and a scheme number chosen in the panel that model reveals, and
 * restores those choices from a returned XML file. Selecting a model runs
 * rb_MeterModel_CheckedChanged, which shows and enables only that model's panel. GetSchemeNoList
 * reads only enabled panels, so the Enabled state is what ties a scheme number to its model. The
 * radio button handlers keep isNext in step with whether a scheme number is checked in an enabled
 * panel. FillMeterModel checks the model button before FillSchemeNo runs, so the right panel is
 * enabled and searched.
 */
using BLL;
using TorveLor.ClassLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TorveLor
{
    public partial class FileInfoAndCompatibilityControl : UserControl
    {
        /// <summary>
        /// 是否能进入下一页面
        /// </summary>
        private bool isNext = false;
        /// <summary>
        /// 是否能进入下一页面
        /// </summary>
        public bool IsNext { get { return isNext; } }

        /// <summary>
        /// The same public instance is refilled by SetCosemClass on every CreateCompatibilityScript
        /// call rather than created anew, so other code holding it sees those changes.
        /// </summary>
        public CosemPduClass meterModel = new CosemPduClass("0.0.96.1.3.255", "1", "2", TallenorXml.DataType.OctetString, "Meter Model"); 
        public CosemPduClass schemeNo = new CosemPduClass("0.0.96.1.10.255", "1", "2", TallenorXml.DataType.OctetString, "Scheme No.");
        /// <summary>
        /// FillCompScrCosemPduList rebuilds this on each CreateCompatibilityScript call, leaving
        /// meterModel then schemeNo, which is the order their PDUs are written.
        /// </summary>
        public List<CosemPduClass> CompScrCosemPduList = new List<CosemPduClass>();

        public FileInfoAndCompatibilityControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 创建FileInfo节点
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public XmlElement CreateFileInfo(XmlDocument xmlDoc)
        {
            // Stays null and is returned as such when xmlDoc is null.
            XmlElement xmlElement = null;
            GetMeterModel();
            if (xmlDoc != null)
            {
                // Selecting from the document node matches only a root element named DeviceScript;
                // without one, node is null and AppendChild throws NullReferenceException.
                XmlNode node = xmlDoc.SelectSingleNode("DeviceScript");
                xmlElement = xmlDoc.CreateElement("FileInfo");
                // FileInfo becomes the last child of DeviceScript, so the returned element is
                // already in the document and the caller need not add it again.
                node.AppendChild(xmlElement);
                xmlElement.RemoveAll();
                XmlElement xmlElement_2 = xmlDoc.CreateElement("ProductId");
                xmlElement_2.InnerText = "13A0013";

                XmlElement xmlElement_3 = xmlDoc.CreateElement("Vendor");
                xmlElement_3.InnerText = "MIRAI";

                XmlElement xmlElement_4 = xmlDoc.CreateElement("Model");
                // Comma-joined selected model text, or an empty string when no model button is
                // checked, which leaves Model empty.
                xmlElement_4.InnerText = GetMeterModelString();

                XmlElement xmlElement_5 = xmlDoc.CreateElement("Id");
                // With one scheme selection, e.g. 500987HT, Id is exactly that caption, which
                // FillSchemeNo later compares against the buttons.
                xmlElement_5.InnerText = GetSchemeNo();

                // Children are written as ProductId, Vendor, Model, Id; FillMeterModel and
                // FillSchemeNo find Model and Id by name, not by position.
                xmlElement.AppendChild(xmlElement_2);
                xmlElement.AppendChild(xmlElement_3);
                xmlElement.AppendChild(xmlElement_4);
                xmlElement.AppendChild(xmlElement_5);
            }

            return xmlElement;
        }

        #region ForFileInfo 下载之前

        /// <summary>
        /// Scheme No
        /// </summary>
        /// <returns></returns>
        private string GetSchemeNo()
        {
            StringBuilder sb = new StringBuilder();
            List<string> schemeNoList = this.GetSchemeNoList();

            foreach (string value in schemeNoList)
            {
                // IndexOf gives the first position of an equal string; a single selection has
                // index 0, equal to Count - 1, so it is appended alone.
                int index = schemeNoList.IndexOf(value);
                if (index == (schemeNoList.Count - 1))
                {
                    sb.Append(value);
                }
                else
                {
                    sb.Append(",");
                    sb.Append(value);
                }
            }

            return sb.ToString();

        }

        /// <summary>
        /// 读取选择的meter Model
        /// </summary>
        /// <returns></returns>
        private List<string> GetMeterModel()
        {
            // The three model buttons share groupBox1 as their container, so WinForms lets at most
            // one be checked and this list holds zero or one entries.
            List<string> meterModelList = new List<string>();
            if (rb_MPA33HT.Checked)
            {
                meterModelList.Add(rb_MPA33HT.Text.Trim());
            }
            if (rb_MPA34D.Checked)
            {
                meterModelList.Add(rb_MPA34D.Text.Trim());
            }
            if (rb_MPA34LT.Checked)
            {
                meterModelList.Add(rb_MPA34LT.Text.Trim());
            }

            return meterModelList;
        }

        /// <summary>
        /// Joins the entries with commas, e.g. [MPA34D] gives MPA34D; an empty list leaves the
        /// empty string.
        /// </summary>
        private string GetMeterModelString()
        {
            List<string> meterModelList = GetMeterModel();
            string result = string.Empty;
            if (meterModelList.Count > 0)
            {
                for (int index = 0; index < meterModelList.Count; index++)
                {
                    if (index != meterModelList.Count - 1)
                    {
                        result = result + meterModelList[index].ToString() + ",";
                    }
                    else
                    {
                        result += meterModelList[index];
                    }
                }
            }

            return result;
        }

        private bool CheckMeterModel()
        {
            string meterModel = GetMeterModelString();
            if (string.IsNullOrEmpty(meterModel))
            {
                return false;
            }
            return true;
        }

        private string CreateID()
        {
            DateTime yearMonthNum = DateTime.Now.ToLocalTime();
            return yearMonthNum.ToString("yyyyMMddhhmmssff");
        }
        #endregion
        #region ForCompatibilityScript 下载之前

        /// <summary>
        /// 创建Scr部分配置
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public XmlElement CreateCompatibilityScript(XmlDocument xmlDoc)
        {
            // Returns null when xmlDoc or the list is null; otherwise the returned element is
            // created but not attached, so the caller must insert it into the document.
            if (xmlDoc != null && CompScrCosemPduList != null)
            {
                // Runs before Length is taken, so the attribute counts the freshly built PDUs.
                FillCompScrCosemPduList();
                XmlElement xmlCompScriptElement = xmlDoc.CreateElement("CompatibilityScript");
                if (xmlCompScriptElement != null)
                {
                    XmlElement xmlDLMSCOSEMElement = xmlDoc.CreateElement("DLMSCOSEM");
                    XmlElement xmlDlmsDeviceOperationsElement = xmlDoc.CreateElement("DlmsDeviceOperations");
                    XmlAttribute xmlDlmsDeviceOperationsLength = xmlDoc.CreateAttribute("Length");
                    // FillCompScrCosemPduList always adds two entries, so Length is 2, matching
                    // the elements appended from GetCosemPduXmlElement below.
                    xmlDlmsDeviceOperationsLength.Value = CompScrCosemPduList.Count.ToString();
                    xmlDlmsDeviceOperationsElement.SetAttributeNode(xmlDlmsDeviceOperationsLength);
                    foreach (CosemPduClass cosemclass in CompScrCosemPduList)
                    {
                        XmlElement xmlCosemPDUElement = cosemclass.GetCosemPduXmlElement(xmlDoc);
                        xmlDlmsDeviceOperationsElement.AppendChild(xmlCosemPDUElement);
                    }
                    xmlDLMSCOSEMElement.AppendChild(xmlDlmsDeviceOperationsElement);
                    xmlCompScriptElement.AppendChild(xmlDLMSCOSEMElement);
                    return xmlCompScriptElement;
                }
            }
            return null;
        }

        private void FillCompScrCosemPduList()
        {
            if (CompScrCosemPduList != null)
            {
                // Cleared first so repeated calls do not pile up further references to the same
                // two objects.
                CompScrCosemPduList.Clear();

                List<string> meterModelValueList = this.GetMeterModel();
                SetCosemClass(meterModel, meterModelValueList);
                CompScrCosemPduList.Add(meterModel);
                
                List<string> schemeNoValueList = this.GetSchemeNoList();
                SetCosemClass(schemeNo, schemeNoValueList);
                CompScrCosemPduList.Add(schemeNo);
            }
        }

        /// <summary>
        /// Picks the validation mode from the value count: exactly one sets vt_MatchData and stores
        /// the encoded value in sData; any other count, including zero when nothing is selected,
        /// sets vt_List and refills dataList, so no selection gives an empty list. Every PDU built
        /// here is scoped to all scripts.
        /// </summary>
        private void SetCosemClass(CosemPduClass cosemClass, List<string> valueList)
        {
            if (cosemClass != null)
            {
                cosemClass.scopeType = ScopeType.st_AllScripts;
                if (valueList != null)
                {
                    if (valueList.Count == 1)
                    {
                        cosemClass.valiateType = ValiateType.vt_MatchData;
                        string cosemListValue = valueList[0].ToString();
                        if (cosemClass.dataType == TallenorXml.DataType.OctetString)
                        {
                            // In this branch an octet-string item is converted by
                            // StringToOctetString first, and GetRawData then encodes the result
                            // with the item's data type.
                            cosemListValue = Melsazo.DLMS.UsefulFunction.StringToOctetString(cosemListValue);
                        }
                        cosemClass.sData = TallenorXml.GetRawData(cosemListValue, cosemClass.dataType);
                    }
                    else
                    {
                        cosemClass.valiateType = ValiateType.vt_List;
                        cosemClass.dataList.Clear();
                        foreach (string value in valueList)
                        {
                            // In this branch GetRawData runs on the text first, and an
                            // octet-string item then has StringToOctetString applied to that
                            // result.
                            string cosemListValue = TallenorXml.GetRawData(value.ToString(), cosemClass.dataType);
                            if (cosemClass.dataType == TallenorXml.DataType.OctetString)
                            {
                                cosemListValue = Melsazo.DLMS.UsefulFunction.StringToOctetString(cosemListValue);
                            }
                            cosemClass.dataList.Add(cosemListValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 读取选择Scheme No
        /// </summary>
        /// <returns></returns>
        private List<string> GetSchemeNoList()
        {            
            List<string> schemeNoList = new List<string>();
            // Only enabled Panel children of groupBox2 are read, so a scheme number left checked
            // under a deselected model is ignored once its panel is disabled.
            foreach (Control control in groupBox2.Controls)
            {
                if (control is Panel && control.Enabled)
                {
                    foreach (Control subControl in control.Controls)
                    {
                        // Radio buttons in one panel exclude each other, so each enabled panel
                        // adds at most one caption, taken untrimmed.
                        if (subControl is RadioButton && (subControl as RadioButton).Checked)
                        {
                            schemeNoList.Add(subControl.Text);
                        }
                    }
                }
            }

            return schemeNoList;

        }
        #endregion

        /// <summary>
        /// Counts checked CheckBoxes directly inside groupBox1 and sets isNext from that count
        /// alone, replacing whatever the scheme-number handler last set.
        /// </summary>
        private void ckb_MeterModel_CheckedChanged(object sender, EventArgs e)
        {
            int check = 0;
            foreach (Control con in groupBox1.Controls)
            {
                if (con is CheckBox && (con as CheckBox).Checked)
                {
                    check++;
                }
            }
            isNext = check > 0 ? true : false;
        }

        /// <summary>
        /// 读取返回文件到控件，并获取下载的meter model
        /// </summary>
        /// <param name="xmlDoc"></param>
        public void FillMeterModel(XmlDocument xmlDoc)
        {
            if (xmlDoc != null)
            {
                //MPA34LT,MPA33HT
                string value = string.Empty;
                // DocumentElement is used without a check, so a document with no root element
                // throws NullReferenceException here.
                XmlElement root = xmlDoc.DocumentElement;
                // Only FileInfo nodes directly under the root are searched; if several Model nodes
                // exist, the last one read wins.
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name == "FileInfo")
                    {
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            if (childNode.Name == "Model")
                            {
                                value = childNode.InnerText;
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(value))
                {                    
                    // Each part is compared to the captions exactly, case and spaces included;
                    // e.g. MPA34LT,MPA33HT checks MPA34LT then MPA33HT, and because the buttons
                    // share a container the later one stays checked.
                    string[] meterModelList = value.Split(',');
                    foreach (string meterModel in meterModelList)
                    {
                        if (meterModel == rb_MPA34D.Text)
                        {
                            // Checking a button raises rb_MeterModel_CheckedChanged, which enables
                            // that model's panel before FillSchemeNo searches it.
                            rb_MPA34D.Checked = true;
                        }
                        if (meterModel == rb_MPA33HT.Text)
                        {
                            rb_MPA33HT.Checked = true;
                        }
                        if (meterModel == rb_MPA34LT.Text)
                        {
                            rb_MPA34LT.Checked = true;
                        }

                    }

                    // Runs only when a Model value was found, so a file without one leaves the
                    // scheme numbers untouched.
                    FillSchemeNo(xmlDoc);
                }
            }
        }

        /// <summary>
        /// 读取返回文件到控件，并获取下载的scheme No
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void FillSchemeNo(XmlDocument xmlDoc)
        {
            if (xmlDoc != null)
            {
                string value = string.Empty;
                XmlElement root = xmlDoc.DocumentElement;
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name == "FileInfo")
                    {
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            if (childNode.Name == "Id")
                            {
                                value = childNode.InnerText;
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(value))
                {
                    // The whole Id text is matched against trimmed captions in the panel of each
                    // checked model; an Id holding several comma-joined numbers matches no button.
                    if (rb_MPA33HT.Checked)
                    {
                        foreach (Control control in pnl_33HT.Controls)
                        {
                            if (control is RadioButton && value == control.Text.Trim())
                            {
                                (control as RadioButton).Checked = true;
                            }
                        }
                    }
                    if (rb_MPA34D.Checked)
                    {
                        foreach (Control control in pnl_34D.Controls)
                        {
                            if (control is RadioButton && value == control.Text.Trim())
                            {
                                (control as RadioButton).Checked = true;
                            }
                        }
                    }
                    if (rb_MPA34LT.Checked)
                    {
                        foreach (Control control in pnl_34LT.Controls)
                        {
                            if (control is RadioButton && value == control.Text.Trim())
                            {
                                (control as RadioButton).Checked = true;
                            }
                        }
                    }                    

                }
            }
        }

        /// <summary>
        /// 设置控件默认值
        /// </summary>
        public void SetCtrDefaultValue()
        {
            // Each unchecking raises the matching handler and recomputes isNext.
            ckb_34D.Checked = false;
            ckb_33HT.Checked = false;
            ckb_34LT.Checked = false;

            rb_MPA33HT.Checked = false;
            rb_MPA34LT.Checked = false;
            rb_MPA34D.Checked = false;

            rb_500986N.Checked = false;
            rb_500986B.Checked = false;
            rb_500987N.Checked = false;
            rb_500987HT.Checked = false;
            rb_500987B.Checked = false;
            rb_500988N.Checked = false;
            rb_500988B.Checked = false;
            rb_50988P.Checked = false;

            // Set explicitly because unchecking raises events only for buttons that were checked,
            // and the no-model branch of rb_MeterModel_CheckedChanged hides groupBox2 without
            // disabling panels; with all panels disabled, GetSchemeNoList returns nothing until a
            // model is picked again.
            groupBox2.Visible = false;
            pnl_33HT.Enabled = false;
            pnl_34D.Enabled = false;
            pnl_34LT.Enabled = false;
        }

        /// <summary>
        /// Treats checking and unchecking of any model button alike by reading all three current
        /// states, so the else branch covers the moment when none is checked.
        /// </summary>
        private void rb_MeterModel_CheckedChanged(object sender, EventArgs e)
        {           
            if (rb_MPA33HT.Checked)
            {              
                this.groupBox2.Visible = true;
                pnl_33HT.Visible = true;
                pnl_33HT.Enabled = true;

                pnl_34D.Visible = false;
                pnl_34D.Enabled = false;
                pnl_34LT.Visible = false;
                pnl_34LT.Enabled = false;
            }
            else if (rb_MPA34D.Checked)
            {               
                this.groupBox2.Visible = true;
                pnl_33HT.Visible = false;
                pnl_33HT.Enabled = false;
                pnl_34D.Visible = true;
                pnl_34D.Enabled = true;
                pnl_34LT.Visible = false;
                pnl_34LT.Enabled = false;
            }
            else if (rb_MPA34LT.Checked)
            {                
                this.groupBox2.Visible = true;
                pnl_33HT.Visible = false;
                pnl_33HT.Enabled = false;
                pnl_34D.Visible = false;
                pnl_34D.Enabled = false;
                pnl_34LT.Visible = true;
                pnl_34LT.Enabled = true;
            }
            else
            {
                // With no model checked, only groupBox2 is hidden; the panels keep their last
                // Enabled state, and GetSchemeNoList tests Enabled, not Visible.
                this.groupBox2.Visible = false;
            }
            // Recomputes isNext because the enabled panel just changed; e.g. moving from MPA33HT
            // with 500988N checked to MPA34D with nothing checked in its panel makes isNext false.
            rb_SchemeNo_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Counts checked radio buttons only in enabled panels, so isNext is true when at least one
        /// scheme number belongs to the current model.
        /// </summary>
        private void rb_SchemeNo_CheckedChanged(object sender, EventArgs e)
        {
            int check = 0;
            foreach (Control panel in groupBox2.Controls)  //获得SchemeNo的所有元素
            {
                if (panel is Panel && panel.Enabled)  //需要判断的控件
                {
                    foreach (Control con in panel.Controls)
                    {
                        if (con is RadioButton && (con as RadioButton).Checked)
                        {
                            check++;
                        }
                    }
                }
            }
            isNext = check > 0 ? true : false;
        } //判断按钮是否选择，进行Next键下一次操作
       
        private void FileInfoAndCompatibilityControl_Load(object sender, EventArgs e)
        {
            // Replaces the 108-pixel height from the designer layout with 50 when the control
            // first loads.
            groupBox2.Height = 50;
        }
    }
}
