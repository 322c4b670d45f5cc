/*
 * Connects three device object types (auto-answer, auto-connect and push setup) with a TreeView,
 * an XML batch-settings file and a live DLMSOperator connection. Each parent node carries a
 * NodeClass in its Tag and gets one child node per attribute, and every child is tagged with the
 * same wrapped object. The child's label text is the only key the refresh, set and init methods
 * use, and they match it with Contains. Loading deserializes the object with XmlSerializer and
 * shows a value only for attributes whose saved check state is set. Saving writes a Function/Item
 * pair holding the per-label check states and the serialized object. Refreshing reads one
 * attribute from the device and updates the label, the export rows or both; setting writes the
 * held value back and reports the outcome in a message.
 */
#region using

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using SmartSet.Forms;
using SmartSet;
using Melsazo.DLMS;
using BLL;
using SmartSet.Forms.ClassTemplate;
using AccessRight;
using SmartSet.Forms.Configure;

#endregion using

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region AutoAnswerClass

        /// <summary>
        /// 从XML载入AutoAnswerClass类，并将类的属性添加到treenode中
        /// </summary>
        /// <param name="treenode">TreeNode，将类的属性添加到treenode中</param>
        /// <param name="xmlnode">指定的XML节点内容 </param>
        /// <param name="nodeclass">treenode绑定的类</param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_AutoAnswerClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            // Any exception from the body is rethrown to the caller rather than turned into a
            // false return, so true is the only value this method returns. That includes a missing
            // Name attribute and a node with no Item child.
            try
            {
                // The Name attribute becomes the parent label. GetIsChecked_ByXml on xmlnode alone
                // sets the parent's check state, while the per-label overload below decides each
                // child.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                // The first child is the Item element written by CreateXmlElement_AutoAnswerClass,
                // and its first child is the serialized object. If xmlnode has no child, reading
                // filterNode.FirstChild throws and the catch rethrows.
                XmlNode filterNode = xmlnode.FirstChild;
                XmlNode node = filterNode.FirstChild;

                // A default instance is used for the labels when no serialized object XML is
                // present. In that case nodeclass.baseClass is left as it was, so the children are
                // tagged with whatever the caller already put there.
                AutoAnswerClass autoAnswerClass = new AutoAnswerClass();
                if (node != null)
                {
                    // The object XML is copied into a document of its own and saved to a memory
                    // stream so XmlSerializer can read it as a standalone document.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(node.OuterXml);

                        XmlSerializer serializer = new XmlSerializer(typeof(AutoAnswerClass));
                        doc.Save(stream);
                        // Save leaves the stream positioned at its end. Rewinding is required, or
                        // Deserialize would find no data and throw.
                        stream.Position = 0;
                        autoAnswerClass = (AutoAnswerClass)serializer.Deserialize(stream);

                        // The deserialized object replaces the NodeClass payload, so every child
                        // tagged below shares this one instance.
                        nodeclass.baseClass = autoAnswerClass;
                    }
                }
                // The parent's Tag holds the NodeClass wrapper, while each child's Tag holds the
                // wrapped object itself. Set_AutoAnswerClass relies on this by casting child.Tag
                // directly.
                treenode.Tag = nodeclass;
                TreeNode objchild = new TreeNode();
                // The bare label is the lookup key for the stored check state and must match the
                // name passed to SetAttribute when saving. The value is appended only when that
                // attribute was checked, giving "Mode:" followed by the mode's ToString.
                objchild.Text = "Mode";
                bool ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    objchild.Text = "Mode:" + autoAnswerClass.Mode.ToString();
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                objchild = new TreeNode();
                objchild.Text = "Listening window";
                ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                // For list attributes the label shows only a count. For example, three windows
                // give "Listening window    Count:3", and a null or empty list is shown as
                // Count:0. The per-element details go into the tooltip.
                if (ischecked)
                {
                    string str = string.Empty;
                    List<WindowElement> listeningwindow = autoAnswerClass.ListeningWindow;
                    if (listeningwindow == null || listeningwindow.Count == 0)
                    {
                        str = "Count:0";
                    }
                    else
                    {
                        str = "Count:" + listeningwindow.Count.ToString();
                    }
                    objchild.Text = "Listening window    " + str;
                    // The tooltip helper returns an empty string for an empty list, so an empty
                    // window list leaves no tooltip text.
                    objchild.ToolTipText = GetToolTipText_WindowElement(objchild.Text, autoAnswerClass.ListeningWindow);
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                objchild = new TreeNode();
                objchild.Text = "List of allowed callers";
                ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    string str = string.Empty;
                    List<AllowedCallersElement> listofallowedcallers = autoAnswerClass.ListOfAllowedCallers;
                    if (listofallowedcallers == null || listofallowedcallers.Count == 0)
                    {
                        str = "Count:0";
                    }
                    else
                    {
                        str = "Count:" + listofallowedcallers.Count.ToString();
                    }
                    objchild.Text = "List of allowed callers    " + str;
                    // This uses the same count-and-tooltip scheme as the listening window, with
                    // caller ids and types in the details.
                    objchild.ToolTipText = GetToolTipText_AllowedCallersElement(objchild.Text, listofallowedcallers);
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取设备中AutoAnswerClass的属性，并刷新treenode显示
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator类</param>
        /// <param name="child">TreeNode，指定要刷新的treenode节点</param>
        /// <param name="autoAnswerClass">treenode绑定的AutoAnswerClass类</param>
        /// <param name="readType">读取设备的类型，0：只刷新显示，1：只导出数据，2：刷新显示且导出数据</param>
        /// <returns boolean类型：读取是否成功></returns>
        public bool RefreshTreeNode_AutoAnswerClass(DLMSOperator dlmsOper, TreeNode child, AutoAnswerClass autoAnswerClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Returns false when the read fails or when the child's text matches none of the three
            // labels. Display and export are touched only after a successful read.
            bool ret = false;

            // In onlyExport mode the tree node is left untouched, Tag included. Any other mode
            // rebinds the child to the object passed in, so a later Set_AutoAnswerClass writes the
            // freshly read values.
            if (readType != Enum_ReadType.ReadType_onlyExport)
                child.Tag = autoAnswerClass;
            // Dispatch is by substring, so it works both on a bare label and on one already
            // extended with a value by an earlier load or refresh.
            if (child.Text.Contains("Mode"))
            {
                ret = autoAnswerClass.ReadMode(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Mode:" + autoAnswerClass.Mode.ToString();
                    }
                    // Export rows are written for onlyExport and for the combined mode. The
                    // display branch above covers onlyShow and the combined mode, so the combined
                    // mode does both.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Export rows are string arrays with an empty first cell, followed by the
                        // label and the value.
                        SaveExportResult(new string[] { "", "Mode:", autoAnswerClass.Mode.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Listening window"))
            {
                // ReadListeningWindow fills autoAnswerClass.ListeningWindow, which the count and
                // the details below are built from.
                ret = autoAnswerClass.ReadListeningWindow(dlmsOper);
                if (ret)
                {
                    string str = string.Empty;
                    List<WindowElement> listeningwindow = autoAnswerClass.ListeningWindow;
                    if (listeningwindow == null || listeningwindow.Count == 0)
                    {
                        str = "Count:0";
                    }
                    else
                    {
                        str = "Count:" + listeningwindow.Count.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Listening window    " + str;
                        child.ToolTipText = GetToolTipText_WindowElement(child.Text, autoAnswerClass.ListeningWindow);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The summary row carries the count. Export_WindowElement then adds a
                        // header row and one row per window, or nothing when the list is empty.
                        SaveExportResult(new string[] { "", "Listening window    ", str });
                        // child.Text is used as the export title. In onlyExport mode it was not
                        // updated above, so the title is whatever label the node already had.
                        Export_WindowElement(child.Text, autoAnswerClass.ListeningWindow);
                    }
                }
            }
            else if (child.Text.Contains("List of allowed callers"))
            {
                ret = autoAnswerClass.ReadListOfAllowedCalls(dlmsOper);
                if (ret)
                {
                    string str = string.Empty;
                    List<AllowedCallersElement> listofallowedcallers = autoAnswerClass.ListOfAllowedCallers;
                    if (listofallowedcallers == null || listofallowedcallers.Count == 0)
                    {
                        str = "Count:0";
                    }
                    else
                    {
                        str = "Count:" + listofallowedcallers.Count.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "List of allowed callers    " + str;
                        child.ToolTipText = GetToolTipText_AllowedCallersElement(child.Text, listofallowedcallers);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "List of allowed callers    ", str });
                        Export_AllowedCallersElement(child.Text, listofallowedcallers);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        ///  批量设置本对象AutoAnswerClass的属性列表项值
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator连接类对象</param>
        /// <param name="child">被设置的TreeNode</param>
        /// <param name="msg">操作返回消息</param>
        /// <returns></returns>
        public bool Set_AutoAnswerClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // An unchecked node counts as nothing to do and reports success with an empty message,
            // so a batch run can skip it without recording a failure.
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // The cast throws if the Tag holds a different type. That exception is caught
                // below and reported through msg, like any device error.
                AutoAnswerClass autoAnswerClass = (AutoAnswerClass)child.Tag;
                if (autoAnswerClass != null)
                {
                    // If the text matches no label, ret stays false and msg stays empty.
                    if (child.Text.Contains("Mode"))
                    {
                        // Mode is the only attribute whose setter is handed the value explicitly;
                        // the list setters take their values from the object's own properties.
                        ret = autoAnswerClass.SetMode(dlmsOper, autoAnswerClass.Mode);
                        msg = "Set Mode " + (ret ? "OK" : "Failed") + "\n  Mode:" + autoAnswerClass.Mode.ToString();
                    }
                    else if (child.Text.Contains("Listening window"))
                    {
                        ret = autoAnswerClass.SetListeningWindow(dlmsOper);
                        // The message carries the same details text as the tooltip. For an empty
                        // list that text is empty, leaving just the status line.
                        msg = "Set Listening window " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_WindowElement(child.Text, autoAnswerClass.ListeningWindow);
                    }
                    else if (child.Text.Contains("List of allowed callers"))
                    {
                        ret = autoAnswerClass.SetListOfAllowedCalls(dlmsOper);
                        List<AllowedCallersElement> listofallowedcallers = autoAnswerClass.ListOfAllowedCallers;
                        msg = "Set List of allowed callers " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_AllowedCallersElement(child.Text, listofallowedcallers);
                    }
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a false return with its message, so this method does not
                // throw for device or cast errors.
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 格式化AutoAnswerClass类的显示标题
        /// </summary>
        /// <param name="title">标题Text</param>
        /// <param name="listofallowedcallers">list of allowed callers</param>
        /// <returns></returns>
        private string GetToolTipText_AllowedCallersElement(string title, List<AllowedCallersElement> listofallowedcallers)
        {
            ///////////////****************格式化数据***********************////////////////
            if (listofallowedcallers == null || listofallowedcallers.Count == 0)
            {
                // An empty or null list gives an empty string rather than a title-only text, which
                // leaves tooltips and message details blank.
                return "";
            }
            // The result is the title, a Details line, then one line per caller. For example, two
            // callers give three lines after the title.
            string ret = title + "\nDetails:\n";
            if (listofallowedcallers != null)
            {
                foreach (AllowedCallersElement detail in listofallowedcallers)
                {
                    // Each line uses the ToString values of the element's CallerId and CallType.
                    ret += string.Format("CallId:{0}, CallType:{1}\n", detail.CallerId, detail.CallType);
                }
            }

            return ret;
        }

        /// <summary>
        /// 导出AutoAnswerClass的列表数据项
        /// </summary>
        /// <param name="title">标题Text</param>
        /// <param name="listofallowedcallers">list of allowed callers</param>
        /// <returns></returns>
        private void Export_AllowedCallersElement(string title, List<AllowedCallersElement> listofallowedcallers)
        {
            ///////////////****************格式化数据***********************////////////////
            if (listofallowedcallers == null || listofallowedcallers.Count == 0)
            {
                // Nothing is exported for an empty list, so the count row written by the caller
                // stands alone.
                return;
            }
            // The header row goes in the second column and each caller in the third, one column
            // deeper than the caller's summary row.
            SaveExportResult(new string[] { "", title + " Details:" });
            if (listofallowedcallers != null)
            {
                foreach (AllowedCallersElement detail in listofallowedcallers)
                {
                    SaveExportResult(new string[] { "", "", string.Format("CallId:{0}, CallType:{1}", detail.CallerId, detail.CallType) });
                }
            }
        }

        /// <summary>
        /// 初始化AutoAnswerClass，只显示类的属性名称
        /// </summary>
        /// <param name="child">要初始化的TreeNode节点</param>
        public void InitRefreshTreeNode_AutoAnswerClass(TreeNode child)
        {
            // Strips any value appended by a load or refresh, leaving the bare label, so the node
            // shows only the attribute name until it is read again. The Contains matching accepts
            // both forms.
            if (child.Text.Contains("Mode"))
            {
                child.Text = "Mode";
            }
            else if (child.Text.Contains("Listening window"))
            {
                child.Text = "Listening window";
            }
            else if (child.Text.Contains("List of allowed callers"))
            {
                child.Text = "List of allowed callers";
            }
        }

        /// <summary>
        /// 创建TreeNode节点对应类的Xml元素
        /// </summary>
        /// <param name="treenode">对应的TreeNode</param>
        /// <param name="nodeclass">对应的NodeClass类</param>
        /// <param name="xmldoc">XmlDocument</param>
        /// <returns>元素节点XmlElement</returns>
        public XmlElement CreateXmlElement_AutoAnswerClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Builds a Function element whose attributes come from SetAttributeNode with the type
            // name AutoAnswerClass. When the node has children, it also adds an Item element
            // holding the check states and the serialized object.
            // LoadXmlCreateTreeNode_AutoAnswerClass reads this shape back.
            XmlElement fitlerNode = xmldoc.CreateElement("Function");
            SetAttributeNode(fitlerNode, treenode.Text, nodeclass.tItle, "AutoAnswerClass", treenode.Checked);

            AutoAnswerClass autoAnswerClass = (AutoAnswerClass)nodeclass.baseClass;
            // A node without children gets no Item element at all.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement stateParam = xmldoc.CreateElement("Item");
                // The Item repeats the parent's check state alongside the per-label states.
                stateParam.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                // One attribute is written per child label. These names must match the labels the
                // loader passes to GetIsChecked_ByXml.
                SetAttribute(stateParam, treenode, "Mode");
                SetAttribute(stateParam, treenode, "Listening window");
                SetAttribute(stateParam, treenode, "List of allowed callers");

                using (MemoryStream stream = new MemoryStream())
                {
                    // The object serialized is the one held by nodeclass.baseClass.
                    XmlSerializer serializer = new XmlSerializer(typeof(AutoAnswerClass));
                    serializer.Serialize(stream, autoAnswerClass);
                    // The bytes are decoded as UTF-8, the encoding the serializer wrote.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    // Appending the loaded root moves it out of the document into the Item. The
                    // Function and Item elements survive the reload because they were created by
                    // xmldoc but never attached to its tree.
                    stateParam.AppendChild(xmldoc.DocumentElement);
                }

                fitlerNode.AppendChild(stateParam);
            }

            return fitlerNode;
        }

        #endregion AutoAnswerClass

        #region AutoConnectClass

        /// <summary>
        /// 将AutoConnectClass类的属性创建为TreeNode子节点，并添加到TreeNode父节点
        /// </summary>
        /// <param name="treenode">TreeNode父节点</param>
        /// <param name="nodeclass">TreeNode绑定的NodeClass类，是AutoConnectClass类的封装</param>
        public void CreateTreeNode_AutoConnectClass(TreeNode treenode, NodeClass nodeclass)
        {
            // The lstRight list of the wrapped object decides which attribute children exist. The
            // numbers 2 to 6 pair with Mode, Repetitions, Repetition delay, Destination list and
            // Calling window, in that order, and the loader and the XML writer use the same pairs.
            BaseClass autoConnectClass = nodeclass.baseClass;

            treenode.Text = GetTreeNodeText(nodeclass);

            // This first instance is added only when the Mode right passes. Otherwise it is
            // dropped, and each later branch creates its own node.
            TreeNode objchild = new TreeNode();
            //只显示有权限的节点内容
            if (Global.CheckRight(autoConnectClass.lstRight, 2))
            {
                // Children are created with bare labels and no check state. Values appear only
                // after a refresh or when loaded from XML.
                objchild.Text = "Mode";
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);
            }
            if (Global.CheckRight(autoConnectClass.lstRight, 3))
            {
                objchild = new TreeNode();
                objchild.Text = "Repetitions";
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);
            }
            if (Global.CheckRight(autoConnectClass.lstRight, 4))
            {
                objchild = new TreeNode();
                objchild.Text = "Repetition delay";
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);
            }
            if (Global.CheckRight(autoConnectClass.lstRight, 5))
            {
                objchild = new TreeNode();
                objchild.Text = "Destination list";
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);
            }
            if (Global.CheckRight(autoConnectClass.lstRight, 6))
            {
                objchild = new TreeNode();
                objchild.Text = "Calling window";
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);
            }
        }

        /// <summary>
        /// 从XML载入AutoConnectClass类，并将类的属性添加到treenode中
        /// </summary>
        /// <param name="treenode">TreeNode，将类的属性添加到treenode中</param>
        /// <param name="xmlnode">指定的XML节点内容 </param>
        /// <param name="nodeclass">treenode绑定的类</param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_AutoConnectClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            // Follows the same loading pattern as the auto-answer variant, plus rights checks.
            // Those checks run against the deserialized object's lstRight or, when no object XML
            // is present, against a default instance's.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                // filterNode is the Item element holding the per-label check states, and its first
                // child is the serialized object.
                XmlNode filterNode = xmlnode.FirstChild;
                XmlNode node = filterNode.FirstChild;

                AutoConnectClass autoConnectClass = new AutoConnectClass();
                if (node != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(node.OuterXml);

                        XmlSerializer serializer = new XmlSerializer(typeof(AutoConnectClass));
                        doc.Save(stream);
                        stream.Position = 0;
                        autoConnectClass = (AutoConnectClass)serializer.Deserialize(stream);

                        nodeclass.baseClass = autoConnectClass;
                    }
                }
                treenode.Tag = nodeclass;

                // Children are added only for permitted attributes, so the tree can hold fewer
                // than five, and the text-based dispatch elsewhere never sees the missing ones.
                bool ischecked = false;
                TreeNode objchild = new TreeNode();
                if (Global.CheckRight(autoConnectClass.lstRight, 2))
                {
                    objchild.Text = "Mode";
                    ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                    if (ischecked)
                    {
                        objchild.Text = "Mode:" + autoConnectClass.Mode.ToString();
                    }
                    objchild.Checked = ischecked;
                    objchild.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(objchild);
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 3))
                {
                    objchild = new TreeNode();
                    objchild.Text = "Repetitions";
                    ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                    if (ischecked)
                    {
                        objchild.Text = "Repetitions:" + autoConnectClass.Repetitions.ToString();
                    }
                    objchild.Checked = ischecked;
                    objchild.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(objchild);
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 4))
                {
                    objchild = new TreeNode();
                    objchild.Text = "Repetition delay";
                    ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                    if (ischecked)
                    {
                        objchild.Text = "Repetition delay:" + autoConnectClass.RepetitionDelay.ToString();
                    }
                    objchild.Checked = ischecked;
                    objchild.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(objchild);
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 5))
                {
                    objchild = new TreeNode();
                    objchild.Text = "Destination list";
                    ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                    if (ischecked)
                    {
                        // Each destination entry is decoded with Global.OctetStringToString and
                        // the results are joined with no separator. Two entries therefore appear
                        // run together after the label.
                        List<string> destinationlist = autoConnectClass.DestinationList;
                        string str = string.Empty;
                        foreach (string strObj in destinationlist)
                        {
                            str += Global.OctetStringToString(strObj);
                        }
                        objchild.Text = "Destination list:" + str;
                    }
                    objchild.Checked = ischecked;
                    objchild.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(objchild);
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 6))
                {
                    objchild = new TreeNode();
                    objchild.Text = "Calling window";
                    ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                    if (ischecked)
                    {
                        string str = string.Empty;
                        // The variable holds CallingWindow and is formatted with the same
                        // count-and-tooltip scheme as the listening window.
                        List<WindowElement> listeningwindow = autoConnectClass.CallingWindow;
                        if (listeningwindow == null || listeningwindow.Count == 0)
                        {
                            str = "Count:0";
                        }
                        else
                        {
                            str = "Count:" + listeningwindow.Count.ToString();
                        }
                        objchild.Text = "Calling window    " + str;
                        objchild.ToolTipText = GetToolTipText_WindowElement(objchild.Text, autoConnectClass.CallingWindow);
                    }
                    objchild.Checked = ischecked;
                    objchild.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(objchild);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取设备中AutoConnectClass的属性，并刷新treenode显示
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator终端连接类对象</param>
        /// <param name="child">TreeNode，指定要刷新的treenode节点</param>
        /// <param name="autoConnectClass">treenode绑定的AutoConnectClass类</param>
        /// <param name="readType">读取设备的类型，0：只刷新显示，1：只导出数据，2：刷新显示且导出数据</param>
        /// <param name="issavetobin">选择读取设备时能否保存到终端参数文件</param>
        /// <returns boolean类型：读取是否成功></returns>
        public bool RefreshTreeNode_AutoConnectClass(DLMSOperator dlmsOper, TreeNode child, AutoConnectClass autoConnectClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            // Works like the auto-answer refresh, with an extra issavetobin step. After a
            // successful read, the matching setter is called with true and its result replaces
            // ret. A failed save therefore makes the call return false even though display and
            // export were already updated.
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
                child.Tag = autoConnectClass;
            // Test order matters only where labels overlap. "Repetition delay" does not contain
            // "Repetitions", so the Repetitions branch cannot capture the delay node.
            if (child.Text.Contains("Mode"))
            {
                ret = autoConnectClass.ReadMode(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Mode:" + autoConnectClass.Mode.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Mode:", autoConnectClass.Mode.ToString() });
                    }
                    if (issavetobin)
                    {
                        // The true flag separates this save step from the device write in
                        // Set_AutoConnectClass, which passes false to the same setters.
                        ret = autoConnectClass.SetMode(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Repetitions"))
            {
                ret = autoConnectClass.ReadRepetitions(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Repetitions:" + autoConnectClass.Repetitions.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Repetitions:", autoConnectClass.Repetitions.ToString() });
                    }
                    if (issavetobin)
                    {
                        ret = autoConnectClass.SetdRepetitions(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Repetition delay"))
            {
                ret = autoConnectClass.ReadRepetitionDelay(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Repetition delay:" + autoConnectClass.RepetitionDelay.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Repetition delay:", autoConnectClass.RepetitionDelay.ToString() });
                    }
                    if (issavetobin)
                    {
                        ret = autoConnectClass.SetRepetitionDelay(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Destination list"))
            {
                ret = autoConnectClass.ReadDestinationList(dlmsOper);
                if (ret)
                {
                    List<string> destinationlist = autoConnectClass.DestinationList;
                    string str = string.Empty;
                    // The displayed and exported value is the decoded entries joined without
                    // separators, the same text the loader builds.
                    foreach (string strObj in destinationlist)
                    {
                        str += Global.OctetStringToString(strObj);
                    }

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Destination list:" + str;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Destination list:", str });
                    }
                    if (issavetobin)
                    {
                        ret = autoConnectClass.SetDestinationList(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Calling window"))
            {
                ret = autoConnectClass.ReadCallingWindow(dlmsOper);
                if (ret)
                {
                    string str = string.Empty;
                    List<WindowElement> listeningwindow = autoConnectClass.CallingWindow;
                    if (listeningwindow == null || listeningwindow.Count == 0)
                    {
                        str = "Count:0";
                    }
                    else
                    {
                        str = "Count:" + listeningwindow.Count.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Calling window    " + str;
                        child.ToolTipText = GetToolTipText_WindowElement(child.Text, autoConnectClass.CallingWindow);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Writes the count row, then the per-window rows via Export_WindowElement,
                        // using child.Text as the title.
                        SaveExportResult(new string[] { "", "Calling window    ", str });
                        Export_WindowElement(child.Text, autoConnectClass.CallingWindow);
                    }
                    if (issavetobin)
                    {
                        ret = autoConnectClass.SetCallingWindow(dlmsOper, true);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        ///  批量设置本对象AutoConnectClass的属性列表项值
        /// </summary>
        /// <param name="dlmsOper">DLMSOperator连接类对象</param>
        /// <param name="child">被设置的TreeNode</param>
        /// <param name="msg">操作返回消息</param>
        /// <returns></returns>
        public bool Set_AutoConnectClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Same contract as Set_AutoAnswerClass. Unchecked nodes report success, and a null Tag
            // reports an error message. Exceptions become a false return, and text matching no
            // label leaves false with an empty message.
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                AutoConnectClass autoConnectClass = (AutoConnectClass)child.Tag;
                if (autoConnectClass != null)
                {
                    if (child.Text.Contains("Mode"))
                    {
                        // Every setter here is called with false and takes its value from the
                        // object bound to the node by a load or refresh.
                        ret = autoConnectClass.SetMode(dlmsOper, false);
                        msg = "Set Mode " + (ret ? "OK" : "Failed") + "\n  Mode:" + autoConnectClass.Mode.ToString();
                    }
                    else if (child.Text.Contains("Repetitions"))
                    {
                        ret = autoConnectClass.SetdRepetitions(dlmsOper, false);
                        msg = "Set Repetitions " + (ret ? "OK" : "Failed") + "\n  Repetitions:" + autoConnectClass.Repetitions.ToString();
                    }
                    else if (child.Text.Contains("Repetition delay"))
                    {
                        ret = autoConnectClass.SetRepetitionDelay(dlmsOper, false);
                        msg = "Set Repetition delay " + (ret ? "OK" : "Failed") + "\n  Repetition delay:" + autoConnectClass.RepetitionDelay.ToString();
                    }
                    else if (child.Text.Contains("Destination list"))
                    {
                        // The message shows the decoded destination entries after the call, joined
                        // the same way as the label.
                        ret = autoConnectClass.SetDestinationList(dlmsOper, false);
                        List<string> destinationlist = autoConnectClass.DestinationList;
                        string str = string.Empty;
                        foreach (string strObj in destinationlist)
                        {
                            str += Global.OctetStringToString(strObj);
                        }
                        msg = "Set Destination list " + (ret ? "OK" : "Failed") + "\n  Destination list:" + str;
                    }
                    else if (child.Text.Contains("Calling window"))
                    {
                        ret = autoConnectClass.SetCallingWindow(dlmsOper, false);
                        List<WindowElement> listeningwindow = autoConnectClass.CallingWindow;
                        msg = "Set Calling window " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_WindowElement(child.Text, listeningwindow);
                    }
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 初始化AutoConnectClass，只显示类的属性名称
        /// </summary>
        /// <param name="child">要初始化的TreeNode节点</param>
        public void InitRefreshTreeNode_AutoConnectClass(TreeNode child)
        {
            // Resets any label extended with a value back to its bare name, matching in the same
            // order as the refresh dispatch.
            if (child.Text.Contains("Mode"))
            {
                child.Text = "Mode";
            }
            else if (child.Text.Contains("Repetitions"))
            {
                child.Text = "Repetitions";
            }
            else if (child.Text.Contains("Repetition delay"))
            {
                child.Text = "Repetition delay";
            }
            else if (child.Text.Contains("Destination list"))
            {
                child.Text = "Destination list";
            }
            else if (child.Text.Contains("Calling window"))
            {
                child.Text = "Calling window";
            }
        }

        /// <summary>
        /// 创建TreeNode节点对应类AutoConnectClass的Xml元素
        /// </summary>
        /// <param name="treenode">对应的TreeNode</param>
        /// <param name="nodeclass">对应的NodeClass类</param>
        /// <param name="xmldoc">XmlDocument</param>
        /// <returns>元素节点XmlElement</returns>
        public XmlElement CreateXmlElement_AutoConnectClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Same Function/Item shape as the auto-answer writer, except that a check-state
            // attribute is written only for attributes whose right passes. This mirrors the
            // children the tree can contain.
            XmlElement fitlerNode = xmldoc.CreateElement("Function");
            SetAttributeNode(fitlerNode, treenode.Text, nodeclass.tItle, "AutoConnectClass", treenode.Checked);

            AutoConnectClass autoConnectClass = (AutoConnectClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement stateParam = xmldoc.CreateElement("Item");
                stateParam.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                // The right numbers repeat those in CreateTreeNode_AutoConnectClass and the
                // loader. Changing one set without the others leaves labels without saved check
                // states.
                if (Global.CheckRight(autoConnectClass.lstRight, 2))
                {
                    SetAttribute(stateParam, treenode, "Mode");
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 3))
                {
                    SetAttribute(stateParam, treenode, "Repetitions");
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 4))
                {
                    SetAttribute(stateParam, treenode, "Repetition delay");
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 5))
                {
                    SetAttribute(stateParam, treenode, "Destination list");
                }
                if (Global.CheckRight(autoConnectClass.lstRight, 6))
                {
                    SetAttribute(stateParam, treenode, "Calling window");
                }

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(AutoConnectClass));
                    serializer.Serialize(stream, autoConnectClass);
                    // As in the AutoAnswer variant, this replaces the contents of xmldoc and
                    // decodes the bytes as UTF-8.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    stateParam.AppendChild(xmldoc.DocumentElement);
                }

                fitlerNode.AppendChild(stateParam);
            }

            return fitlerNode;
        }

        /// <summary>
        /// 格式化WindowElement列表的显示标题
        /// </summary>
        /// <param name="title">标题Text</param>
        /// <param name="listeningwindow">window element list</param>
        /// <returns></returns>
        private string GetToolTipText_WindowElement(string title, List<WindowElement> listeningwindow)
        {
            ///////////////****************格式化数据***********************////////////////
            if (listeningwindow == null || listeningwindow.Count == 0)
            {
                // An empty or null list gives empty text, which clears the tooltip or message
                // details.
                return "";
            }
            // Produces the title, a Details line and one line per window, with start and end
            // converted by Global.CustomDateTimeToDateTimeFormatString. It is shared by the
            // listening, calling and communication windows.
            string ret = title + "\nDetails:\n";
            if (listeningwindow != null)
            {
                foreach (WindowElement detail in listeningwindow)
                {
                    ret += "Start time:" + Global.CustomDateTimeToDateTimeFormatString(detail.StartTime) +
                        "End time:" + Global.CustomDateTimeToDateTimeFormatString(detail.EndTime) + "\n";
                }
            }

            return ret;
        }

        /// <summary>
        /// 导出WindowElement列表数据项
        /// </summary>
        /// <param name="title">标题Text</param>
        /// <param name="listeningwindow">window element list</param>
        /// <returns></returns>
        private void Export_WindowElement(string title, List<WindowElement> listeningwindow)
        {
            ///////////////****************格式化数据***********************////////////////
            if (listeningwindow == null || listeningwindow.Count == 0)
            {
                return;
            }
            // Writes a header row in the second column, then one third-column row per window with
            // the same start and end text as the tooltip.
            SaveExportResult(new string[] { "", title + " Details:" });
            if (listeningwindow != null)
            {
                foreach (WindowElement detail in listeningwindow)
                {
                    SaveExportResult(new string[] { "", "", "Start time:" + Global.CustomDateTimeToDateTimeFormatString(detail.StartTime) +
                        "End time:" + Global.CustomDateTimeToDateTimeFormatString(detail.EndTime) });
                }
            }
        }

        #endregion AutoConnectClass

        #region PushSetupClass

        /// <summary>
        /// 将PushSetupClass类的属性创建为TreeNode子节点，并添加到TreeNode父节点
        /// </summary>
        /// <param name="treenode">TreeNode父节点</param>
        /// <param name="nodeclass">TreeNode绑定的NodeClass类，是PushSetupClass类的封装</param>
        public void CreateTreeNode_PushSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Unlike the auto-connect builder, this adds all six attribute children with no rights
            // check, each tagged with the wrapped object.
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode objchild = new TreeNode();
            objchild.Text = "Communication window";
            objchild.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(objchild);

            objchild = new TreeNode();
            objchild.Text = "Push object list";
            objchild.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(objchild);

            objchild = new TreeNode();
            objchild.Text = "Send destination and method";
            objchild.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(objchild);

            objchild = new TreeNode();
            objchild.Text = "Randomisation start interval";
            objchild.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(objchild);

            objchild = new TreeNode();
            objchild.Text = "Repetition delay";
            objchild.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(objchild);

            objchild = new TreeNode();
            objchild.Text = "Number of retries";
            objchild.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(objchild);
        }

        /// <summary>
        /// 从XML载入PushSetupClass类，并将类的属性添加到treenode中
        /// </summary>
        /// <param name="treenode">TreeNode，将类的属性添加到treenode中</param>
        /// <param name="xmlnode">指定的XML节点内容 </param>
        /// <param name="nodeclass">treenode绑定的类</param>
        /// <returns> 布尔类型：读取成功返回True，否则返回False</returns>
        public bool LoadXmlCreateTreeNode_PushSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            // Follows the same deserialize-then-build pattern. All six children are added, each
            // showing a value only when its saved check state is set.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode filterNode = xmlnode.FirstChild;
                XmlNode node = filterNode.FirstChild;

                PushSetupClass pushSetupClass = new PushSetupClass();
                if (node != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(node.OuterXml);

                        XmlSerializer serializer = new XmlSerializer(typeof(PushSetupClass));
                        doc.Save(stream);
                        stream.Position = 0;
                        pushSetupClass = (PushSetupClass)serializer.Deserialize(stream);

                        nodeclass.baseClass = pushSetupClass;
                    }
                }
                treenode.Tag = nodeclass;
                TreeNode objchild = new TreeNode();
                objchild.Text = "Communication window";
                bool ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    string str = string.Empty;
                    List<WindowElement> listeningwindow = pushSetupClass.CommunicationWindow;
                    if (listeningwindow == null || listeningwindow.Count == 0)
                    {
                        str = "Count:0";
                    }
                    else
                    {
                        str = "Count:" + listeningwindow.Count.ToString();
                    }
                    objchild.Text = "Communication window    " + str;
                    objchild.ToolTipText = GetToolTipText_WindowElement(objchild.Text, listeningwindow);
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                objchild = new TreeNode();
                objchild.Text = "Push object list";
                ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    // The count falls back to 0 for a null list; for example, four push objects
                    // give "Push object list:    Count:4". GetToolTipText_CaptureObjects builds
                    // the tooltip from the same list.
                    objchild.Text = "Push object list:    Count:" + (pushSetupClass.PushObjectList == null ? "0" : pushSetupClass.PushObjectList.Count.ToString());
                    objchild.ToolTipText = GetToolTipText_CaptureObjects(objchild.Text, pushSetupClass.PushObjectList);
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                objchild = new TreeNode();
                objchild.Text = "Send destination and method";
                ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    // Three fields of SendDestinationAndMethod go into one label. The destination
                    // is decoded with Global.OctetStringToString, and the other two are printed
                    // with their own ToString.
                    objchild.Text = "Send destination and method: " +
                        string.Format("Service:{0}, Destination:{1}, Message:{2}", pushSetupClass.SendDestinationAndMethod.ServiceType,
                        Global.OctetStringToString(pushSetupClass.SendDestinationAndMethod.Destination), pushSetupClass.SendDestinationAndMethod.MessageType);
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                // The remaining three attributes are scalars, shown when checked as the label, a
                // colon and the value's ToString.
                objchild = new TreeNode();
                objchild.Text = "Randomisation start interval";
                ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    objchild.Text = "Randomisation start interval:" + pushSetupClass.RandomisationStartInterval.ToString();
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                objchild = new TreeNode();
                objchild.Text = "Repetition delay";
                ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    objchild.Text = "Repetition delay:" + pushSetupClass.RepetitionDelay.ToString();
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                objchild = new TreeNode();
                objchild.Text = "Number of retries";
                ischecked = GetIsChecked_ByXml(filterNode, objchild.Text);
                if (ischecked)
                {
                    objchild.Text = "Number of retries:" + pushSetupClass.NumberOfRetries.ToString();
                }
                objchild.Checked = ischecked;
                objchild.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(objchild);

                // As in the other loaders, the method returns true on completion; otherwise the
                // exception propagates.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion PushSetupClass
    }
}
