/*
 * Translates the captions of a Windows Forms window from a per-language XML file in the
 * application's base directory, and appends captions that have no entry yet back into that file.
 * The file is read into two parallel lists. lstLanguageStruceXML holds each node/item key with its
 * text. lstLanguageStruceCtrl holds the same keys with a null value and is searched with IndexOf,
 * so a hit at index i is read from index i of the other list. LoadLanguage walks a form's control
 * tree and sets captions, column headers, list items and tooltips from matching keys. SaveLanguage
 * walks the tree the same way, collects new captions, writes them to the file and reloads both
 * lists, which are otherwise filled lazily on the first lookup or save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;


namespace Language
{
    /// <summary>
    /// One instance serves one language: the language and file name are fixed in the constructor,
    /// and assigning eLanguageType later does not recompute sLanguageFileName.
    /// </summary>
    public class LanguageClass
    {
        /// <summary>
        /// Entries read from the file, in file order, with node and item names lowercased and
        /// values kept as written. This list must keep the same length and order as
        /// lstLanguageStruceCtrl, because lookups read the value at the index found in that list.
        /// Anything that adds to one list outside Load_lstLanguageStruce has to add to both.
        /// </summary>
        public List<LanguageStruct> lstLanguageStruceXML = new List<LanguageStruct>();
        /// <summary>
        /// Search index that mirrors lstLanguageStruceXML with every value null, so a search key
        /// built with a null value can be found by IndexOf whatever text the file holds. When this
        /// list is null or empty, the next lookup or save reloads the file.
        /// </summary>
        public List<LanguageStruct> lstLanguageStruceCtrl = new List<LanguageStruct>();

        /// <summary>
        /// Holds only a file name, with no folder; every read and write joins it to
        /// AppDomain.CurrentDomain.BaseDirectory by plain string concatenation.
        /// </summary>
        public string sLanguageFileName = "Language_English.xml";
        /// <summary>
        /// Stamped into every stored entry and every search key, so it takes part in matching; it
        /// also picks the declared encoding when a new file is created.
        /// </summary>
        public LanguageType eLanguageType = LanguageType.English;

        /// <summary>
        /// Only fixes the language and file name and does not touch the disk, so a missing or
        /// broken file first shows up on the first LoadLanguage or SaveLanguage call.
        /// </summary>
        public LanguageClass(LanguageType pLanguageType)
        {
            try
            {
                eLanguageType = pLanguageType;
                sLanguageFileName = GetLanguageFileName();
            }
            catch (Exception ex)
            {
                // The failure is rethrown as a plain Exception whose message keeps the inner
                // message text, but not the original exception object or its stack trace.
                throw new Exception("(LanguageClass)Initialization error!" + ex.Message.ToString());
            }
        }

        //Load lstLanguageStruceXML & lstLanguageStruceCtrl
        private void Load_lstLanguageStruce()
        {
            // When the file does not exist, this method returns without touching the lists, which
            // usually stay empty; callers that test Count then try to load again on each later
            // call.
            string sBaseDir = AppDomain.CurrentDomain.BaseDirectory;
            if (File.Exists(sBaseDir + sLanguageFileName))
            {
                try
                {
                    XmlDocument oXmlDoc = new XmlDocument();
                    // With XmlResolver set to null, the parser does not fetch external resources
                    // such as a referenced DTD while loading.
                    oXmlDoc.XmlResolver = null;
                    oXmlDoc.Load(sBaseDir + sLanguageFileName);
                    XmlElement root = oXmlDoc.DocumentElement;

                    // Both lists are cleared before they are refilled, so a reload replaces the
                    // earlier contents instead of adding to them; the null branches matter only if
                    // a caller has set the public fields to null.
                    if (lstLanguageStruceXML != null)
                    {
                        lstLanguageStruceXML.Clear();
                    }
                    else
                    {
                        lstLanguageStruceXML = new List<LanguageStruct>();
                    }

                    if (lstLanguageStruceCtrl != null)
                    {
                        lstLanguageStruceCtrl.Clear();
                    }
                    else
                    {
                        lstLanguageStruceCtrl = new List<LanguageStruct>();
                    }

                    // Expected shape: the root's children are form nodes with a name attribute,
                    // and each of their children is an item with name and value attributes. A
                    // child that lacks one of these attributes, or a comment node, yields a null
                    // from Attributes and the load fails with the wrapped exception below. In that
                    // case the lists are left partly filled.
                    foreach (XmlNode oNode in root.ChildNodes)
                    {
                        foreach (XmlNode oItem in oNode.ChildNodes)
                        {
                            // Each item adds one entry to each list at the same position, which
                            // keeps the two lists aligned by index. Example: a node named FrmMain
                            // holding an item named btnOk with value OK gives frmmain, btnok, OK
                            // in the value list and frmmain, btnok, null in the search list.
                            LanguageStruct LanguageStruce_XML = new LanguageStruct();
                            LanguageStruce_XML.eLanguageType = eLanguageType;
                            LanguageStruce_XML.sNode = oNode.Attributes["name"].Value.ToLower();
                            LanguageStruce_XML.sItem_Name = oItem.Attributes["name"].Value.ToLower();
                            LanguageStruce_XML.sItem_Value = oItem.Attributes["value"].Value;
                            lstLanguageStruceXML.Add(LanguageStruce_XML);

                            LanguageStruct LanguageStruce_Ctr = new LanguageStruct();
                            LanguageStruce_Ctr.eLanguageType = eLanguageType;
                            LanguageStruce_Ctr.sNode = oNode.Attributes["name"].Value.ToLower();
                            LanguageStruce_Ctr.sItem_Name = oItem.Attributes["name"].Value.ToLower();
                            // The value is left null so that search keys, which also carry null,
                            // match an entry whatever its translated text is.
                            LanguageStruce_Ctr.sItem_Value = null;
                            lstLanguageStruceCtrl.Add(LanguageStruce_Ctr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("(LanguageClass)Load from " + sLanguageFileName + " error!" + ex.Message.ToString());
                }
            }

        }

        //Get Language filename
        private string GetLanguageFileName()
        {
            // Maps the language to its file name; any enum value without its own case falls back
            // to the English file.
            string filename = "Language_English.xml";
            switch (eLanguageType)
            {
                case LanguageType.Chinese:
                    filename = "Language_Chinese.xml";
                    break;
                case LanguageType.English:
                    filename = "Language_English.xml";
                    break;
                case LanguageType.German:
                    filename = "Language_German.xml";
                    break;
                default:
                    filename = "Language_English.xml";
                    break;
            }
            return filename;
        }

        //Load Language.xml
        private XmlDocument LoadXmlDocument()
        {
            // Unlike Load_lstLanguageStruce, this method treats a missing file as an error. It
            // reads the document from disk on every call, with no caching.
            XmlDocument doc = null;
            string sBaseDir = AppDomain.CurrentDomain.BaseDirectory;
            if (File.Exists(sBaseDir + sLanguageFileName))
            {
                try
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(sBaseDir + sLanguageFileName);
                }
                catch (Exception ex)
                {
                    throw new Exception("Load from " + sLanguageFileName + " error!" + ex.Message.ToString());
                }
            }
            else
            {
                throw new Exception("Not found " + sLanguageFileName + "(Path:" + sBaseDir + ")");
            }
            return doc;
        }

        //根据按键Name查找相应XML节点
        private void LoadLanguageByXmlDoc(ContainerControl control)
        {
            // Reads the file afresh and uses only the first top-level node whose trimmed name
            // equals the container's Name, ignoring case. Only direct children of the container
            // are matched, so nested controls are not visited. Each child takes the inner text of
            // the first item whose name matches its own.
            foreach (XmlNode formData in LoadXmlDocument().DocumentElement.ChildNodes)
            {
                if (formData.Attributes["name"].Value.Trim().Equals(control.Name, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (Control ctrl in control.Controls)
                    {
                        foreach (XmlNode ctrlData in formData.ChildNodes)
                        {
                            if (ctrlData.Attributes["name"].Value.Equals(ctrl.Name, StringComparison.OrdinalIgnoreCase))
                            {
                                ctrl.Text = ctrlData.InnerText;
                                // Only the first matching item applies to a child; later items
                                // with the same name are ignored.
                                break;
                            }
                        }
                    }
                    break;
                }
            }
        }

        //根据下拉框Name查找相应XML节点
        private string LoadLanguageByXmlDoc(string nodeName, string itemName)
        {
            // Returns itemName unchanged when no node or item matches, so the caller always gets a
            // displayable string; otherwise returns the matching item's inner text. Only the first
            // node with a matching name is searched.
            string result = itemName;
            foreach (XmlNode formData in LoadXmlDocument().DocumentElement.ChildNodes)
            {
                if (formData.Attributes["name"].Value.Trim().Equals(nodeName, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XmlNode ctrlData in formData.ChildNodes)
                    {
                        if (ctrlData.Attributes["name"].Value.Equals(itemName, StringComparison.OrdinalIgnoreCase))
                        {
                            result = ctrlData.InnerText;
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }

        //配置语言
        public void LoadLanguage(object control)
        {
            try
            {
                // Loads the lists on first use. If the file is missing they stay empty, and this
                // check tries again on every call.
                if (lstLanguageStruceCtrl == null || lstLanguageStruceCtrl.Count == 0 || lstLanguageStruceXML == null || lstLanguageStruceXML.Count == 0)
                {
                    Load_lstLanguageStruce();
                }

                //行走起点
                //采用递归遍历的方式，得到被选中控件
                Form my_control = (Form)control;//类有Controls属性

                // The cast throws for anything that is not a Form, and the catch below rethrows it
                // wrapped. The form is the root of the walk, and its Name becomes the node under
                // which every nested caption is looked up.
                LoadLanguage(my_control, my_control.Name, "");
            }
            catch (Exception ex)
            {
                throw new Exception("(LanguageClass)LoadLanguage error!" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Translates one control and then its children, choosing a branch by the control's runtime
        /// type. The order of the else-if chain matters wherever one handled type derives from
        /// another. sFormName selects the XML node and is passed down unchanged except at a nested
        /// Form. suffix is set only for the direct children of an AccessSelectorCtrl and is not
        /// passed further down.
        /// </summary>
        private void LoadLanguage(Control ctrl, string sFormName, string suffix = "")
        {
            // Any failure in this method is swallowed by the empty catch at its end. A control
            // that throws stops only its own branch, the caller's loop goes on with its siblings,
            // and nothing is reported.
            try
            {
                // One search key is reused for every lookup in this call: the node and language
                // stay fixed, only the item name changes, and the value stays null so it can match
                // the search list.
                LanguageStruct languageStruce_Search = new LanguageStruct();
                languageStruce_Search.eLanguageType = eLanguageType;
                languageStruce_Search.sNode = sFormName.ToLower();

                int iItem = -1;

                // These controls have their own Text translated and may also hold children. The
                // Panel test also covers any container derived from Panel, such as FlowLayoutPanel
                // or TableLayoutPanel.
                if (ctrl is System.Windows.Forms.Button || ctrl is System.Windows.Forms.CheckBox || ctrl is System.Windows.Forms.Label || ctrl is System.Windows.Forms.TextBox
                    || ctrl is System.Windows.Forms.RadioButton || ctrl is System.Windows.Forms.Panel || ctrl is System.Windows.Forms.Form || ctrl is System.Windows.Forms.GroupBox
                    || ctrl is System.Windows.Forms.SplitContainer || ctrl is SmartSet.Forms.Read.AccessSelectorCtrl)
                {
                    // Example: a button named btnOk inside a selector named Sel1 is looked up as
                    // "btnok_sel1"; the whole key is lowercased here.
                    languageStruce_Search.sItem_Name = ctrl.Name.ToLower() + (string.IsNullOrEmpty(suffix) ? "" : "_" + suffix.ToLower());
                    languageStruce_Search.sItem_Value = null;

                    // IndexOf on the search list gives the position of the key, and the caption is
                    // read from the same position in the value list. With no match, the control
                    // keeps its designer text.
                    iItem = this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search);
                    if (iItem >= 0)
                    {
                        ctrl.Text = this.lstLanguageStruceXML[iItem].sItem_Value;
                    }
                    if (ctrl is System.Windows.Forms.Panel)
                    {
                        foreach (Control pControl in ((System.Windows.Forms.Panel)ctrl).Controls)
                        {
                            LoadLanguage(pControl, sFormName);
                        }
                    }

                    if (ctrl is SmartSet.Forms.Read.AccessSelectorCtrl)
                    {
                        SmartSet.Forms.Read.AccessSelectorCtrl accessCtrl = ctrl as SmartSet.Forms.Read.AccessSelectorCtrl;
                        foreach (Control childCtrl in accessCtrl.Controls)
                        {
                            // The selector's Name is passed as the suffix, so a child with the
                            // same name can have its own translation in each selector instance on
                            // the form.
                            LoadLanguage(childCtrl, sFormName, accessCtrl.Name);
                        }
                    }

                    #region 分割窗体
                    if (ctrl is System.Windows.Forms.SplitContainer)
                    {
                        System.Windows.Forms.SplitContainer splitC = ctrl as System.Windows.Forms.SplitContainer;
                        // Both halves of the split container are walked; the lookup above also
                        // translates the SplitContainer's own Text.
                        foreach (Control pControl in splitC.Panel1.Controls)
                        {
                            LoadLanguage(pControl, sFormName);
                        }
                        foreach (Control pControl in splitC.Panel2.Controls)
                        {
                            LoadLanguage(pControl, sFormName);
                        }
                    }
                    #endregion

                    #region Form
                    if (ctrl is System.Windows.Forms.Form)
                    {
                        System.Windows.Forms.Form form = ctrl as System.Windows.Forms.Form;
                        foreach (Control pControl in form.Controls)
                        {
                            // A Form switches the node to its own Name, so a form embedded as a
                            // child control is translated from its own node rather than from its
                            // parent's node.
                            LoadLanguage(pControl, form.Name);
                        }
                    }
                    #endregion

                    #region GroupBox
                    if (ctrl is System.Windows.Forms.GroupBox)
                    {
                        System.Windows.Forms.GroupBox gBox = ctrl as System.Windows.Forms.GroupBox;
                        foreach (Control pControl in gBox.Controls)
                        {
                            LoadLanguage(pControl, sFormName);
                        }
                    }
                    #endregion
                }

                else if (ctrl is System.Windows.Forms.MenuStrip)
                {
                    // MenuStrip derives from ToolStrip, so this branch must stay ahead of the
                    // ToolStrip branch. Otherwise menus would be handled as flat tool strips and
                    // their submenus would not be translated.
                    System.Windows.Forms.MenuStrip mStripGeneral = ctrl as System.Windows.Forms.MenuStrip;
                    foreach (object oItem in mStripGeneral.Items)
                    {
                        // Only ToolStripMenuItem entries are walked; separators and other item
                        // types are skipped.
                        if (oItem is System.Windows.Forms.ToolStripMenuItem)
                        {
                            LoadLanguage((System.Windows.Forms.ToolStripMenuItem)oItem, sFormName);
                        }
                    }
                }
                else if (ctrl is System.Windows.Forms.ToolStrip)
                {
                    // StatusStrip also derives from ToolStrip and is handled here. Items are
                    // looked up by their own name under the form's node, with no suffix and no
                    // descent into drop-down items.
                    System.Windows.Forms.ToolStrip ts_temp = ctrl as System.Windows.Forms.ToolStrip;

                    // Every item kind is walked, since all of them carry a name, text and tooltip.
                    foreach (System.Windows.Forms.ToolStripItem oItem in ts_temp.Items)
                    {
                        languageStruce_Search.sItem_Name = oItem.Name.ToLower();
                        languageStruce_Search.sItem_Value = null;

                        iItem = this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search);
                        if (iItem >= 0)
                        {
                            oItem.Text = this.lstLanguageStruceXML[iItem].sItem_Value;
                        }

                        // The tooltip key is the item name plus _ToolTipText, all lowercased: an
                        // item named tsbOpen uses tsbopen_tooltiptext. A match sets the tooltip
                        // even when the item's text had no entry.
                        languageStruce_Search.sItem_Name = (oItem.Name.ToLower() + "_ToolTipText").ToLower();
                        languageStruce_Search.sItem_Value = null;

                        iItem = this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search);
                        if (iItem >= 0)
                        {
                            oItem.ToolTipText = this.lstLanguageStruceXML[iItem].sItem_Value;
                        }
                    }
                }

                #region 下拉框控件
                else if (ctrl is System.Windows.Forms.CheckedListBox || ctrl is System.Windows.Forms.ListBox || ctrl is System.Windows.Forms.ComboBox || ctrl is System.Windows.Forms.DomainUpDown)
                {
                    // Entries are found by prefix rather than by exact key. For a combo named
                    // cboMode, the prefix cboMode.Items[ matches cbomode.items[0],
                    // cbomode.items[1] and so on, ignoring case. The dot and bracket keep the
                    // prefix from matching a control named cboModeX. Matches come back in file
                    // order, not sorted by index.
                    List<LanguageStruct> llanguageStruce_Result = GetListLanguageStruct_ByFormControlType(sFormName, ctrl.Name + ".Items[");

                    // With no matching entries the list is left as it is. With any match, its
                    // items are replaced wholesale by the file's values, which clears the current
                    // selection and drops every item that has no entry.
                    if (llanguageStruce_Result.Count > 0)
                    {
                        // CheckedListBox derives from ListBox, so it is tested first; all four
                        // cases do the same work on each control's own Items collection.
                        if (ctrl is System.Windows.Forms.CheckedListBox)
                        {
                            System.Windows.Forms.CheckedListBox ctrl_temp = ctrl as System.Windows.Forms.CheckedListBox;
                            ctrl_temp.Items.Clear();
                            foreach (LanguageStruct lStruct in llanguageStruce_Result)
                            {
                                ctrl_temp.Items.Add(lStruct.sItem_Value.ToString());
                            }
                        }
                        else if (ctrl is System.Windows.Forms.ListBox)
                        {
                            System.Windows.Forms.ListBox ctrl_temp = ctrl as System.Windows.Forms.ListBox;
                            ctrl_temp.Items.Clear();
                            foreach (LanguageStruct lStruct in llanguageStruce_Result)
                            {
                                ctrl_temp.Items.Add(lStruct.sItem_Value.ToString());
                            }
                        }
                        else if (ctrl is System.Windows.Forms.ComboBox)
                        {
                            System.Windows.Forms.ComboBox ctrl_temp = ctrl as System.Windows.Forms.ComboBox;
                            ctrl_temp.Items.Clear();
                            foreach (LanguageStruct lStruct in llanguageStruce_Result)
                            {
                                ctrl_temp.Items.Add(lStruct.sItem_Value.ToString());
                            }
                        }
                        else if (ctrl is System.Windows.Forms.DomainUpDown)
                        {
                            System.Windows.Forms.DomainUpDown ctrl_temp = ctrl as System.Windows.Forms.DomainUpDown;
                            ctrl_temp.Items.Clear();
                            foreach (LanguageStruct lStruct in llanguageStruce_Result)
                            {
                                ctrl_temp.Items.Add(lStruct.sItem_Value.ToString());
                            }
                        }
                    }
                }
                #endregion

                #region ListView
                else if (ctrl is System.Windows.Forms.ListView)
                {
                    System.Windows.Forms.ListView ctrl_temp = ctrl as System.Windows.Forms.ListView;
                    // Columns are keyed by position as name.columns[i], lowercased: column 2 of
                    // lvData is looked up as lvdata.columns[2]. Reordering the columns therefore
                    // changes which translation each column receives.
                    if (ctrl_temp.Columns.Count > 0)
                    {
                        for (int i = 0; i < ctrl_temp.Columns.Count; i++)
                        {
                            languageStruce_Search.sItem_Name = (ctrl.Name + ".columns[" + i.ToString() + "]").ToLower();
                            languageStruce_Search.sItem_Value = null;

                            iItem = this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search);
                            if (iItem >= 0)
                            {
                                ctrl_temp.Columns[i].Text = this.lstLanguageStruceXML[iItem].sItem_Value;
                            }
                        }
                    }
                }
                #endregion

                #region DataGridView
                else if (ctrl is System.Windows.Forms.DataGridView)
                {
                    System.Windows.Forms.DataGridView ctrl_temp = ctrl as System.Windows.Forms.DataGridView;
                    if (ctrl_temp.Columns.Count > 0)
                    {
                        // Grid columns are keyed by the column's Name alone, without the grid's
                        // name. Two grids on one form that each have a column with the same name
                        // share one translation.
                        foreach (System.Windows.Forms.DataGridViewColumn column in ctrl_temp.Columns)
                        {
                            languageStruce_Search.sItem_Name = column.Name.ToLower();
                            languageStruce_Search.sItem_Value = null;

                            iItem = this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search);
                            if (iItem >= 0)
                            {
                                column.HeaderText = this.lstLanguageStruceXML[iItem].sItem_Value;
                            }
                        }
                    }
                }
                #endregion

                #region TabControl控件
                else if (ctrl is System.Windows.Forms.TabControl)
                {
                    System.Windows.Forms.TabControl ctrl_temp = ctrl as System.Windows.Forms.TabControl;
                    // Each page's caption is looked up by the page name plus the suffix when one
                    // is set. The page is then walked as a control, so its children are translated
                    // too.
                    if (ctrl_temp.TabPages.Count > 0)
                    {
                        foreach (System.Windows.Forms.TabPage tPage in ctrl_temp.TabPages)
                        {
                            languageStruce_Search.sItem_Name = tPage.Name.ToLower() + (string.IsNullOrEmpty(suffix) ? "" : "_" + suffix);
                            languageStruce_Search.sItem_Value = null;

                            iItem = this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search);
                            if (iItem >= 0)
                            {
                                tPage.Text = this.lstLanguageStruceXML[iItem].sItem_Value;
                            }

                            LoadLanguage(tPage, sFormName);
                        }
                    }
                }
                #endregion

                #region TabPage控件
                else if (ctrl is System.Windows.Forms.TabPage)
                {
                    System.Windows.Forms.TabPage tPage = ctrl as System.Windows.Forms.TabPage;
                    // Walks the page's children under the current form node, without a suffix.
                    foreach (System.Windows.Forms.Control pControl in tPage.Controls)
                    {
                        LoadLanguage(pControl, sFormName);
                    }
                }
                #endregion

                // The context menu is checked for every control type, after its own caption and
                // children; as with menu strips, only ToolStripMenuItem entries are walked.
                if (ctrl.ContextMenuStrip != null)
                {
                    foreach (object oItem in ctrl.ContextMenuStrip.Items)
                    {
                        if (oItem is System.Windows.Forms.ToolStripMenuItem)
                        {
                            LoadLanguage((System.Windows.Forms.ToolStripMenuItem)oItem, sFormName);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Translates a menu item by its lowercased name under the form's node, then recurses into
        /// each drop-down entry that is itself a ToolStripMenuItem. Errors are wrapped and rethrown
        /// here, but when this method is reached from the Control overload they end in that
        /// method's empty catch.
        /// </summary>
        private void LoadLanguage(ToolStripMenuItem ctrl, string sFormName)
        {
            try
            {
                LanguageStruct languageStruce_Search = new LanguageStruct();
                languageStruce_Search.eLanguageType = eLanguageType;
                languageStruce_Search.sNode = sFormName.ToLower();

                int iItem = -1;

                languageStruce_Search.sItem_Name = ctrl.Name.ToLower();
                languageStruce_Search.sItem_Value = null;

                iItem = this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search);
                if (iItem >= 0)
                {
                    ctrl.Text = this.lstLanguageStruceXML[iItem].sItem_Value;
                }


                for (int i = 0; i < ctrl.DropDownItems.Count; i++)
                {
                    if (ctrl.DropDownItems[i] is ToolStripMenuItem)
                    {
                        //遍历子菜单
                        ToolStripMenuItem pMenuItem = (ToolStripMenuItem)ctrl.DropDownItems[i];
                        LoadLanguage(pMenuItem, sFormName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("(LanguageClass)LoadLanguage error!" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Linear scan of the value list that returns a new list, empty when nothing matches, so
        /// callers test Count. The node must match exactly apart from case; the item name only has
        /// to start with the given prefix, also ignoring case.
        /// </summary>
        private List<LanguageStruct> GetListLanguageStruct_ByFormControlType(string FormName, string ControlName)
        {
            List<LanguageStruct> lStruce_Result = new List<LanguageStruct>();
            foreach (LanguageStruct lStruct in lstLanguageStruceXML)
            {
                if (lStruct.sNode.Equals(FormName, StringComparison.OrdinalIgnoreCase) && lStruct.sItem_Name.StartsWith(ControlName, StringComparison.OrdinalIgnoreCase))
                {
                    lStruce_Result.Add(lStruct);
                }
            }
            return lStruce_Result;
        }

        /// <summary>
        /// Looks up a single string, such as a message text, by node and item name. It returns
        /// itemName unchanged when there is no entry or no file. Null arguments throw from ToLower
        /// without being wrapped. Example: LoadLanguage("FrmMain", "msgDone") searches for frmmain
        /// and msgdone.
        /// </summary>
        public string LoadLanguage(string nodeName, string itemName)
        {
            if (lstLanguageStruceCtrl == null || lstLanguageStruceCtrl.Count == 0 || lstLanguageStruceXML == null || lstLanguageStruceXML.Count == 0)
            {
                Load_lstLanguageStruce();
            }

            string result = itemName;

            LanguageStruct lSearch = new LanguageStruct();
            lSearch.eLanguageType = eLanguageType;
            lSearch.sNode = nodeName.ToLower();
            lSearch.sItem_Name = itemName.ToLower();
            lSearch.sItem_Value = null;

            int iItem = -1;

            iItem = this.lstLanguageStruceCtrl.IndexOf(lSearch);
            if (iItem >= 0)
            {
                result = this.lstLanguageStruceXML[iItem].sItem_Value;
            }

            return result;
        }

        //保存语言
        public void SaveLanguage(object control)
        {
            try
            {
                // The walk collects captions that have no key yet, the writer appends them to the
                // file, and the reload makes the new keys visible to later lookups; the reload
                // runs even when nothing was written. A non-Form argument makes the Name access
                // throw, and the catch below rethrows it wrapped.
                Save_lstLanguageStruce(SaveLanguage(control as Form, (control as Form).Name));
                Load_lstLanguageStruce();
            }
            catch (Exception ex)
            {
                throw new Exception("(LanguageClass)SaveLanguage error!" + ex.Message.ToString());
            }
        }

        //保存语言到lst
        private List<LanguageStruct> SaveLanguage(Control ctrl, string sFormName, string suffix = "")
        {
            // Collects, for this control and its descendants, the entries whose key is not yet in
            // the search list. Keys that already exist are left alone, so translations in the file
            // are not overwritten from the form. Results from children are merged with IndexOf, so
            // an equal entry is added only once.
            List<LanguageStruct> lstResult = new List<LanguageStruct>();

            // Loads the lists first when the file exists but nothing is loaded yet, so keys that
            // are already translated are recognised; with no file, every caption counts as new.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + sLanguageFileName))
            {
                if (lstLanguageStruceCtrl == null || lstLanguageStruceCtrl.Count == 0 || lstLanguageStruceXML == null || lstLanguageStruceXML.Count == 0)
                {
                    Load_lstLanguageStruce();
                }
            }
            try
            {
                LanguageStruct languageStruce_Search = new LanguageStruct();
                languageStruce_Search.eLanguageType = eLanguageType;
                languageStruce_Search.sNode = sFormName.ToLower();

                if (ctrl is System.Windows.Forms.Button || ctrl is System.Windows.Forms.CheckBox || ctrl is System.Windows.Forms.Label || ctrl is System.Windows.Forms.TextBox
                   || ctrl is System.Windows.Forms.RadioButton || ctrl is System.Windows.Forms.Panel || ctrl is System.Windows.Forms.Form || ctrl is System.Windows.Forms.GroupBox
                   || ctrl is System.Windows.Forms.SplitContainer || ctrl is SmartSet.Forms.Read.AccessSelectorCtrl)
                {
                    // The existence check uses the lowercased name, matching how the loader stores
                    // keys. The entry built below keeps the original case of both the control name
                    // and the form name, and the loader lowercases them again on the next read.
                    languageStruce_Search.sItem_Name = ctrl.Name.ToLower() + (string.IsNullOrEmpty(suffix) ? "" : "_" + suffix);
                    languageStruce_Search.sItem_Value = null;

                    if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                    {
                        // Controls whose text is empty or only whitespace are not collected, so
                        // blank labels and text boxes add nothing to the file.
                        if (!string.IsNullOrEmpty(ctrl.Text.Trim()))
                        {
                            languageStruce_Search.sNode = sFormName;
                            languageStruce_Search.sItem_Name = ctrl.Name + (string.IsNullOrEmpty(suffix) ? "" : "_" + suffix);
                            languageStruce_Search.sItem_Value = ctrl.Text;
                            lstResult.Add(languageStruce_Search);
                        }
                    }
                    if (ctrl is System.Windows.Forms.Panel)
                    {
                        foreach (Control pControl in ((System.Windows.Forms.Panel)ctrl).Controls)
                        {
                            foreach (LanguageStruct lng in SaveLanguage(pControl, sFormName))
                            {
                                if (lstResult.IndexOf(lng) < 0)
                                {
                                    lstResult.Add(lng);
                                }
                            }
                        }
                    }

                    if (ctrl is SmartSet.Forms.Read.AccessSelectorCtrl)
                    {
                        SmartSet.Forms.Read.AccessSelectorCtrl accessCtrl = ctrl as SmartSet.Forms.Read.AccessSelectorCtrl;
                        foreach (Control childCtrl in accessCtrl.Controls)
                        {
                            foreach (LanguageStruct lng in SaveLanguage(childCtrl, sFormName, accessCtrl.Name))
                            {
                                if (lstResult.IndexOf(lng) < 0)
                                {
                                    lstResult.Add(lng);
                                }
                            }
                        }
                    }

                    #region 分割窗体
                    if (ctrl is System.Windows.Forms.SplitContainer)
                    {
                        System.Windows.Forms.SplitContainer splitC = ctrl as System.Windows.Forms.SplitContainer;
                        foreach (Control pControl in splitC.Panel1.Controls)
                        {
                            foreach (LanguageStruct lng in SaveLanguage(pControl, sFormName))
                            {
                                if (lstResult.IndexOf(lng) < 0)
                                {
                                    lstResult.Add(lng);
                                }
                            }
                        }
                        foreach (Control pControl in splitC.Panel2.Controls)
                        {
                            foreach (LanguageStruct lng in SaveLanguage(pControl, sFormName))
                            {
                                if (lstResult.IndexOf(lng) < 0)
                                {
                                    lstResult.Add(lng);
                                }
                            }
                        }
                    }
                    #endregion

                    #region Form
                    if (ctrl is System.Windows.Forms.Form)
                    {
                        System.Windows.Forms.Form form = ctrl as System.Windows.Forms.Form;
                        foreach (Control pControl in form.Controls)
                        {
                            // As in LoadLanguage, a Form switches the node to its own Name for its
                            // children.
                            foreach (LanguageStruct lng in SaveLanguage(pControl, form.Name))
                            {
                                if (lstResult.IndexOf(lng) < 0)
                                {
                                    lstResult.Add(lng);
                                }
                            }
                        }
                    }
                    #endregion

                    #region GroupBox
                    if (ctrl is System.Windows.Forms.GroupBox)
                    {
                        System.Windows.Forms.GroupBox gBox = ctrl as System.Windows.Forms.GroupBox;
                        foreach (Control pControl in gBox.Controls)
                        {
                            foreach (LanguageStruct lng in SaveLanguage(pControl, sFormName))
                            {
                                if (lstResult.IndexOf(lng) < 0)
                                {
                                    lstResult.Add(lng);
                                }
                            }
                        }
                    }
                    #endregion
                }
                else if (ctrl is System.Windows.Forms.MenuStrip)
                {
                    System.Windows.Forms.MenuStrip mStripGeneral = ctrl as System.Windows.Forms.MenuStrip;
                    foreach (object oItem in mStripGeneral.Items)
                    {
                        if (!(oItem is System.Windows.Forms.ToolStripMenuItem))
                        {
                            continue;
                        }
                        foreach (LanguageStruct lng in SaveLanguage((System.Windows.Forms.ToolStripMenuItem)oItem, sFormName))
                        {
                            if (lstResult.IndexOf(lng) < 0)
                            {
                                lstResult.Add(lng);
                            }
                        }
                    }
                }
                else if (ctrl is System.Windows.Forms.ToolStrip)
                {
                    System.Windows.Forms.ToolStrip ts_temp = ctrl as System.Windows.Forms.ToolStrip;

                    // Unlike the other branches, every tool strip item is collected with both its
                    // text and its tooltip, whether or not the key exists and even when the text
                    // is empty. The node name is lowercased here. When writing, an item whose
                    // exact element markup already appears in its node is not written again.
                    foreach (System.Windows.Forms.ToolStripItem oItem in ts_temp.Items)
                    {
                        LanguageStruct languageStruce_Item = new LanguageStruct();
                        languageStruce_Item.eLanguageType = eLanguageType;
                        languageStruce_Item.sNode = sFormName.ToLower();
                        languageStruce_Item.sItem_Name = oItem.Name;
                        languageStruce_Item.sItem_Value = oItem.Text;
                        if (lstResult.IndexOf(languageStruce_Item) < 0)
                        {
                            lstResult.Add(languageStruce_Item);
                        }

                        languageStruce_Item = new LanguageStruct();
                        languageStruce_Item.eLanguageType = eLanguageType;
                        languageStruce_Item.sNode = sFormName.ToLower();
                        languageStruce_Item.sItem_Name = oItem.Name + "_ToolTipText";
                        languageStruce_Item.sItem_Value = oItem.ToolTipText;
                        if (lstResult.IndexOf(languageStruce_Item) < 0)
                        {
                            lstResult.Add(languageStruce_Item);
                        }
                    }
                }

                #region 下拉框控件
                else if (ctrl is System.Windows.Forms.CheckedListBox || ctrl is System.Windows.Forms.ListBox || ctrl is System.Windows.Forms.ComboBox || ctrl is System.Windows.Forms.DomainUpDown)
                {
                    if (ctrl is System.Windows.Forms.CheckedListBox)
                    {
                        System.Windows.Forms.CheckedListBox ctrl_temp = ctrl as System.Windows.Forms.CheckedListBox;
                        // The counter advances for every item, including skipped empty ones, so
                        // each key records the item's real position. For example, items Auto, an
                        // empty string and Manual in cboMode give cboMode.Items[0] and
                        // cboMode.Items[2].
                        int iItem = 0;
                        foreach (object oItem in ctrl_temp.Items)
                        {
                            languageStruce_Search.sItem_Name = (ctrl.Name + ".Items[" + iItem.ToString() + "]").ToLower();
                            languageStruce_Search.sItem_Value = null;

                            if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                            {
                                if (!string.IsNullOrEmpty(oItem.ToString()))
                                {
                                    languageStruce_Search.sNode = sFormName;
                                    languageStruce_Search.sItem_Name = ctrl.Name + ".Items[" + iItem.ToString() + "]";
                                    languageStruce_Search.sItem_Value = oItem.ToString();
                                    lstResult.Add(languageStruce_Search);
                                }
                            }
                            iItem++;
                        }
                    }
                    else if (ctrl is System.Windows.Forms.ListBox)
                    {
                        System.Windows.Forms.ListBox ctrl_temp = ctrl as System.Windows.Forms.ListBox;
                        int iItem = 0;
                        foreach (object oItem in ctrl_temp.Items)
                        {
                            languageStruce_Search.sItem_Name = (ctrl.Name + ".Items[" + iItem.ToString() + "]").ToLower();
                            languageStruce_Search.sItem_Value = null;

                            if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                            {
                                if (!string.IsNullOrEmpty(oItem.ToString()))
                                {
                                    languageStruce_Search.sNode = sFormName;
                                    languageStruce_Search.sItem_Name = ctrl.Name + ".Items[" + iItem.ToString() + "]";
                                    languageStruce_Search.sItem_Value = oItem.ToString();
                                    lstResult.Add(languageStruce_Search);
                                }
                            }
                            iItem++;
                        }
                    }
                    else if (ctrl is System.Windows.Forms.ComboBox)
                    {
                        System.Windows.Forms.ComboBox ctrl_temp = ctrl as System.Windows.Forms.ComboBox;
                        int iItem = 0;
                        foreach (object oItem in ctrl_temp.Items)
                        {
                            languageStruce_Search.sItem_Name = (ctrl.Name + ".Items[" + iItem.ToString() + "]").ToLower();
                            languageStruce_Search.sItem_Value = null;

                            if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                            {
                                if (!string.IsNullOrEmpty(oItem.ToString()))
                                {
                                    languageStruce_Search.sNode = sFormName;
                                    languageStruce_Search.sItem_Name = ctrl.Name + ".Items[" + iItem.ToString() + "]";
                                    languageStruce_Search.sItem_Value = oItem.ToString();
                                    lstResult.Add(languageStruce_Search);
                                }
                            }
                            iItem++;
                        }
                    }
                    else if (ctrl is System.Windows.Forms.DomainUpDown)
                    {
                        System.Windows.Forms.DomainUpDown ctrl_temp = ctrl as System.Windows.Forms.DomainUpDown;
                        int iItem = 0;
                        foreach (object oItem in ctrl_temp.Items)
                        {
                            languageStruce_Search.sItem_Name = (ctrl.Name + ".Items[" + iItem.ToString() + "]").ToLower();
                            languageStruce_Search.sItem_Value = null;

                            if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                            {
                                if (!string.IsNullOrEmpty(oItem.ToString()))
                                {
                                    languageStruce_Search.sNode = sFormName;
                                    languageStruce_Search.sItem_Name = ctrl.Name + ".Items[" + iItem.ToString() + "]";
                                    languageStruce_Search.sItem_Value = oItem.ToString();
                                    lstResult.Add(languageStruce_Search);
                                }
                            }
                            iItem++;
                        }
                    }
                }
                #endregion

                #region ListView
                else if (ctrl is System.Windows.Forms.ListView)
                {
                    System.Windows.Forms.ListView ctrl_temp = ctrl as System.Windows.Forms.ListView;
                    int iItem = 0;
                    foreach (System.Windows.Forms.ColumnHeader header in ctrl_temp.Columns)
                    {
                        languageStruce_Search.sItem_Name = (ctrl.Name + ".columns[" + iItem.ToString() + "]").ToLower();
                        languageStruce_Search.sItem_Value = null;

                        if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                        {
                            // Columns with empty text or zero width are not collected; the index
                            // still advances, so later columns keep their positions.
                            if (!string.IsNullOrEmpty(header.Text) && header.Width > 0)
                            {
                                languageStruce_Search.sNode = sFormName;
                                languageStruce_Search.sItem_Name = ctrl.Name + ".columns[" + iItem.ToString() + "]";
                                languageStruce_Search.sItem_Value = header.Text.ToString();
                                lstResult.Add(languageStruce_Search);
                            }
                        }
                        iItem++;
                    }
                }
                #endregion

                #region DataGridView
                else if (ctrl is System.Windows.Forms.DataGridView)
                {
                    System.Windows.Forms.DataGridView ctrl_temp = ctrl as System.Windows.Forms.DataGridView;
                    foreach (System.Windows.Forms.DataGridViewColumn header in ctrl_temp.Columns)
                    {
                        // Grid columns are checked and written by column Name only, matching the
                        // way LoadLanguage looks them up.
                        languageStruce_Search.sItem_Name = header.Name.ToLower();
                        languageStruce_Search.sItem_Value = null;

                        if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                        {
                            if (!string.IsNullOrEmpty(header.HeaderText))
                            {
                                languageStruce_Search.sNode = sFormName;
                                languageStruce_Search.sItem_Name = header.Name;
                                languageStruce_Search.sItem_Value = header.HeaderText.ToString();
                                lstResult.Add(languageStruce_Search);
                            }
                        }
                    }
                }
                #endregion

                #region TabControl
                else if (ctrl is System.Windows.Forms.TabControl)
                {
                    System.Windows.Forms.TabControl ctrl_temp = ctrl as System.Windows.Forms.TabControl;
                    if (ctrl_temp.TabPages.Count > 0)
                    {
                        foreach (System.Windows.Forms.TabPage tPage in ctrl_temp.TabPages)
                        {
                            // Each page is walked as a control, so its own caption and its
                            // children are collected under the same rules.
                            foreach (LanguageStruct lng in SaveLanguage(tPage, sFormName))
                            {
                                if (lstResult.IndexOf(lng) < 0)
                                {
                                    lstResult.Add(lng);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region TabPage控件
                else if (ctrl is System.Windows.Forms.TabPage)
                {
                    System.Windows.Forms.TabPage tPage = ctrl as System.Windows.Forms.TabPage;
                    foreach (System.Windows.Forms.Control pControl in tPage.Controls)
                    {
                        foreach (LanguageStruct lng in SaveLanguage(pControl, sFormName))
                        {
                            if (lstResult.IndexOf(lng) < 0)
                            {
                                lstResult.Add(lng);
                            }
                        }
                    }
                }
                #endregion

                // Context menu items are collected for every control type, after the control's own
                // branch, through the menu item overload.
                if (ctrl.ContextMenuStrip != null)
                {
                    foreach (object oItem in ctrl.ContextMenuStrip.Items)
                    {
                        if (!(oItem is System.Windows.Forms.ToolStripMenuItem))
                        {
                            continue;
                        }
                        foreach (LanguageStruct lng in SaveLanguage((System.Windows.Forms.ToolStripMenuItem)oItem, sFormName))
                        {
                            if (lstResult.IndexOf(lng) < 0)
                            {
                                lstResult.Add(lng);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Whatever threw above is swallowed, and the entries collected up to that point are
            // still returned.
            return lstResult;
        }

        /// <summary>
        /// A menu item is collected only when its lowercased name is not a key yet and its text is
        /// not blank. Its submenus are visited only in that case, so once a parent item is in the
        /// file, items added beneath it later are not collected here.
        /// </summary>
        private List<LanguageStruct> SaveLanguage(ToolStripMenuItem ctrl, string sFormName)
        {
            List<LanguageStruct> lstResult = new List<LanguageStruct>();

            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + sLanguageFileName))
            {
                if (lstLanguageStruceCtrl == null || lstLanguageStruceCtrl.Count == 0 || lstLanguageStruceXML == null || lstLanguageStruceXML.Count == 0)
                {
                    Load_lstLanguageStruce();
                }
            }

            try
            {
                LanguageStruct languageStruce_Search = new LanguageStruct();
                languageStruce_Search.eLanguageType = eLanguageType;
                languageStruce_Search.sNode = sFormName.ToLower();
                languageStruce_Search.sItem_Name = ctrl.Name.ToLower();
                languageStruce_Search.sItem_Value = null;

                if (this.lstLanguageStruceCtrl.IndexOf(languageStruce_Search) < 0)
                {
                    if (!string.IsNullOrEmpty(ctrl.Text.Trim()))
                    {
                        languageStruce_Search.sNode = sFormName;
                        languageStruce_Search.sItem_Name = ctrl.Name;
                        languageStruce_Search.sItem_Value = ctrl.Text;
                        lstResult.Add(languageStruce_Search);

                        for (int i = 0; i < ctrl.DropDownItems.Count; i++)
                        {
                            if (ctrl.DropDownItems[i] is ToolStripMenuItem)
                            {
                                //遍历子菜单
                                ToolStripMenuItem pMenuItem = (ToolStripMenuItem)ctrl.DropDownItems[i];
                                foreach (LanguageStruct lng in SaveLanguage(pMenuItem, sFormName))
                                {
                                    if (lstResult.IndexOf(lng) < 0)
                                    {
                                        lstResult.Add(lng);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("(LanguageClass)SaveLanguage error!" + ex.Message.ToString());
            }

            return lstResult;
        }

        //保存lst到XML doc
        private void Save_lstLanguageStruce(List<LanguageStruct> lstlanguageStruct_save)
        {
            // With nothing to write, no file is created or changed.
            if (lstlanguageStruct_save == null)
            {
                return;
            }
            if (lstlanguageStruct_save.Count == 0)
            {
                return;
            }

            string sBaseDir = AppDomain.CurrentDomain.BaseDirectory;
            // A missing file is first created with only a declaration and an empty language root,
            // so the merge below always works on an existing document.
            if (!File.Exists(sBaseDir + sLanguageFileName))
            {
                XmlDocument oNewXmlDoc = new XmlDocument();
                InitXmlDoc(oNewXmlDoc);
                oNewXmlDoc.Save(sBaseDir + sLanguageFileName);
            }

            if (File.Exists(sBaseDir + sLanguageFileName))
            {
                try
                {
                    XmlDocument oXmlDoc = new XmlDocument();
                    oXmlDoc.XmlResolver = null;
                    oXmlDoc.Load(sBaseDir + sLanguageFileName);
                    XmlElement root = oXmlDoc.DocumentElement;

                    // Distinct node names in first-seen order, compared exactly including case.
                    // Entries with a null or empty node are left out here and are therefore never
                    // written.
                    List<string> lNode = new List<string>();
                    foreach (LanguageStruct lngStruce in lstlanguageStruct_save)
                    {
                        if (!string.IsNullOrEmpty(lngStruce.sNode) && lNode.IndexOf(lngStruce.sNode) < 0)
                        {
                            lNode.Add(lngStruce.sNode);
                        }
                    }

                    foreach (string sNode in lNode)
                    {
                        bool exist = false;
                        foreach (XmlNode oXmlNode in root.ChildNodes)
                        {
                            // An existing node is matched ignoring case, and only the first such
                            // node receives the new items.
                            if (oXmlNode.Attributes["name"].Value.Equals(sNode, StringComparison.OrdinalIgnoreCase))
                            {
                                exist = true;
                                foreach (LanguageStruct lngStruce in lstlanguageStruct_save)
                                {
                                    // Items are chosen by exact node string, so only entries
                                    // spelled exactly as this node name go into this node.
                                    if (lngStruce.sNode.Equals(sNode))
                                    {
                                        // SetAttribute stores the raw text, and OuterXml renders
                                        // it escaped. Texts containing quotes or ampersands are
                                        // therefore compared against the stored markup in the same
                                        // escaped form.
                                        XmlElement xmlElement = oXmlDoc.CreateElement("item");
                                        xmlElement.SetAttribute("name", lngStruce.sItem_Name);
                                        xmlElement.SetAttribute("value", lngStruce.sItem_Value);
                                        if (!oXmlNode.OuterXml.Contains(xmlElement.OuterXml))//The same key & value aren't duplication node.
                                        {
                                            oXmlNode.AppendChild(xmlElement);
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        if (!exist)
                        {
                            // A node that does not exist yet is built with all of its items at
                            // once, without the duplicate test, and appended at the end of the
                            // root.
                            XmlElement xmlElement_Node = oXmlDoc.CreateElement("node");
                            xmlElement_Node.SetAttribute("name", sNode);

                            foreach (LanguageStruct lngStruce in lstlanguageStruct_save)
                            {
                                if (lngStruce.sNode.Equals(sNode))
                                {
                                    XmlElement xmlElement = oXmlDoc.CreateElement("item");
                                    xmlElement.SetAttribute("name", lngStruce.sItem_Name);
                                    xmlElement.SetAttribute("value", lngStruce.sItem_Value);
                                    xmlElement_Node.AppendChild(xmlElement);
                                }
                            }

                            root.AppendChild(xmlElement_Node);
                        }
                    }
                    // The whole document is written back once, after every node is merged. A
                    // failure before this point leaves the file as it was, apart from the creation
                    // step above.
                    oXmlDoc.Save(sBaseDir + sLanguageFileName);
                }
                catch (Exception ex)
                {
                    throw new Exception("(LanguageClass)SaveLanguage " + sLanguageFileName + " error!" + ex.Message.ToString());
                }
            }
            else
            {
                // Reached only when the file still does not exist after the creation step above.
                throw new Exception("(LanguageClass)Not found " + sLanguageFileName + "(Path:" + sBaseDir + ")");
            }
        }

        /// <summary>
        /// Builds an empty file skeleton: an XML 1.0 declaration and a root element named language
        /// with xsi and xs namespace declarations. Returns null for a null document, otherwise the
        /// appended root.
        /// </summary>
        private XmlNode InitXmlDoc(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
            {
                return null;
            }

            string VersionEncoding = "utf-8";
            // Chinese files are declared as GB2312 and all others as UTF-8. XmlDocument.Save
            // writes the file in the encoding named by the declaration, so this choice decides the
            // bytes on disk.
            if (eLanguageType == LanguageType.Chinese)
            {
                VersionEncoding = "GB2312";
            }

            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", VersionEncoding, null);
            xmlDoc.AppendChild(xmldecl);
            XmlElement root = xmlDoc.CreateElement("", "language", "");

            // The namespace declarations are added as ordinary attributes named xmlns:xsi and
            // xmlns:xs; the loader in this class never reads them.
            XmlAttribute attributeXsi = xmlDoc.CreateAttribute("xmlns:xsi");
            attributeXsi.Value = "http://www.w3.org/2001/XMLSchema-instance";
            root.SetAttributeNode(attributeXsi);

            XmlAttribute attributeXs = xmlDoc.CreateAttribute("xmlns:xs");
            attributeXs.Value = "http://www.w3.org/2001/XMLSchema";
            root.SetAttributeNode(attributeXs);

            return xmlDoc.AppendChild(root);
        }
    }
}
