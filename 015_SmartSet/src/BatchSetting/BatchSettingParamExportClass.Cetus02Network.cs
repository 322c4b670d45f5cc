/*
 * Carries parameter groups for one device family between a checkable settings tree, an XML batch
 * file, an export table and the device through a DLMS operator. Each group follows the same cycle.
 * A CreateTreeNode or LoadXmlCreateTreeNode method builds the node and attaches the data object. A
 * Refresh method reads the object from the device and shows or exports it. A Set method writes it
 * back for checked nodes, and a CreateXmlElement method serializes it with XmlSerializer into a
 * Function/Item element that the loader reads back. Which object the tree node's Tag holds differs
 * between the certificate-status group and the other groups, so the loaders and setters must agree
 * on it.
 */
using BLL;
using DAL;
using Melsazo.DLMS;
using System.Windows.Forms;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using SmartSet.Forms.Cetus;
using SmartSet.Forms.ClassTemplate;

//脚本批量下载参数，新增Cetus后小板随机参数配置参数设置功能
//脚本批量下载参数，新增Cetus周期性ping配置
//脚本批量下载参数，新增Cetus网络信息
//脚本批量下载参数，新增Cetus FOTA 镜像下载地址

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        /// <summary>
        /// Writes the certificate status held by the node to the device. Returns true without
        /// touching the device when the node is unchecked. On success or failure msg gets a
        /// one-line report built from the node's text.
        /// </summary>
        public bool Set_CetusStatusForm(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            // A skipped node counts as a success and leaves msg empty, so batch callers can run
            // every node and only report the checked ones.
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                // Here the Tag is the NodeClass wrapper and the data object sits in its baseClass,
                // unlike the other groups whose setters read the data object straight from Tag. A
                // Tag of another type throws InvalidCastException. A null Tag throws
                // NullReferenceException. The catch below turns both into a failed result.
                SmartSet.Forms.ClassTemplate.DataClass myClass = (SmartSet.Forms.ClassTemplate.DataClass)((NodeClass)child.Tag).baseClass;
                if (myClass != null)
                {
                    // The write result comes only from SetCertificateType. No read-back is done,
                    // so the message reflects what the call returned, not a verified device value.
                    ret = myClass.SetCertificateType(dlmsOper);
                    msg = "Set " + child.Text + " " + (ret ? "OK" : "Failed");
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the cast or the device call ends up as text in msg and a
                // false return instead of leaving the method.
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the certificate-status node from a saved Function element. It expects Function
        /// &gt; Item &gt; serialized DataClass, the shape CreateXmlElement_CetusStatusForm writes.
        /// The node's text and tooltip are then recomputed from the loaded data.
        /// </summary>
        public bool LoadXmlCreateTreeNode_CetusStatusForm(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {

                // A Function element without a Name attribute makes Attributes["Name"] null and
                // throws, which the catch below rewraps.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // The first child of Function is the Item element, and its first child is the
                // serialized object root. An empty Item gives null here.
                XmlNode xmlnode_item = xmlnode.FirstChild.FirstChild;

                //第一步：处理数据类本身
                SmartSet.Forms.ClassTemplate.DataClass myData = new SmartSet.Forms.ClassTemplate.DataClass();
                // With no serialized object, nodeclass.baseClass keeps whatever it held before.
                // The freshly built myData is discarded, and the tooltip below must still be able
                // to cast baseClass to DataClass.
                if (xmlnode_item != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument data_xmldoc = new XmlDocument();
                        // Copies the fragment into its own document so the deserializer sees it as
                        // a standalone root element.
                        data_xmldoc.LoadXml(xmlnode_item.OuterXml);
                        XmlSerializer deserializer = new XmlSerializer(typeof(SmartSet.Forms.ClassTemplate.DataClass));
                        data_xmldoc.Save(ms);
                        // Save leaves the stream at its end, so it is rewound; otherwise
                        // Deserialize would start past the data and fail.
                        ms.Position = 0;
                        myData = (SmartSet.Forms.ClassTemplate.DataClass)deserializer.Deserialize(ms);
                        nodeclass.baseClass = myData;
                    }
                }

                treenode.Tag = nodeclass;
                // Overwrites the Name set above with the tooltip lines joined by deleting each
                // newline. "Title\n  Certification Status:\n Status:1" becomes "Title
                // Certification Status: Status:1", since each line already starts with a space.
                treenode.Text = GetToolTipText_CetusStatusForm(nodeclass).Replace("\n", "");
                treenode.ToolTipText = GetToolTipText_CetusStatusForm(nodeclass);
                return true;
            }
            catch (Exception ex)
            {
                // The rethrown exception carries only the original message, prefixed with this
                // method's name, so the loader that failed can be told apart.
                throw new Exception("LoadXmlCreateTreeNode_CetusStatusForm:" + ex.Message);
            }
        }

        /// <summary>
        /// Serializes the certificate-status node as a Function element with classId
        /// "CetusStatusForm". A single Item holds the XmlSerializer output of the DataClass,
        /// matching what LoadXmlCreateTreeNode_CetusStatusForm reads back.
        /// </summary>
        public XmlElement CreateXmlElement_CetusStatusForm(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlroot = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlroot, treenode.Text, nodeclass.tItle, "DataClass", treenode.Checked);
            // The classId attribute tags the element with this group's handler name, so a reader
            // of the batch file can route it to the matching loader.
            xmlroot.SetAttribute("classId", "CetusStatusForm");

            //第一步：处理数据类本身
            SmartSet.Forms.ClassTemplate.DataClass myData = (SmartSet.Forms.ClassTemplate.DataClass)nodeclass.baseClass;
            XmlElement xmlnode = xmldoc.CreateElement("Item");
            // Item repeats the node's check state as "1" or "0", the same flag written on the
            // Function element.
            xmlnode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SmartSet.Forms.ClassTemplate.DataClass));
                serializer.Serialize(ms, myData);
                //将内存流中的数据复制到myDoc
                xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                // Appending the document root moves it out of the document and under Item, giving
                // Function > Item > DataClass.
                xmlnode.AppendChild(xmldoc.DocumentElement);
            }
            xmlroot.AppendChild(xmlnode);
            return xmlroot;
        }

        /// <summary>
        /// Builds a multi-line summary of the certificate status: the node's base text, a heading,
        /// then one "\n Label:value" line per field.
        /// </summary>
        private string GetToolTipText_CetusStatusForm(NodeClass nodeclass)
        {
            // baseClass must be a DataClass whose certificateType is set. Any other type throws
            // InvalidCastException here.
            CertificateType certificateType = ((SmartSet.Forms.ClassTemplate.DataClass)nodeclass.baseClass).certificateType;

            string str = GetTreeNodeText(nodeclass) + "\n  Certification Status:";

            str += "\n Status:" + certificateType.certification_status.ToString() +
             "\n Energy_res:" + certificateType.Engergy.ToString() +
              "\n Demand_res:" + certificateType.Demand.ToString() +
               "\n LED_source:" + certificateType.certification_LED_source.ToString() +
                "\n LED_rate:" + certificateType.certification_LED_rate.ToString();
            return str;
        }

        /// <summary>
        /// Writes one export row per certificate field, each an array of an empty first cell, a
        /// label and the value's text, in the same order as the tooltip.
        /// </summary>
        private void Export_CetusStatusForm(SmartSet.Forms.ClassTemplate.DataClass DataClass)
        {
            CertificateType certificateType = DataClass.certificateType;

            SaveExportResult(new string[] { "", 
                "Status", certificateType.certification_status.ToString()});
            SaveExportResult(new string[] { "", 
                "Energy_res", certificateType.Engergy.ToString()});
            SaveExportResult(new string[] { "",
                "Demand_res", certificateType.Demand.ToString()});
            SaveExportResult(new string[] { "",
                "LED_source", certificateType.certification_LED_source.ToString()});
            SaveExportResult(new string[] { "",
                "LED_rate", certificateType.certification_LED_rate.ToString()});
        }

        #region Cetus02PHYRandomizationClass   后小板随机参数配置参数设置功能
        /// <summary>
        /// Sets the parent node's text and adds a single child titled with the group title. That
        /// child is the node the Refresh and Set methods of this group receive.
        /// </summary>
        public void CreateTreeNode_Cetus02PHYRandomizationClass(System.Windows.Forms.TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode newnode = new TreeNode();
            newnode.Text = nodeclass.tItle;
            // The child's Tag is the data object itself, not the NodeClass, so
            // Set_Cetus02PHYRandomizationClass can cast Tag directly.
            newnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(newnode);
        }

        /// <summary>
        /// Rebuilds the PHY randomization node from a saved Function &gt; Item &gt; object element.
        /// It deserializes the object into nodeclass.baseClass and then builds the child node from
        /// the Item element through AddTreeNode_LoadXmlCreateTreeNode.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Cetus02PHYRandomizationClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // parentnode is the Item element. It is also passed to the child builder below,
                // which receives the Item, not the object root.
                XmlNode parentnode = xmlnode.FirstChild;
                XmlNode xmlnode_item = parentnode.FirstChild;

                //第一步：处理数据类本身
                Cetus02PHYRandomizationClass myClass = new Cetus02PHYRandomizationClass();
                // An Item without an object leaves nodeclass.baseClass unchanged, and that earlier
                // value is what the child node gets below.
                if (xmlnode_item != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument data_xmldoc = new XmlDocument();
                        data_xmldoc.LoadXml(xmlnode_item.OuterXml);
                        XmlSerializer deserializer = new XmlSerializer(typeof(Cetus02PHYRandomizationClass));
                        data_xmldoc.Save(ms);
                        ms.Position = 0;
                        myClass = (Cetus02PHYRandomizationClass)deserializer.Deserialize(ms);
                        nodeclass.baseClass = myClass;
                    }
                }

                //第二步处理子树
                treenode.Tag = nodeclass;
                // The child inherits the parent's check state, read from the Function element's
                // IsChecked handling above.
                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(nodeclass.tItle, "", parentnode, nodeclass.baseClass, treenode.Checked));
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the PHY randomization object from the device and, depending on readType, shows it
        /// on the node, exports it, or both. The return value is the read result, or the result of
        /// the write-back when issavetobin is set.
        /// </summary>
        public bool RefreshTreeNode_Cetus02PHYRandomizationClass(DLMSOperator dlmsOper, TreeNode child, Cetus02PHYRandomizationClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            bool ret = false;

            // The node only takes the object when it is shown. An export-only pass leaves the
            // tree's Tag as it was. On a failed read the Tag is still replaced while the text and
            // tooltip stay as InitRefreshTreeNode left them.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            // Nothing after this runs when the read fails, so no export row and no write-back
            // happen for an unreadable object.
            ret = myClass.Read(dlmsOper);
            if (ret)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    string tmp = GetToolTipText_Cetus02PHYRandomizationClass(myClass);
                    child.ToolTipText = tmp;
                    // The newlines of the tooltip become ";  ". With two fields "a: 1\nb: 2\n" the
                    // text reads "PHY Randomization:a: 1;  b: 2;  " including the trailing
                    // separator from the final newline.
                    child.Text = "PHY Randomization:" + tmp.Replace("\n", ";  ");
                }
                // readType ReadType_onlyShow skips export and ReadType_onlyExport skips the
                // display. Any other value does both.
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    Export_Cetus02PHYRandomizationClass(myClass);
                }
                if (issavetobin)
                {
                    // The write-back replaces the read result, so a good read followed by a failed
                    // Set returns false. It passes true as Set's second argument, where the tree
                    // setter passes false.
                    ret = myClass.Set(dlmsOper, true);
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes one export row per PHY field, each an array of an empty cell, the label with its
        /// trailing ": ", and the value text.
        /// </summary>
        private void Export_Cetus02PHYRandomizationClass(Cetus02PHYRandomizationClass myClass)
        {

            SaveExportResult(new string[] { "", 
                "randomisation_start_window: ", myClass.randomisation_start_window.ToString()});
            SaveExportResult(new string[] { "", 
                "multiplication_factor: ", myClass.multiplication_factor.ToString()});
            SaveExportResult(new string[] { "",
                "number_of_retries: ",myClass.number_of_retries.ToString()});
            SaveExportResult(new string[] { "",
                "direct_attach_at_power_on_flag: ", myClass.direct_attach_at_power_on_flag.ToString()});

        }

        /// <summary>
        /// Joins the four PHY fields as "label: value" lines, each ending in "\n" including the
        /// last. The Refresh and Set methods rely on that to split or indent the lines.
        /// </summary>
        private string GetToolTipText_Cetus02PHYRandomizationClass(Cetus02PHYRandomizationClass myClass)
        {
            string info = "randomisation_start_window: " + myClass.randomisation_start_window.ToString()
                + "\nmultiplication_factor: " + myClass.multiplication_factor.ToString()
                + "\nnumber_of_retries: " + myClass.number_of_retries.ToString()
                + "\ndirect_attach_at_power_on_flag: " + myClass.direct_attach_at_power_on_flag.ToString() + "\n";

            return info;
        }

        /// <summary>
        /// Writes the PHY randomization object held in the child's Tag to the device when the node
        /// is checked. The report in msg appends the field values after a newline and two spaces.
        /// </summary>
        public bool Set_Cetus02PHYRandomizationClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                // Tag must hold the object placed there by CreateTreeNode or Refresh. Another type
                // throws and is reported through the catch below.
                Cetus02PHYRandomizationClass myClass = (Cetus02PHYRandomizationClass)child.Tag;
                if (myClass != null)
                {
                    // Passes false as Set's second argument, unlike the write-back inside Refresh,
                    // which passes true.
                    ret = myClass.Set(dlmsOper, false);
                    msg = "Set " + child.Text + " " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_Cetus02PHYRandomizationClass(myClass);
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
        /// Resets the child to its bare label before a refresh. Refresh only rewrites the text
        /// after a successful read, so a failed read leaves this plain label visible.
        /// </summary>
        public void InitRefreshTreeNode_Cetus02PHYRandomizationClass(TreeNode child)
        {
            child.Text = "PHY Randomization";
            child.ToolTipText = "";
        }

        //将TreeNode转换为requestData并存储到XMl
        public XmlElement CreateXmlElement_Cetus02PHYRandomizationClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Serializes the PHY randomization node as a Function element. The Item and object are
            // written only when the node has children, so a childless node produces an element
            // with attributes only.
            XmlElement xmlroot = xmldoc.CreateElement("Function");
            // The class name given here is this group's data type, whereas the certificate group
            // passes "DataClass" and adds a separate classId.
            SetAttributeNode(xmlroot, treenode.Text, nodeclass.tItle, "Cetus02PHYRandomizationClass", treenode.Checked);

            //第一步：处理数据类本身
            Cetus02PHYRandomizationClass myClass = (Cetus02PHYRandomizationClass)nodeclass.baseClass;

            //第二步：处理第一个子树
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlnode = xmldoc.CreateElement("Item");
                xmlnode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // Adds a per-node flag whose name is the node text without spaces. A text of "A B"
                // gives the attribute "AB_IsChecked".
                xmlnode.SetAttribute(treenode.Text.Replace(" ", "") + "_IsChecked", treenode.Checked ? "1" : "0");
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Cetus02PHYRandomizationClass));
                    serializer.Serialize(ms, myClass);
                    //将内存流中的数据复制到myDoc
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    xmlnode.AppendChild(xmldoc.DocumentElement);
                }
                xmlroot.AppendChild(xmlnode);
            }
            return xmlroot;
        }
        #endregion

        #region Cetus02PeriodicPingConfigurationClass   后小板周期性ping配置
        /// <summary>
        /// Same shape as the PHY group: the parent gets its text and one titled child whose Tag is
        /// the ping configuration object itself.
        /// </summary>
        public void CreateTreeNode_Cetus02PeriodicPingConfigurationClass(System.Windows.Forms.TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode newnode = new TreeNode();
            newnode.Text = nodeclass.tItle;
            newnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(newnode);
        }

        /// <summary>
        /// Loads the periodic ping node from Function &gt; Item &gt; object. An empty Item keeps
        /// the earlier baseClass, which the child node then receives.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Cetus02PeriodicPingConfigurationClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode parentnode = xmlnode.FirstChild;
                XmlNode xmlnode_item = parentnode.FirstChild;

                //第一步：处理数据类本身
                Cetus02PeriodicPingConfigurationClass myClass = new Cetus02PeriodicPingConfigurationClass();
                if (xmlnode_item != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument data_xmldoc = new XmlDocument();
                        data_xmldoc.LoadXml(xmlnode_item.OuterXml);
                        XmlSerializer deserializer = new XmlSerializer(typeof(Cetus02PeriodicPingConfigurationClass));
                        data_xmldoc.Save(ms);
                        ms.Position = 0;
                        myClass = (Cetus02PeriodicPingConfigurationClass)deserializer.Deserialize(ms);
                        nodeclass.baseClass = myClass;
                    }
                }

                //第二步处理子树
                treenode.Tag = nodeclass;
                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(nodeclass.tItle, "", parentnode, nodeclass.baseClass, treenode.Checked));
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the periodic ping configuration and follows the same readType and issavetobin
        /// rules as the PHY refresh. A write-back result replaces the read result.
        /// </summary>
        public bool RefreshTreeNode_Cetus02PeriodicPingConfigurationClass(DLMSOperator dlmsOper, TreeNode child, Cetus02PeriodicPingConfigurationClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            bool ret = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            ret = myClass.Read(dlmsOper);
            if (ret)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    string tmp = GetToolTipText_Cetus02PeriodicPingConfigurationClass(myClass);
                    child.ToolTipText = tmp;
                    // The tooltip newlines become ";  ", so the five fields show on one line with
                    // a trailing separator.
                    child.Text = "Periodic Ping Configuration:" + tmp.Replace("\n", ";  ");
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    Export_Cetus02PeriodicPingConfigurationClass(myClass);
                }
                if (issavetobin)
                {
                    ret = myClass.Set(dlmsOper, true);
                }
            }
            return ret;
        }

        /// <summary>
        /// Exports the five ping fields as rows of an empty cell, a label and the value, in tooltip
        /// order.
        /// </summary>
        private void Export_Cetus02PeriodicPingConfigurationClass(Cetus02PeriodicPingConfigurationClass myClass)
        {

            SaveExportResult(new string[] { "", 
                "Ping_Destination: ", myClass.Ping_Destination.ToString()});
            SaveExportResult(new string[] { "", 
                "Ping_Timer: ", myClass.Ping_Timer.ToString()});
            SaveExportResult(new string[] { "",
                "Num_pings: ", myClass.Num_pings.ToString()});
            SaveExportResult(new string[] { "",
                "Multiplication_factor: ", myClass.Multiplication_factor.ToString()});
            SaveExportResult(new string[] { "",
                "Number_of_retries: ", myClass.Number_of_retries.ToString()});
        }

        /// <summary>
        /// Five "label: value" lines, each ending in "\n" including the last.
        /// </summary>
        private string GetToolTipText_Cetus02PeriodicPingConfigurationClass(Cetus02PeriodicPingConfigurationClass myClass)
        {
            string info = "Ping_Destination: " + myClass.Ping_Destination.ToString()
                + "\nPing_Timer: " + myClass.Ping_Timer.ToString()
                + "\nNum_pings: " + myClass.Num_pings.ToString()
                + "\nMultiplication_factor: " + myClass.Multiplication_factor.ToString()
                + "\nNumber_of_retries: " + myClass.Number_of_retries.ToString() + "\n";

            return info;
        }

        /// <summary>
        /// Writes the ping configuration from the child's Tag for a checked node. Unchecked nodes
        /// return true with an empty msg, and exceptions become a false result with the message.
        /// </summary>
        public bool Set_Cetus02PeriodicPingConfigurationClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                Cetus02PeriodicPingConfigurationClass myClass = (Cetus02PeriodicPingConfigurationClass)child.Tag;
                if (myClass != null)
                {
                    ret = myClass.Set(dlmsOper, false);
                    msg = "Set " + child.Text + " " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_Cetus02PeriodicPingConfigurationClass(myClass);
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
        /// Restores the bare label so a failed read does not leave stale values on the node.
        /// </summary>
        public void InitRefreshTreeNode_Cetus02PeriodicPingConfigurationClass(TreeNode child)
        {
            child.Text = "Periodic Ping Configuration";
            child.ToolTipText = "";
        }

        //将TreeNode转换为requestData并存储到XMl
        public XmlElement CreateXmlElement_Cetus02PeriodicPingConfigurationClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Serializes the ping node in the same Function > Item > object layout the ping loader
            // reads. Nothing under Function is written when the node has no children.
            XmlElement xmlroot = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlroot, treenode.Text, nodeclass.tItle, "Cetus02PeriodicPingConfigurationClass", treenode.Checked);

            //第一步：处理数据类本身
            Cetus02PeriodicPingConfigurationClass myClass = (Cetus02PeriodicPingConfigurationClass)nodeclass.baseClass;

            //第二步：处理第一个子树
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                // The Item carries both the generic IsChecked flag and a "<text without
                // spaces>_IsChecked" flag.
                XmlElement xmlnode = xmldoc.CreateElement("Item");
                xmlnode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                xmlnode.SetAttribute(treenode.Text.Replace(" ", "") + "_IsChecked", treenode.Checked ? "1" : "0");
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Cetus02PeriodicPingConfigurationClass));
                    serializer.Serialize(ms, myClass);
                    //将内存流中的数据复制到myDoc
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    xmlnode.AppendChild(xmldoc.DocumentElement);
                }
                xmlroot.AppendChild(xmlnode);
            }
            return xmlroot;
        }
        #endregion

        #region Cetus02NetworkInformationClass   后小板网络信息
        /// <summary>
        /// Same shape as the other Cetus02 groups: the parent gets its text and one child whose Tag
        /// is the network information object.
        /// </summary>
        public void CreateTreeNode_Cetus02NetworkInformationClass(System.Windows.Forms.TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode newnode = new TreeNode();
            newnode.Text = nodeclass.tItle;
            newnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(newnode);
        }

        /// <summary>
        /// Loads the network information node from Function &gt; Item &gt; object, deserializing
        /// into nodeclass.baseClass when the Item holds an object.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Cetus02NetworkInformationClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode parentnode = xmlnode.FirstChild;
                XmlNode xmlnode_item = parentnode.FirstChild;

                //第一步：处理数据类本身
                Cetus02NetworkInformationClass myClass = new Cetus02NetworkInformationClass();
                if (xmlnode_item != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument data_xmldoc = new XmlDocument();
                        data_xmldoc.LoadXml(xmlnode_item.OuterXml);
                        XmlSerializer deserializer = new XmlSerializer(typeof(Cetus02NetworkInformationClass));
                        data_xmldoc.Save(ms);
                        ms.Position = 0;
                        myClass = (Cetus02NetworkInformationClass)deserializer.Deserialize(ms);
                        nodeclass.baseClass = myClass;
                    }
                }

                //第二步处理子树
                treenode.Tag = nodeclass;
                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(nodeclass.tItle, "", parentnode, nodeclass.baseClass, treenode.Checked));
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads network information and displays or exports it by readType. It has no issavetobin
        /// step, so the result is always the read result.
        /// </summary>
        public bool RefreshTreeNode_Cetus02NetworkInformationClass(DLMSOperator dlmsOper, TreeNode child, Cetus02NetworkInformationClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            ret = myClass.Read(dlmsOper);
            if (ret)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    string tmp = GetToolTipText_Cetus02NetworkInformationClass(myClass);
                    child.ToolTipText = tmp;
                    // The newlines are replaced by two spaces here, not ";  ", so the eight fields
                    // run together with only spacing between them.
                    child.Text = "Network Information:" + tmp.Replace("\n", "  ");
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    Export_Cetus02NetworkInformationClass(myClass);
                }
            }

            return ret;
        }

        private void Export_Cetus02NetworkInformationClass(Cetus02NetworkInformationClass myClass)
        {

            // These rows start with two empty cells, one more than the other groups' export rows,
            // followed by the label and value.
            SaveExportResult(new string[] {  "", "",
                 "signal_strength: ", myClass.signal_strength.ToString()});
            SaveExportResult(new string[] {  "", "",
                 "bit_error_rate: ", myClass.bit_error_rate.ToString()});
            SaveExportResult(new string[] {  "", "",
                 "number_of_base_stations: ", myClass.number_of_base_stations.ToString()});
            SaveExportResult(new string[] {  "", "",
                 "IMSI: ", myClass.IMSI.ToString()});
            SaveExportResult(new string[] {  "", "",
                 "IMEI: ", myClass.IMEI.ToString()});
            SaveExportResult(new string[] {  "", "",
                 "MSISDN: ", myClass.MSISDN.ToString()});
            SaveExportResult(new string[] {  "", "",
                 "ICCID: ", myClass.ICCID.ToString()});
            SaveExportResult(new string[] {  "", "",
                 "Main_Cell_ID: ", myClass.Main_Cell_ID.ToString()});
            

        }

        /// <summary>
        /// Eight "label: value" lines for the network fields, the last also ending in "\n".
        /// </summary>
        private string GetToolTipText_Cetus02NetworkInformationClass(Cetus02NetworkInformationClass myClass)
        {
            string info = "signal_strength: " + myClass.signal_strength.ToString()
                 + "\nbit_error_rate: " + myClass.bit_error_rate.ToString()
                 + "\nnumber_of_base_stations: " + myClass.number_of_base_stations.ToString()
                 + "\nIMSI: " + myClass.IMSI.ToString()
                 + "\nIMEI: " + myClass.IMEI.ToString()
                 + "\nMSISDN: " + myClass.MSISDN.ToString()
                 + "\nICCID: " + myClass.ICCID.ToString()
                 + "\nMain_Cell_ID: " + myClass.Main_Cell_ID.ToString() +"\n";
            return info;
        }

        /// <summary>
        /// Handles a checked network node. An unchecked node returns true with an empty msg, and a
        /// null Tag reports "Error:Class is null".
        /// </summary>
        public bool Set_Cetus02NetworkInformationClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                Cetus02NetworkInformationClass myClass = (Cetus02NetworkInformationClass)child.Tag;
                if (myClass != null)
                {
                    throw new Exception("[Not Implementation]");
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
        /// Resets the network node to its bare label and clears the tooltip before a read.
        /// </summary>
        public void InitRefreshTreeNode_Cetus02NetworkInformationClass(TreeNode child)
        {
            child.Text = "Network Information";
            child.ToolTipText = "";
        }

        //将TreeNode转换为requestData并存储到XMl
        public XmlElement CreateXmlElement_Cetus02NetworkInformationClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Serializes the network node in the Function > Item > object layout. It is written
            // only when the node has children.
            XmlElement xmlroot = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlroot, treenode.Text, nodeclass.tItle, "Cetus02NetworkInformationClass", treenode.Checked);

            //第一步：处理数据类本身
            Cetus02NetworkInformationClass myClass = (Cetus02NetworkInformationClass)nodeclass.baseClass;

            //第二步：处理第一个子树
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlnode = xmldoc.CreateElement("Item");
                xmlnode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // The per-node check attribute comes from the shared SetAttribute helper with the
                // node and its text, instead of being built inline as in the PHY and ping groups.
                SetAttribute(xmlnode, treenode, treenode.Text, "");
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Cetus02NetworkInformationClass));
                    serializer.Serialize(ms, myClass);
                    //将内存流中的数据复制到myDoc
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    xmlnode.AppendChild(xmldoc.DocumentElement);
                }
                xmlroot.AppendChild(xmlnode);
            }
            return xmlroot;
        }
        #endregion

        #region Cetus02FOTAimageFTPSServerAddressClass FOTA 镜像下载地址
        /// <summary>
        /// Same shape as the other Cetus02 groups: parent text plus one child whose Tag is the FOTA
        /// server address object.
        /// </summary>
        public void CreateTreeNode_Cetus02FOTAimageFTPSServerAddressClass(System.Windows.Forms.TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode newnode = new TreeNode();
            newnode.Text = nodeclass.tItle;
            newnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(newnode);
        }

        /// <summary>
        /// Loads the FOTA server address node from Function &gt; Item &gt; object into
        /// nodeclass.baseClass and builds its child from the Item element.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Cetus02FOTAimageFTPSServerAddressClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode parentnode = xmlnode.FirstChild;
                XmlNode xmlnode_item = parentnode.FirstChild;

                //第一步：处理数据类本身
                Cetus02FOTAimageFTPSServerAddressClass myClass = new Cetus02FOTAimageFTPSServerAddressClass();
                if (xmlnode_item != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument data_xmldoc = new XmlDocument();
                        data_xmldoc.LoadXml(xmlnode_item.OuterXml);
                        XmlSerializer deserializer = new XmlSerializer(typeof(Cetus02FOTAimageFTPSServerAddressClass));
                        data_xmldoc.Save(ms);
                        ms.Position = 0;
                        myClass = (Cetus02FOTAimageFTPSServerAddressClass)deserializer.Deserialize(ms);
                        nodeclass.baseClass = myClass;
                    }
                }

                //第二步处理子树
                treenode.Tag = nodeclass;
                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(nodeclass.tItle, "", parentnode, nodeclass.baseClass, treenode.Checked));
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the FOTA server address and follows the same readType and issavetobin rules as the
        /// PHY refresh. A write-back's result replaces the read result.
        /// </summary>
        public bool RefreshTreeNode_Cetus02FOTAimageFTPSServerAddressClass(DLMSOperator dlmsOper, TreeNode child, Cetus02FOTAimageFTPSServerAddressClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            bool ret = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            ret = myClass.Read(dlmsOper);
            if (ret)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    string tmp = GetToolTipText_Cetus02FOTAimageFTPSServerAddressClass(myClass);
                    child.ToolTipText = tmp;
                    // Newlines become two spaces, putting the address and port on one line after
                    // the label.
                    child.Text = "FOTA image FTPS Server Address:" + tmp.Replace("\n", "  ");
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    Export_Cetus02FOTAimageFTPSServerAddressClass(myClass);
                }
                if (issavetobin)
                {
                    ret = myClass.Set(dlmsOper, true);
                }
            }
            return ret;
        }

        /// <summary>
        /// Exports the server address and TCP port as two rows of an empty cell, a label and the
        /// value.
        /// </summary>
        private void Export_Cetus02FOTAimageFTPSServerAddressClass(Cetus02FOTAimageFTPSServerAddressClass myClass)
        {

            SaveExportResult(new string[] { "", 
                "FSTP_Server_IP_Address: ", myClass.FSTP_Server_IP_Address.ToString()});
            SaveExportResult(new string[] { "", 
                "FSTP_Server_TCP_Port: ", myClass.FSTP_Server_TCP_Port.ToString()});
            
        }

        /// <summary>
        /// Two "label: value" lines, each ending in "\n".
        /// </summary>
        private string GetToolTipText_Cetus02FOTAimageFTPSServerAddressClass(Cetus02FOTAimageFTPSServerAddressClass myClass)
        {
            string info = "FSTP_Server_IP_Address: " + myClass.FSTP_Server_IP_Address.ToString()
                + "\nFSTP_Server_TCP_Port: " + myClass.FSTP_Server_TCP_Port.ToString() +"\n";
            return info;
        }

        /// <summary>
        /// Writes the FOTA server address from the child's Tag for a checked node, returning true
        /// without a write for an unchecked one.
        /// </summary>
        public bool Set_Cetus02FOTAimageFTPSServerAddressClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                Cetus02FOTAimageFTPSServerAddressClass myClass = (Cetus02FOTAimageFTPSServerAddressClass)child.Tag;
                if (myClass != null)
                {
                    ret = myClass.Set(dlmsOper, false);
                    // The report uses a fixed label, not the node text, followed by the address
                    // and port lines.
                    msg = "Set FOTA image FTPS Server Address " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_Cetus02FOTAimageFTPSServerAddressClass(myClass);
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
        /// Restores the bare label so only a successful read puts values on the node.
        /// </summary>
        public void InitRefreshTreeNode_Cetus02FOTAimageFTPSServerAddressClass(TreeNode child)
        {
            child.Text = "FOTA image FTPS Server Address";
            child.ToolTipText = "";
        }
        #endregion
    }

}
