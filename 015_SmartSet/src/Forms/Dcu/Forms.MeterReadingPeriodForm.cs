/*
 * A tab page that reads and writes a five-field structure (effective sign, base time, period type,
 * period value, supplementary period) over a DLMSOperator. The Read button goes through
 * ReadPeriod, which asks deviceClass for a GetResponse XML string, and then FillInfo, which copies
 * the Structure children by position into the controls. The Set button checks the base time and
 * builds a five-child Structure from the controls. BuildSetRequestNormal wraps it in a SetRequest
 * aimed at oBIS, and the reply is checked for "Success". ReciveMessage does the same for batch
 * use, but keeps raw hex strings in five fields: Read or Import fill them, and Set or Export use
 * them, so one of the first pair must run before either of the second.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using SmartSet.Common;
using SmartSet.Forms.Opal;
using BLL;

using Melsazo.DLMS;
using System.Xml;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Meter reading period: effective sign, base time, period type, period value, supplementary period
    /// </summary>
    public class MeterReadingPeriodForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Channel for direct XML set requests; its GetClassDLMS.ErrorMessage supplies the failure
        /// text for reads and sets.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Gives the read call for the period structure. It can be null after the MeterClass
        /// constructor, and ReadPeriod then does nothing.
        /// </summary>
        Configure.DeviceClass deviceClass;
        #region  接收结果参数
        /// <summary>
        /// Raw hex strings exactly as they appear in the response or the import XML. ReciveMessage
        /// writes them on Read or Import and reads them on Set or Export.
        /// </summary>
        string EffectiveSign;
        string BaseTime;
        string PeriodType;
        string PeriodValue;
        string SupplementaryPeriod;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private TextBox tb_SupplementaryPeriod;
        private Label lb_SupplementaryPeriod;
        private TextBox tb_PeriodValue;
        private Label label4;
        private TextBox tb_PeriodType;
        private Label label3;
        private TextBox tb_BaseTime;
        private Label label2;
        private TextBox tb_EffectiveSign;
        private Label label1;
        private Label lb_PeriodTypeNote;
        private Label lb_EffectiveSignNote;
        private ComboBox cb_PeriodType;
        private ComboBox cb_EffectiveSign;
        /// <summary>
        /// Instance id sent in InstanceId and passed to ReadPeriod. In Camel mode it is also
        /// compared with one literal to enable the 1-60 range check.
        /// </summary>
        string oBIS = "";

        /// <summary>
        /// Leaves dlmsOper, deviceClass and oBIS at their defaults and does not call ShowNote, so
        /// all four period types stay listed.
        /// </summary>
        public MeterReadingPeriodForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 计量器处理类型
        /// </summary>
        /// <param name="dlms"></param>
        /// <param name="device"></param>
        public MeterReadingPeriodForm(DLMSOperator dlms, Configure.DeviceClass device, string obis)
        {
            // ShowNote must come after InitializeComponent because it changes controls created
            // there.
            InitializeComponent();
            dlmsOper = dlms;
            deviceClass = device;
            oBIS = obis;
            ShowNote();
        }
        /// <summary>
        /// 电表处理类型
        /// </summary>
        /// <param name="dlms"></param>
        /// <param name="meterclass"></param>
        public MeterReadingPeriodForm(DLMSOperator dlms, MeterClass meterclass)
        {
            InitializeComponent();
            dlmsOper = dlms;
            // Casting through object with "as" gives null instead of throwing when the MeterClass
            // is not a Configure.DeviceClass.
            deviceClass = (object)meterclass as Configure.DeviceClass;
            oBIS = meterclass.oBis;
            ShowNote();
        }
        /// <summary>
        /// 根据不同版本显示说明
        /// </summary>
        private void ShowNote()
        {
            // Camel mode shows both note labels, hides the supplementary period row and drops the
            // last period type. The supplementary value is still read and sent.
            if (Global.ProjectVersion == "Camel")
            {
                lb_EffectiveSignNote.Visible = true;
                lb_PeriodTypeNote.Visible = true;
                tb_SupplementaryPeriod.Visible = false;
                lb_SupplementaryPeriod.Visible = false;
                // InitializeComponent adds four items, so this removes "3-month" and leaves
                // indices 0-2. Each constructor calls ShowNote once, so only one item is removed.
                cb_PeriodType.Items.RemoveAt(cb_PeriodType.Items.Count - 1);
                lb_PeriodTypeNote.Text = "* 0-minute 1-hour 2-day";
            }
        }
        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="titlename"></param>
        public void SetTitleName(string titlename)
        {
            // Renames only the first tab page.
            tabControl1.TabPages[0].Text = titlename;
        }




        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End runs in finally, so the button is restored even when ReadPeriod throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadPeriod();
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
        /// read load profile period
        /// </summary>
        /// <returns></returns>
        private void ReadPeriod()
        {
            // ReadPeriod fills this through ref with the response XML; a false return means the
            // DLMS layer failed.
            string strResult = "";
            if (deviceClass != null)
            {
                if (deviceClass.ReadPeriod(dlmsOper, oBIS, ref strResult))
                {
                    try
                    {
                        // Parse errors such as bad XML or a missing child are shown as a read
                        // failure, and "Read OK" is skipped.
                        FillInfo(strResult);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText("Read Failed:" + ex.Message, en_state.en_error);
                        return;
                    }
                    ShowStatusText("Read OK", en_state.en_normal);
                }
                else
                    ShowStatusText("Read Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

        }
        /// <summary>
        /// fill date from string
        /// </summary>
        /// <param name="value"></param>
        private void FillInfo(string value)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(value);
            // If this path is missing, the controls keep their old values, but the caller still
            // reports "Read OK".
            XmlNode xn = xmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/Result/Data/Structure");
            if (xn != null)
            {
                XmlNodeList xnl = xn.ChildNodes;
                try
                {
                    // The value is hex and becomes the combo index, for example "01" gives 1,
                    // which is "1-Effective". An index the list lacks makes the setter throw, and
                    // the catch shows the decimal number as text instead, for example "05" gives
                    // "5".
                    cb_EffectiveSign.SelectedIndex = (int)Convert.ToUInt16(xnl[0].Attributes["Value"].Value, 16);
                }
                catch
                {
                    cb_EffectiveSign.Text = Convert.ToUInt16(xnl[0].Attributes["Value"].Value, 16).ToString();
                }
                OctetStringToDateTimeClass ostc = new OctetStringToDateTimeClass();
                // The text from Encode is what CheckTimeValid later parses and Decode turns back
                // into the send form.
                tb_BaseTime.Text = ostc.Encode(xnl[1].Attributes["Value"].Value).ToString();
                try
                {
                    // In Camel mode "03" has no matching item after ShowNote, so the catch shows
                    // "3" as text.
                    cb_PeriodType.SelectedIndex = (int)Convert.ToUInt16(xnl[2].Attributes["Value"].Value, 16);
                }
                catch
                {
                    cb_PeriodType.Text = Convert.ToUInt16(xnl[2].Attributes["Value"].Value, 16).ToString();
                }
                // Converts 32-bit hex to decimal text, for example "0000000F" gives "15".
                tb_PeriodValue.Text = Convert.ToUInt32(xnl[3].Attributes["Value"].Value, 16).ToString();
                // Filled even when the row is hidden in Camel mode.
                tb_SupplementaryPeriod.Text = Convert.ToUInt32(xnl[4].Attributes["Value"].Value, 16).ToString();
            }

        }

        /// <summary>
        /// Returns true only when no space-separated token other than the second contains "FF", the
        /// whole string matches the pattern "yyyy-m-d w h:m:s", and CustomDateTime.CheckTimeInvalid
        /// returns true.
        /// </summary>
        private bool CheckTimeValid(string strtime)
        {
            string[] str = strtime.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < str.Length; i++)
            {
                // The second token is the weekday, so an unspecified "FF" weekday is allowed.
                if (i == 1)//无效星期不做判断
                {
                    continue;
                }
                // Any "FF" in the date or time token rejects the input, for example a year of
                // FFFF.
                if (str[i].ToUpper().Contains("FF"))
                    return false;
            }
            try
            {
                // Digits may include hex F, and month and day may also use D or E. The weekday is
                // one or two characters from 0-7 or F.
                Regex rg = new Regex(@"^((?<year>[0-9F]{4})-(?<month>[0-9DEF]{1,2})-(?<day>[0-9DEF]{1,2}) (?<week>[0-7F]{1,2}) (?<hour>[0-9F]{1,2}):(?<minute>[0-9F]{1,2}):(?<second>[0-9F]{1,2}))$");

                if (rg.IsMatch(strtime.ToString()))
                {
                    Match m = rg.Match(strtime.ToString());

                    CustomDateTime ctdatetime = new CustomDateTime(m.Groups["year"].Value,
                                    m.Groups["month"].Value,
                                    m.Groups["day"].Value,
                                    m.Groups["week"].Value,
                                    m.Groups["hour"].Value,
                                    m.Groups["minute"].Value,
                                    m.Groups["second"].Value);
                    // The result of CheckTimeInvalid is returned as is; the caller treats true as
                    // acceptable.
                    return ctdatetime.CheckTimeInvalid();
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception from parsing or CustomDateTime counts as an invalid time.
                return false;
            }
        }
        /// <summary>
        /// set data
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // The check runs before any XML is built, so an invalid base time sends nothing.
            if (!CheckTimeValid(tb_BaseTime.Text.Trim()))
            {
                ShowStatusText("BaseTime Invalid", en_state.en_warning);
                return;
            }
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement el;
            XmlAttribute attr;

            //structure
            XmlElement structElement = xmlDoc.CreateElement("Structure");
            // The element count goes out as four hex digits, "0005".
            attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = 5.ToString("X4");
            structElement.SetAttributeNode(attr);
            //effective sign
            el = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            try
            {
                // With nothing selected, SelectedIndex is -1 and ToUInt16 throws. The catch then
                // reads the typed text as decimal, for example "5" becomes "05".
                attr.Value = Convert.ToUInt16(cb_EffectiveSign.SelectedIndex).ToString("X2");
            }
            catch
            {
                attr.Value = Convert.ToUInt16(cb_EffectiveSign.Text).ToString("X2");
            }
            el.SetAttributeNode(attr);
            structElement.AppendChild(el);

            //base time
            el = xmlDoc.CreateElement("DateTime");
            // Camel mode sends the same value under an OctetString element instead of DateTime.
            if (Global.ProjectVersion == "Camel")
            {
                el = xmlDoc.CreateElement("OctetString");
            }
            attr = xmlDoc.CreateAttribute("Value");
            OctetStringToDateTimeClass ostc = new OctetStringToDateTimeClass();
            // Decode turns the displayed time text back into the value form written into the
            // request.
            attr.Value = ostc.Decode(tb_BaseTime.Text).ToString();
            el.SetAttributeNode(attr);
            structElement.AppendChild(el);

            //period type
            el = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            try
            {
                attr.Value = Convert.ToUInt16(cb_PeriodType.SelectedIndex).ToString("X2");
            }
            catch
            {
                attr.Value = Convert.ToUInt16(cb_PeriodType.Text).ToString("X2");
            }
            el.SetAttributeNode(attr);
            structElement.AppendChild(el);

            //period value
            el = xmlDoc.CreateElement("DoubleLongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            if (Global.ProjectVersion == "Camel")
            {
                // Only in Camel mode and only for this OBIS: values outside 1-60 stop the set
                // before sending, and an accepted value forces the supplementary period to 0.
                if (oBIS == "0000603405FF")  // 125HSD记录周期参数1~60，单位分钟
                {
                    uint temp;
                    temp = Convert.ToUInt32(tb_PeriodValue.Text);
                    if (temp < 1 || temp > 60)
                    {
                        ShowStatusText("Period Value must be between 1-60", en_state.en_warning);
                        return;
                    }
                    tb_SupplementaryPeriod.Text = "0";
                }
            }
            // Converts decimal text to 8 hex digits, for example "15" becomes "0000000F".
            attr.Value = Convert.ToUInt32(tb_PeriodValue.Text).ToString("X8");
            el.SetAttributeNode(attr);
            structElement.AppendChild(el);

            //supplementary period			
            el = xmlDoc.CreateElement("DoubleLongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = Convert.ToUInt32(tb_SupplementaryPeriod.Text).ToString("X8");
            el.SetAttributeNode(attr);
            structElement.AppendChild(el);


            // 193 is written as "C1" in InvokeIdAndPriority.
            string strReq = BuildSetRequestNormal(193, xmlDoc, structElement);


            // A null or empty reply is treated as a transport failure and reported with the DLMS
            // error message.
            string strResponse = dlmsOper.DirectlySendAndRecvXml(strReq);

            if (string.IsNullOrEmpty (strResponse))
            {
                ShowStatusText("Set Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return;
            }
            XmlDocument xmlDoc1 = new XmlDocument();
            xmlDoc1.LoadXml(strResponse);
            XmlNode xn = xmlDoc1.SelectSingleNode("SetResponse/SetResponseNormal");
            
            if (xn != null)
            {
                // Success is judged only by the second child of SetResponseNormal having the Value
                // "Success".
                if (xn.ChildNodes[1].Attributes["Value"].Value == "Success")
                {
                    ShowStatusText("Set OK", en_state.en_normal);
                }
                else
                {                    
                    ShowStatusText("Set Fail", en_state.en_error);
                }
            }
            else
                ShowStatusText("Set Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);


        }
        /// <summary>
        /// Builds SetRequest/SetRequestNormal with InvokeIdAndPriority, an AttributeDescriptor
        /// (ClassId "0007", InstanceId oBIS, AttributeId "02") and a Value wrapping dataNode.
        /// SetRequest becomes the document root, so each caller passes a new XmlDocument that also
        /// created dataNode. Returns the document's InnerXml.
        /// </summary>
        private string BuildSetRequestNormal(byte iIAP, XmlDocument xmlDoc, XmlNode dataNode)
        {
            XmlElement el = xmlDoc.CreateElement("SetRequest");
            XmlNode SetRequestNode;
            XmlNode SetRequestNormalNode;
            XmlNode AttributeDescriptorNode;
            XmlAttribute attr;

            SetRequestNode = xmlDoc.AppendChild(el);
            el = xmlDoc.CreateElement("SetRequestNormal");
            SetRequestNormalNode = SetRequestNode.AppendChild(el);

            el = xmlDoc.CreateElement("InvokeIdAndPriority");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = iIAP.ToString("X2");
            el.SetAttributeNode(attr);
            SetRequestNormalNode.AppendChild(el);

            el = xmlDoc.CreateElement("AttributeDescriptor");
            AttributeDescriptorNode = SetRequestNormalNode.AppendChild(el);
            string str;
            str = 0x07.ToString("X4");
            el = xmlDoc.CreateElement("ClassId");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = str;
            el.SetAttributeNode(attr);
            AttributeDescriptorNode.AppendChild(el);

            el = xmlDoc.CreateElement("InstanceId");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = oBIS;
            el.SetAttributeNode(attr);
            AttributeDescriptorNode.AppendChild(el);

            str = 0x02.ToString("X2");
            el = xmlDoc.CreateElement("AttributeId");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = str;
            el.SetAttributeNode(attr);
            AttributeDescriptorNode.AppendChild(el);

            el = xmlDoc.CreateElement("Value");
            SetRequestNormalNode.AppendChild(el).AppendChild(dataNode);

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Batch handler: each message acts on the five raw fields, not on the controls.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement element = null;
            XmlElement localchildelement = null;
            string strResult = "";
            switch (message)
            {
                #region read
                case MultiBatchFormMessage.Read:
                    // Unlike ReadPeriod, there is no null check on deviceClass here. The values
                    // are stored without conversion, and a missing Structure leaves the old fields
                    // in place while still reporting "Read OK".
                    if (deviceClass.ReadPeriod(dlmsOper, oBIS, ref strResult))
                    {
                        try
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(strResult);
                            XmlNode xn = xmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/Result/Data/Structure");
                            if (xn != null)
                            {
                                XmlNodeList xnl = xn.ChildNodes;
                                EffectiveSign = xnl[0].Attributes["Value"].Value;
                                BaseTime = xnl[1].Attributes["Value"].Value;
                                PeriodType = xnl[2].Attributes["Value"].Value;
                                PeriodValue = xnl[3].Attributes["Value"].Value;
                                SupplementaryPeriod = xnl[4].Attributes["Value"].Value;
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowStatusText("Read Failed:" + ex.Message, en_state.en_error);
                            return;
                        }
                        ShowStatusText("Read OK", en_state.en_normal);
                    }
                    else
                        ShowStatusText("Read Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    break;
                #endregion
                #region set
                // Sends the stored hex strings unchanged, with no base time check and no 1-60
                // range check.
                case MultiBatchFormMessage.Set:
                    {
                    XmlDocument xmlDoc = new XmlDocument();
                    XmlElement el;
                    XmlAttribute attr;

                    //structure
                    XmlElement structElement = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = 5.ToString("X4");
                    structElement.SetAttributeNode(attr);
                    //effective sign
                    el = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = EffectiveSign;
                    el.SetAttributeNode(attr);
                    structElement.AppendChild(el);

                    //base time
                    el = xmlDoc.CreateElement("DateTime");
                    // Uses the same Camel element swap as btn_Set_Click, so both paths send the
                    // same element types.
                    if (Global.ProjectVersion == "Camel")
                    {
                        el = xmlDoc.CreateElement("OctetString");
                    }
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = BaseTime;
                    el.SetAttributeNode(attr);
                    structElement.AppendChild(el);

                    //period type
                    el = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = PeriodType;
                    el.SetAttributeNode(attr);
                    structElement.AppendChild(el);

                    //period value
                    el = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = PeriodValue;
                    el.SetAttributeNode(attr);
                    structElement.AppendChild(el);

                    //supplementary period			
                    el = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = SupplementaryPeriod;
                    el.SetAttributeNode(attr);
                    structElement.AppendChild(el);


                    string strReq = BuildSetRequestNormal(193, xmlDoc, structElement);


                    string strResponse = dlmsOper.DirectlySendAndRecvXml(strReq);

                    if (string.IsNullOrEmpty (strResponse))
                    {
                        ShowStatusText("Set Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return;
                    }
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.LoadXml(strResponse);
                    XmlNode xn = xmlDoc1.SelectSingleNode("SetResponse/SetResponseNormal");
                    
                    if (xn != null)
                    {
                        if (xn.ChildNodes[1].Attributes["Value"].Value == "Success")
                        {
                            ShowStatusText("Set OK", en_state.en_normal);
                        }
                        else
                        {
                            
                            ShowStatusText("Set Fail", en_state.en_error);
                        }
                    }
                    else
                        ShowStatusText("Set Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    break;
                    }
                #endregion
                #region import
                case MultiBatchFormMessage.Import:
                    // Reads the first child of ResultElement by position. Export writes five Items
                    // in this order, each with a Value, so an exported result can be imported
                    // again.
                    element = ResultElement.FirstChild as XmlElement;
                    EffectiveSign = element.ChildNodes[0].Attributes["Value"].Value;
                    BaseTime = element.ChildNodes[1].Attributes["Value"].Value;
                    PeriodType = element.ChildNodes[2].Attributes["Value"].Value;
                    PeriodValue = element.ChildNodes[3].Attributes["Value"].Value;
                    SupplementaryPeriod = element.ChildNodes[4].Attributes["Value"].Value;
                    break;
                #endregion
                #region export
                case MultiBatchFormMessage.Export:
                    // Each Item holds the raw hex in Value and a readable form in Text.
                    element = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Data");
                    localchildelement = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");

                    localchildelement.SetAttribute("Name", "Effective Sign");
                    localchildelement.SetAttribute("Value", EffectiveSign);
                    // "00" gives "0-Invalid" and "01" gives "1-Effective"; any other value gives
                    // its decimal number.
                    switch (Convert.ToUInt16(EffectiveSign, 16))
                    {
                        case 0:
                            localchildelement.SetAttribute("Text", "0-Invalid");
                            break;
                        case 1:
                            localchildelement.SetAttribute("Text", "1-Effective");
                            break;
                        default:
                            localchildelement.SetAttribute("Text", Convert.ToUInt16(EffectiveSign, 16).ToString());
                            break;
                    }

                    element.AppendChild(localchildelement);

                    OctetStringToDateTimeClass ostc = new OctetStringToDateTimeClass();
                    localchildelement = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                    localchildelement.SetAttribute("Name", "Base Time");
                    localchildelement.SetAttribute("Value", BaseTime);
                    // Text uses the same Encode display form as FillInfo.
                    localchildelement.SetAttribute("Text", ostc.Encode(BaseTime).ToString());
                    element.AppendChild(localchildelement);

                    localchildelement = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                    localchildelement.SetAttribute("Name", "Period Type");
                    localchildelement.SetAttribute("Value", PeriodType);
                    // Includes "2-day" but not "3-month", so 3 falls to the default and becomes
                    // "3".
                    switch (Convert.ToUInt16(PeriodType, 16))
                    {
                        case 0:
                            localchildelement.SetAttribute("Text", "0-minute");
                            break;
                        case 1:
                            localchildelement.SetAttribute("Text", "1-hour");
                            break;
                        case 2:
                            localchildelement.SetAttribute("Text", "2-day");
                            break;
                        default:
                            localchildelement.SetAttribute("Text", Convert.ToUInt16(PeriodType, 16).ToString());
                            break;
                    }
                    element.AppendChild(localchildelement);

                    localchildelement = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                    localchildelement.SetAttribute("Name", "Period Value");
                    localchildelement.SetAttribute("Value", PeriodValue);
                    // Hex to decimal, for example "0000003C" gives "60".
                    localchildelement.SetAttribute("Text", Convert.ToUInt32(PeriodValue, 16).ToString());
                    element.AppendChild(localchildelement);

                    localchildelement = SmartSet.Common.Forms.BasicForm.ResultXml.CreateElement("Item");
                    localchildelement.SetAttribute("Name", "Supplementary Period");
                    localchildelement.SetAttribute("Value", SupplementaryPeriod);
                    localchildelement.SetAttribute("Text", Convert.ToUInt32(SupplementaryPeriod, 16).ToString());
                    element.AppendChild(localchildelement);

                    // The Data element comes from BasicForm.ResultXml, the document that owns
                    // ResultElement.
                    ResultElement.AppendChild(element);
                    break;
                #endregion
            }
        }

        /// <summary>
        /// 释放由Dispose分配的内存
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls. The effective sign and period type text boxes are hidden and their
        /// combo boxes are used instead. cb_PeriodType gets four items, and ShowNote relies on that
        /// when it removes the last one.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tb_EffectiveSign = new System.Windows.Forms.TextBox();
            this.tb_BaseTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_PeriodType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_PeriodValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_SupplementaryPeriod = new System.Windows.Forms.TextBox();
            this.lb_SupplementaryPeriod = new System.Windows.Forms.Label();
            this.lb_EffectiveSignNote = new System.Windows.Forms.Label();
            this.lb_PeriodTypeNote = new System.Windows.Forms.Label();
            this.cb_EffectiveSign = new System.Windows.Forms.ComboBox();
            this.cb_PeriodType = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 510);
            this.panel1.Size = new System.Drawing.Size(651, 46);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(538, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(290, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(414, 4);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(651, 510);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cb_PeriodType);
            this.tabPage1.Controls.Add(this.cb_EffectiveSign);
            this.tabPage1.Controls.Add(this.lb_PeriodTypeNote);
            this.tabPage1.Controls.Add(this.lb_EffectiveSignNote);
            this.tabPage1.Controls.Add(this.tb_SupplementaryPeriod);
            this.tabPage1.Controls.Add(this.lb_SupplementaryPeriod);
            this.tabPage1.Controls.Add(this.tb_PeriodValue);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.tb_PeriodType);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.tb_BaseTime);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tb_EffectiveSign);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Size = new System.Drawing.Size(643, 481);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(143, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Effective Sign:";
            // 
            // tb_EffectiveSign
            // 
            this.tb_EffectiveSign.Location = new System.Drawing.Point(341, 26);
            this.tb_EffectiveSign.Name = "tb_EffectiveSign";
            this.tb_EffectiveSign.Size = new System.Drawing.Size(196, 22);
            this.tb_EffectiveSign.TabIndex = 1;
            this.tb_EffectiveSign.Visible = false;
            // 
            // tb_BaseTime
            // 
            this.tb_BaseTime.Location = new System.Drawing.Point(251, 110);
            this.tb_BaseTime.Name = "tb_BaseTime";
            this.tb_BaseTime.Size = new System.Drawing.Size(196, 22);
            this.tb_BaseTime.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(157, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Base Time:";
            // 
            // tb_PeriodType
            // 
            this.tb_PeriodType.Location = new System.Drawing.Point(357, 138);
            this.tb_PeriodType.Name = "tb_PeriodType";
            this.tb_PeriodType.Size = new System.Drawing.Size(196, 22);
            this.tb_PeriodType.TabIndex = 5;
            this.tb_PeriodType.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(151, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Period Type:";
            // 
            // tb_PeriodValue
            // 
            this.tb_PeriodValue.Location = new System.Drawing.Point(251, 228);
            this.tb_PeriodValue.Name = "tb_PeriodValue";
            this.tb_PeriodValue.Size = new System.Drawing.Size(196, 22);
            this.tb_PeriodValue.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(146, 231);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Period Value:";
            // 
            // tb_SupplementaryPeriod
            // 
            this.tb_SupplementaryPeriod.Location = new System.Drawing.Point(251, 287);
            this.tb_SupplementaryPeriod.Name = "tb_SupplementaryPeriod";
            this.tb_SupplementaryPeriod.Size = new System.Drawing.Size(196, 22);
            this.tb_SupplementaryPeriod.TabIndex = 9;
            // 
            // lb_SupplementaryPeriod
            // 
            this.lb_SupplementaryPeriod.AutoSize = true;
            this.lb_SupplementaryPeriod.Location = new System.Drawing.Point(91, 290);
            this.lb_SupplementaryPeriod.Name = "lb_SupplementaryPeriod";
            this.lb_SupplementaryPeriod.Size = new System.Drawing.Size(140, 16);
            this.lb_SupplementaryPeriod.TabIndex = 8;
            this.lb_SupplementaryPeriod.Text = "Supplementary Period:";
            // 
            // lb_EffectiveSignNote
            // 
            this.lb_EffectiveSignNote.AutoSize = true;
            this.lb_EffectiveSignNote.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lb_EffectiveSignNote.Location = new System.Drawing.Point(453, 58);
            this.lb_EffectiveSignNote.Name = "lb_EffectiveSignNote";
            this.lb_EffectiveSignNote.Size = new System.Drawing.Size(126, 16);
            this.lb_EffectiveSignNote.TabIndex = 10;
            this.lb_EffectiveSignNote.Text = "* 1-Effective 0-Invalid";
            this.lb_EffectiveSignNote.Visible = false;
            // 
            // lb_PeriodTypeNote
            // 
            this.lb_PeriodTypeNote.AutoSize = true;
            this.lb_PeriodTypeNote.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lb_PeriodTypeNote.Location = new System.Drawing.Point(453, 174);
            this.lb_PeriodTypeNote.Name = "lb_PeriodTypeNote";
            this.lb_PeriodTypeNote.Size = new System.Drawing.Size(194, 16);
            this.lb_PeriodTypeNote.TabIndex = 11;
            this.lb_PeriodTypeNote.Text = "* 0-minute 1-hour 2-day 3-month";
            this.lb_PeriodTypeNote.Visible = false;
            // 
            // cb_EffectiveSign
            // 
            this.cb_EffectiveSign.FormattingEnabled = true;
            this.cb_EffectiveSign.Items.AddRange(new object[] {
            "0-Invalid",
            "1-Effective"});
            this.cb_EffectiveSign.Location = new System.Drawing.Point(251, 54);
            this.cb_EffectiveSign.Name = "cb_EffectiveSign";
            this.cb_EffectiveSign.Size = new System.Drawing.Size(196, 24);
            this.cb_EffectiveSign.TabIndex = 12;
            // 
            // cb_PeriodType
            // 
            this.cb_PeriodType.FormattingEnabled = true;
            this.cb_PeriodType.Items.AddRange(new object[] {
            "0-minute",
            "1-hour",
            "2-day",
            "3-month"});
            this.cb_PeriodType.Location = new System.Drawing.Point(251, 170);
            this.cb_PeriodType.Name = "cb_PeriodType";
            this.cb_PeriodType.Size = new System.Drawing.Size(196, 24);
            this.cb_PeriodType.TabIndex = 13;
            // 
            // MeterReadingPeriodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 556);
            this.Name = "MeterReadingPeriodForm";
            this.Text = "MeterReadingPeriodForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
    }


}
