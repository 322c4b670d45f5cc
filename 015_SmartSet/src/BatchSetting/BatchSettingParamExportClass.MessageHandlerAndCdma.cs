/*
 * Reads, shows, exports and saves to XML the configuration-tree entries for a message-handler
 * object and a CDMA diagnostic object, and builds tree nodes, tooltips and export rows for a PPP
 * setup object. Each child TreeNode stands for one attribute and is found by substrings of its
 * Text. The create or load methods give children bare labels, RefreshTreeNode reads the attribute
 * through the DLMSOperator and appends the value to the label, InitRefreshTreeNode strips the
 * value again, and Set writes a checked node's attribute back from the object held in its Tag.
 * readType decides whether a refresh updates the tree, the rows sent to SaveExportResult, or both.
 * CreateXmlElement stores check flags and an XML-serialized copy of the class object, and
 * LoadXmlCreateTreeNode deserializes that copy to rebuild the nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BLL;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;

using SmartSet.Forms.Configure.Amber;
using Melsazo.DLMS;

using Melsazo;

using System.Xml.Serialization;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region //ListStruct_Cetus02_senders_and_actions   list_of_senders_and_actions;
        /// <summary>
        /// 得到字符串文本
        /// </summary>
        /// <param name="cetus02MessageHandlerClass"></param>
        /// <returns></returns>
        private string GetText_Cetus02MessageHandlerClass_Listening_window(SmartSet.Forms.Cetus.Cetus02MessageHandlerClass cetus02MessageHandlerClass)
        {
            // Builds the label shown after a read and reused in the Set message. The prefix's
            // trailing space plus the format's two leading spaces give three spaces, e.g.
            // "Listening_window:   start_time:A; end_time:B", where A and B are the two times
            // formatted by Global.CustomDateTimeToDateTimeFormatString.
            return "Listening_window: " + string.Format("  start_time:{0}; " +
                                   "end_time:{1}",
                        Global.CustomDateTimeToDateTimeFormatString(cetus02MessageHandlerClass.Listening_window_start_time),
                        Global.CustomDateTimeToDateTimeFormatString(cetus02MessageHandlerClass.Listening_window_end_time)
                        );
        }
        /// <summary>
        /// Writes three export rows: a heading, then one row per time. The leading empty entries
        /// push the heading one slot in and the name/value pairs two slots in, matching the nesting
        /// used by the other exports here.
        /// </summary>
        private void Export_Cetus02MessageHandlerClass_Listening_window(SmartSet.Forms.Cetus.Cetus02MessageHandlerClass cetus02MessageHandlerClass)
        {
            SaveExportResult(new string[] { "", "Listening_window: " });
            SaveExportResult(new string[] { "", "", "start_time", Global.CustomDateTimeToDateTimeFormatString(cetus02MessageHandlerClass.Listening_window_start_time) });
            SaveExportResult(new string[] { "", "", "end_time", Global.CustomDateTimeToDateTimeFormatString(cetus02MessageHandlerClass.Listening_window_end_time) });
        }
        //ListStruct_Cetus02_senders_and_actions   list_of_senders_and_actions
        private string GetToolTipText_ListStruct_Cetus02_senders_and_actions(string title, List<SmartSet.Forms.Cetus.Struct_Cetus02_senders_and_actions> list_of_senders_and_actions)
        {
            // Returns an empty tooltip for a null or empty list, so a node labelled "Count:0" gets
            // no details.
            if (list_of_senders_and_actions == null || list_of_senders_and_actions.Count == 0)
            {
                return "";
            }
            // The tooltip starts with the caller's title, usually the node text such as
            // "list_of_senders_and_actions    Count:2", and then has one line per entry.
            string strvalue = title + "\nDetails:\n";
            if (list_of_senders_and_actions != null)
            {
                foreach (SmartSet.Forms.Cetus.Struct_Cetus02_senders_and_actions m in list_of_senders_and_actions)
                {
                    SmartSet.Forms.Cetus.Struct_Cetus02_senders_and_actions item = m;
                    // One line per entry: the caller_id, then the class_id, logical_name,
                    // attribute_id and index of the executed script's reference, then the script
                    // selector.
                    strvalue = strvalue + "caller_id:" + item.caller_id + "  class_id:" + item.executed_script.script_logical_name.class_id + "  logical_name:" + item.executed_script.script_logical_name.logical_name.ToString() + "  attribute_id:" + item.executed_script.script_logical_name.attribute_id + "  index:" + item.executed_script.script_logical_name.index + "  script_selector:" + item.executed_script.script_selector + "\n";
                }
            }
            return strvalue;
        }
        /// <summary>
        /// 刷新读数
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="cetus02MessageHandlerClass"></param>
        /// <param name="readType"></param>
        /// <param name="issavetobin"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_Cetus02MessageHandlerClass(BLL.DLMSOperator dlmsOper, TreeNode child, SmartSet.Forms.Cetus.Cetus02MessageHandlerClass cetus02MessageHandlerClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            // Stays false when the label matches no known attribute, so an unrecognised child
            // reports a failed refresh.
            bool result = false;
            //对象类存储
            if (readType != Enum_ReadType.ReadType_onlyExport)
                child.Tag = cetus02MessageHandlerClass;
            // Dispatch uses Contains on the label, so it still matches after a refresh has
            // appended a value, e.g. "Listening_window:   start_time:...". InitRefreshTreeNode
            // relies on the same names.
            if (child.Text.Contains("Listening_window"))
            {
                // The tree and export are updated only after a successful read, so a failed read
                // leaves the previous label in place.
                result = cetus02MessageHandlerClass.Read2_Listening_window(dlmsOper);
                if (result)
                {
                    // ReadType_onlyExport skips every tree change, including the Tag assignment
                    // above, and ReadType_onlyShow skips every export row. Any other readType does
                    // both.
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = GetText_Cetus02MessageHandlerClass_Listening_window(cetus02MessageHandlerClass);
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        Export_Cetus02MessageHandlerClass_Listening_window(cetus02MessageHandlerClass);
                    // When saving to bin, the returned result becomes the outcome of the Set call
                    // with its flag true, so a good read followed by a failed save reports false.
                    if (issavetobin)
                        result = cetus02MessageHandlerClass.Set2_Listening_window(dlmsOper, true);
                }
                return result;
            }
            else if (child.Text.Contains("Message_content"))
            {
                // This attribute is only read and, if requested, saved. Its label and export rows
                // are not touched, and InitRefreshTreeNode and CreateXmlElement have no branch or
                // attribute for it.
                result = cetus02MessageHandlerClass.Read3_Message_content(dlmsOper);
                if (result)
                {
                    if (issavetobin)
                        result = cetus02MessageHandlerClass.Set3_Message_content(dlmsOper, true);
                }
                return result;
            }
            else if (child.Text.Contains("list_of_senders_and_actions"))
            {
                // The list is read into cetus02MessageHandlerClass.list_of_senders_and_actions,
                // which the lines below take as mylist.
                result = cetus02MessageHandlerClass.Read4_list_of_senders_and_actions(dlmsOper);
                if (result)
                {
                    string strvalue = string.Empty;
                    List<SmartSet.Forms.Cetus.Struct_Cetus02_senders_and_actions> mylist = cetus02MessageHandlerClass.list_of_senders_and_actions;
                    // A null list and an empty list both show as "Count:0". Three entries give
                    // "Count:3".
                    if (mylist == null || mylist.Count == 0)
                    {
                        strvalue = "Count:0";
                    }
                    else
                    {
                        strvalue = "Count:" + mylist.Count.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // The label is set before the tooltip is built because the tooltip uses
                        // the new label as its title, e.g. "list_of_senders_and_actions
                        // Count:3".
                        child.Text = "list_of_senders_and_actions" + "    " + strvalue;
                        child.ToolTipText = GetToolTipText_ListStruct_Cetus02_senders_and_actions(child.Text, mylist);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The count row is written even for an empty list. The details call below
                        // writes nothing in that case.
                        SaveExportResult(new string[] { "", "list_of_senders_and_actions: ", strvalue });
                        Export_ListStruct_Cetus02_senders_and_actions("list_of_senders_and_actions: ", mylist);
                    }
                    if (issavetobin)
                        result = cetus02MessageHandlerClass.Set4_list_of_senders_and_actions(dlmsOper, true);
                }
                return result;
            }
            return result;


        }

        /// <summary>
        /// Writes a heading row ending in " Details:" and then one row per entry, with the same
        /// fields as the tooltip line. A null or empty list produces no rows.
        /// </summary>
        private void Export_ListStruct_Cetus02_senders_and_actions(string title, List<SmartSet.Forms.Cetus.Struct_Cetus02_senders_and_actions> list_of_senders_and_actions)
        {
            //执行操作列表
            if (list_of_senders_and_actions == null || list_of_senders_and_actions.Count == 0)
            {
                return;
            }
            SaveExportResult(new string[] { "", title + " Details:" });

            //存储
            if (list_of_senders_and_actions != null)
            {
                foreach (SmartSet.Forms.Cetus.Struct_Cetus02_senders_and_actions item in list_of_senders_and_actions)
                {
                    string[] strS3 = new string[] { "", "", "caller_id:" + item.caller_id + "  class_id:" + item.executed_script.script_logical_name.class_id + "  logical_name:" + item.executed_script.script_logical_name.logical_name.ToString() + "  attribute_id:" + item.executed_script.script_logical_name.attribute_id + "  index:" + item.executed_script.script_logical_name.index + "  script_selector:" + item.executed_script.script_selector };
                    SaveExportResult(strS3);
                }
            }
        }
        /// <summary>
        /// Writes the object's value for one checked child back to the device. The object comes
        /// from child.Tag, which RefreshTreeNode or the load path set, so the values written are
        /// those last read or loaded.
        /// </summary>
        public bool Set_Cetus02MessageHandlerClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Only the Listening_window and list_of_senders_and_actions labels are handled. Any
            // other checked child keeps result false and an empty msg.
            bool result = false;
            msg = string.Empty;
            //非选中状态,直接退出
            if (!child.Checked)
                return true;
            try
            {
                // If the Tag holds another type, the cast throws and the catch below turns the
                // exception into a "Set failed" message instead of letting it escape.
                SmartSet.Forms.Cetus.Cetus02MessageHandlerClass baseClass = (SmartSet.Forms.Cetus.Cetus02MessageHandlerClass)child.Tag;
                if (baseClass != null)
                {
                    //自定义
                    if (child.Text.Contains("Listening_window"))
                    {
                        // The false flag marks a write to the device, while RefreshTreeNode passes
                        // true when saving to bin.
                        result = baseClass.Set2_Listening_window(dlmsOper, false);
                        msg = "Set Listening_window " + (result ? "OK" : "Failed")
                            + "\n  " + GetText_Cetus02MessageHandlerClass_Listening_window(baseClass);
                    }
                    else if (child.Text.Contains("list_of_senders_and_actions"))
                    {
                        result = baseClass.Set4_list_of_senders_and_actions(dlmsOper, false);
                        // The message holds the outcome and the list details. The tooltip helper
                        // uses the current label as its title and returns an empty string for an
                        // empty list.
                        msg = "Set list_of_senders_and_actions " + (result ? "OK" : "Failed")
                            + "\n  list_of_senders_and_actions: " + GetToolTipText_ListStruct_Cetus02_senders_and_actions(child.Text, baseClass.list_of_senders_and_actions);
                    }
                }
                else
                {
                    result = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ee)
            {
                msg = " Set failed: " + ee.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Resets a child's label to its bare attribute name, so stale values vanish before a new
        /// refresh and the Contains dispatch still finds the attribute. Labels matching neither
        /// name are left unchanged.
        /// </summary>
        public void InitRefreshTreeNode_Cetus02MessageHandlerClass(TreeNode child)
        {
            if (child.Text.Contains("Listening_window"))
            {
                child.Text = "Listening_window";
                return;
            }
            else if (child.Text.Contains("list_of_senders_and_actions"))
            {
                child.Text = "list_of_senders_and_actions";
                return;
            }
        }

        /// <summary>
        /// 创建Cetus02MessageHandlerClass节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public System.Xml.XmlElement CreateXmlElement_Cetus02MessageHandlerClass(TreeNode treenode, NodeClass nodeclass, System.Xml.XmlDocument xmldoc)
        {
            // The Function element records the node's name, title, the class name
            // "Cetus02MessageHandlerClass" and its check state via SetAttributeNode.
            System.Xml.XmlElement element = xmldoc.CreateElement("Function");
            SetAttributeNode(element, treenode.Text, nodeclass.tItle, "Cetus02MessageHandlerClass", treenode.Checked);
            // The cast goes through object, so a baseClass of another type throws
            // InvalidCastException here and the exception reaches the caller.
            SmartSet.Forms.Cetus.Cetus02MessageHandlerClass baseClass = (SmartSet.Forms.Cetus.Cetus02MessageHandlerClass)(object)nodeclass.baseClass;
            //子节点处理
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                // Item holds the parent's check flag as "1" or "0", one attribute per child name
                // written by SetAttribute, and the serialized object as its only child element.
                System.Xml.XmlElement item = xmldoc.CreateElement("Item");
                item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                SetAttribute(item, treenode, "Listening_window", "");
                SetAttribute(item, treenode, "list_of_senders_and_actions", "");
                using (MemoryStream ms = new MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.Cetus.Cetus02MessageHandlerClass));
                    xs.Serialize(ms, baseClass);
                    // The serialized bytes are decoded as UTF-8 and parsed into xmldoc, whose
                    // earlier content is replaced. element and item survive because they have not
                    // been attached to xmldoc. The new root is then moved under Item.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    item.AppendChild(xmldoc.DocumentElement);
                }
                // Item is attached to the Function element but element itself is returned
                // unattached, and the caller decides where it goes.
                element.AppendChild(item);
            }
            return element;
        }
        #endregion

        #region //SmartSet.Forms.Configure.Amber.CDMADiagnosticClass
        /// <summary>
        /// Adds the seven attribute children in a fixed order. Each child's Tag is the same
        /// baseClass object, so a read through any child fills that shared instance.
        /// </summary>
        public void CreateTreeNode_CDMADiagnosticClass(TreeNode treenode, NodeClass nodeclass)
        {
            // The labels here are bare names, and RefreshTreeNode, InitRefreshTreeNode and
            // CreateXmlElement match against these same strings.
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode item = new TreeNode();
            item.Text = "operator";
            item.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(item);

            item = new TreeNode();
            item.Text = "status";
            item.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(item);

            item = new TreeNode();
            item.Text = "cs_attachment";
            item.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(item);

            item = new TreeNode();
            item.Text = "ps_status";
            item.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(item);

            item = new TreeNode();
            item.Text = "cell_info";
            item.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(item);

            item = new TreeNode();
            item.Text = "adjacent_cells";
            item.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(item);

            item = new TreeNode();
            item.Text = "capture_time";
            item.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(item);
        }
        /// <summary>
        /// Rebuilds the CDMA node from a Function element written by CreateXmlElement: the first
        /// child is Item, and Item's first child is the serialized object. Child labels include
        /// stored values only where the child was saved as checked.
        /// </summary>
        public bool LoadXmlCreateTreeNode_CDMADiagnosticClass(TreeNode treenode, System.Xml.XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // Missing Name or Item nodes raise exceptions here, and the catch below rethrows
                // them to the caller.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                System.Xml.XmlNode xmlnodeChild = xmlnode.FirstChild;
                System.Xml.XmlNode xmlnodeChildData = xmlnodeChild.FirstChild;
                // Starts from a fresh instance, so if Item has no serialized child the labels are
                // built from default values and nodeclass.baseClass keeps whatever it held before.
                SmartSet.Forms.Configure.Amber.CDMADiagnosticClass myClass = new SmartSet.Forms.Configure.Amber.CDMADiagnosticClass();
                if (xmlnodeChildData != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        //先加载节点
                        System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                        // The fragment is loaded into its own document so it can be saved as a
                        // complete XML stream for XmlSerializer.
                        xd.LoadXml(xmlnodeChildData.OuterXml);
                        //反序列化
                        System.Xml.Serialization.XmlSerializer ds = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.Configure.Amber.CDMADiagnosticClass));
                        //把存储的转换成一个XML文件至于一个stream里   
                        xd.Save(stream);
                        //把游标初始化到内存开始位置  
                        stream.Position = 0;
                        //生成类
                        myClass = (SmartSet.Forms.Configure.Amber.CDMADiagnosticClass)ds.Deserialize(stream);
                        // The deserialized object replaces nodeclass.baseClass, and each child
                        // below takes it as its Tag so a later Set or refresh uses the loaded
                        // values.
                        nodeclass.baseClass = myClass;
                    }
                }
                // The parent's Tag holds the NodeClass wrapper while the children hold the class
                // object itself, the same split CreateXmlElement relies on when it reads
                // nodeclass.baseClass.
                treenode.Tag = nodeclass;
                TreeNode item = new TreeNode();
                item.Text = "operator";
                // GetIsChecked_ByXml is given Item and the bare child name, the same name
                // CreateXmlElement passed to SetAttribute when saving.
                bool ischecked = GetIsChecked_ByXml(xmlnodeChild, item.Text);
                if (ischecked)
                    item.Text = "operator: " + myClass.GdOperator;
                item.Checked = ischecked;
                item.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(item);

                item = new TreeNode();
                item.Text = "status";
                ischecked = GetIsChecked_ByXml(xmlnodeChild, item.Text);
                if (ischecked)
                    item.Text = "status: " + myClass.Status;
                item.Checked = ischecked;
                item.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(item);

                item = new TreeNode();
                item.Text = "cs_attachment";
                ischecked = GetIsChecked_ByXml(xmlnodeChild, item.Text);
                if (ischecked)
                    item.Text = "cs_attachment: " + myClass.CsAttachment;
                item.Checked = ischecked;
                item.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(item);

                item = new TreeNode();
                item.Text = "ps_status";
                ischecked = GetIsChecked_ByXml(xmlnodeChild, item.Text);
                if (ischecked)
                    item.Text = "ps_status: " + myClass.PsStatus;
                item.Checked = ischecked;
                item.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(item);

                item = new TreeNode();
                item.Text = "cell_info";
                ischecked = GetIsChecked_ByXml(xmlnodeChild, item.Text);
                // Uses the same format as RefreshTreeNode, e.g. CellID 12, LocationID 3,
                // SignalQuality 20 and Ber 0 give "cell_info:   cell_ID:12, location_ID:3,
                // signal_quality:20, ber:0".
                if (ischecked)
                    item.Text = "cell_info: "
                        + string.Format("  cell_ID:{0}, location_ID:{1}, signal_quality:{2}, ber:{3}"
                        , myClass.GdCellInfoType.AdjacentCellInfo.CellID, myClass.GdCellInfoType.LocationID, myClass.GdCellInfoType.AdjacentCellInfo.SignalQuality, myClass.GdCellInfoType.Ber);
                item.Checked = ischecked;
                item.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(item);

                item = new TreeNode();
                item.Text = "adjacent_cells";
                ischecked = GetIsChecked_ByXml(xmlnodeChild, item.Text);
                if (ischecked)
                {
                    string strvalue = string.Empty;
                    List<AdjacentCellInfoType> mylist = myClass.AdjacentCellInfos;
                    // A null or empty stored list shows as "Count:0" with an empty tooltip, and
                    // two entries give "adjacent_cells    Count:2".
                    if (mylist == null || mylist.Count == 0)
                    {
                        strvalue = "Count:0";
                    }
                    else
                    {
                        strvalue = "Count:" + mylist.Count.ToString();
                    }
                    item.Text = "adjacent_cells" + "    " + strvalue;
                    item.ToolTipText = GetToolTipText_ListAdjacentCellInfoType(item.Text, mylist);
                }
                item.Checked = ischecked;
                item.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(item);

                item = new TreeNode();
                item.Text = "capture_time";
                ischecked = GetIsChecked_ByXml(xmlnodeChild, item.Text);
                if (ischecked)
                    item.Text = "capture_time: " + Global.CustomDateTimeToDateTimeFormatString(myClass.CaptureTime);
                item.Checked = ischecked;
                item.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(item);
                // Returns true once all seven children are added. Errors before that reach the
                // caller through the rethrow below instead of a false result.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //List<AdjacentCellInfoType>   AdjacentCellInfos;
        private string GetToolTipText_ListAdjacentCellInfoType(string title, List<AdjacentCellInfoType> AdjacentCellInfos)
        {
            // Gives an empty tooltip for a null or empty list, matching the "Count:0" label.
            if (AdjacentCellInfos == null || AdjacentCellInfos.Count == 0)
            {
                return "";
            }
            string strvalue = title + "\nDetails:\n";
            if (AdjacentCellInfos != null)
            {
                foreach (AdjacentCellInfoType m in AdjacentCellInfos)
                {
                    // One line per neighbouring cell with only its id and signal quality. For ids
                    // 7 and 9 the tooltip is the title, "Details:", then "cell_ID:7
                    // signal_quality:..." and "cell_ID:9  signal_quality:...".
                    strvalue = strvalue + "cell_ID:" + m.CellID +"  signal_quality:" +m.SignalQuality.ToString()+ "\n";
                }
            }
            return strvalue;
        }
        /// <summary>
        /// Same read, show and export pattern as the message-handler refresh, but with no
        /// save-to-bin option. Each branch calls its own Read method on myClass and reports its
        /// result.
        /// </summary>
        public bool RefreshTreeNode_CDMADiagnosticClass(BLL.DLMSOperator dlmsOper, TreeNode child, SmartSet.Forms.Configure.Amber.CDMADiagnosticClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool result = false;
            //对象类存储
            if (readType != Enum_ReadType.ReadType_onlyExport)
                child.Tag = myClass;
            // No other label contains "operator", so this test can run first without catching
            // another attribute.
            if (child.Text.Contains("operator"))
            {
                result = myClass.ReadOperator(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "operator: " + myClass.GdOperator;
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "operator: ", myClass.GdOperator });
                }
                return result;
            }
            else if (child.Text.StartsWith("status"))
            {
                result = myClass.ReadStatus(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "status: " + myClass.Status.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "status: ", myClass.Status.ToString() });
                }
                return result;
            }
            else if (child.Text.Contains("cs_attachment"))
            {
                result = myClass.ReadCsAttachment(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "cs_attachment: " + myClass.CsAttachment;
                    // The tree label appends the value directly, while the export row converts it
                    // with ToString first.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "cs_attachment: ", myClass.CsAttachment.ToString() });
                }
                return result;
            }
            else if (child.Text.Contains("ps_status"))
            {
                result = myClass.ReadpsStatus(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "ps_status: " + myClass.PsStatus.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "ps_status: ", myClass.PsStatus.ToString() });
                }
                return result;
            }
            else if (child.Text.Contains("cell_info"))
            {
                result = myClass.ReadCellInfo(dlmsOper);
                if (result)
                {
                    // The label and the export row build the same formatted text. Both read nested
                    // members of GdCellInfoType, which the successful ReadCellInfo is relied on to
                    // fill.
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "cell_info: "
                            + string.Format("  cell_ID:{0}, location_ID:{1}, signal_quality:{2}, ber:{3}"
                            , myClass.GdCellInfoType.AdjacentCellInfo.CellID, myClass.GdCellInfoType.LocationID, myClass.GdCellInfoType.AdjacentCellInfo.SignalQuality, myClass.GdCellInfoType.Ber);
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "cell_info: "
                            , string.Format("  cell_ID:{0}, location_ID:{1}, signal_quality:{2}, ber:{3}"
                            , myClass.GdCellInfoType.AdjacentCellInfo.CellID, myClass.GdCellInfoType.LocationID, myClass.GdCellInfoType.AdjacentCellInfo.SignalQuality, myClass.GdCellInfoType.Ber) });
                }
                return result;
            }
            else if (child.Text.Contains("adjacent_cells"))
            {
                result = myClass.ReadAdjacentCells(dlmsOper);
                if (result)
                {
                    string strvalue = string.Empty;
                    List<AdjacentCellInfoType> mylist = myClass.AdjacentCellInfos;
                    if (mylist == null || mylist.Count == 0)
                    {
                        strvalue = "Count:0";
                    }
                    else
                    {
                        strvalue = "Count:" + mylist.Count.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "adjacent_cells" + "    " + strvalue;
                        child.ToolTipText = GetToolTipText_ListAdjacentCellInfoType(child.Text, mylist);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The export uses "AdjacentCellInfos: " as its heading while the tree
                        // label uses "adjacent_cells", so exported rows and node labels carry
                        // different names for this attribute.
                        SaveExportResult(new string[] { "", "AdjacentCellInfos: ", strvalue });
                        Export_ListAdjacentCellInfoType("AdjacentCellInfos: ", mylist);
                    }
                }
                return result;
            }
            else if (child.Text.Contains("capture_time"))
            {
                result = myClass.ReadCaptureTime(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "capture_time: " + Global.CustomDateTimeToDateTimeFormatString(myClass.CaptureTime);
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "capture_time: ", Global.CustomDateTimeToDateTimeFormatString(myClass.CaptureTime) });
                }
                return result;
            }
            // Reached only when the label matches none of the seven names, and then returns false.
            return result;
        }
        /// <summary>
        /// Writes a " Details:" heading and one row per cell with the same text as the tooltip
        /// line, indented one slot further. A null or empty list produces nothing.
        /// </summary>
        private void Export_ListAdjacentCellInfoType(string title, List<AdjacentCellInfoType> AdjacentCellInfos)
        {
            //执行操作列表
            if (AdjacentCellInfos == null || AdjacentCellInfos.Count == 0)
            {
                return;
            }
            SaveExportResult(new string[] { "", title + " Details:" });

            //存储
            if (AdjacentCellInfos != null)
            {
                foreach (AdjacentCellInfoType item in AdjacentCellInfos)
                {
                    string[] strS3 = new string[] { "", "", "cell_ID:" + item.CellID + "  signal_quality:" + item.SignalQuality.ToString() };
                    SaveExportResult(strS3);
                }
            }
        }
        /// <summary>
        /// Returns true for an unchecked child and false with "Error:Class is null" when the Tag is
        /// null. Every exception, including a failed cast of the Tag, is turned into a " Set
        /// failed: " message.
        /// </summary>
        public bool Set_CDMADiagnosticClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool result = false;
            msg = string.Empty;
            //非选中状态,直接退出
            if (!child.Checked)
                return true;
            try
            {
                SmartSet.Forms.Configure.Amber.CDMADiagnosticClass baseClass = (SmartSet.Forms.Configure.Amber.CDMADiagnosticClass)child.Tag;
                if (baseClass != null)
                {
                    throw new Exception("[Not Implementation]");
                }
                else
                {
                    result = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ee)
            {
                msg = " Set failed: " + ee.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Resets labels in the same order and with the same tests as RefreshTreeNode, including
        /// StartsWith for "status", so "ps_status: 1" is reset to "ps_status" and not to "status".
        /// </summary>
        public void InitRefreshTreeNode_CDMADiagnosticClass(TreeNode child)
        {
            if (child.Text.Contains("operator"))
            {
                child.Text = "operator";
                return;
            }
            else if (child.Text.StartsWith("status"))
            {
                child.Text = "status";
                return;
            }
            else if (child.Text.Contains("cs_attachment"))
            {
                child.Text = "cs_attachment";
                return;
            }
            else if (child.Text.Contains("ps_status"))
            {
                child.Text = "ps_status";
                return;
            }
            else if (child.Text.Contains("cell_info"))
            {
                child.Text = "cell_info";
                return;
            }
            else if (child.Text.Contains("adjacent_cells"))
            {
                child.Text = "adjacent_cells";
                return;
            }
            else if (child.Text.Contains("capture_time"))
            {
                child.Text = "capture_time";

            }
        }

        /// <summary>
        /// 创建CDMADiagnosticClass节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public System.Xml.XmlElement CreateXmlElement_CDMADiagnosticClass(TreeNode treenode, NodeClass nodeclass, System.Xml.XmlDocument xmldoc)
        {
            // Writes the same layout as the message-handler export but with the class name
            // "CDMADiagnosticClass", which pairs this element with the CDMA load method.
            System.Xml.XmlElement element = xmldoc.CreateElement("Function");
            SetAttributeNode(element, treenode.Text, nodeclass.tItle, "CDMADiagnosticClass", treenode.Checked);
            // A baseClass of another type makes this cast throw, and the exception is not caught
            // here.
            SmartSet.Forms.Configure.Amber.CDMADiagnosticClass baseClass = (SmartSet.Forms.Configure.Amber.CDMADiagnosticClass)(object)nodeclass.baseClass;
            //子节点处理
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                System.Xml.XmlElement item = xmldoc.CreateElement("Item");
                item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // One attribute per child name, in the order of CreateTreeNode.
                // LoadXmlCreateTreeNode later asks GetIsChecked_ByXml for each name to decide
                // whether to show the stored value.
                SetAttribute(item, treenode, "operator", "");
                SetAttribute(item, treenode, "status", "");
                SetAttribute(item, treenode, "cs_attachment", "");
                SetAttribute(item, treenode, "ps_status", "");
                SetAttribute(item, treenode, "cell_info", "");
                SetAttribute(item, treenode, "adjacent_cells", "");
                SetAttribute(item, treenode, "capture_time", "");
                using (MemoryStream ms = new MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.Configure.Amber.CDMADiagnosticClass));
                    xs.Serialize(ms, baseClass);
                    // xmldoc is reused to parse the serialized text, so anything loaded into it
                    // earlier is discarded. The returned element survives only because it is not
                    // yet attached to xmldoc.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    item.AppendChild(xmldoc.DocumentElement);
                }
                element.AppendChild(item);
            }
            return element;
        }
        #endregion

        #region //SmartSet.Forms.Configure.PPPSetupClass
        //ListStruct_LCP_options_type_element   LCP_options;
        public void CreateTreeNode_PPPSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            // The object's rights list decides which children appear. The numbers passed to
            // CheckRight select attributes 2 to 5, and a child is added only when CheckRight
            // returns true.
            BaseClass baseClass;
            baseClass = nodeclass.baseClass;
            treenode.Text = GetTreeNodeText(nodeclass);
            // This first node is used only when the right for attribute 2 is granted. Each later
            // branch creates its own node, so every added child is a distinct TreeNode.
            TreeNode childrenNode = new TreeNode();
            //PHY reference   0x02
            if (SmartSet.Global.CheckRight(baseClass.lstRight, 2))
            {
                childrenNode.Text = "PHY reference";
                childrenNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childrenNode);
            }
            //LCP options 0x03
            if (SmartSet.Global.CheckRight(baseClass.lstRight, 3))
            {
                childrenNode = new TreeNode();
                childrenNode.Text = "LCP_options";
                childrenNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childrenNode);
            }
            //IPCP options 0x04
            if (SmartSet.Global.CheckRight(baseClass.lstRight, 4))
            {
                childrenNode = new TreeNode();
                childrenNode.Text = "IPCP_options";
                childrenNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childrenNode);
            }
            //PPP authentication 0x05
            if (SmartSet.Global.CheckRight(baseClass.lstRight, 5))
            {
                childrenNode = new TreeNode();
                childrenNode.Text = "PPP authentication";
                childrenNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childrenNode);
            }
        }
        /// <summary>
        /// Builds one line per LCP option. Type and data text come from
        /// GetLCP_Option_Data_TypeAndData through its ref parameters, and the length comes straight
        /// from the element.
        /// </summary>
        private string GetToolTipText_LCP_options(SmartSet.Forms.Configure.PPPSetupClass pPPSetupClass)
        {
            // A null or empty option list yields an empty tooltip. Unlike the list tooltips above,
            // this one has no title or "Details:" line.
            if (pPPSetupClass.LCP_options == null || pPPSetupClass.LCP_options.Count == 0)
            {
                return "";
            }
            string strvalue = "";
            if (pPPSetupClass.LCP_options != null && pPPSetupClass.LCP_options.Count > 0)
            {
                foreach (LCP_options_type_element m in pPPSetupClass.LCP_options)
                {
                    string strType = string.Empty;
                    string strData = string.Empty;
                    pPPSetupClass.GetLCP_Option_Data_TypeAndData(m, ref strType, ref strData);
                    // With two options the result is two lines, each "LCP_Option_Type:T,
                    // LCP_Option_Length:L, LCP_Option_Data:D" ending in a newline.
                    strvalue = strvalue + string.Format("LCP_Option_Type:{0}, LCP_Option_Length:{1}, LCP_Option_Data:{2}", strType, m.LCP_Option_Length.ToString(), strData) + "\n";
                }
            }
            return strvalue;
        }

        /// <summary>
        /// ListStruct_LCP_options_type_element   LCP_options;
        /// </summary>
        /// <param name="pPPSetupClass"></param>
        private void Export_LCP_options(SmartSet.Forms.Configure.PPPSetupClass pPPSetupClass)
        {
            //执行操作列表
            if (pPPSetupClass.LCP_options == null || pPPSetupClass.LCP_options.Count == 0)
            {
                // For a null or empty option list, null is passed to SaveExportResult and no
                // heading or table follows.
                SaveExportResult(null);
                return;
            }
            // Writes a heading, then a header row, then one numbered row per option. The first
            // column is a single space in both the header and the data rows.
            SaveExportResult(new string[] { "LCP_options:" });

            //头部
            SaveExportResult(new string[] { " ", "ID", "LCP_Option_Type", "LCP_Option_Length", "LCP_Option_Data" });
            if (pPPSetupClass.LCP_options != null && pPPSetupClass.LCP_options.Count > 0)
            {
                // Row numbers start at 1 and rise by one per option, so three options are numbered
                // 1, 2 and 3.
                int i = 1;
                foreach (LCP_options_type_element item in pPPSetupClass.LCP_options)
                {
                    string[] strS3;
                    string strType = string.Empty;
                    string strData = string.Empty;
                    // strType and strData are fresh empty strings for each option, so one option's
                    // text cannot carry over to the next if the helper leaves them unchanged.
                    pPPSetupClass.GetLCP_Option_Data_TypeAndData(item, ref strType, ref strData);
                    strS3 = new string[] { " "
                        , (i++).ToString()
                        , strType
                        , item.LCP_Option_Length.ToString()
                        , strData };
                    SaveExportResult(strS3);
                }
            }
        }

        /// <summary>
        /// Works like the LCP tooltip but uses the IPCP helper and IPCP length. Its format has no
        /// spaces after the commas, e.g.
        /// "IPCP_Option_Type:T,IPCP_Option_Length:L,IPCP_Option_Data:D".
        /// </summary>
        private string GetToolTipText_IPCP_options(SmartSet.Forms.Configure.PPPSetupClass pPPSetupClass)
        {
            // A null or empty IPCP option list yields an empty tooltip with no title line.
            if (pPPSetupClass.IPCP_options == null || pPPSetupClass.IPCP_options.Count == 0)
            {
                return "";
            }
            string strvalue = "";
            if (pPPSetupClass.IPCP_options != null && pPPSetupClass.IPCP_options.Count > 0)
            {
                foreach (IPCP_options_type_element m in pPPSetupClass.IPCP_options)
                {
                    string strType = string.Empty;
                    string strData = string.Empty;
                    pPPSetupClass.GetIPCP_Option_Data_TypeAndData(m, ref strType, ref strData);
                    strvalue = strvalue + string.Format("IPCP_Option_Type:{0},IPCP_Option_Length:{1},IPCP_Option_Data:{2}", strType, m.IPCP_Option_Length.ToString(), strData) + "\n";
                }
            }
            // Each line ends in a newline, so the returned text ends with one when at least one
            // option exists.
            return strvalue;
        }
        #endregion

    }
}
