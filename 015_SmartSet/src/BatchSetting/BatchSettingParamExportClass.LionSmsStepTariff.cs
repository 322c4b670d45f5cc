/*
 * Handles three kinds of meter object in the batch-setting tree: script tables, step tariffs and
 * extended load profiles. Each object sits as the baseClass of a NodeClass, which is reached
 * through a TreeNode. The Create XML methods serialize that object with XmlSerializer into a
 * Function > Item > object element, and the Load XML methods read the same shape back by walking
 * FirstChild and deserializing. For step tariffs, RefreshTreeNode reads the object from the meter
 * through the DLMSOperator; depending on Enum_ReadType it then refreshes the node text and
 * tooltip, writes rows through SaveExportResult, or both, while Set writes it back. The tooltip
 * and export helpers format the same data, once for display and once as export rows.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Melsazo;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms;
using SmartSet.Forms.Commands;
using System.Xml.Serialization;
using SmartSet.Forms.Configure;
using BLL;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region ScriptTableClass
        /// <summary>
        /// 创建ScriptTable的节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_ScriptTableClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // The Function element gets its name, title, type key and check state from
            // SetAttributeNode, and wraps one Item child that holds the serialized object.
            XmlElement FunctionRoot = xmldoc.CreateElement("Function");

            SetAttributeNode(FunctionRoot, treenode.Text, nodeclass.tItle, "ScriptTableClass", treenode.Checked);

            // A direct cast, so a baseClass of another type throws InvalidCastException here; a
            // null baseClass passes the cast.
            SmartSet.Forms.Commands.ScriptTableClass scriptTableClass = (SmartSet.Forms.Commands.ScriptTableClass)nodeclass.baseClass;

            XmlElement childElem = xmldoc.CreateElement("Item");
            childElem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

            using (MemoryStream memory = new MemoryStream())
            {
                // The serializer is built for the concrete ScriptTableClass type, so the root
                // element it writes is the one LoadXml-side code expects to deserialize.
                XmlSerializer xmlser = new XmlSerializer(typeof(SmartSet.Forms.Commands.ScriptTableClass));
                xmlser.Serialize(memory, scriptTableClass);
                // The serializer output is decoded as UTF-8, the encoding the serializer wrote.
                xmldoc.LoadXml(Encoding.UTF8.GetString(memory.ToArray()));
                // LoadXml made xmldoc own the serialized root, so it can be appended to childElem
                // without ImportNode; appending moves it out of the document tree. FunctionRoot
                // and childElem were only created from xmldoc, never inserted, so replacing its
                // content does not touch them.
                childElem.AppendChild(xmldoc.DocumentElement);
            }

            FunctionRoot.AppendChild(childElem);

            return FunctionRoot;
        }

        /// <summary>
        /// Builds a multi-line text: the title, a header, then one block per script with its
        /// identifier followed by one line per action. A script whose ActionSpecifications is null
        /// shows only its identifier line.
        /// </summary>
        private string GetToolTipText_ScriptTable(string title, SmartSet.Forms.Commands.ScriptTableClass scriptTableClass)
        {
            string tooltip = title + "\nScriptTable Details:\n";

            foreach (Melsazo.DLMS.ScriptDescription value in scriptTableClass.Scripts)
            {
                string scriptText = "Script identifier:" + value.ScriptId + "\n";
                if (value.ActionSpecifications != null)
                {
                    for (int j = 0; j < value.ActionSpecifications.Count; j++)
                    {
                        // Actions are numbered from 1 for display, so index j = 0 is shown as
                        // "Action1".
                        string actionText = "      Action" + (j + 1) + "    ";
                        Melsazo.DLMS.ActionSpecification actionSpecification = value.ActionSpecifications[j];
                        actionText = actionText + " Service id: " + actionSpecification.ServiceId.ToString().PadRight(5);
                        actionText = actionText + " Class id: " + actionSpecification.ClassId.ToString().PadRight(5);
                        // The Obis value goes through Common.Common.Hex2OBISCode and is padded to
                        // 22 characters, so the Index column lines up when all codes fit.
                        actionText = actionText + " Logical name: " + Common.Common.Hex2OBISCode(actionSpecification.Obis).PadRight(22);
                        actionText = actionText + " Index: " + actionSpecification.Index.ToString().PadRight(5);
                        scriptText = scriptText + actionText + "\n";
                    }
                }
                tooltip = tooltip + "\n" + scriptText;
            }
            return tooltip;
        }
        /// <summary>
        /// Emits the same per-action lines as GetToolTipText_ScriptTable, but each line is passed
        /// to SaveExportResult; the script identifier goes out as a separate label/value row.
        /// </summary>
        private void Export_ScriptTable(SmartSet.Forms.Commands.ScriptTableClass scriptTableClass)
        {
            foreach (Melsazo.DLMS.ScriptDescription value in scriptTableClass.Scripts)
            {
                SaveExportResult("", "Script identifier:" ,value.ScriptId.ToString());
                if (value.ActionSpecifications != null)
                {
                    for (int j = 0; j < value.ActionSpecifications.Count; j++)
                    {
                        string actionText = "      Action" + (j + 1) + "    ";
                        Melsazo.DLMS.ActionSpecification actionSpecification = value.ActionSpecifications[j];
                        actionText = actionText + " Service id: " + actionSpecification.ServiceId.ToString().PadRight(5);
                        actionText = actionText + " Class id: " + actionSpecification.ClassId.ToString().PadRight(5);
                        actionText = actionText + " Logical name: " + Common.Common.Hex2OBISCode(actionSpecification.Obis).PadRight(22);
                        actionText = actionText + " Index: " + actionSpecification.Index.ToString().PadRight(5);

                        SaveExportResult("", "", actionText);
                    }
                }
            }
        }
        #endregion
        #region LionSmsStepTariffClass
        /// <summary>
        /// 刷新LionSmsStepTariffClass属性
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_LionSmsStepTariffClass(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Cleared first, so a failed read or an empty tariff list leaves no tooltip from an
            // earlier read.
            treenode.ToolTipText = "";
            msg = string.Empty;
            // An unchecked node is not read from the meter at all and counts as success; only its
            // text is reset, and only when the tree is being shown.
            if (!treenode.Checked)
            {
                // With ReadType_onlyExport the tree node is never changed, on this path or on the
                // read path below.
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    treenode.Text = GetTreeNodeText(nodeclass);
                }
                return true;
            }

            // A null tariff object returns false with msg still empty, so the caller gets no error
            // text in that case.
            LionSmsStepTariffClass tariffClass = (LionSmsStepTariffClass)nodeclass.baseClass;
            if (tariffClass == null)
            {
                return false;
            }

            // Everything below works on lstTariff as it stands after Read returns true.
            if (tariffClass.Read(dlmsOper))
            {
                msg = "Read Step Tariff Success";

                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    if (tariffClass != null && tariffClass.lstTariff != null && tariffClass.lstTariff.Count > 0)
                    {
                        // The tier count is appended to the base text, e.g. four tiers give
                        // "<name>  Count:4", and the tooltip is built from that new text.
                        treenode.Text = GetTreeNodeText(nodeclass) + "  Count:" + tariffClass.lstTariff.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_LionSmsStepTariffClass(treenode.Text, tariffClass);
                    }
                    else
                    {
                        treenode.Text = GetTreeNodeText(nodeclass) + "  Count:0";
                    }
                }

                // Export runs for every readType except ReadType_onlyShow, so any value other than
                // the two "only" values both shows and exports.
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    if (tariffClass != null && tariffClass.lstTariff != null && tariffClass.lstTariff.Count > 0)
                    {
                        SaveExportResult( "",GetTreeNodeText(nodeclass), "  Count:" + tariffClass.lstTariff.Count.ToString());
                        // Overload resolution picks the Export_ScriptTable that takes
                        // LionSmsStepTariffClass, so tariff rows are written here, not script
                        // actions.
                        Export_ScriptTable(tariffClass);

                    }
                    else
                    {
                        SaveExportResult( "",GetTreeNodeText(nodeclass), "  Count:0");
                    }
                }

                return true;
            }
            else
            {
                // The operator's error text is appended directly after "failed", with no
                // separator.
                msg = "Read Step Tariff failed" + dlmsOper.GetClassDLMS.ErrorMessage;
                return false;
            }

        }

        /// <summary>
        /// 写LionSmsStepTariffClass 属性
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Set_LionSmsStepTariffClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Unchecked nodes return true without writing anything to the meter.
            bool result = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }

            try
            {
                // The Tag must be a NodeClass whose baseClass is a LionSmsStepTariffClass; a wrong
                // type throws here and is turned into msg by the catch below.
                LionSmsStepTariffClass tariffClass = (LionSmsStepTariffClass)((NodeClass)child.Tag).baseClass;
                if (tariffClass != null)
                {
                    result = tariffClass.Set(dlmsOper);
                    if (tariffClass != null && tariffClass.lstTariff != null && tariffClass.lstTariff.Count > 0)
                    {
                        // On a non-empty list the message also carries the full tier table, so the
                        // result text shows what was sent whether Set succeeded or not.
                        msg = "Set " + child.Text + " " + (result ? "OK" : "Failed") + "\n  " + GetToolTipText_LionSmsStepTariffClass(child.Text, tariffClass);
                    }
                    else
                    {
                        msg = "Set " + child.Text + " " + (result ? "OK" : "Failed");
                    }
                }
                else
                {
                    result = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the cast or from Set is reported through msg and false
                // instead of propagating.
                msg = " Set failed: " + ex.Message;
                result = false;
            }
            return result;
        }

        #region Load XML
        /// <summary>
        /// 从XML加载对象属性
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_LionSmsStepTariffClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A missing Name attribute throws a NullReferenceException, which the catch
                // rethrows with this method's name in front.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                // Expects the Function > Item > serialized object layout that
                // CreateXmlElement_LionSmsStepTariffClass writes.
                XmlNode childNode = xmlnode.FirstChild.FirstChild;
                LionSmsStepTariffClass tariffClass = new LionSmsStepTariffClass();
                // When the Item is empty, a new default object is used for the text and tooltip,
                // and nodeclass.baseClass is left unchanged.
                if (childNode != null)
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        XmlDocument xmldoc2 = new XmlDocument();
                        // The node is copied into its own document and saved to a stream, so
                        // XmlSerializer reads it as a complete document.
                        xmldoc2.LoadXml(childNode.OuterXml);
                        XmlSerializer xmlser = new XmlSerializer(typeof(LionSmsStepTariffClass));
                        xmldoc2.Save(memory);
                        // Save leaves the stream at its end; without rewinding, Deserialize would
                        // start reading at the end and find no content.
                        memory.Position = 0;
                        tariffClass = (LionSmsStepTariffClass)xmlser.Deserialize(memory);
                        nodeclass.baseClass = tariffClass;
                    }
                }
                treenode.Tag = nodeclass;
                treenode.Text = GetTreeNodeText(nodeclass) + "  Count:" + tariffClass.lstTariff.Count.ToString();
                treenode.ToolTipText = GetToolTipText_LionSmsStepTariffClass(treenode.Text, tariffClass);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message starts with this
                // method's name.
                throw new Exception("LoadXmlCreateTreeNode_LionSmsStepTariffClass:" + ex.Message);
            }

        }
        #endregion

        #region Create XML
        /// <summary>
        /// 创建XML
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_LionSmsStepTariffClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Same layout as the script-table element: Function with attributes, then an Item
            // holding the serialized tariff object.
            XmlElement FunctionRoot = xmldoc.CreateElement("Function");

            SetAttributeNode(FunctionRoot, treenode.Text, nodeclass.tItle, "LionSmsStepTariffClass", treenode.Checked);

            LionSmsStepTariffClass tariffClass = (LionSmsStepTariffClass)nodeclass.baseClass;

            XmlElement childElem = xmldoc.CreateElement("Item");
            childElem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

            using (MemoryStream memory = new MemoryStream())
            {
                XmlSerializer xmlser = new XmlSerializer(typeof(LionSmsStepTariffClass));
                xmlser.Serialize(memory, tariffClass);
                // Replaces xmldoc's content with the serialized tariff so the new root is owned by
                // xmldoc; the next line moves it under childElem.
                xmldoc.LoadXml(Encoding.UTF8.GetString(memory.ToArray()));
                childElem.AppendChild(xmldoc.DocumentElement);
            }
            FunctionRoot.AppendChild(childElem);

            return FunctionRoot;
        }

        #endregion

        /// <summary>
        /// One row per tier, with the number padded to 5, the range padded to 25,
        /// CurrentActiveTariff padded to 15 and the price padded to 25 characters.
        /// </summary>
        private string GetToolTipText_LionSmsStepTariffClass(string title, LionSmsStepTariffClass tariffClass)
        {
            string tooltip = title + "\nStep Tariff Details:\n";
            for (int i = 0; i < tariffClass.lstTariff.Count; i++)
            {
                string tooltip1 = "";
                tooltip1 += ((i + 1).ToString()).PadRight(5);
                string threshold = string.Empty;
                // The upper bound of a range is the next entry's threshold, so rows read correctly
                // only in list order. Thresholds 0, 100000 and 200000 give "0--100(Kwh)",
                // "100--200(Kwh)" and " > 200(Kwh)" for the last tier.
                if (i < tariffClass.lstTariff.Count - 1)
                {
                    threshold = (tariffClass.lstTariff[i].threshold / 1000.0).ToString() + "--" + (tariffClass.lstTariff[i + 1].threshold / 1000.0).ToString() + "(Kwh)";
                }
                else
                {
                    threshold = " > " + (tariffClass.lstTariff[i].threshold / 1000.0).ToString()+"(Kwh)";
                }
                tooltip1 += (threshold).PadRight(25);

                StructLionSmsStepTariff form = tariffClass.lstTariff[i];
                tooltip1 += (form.CurrentActiveTariff.ToString()).PadRight(15);

                // Price is divided by 100, so a stored 1250 shows as "12.5AZN". The double is
                // formatted with the current culture, which decides the decimal separator.
                string price = (tariffClass.lstTariff[i].price / 100.0).ToString() + "AZN";

                tooltip1 += (price).PadRight(25);
                tooltip += tooltip1 + "\n";
            }
            return tooltip;
        }
        /// <summary>
        /// Writes a "Step Tariff" header and then one export row per tier, using the same range and
        /// price arithmetic as the tooltip. An empty list writes only the header.
        /// </summary>
        private void Export_ScriptTable(LionSmsStepTariffClass tariffClass)
        {
            SaveExportResult("", "Step Tariff");
            for (int i = 0; i < tariffClass.lstTariff.Count; i++)
            {
                string ID = ((i + 1).ToString()).PadRight(5);
                string threshold = string.Empty;
                if (i < tariffClass.lstTariff.Count - 1)
                {
                    threshold = (tariffClass.lstTariff[i].threshold / 1000.0).ToString() + "--" + (tariffClass.lstTariff[i + 1].threshold / 1000.0).ToString() + "(Kwh)";
                }
                else
                {
                    threshold = " > " + (tariffClass.lstTariff[i].threshold / 1000.0).ToString() + "(Kwh)";
                }

                StructLionSmsStepTariff form = tariffClass.lstTariff[i];

                string active = form.CurrentActiveTariff.ToString().PadRight(15);

                string price = (tariffClass.lstTariff[i].price / 100.0).ToString() + "AZN";

                // Number, range, active tariff and price are passed as separate values to
                // SaveExportResult. Here only the number and active tariff are padded; range and
                // price are not.
                SaveExportResult("", "",ID, threshold, active, price);
            }

        }

        #endregion

        #region LoadProfileExtend 对象
        /// <summary>
        /// 创建LoadProfileExtend 对象节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_LoadProfileExtend(TreeNode treenode, NodeClass nodeclass, Enum_TreeNodeType treeNodeType = Enum_TreeNodeType.TreeNodeType_ReadToSet)
        {
            // Builds one child per profile attribute that the rights list allows; the parent gets
            // only its text here.
            LoadProfileExtend loadProfile = (LoadProfileExtend)nodeclass.baseClass;
            treenode.Text = GetTreeNodeText(nodeclass);
            // This first node is used for Capture Objects; every later block makes a new TreeNode,
            // because each child must be a separate node.
            TreeNode childNode = new TreeNode();

            //Capture Objects
            if (Global.CheckRight(loadProfile.lstRight, 3))
            {
                // Added only when Global.CheckRight accepts number 3 in lstRight. Each block below
                // follows the same pattern with its own number: 4, 5, 6, 8, then 2.
                childNode.Text = "Capture Objects";
                // Children carry the profile object itself in Tag, not the NodeClass.
                childNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childNode);
            }

            //Capture Period
            if (Global.CheckRight(loadProfile.lstRight, 4))
            {
                childNode = new TreeNode();
                childNode.Text = "Capture Period";
                childNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childNode);
            }

            //Sort Method
            if (Global.CheckRight(loadProfile.lstRight, 5))
            {
                childNode = new TreeNode();
                childNode.Text = "Sort Method";
                childNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childNode);
            }

            //Sort Object
            if (Global.CheckRight(loadProfile.lstRight, 6))
            {
                childNode = new TreeNode();
                childNode.Text = "Sort Object";
                childNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childNode);
            }

            //Profile Entries
            if (Global.CheckRight(loadProfile.lstRight, 8))
            {
                childNode = new TreeNode();
                childNode.Text = "Profile Entries";
                childNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childNode);
            }

            // Capture Datas
            if (Global.CheckRight(loadProfile.lstRight, 2))
            {
                // Capture Datas, number 2, is checked last, so it appears after Profile Entries
                // when allowed.
                childNode = new TreeNode();
                childNode.Text = "Capture Datas";
                childNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childNode);
            }
        }

        /// <summary>
        /// 从XML 加载对象
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_LoadProfileExtend(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A missing Name attribute throws and is rethrown by the catch with this method's
                // name in front.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                // The Item element holds the check flags, read by GetIsChecked_ByXml under the
                // keys below, and holds the serialized profile as its first child.
                XmlNode childNode = xmlnode.FirstChild;
                GetIsChecked_ByXml(childNode, "");
                bool ischeck1 = GetIsChecked_ByXml(childNode, "CaptureObjects");
                bool ischeck2 = GetIsChecked_ByXml(childNode, "CapturePeriod");
                bool ischeck3 = GetIsChecked_ByXml(childNode, "SortMethod");
                bool ischeck4 = GetIsChecked_ByXml(childNode, "SortObject");
                bool ischeck5 = GetIsChecked_ByXml(childNode, "ProfileEntries");

                // When the Item has no child, a default LoadProfileExtend is used and
                // nodeclass.baseClass is left as it was.
                XmlNode loadProfileNode = childNode.FirstChild;
                LoadProfileExtend loadProfile = new LoadProfileExtend();
                if (loadProfileNode != null)
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        XmlDocument xmldoc2 = new XmlDocument();
                        xmldoc2.LoadXml(loadProfileNode.OuterXml);
                        XmlSerializer xmlser = new XmlSerializer(typeof(LoadProfileExtend));
                        xmldoc2.Save(memory);
                        // Rewinds after Save so Deserialize reads the saved document from its
                        // start.
                        memory.Position = 0;
                        loadProfile = (LoadProfileExtend)xmlser.Deserialize(memory);
                        nodeclass.baseClass = loadProfile;
                    }
                }
                // The parent Tag is the NodeClass, while each child Tag below holds the profile
                // object.
                treenode.Tag = nodeclass;
                TreeNode childnode = new TreeNode();
                // Rights come from the deserialized profile, so the children built here depend on
                // the lstRight stored in the XML.
                if (Global.CheckRight(loadProfile.lstRight, 3))
                {
                    if (ischeck1)
                    {
                        // Only a checked attribute shows its value, e.g. 12 objects give "Capture
                        // Objects:    Count:12" plus a tooltip listing them.
                        childnode.Text = "Capture Objects:    Count:" + loadProfile.CaptureObjects.Count.ToString();
                        childnode.ToolTipText = GetToolTipText_CaptureObjects(childnode.Text, loadProfile.CaptureObjects);

                    }
                    else
                    {
                        childnode.Text = "Capture Objects";

                    }
                    childnode.Checked = ischeck1;
                    childnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(childnode);
                }
                if (Global.CheckRight(loadProfile.lstRight, 4))
                {
                    childnode = new TreeNode();
                    if (ischeck2)
                    {
                        // UInt32.MaxValue is shown as the bare label, with no number.
                        if (loadProfile.CapturePeriod == UInt32.MaxValue)
                        {
                            childnode.Text = "Capture Period";
                        }
                        else
                        {
                            childnode.Text = "Capture Period : " + loadProfile.CapturePeriod.ToString();
                        }

                    }
                    else
                    {
                        childnode.Text = "Capture Period";
                    }
                    childnode.Checked = ischeck2;
                    childnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(childnode);
                }
                if (Global.CheckRight(loadProfile.lstRight, 5))
                {
                    childnode = new TreeNode();
                    if (ischeck3)
                    {
                        // SortMethod is shown through its ToString form.
                        childnode.Text = "Sort Method : " + loadProfile.SortMethod.ToString();
                    }
                    else
                    {
                        childnode.Text = "Sort Method";
                    }
                    childnode.Checked = ischeck3;
                    childnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(childnode);
                }
                if (Global.CheckRight(loadProfile.lstRight, 6))
                {
                    childnode = new TreeNode();
                    if (ischeck4)
                    {
                        // An empty or null OBIS shows the bare label; otherwise the text becomes
                        // "Sort Object:  ClassID:<ClassId>, Obis:<OBIS>".
                        if (string.IsNullOrEmpty(loadProfile.SortObject.OBIS))
                        {
                            childnode.Text = "Sort Object";
                        }
                        else
                        {
                            String strSortObject = String.Format("ClassID:{0}, Obis:{1}", loadProfile.SortObject.ClassId, loadProfile.SortObject.OBIS);
                            childnode.Text = "Sort Object:  " + strSortObject;
                        }
                    }
                    else
                    {
                        childnode.Text = "Sort Object";
                    }
                    childnode.Checked = ischeck4;
                    childnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(childnode);
                }
                if (Global.CheckRight(loadProfile.lstRight, 8))
                {
                    childnode = new TreeNode();
                    if (ischeck5)
                    {
                        // ProfileEntries is shown as its number after the label.
                        childnode.Text = "Profile Entries : " + loadProfile.ProfileEntries.ToString();
                    }
                    else
                    {
                        childnode.Text = "Profile Entries";
                    }
                    childnode.Checked = ischeck5;
                    childnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(childnode);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a null collection or SortObject met above, is rethrown
                // with this method's name in front of the message.
                throw new Exception("LoadXmlCreateTreeNode_LoadProfileExtend:" + ex.Message);
            }
        }
        #endregion
    }
}
