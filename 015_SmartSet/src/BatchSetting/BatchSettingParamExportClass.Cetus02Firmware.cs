/*
 * Builds, saves, reloads, reads, exports and writes back the batch-setting tree entries for
 * several meter parameter groups. For each group a parent TreeNode gets one child: the
 * CreateTreeNode_ method builds it fresh, the LoadXmlCreateTreeNode_ method rebuilds it from a
 * saved "Function" element, and the CreateXmlElement_ method writes it back to that same shape.
 * RefreshTreeNode_ reads the group from the meter through a DLMSOperator and can also pass the
 * values to SaveExportResult. Refresh stores the parameter object in the child's Tag, and Set_
 * later casts that Tag back to write the values to the meter. The register-activation helpers read
 * and export lists, and the calendar method adds children based on rights.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SmartSet.Forms.Cetus;
using SmartSet.BatchSetting;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using SmartSet.Forms.Configure;
using BLL;
using SmartSet.Forms.ClassTemplate;
using Melsazo.DLMS;
using SmartSet.Common;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region Cetus02FOTAimageFTPSServerAddressClass
        /// <summary>
        /// Produces a "Function" element whose attributes come from SetAttributeNode. When the tree
        /// node has children, the method adds one "Item" element that carries the check state and
        /// the XmlSerializer output of nodeclass.baseClass. The loaders read the Function's first
        /// child as this Item, so a Function written without children has nothing for them to read.
        /// </summary>
        public XmlElement CreateXmlElement_Cetus02FOTAimageFTPSServerAddressClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlFunction = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlFunction, treenode.Text, nodeclass.tItle, "Cetus02FOTAimageFTPSServerAddressClass", treenode.Checked);

            //item node
            Cetus02FOTAimageFTPSServerAddressClass paraClass = (Cetus02FOTAimageFTPSServerAddressClass)nodeclass.baseClass;
            // With no child nodes, no Item is added and the parameter object is not serialized at
            // all.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlchild = xmldoc.CreateElement("Item");
                xmlchild.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // The second attribute key comes from the node text with its spaces removed. For
                // example, a node titled "FOTA image" gives the attribute "FOTAimage_IsChecked".
                // Both attributes hold "1" or "0".
                xmlchild.SetAttribute(treenode.Text.Replace(" ", "") + "_IsChecked", treenode.Checked ? "1" : "0");
                using (MemoryStream Stream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Cetus02FOTAimageFTPSServerAddressClass));
                    xmlSerializer.Serialize(Stream, paraClass);
                    // The serializer output is decoded as UTF-8. LoadXml replaces the caller's
                    // whole document, so xmldoc must be a scratch document and not the one being
                    // saved.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(Stream.ToArray()));
                    // xmlchild was created by the same xmldoc, so the reloaded root can be moved
                    // under it with no ImportNode call. Moving it leaves xmldoc with no document
                    // element.
                    xmlchild.AppendChild(xmldoc.DocumentElement);
                }
                xmlFunction.AppendChild(xmlchild);
            }
            return xmlFunction;
        }
        /// <summary>
        /// Sets the parent's display text and adds exactly one child, titled with nodeclass.tItle,
        /// whose Tag is the parameter object itself. The parent's Tag is left unchanged here.
        /// </summary>
        public void CreateTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode node = new TreeNode();
            node.Text = nodeclass.tItle;
            node.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(node);
        }
        /// <summary>
        /// Expects a Function element with a "Name" attribute, whose first child is the Item and
        /// whose grandchild is the serialized parameter object. The method either returns true or
        /// throws, so callers never see false from it.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A missing "Name" attribute makes the indexer return null, which throws here, and
                // the catch below rethrows it.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // The Item element is kept so it can be passed to
                // AddTreeNode_LoadXmlCreateTreeNode with the title and the parameter object.
                XmlNode xmlIsChecked = xmlnode.FirstChild;
                XmlNode configNode = xmlIsChecked.FirstChild;
                Cetus02FOTAimageFTPSServerAccessCredentialClass paramClass = new Cetus02FOTAimageFTPSServerAccessCredentialClass();
                // If the Item has no child element, the freshly constructed paramClass is
                // discarded and nodeclass.baseClass keeps whatever object the caller supplied.
                if (configNode != null)
                {
                    using (MemoryStream Stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // The fragment is copied into a standalone document and saved to a stream,
                        // so the serializer reads it as a complete XML document.
                        xmlDoc.LoadXml(configNode.OuterXml);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(Cetus02FOTAimageFTPSServerAccessCredentialClass));
                        xmlDoc.Save(Stream);
                        // The stream is rewound after Save. Without this, Deserialize would start
                        // reading at the end of the data and fail.
                        Stream.Position = 0;
                        paramClass = (Cetus02FOTAimageFTPSServerAccessCredentialClass)xmlSerializer.Deserialize(Stream);
                        nodeclass.baseClass = paramClass;
                    }
                }
                 // The parent's Tag holds the NodeClass, while the child's Tag is meant to hold
                 // the parameter object. Set_ casts the child's Tag to the parameter type.
                 treenode.Tag = nodeclass;
                 treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(nodeclass.tItle, "", xmlIsChecked, nodeclass.baseClass, treenode.Checked));
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// readType picks what happens after a successful read. With ReadType_onlyShow (the
        /// default) the node is updated and nothing is exported. With ReadType_onlyExport only the
        /// export runs. Any other value does both. When issavetobin is set, Set runs after the read
        /// and its result becomes the return value.
        /// </summary>
        public bool RefreshTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(DLMSOperator dlmsOper, TreeNode child, Cetus02FOTAimageFTPSServerAccessCredentialClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // Tag is assigned before the read, so even a failed read leaves the child pointing
                // at myClass for a later Set_ call.
                child.Tag = myClass;
            }
            // When Read fails, the method returns false without changing the node text or
            // exporting anything.
            ret = myClass.Read(dlmsOper);
            if (ret)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    string tips = GetToolTipText_Cetus02FOTAimageFTPSServerAccessCredentialClass(myClass);
                    child.ToolTipText = tips;
                    // Every "\n" in the tooltip becomes ";  ". For example, "UserName:
                    // a\nPassword: b\n" shows as "FOTA image FTPS Server Access
                    // Credential:UserName: a;  Password: b;  ".
                    child.Text = "FOTA image FTPS Server Access Credential:" + tips.Replace("\n", ";  ");
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    Export_Cetus02FOTAimageFTPSServerAccessCredentialClass(myClass);
                }
                if (issavetobin)
                {
                    // Because ret is overwritten, a successful read followed by a failed Set
                    // returns false.
                    ret = myClass.Set(dlmsOper, true);
                }
            }
            return ret;
        }
        /// <summary>
        /// Writes one export row per field. Each row has an empty first cell, a label and the
        /// value. A null property would throw at its ToString call.
        /// </summary>
        private void Export_Cetus02FOTAimageFTPSServerAccessCredentialClass(Cetus02FOTAimageFTPSServerAccessCredentialClass myClass)
        {

            SaveExportResult(new string[] { "", "UserName: ", myClass.UserName.ToString() });
            SaveExportResult(new string[] { "", "Password: ", myClass.Password.ToString() });

         }
        /// <summary>
        /// Ends every field, including the last, with "\n". The Refresh and Set_ methods depend on
        /// this when they reformat the text.
        /// </summary>
        private string GetToolTipText_Cetus02FOTAimageFTPSServerAccessCredentialClass(Cetus02FOTAimageFTPSServerAccessCredentialClass myClass)
        {

            return ("UserName: " + myClass.UserName.ToString() + "\nPassword: " + myClass.Password.ToString() + "\n");

         }
        /// <summary>
        /// An unchecked child counts as success: it returns true with an empty msg and nothing is
        /// sent to the meter. An invalid cast of the Tag is caught and reported as " Set failed: "
        /// followed by the exception message.
        /// </summary>
        public bool Set_Cetus02FOTAimageFTPSServerAccessCredentialClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                Cetus02FOTAimageFTPSServerAccessCredentialClass paraClass = (Cetus02FOTAimageFTPSServerAccessCredentialClass)child.Tag;
                if (paraClass != null)
                {
                    ret = paraClass.Set(dlmsOper, false);
                    // The message puts the written values on the next line, indented by two
                    // spaces, whether the write succeeded or failed.
                    msg = "Set FOTA image FTPS Server Access Credential " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_Cetus02FOTAimageFTPSServerAccessCredentialClass(paraClass);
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
        /// Restores the bare label and clears the values shown, before a new Refresh fills them in
        /// again.
        /// </summary>
        public void InitRefreshTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(TreeNode child)
        {
            child.Text = "FOTA image FTPS Server Access Credential";
            child.ToolTipText = "";
        }

        #endregion

        #region Cetus02FOTAimageFTPSServerAccessCredentialClass

        /// <summary>
        /// Same Function and Item layout as the other CreateXmlElement_ methods. The type name
        /// passed to SetAttributeNode matches the type given to the serializer, and the loader
        /// deserializes the same type.
        /// </summary>
        public XmlElement CreateXmlElement_Cetus02FOTAimageFTPSServerAccessCredentialClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlFunction = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlFunction, treenode.Text, nodeclass.tItle, "Cetus02FOTAimageFTPSServerAccessCredentialClass", treenode.Checked);

            //item node
            Cetus02FOTAimageFTPSServerAccessCredentialClass paraClass = (Cetus02FOTAimageFTPSServerAccessCredentialClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlchild = xmldoc.CreateElement("Item");
                xmlchild.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                xmlchild.SetAttribute(treenode.Text.Replace(" ", "") + "_IsChecked", treenode.Checked ? "1" : "0");
                using (MemoryStream Stream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Cetus02FOTAimageFTPSServerAccessCredentialClass));
                    xmlSerializer.Serialize(Stream, paraClass);
                    // This decodes as UTF-8 and calls LoadXml on the shared xmldoc, which throws
                    // away anything already built in that document.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(Stream.ToArray()));
                    xmlchild.AppendChild(xmldoc.DocumentElement);
                }
                xmlFunction.AppendChild(xmlchild);
            }
            return xmlFunction;
        }



        #endregion

        #region Cetus02FirmwareUpgradeImageFileNameClass

        /// <summary>
        /// Same single-child layout as the credential group. The child's Tag is the file-name
        /// parameter object.
        /// </summary>
        public void CreateTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode node = new TreeNode();
            node.Text = nodeclass.tItle;
            node.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(node);
        }
        /// <summary>
        /// Reads the same Function/Item/parameter shape as the credential loader. It also throws
        /// instead of returning false, and it keeps the caller's baseClass when the Item is empty.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode xmlIsChecked = xmlnode.FirstChild;
                XmlNode configNode = xmlIsChecked.FirstChild;
                Cetus02FirmwareUpgradeImageFileNameClass paramClass = new Cetus02FirmwareUpgradeImageFileNameClass();
                if (configNode != null)
                {
                    using (MemoryStream Stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(configNode.OuterXml);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(Cetus02FirmwareUpgradeImageFileNameClass));
                        xmlDoc.Save(Stream);
                        Stream.Position = 0;
                        paramClass = (Cetus02FirmwareUpgradeImageFileNameClass)xmlSerializer.Deserialize(Stream);
                        nodeclass.baseClass = paramClass;
                    }
                }
                 treenode.Tag = nodeclass;
                 treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(nodeclass.tItle, "", xmlIsChecked, nodeclass.baseClass, treenode.Checked));
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same readType and issavetobin rules as the credential refresh. Tag is set
        /// before the read, and the Set result replaces the read result.
        /// </summary>
        public bool RefreshTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(DLMSOperator dlmsOper, TreeNode child, Cetus02FirmwareUpgradeImageFileNameClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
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
                    string tips = GetToolTipText_Cetus02FirmwareUpgradeImageFileNameClass(myClass);
                    child.ToolTipText = tips;
                    // For example, new and fallback names "a" and "b" show as "Firmware Upgrade
                    // Image File Name:NewImageFileName: a;  FallbackImageFileName: b;  ".
                    child.Text = "Firmware Upgrade Image File Name:" + tips.Replace("\n", ";  ");
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    Export_Cetus02FirmwareUpgradeImageFileNameClass(myClass);
                }
                if (issavetobin)
                {
                    ret = myClass.Set(dlmsOper, true);
                }
            }
            return ret;
        }
        /// <summary>
        /// Exports the new and fallback image names as two rows, in the same order as the tooltip.
        /// </summary>
        private void Export_Cetus02FirmwareUpgradeImageFileNameClass(Cetus02FirmwareUpgradeImageFileNameClass myClass)
        {

            SaveExportResult(new string[] { "", "NewImageFileName: ", myClass.NewImageFileName.ToString() });
            SaveExportResult(new string[] { "", "FallbackImageFileName: ", myClass.FallbackImageFileName.ToString() });

        }
        private string GetToolTipText_Cetus02FirmwareUpgradeImageFileNameClass(Cetus02FirmwareUpgradeImageFileNameClass myClass)
        {

            return ("NewImageFileName: " + myClass.NewImageFileName.ToString() + "\nFallbackImageFileName: " + myClass.FallbackImageFileName.ToString() + "\n");

         }
        /// <summary>
        /// Skips unchecked children as a success. Otherwise it writes the Tag's object with
        /// Set(dlmsOper, false) and builds an OK/Failed message that includes the values.
        /// </summary>
        public bool Set_Cetus02FirmwareUpgradeImageFileNameClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                Cetus02FirmwareUpgradeImageFileNameClass paraClass = (Cetus02FirmwareUpgradeImageFileNameClass)child.Tag;
                if (paraClass != null)
                {
                    ret = paraClass.Set(dlmsOper, false);
                    msg = "Set Firmware Upgrade Image File Name " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_Cetus02FirmwareUpgradeImageFileNameClass(paraClass);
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
        public void InitRefreshTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(TreeNode child)
        {
            child.Text = "Firmware Upgrade Image File Name";
            child.ToolTipText = "";
        }

        /// <summary>
        /// Serializes the file-name object under an Item only when the node has children. It relies
        /// on LoadXml on xmldoc, as the comment above explains.
        /// </summary>
        public XmlElement CreateXmlElement_Cetus02FirmwareUpgradeImageFileNameClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlFunction = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlFunction, treenode.Text, nodeclass.tItle, "Cetus02FirmwareUpgradeImageFileNameClass", treenode.Checked);

            //item node
            Cetus02FirmwareUpgradeImageFileNameClass paraClass = (Cetus02FirmwareUpgradeImageFileNameClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlchild = xmldoc.CreateElement("Item");
                xmlchild.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                xmlchild.SetAttribute(treenode.Text.Replace(" ", "") + "_IsChecked", treenode.Checked ? "1" : "0");
                using (MemoryStream Stream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Cetus02FirmwareUpgradeImageFileNameClass));
                    xmlSerializer.Serialize(Stream, paraClass);
                    // This reloads xmldoc from the serialized text, replacing its previous
                    // content.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(Stream.ToArray()));
                    xmlchild.AppendChild(xmldoc.DocumentElement);
                }
                xmlFunction.AppendChild(xmlchild);
            }
            return xmlFunction;
        }
        #endregion

        #region CetusStatusClass

        /// <summary>
        /// Adds one child whose Tag is the certification-status object. The parent text comes from
        /// GetTreeNodeText.
        /// </summary>
        public void CreateTreeNode_CetusStatusClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode node = new TreeNode();
            node.Text = nodeclass.tItle;
            node.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(node);
        }
        /// <summary>
        /// Unlike the Cetus02 loaders, this one builds the child node itself, with a label made
        /// from the loaded values, instead of calling AddTreeNode_LoadXmlCreateTreeNode.
        /// </summary>
        public bool LoadXmlCreateTreeNode_CetusStatusClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // The Function's first child, the Item, is assumed to exist. If it is missing,
                // reading its FirstChild throws and the exception is rethrown.
                XmlNode configNode = xmlnode.FirstChild.FirstChild;
                CetusStatusClass paramClass = new CetusStatusClass(); 
                if (configNode != null)
                {
                    using (MemoryStream Stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(configNode.OuterXml);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(CetusStatusClass));
                        xmlDoc.Save(Stream);
                        Stream.Position = 0;
                        paramClass = (CetusStatusClass)xmlSerializer.Deserialize(Stream);
                        nodeclass.baseClass = paramClass;
                    }
                }

                treenode.Tag = nodeclass;
                TreeNode node = new TreeNode();
                // The label comes from paramClass. When the Item is empty, that is the
                // default-constructed object, while the child's Tag below gets nodeclass.baseClass
                // instead.
                string myTxt = GetToolTipText_CetusStatusClass(paramClass);
                node.ToolTipText = myTxt;
                node.Text = "Certification Status:" + myTxt.Replace("\n", ";  ");
                // The child takes the parent's check state, so Set_CetusStatusClass's Checked test
                // follows the saved flag.
                node.Checked = treenode.Checked;
                node.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(node);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads through DataClass.GetCertificateType instead of a Read method, and has no
        /// save-to-bin option. Otherwise it handles readType the same way as the other refresh
        /// methods: it shows, exports or does both.
        /// </summary>
        public bool RefreshTreeNode_CetusStatusClass(DLMSOperator dlmsOper, TreeNode child, CetusStatusClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            bool ret = myClass.DataClass.GetCertificateType(dlmsOper);
            if (ret)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    string tips = GetToolTipText_CetusStatusClass(myClass);
                    child.ToolTipText = tips;
                    child.Text = "Certification Status:" + tips.Replace("\n", ";  ");
                }
                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    Export_CetusStatusClass(myClass);
                }
            }
            return ret;
        }
        /// <summary>
        /// All five rows come from the certificateType that the last GetCertificateType call
        /// filled. LED source, demand and energy are turned into text by CetusStatusClass helpers
        /// from their integer values, and the status is written with ToString.
        /// </summary>
        private void Export_CetusStatusClass(CetusStatusClass myClass)
        {

            Melsazo.DLMS.CertificateType ct = myClass.DataClass.certificateType;
            SaveExportResult(new string[] { "", "LED_source: ", myClass.GetCetusStatusLED_source((int)ct.certification_LED_source) });
            SaveExportResult(new string[] { "", "LED_rate: ", ct.Demand.ToString() });
            SaveExportResult(new string[] { "", "Status: ", ct.certification_status.ToString() });
            SaveExportResult(new string[] { "", "Demand: ", myClass.GetCetusStatusDemand((int)ct.Demand) });
            SaveExportResult(new string[] { "", "Engergy: ", myClass.GetCetusStatusEnergy((int)ct.Engergy) });

        }
        /// <summary>
        /// Uses the same five fields, in the same order, as the export rows, each ending in "\n".
        /// Both Refresh and the loader turn these into the ";  "-separated node label.
        /// </summary>
        private string GetToolTipText_CetusStatusClass(CetusStatusClass myClass)
        {
            Melsazo.DLMS.CertificateType ct = myClass.DataClass.certificateType;
            return ("LED_source: " + myClass.GetCetusStatusLED_source((int)ct.certification_LED_source) + "\nLED_rate: " + ct.Demand.ToString() + "\nStatus: " + ct.certification_status.ToString() + "\nDemand: " + myClass.GetCetusStatusDemand((int)ct.Demand) + "\nEngergy: " + myClass.GetCetusStatusEnergy((int)ct.Engergy)+"\n");

         }
        /// <summary>
        /// Writes the status through DataClass.SetCertificateType. An unchecked child returns true,
        /// and a null or wrongly typed Tag returns false with a message.
        /// </summary>
        public bool Set_CetusStatusClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                CetusStatusClass paraClass = (CetusStatusClass)child.Tag;
                if (paraClass != null)
                {
                    ret = paraClass.DataClass.SetCertificateType(dlmsOper);
                    msg = "Set Certification Status " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_CetusStatusClass(paraClass);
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
        public void InitRefreshTreeNode_CetusStatusClass(TreeNode child)
        {
            child.Text = "Certification Status";
            child.ToolTipText = "";
        }

        /// <summary>
        /// Serializes the whole CetusStatusClass under the Item, and
        /// LoadXmlCreateTreeNode_CetusStatusClass deserializes it back. It uses the same shared
        /// xmldoc reload as the other groups.
        /// </summary>
        public XmlElement CreateXmlElement_CetusStatusClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlFunction = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlFunction, treenode.Text, nodeclass.tItle, "CetusStatusClass", treenode.Checked);

            //item node
            CetusStatusClass paraClass = (CetusStatusClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlchild = xmldoc.CreateElement("Item");
                xmlchild.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                xmlchild.SetAttribute(treenode.Text.Replace(" ", "") + "_IsChecked", treenode.Checked ? "1" : "0");
                using (MemoryStream Stream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(CetusStatusClass));
                    xmlSerializer.Serialize(Stream, paraClass);
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(Stream.ToArray()));
                    xmlchild.AppendChild(xmldoc.DocumentElement);
                }
                xmlFunction.AppendChild(xmlchild);
            }
            return xmlFunction;
        }
        #endregion

        #region RegisterActivationClass
        /// <summary>
        /// Returns false for a null object instead of throwing. The assignment it reads is kept on
        /// the object for Export_RegisterActivationClass_RegisterAssignment, so the read should
        /// come first.
        /// </summary>
        public bool ReadRegisterAssignment(DLMSOperator dlmsOper, RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                return registerActivationClass.ReadRegisterAssignment(dlmsOper);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a header row, then one row per assigned object with its class id and its logical
        /// name formatted by Hex2OBISCode. A null object writes nothing, not even the header.
        /// </summary>
        public void Export_RegisterActivationClass_RegisterAssignment(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                SaveExportResult(new string[] { "", "Register Assignment" });
                foreach (ObjectDefinition item in registerActivationClass.RegisterAssignment)
                {
                    SaveExportResult(new string[] { "", "Class_Id:" + (item.ClassId).ToString(), "Logical_Name:" + (Common.Common.Hex2OBISCode(item.LogicalName)) });
                }
            }
        }
        /// <summary>
        /// Null-guarded wrapper: for a null object it returns false and never reaches the meter.
        /// </summary>
        public bool ReadMaskList(DLMSOperator dlmsOper, RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                return registerActivationClass.ReadMaskList(dlmsOper);
            }
            return false;
        }
        /// <summary>
        /// Writes a "Mask List" header, then one row per mask with its name converted from an octet
        /// string and its indexes joined by GetIndexListString.
        /// </summary>
        public void Export_RegisterActivationClass_MaskList(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                SaveExportResult(new string[] { "", "Mask List" });
                foreach (RegisterActMask item in registerActivationClass.MaskList)
                {
                    SaveExportResult(new string[] { "", "Mask_Name:" + Global.OctetStringToString(item.MaskName), "Index_List:" + GetIndexListString(item.IndexList) });
                }
            }
        }
        /// <summary>
        /// Reads the active mask into the object. It returns false for a null object.
        /// </summary>
        public bool ReadActiveMask(DLMSOperator dlmsOper, RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                return registerActivationClass.ReadActiveMask(dlmsOper);
            }
            return false;
        }
        /// <summary>
        /// Writes one row that holds the active mask name converted to a string.
        /// </summary>
        public void Export_RegisterActivationClass_ActiveMask(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                SaveExportResult(new string[] { "", "Active_Mask:", Global.OctetStringToString(registerActivationClass.ActiveMask) });
            }
        }
        /// <summary>
        /// Joins the bytes with commas and then trims the trailing comma. For example, [1, 2, 3]
        /// builds "1,2,3," and returns "1,2,3". An empty list returns "", and a null list throws in
        /// the foreach.
        /// </summary>
        public string GetIndexListString(List<byte> list)
        {
            string ret = "";
            foreach (byte item in list)
            {
                ret += item.ToString() + ",";
            }
            // The length check keeps Substring from being called with -1 when the list is empty.
            if (ret.Length > 0)
            {
                ret = ret.Substring(0, ret.Length - 1);
            }
            return ret;
        }
        #endregion

        #region ActiveCalendar

        /// <summary>
        /// Adds one child per calendar item whose index passes Global.CheckRight against the
        /// object's rights list. Every child's Tag is the same baseClass object. TreeNodeType_All
        /// offers indexes 2 to 10, the default TreeNodeType_ReadToSet offers only 6 to 10, and any
        /// other value adds no children.
        /// </summary>
        public void CreateTreeNode_ActiveCalendar(TreeNode treenode, NodeClass nodeclass, Enum_TreeNodeType treeNodeType = Enum_TreeNodeType.TreeNodeType_ReadToSet)
        {
            BaseClass myBaseClass = nodeclass.baseClass;
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode node = new TreeNode();
            switch (treeNodeType)
            {
                // Children appear in the order they are written, not in index order. For example,
                // with every right granted the first four are indexes 2, 5, 4 and 3 ("Active
                // Calendar Name", "Active Day Tariff", "Active Week Tariff", "Active Season
                // Tariff").
                case Enum_TreeNodeType.TreeNodeType_All:
                    if (Global.CheckRight(myBaseClass.lstRight, 2))
                    {
                        node = new TreeNode();
                        node.Text = "Active Calendar Name";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 5))
                    {
                        node = new TreeNode();
                        node.Text = "Active Day Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 4))
                    {
                        node = new TreeNode();
                        node.Text = "Active Week Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 3))
                    {
                        node = new TreeNode();
                        node.Text = "Active Season Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 6))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Calendar Name";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 9))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Day Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 8))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Week Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 7))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Season Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 10))
                    {
                        node = new TreeNode();
                        node.Text = "Active Passive Calendar Time";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    break;
                // Only the passive items and "Active Passive Calendar Time" are listed, in the
                // order 6, 9, 8, 7, 10, which matches the All branch.
                case Enum_TreeNodeType.TreeNodeType_ReadToSet:
                    if (Global.CheckRight(myBaseClass.lstRight, 6))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Calendar Name";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 9))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Day Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 8))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Week Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 7))
                    {
                        node = new TreeNode();
                        node.Text = "Passive Season Tariff";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    if (Global.CheckRight(myBaseClass.lstRight, 10))
                    {
                        node = new TreeNode();
                        node.Text = "Active Passive Calendar Time";
                        node.Tag = nodeclass.baseClass;
                        treenode.Nodes.Add(node);
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

    }
}
