/*
 * Connects several parameter groups to the batch-setting tree: each group is built as a parent
 * TreeNode with one or more labelled children, saved as a Function/Item XML element and rebuilt
 * from that element. A child's values are read through a DLMSOperator into its label or into the
 * export result, and a checked child's values are written back. The parameter object travels in
 * the child nodes' Tag, and XmlSerializer moves it between the object and the XML. The child
 * labels are the common key: refresh, set and reset pick their branch with Contains on the node
 * text, and load looks up each child's check flag under the same label that export passes to
 * SetAttribute. A node should be reset by its InitRefreshTreeNode method before it is refreshed
 * again, since the label otherwise still carries the values from the previous read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;

using SmartSet.Forms;
using SmartSet.Forms.Configure;



namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region    不平衡负载检测(1207)
        /// <summary>
        /// Writes the unbalance-load group as a Function element carrying the node's name, title,
        /// type name and check state. When the tree node has children, it adds one Item holding the
        /// parent's IsChecked flag, the child label and the serialized UnbalanceLoadDetectionClass
        /// object.
        /// </summary>
        public XmlElement CreateXmlElement_UnbalanceLoadDetectionClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {

            XmlElement nodefunction = xmldoc.CreateElement("Function");
            // typeof(...).Name is the simple class name without its namespace, here
            // "UnbalanceLoadDetectionClass".
            SetAttributeNode(nodefunction, treenode.Text, nodeclass.tItle, typeof(SmartSet.Forms.FID2.UnbalanceLoadDetectionClass).Name, treenode.Checked);

            // The cast is not guarded, so a baseClass of another type throws InvalidCastException
            // straight to the caller, since this method has no catch.
            SmartSet.Forms.FID2.UnbalanceLoadDetectionClass set1207 = (SmartSet.Forms.FID2.UnbalanceLoadDetectionClass)nodeclass.baseClass;
            // A parent without children produces a bare Function element with no Item, and the
            // serialized object is not written at all in that case.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {

                XmlElement nodeitem = xmldoc.CreateElement("Item");
                // IsChecked records the parent node's state as "1" or "0", not the state of any
                // single child.
                nodeitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                //1 子结点
                SetAttribute(nodeitem, treenode, "Unbalance Load Detection", "");


                //2 类对象序列化值
                using (MemoryStream ms = new MemoryStream())
                {
                    // A serializer is built for this one type on each call; the XML it writes
                    // therefore has the class's own root element, which the matching loader
                    // deserializes back.
                    System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.FID2.UnbalanceLoadDetectionClass));
                    xmlserializer.Serialize(ms, set1207);
                    // Serializing then reloading into the shared xmldoc replaces its whole
                    // content, so whatever the caller had already built in that document is lost
                    // from it. Only the loaded root is moved under nodeitem by the next line,
                    // which adopts it into the same document. The bytes are decoded as UTF-8,
                    // the encoding the serializer wrote.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    nodeitem.AppendChild(xmldoc.DocumentElement);
                }


                // The Item is attached only after the serialized root is in place, so the finished
                // Function holds Item with its attributes first and the object as its child.
                nodefunction.AppendChild(nodeitem);
            }
            return nodefunction;
        }
        #endregion


        #region    Local Authentication protection(1425)
        /// <summary>
        /// 创建 Local Authentication protection类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_LocalAuthProtClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            // This group has a single child; its Tag is the same object as nodeclass.baseClass,
            // which is what Set_LocalAuthProtClass and RefreshTreeNode_LocalAuthProtClass later
            // cast back.
            TreeNode ChildNode = new TreeNode();

            // This exact text is the key that the refresh, set and reset methods test with
            // Contains, and the label that the check flag is saved and loaded under.
            ChildNode.Text = "Local Authentication protection";


            ChildNode.Tag = nodeclass.baseClass;

            treenode.Nodes.Add(ChildNode);
        }

        /// <summary>
        /// 加载Xml信息 创建 Local Authentication protection类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmlnode"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_LocalAuthProtClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A Function element without a Name attribute makes Attributes["Name"] null, and
                // the NullReferenceException reaches the catch below, which throws it on.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                // The parent's check flag is read from the Function element itself, with an empty
                // label.
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                // childnode1 is the Item element and childnode2 the serialized object under it,
                // the layout CreateXmlElement_LocalAuthProtClass writes; a Function with no Item
                // makes childnode1 null and the next line throws.
                XmlNode childnode1 = xmlnode.FirstChild;
                XmlNode childnode2 = childnode1.FirstChild;

                // A default object is made first so the label code below always has an instance,
                // even when the XML holds no serialized data.
                SmartSet.Forms.FID2.LocalAuthProtClass localAuthProtClass = new SmartSet.Forms.FID2.LocalAuthProtClass();

                // When Item has no child, nodeclass.baseClass keeps whatever it held before, while
                // a checked label below is built from this freshly constructed default object.
                if (childnode2 != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        // The object's XML is copied into its own document and saved to the stream
                        // because XmlSerializer.Deserialize reads from a stream, not from an
                        // XmlNode.
                        xmldoc.LoadXml(childnode2.OuterXml);
                        System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.FID2.LocalAuthProtClass));
                        xmldoc.Save(ms);
                        // Save leaves the stream position at its end; rewinding to 0 lets
                        // Deserialize read the document from its first byte instead of finding no
                        // data.
                        ms.Position = 0;
                        localAuthProtClass = (SmartSet.Forms.FID2.LocalAuthProtClass)xmlserializer.Deserialize(ms);
                        nodeclass.baseClass = localAuthProtClass;
                    }
                }

                // After loading, the parent's Tag holds the NodeClass while the child's Tag holds
                // the parameter object itself.
                treenode.Tag = nodeclass;


                TreeNode ChildNode = new TreeNode();
                ChildNode.Text = "Local Authentication protection";

                // The child's flag is looked up inside Item under the label text, the same literal
                // the export passes to SetAttribute, so the two must stay identical.
                bool isChld = GetIsChecked_ByXml(childnode1, ChildNode.Text);

                // Only a checked child shows values; with FailedAttempts 3 and LockedoutTime 60
                // the label becomes "Local Authentication protection:  Failed_Attempts:3,
                // Lockout_Time:60".
                if (isChld)
                {
                    ChildNode.Text = "Local Authentication protection" + ":  " +
                                     string.Format("Failed_Attempts:{0}, Lockout_Time:{1}", localAuthProtClass.localauth.FailedAttempts, localAuthProtClass.localauth.LockedoutTime);
                }
                ChildNode.Checked = isChld;

                ChildNode.Tag = nodeclass.baseClass;



                treenode.Nodes.Add(ChildNode);


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 刷新树结点
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="localAuthProtClass"></param>
        /// <param name="readType"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_LocalAuthProtClass(BLL.DLMSOperator dlmsOper, TreeNode child, SmartSet.Forms.FID2.LocalAuthProtClass localAuthProtClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // readType decides the targets: ReadType_onlyShow updates only the tree node,
            // ReadType_onlyExport only writes export rows, and any other value does both.
            bool ret = false;
            // The Tag is replaced before the read, so even when the read fails the node (outside
            // export-only mode) points at the passed object.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            child.Tag = localAuthProtClass;

            // Contains rather than equality is used so a label that already carries read values
            // still matches; a node whose text lacks the label returns false without reading.
            if (child.Text.Contains("Local Authentication protection"))
            {
                // The read fills localAuthProtClass.localauth, and the label and export row below
                // are built from those freshly read values.
                ret = localAuthProtClass.ReadLocalAuthPort(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "Local Authentication protection" + ":  " +
                                     string.Format("Failed_Attempts:{0}, Lockout_Time:{1}", localAuthProtClass.localauth.FailedAttempts, localAuthProtClass.localauth.LockedoutTime);
                    
                    // The export row has three cells: an empty first cell, the label with its
                    // colon, and the formatted values.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[]{"","Local Authentication protection"+":  ",string.Format("Failed_Attempts:{0}, Lockout_Time:{1}", 
                            localAuthProtClass.localauth.FailedAttempts, localAuthProtClass.localauth.LockedoutTime)});
                }   
            }
            // ret is true only when the label matched and ReadLocalAuthPort succeeded.
            return ret;
        }


        /// <summary>
        /// 设置参数到ECL
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <returns></returns>
        public bool Set_LocalAuthProtClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            // An unchecked child is skipped and reported as success with an empty message, so a
            // batch run does not count it as a failure.
            if (!child.Checked)
                return true;
            try
            {
                // The Tag must hold a LocalAuthProtClass; a Tag of another type throws
                // InvalidCastException, which the catch turns into a " Set failed: ..." message.
                SmartSet.Forms.FID2.LocalAuthProtClass localAuthProtClass = (SmartSet.Forms.FID2.LocalAuthProtClass)child.Tag;
                if (localAuthProtClass != null)
                {
                    // If the text does not contain the label, nothing is sent and the method
                    // returns false with an empty message.
                    if (child.Text.Contains("Local Authentication protection"))
                    {
                        ret = localAuthProtClass.SetLocalAuthPort(dlmsOper);
                        // The message reports the object's current values, for example "Set Local
                        // Authentication protection OK\n  Local Authentication protection:
                        // Failed_Attempts:3, Lockout_Time:60".
                        msg = "Set " + "Local Authentication protection" + (ret ? " OK" : " Failed") +
                            "\n  " + "Local Authentication protection" + ":  " + string.Format("Failed_Attempts:{0}, Lockout_Time:{1}", localAuthProtClass.localauth.FailedAttempts,
                            localAuthProtClass.localauth.LockedoutTime);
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
                // Any exception from the cast or from SetLocalAuthPort is caught here, so this
                // method reports failure through ret and msg instead of throwing.
                msg = " Set failed: " + ex.Message;
                ret = false;
            }


            return ret;
        }

        /// <summary>
        /// 初始化刷新(修改树结点)
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_LocalAuthProtClass(TreeNode child)
        {
            // Strips any read values from the label so the node shows just its name; a node whose
            // text lacks the label is left unchanged.
            if (child.Text.Contains("Local Authentication protection"))
            {
                child.Text = "Local Authentication protection";
                return;
            }
        }


        /// <summary>
        /// 创建读Xml节点  LocalAuthProtClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_LocalAuthProtClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Same Function/Item/serialized-object layout as the unbalance-load export, for
            // LocalAuthProtClass.
            XmlElement nodefunction = xmldoc.CreateElement("Function");
            SetAttributeNode(nodefunction, treenode.Text, nodeclass.tItle, typeof(SmartSet.Forms.FID2.LocalAuthProtClass).Name, treenode.Checked);

            SmartSet.Forms.FID2.LocalAuthProtClass localAuthProtClass = (SmartSet.Forms.FID2.LocalAuthProtClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {

                XmlElement nodeitem = xmldoc.CreateElement("Item");
                nodeitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                //1 子结点
                SetAttribute(nodeitem, treenode, "Local Authentication protection", "");


                //2 类对象序列化值
                using (MemoryStream ms = new MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.FID2.LocalAuthProtClass));
                    xmlserializer.Serialize(ms, localAuthProtClass);
                    // LoadXml here replaces the caller's xmldoc content with this serialized
                    // object, and the next line moves that root under nodeitem.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    nodeitem.AppendChild(xmldoc.DocumentElement);
                }


                nodefunction.AppendChild(nodeitem);
            }

            return nodefunction;
        }
        #endregion


        #region    GPRS Keep Alive Time Interval(1396)
        /// <summary>
        /// 创建 GprsKeepAliveTimeClass类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_GprsKeepAliveTimeClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Builds a parent labelled from nodeclass with one keep-alive child whose Tag is the
            // group's parameter object.
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode ChildNode = new TreeNode();

            // This label is the Contains key used by the keep-alive refresh, set and reset methods
            // and the key of its saved check flag.
            ChildNode.Text = "GPRS Keep Alive Time Interval";


            ChildNode.Tag = nodeclass.baseClass;

            treenode.Nodes.Add(ChildNode);
        }

        /// <summary>
        /// 加载Xml信息 创建 GprsKeepAliveTimeClass类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmlnode"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_GprsKeepAliveTimeClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // Like the other loaders, a missing Name attribute or missing Item element throws,
                // and the catch throws the exception on to the caller.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                XmlNode childnode1 = xmlnode.FirstChild;
                // childnode2 is the serialized GprsKeepAliveTimeClass written under Item by
                // CreateXmlElement_GprsKeepAliveTimeClass.
                XmlNode childnode2 = childnode1.FirstChild;


                // Without serialized data this default instance supplies the label values, while
                // nodeclass.baseClass is left as it was.
                SmartSet.Forms.FID2.GprsKeepAliveTimeClass gprsKeepAliveTimeClass = new SmartSet.Forms.FID2.GprsKeepAliveTimeClass();

                if (childnode2 != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(childnode2.OuterXml);
                        System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.FID2.GprsKeepAliveTimeClass));
                        xmldoc.Save(ms);
                        // Rewinding is needed because Save leaves the stream positioned after the
                        // data it wrote.
                        ms.Position = 0;
                        gprsKeepAliveTimeClass = (SmartSet.Forms.FID2.GprsKeepAliveTimeClass)xmlserializer.Deserialize(ms);
                        nodeclass.baseClass = gprsKeepAliveTimeClass;
                    }
                }


                treenode.Tag = nodeclass;


                TreeNode ChildNode = new TreeNode();
                ChildNode.Text = "GPRS Keep Alive Time Interval";

                // The child's check flag is read from Item under the exact label text.
                bool isChld = GetIsChecked_ByXml(childnode1, ChildNode.Text);

                // A checked child shows three values; with Switch 1, IdealTime 300 and
                // DelayRetryIntervalValue 30 it reads "GPRS Keep Alive Time Interval:  Switch:1,
                // ideal_time:300, delay_retry_interval_value:30".
                if (isChld)
                {
                    ChildNode.Text = "GPRS Keep Alive Time Interval" + ":  " +
                                     string.Format("Switch:{0}, ideal_time:{1}, delay_retry_interval_value:{2}", gprsKeepAliveTimeClass.alivetime.Switch, gprsKeepAliveTimeClass.alivetime.IdealTime, gprsKeepAliveTimeClass.alivetime.DelayRetryIntervalValue);

                }
                ChildNode.Checked = isChld;

                ChildNode.Tag = nodeclass.baseClass;



                treenode.Nodes.Add(ChildNode);


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 刷新树结点
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="gprsKeepAliveTimeClass"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_GprsKeepAliveTimeClass(BLL.DLMSOperator dlmsOper, TreeNode child, SmartSet.Forms.FID2.GprsKeepAliveTimeClass gprsKeepAliveTimeClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Follows the same readType rules as the other refresh methods: show-only updates the
            // tree, export-only writes rows, other values do both.
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)//导出时过滤
                child.Tag = gprsKeepAliveTimeClass;

            if (child.Text.Contains("GPRS Keep Alive Time Interval"))
            {
                // ReadAliveTime fills alivetime; the label and export row are built only when it
                // returns true.
                ret = gprsKeepAliveTimeClass.ReadAliveTime(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)//导出时过滤
                        child.Text = "GPRS Keep Alive Time Interval" + ":  " +
                                    string.Format("Switch:{0}, ideal_time:{1}, delay_retry_interval_value:{2}", gprsKeepAliveTimeClass.alivetime.Switch, gprsKeepAliveTimeClass.alivetime.IdealTime, gprsKeepAliveTimeClass.alivetime.DelayRetryIntervalValue);

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[]{"","GPRS Keep Alive Time Interval"+":  ",
                            string.Format("Switch:{0}, ideal_time:{1}, delay_retry_interval_value:{2}", gprsKeepAliveTimeClass.alivetime.Switch, gprsKeepAliveTimeClass.alivetime.IdealTime, gprsKeepAliveTimeClass.alivetime.DelayRetryIntervalValue)});

                }
            }
            // False means either the label did not match or the read failed; the node text is then
            // left as it was.
            return ret;
        }


        /// <summary>
        /// 设置参数到ECL
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <returns></returns>
        public bool Set_GprsKeepAliveTimeClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            // An unchecked child counts as success and nothing is sent to the device.
            if (!child.Checked)
                return true;
            try
            {
                SmartSet.Forms.FID2.GprsKeepAliveTimeClass gprsKeepAliveTimeClass = (SmartSet.Forms.FID2.GprsKeepAliveTimeClass)child.Tag;
                if (gprsKeepAliveTimeClass != null)
                {
                    if (child.Text.Contains("GPRS Keep Alive Time Interval"))
                    {
                        // The values written are those held in the Tag object, either loaded from
                        // XML or set elsewhere before this call.
                        ret = gprsKeepAliveTimeClass.SetAliveTime(dlmsOper);
                        msg = "Set " + "GPRS Keep Alive Time Interval" + (ret ? " OK" : " Failed") +
                            "\n  " + "GPRS Keep Alive Time Interval" + ":  " +
                            string.Format("Switch:{0}, ideal_time:{1}, delay_retry_interval_value:{2}", gprsKeepAliveTimeClass.alivetime.Switch, gprsKeepAliveTimeClass.alivetime.IdealTime, gprsKeepAliveTimeClass.alivetime.DelayRetryIntervalValue);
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
                // Exceptions are turned into a failure message here rather than thrown on.
                ret = false;
            }


            return ret;
        }

        /// <summary>
        /// 初始化刷新(修改树结点)
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_GprsKeepAliveTimeClass(TreeNode child)
        {
            // Resets the label to its bare name so the node no longer shows the previously read
            // values.
            if (child.Text.Contains("GPRS Keep Alive Time Interval"))
            {
                child.Text = "GPRS Keep Alive Time Interval";
                return;
            }
        }

        /// <summary>
        /// 创建读Xml节点  GprsKeepAliveTimeClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_GprsKeepAliveTimeClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement nodefunction = xmldoc.CreateElement("Function");
            // The Function element is tagged with the simple type name "GprsKeepAliveTimeClass".
            SetAttributeNode(nodefunction, treenode.Text, nodeclass.tItle, typeof(SmartSet.Forms.FID2.GprsKeepAliveTimeClass).Name, treenode.Checked);

            SmartSet.Forms.FID2.GprsKeepAliveTimeClass aLRMChannelClass = (SmartSet.Forms.FID2.GprsKeepAliveTimeClass)nodeclass.baseClass;
            // As in the other exports, a parent without children gets no Item and no serialized
            // object.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {

                XmlElement nodeitem = xmldoc.CreateElement("Item");
                nodeitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                //1 子结点
                SetAttribute(nodeitem, treenode, "GPRS Keep Alive Time Interval", "");


                //2 类对象序列化值
                using (MemoryStream ms = new MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.FID2.GprsKeepAliveTimeClass));
                    xmlserializer.Serialize(ms, aLRMChannelClass);
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    nodeitem.AppendChild(xmldoc.DocumentElement);
                }


                nodefunction.AppendChild(nodeitem);
            }

            return nodefunction;
        }
        #endregion


        #region    GPRS Modem setup(1407)
        /// <summary>
        /// 创建 1407类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_GPRSModernSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            // The group's rights list decides which of its children appear.
            BaseClass baseClass = nodeclass.baseClass;

            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode ChildNode = new TreeNode();




            // Three separate CheckRight calls with 2, 3 and 4 decide whether APN, PIN code and
            // Quality of service are added, in that order; if only 3 and 4 pass, the parent gets
            // "PIN code" then "Quality of service".
            if (Global.CheckRight(baseClass.lstRight, 2))
            {
                ChildNode.Text = "APN";
                ChildNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(ChildNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 3))
            {
                // A new TreeNode is made for each later child; the one created above is used only
                // when the first check passes.
                ChildNode = new TreeNode();
                ChildNode.Text = "PIN code";
                ChildNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(ChildNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 4))
            {
                ChildNode = new TreeNode();
                ChildNode.Text = "Quality of service";
                ChildNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(ChildNode);
            }

        }

        /// <summary>
        /// 加载Xml信息 创建 1407类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmlnode"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_GPRSModernSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                XmlNode childnode1 = xmlnode.FirstChild;
                XmlNode childnode2 = childnode1.FirstChild;

                // The rights used below come from this deserialized (or default) object, not from
                // the nodeclass passed in, so the children rebuilt follow the saved data.
                SmartSet.Forms.Configure.GPRSModernSetupClass gPRSModernSetupClass = new SmartSet.Forms.Configure.GPRSModernSetupClass();

                if (childnode2 != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(childnode2.OuterXml);
                        System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.Configure.GPRSModernSetupClass));
                        xmldoc.Save(ms);
                        ms.Position = 0;
                        gPRSModernSetupClass = (SmartSet.Forms.Configure.GPRSModernSetupClass)xmlserializer.Deserialize(ms);
                        nodeclass.baseClass = gPRSModernSetupClass;
                    }
                }


                treenode.Tag = nodeclass;


                TreeNode ChildNode = new TreeNode();
                // isChld is reassigned in each block, so each child's check state comes only from
                // its own label lookup.
                bool isChld = false;






                // These are the same three checks, in the same order, as
                // CreateTreeNode_GPRSModernSetupClass and the export, so the children line up with
                // the saved entries.
                if (Global.CheckRight(gPRSModernSetupClass.lstRight, 2))
                {
                    ChildNode.Text = "APN";

                    isChld = GetIsChecked_ByXml(childnode1, ChildNode.Text);
                    if (isChld)
                    {
                        // A checked APN child shows the stored name after "APN: ".
                        ChildNode.Text = "APN" + ": " + gPRSModernSetupClass.APNName;
                    }
                    ChildNode.Checked = isChld;

                    ChildNode.Tag = nodeclass.baseClass;

                    treenode.Nodes.Add(ChildNode);
                }

                if (Global.CheckRight(gPRSModernSetupClass.lstRight, 3))
                {
                    ChildNode = new TreeNode();
                    ChildNode.Text = "PIN code";

                    isChld = GetIsChecked_ByXml(childnode1, ChildNode.Text);
                    if (isChld)
                    {
                        // The PIN code is shown with ToString(), so its text form depends on the
                        // PINCode type.
                        ChildNode.Text = "PIN code" + ": " + gPRSModernSetupClass.PINCode.ToString();
                    }
                    ChildNode.Checked = isChld;

                    ChildNode.Tag = nodeclass.baseClass;

                    treenode.Nodes.Add(ChildNode);
                }

                if (Global.CheckRight(gPRSModernSetupClass.lstRight, 4))
                {
                    ChildNode = new TreeNode();
                    ChildNode.Text = "Quality of service";

                    isChld = GetIsChecked_ByXml(childnode1, ChildNode.Text);

                    if (isChld)
                    {
                        // The one-line label holds the Default values followed by the Requested
                        // values; the first part ends with two spaces as a separator and the
                        // second with a newline.
                        string tmp = string.Format("Default - Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}  ",
                            gPRSModernSetupClass.DefaultQos.Precedence,
                            gPRSModernSetupClass.DefaultQos.Delay,
                            gPRSModernSetupClass.DefaultQos.Reliability,
                            gPRSModernSetupClass.DefaultQos.PeakThroughPut,
                            gPRSModernSetupClass.DefaultQos.MeanThroughPut);

                        tmp += string.Format("Requested - Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}\n",
                            gPRSModernSetupClass.RequestQos.Precedence,
                            gPRSModernSetupClass.RequestQos.Delay,
                            gPRSModernSetupClass.RequestQos.Reliability,
                            gPRSModernSetupClass.RequestQos.PeakThroughPut,
                            gPRSModernSetupClass.RequestQos.MeanThroughPut);

                        ChildNode.Text = "Quality of service" + " :" + tmp;

                        // The tooltip repeats both value sets on separate lines; it is set only
                        // for a checked child, so an unchecked child has no tooltip.
                        ChildNode.ToolTipText = GetToolTipText_QualityOfService("Quality of service ", gPRSModernSetupClass);
                    }
                    ChildNode.Checked = isChld;
                    ChildNode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(ChildNode);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 刷新树结点
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="gPRSModernSetupClass"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_GPRSModernSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child, SmartSet.Forms.Configure.GPRSModernSetupClass gPRSModernSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            // issavetobin adds a write step: after a successful read, the matching Set method is
            // called with issavetobin true and its result replaces ret.
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)//导出时过滤
                child.Tag = gPRSModernSetupClass;

            // The branches are tested in order with Contains, so a text holding "APN" takes the
            // first branch even if it also contains one of the other labels.
            if (child.Text.Contains("APN"))
            {
                // Each branch reads only its own value; the other parts of the object keep
                // whatever they held before.
                ret = gPRSModernSetupClass.ReadAPN(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)//导出时过滤
                        child.Text = "APN" + ": " + gPRSModernSetupClass.APNName;

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[]{"","APN"+": ",gPRSModernSetupClass.APNName});

                    // With issavetobin the method returns the result of this set call, so a
                    // successful read followed by a failed set returns false.
                    if (issavetobin)
                        ret = gPRSModernSetupClass.SetAPN(dlmsOper, issavetobin);
                }
            }
            else if (child.Text.Contains("PIN code"))
            {
                ret = gPRSModernSetupClass.ReadPinCode(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)//导出时过滤
                        child.Text = "PIN code" + ": " + gPRSModernSetupClass.PINCode.ToString();

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[]{"","PIN code"+": ",gPRSModernSetupClass.PINCode.ToString()});

                    if (issavetobin)
                        ret = gPRSModernSetupClass.SetPinCode(dlmsOper, issavetobin);
                }
            }
            else if (child.Text.Contains("Quality of service"))
            {
                ret = gPRSModernSetupClass.ReadQualityOfService(dlmsOper);
                if (ret)
                {
                    // tmp is built in every mode because both the tree label and the export row
                    // use it.
                    string tmp = string.Format("Default - Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}  ",
                            gPRSModernSetupClass.DefaultQos.Precedence,
                            gPRSModernSetupClass.DefaultQos.Delay,
                            gPRSModernSetupClass.DefaultQos.Reliability,
                            gPRSModernSetupClass.DefaultQos.PeakThroughPut,
                            gPRSModernSetupClass.DefaultQos.MeanThroughPut);

                    tmp += string.Format("Requested - Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}\n",
                            gPRSModernSetupClass.RequestQos.Precedence,
                            gPRSModernSetupClass.RequestQos.Delay,
                            gPRSModernSetupClass.RequestQos.Reliability,
                            gPRSModernSetupClass.RequestQos.PeakThroughPut,
                            gPRSModernSetupClass.RequestQos.MeanThroughPut);
                    // Outside export-only mode the label and tooltip are replaced together,
                    // keeping both in step with the latest read.
                    if (readType != Enum_ReadType.ReadType_onlyExport)//导出时过滤
                    {
                        child.Text = "Quality of service" + " :" + tmp;
                        child.ToolTipText = GetToolTipText_QualityOfService("Quality of service ", gPRSModernSetupClass);
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{"","Quality of service"+" :",tmp});
                        // After the one-row summary, Export_QualityOfService adds a header row and
                        // one row each for the Default and Requested values.
                        Export_QualityOfService("Quality of service ", gPRSModernSetupClass);
                    }

                    if (issavetobin)
                        ret = gPRSModernSetupClass.SetQualityOfService(dlmsOper, issavetobin);
                }
            }
            // Returns false when the text matches none of the three labels, without any read.
            return ret;
        }


        /// <summary>
        /// 设置参数到ECL
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <returns></returns>
        public bool Set_GPRSModernSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
                return true;
            try
            {
                // All three children of this group share one object in their Tags, so each branch
                // writes just one part of it.
                SmartSet.Forms.Configure.GPRSModernSetupClass gPRSModernSetupClass = (SmartSet.Forms.Configure.GPRSModernSetupClass)child.Tag;
                if (gPRSModernSetupClass != null)
                {
                    if (child.Text.Contains("APN"))
                    {
                        // Passing false to the set methods makes this a direct write, unlike
                        // refresh with issavetobin, which passes true.
                        ret = gPRSModernSetupClass.SetAPN(dlmsOper, false);
                        msg = "Set " + "APN" + (ret ? " OK" : " Failed") +
                            "\n  " + "APN" + ": " + gPRSModernSetupClass.APNName;
                    }
                    else if (child.Text.Contains("PIN code"))
                    {
                        ret = gPRSModernSetupClass.SetPinCode(dlmsOper, false);

                        msg = "Set " + "PIN code" + (ret ? " OK" : " Failed") +
                                          "\n  " + "PIN code" + ": " + gPRSModernSetupClass.PINCode.ToString();
                    }
                    else if (child.Text.Contains("Quality of service"))
                    {
                        ret = gPRSModernSetupClass.SetQualityOfService(dlmsOper, false);
                        // The Quality of service message uses the multi-line tooltip text for its
                        // details instead of the one-line summary.
                        msg = "Set " + "Quality of service" + (ret ? " OK" : " Failed") +
                                          "\n  " + GetToolTipText_QualityOfService("Quality of service ", gPRSModernSetupClass);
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
        /// 初始化刷新(修改树结点)
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_GPRSModernSetupClass(TreeNode child)
        {
            // Resets the first label that matches, in the same order as refresh, and leaves other
            // nodes untouched.
            if (child.Text.Contains("APN"))
            {
                child.Text = "APN";
                return;
            }
            else if (child.Text.Contains("PIN code"))
            {
                child.Text = "PIN code";
                return;
            }
            else if (child.Text.Contains("Quality of service"))
            {
                child.Text = "Quality of service";
                return;
            }

        }


        /// <summary>
        /// 创建读Xml节点  SmartSet.Forms.Configure.GPRSModernSetupClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_GPRSModernSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement nodefunction = xmldoc.CreateElement("Function");
            SetAttributeNode(nodefunction, treenode.Text, nodeclass.tItle, typeof(SmartSet.Forms.Configure.GPRSModernSetupClass).Name, treenode.Checked);

            SmartSet.Forms.Configure.GPRSModernSetupClass gPRSModernSetupClass = (SmartSet.Forms.Configure.GPRSModernSetupClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                // The Item records one entry for each label whose right check passes, using the
                // same checks as create and load so that the saved entries match the rebuilt
                // children.
                XmlElement nodeitem = xmldoc.CreateElement("Item");
                nodeitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                //1 子结点

                if (Global.CheckRight(gPRSModernSetupClass.lstRight, 2))
                {
                    SetAttribute(nodeitem, treenode, "APN", "");
                }
                if (Global.CheckRight(gPRSModernSetupClass.lstRight, 3))
                {
                    SetAttribute(nodeitem, treenode, "PIN code", "");
                }
                if (Global.CheckRight(gPRSModernSetupClass.lstRight, 4))
                {
                    SetAttribute(nodeitem, treenode, "Quality of service", "");
                }


                //2 类对象序列化值
                using (MemoryStream ms = new MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.Configure.GPRSModernSetupClass));
                    // The whole object is serialized once, holding all three parts whichever
                    // children were present.
                    xmlserializer.Serialize(ms, gPRSModernSetupClass);
                    // Same reload step as the other groups: the caller's xmldoc content is
                    // replaced.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    nodeitem.AppendChild(xmldoc.DocumentElement);
                }


                nodefunction.AppendChild(nodeitem);
            }

            return nodefunction;
        }


        /// <summary>
        /// Builds multi-line details: the title, a "Details:" line, then one line each for Default
        /// and Requested; with a null object only the first two lines are returned.
        /// </summary>
        private string GetToolTipText_QualityOfService(string title, SmartSet.Forms.Configure.GPRSModernSetupClass gPRSModernSetupClass)
        {
            string msg = title + "\nDetails:\n";
            if (gPRSModernSetupClass != null)
            {
                // "Default" is padded with spaces so its values line up under "Requested" in the
                // tooltip.
                msg += string.Format("Default   - Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}\n",
                                gPRSModernSetupClass.DefaultQos.Precedence,
                                gPRSModernSetupClass.DefaultQos.Delay,
                                gPRSModernSetupClass.DefaultQos.Reliability,
                                gPRSModernSetupClass.DefaultQos.PeakThroughPut,
                                gPRSModernSetupClass.DefaultQos.MeanThroughPut);
                msg += string.Format("Requested - Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}\n",
                                gPRSModernSetupClass.RequestQos.Precedence,
                                gPRSModernSetupClass.RequestQos.Delay,
                                gPRSModernSetupClass.RequestQos.Reliability,
                                gPRSModernSetupClass.RequestQos.PeakThroughPut,
                                gPRSModernSetupClass.RequestQos.MeanThroughPut);
            }
            return msg;
        }


        /// <summary>
        /// The header row is written even for a null object; the two value rows follow only when
        /// the object exists.
        /// </summary>
        private void Export_QualityOfService(string title, SmartSet.Forms.Configure.GPRSModernSetupClass gPRSModernSetupClass)
        {
            SaveExportResult(new string[] { "", title + " Details:" });
            if (gPRSModernSetupClass != null)
            {
                // Each row's first cell is empty, the second names the value set, and the third
                // holds the five values.
                SaveExportResult(new string[] { "", "Default   -", string.Format("Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}\n",
                            gPRSModernSetupClass.DefaultQos.Precedence,
                            gPRSModernSetupClass.DefaultQos.Delay,
                            gPRSModernSetupClass.DefaultQos.Reliability,
                            gPRSModernSetupClass.DefaultQos.PeakThroughPut,
                            gPRSModernSetupClass.DefaultQos.MeanThroughPut)});


                SaveExportResult(new string[] { "", "Requested   -", string.Format("Precedence:{0}, Delay:{1}, Reliability:{2}, Peak throughput:{3}, Mean throughput:{4}\n",
                            gPRSModernSetupClass.RequestQos.Precedence,
                            gPRSModernSetupClass.RequestQos.Delay,
                            gPRSModernSetupClass.RequestQos.Reliability,
                            gPRSModernSetupClass.RequestQos.PeakThroughPut,
                            gPRSModernSetupClass.RequestQos.MeanThroughPut)});
            }
        }
        #endregion


        #region 消息处理模式
        /// <summary>
        /// 创建 Cetus02MessageHandlerClass类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_Cetus02MessageHandlerClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Both children are always added here, with no right checks, and both Tags share the
            // same parameter object.
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode ChildNode = new TreeNode();

            // "Listening_window" and "list_of_senders_and_actions" are the labels under which the
            // loader looks up each child's check flag.
            ChildNode.Text = "Listening_window";
            ChildNode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(ChildNode);


            ChildNode = new TreeNode();
            ChildNode.Text = "list_of_senders_and_actions";
            ChildNode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(ChildNode);
        }

        /// <summary>
        /// 加载Xml信息 创建 Cetus02MessageHandlerClass类树结点 
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmlnode"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_Cetus02MessageHandlerClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                XmlNode childnode1 = xmlnode.FirstChild;
                XmlNode childnode2 = childnode1.FirstChild;

                // A default Cetus02MessageHandlerClass stands in when Item holds no serialized
                // object, and it supplies the labels built below.
                SmartSet.Forms.Cetus.Cetus02MessageHandlerClass messageHandlerClass = new SmartSet.Forms.Cetus.Cetus02MessageHandlerClass();

                if (childnode2 != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(childnode2.OuterXml);
                        // The serializer type here is Cetus02MessageHandlerClass, so the saved XML
                        // must have been written from that class.
                        System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.Cetus.Cetus02MessageHandlerClass));
                        xmldoc.Save(ms);
                        ms.Position = 0;
                        messageHandlerClass = (SmartSet.Forms.Cetus.Cetus02MessageHandlerClass)xmlserializer.Deserialize(ms);
                        nodeclass.baseClass = messageHandlerClass;
                    }
                }

                treenode.Tag = nodeclass;


                TreeNode ChildNode = new TreeNode();

                ChildNode.Text = "Listening_window";
                // The first child's check flag is looked up under "Listening_window" before its
                // text is replaced.
                bool isChld = GetIsChecked_ByXml(childnode1, ChildNode.Text);

                if (isChld)
                {
                    // A checked Listening_window child takes its whole label from
                    // GetText_Cetus02MessageHandlerClass_Listening_window.
                    ChildNode.Text = GetText_Cetus02MessageHandlerClass_Listening_window(messageHandlerClass);
                }
                ChildNode.Checked = isChld;

                ChildNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(ChildNode);


                ChildNode = new TreeNode();

                //list_of_senders_and_actions
                ChildNode.Text = "list_of_senders_and_actions";
                // The lookup happens while the text is still the bare label, since the count is
                // appended only afterwards.
                isChld = GetIsChecked_ByXml(childnode1, ChildNode.Text);

                if (isChld)
                {
                    string str = string.Empty;
                    List<SmartSet.Forms.Cetus.Struct_Cetus02_senders_and_actions> list = messageHandlerClass.list_of_senders_and_actions;
                    // A null list and an empty list are shown the same way, as "Count:0".
                    if (list == null || list.Count == 0)
                    {
                        str = "Count:0";
                    }
                    else
                    {
                        str = "Count:" + list.Count.ToString();
                    }

                    // With three entries the label becomes "list_of_senders_and_actions
                    // Count:3", with four spaces before the count.
                    ChildNode.Text = "list_of_senders_and_actions" + "    " + str;

                    // The tooltip is built from the finished label and the same list; this call
                    // also receives a null list when the object has none.
                    ChildNode.ToolTipText = GetToolTipText_ListStruct_Cetus02_senders_and_actions(ChildNode.Text, list);
                }
                ChildNode.Checked = isChld;

                ChildNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(ChildNode);


                // True is returned only after both children are added; any failure before that
                // reaches the catch, which throws it on.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }    
        #endregion

    }
}
