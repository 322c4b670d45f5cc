/*
 * Bridges meter parameter objects, a WinForms tree and an XML parameter file for batch setting.
 * For the time clock and the demand register, the object is stored as XmlSerializer output nested
 * under an element whose IsChecked and <name>_IsChecked attributes record which tree nodes were
 * ticked. Load methods deserialize that object, rebuild a parent node with one child per
 * attribute, and put the same object in the Tag of each child. Refresh methods find children by
 * substrings of their Text, read the attribute from the meter through DLMSOperator, then rewrite
 * the Text and/or pass the value to SaveExportResult. Set methods write ticked values back to the
 * meter. Because lookups rely on node Text, the label prefixes written at creation, load and
 * refresh must stay consistent.
 */
using AuthorizeDBAccess;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text;
using BLL;
using DAL;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region 对时时钟
        /// <summary>
        /// Rebuilds the time clock subtree from a Function element written by
        /// CreateXmlElement_TimeClock. The element's Name becomes the node text, its first child is
        /// the Item carrying the tick flags, and that Item's first child, if present, is the
        /// serialized TimeClock. Returns true on success. Any failure is rethrown as a new
        /// Exception whose message starts with the method name and carries only the original
        /// message text.
        /// </summary>
        public bool LoadXmlCreateTreeNode_TimeClock(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass, MeterClass meter)
        {
            try
            {
                // The Name attribute must exist on the element; if it is missing, the access
                // throws and the catch below rewraps the error.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                XmlNode nodeitem = xmlnode.FirstChild;
                // An empty name reads the Item's own flag. The other names match the
                // <name>_IsChecked attributes written on save.
                bool isChecked_Main = GetIsChecked_ByXml(nodeitem, "");
                bool isChecked_LogicalName = GetIsChecked_ByXml(nodeitem, "LogicalName");
                bool isChecked_DateTime = GetIsChecked_ByXml(nodeitem, "DateTime");
                bool isChecked_TimeZone = GetIsChecked_ByXml(nodeitem, "TimeZone");
                bool isChecked_DayLightBegin = GetIsChecked_ByXml(nodeitem, "DayLightBegin");
                bool isChecked_DayLightEnd = GetIsChecked_ByXml(nodeitem, "DayLightEnd");
                bool isChecked_Deviation = GetIsChecked_ByXml(nodeitem, "Deviation");
                bool isChecked_DayLightEnable = GetIsChecked_ByXml(nodeitem, "DayLightEnable");

                XmlNode getNode = nodeitem.FirstChild;

                // This is the fallback when the Item has no serialized child. The clock built from
                // the meter still supplies lstRight below, but nodeclass.baseClass keeps whatever
                // the caller set, and the child Tags receive that value.
                TimeClock timeClock = new TimeClock(meter);//赋予当前电能表的属性

                if (getNode != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // The node is copied into its own document and saved to a stream, so
                        // XmlSerializer reads it as a standalone document.
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(getNode.OuterXml);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(TimeClock));
                        xmlDoc.Save(stream);
                        // Save leaves the stream position at the end. Without rewinding,
                        // Deserialize would find no data and fail.
                        stream.Position = 0;
                        timeClock = (TimeClock)xmlSerializer.Deserialize(stream);
                        nodeclass.baseClass = timeClock;
                    }
                    nodeclass.baseClass = timeClock;
                }

                // The parent Tag holds the NodeClass wrapper, while each child Tag holds the
                // TimeClock itself.
                treenode.Tag = nodeclass;
                treenode.Checked = isChecked_Main;


                // A child is added only for the indices that CheckRight accepts on lstRight.
                // Indices 1, 2, 3, 5, 6, 7 and 8 are tested here and 4 is not; the save method
                // tests the same set, so load and save stay paired. Ticked children show 'Name :
                // value', and unticked ones show only the name.
                TreeNode CD = new TreeNode();

                // The first child uses the node created above. Each later block makes a fresh
                // node, so earlier children are not overwritten.
                if (Global.CheckRight(timeClock.lstRight, 1))
                {
                    if (isChecked_LogicalName)
                    { CD.Text = "LogicalName : " + timeClock.LogicalName; }
                    else
                    { CD.Text = "LogicalName"; }
                    CD.Checked = isChecked_LogicalName;
                    CD.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(CD);
                }
                if (Global.CheckRight(timeClock.lstRight, 2))
                {
                    CD = new TreeNode();
                    // Dates go through the shared custom formatter rather than ToString. The
                    // daylight saving begin and end below are formatted the same way.
                    if (isChecked_DateTime)
                    { CD.Text = "DateTime : " + Global.CustomDateTimeToDateTimeFormatString(timeClock.meterdatetime); }
                    else
                    { CD.Text = "DateTime"; }
                    CD.Checked = isChecked_DateTime;
                    CD.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(CD);
                }
                if (Global.CheckRight(timeClock.lstRight, 3))
                {
                    CD = new TreeNode();
                    if (isChecked_TimeZone)
                    { CD.Text = "TimeZone : " + timeClock.timezone.ToString(); }
                    else
                    { CD.Text = "TimeZone"; }
                    CD.Checked = isChecked_TimeZone;
                    CD.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(CD);
                }
                if (Global.CheckRight(timeClock.lstRight, 5))
                {
                    CD = new TreeNode();
                    if (isChecked_DayLightBegin)
                    { CD.Text = "DayLightBegin : " + Global.CustomDateTimeToDateTimeFormatString(timeClock.daylightbegin); }
                    else
                    { CD.Text = "DayLightBegin"; }
                    CD.Checked = isChecked_DayLightBegin;
                    CD.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(CD);
                }
                if (Global.CheckRight(timeClock.lstRight, 6))
                {
                    CD = new TreeNode();
                    if (isChecked_DayLightEnd)
                    { CD.Text = "DayLightEnd : " + Global.CustomDateTimeToDateTimeFormatString(timeClock.daylightend); }
                    else
                    { CD.Text = "DayLightEnd"; }
                    CD.Checked = isChecked_DayLightEnd;
                    CD.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(CD);
                }
                if (Global.CheckRight(timeClock.lstRight, 7))
                {
                    CD = new TreeNode();
                    if (isChecked_Deviation)
                    { CD.Text = "Deviation : " + timeClock.deviation.ToString(); }
                    else
                    { CD.Text = "Deviation"; }
                    CD.Checked = isChecked_Deviation;
                    CD.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(CD);
                }
                if (Global.CheckRight(timeClock.lstRight, 8))
                {
                    CD = new TreeNode();
                    if (isChecked_DayLightEnable)
                    { CD.Text = "DayLightEnable : " + (timeClock.daylightenable ? "True" : "False"); }
                    else
                    { CD.Text = "DayLightEnable"; }
                    CD.Checked = isChecked_DayLightEnable;
                    CD.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(CD);
                }


                return true;
            }
            catch (Exception exp)
            {
                throw (new Exception("LoadXmlCreateTreeNode_TimeClock:" + exp.Message));
            }
        }
        /// <summary>
        /// Serializes the time clock subtree to a Function element named after the tree node text,
        /// with BaseClass set to 'TimeClock'. When the node has children, an Item element gets the
        /// parent flag as '1' or '0' plus one &lt;name&gt;_IsChecked attribute per index that
        /// lstRight allows. The TimeClock object itself is then serialized under the Item. With no
        /// children, only the bare Function element is returned.
        /// </summary>
        public XmlElement CreateXmlElement_TimeClock(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement nodeFun = xmldoc.CreateElement("Function");
            SetAttributeNode(nodeFun, treenode.Text, nodeclass.tItle, "TimeClock", treenode.Checked);

            // The cast is unchecked, so nodeclass.baseClass must hold a TimeClock; any other type
            // makes an InvalidCastException leave this method.
            TimeClock timeclock = (TimeClock)nodeclass.baseClass;

            // The child count decides whether an Item with flags and the serialized object is
            // written at all.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement nodeitem = xmldoc.CreateElement("Item");
                nodeitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.CheckRight(timeclock.lstRight, 1))
                    nodeitem.SetAttribute("LogicalName_IsChecked", GetIsCheckedTreeNodeParent(treenode, "LogicalName", ""));
                if (Global.CheckRight(timeclock.lstRight, 2))
                    nodeitem.SetAttribute("DateTime_IsChecked", GetIsCheckedTreeNodeParent(treenode, "DateTime", ""));
                if (Global.CheckRight(timeclock.lstRight, 3))
                    nodeitem.SetAttribute("TimeZone_IsChecked", GetIsCheckedTreeNodeParent(treenode, "TimeZone", ""));
                if (Global.CheckRight(timeclock.lstRight, 5))
                    nodeitem.SetAttribute("DayLightBegin_IsChecked", GetIsCheckedTreeNodeParent(treenode, "DayLightBegin", ""));
                if (Global.CheckRight(timeclock.lstRight, 6))
                    nodeitem.SetAttribute("DayLightEnd_IsChecked", GetIsCheckedTreeNodeParent(treenode, "DayLightEnd", ""));
                if (Global.CheckRight(timeclock.lstRight, 7))
                    nodeitem.SetAttribute("Deviation_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Deviation", ""));
                if (Global.CheckRight(timeclock.lstRight, 8))
                    nodeitem.SetAttribute("DayLightEnable_IsChecked", GetIsCheckedTreeNodeParent(treenode, "DayLightEnable", ""));

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(TimeClock));
                    xmlSerializer.Serialize(stream, timeclock);
                    // LoadXml replaces all content of the caller's xmldoc with the serialized
                    // clock. This makes its root element belong to xmldoc, so it can be appended
                    // to nodeitem, which was created from the same document.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                    nodeitem.AppendChild(xmldoc.DocumentElement);
                }
                nodeFun.AppendChild(nodeitem);
            }
            return nodeFun;
        }
        #endregion

        /// <summary>
        /// Writes the common Function attributes: Name, Title, and IsChecked as '1' or '0'.
        /// BaseClass is added only for a non-empty value, so null or empty leaves the attribute
        /// absent rather than empty.
        /// </summary>
        public void SetAttributeNode(XmlElement node, string name, string title, string baseClass, bool isChecked)
        {
            node.SetAttribute("Name", name);
            node.SetAttribute("Title", title);
            node.SetAttribute("IsChecked", isChecked ? "1" : "0");
            if (!string.IsNullOrEmpty(baseClass))
            {
                node.SetAttribute("BaseClass", baseClass);
            }
        }

        #region Normal Class 
        /// <summary>
        /// Builds a label of the form 'Name (OBIS:x; ClassId:y; AttrId:z) ' with a trailing space.
        /// With isShowResult, the unitless result is appended in brackets. For example, Name 'A'
        /// with ResultNoUnit '12.5' ends in 'AttrId:2)  [12.5]', with two spaces.
        /// </summary>
        public string GetTreeNodeText_DataItem(DataItem DataItem, bool isShowResult = false)
        {
            string str = string.Format("{0} (OBIS:{1}; ClassId:{2}; AttrId:{3}) ", DataItem.Name, DataItem.OBIS, DataItem.ClassID, DataItem.Attribute);
            if (isShowResult)
            {
                str += " [" + DataItem.ResultNoUnit + "]";
            }
            return str;
        }
        /// <summary>
        /// Builds a label for a DataClass whose Value must be a List&lt;string&gt;; ClassId and
        /// AttrId are printed as the literal strings given. With isShowResult and at least two
        /// entries, the first two pass through Global.SplitBySpace and are joined with '_'. With
        /// fewer than two, the brackets stay empty as ' []', and entries after the second are never
        /// shown.
        /// </summary>
        public string GetTreeNodeText_DataItemList(SmartSet.Forms.ClassTemplate.DataClass DataItem, bool isShowResult = false)
        {
            string str = string.Format("{0} (OBIS:{1}; ClassId:{2}; AttrId:{3}) ", DataItem.Name, DataItem.oBis,"1","2");
            if (isShowResult)
            {
                string _result = "";
                // A Value of another type makes this cast throw, and a null Value throws at Count.
                List<string> result = (List<string>)DataItem.Value;
                if (result.Count > 1)
                {
                    _result += Global.SplitBySpace(result[0]) + "_";
                    _result += Global.SplitBySpace(result[1]);
                }

                str += " [" + _result + "]";
            }
            return str;
        }
        /// <summary>
        /// Formats the three phase thresholds with a leading space, so the result can be appended
        /// straight after a label.
        /// </summary>
        public string GetRoseThresholdClassResult(Forms.Configure.Rose.RoseThresholdClass DataItem)
        {
            return string.Format(" [L1:{0}; L2:{1}; L3:{2}]",DataItem.L1,DataItem.L2,DataItem.L3);
        }
        /// <summary>
        /// Overload for Rose thresholds with the same label shape as the DataItem version, but the
        /// result part lists L1, L2 and L3.
        /// </summary>
        public string GetTreeNodeText_DataItem(Forms.Configure.Rose.RoseThresholdClass DataItem, bool isShowResult = false)
        {
            string str = string.Format("{0} (OBIS:{1}; ClassId:{2}; AttrId:{3}) ", DataItem.name, DataItem.OBIS, DataItem.Classid, DataItem.AttrIndex);
            if (isShowResult)
            {
                str += GetRoseThresholdClassResult(DataItem);
            }
            return str;
        }
        /// <summary>
        /// 设置列表
        /// </summary>
        /// <param name="child">点击的节点</param>
        /// <param name="msg">返回的信息</param>
        public bool Set_DataItem(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // An unticked node counts as success with an empty message, so a batch loop can call
            // this for every child. Read-only items, whose showType is neither ST_All nor ST_Set,
            // also return true with a skip message. Empty, '--' or '/' values are treated as
            // unread and return false without contacting the meter. Otherwise data.Set writes
            // ResultNoUnit, and the message reports OK or Failed with the value. Exceptions,
            // including a Tag that is not a DataItem, become false with the exception text.
            bool result = false;
            msg = string.Empty;
            if (!child.Checked)
                return true;
            try
            {
                DataItem data = (DataItem)child.Tag;
                if (data.showType == EN_ShowType.ST_All || data.showType == EN_ShowType.ST_Set)
                {
                    if (string.IsNullOrEmpty(data.ResultNoUnit) || data.ResultNoUnit == "--" || data.ResultNoUnit == "/")
                    {
                        msg = " not set because value is null";
                        result = false;
                    }
                    else
                    {
                        result = data.Set(dlmsOper, data.ResultNoUnit, false);
                        msg = " Set " + (result ? "OK" : "Failed") + "\n Value = " + data.ResultNoUnit;
                    }
                }
                else
                {
                    result = true;
                    msg = "Skip Set,Only Read";
                }
            }
            catch (Exception exp)
            {
                msg = " Set failed: " + exp.Message;
                result = false;
            }
            return result;
        }
        public bool Set_RoseThresholdClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Follows the same contract for Rose thresholds. An unticked node is success, the
            // Tag's own Set writes its values, and the message shows the L1/L2/L3 values sent. Any
            // exception, including a Tag of the wrong type, returns false.
            bool result = false;
            msg = string.Empty;
            if (!child.Checked)
                return true;
            try
            {
                Forms.Configure.Rose.RoseThresholdClass data = (Forms.Configure.Rose.RoseThresholdClass)child.Tag;
                result = data.Set(dlmsOper);
                msg = " Set " + (result ? "OK" : "Failed") + "\n Value = " + GetRoseThresholdClassResult(data);
            }
            catch (Exception exp)
            {
                msg = " Set failed: " + exp.Message;
                result = false;
            }
            return result;
        }

        #endregion

        #region DemandRegisterClass
        public string GetTreeNodeText_DemandRegisterClass(DemandRegisterClass demandRegisterClass)
        {
            // The stored OBIS is held in hex and is converted by Common.Hex2OBISCode for display
            // only.
            return string.Format("{0} (OBIS:{1}) ", demandRegisterClass.Name, Common.Common.Hex2OBISCode(demandRegisterClass.oBis));
        }

        /// <summary>
        /// Adds one parent node for the register under treenode, plus one child per attribute.
        /// Every Tag points at the same register object, so the Refresh and Set methods can reach
        /// it from any child. The seven interface attributes appear only when
        /// Global.IsAllClassAttribute is set, and Period and NumberOfPeriods are always added last.
        /// Child texts are the bare names that the Refresh methods match with Contains.
        /// </summary>
        public void CreateTreeNode_DemandRegisterClass(TreeNode treenode, DemandRegisterClass demandRegisterClass)
        {
            TreeNode parentNode = new TreeNode();
            parentNode.Text = GetTreeNodeText_DemandRegisterClass(demandRegisterClass);
            parentNode.Tag = (object)demandRegisterClass;
            treenode.Nodes.Add(parentNode);

            TreeNode childNode;

            if (Global.IsAllClassAttribute)
            {
                // Each child needs its own TreeNode, because a node can belong to only one parent
                // collection.
                childNode = new TreeNode();
                childNode.Text = "logical_name";
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "current_average_value";
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "last_average_value";
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "scaler_unit";
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);


                childNode = new TreeNode();
                childNode.Text = "status";
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);


                childNode = new TreeNode();
                childNode.Text = "capture_time";
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);


                childNode = new TreeNode();
                childNode.Text = "start_time_current";
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);


            }

            childNode = new TreeNode();
            childNode.Text = "Period";
            childNode.Tag = (object)demandRegisterClass;
            parentNode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "NumberOfPeriods";
            childNode.Tag = (object)demandRegisterClass;
            parentNode.Nodes.Add(childNode);
        }

        /// <summary>
        /// treenode is the register's parent node. The method finds the first child whose text
        /// contains 'Period' but not 'NumberOfPeriods', resets its label, and reads the period only
        /// if that child is ticked. ReadType_onlyShow updates only the label, ReadType_onlyExport
        /// only calls SaveExportResult, and any other value does both. Returns true for a
        /// successful read or an unticked child, and false for a failed read, a null register or no
        /// matching child.
        /// </summary>
        public bool RefreshTreeNode_DemandRegisterClass_Period(DLMSOperator dlmsOper, TreeNode treenode, DemandRegisterClass demandRegisterClass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {

            msg = string.Empty;
            if (demandRegisterClass == null)
                return false;
            foreach (TreeNode child in treenode.Nodes)
            {
                // The exclusion is needed because 'NumberOfPeriods : 5' also contains 'Period' and
                // would otherwise be read as the period.
                if (child.Text.Contains("Period") && !child.Text.Contains("NumberOfPeriods"))
                {
                    // Resetting the label first means a failed read shows the bare name instead of
                    // a stale value.
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    { child.Text = "Period"; }
                    if (child.Checked)
                    {
                        if (demandRegisterClass.ReadPeriod(dlmsOper))
                        {
                            if (readType != Enum_ReadType.ReadType_onlyExport)
                            { child.Text = "Period : " + demandRegisterClass.Period.ToString(); }
                            if (readType != Enum_ReadType.ReadType_onlyShow)
                            { SaveExportResult(new string[] { "Period :", demandRegisterClass.Period.ToString() }); }
                            msg = "Read Period Success." + child.Text;
                            return true;
                        }
                        // The meter-side error text comes from the DLMS layer held by the
                        // operator.
                        msg = "Read Period failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                        return false;
                    }
                    else
                        return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Same flow as the Period variant, but for the NumberOfPeriods child. No exclusion is
        /// needed, since only that child contains the full name.
        /// </summary>
        public bool RefreshTreeNode_DemandRegisterClass_NumberOfPeriods(DLMSOperator dlmsOper, TreeNode treenode, DemandRegisterClass demandRegisterClass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {

            msg = string.Empty;
            if (demandRegisterClass == null)
                return false;
            foreach (TreeNode child in treenode.Nodes)
            {
                if (child.Text.Contains("NumberOfPeriods"))
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    { child.Text = "NumberOfPeriods"; }
                    if (child.Checked)
                    {
                        if (demandRegisterClass.ReadNumberOfPeriods(dlmsOper))
                        {
                            if (readType != Enum_ReadType.ReadType_onlyExport)
                            { child.Text = "NumberOfPeriods : " + demandRegisterClass.NumberOfPeriods.ToString(); }
                            if (readType != Enum_ReadType.ReadType_onlyShow)
                            { SaveExportResult(new string[] { "NumberOfPeriods :", demandRegisterClass.NumberOfPeriods.ToString() }); }
                            msg = "Read NumberOfPeriods Success." + child.Text;
                            return true;
                        }
                        msg = "Read NumberOfPeriods failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                        return false;
                    }
                    else
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the children in order and dispatches on label substrings. The logical_name and
        /// scaler_unit branches only update or export on a successful read and let the loop
        /// continue. Every other matched branch returns at once with success or failure. So with
        /// IsAllClassAttribute set and children in CreateTreeNode order, logical_name is read, then
        /// current_average_value is read and the method returns, and later children are not reached
        /// in that call. The seven full-mode branches read whether or not the child is ticked.
        /// </summary>
        public bool RefreshTreeNode_DemandRegisterClass(DLMSOperator dlmsOper, TreeNode treenode, DemandRegisterClass demandRegisterClass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {

            msg = string.Empty;
            if (demandRegisterClass == null)
                return false;
            foreach (TreeNode child in treenode.Nodes)
            {
                // Labels written here, such as 'logical_name:...', still contain the attribute
                // name, so a later refresh matches the same branch again.
                if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
                {
                    if (demandRegisterClass.ReadLogicalName(dlmsOper))
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        { child.Text = "logical_name:" + demandRegisterClass.LogicalName; }
                        // The export row for this attribute starts with an empty cell, unlike the
                        // two-cell rows of the value attributes.
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        { SaveExportResult(new string[] { "", "logical_name:", demandRegisterClass.LogicalName}); }
                    }
                }

                else if (Global.IsAllClassAttribute && child.Text.Contains("current_average_value"))
                {
                    if (demandRegisterClass.ReadCurrentAverageValue(dlmsOper))
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        { child.Text = "current_average_value : " + demandRegisterClass.CurrentAverageValue.ToString(); }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        { SaveExportResult(new string[] { "CurrentAverageValue :", demandRegisterClass.CurrentAverageValue.ToString() }); }
                        msg = "Read CurrentAverageValue Success." + child.Text;
                        return true;
                    }
                    msg = "Read CurrentAverageValue failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                    
                }
                else if (Global.IsAllClassAttribute && child.Text.Contains("last_average_value"))
                {
                    if (demandRegisterClass.ReadLastAverageValue(dlmsOper))
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        { child.Text = "last_average_value : " + demandRegisterClass.LastAverageValue.ToString(); }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        { SaveExportResult(new string[] { "last_average_value :", demandRegisterClass.LastAverageValue.ToString() }); }
                        msg = "Read last_average_value Success." + child.Text;
                        return true;
                    }
                    msg = "Read last_average_value failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                    
                }
                else if (Global.IsAllClassAttribute && child.Text.Contains("scaler_unit"))
                {
                    if (demandRegisterClass.ReadScaleUnit(dlmsOper))
                    {
                        // Scaler, unit text and unit id are joined into one string. It serves both
                        // as the label suffix and as the third export cell.
                        string _value = demandRegisterClass.Scaler + "    Unit:" + demandRegisterClass.Unit + "    UnitID:" + demandRegisterClass.UnitId;
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        { child.Text = "scaler_unit:Scaler:" + _value; }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        { SaveExportResult(new string[] { "", "scaler_unit:", _value }); }
                    }
                }
                else if (Global.IsAllClassAttribute && child.Text.Contains("status"))
                {
                    // This branch matches any label containing 'status'. None of the other
                    // attribute names contain that word, so the match cannot catch another child.
                    if (demandRegisterClass.ReadStatus(dlmsOper))
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        { child.Text = "status : " + demandRegisterClass.Status.ToString(); }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        { SaveExportResult(new string[] { "Status :", demandRegisterClass.Status.ToString() }); }
                        msg = "Read Status Success." + child.Text;
                        return true;
                    }
                    msg = "Read Status failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                   
                }
                else if (Global.IsAllClassAttribute && child.Text.Contains("capture_time"))
                {
                    if (demandRegisterClass.ReadCaptureTime(dlmsOper))
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        { child.Text = "capture_time : " + demandRegisterClass.CaptureTime.ToString(); }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        { SaveExportResult(new string[] { "capture_time :", demandRegisterClass.CaptureTime.ToString() }); }
                        msg = "Read capture_time Success." + child.Text;
                        return true;
                    }
                    msg = "Read capture_time failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                    
                }
                else if (Global.IsAllClassAttribute && child.Text.Contains("start_time_current"))
                {
                    if (demandRegisterClass.ReadStartTimeCurrent(dlmsOper))
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        { child.Text = "start_time_current : " + demandRegisterClass.StartTimeCurrent.ToString(); }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        { SaveExportResult(new string[] { "start_time_current :", demandRegisterClass.StartTimeCurrent.ToString() }); }
                        msg = "Read start_time_current Success." + child.Text;
                        return true;
                    }
                    msg = "Read start_time_current failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                    
                }

                else if (child.Text.Contains("Period") && !child.Text.Contains("NumberOfPeriods"))
                {
                    // This branch is reached only after the full-mode names fail to match. It uses
                    // the same exclusion and tick handling as
                    // RefreshTreeNode_DemandRegisterClass_Period.
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    { child.Text = "Period"; }
                    if (child.Checked)
                    {
                        if (demandRegisterClass.ReadPeriod(dlmsOper))
                        {
                            if (readType != Enum_ReadType.ReadType_onlyExport)
                            { child.Text = "Period : " + demandRegisterClass.Period.ToString(); }
                            if (readType != Enum_ReadType.ReadType_onlyShow)
                            { SaveExportResult(new string[] { "Period :", demandRegisterClass.Period.ToString() }); }
                            msg = "Read Period Success." + child.Text;
                            return true;
                        }
                        msg = "Read Period failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                        return false;
                    }
                    else
                        return true;
                }
                else if (child.Text.Contains("NumberOfPeriods"))
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    { child.Text = "NumberOfPeriods"; }
                    if (child.Checked)
                    {
                        if (demandRegisterClass.ReadNumberOfPeriods(dlmsOper))
                        {
                            if (readType != Enum_ReadType.ReadType_onlyExport)
                            { child.Text = "NumberOfPeriods : " + demandRegisterClass.NumberOfPeriods.ToString(); }
                            if (readType != Enum_ReadType.ReadType_onlyShow)
                            { SaveExportResult(new string[] { "NumberOfPeriods :", demandRegisterClass.NumberOfPeriods.ToString() }); }
                            msg = "Read NumberOfPeriods Success." + child.Text;
                            return true;
                        }
                        msg = "Read NumberOfPeriods failed." + dlmsOper.GetClassDLMS.ErrorMessage;
                        return false;
                    }
                    else
                        return true;
                }

            }
            // Reached when no child hit a returning branch, including when only logical_name and
            // scaler_unit were seen. The result is false even if those reads succeeded.
            return false;
        }


        /// <summary>
        /// 设置列表
        /// </summary>
        /// <param name="child">点击的节点</param>
        /// <param name="msg">返回的信息</param>
        public bool Set_DemandRegisterClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Writes the ticked Period or NumberOfPeriods child back to the meter, using the
            // values already held in the register object, such as those deserialized from the
            // parameter file. Unticked children return true. Any other ticked child, such as
            // logical_name, matches neither branch and returns false with an empty message. A null
            // Tag gives an explicit error, and a Tag of another type throws on the cast and is
            // caught as a failure.
            bool result = false;
            msg = string.Empty;
            if (!child.Checked)
                return true;
            try
            {

                DemandRegisterClass demandRegister = (DemandRegisterClass)child.Tag;
                if (demandRegister != null)
                {
                    if (child.Text.Contains("Period") && !child.Text.Contains("NumberOfPeriods"))
                    {
                        result = demandRegister.SetPeriod(dlmsOper);
                        // The message includes the value sent, so a failure report still shows
                        // what was attempted.
                        msg = " Set Period " + (result ? "OK" : "Failed") + "\n Period = " + demandRegister.Period.ToString();
                    }
                    else if (child.Text.Contains("NumberOfPeriods"))
                    {
                        result = demandRegister.SetNumberOfPeriods(dlmsOper);
                        msg = " Set NumberOfPeriods " + (result ? "OK" : "Failed") + "\n NumberOfPeriods = " + demandRegister.NumberOfPeriods.ToString();
                    }
                }
                else
                {
                    result = false;
                    msg = "Error:DemandRegisterClass is null";
                }
            }
            catch (Exception exp)
            {
                msg = " Set failed: " + exp.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Reverses the save format: xmlitem's first child is the serialized register, and
        /// xmlitem's own attributes hold the tick flags. The flags are read with an empty name for
        /// the parent and with each attribute name for the children. Children are built in the same
        /// order and with the same names as in CreateTreeNode_DemandRegisterClass, so the Refresh
        /// and Set methods find them. The parent is attached to treenode only after all children
        /// exist, and the deserialized register is returned.
        /// </summary>
        public DemandRegisterClass LoadXmlCreateTreeNode_DemandRegisterClass(TreeNode treenode, XmlNode xmlitem)
        {
            DemandRegisterClass demandRegisterClass = null;
            using (MemoryStream stream = new MemoryStream())
            {
                XmlDocument xmlDoc = new XmlDocument();
                // xmlitem must have a child element. If it is missing, this line throws and
                // nothing is added to the tree.
                xmlDoc.LoadXml(xmlitem.FirstChild.OuterXml);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DemandRegisterClass));
                xmlDoc.Save(stream);
                // The stream is rewound for the same reason as in the time clock loader: Save left
                // the position at the end.
                stream.Position = 0;
                demandRegisterClass = (DemandRegisterClass)xmlSerializer.Deserialize(stream);
            }

            TreeNode parentNode = new TreeNode();
            parentNode.Text = GetTreeNodeText_DemandRegisterClass(demandRegisterClass);
            parentNode.Checked = GetIsChecked_ByXml(xmlitem, "");
            parentNode.Tag = (object)demandRegisterClass;


            //create childNode
            TreeNode childNode;
            bool isChecked_Main;
            bool isChecked_Main1;
            bool isChecked_Main2;


            if (Global.IsAllClassAttribute)
            {
                childNode = new TreeNode();
                childNode.Text = "logical_name";
                isChecked_Main = GetIsChecked_ByXml(xmlitem, childNode.Text);
                if (isChecked_Main)
                {
                    // Ticked full-mode children show the stored value after ':' with no spaces, a
                    // different shape from the ' : ' used by the Refresh methods. Both shapes keep
                    // the attribute name, so matching still works.
                    childNode.Text = "logical_name:" + demandRegisterClass.LogicalName;
                }
                childNode.Checked = isChecked_Main;
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "current_average_value";
                isChecked_Main = GetIsChecked_ByXml(xmlitem, childNode.Text);
                if (isChecked_Main)
                {
                    childNode.Text = "current_average_value:" + demandRegisterClass.CurrentAverageValue.ToString();
                }
                childNode.Checked = isChecked_Main;
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "last_average_value";
                isChecked_Main = GetIsChecked_ByXml(xmlitem, childNode.Text);
                if (isChecked_Main)
                {
                    childNode.Text = "last_average_value:" + demandRegisterClass.LastAverageValue.ToString();
                }
                childNode.Checked = isChecked_Main;
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "scaler_unit";
                isChecked_Main = GetIsChecked_ByXml(xmlitem, childNode.Text);
                if (isChecked_Main)
                {
                    // Unlike the refresh label, this one has no UnitID part.
                    childNode.Text = "scaler_unit:Scaler:" + demandRegisterClass.Scaler + "    Unit:" + demandRegisterClass.Unit;
                }
                childNode.Checked = isChecked_Main;
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "status";
                isChecked_Main = GetIsChecked_ByXml(xmlitem, childNode.Text);
                if (isChecked_Main)
                {
                    childNode.Text = "status:" + demandRegisterClass.Status.ToString();
                }
                childNode.Checked = isChecked_Main;
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "capture_time";
                isChecked_Main = GetIsChecked_ByXml(xmlitem, childNode.Text);
                if (isChecked_Main)
                {
                    childNode.Text = "capture_time:" + demandRegisterClass.CaptureTime.ToString();
                }
                childNode.Checked = isChecked_Main;
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);

                childNode = new TreeNode();
                childNode.Text = "start_time_current";
                isChecked_Main = GetIsChecked_ByXml(xmlitem, childNode.Text);
                if (isChecked_Main)
                {
                    childNode.Text = "start_time_current:" + demandRegisterClass.StartTimeCurrent.ToString();
                }
                childNode.Checked = isChecked_Main;
                childNode.Tag = (object)demandRegisterClass;
                parentNode.Nodes.Add(childNode);
            }

            childNode = new TreeNode();
            // Only these two children get a ' : value' label here, and only when ticked. An
            // unticked child keeps the bare name that Set and Refresh match.
            isChecked_Main1 = GetIsChecked_ByXml(xmlitem, "Period");
            if (isChecked_Main1)
            {
                childNode.Text = "Period : " + demandRegisterClass.Period.ToString();
            }
            else
            {
                childNode.Text = "Period";
            }
            childNode.Checked = isChecked_Main1;
            childNode.Tag = (object)demandRegisterClass;
            parentNode.Nodes.Add(childNode);

            childNode = new TreeNode();
            isChecked_Main2 = GetIsChecked_ByXml(xmlitem, "NumberOfPeriods");
            if (isChecked_Main2)
            {
                childNode.Text = "NumberOfPeriods : " + demandRegisterClass.NumberOfPeriods.ToString();
            }
            else
            {
                childNode.Text = "NumberOfPeriods";
            }
            childNode.Checked = isChecked_Main2;
            childNode.Tag = (object)demandRegisterClass;
            parentNode.Nodes.Add(childNode);

            treenode.Nodes.Add(parentNode);

            return demandRegisterClass;

        }
        #endregion

        #region ExtendedRegisterClass
        public string GetTreeNodeText_ExtendedRegisterClass(ExtendedRegisterClass extendedRegisterClass)
        {
            // Uses the same label form as the demand register: the name plus the OBIS converted
            // from hex.
            return string.Format("{0} (OBIS:{1}) ", extendedRegisterClass.Name, Common.Common.Hex2OBISCode(extendedRegisterClass.oBis));
        }

        /// <summary>
        /// Builds the extended register subtree in attribute order. Value, status and capture_time
        /// are always added; logical_name and scaler_unit are added only with
        /// Global.IsAllClassAttribute. Each child is tagged with the same register object.
        /// </summary>
        public void CreateTreeNode_ExtendedRegisterClass(TreeNode treenode, ExtendedRegisterClass extendedRegisterClass)
        {
            TreeNode parentNode = new TreeNode();
            parentNode.Text = GetTreeNodeText_ExtendedRegisterClass(extendedRegisterClass);
            parentNode.Tag = (object)extendedRegisterClass;
            treenode.Nodes.Add(parentNode);

            TreeNode childNode;
            if (Global.IsAllClassAttribute)
            {
                childNode = new TreeNode();
                childNode.Text = "logical_name";
                childNode.Tag = (object)extendedRegisterClass;
                parentNode.Nodes.Add(childNode);
            }

            childNode = new TreeNode();
            childNode.Text = "value";
            childNode.Tag = (object)extendedRegisterClass;
            parentNode.Nodes.Add(childNode);

            if (Global.IsAllClassAttribute)
            {
                childNode = new TreeNode();
                childNode.Text = "scaler_unit";
                childNode.Tag = (object)extendedRegisterClass;
                parentNode.Nodes.Add(childNode);
            }

            childNode = new TreeNode();
            childNode.Text = "status";
            childNode.Tag = (object)extendedRegisterClass;
            parentNode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "capture_time";
            childNode.Tag = (object)extendedRegisterClass;
            parentNode.Nodes.Add(childNode);
        }
        #endregion
    }

}
