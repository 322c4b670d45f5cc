/*
 * Connects several meter object types to WinForms tree nodes for batch reading, writing and
 * saving. For each type, a RefreshTreeNode_ method reads values through a DLMSOperator and,
 * depending on Enum_ReadType, rewrites node text, passes rows to SaveExportResult, or does both. A
 * Set_ method writes the object held on a checked node back to the meter. LoadXmlCreateTreeNode_
 * rebuilds nodes and objects from saved XML, and CreateXmlElement_ turns them back into XML. State
 * is shared through node Tags, which carry the NodeClass or ExtendedRegisterClass, and through
 * "IsChecked" / "<name>_IsChecked" attributes that keep the checkbox choices, so loading must come
 * before refreshing or setting.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Melsazo.DLMS;
using SmartSet.Forms.Cetus;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Commands;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
      
        #region //ExtendedRegisterClass

        /// <summary>
        /// Reads the attributes of one ExtendedRegisterClass whose nodes are the children of
        /// treenode. The returned flag is the result of the last read attempted in the loop, so an
        /// earlier failure can be hidden by a later success. Per-attribute outcomes are added to
        /// msg instead. A null object returns false before any node is touched.
        /// </summary>
        public bool RefreshTreeNode_ExtendedRegisterClass(DLMSOperator dlmsOper, TreeNode treenode, ExtendedRegisterClass extendedRegisterClass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool result = true;
            msg = string.Empty;
            if (extendedRegisterClass == null)
            {
                return false;
            }
            // Nodes are matched by substring of their current text, not by exact name, so a node
            // already showing "value : 12.5 kWh" is still found on the next refresh. The else-if
            // order decides which branch handles text that contains more than one keyword.
            foreach (TreeNode node in treenode.Nodes)
            {   
                // logical_name and scaler_unit are only handled when Global.IsAllClassAttribute is
                // set. They are read whether or not their node is checked, and a failed read of
                // either adds nothing to msg.
                if (Global.IsAllClassAttribute && node.Text.Contains("logical_name"))
                {
                    result = extendedRegisterClass.ReadLogicalName(dlmsOper);
                    if (result == true)
                    {
                        // Each readType check follows the same rule: node text changes unless the
                        // type is onlyExport, and an export row is written unless the type is
                        // onlyShow, so any other read type does both.
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        {
                            node.Text = "logical_name:" + extendedRegisterClass.LogicalName;
                        }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        {
                            SaveExportResult(new string[] { "", "logical_name:", extendedRegisterClass.LogicalName });
                        }
                    }
                }
                else if (node.Text.Contains("value"))
                {
                    // The text is reset to the bare attribute name before reading, so a failed or
                    // skipped read leaves no stale value from an earlier refresh on the node.
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        node.Text = "value";
                    }
                    if (node.Checked)
                    {
                        result = extendedRegisterClass.Read_Attr2_Value(dlmsOper);
                        if (result == true)
                        {
                            if (readType != Enum_ReadType.ReadType_onlyExport)
                            {
                                // The value and unit come from the same object after
                                // Read_Attr2_Value, so the unit shown is whatever Unit already
                                // holds. This method only refreshes Unit in the scaler_unit
                                // branch.
                                node.Text = "value : " + extendedRegisterClass.Value.ToString() + " " + extendedRegisterClass.Unit;
                            }
                            if (readType != Enum_ReadType.ReadType_onlyShow)
                            {
                                SaveExportResult(new string[] { "value :", extendedRegisterClass.Value.ToString() + " " + extendedRegisterClass.Unit });
                            }
                            msg += "\n" + "Read value Success." + node.Text;
                        }
                        else
                        {
                            msg += "\n" + "Read value failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                        }
                    }
                }

                else if (node.Text.Contains("status"))
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        node.Text = "status";
                    }
                    if (node.Checked)
                    {
                        result = extendedRegisterClass.Read_Attr4_Status(dlmsOper);
                        if (result == true)
                        {
                            if (readType != Enum_ReadType.ReadType_onlyExport)
                            {
                                node.Text = "status : " + extendedRegisterClass.Status.ToString();
                            }
                            if (readType != Enum_ReadType.ReadType_onlyShow)
                            {
                                SaveExportResult(new string[] { "status :", extendedRegisterClass.Status.ToString() });
                            }
                            msg += "\n" + "Read status Success." + node.Text;
                        }
                        else
                        {
                            msg += "\n" + "Read status failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                        }
                    }
                }
                else if (node.Text.Contains("capture_time"))
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        node.Text = "capture_time";
                    }
                    if (node.Checked)
                    {
                        result = extendedRegisterClass.Read_Attr5_CaptureTime(dlmsOper);
                        if (result == true)
                        {
                            if (readType != Enum_ReadType.ReadType_onlyExport)
                            {
                                // CaptureTime is turned into display text by
                                // Global.CustomDateTimeToDateTimeFormatString, and the same string
                                // is used for the node and the export row.
                                node.Text = "capture_time : " + Global.CustomDateTimeToDateTimeFormatString(extendedRegisterClass.CaptureTime);
                            }
                            if (readType != Enum_ReadType.ReadType_onlyShow)
                            {
                                SaveExportResult(new string[] { "capture_time :", Global.CustomDateTimeToDateTimeFormatString(extendedRegisterClass.CaptureTime) });
                            }
                            msg += "\n" + "Read capture_time Success." + node.Text;
                        }
                        else
                        {
                            msg += "\n" + "Read capture_time failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                        }
                    }
                }
                else if (Global.IsAllClassAttribute && node.Text.Contains("scaler_unit"))
                {
                    result = extendedRegisterClass.Read_Attr3_ScalerUnit(dlmsOper);
                    if (result == true)
                    {
                        // Builds one display string from the three scaler_unit parts. For example,
                        // Scaler -3, Unit "Wh" and UnitId 30 give "-3    Unit:Wh    UnitID:30",
                        // and the node then reads "scaler_unit:Scaler:-3    Unit:Wh    UnitID:30".
                        string ss = extendedRegisterClass.Scaler + "    Unit:" + extendedRegisterClass.Unit + "    UnitID:" + extendedRegisterClass.UnitId;
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        {
                            node.Text = "scaler_unit:Scaler:" + ss;
                        }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        {
                            SaveExportResult(new string[] { "", "scaler_unit:", ss });
                        }
                    }
                    
                }
            }
            return result;
        }

        public bool Set_ExtendedRegisterClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool isOK = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                throw new Exception("[Not Implementation]");
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                isOK = false;
            }
            return isOK;
        }

        /// <summary>
        /// 指定节点增加加载treenodes
        ///针对多项的组合，因此 该组合的数据节点将在同一个类中
        /// </summary>
        public ExtendedRegisterClass LoadXmlCreateTreeNode_ExtendedRegisterClass(TreeNode treenode, XmlNode xmlitem)
        {
            // The object is deserialized from the first child of xmlitem. The XML is written to a
            // MemoryStream and the stream is rewound to position 0, because XmlSerializer reads
            // from the current position.
            ExtendedRegisterClass extendedRegisterClass = null;
            using (MemoryStream stream = new MemoryStream())
            {
                XmlDocument newDoc = new XmlDocument();
                newDoc.LoadXml(xmlitem.FirstChild.OuterXml);
                XmlSerializer serializer = new XmlSerializer(typeof(ExtendedRegisterClass));
                newDoc.Save(stream);
                stream.Position = 0;
                extendedRegisterClass = (ExtendedRegisterClass)serializer.Deserialize(stream);
            }

            // The class node and its attribute nodes all carry the same ExtendedRegisterClass
            // instance in Tag, so a later RefreshTreeNode_ExtendedRegisterClass that reads into
            // the object is seen through every node.
            TreeNode tnClass = new TreeNode();
            tnClass.Text = GetTreeNodeText_ExtendedRegisterClass(extendedRegisterClass);
            // With no attribute name, GetIsChecked_ByXml reads the plain "IsChecked" attribute of
            // xmlitem for the class node itself.
            tnClass.Checked = GetIsChecked_ByXml(xmlitem);
            tnClass.Tag = extendedRegisterClass;
            treenode.Nodes.Add(tnClass);

            if (Global.IsAllClassAttribute)
            {
                // This logical_name node is added to treenode, the same parent as tnClass, while
                // the value, status and capture_time nodes below are added under tnClass.
                TreeNode tn_logical_name = new TreeNode();
                tn_logical_name.Text = "logical_name";
                bool ischeck = GetIsChecked_ByXml(xmlitem, tn_logical_name.Text);
                if (ischeck)
                {
                    tn_logical_name.Text = "logical_name:" + extendedRegisterClass.LogicalName;
                }
                tn_logical_name.Checked = ischeck;
                tn_logical_name.Tag = extendedRegisterClass;
                treenode.Nodes.Add(tn_logical_name);
            }

            TreeNode tn = new TreeNode();
            // Each attribute node's checkbox comes from "<name>_IsChecked" on xmlitem, e.g.
            // "value_IsChecked". A checked node shows the saved value right away, and an unchecked
            // one shows only its name.
            bool ischeck1 = GetIsChecked_ByXml(xmlitem, "value");
            if (ischeck1)
            {
                tn.Text = "value : " + extendedRegisterClass.Value.ToString() + " " + extendedRegisterClass.Unit;
            }
            else
            {
                tn.Text = "value";
            }
            tn.Checked = ischeck1;
            tn.Tag = extendedRegisterClass;
            tnClass.Nodes.Add(tn);

            tn = new TreeNode();
            ischeck1 = GetIsChecked_ByXml(xmlitem, "status");
            if (ischeck1)
            {
                tn.Text = "status : " + extendedRegisterClass.Status.ToString();
            }
            else
            {
                tn.Text = "status";
            }
            tn.Checked = ischeck1;
            tn.Tag = extendedRegisterClass;
            tnClass.Nodes.Add(tn);

            tn = new TreeNode();
            ischeck1 = GetIsChecked_ByXml(xmlitem, "capture_time");
            if (ischeck1)
            {
                tn.Text = "capture_time : " + Global.CustomDateTimeToDateTimeFormatString(extendedRegisterClass.CaptureTime);
            }
            else
            {
                tn.Text = "capture_time";
            }
            tn.Checked = ischeck1;
            tn.Tag = extendedRegisterClass;
            tnClass.Nodes.Add(tn);

            // The deserialized object is returned so the caller can keep it alongside the nodes it
            // now tags.
            return extendedRegisterClass;
        }

        #endregion

        /// <summary>
        ///通过子节点的名称，读取xml文件节点属性
        /// </summary>
        public bool GetIsChecked_ByXml(XmlNode xmlnode, string attrName = "")
        {
            // Builds the XML attribute key: an empty attrName gives "IsChecked"; otherwise spaces
            // are removed and "_IsChecked" is appended, so "capture_time" becomes
            // "capture_time_IsChecked". SetAttribute writes the same key form.
            string s = "";
            if (string.IsNullOrEmpty(attrName))
            {
                s = "IsChecked";
            }
            else
            {
                s = attrName.Replace(" ", "") + "_IsChecked";
            }
            try
            {
                // Only the exact value "1" means checked. A missing attribute makes the indexer
                // return null, and the resulting exception, like one from a null xmlnode, is
                // caught and reported as unchecked.
                return xmlnode.Attributes[s].Value == "1" ? true : false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///确定菜单节点的选项
        /// </summary>
        public string GetIsCheckedTreeNodeParent(TreeNode parent, string name, string noName = "")
        {
            // Returns "1" or "0" as a string so the result can be written straight into an XML
            // attribute by SetAttribute.
            if (parent == null)
            {
                return "0";
            }
            foreach (TreeNode treenode in parent.Nodes)
            {
                // Spaces are stripped from the child text, name and noName before comparing, so
                // "value : 5" matches name "value" and "capture time" would match "capture_time"
                // only after the same stripping on both sides.
                string s1 = treenode.Text.Replace(" ", "");
                string s2 = name.Replace(" ", "");
                string s3 = noName.Replace(" ", "");
                bool isOK = s1.Contains(s2);
                // A non-empty noName excludes children whose text also contains it, which lets a
                // caller pick one child when its name is a substring of another child's text.
                if (string.IsNullOrEmpty(s3) == false)
                {
                    isOK = s1.Contains(s2) && !s1.Contains(s3);
                }
                // The first matching child decides the result and the loop stops there. If no
                // child matches, the result is "0", the same as for an unchecked match.
                if (isOK)
                {
                    if (treenode.Checked)
                    {
                        return "1";
                    }
                    else
                    {
                        return "0";
                    }

                }
            }
            return "0";
        }

        public void SetAttribute(XmlElement xmlItem, TreeNode treenode, string name, string noName = "")
        {
            // Writes "<name without spaces>_IsChecked" with "1" or "0", in the key form that
            // GetIsChecked_ByXml expects when the file is loaded again.
            xmlItem.SetAttribute(name.Replace(" ", "") + "_IsChecked", GetIsCheckedTreeNodeParent(treenode, name, noName));
        }

        public string GetTreeNodeText(NodeClass nodeclass)
        {
            // The display text is the title, followed by " - OBIS- " and the code converted by
            // Common.Common.Hex2OBISCode when baseClass is set and has a non-empty oBis. Otherwise
            // it is the title alone.
            string nodeText = nodeclass.tItle;
            //如果有OBIS，就在后面添加OBIS
            if (nodeclass.baseClass != null && string.IsNullOrEmpty(nodeclass.baseClass.oBis) == false)
            {
                nodeText += " - OBIS- " + Common.Common.Hex2OBISCode(nodeclass.baseClass.oBis);
            }
            return nodeText;
        }

        #region //DataProfile大类

        #region //Holiday
        /// <summary>
        /// Reads the holiday table only when the node is checked. An unchecked node just gets its
        /// plain title back and counts as success, so a batch run does not stop on it.
        /// </summary>
        public bool RefreshTreeNode_Holiday(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            treenode.ToolTipText = "";
            msg = string.Empty;
            if (treenode.Checked == false)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    treenode.Text = GetTreeNodeText(nodeclass);
                }
                return true;
            }
            // A direct cast is used, so a baseClass of another type throws InvalidCastException to
            // the caller; only a null baseClass returns false.
            Holiday cLASS = (Holiday)nodeclass.baseClass;
            if (cLASS == null)
            {
                return false;
            }
            if (cLASS.GetHoliday(dlmsOper))
            {
                msg = "Read Holiday Success";
                // A null or empty spec_day_entry list is shown and exported as "Count:0" with no
                // detail rows and no tooltip, since the tooltip was cleared at the start.
                if (cLASS.spec_day_entry != null && cLASS.spec_day_entry.Count > 0)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = GetTreeNodeText(nodeclass) + "  Count:" + cLASS.spec_day_entry.Count.ToString();
                        // The tooltip repeats the node title and then lists every special day, one
                        // per line, through GetToolTipText_ShowHolidayDetail.
                        treenode.ToolTipText = GetToolTipText_ShowHolidayDetail(treenode.Text, cLASS);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { GetTreeNodeText(nodeclass), "  Count:" + cLASS.spec_day_entry.Count.ToString() });
                        // The summary row is written first, then a "Holiday Details:" row and one
                        // row per entry.
                        Export_ShowHolidayDetail(cLASS);
                    }
                }
                else
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = GetTreeNodeText(nodeclass) + "  Count:0";
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { GetTreeNodeText(nodeclass), "  Count:0" });
                    }
                }
                return true;
            }
            else
            {
                msg = "Read Holiday failed";
                return false;
            }
        }

        /// <summary>
        /// Writes the holiday table held in the node's NodeClass to the meter. An unchecked node is
        /// skipped and counts as success.
        /// </summary>
        public bool Set_Holiday(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool isOK = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                // Any failure in the casts, such as a Tag that is not a NodeClass, or an exception
                // from SetHoliday, is caught below and turned into a " Set failed:" message with a
                // false result.
                Holiday cLASS = (Holiday)((NodeClass)child.Tag).baseClass;
                if (cLASS != null)
                {
                    isOK = cLASS.SetHoliday(dlmsOper);
                    if (cLASS.spec_day_entry != null && cLASS.spec_day_entry.Count > 0)
                    {
                        // When entries exist, the message lists them after the OK or Failed status
                        // so the user can see what was sent.
                        msg = "Set " + child.Text + " " + (isOK ? "OK" : "Failed") + "\n  " + GetToolTipText_ShowHolidayDetail(child.Text, cLASS);
                    }
                    else
                    {
                        msg = "Set " + child.Text + " " + (isOK ? "OK" : "Failed");
                    }
                }
                else
                {
                    isOK = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                isOK = false;
            }
            return isOK;
        }

        public bool LoadXmlCreateTreeNode_Holiday(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // The saved "Name" attribute sets the text first. If it is missing, the exception
                // is rewrapped below with this method's name, and only the inner message is kept.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                Holiday cLASS = new Holiday();
                // Only the first child of xmlnode.FirstChild is deserialized, because of the
                // break. With no children, cLASS stays a new empty Holiday and nodeclass.baseClass
                // is left unchanged.
                foreach (XmlNode xmlitem in xmlnode.FirstChild)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument newDoc = new XmlDocument();
                        newDoc.LoadXml(xmlitem.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(Holiday));
                        newDoc.Save(stream);
                        stream.Position = 0;
                        cLASS = (Holiday)serializer.Deserialize(stream);
                        nodeclass.baseClass = cLASS;
                    }
                    break;
                }
                treenode.Tag = nodeclass;
                // The Name text set above is replaced with the title and OBIS form plus the entry
                // count. This assumes spec_day_entry is not null after deserialization; a null
                // list throws and is rewrapped.
                treenode.Text = GetTreeNodeText(nodeclass) + "  Count:" + cLASS.spec_day_entry.Count.ToString();
                treenode.ToolTipText = GetToolTipText_ShowHolidayDetail(treenode.Text, cLASS);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_Holiday:" + ex.Message);
            }
        }

        public XmlElement CreateXmlElement_Holiday(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // The result has the shape Function > Item(IsChecked) > serialized Holiday. Function
            // attributes come from SetAttributeNode, with "Holiday" as the type key used for this
            // kind of node.
            XmlElement xmlItem = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlItem, treenode.Text, nodeclass.tItle, "Holiday", treenode.Checked);
            Holiday classTempP = (Holiday)nodeclass.baseClass;
            XmlElement xmlSubItem = xmldoc.CreateElement("Item");
            xmlSubItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
            using (MemoryStream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Holiday));
                // The Holiday is serialized to bytes, parsed through xmldoc, and its root element
                // is attached under Item.
                serializer.Serialize(stream, classTempP);
                xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                xmlSubItem.AppendChild(xmldoc.DocumentElement);
            }
            xmlItem.AppendChild(xmlSubItem);
            return xmlItem;
        }

        private string GetToolTipText_ShowHolidayDetail(string title, Holiday holidayClass)
        {
            // Entries are numbered from 1 because the index is pre-incremented.
            string s = title + "\nHoliday Details:" + "\n";
            int index = 0;
            foreach (SpecialDay item in holidayClass.spec_day_entry)
            {
                s += "\n" + GetTreeNodeText_Holiday_SpecialDay(++index, item);
            }
            return s;
        }

        private void Export_ShowHolidayDetail(Holiday holidayClass)
        {
            SaveExportResult(new string[] { "Holiday Details:"});
            int index = 0;
            foreach (SpecialDay item in holidayClass.spec_day_entry)
            {
                SaveExportResult(new string[] { GetTreeNodeText_Holiday_SpecialDay(++index, item)});
            }
        }

        /// <summary>
        /// Turns one special day into a single text line. The date fields are hex text and are
        /// compared case-insensitively through ToUpper, so "fe" is handled the same as "FE".
        /// </summary>
        private string GetTreeNodeText_Holiday_SpecialDay(int iIndex, SpecialDay holiday)
        {
            string year = holiday.Year;
            // "FFFF" in Year and "FF" in Month, DayOfMonth or DayOfWeek are shown as " * ".
            if (year.ToUpper().CompareTo("FFFF") == 0)
            {
                year = " * ";
            }
            string month = holiday.Month;
            if (month.ToUpper().CompareTo("FF") == 0)
            {
                month = " * ";
            }
            string day = holiday.DayOfMonth;
            if (day.ToUpper().CompareTo("FF") == 0)
            {
                day = " * ";
            }
            else if (day.ToUpper().CompareTo("FD") == 0)
            {
                day = "2nd last";
            }
            else if (day.ToUpper().CompareTo("FE") == 0)
            {
                day = "last";
            }
            string week = holiday.DayOfWeek;
            if (week.ToUpper().CompareTo("FF") == 0)
            {
                week = " * ";
            }
            // The fields are padded for rough column alignment. For example, index 1, DayId 2,
            // Year "FFFF", Month "0C", Day "FE", Week "FF" gives "Index: 1  , DayId: 2  , Year:  *
            // , Month: 0C , Day: last , Week:  * ". Padding never cuts text that is longer than
            // the width.
            return string.Format("Index: {0}, DayId: {1}, Year: {2} , Month: {3} , Day: {4} , Week: {5}", iIndex.ToString().PadRight(3), holiday.DayId.ToString().PadRight(3), year.PadRight(4), month.PadRight(2), day.PadRight(2), week.PadRight(2));
        }
        #endregion
        
        #endregion

        #region //参数大类

        #region //Cetus02OpticalPortLockoutClass

        /// <summary>
        /// Reads the optical port lockout settings only for a checked node. An unchecked node is
        /// reset to its title and returns true without any meter access.
        /// </summary>
        public bool RefreshTreeNode_Cetus02OpticalPortLockoutClass(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            treenode.ToolTipText = "";
            msg = string.Empty;
            if (treenode.Checked == false)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    treenode.Text = GetTreeNodeText(nodeclass);
                }
                return true;
            }
            Cetus02OpticalPortLockoutClass cLASS = (Cetus02OpticalPortLockoutClass)nodeclass.baseClass;
            if (cLASS == null)
            {
                return false;
            }
            if (cLASS.Read(dlmsOper))
            {
                msg = "Read Optical Port Lockout Success";
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    // Both lockout values are shown in square brackets after the title, in the
                    // same format that LoadXmlCreateTreeNode_Cetus02OpticalPortLockoutClass uses
                    // for saved values.
                    treenode.Text = GetTreeNodeText(nodeclass) + "  [failed_association_attempts:" + cLASS.failed_association_attempts.ToString() + "; lockout_period:" + cLASS.lockout_period.ToString() + ";]";
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    // The export is written as three rows: the title on its own, then each value
                    // with a leading empty element and a label element.
                    SaveExportResult(new string[] { GetTreeNodeText(nodeclass) });
                    SaveExportResult(new string[] { "", "failed_association_attempts:", cLASS.failed_association_attempts.ToString()});
                    SaveExportResult(new string[] { "", "lockout_period:", cLASS.lockout_period.ToString()});
                }
                return true;
            }
            else
            {
                msg = "Read Optical Port Lockout failed";
                return false;
            }
        }

        /// <summary>
        /// Writes the lockout settings from the node's NodeClass using Set. An unchecked node
        /// returns true, and cast or call exceptions become a false result with a " Set failed:"
        /// message.
        /// </summary>
        public bool Set_Cetus02OpticalPortLockoutClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool isOK = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                Cetus02OpticalPortLockoutClass cLASS = (Cetus02OpticalPortLockoutClass)((NodeClass)child.Tag).baseClass;
                if (cLASS != null)
                {
                    isOK = cLASS.Set(dlmsOper);
                    msg = "Set " + child.Text + " " + (isOK ? "OK" : "Failed");
                }
                else
                {
                    isOK = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                isOK = false;
            }
            return isOK;
        }

        public bool LoadXmlCreateTreeNode_Cetus02OpticalPortLockoutClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // The Name attribute is set first and then replaced below by the title form. A
                // missing Name throws and is rewrapped with this method's name.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                Cetus02OpticalPortLockoutClass cLASS = new Cetus02OpticalPortLockoutClass();
                // Only the first child under xmlnode.FirstChild is used. Without one, default
                // values from a new Cetus02OpticalPortLockoutClass are displayed and
                // nodeclass.baseClass is not updated.
                foreach (XmlNode xmlitem in xmlnode.FirstChild)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument newDoc = new XmlDocument();
                        newDoc.LoadXml(xmlitem.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(Cetus02OpticalPortLockoutClass));
                        newDoc.Save(stream);
                        stream.Position = 0;
                        cLASS = (Cetus02OpticalPortLockoutClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = cLASS;
                    }
                    break;
                }
                treenode.Tag = nodeclass;
                treenode.Text = GetTreeNodeText(nodeclass) + "  [failed_association_attempts:" + cLASS.failed_association_attempts.ToString() + "; lockout_period:" + cLASS.lockout_period.ToString() + ";]";

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_Cetus02OpticalPortLockoutClass:" + ex.Message);
            }
        }

        public XmlElement CreateXmlElement_Cetus02OpticalPortLockoutClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Uses the same Function > Item > serialized object layout as the Holiday export, with
            // "Cetus02OpticalPortLockoutClass" as the type key.
            XmlElement xmlItem = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlItem, treenode.Text, nodeclass.tItle, "Cetus02OpticalPortLockoutClass", treenode.Checked);
            Cetus02OpticalPortLockoutClass classTempP = (Cetus02OpticalPortLockoutClass)nodeclass.baseClass;
            XmlElement xmlSubItem = xmldoc.CreateElement("Item");
            xmlSubItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
            using (MemoryStream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Cetus02OpticalPortLockoutClass));
                serializer.Serialize(stream, classTempP);
                xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                xmlSubItem.AppendChild(xmldoc.DocumentElement);
            }
            xmlItem.AppendChild(xmlSubItem);
            return xmlItem;
        }
        #endregion
        
        #region //MBusMasterPortSetupClass

        /// <summary>
        /// Only the communication speed is read for this object, and only when the node is checked.
        /// An unchecked node is reset to its title and returns true.
        /// </summary>
        public bool RefreshTreeNode_MBusMasterPortSetupClass(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            treenode.ToolTipText = "";
            msg = string.Empty;
            if (treenode.Checked == false)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    treenode.Text = GetTreeNodeText(nodeclass);
                }
                return true;
            }
            MBusMasterPortSetupClass cLASS = (MBusMasterPortSetupClass)nodeclass.baseClass;
            if (cLASS == null)
            {
                return false;
            }
            if (cLASS.ReadCommSpeed(dlmsOper))
            {
                msg = "Read MBus Master Port Setup Comm Speed Success";
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    // The speed is shown in square brackets, in the same format that
                    // LoadXmlCreateTreeNode_MBusMasterPortSetupClass uses, so loaded and freshly
                    // read nodes look alike.
                    treenode.Text = GetTreeNodeText(nodeclass) + "  [Comm Speed:" + cLASS.CommSpeed.ToString() + "]";
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    // Unlike the lockout export, the title and speed go into a single row.
                    SaveExportResult(new string[] { GetTreeNodeText(nodeclass), "  Comm Speed:" + cLASS.CommSpeed.ToString() });
                }
                return true;
            }
            else
            {
                msg = "Read MBus Master Port Setup Comm Speed failed";
                return false;
            }
        }

        /// <summary>
        /// Only SetCommSpeed is called, so communication speed is the only value this method
        /// writes. An unchecked node is skipped and counts as success.
        /// </summary>
        public bool Set_MBusMasterPortSetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool isOK = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                MBusMasterPortSetupClass cLASS = (MBusMasterPortSetupClass)((NodeClass)child.Tag).baseClass;
                if (cLASS != null)
                {
                    isOK = cLASS.SetCommSpeed(dlmsOper);
                    msg = "Set " + child.Text + " " + (isOK ? "OK" : "Failed");
                }
                else
                {
                    isOK = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                isOK = false;
            }
            return isOK;
        }

        public bool LoadXmlCreateTreeNode_MBusMasterPortSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                MBusMasterPortSetupClass cLASS = new MBusMasterPortSetupClass();
                // As with the other loaders, only the first saved child is deserialized. An empty
                // section leaves a default MBusMasterPortSetupClass, whose CommSpeed is still
                // shown.
                foreach (XmlNode xmlitem in xmlnode.FirstChild)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument newDoc = new XmlDocument();
                        newDoc.LoadXml(xmlitem.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(MBusMasterPortSetupClass));
                        newDoc.Save(stream);
                        stream.Position = 0;
                        cLASS = (MBusMasterPortSetupClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = cLASS;
                    }
                    break;
                }
                treenode.Tag = nodeclass;
                treenode.Text = GetTreeNodeText(nodeclass) + "  [Comm Speed:" + cLASS.CommSpeed.ToString() + "]";

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_MBusMasterPortSetupClass:" + ex.Message);
            }
        }

        public XmlElement CreateXmlElement_MBusMasterPortSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Builds Function > Item(IsChecked) > serialized object, with
            // "MBusMasterPortSetupClass" as the type key.
            XmlElement xmlItem = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlItem, treenode.Text, nodeclass.tItle, "MBusMasterPortSetupClass", treenode.Checked);
            MBusMasterPortSetupClass classTempP = (MBusMasterPortSetupClass)nodeclass.baseClass;
            XmlElement xmlSubItem = xmldoc.CreateElement("Item");
            xmlSubItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
            using (MemoryStream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MBusMasterPortSetupClass));
                serializer.Serialize(stream, classTempP);
                // The serialized bytes are decoded as UTF-8, the encoding the serializer wrote.
                xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                xmlSubItem.AppendChild(xmldoc.DocumentElement);
            }
            xmlItem.AppendChild(xmlSubItem);
            return xmlItem;
        }
        #endregion

        #endregion

        #region //Commands大类

        #region //ScriptTableClass

        /// <summary>
        /// Reads the script table through ReadDisconnectorScript, and only for a checked node. An
        /// unchecked node is reset to its title and returns true.
        /// </summary>
        public bool RefreshTreeNode_ScriptTableClass(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            treenode.ToolTipText = "";
            msg = string.Empty;
            if (treenode.Checked == false)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    treenode.Text = GetTreeNodeText(nodeclass);
                }
                return true;
            }
            ScriptTableClass cLASS = (ScriptTableClass)nodeclass.baseClass;
            if (cLASS == null)
            {
                return false;
            }
            if (cLASS.ReadDisconnectorScript(dlmsOper))
            {
                msg = "Read ScriptTable Success";
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    // A null or empty Scripts list is shown as "Count:0" without a tooltip.
                    // Otherwise the tooltip lists the scripts through GetToolTipText_ScriptTable.
                    if (cLASS != null && cLASS.Scripts != null && cLASS.Scripts.Count > 0)
                    {
                        treenode.Text = GetTreeNodeText(nodeclass) + "  Count:" + cLASS.Scripts.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_ScriptTable(treenode.Text, cLASS);
                    }
                    else
                    {
                        treenode.Text = GetTreeNodeText(nodeclass) + "  Count:0";
                    }
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    if (cLASS != null && cLASS.Scripts != null && cLASS.Scripts.Count > 0)
                    {
                        // Script table export rows start with an empty element before the title
                        // and count, while the Holiday summary row starts with the title.
                        SaveExportResult(new string[] { "", GetTreeNodeText(nodeclass), "  Count:" + cLASS.Scripts.Count.ToString() });
                        Export_ScriptTable(cLASS);
                    }
                    else
                    {
                        SaveExportResult(new string[] { "", GetTreeNodeText(nodeclass), "  Count:0"});
                    }
                    
                }
                return true;
            }
            else
            {
                // On failure, the error text from dlmsOper.GetClassDLMS is appended to msg
                // directly, with no separator.
                msg = "Read ScriptTable failed" + dlmsOper.GetClassDLMS.ErrorMessage;
                return false;
            }
        }

        /// <summary>
        /// Writes the scripts held in the node's NodeClass through SetScript. When scripts exist,
        /// their details follow the status in msg; exceptions give a false result with a " Set
        /// failed:" message.
        /// </summary>
        public bool Set_ScriptTableClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool isOK = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                ScriptTableClass cLASS = (ScriptTableClass)((NodeClass)child.Tag).baseClass;
                if (cLASS != null)
                {
                    isOK = cLASS.SetScript(dlmsOper);
                    if (cLASS != null && cLASS.Scripts != null && cLASS.Scripts.Count > 0)
                    {
                        msg = "Set " + child.Text + " " + (isOK ? "OK" : "Failed") + "\n  " + GetToolTipText_ScriptTable(child.Text, cLASS);
                    }
                    else
                    {
                        msg = "Set " + child.Text + " " + (isOK ? "OK" : "Failed");
                    }
                }
                else
                {
                    isOK = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                isOK = false;
            }
            return isOK;
        }

        public bool LoadXmlCreateTreeNode_ScriptTableClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                ScriptTableClass cLASS = new ScriptTableClass();
                // Only the first saved child is deserialized. A new ScriptTableClass is used when
                // there is none, and nodeclass.baseClass then stays as it was.
                foreach (XmlNode xmlitem in xmlnode.FirstChild)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument newDoc = new XmlDocument();
                        newDoc.LoadXml(xmlitem.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(ScriptTableClass));
                        newDoc.Save(stream);
                        stream.Position = 0;
                        cLASS = (ScriptTableClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = cLASS;
                    }
                    break;
                }
                treenode.Tag = nodeclass;
                // Shows the saved script count and builds the tooltip from the loaded scripts. A
                // null Scripts list throws here, and the exception is rewrapped with this method's
                // name.
                treenode.Text = GetTreeNodeText(nodeclass) + "  Count:" + cLASS.Scripts.Count.ToString();
                treenode.ToolTipText = GetToolTipText_ScriptTable(treenode.Text, cLASS);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_ScriptTableClass:" + ex.Message);
            }
        }

        #endregion
        #endregion
    }
}
