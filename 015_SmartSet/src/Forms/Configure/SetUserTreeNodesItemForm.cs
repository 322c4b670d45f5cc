using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Picks the function tree a user sees: the nodes of the function list (with isHasDcuTreeNode,
    /// the DCU list as well) are shown with check boxes, and Save writes the ticked ones, in the
    /// list's own form, to Configure\&lt;user&gt;.userconfig, the file Global.LoadXMLFunctionListsByUser
    /// loads for that user. An existing file of the user is shown ticked as it stands.
    /// </summary>
    public class SetUserTreeNodesItemForm : Form
    {
        public bool isHasDcuTreeNode;

        private readonly ComboBox cb_User = new ComboBox { Location = new System.Drawing.Point(60, 10), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TreeView tv_Nodes = new TreeView { Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(460, 400), CheckBoxes = true };
        private XmlDocument doc;

        public SetUserTreeNodesItemForm()
        {
            Text = "Set User Tree Nodes";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(484, 480);
            Button btn_Save = new Button { Text = "Save", Location = new System.Drawing.Point(12, 448) };
            btn_Save.Click += btn_Save_Click;
            cb_User.SelectedIndexChanged += (s, e) => FillTree();
            tv_Nodes.AfterCheck += (s, e) =>
            {
                if (e.Action != TreeViewAction.Unknown)
                    foreach (TreeNode child in e.Node.Nodes)
                        child.Checked = e.Node.Checked;
            };
            Controls.Add(new Label { Text = "User", Location = new System.Drawing.Point(12, 13), AutoSize = true });
            Controls.AddRange(new Control[] { cb_User, tv_Nodes, btn_Save });
            Load += (s, e) =>
            {
                if (Global.userman != null)
                    foreach (UserRecord user in Global.userman.GetAllUser())
                        cb_User.Items.Add(user.UserName);
                if (cb_User.Items.Count > 0)
                    cb_User.SelectedIndex = 0;
            };
        }

        private string UserConfigPath(string user)
        {
            return AppDomain.CurrentDomain.BaseDirectory + @"Configure\" + user.ToLower() + ".userconfig";
        }

        /// <summary>
        /// The full list (and the DCU list) in one document; the nodes the user's file holds are ticked.
        /// </summary>
        private void FillTree()
        {
            doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists.xml");
            if (isHasDcuTreeNode && File.Exists(Global.XMLFunctionListsFilePathDCU ?? ""))
            {
                XmlDocument dcu = new XmlDocument();
                dcu.Load(Global.XMLFunctionListsFilePathDCU);
                foreach (XmlNode node in dcu.DocumentElement.ChildNodes)
                    doc.DocumentElement.AppendChild(doc.ImportNode(node, true));
            }
            XmlDocument user = null;
            string path = UserConfigPath(cb_User.Text);
            if (File.Exists(path))
            {
                user = new XmlDocument();
                user.Load(path);
            }
            tv_Nodes.Nodes.Clear();
            AddNodes(tv_Nodes.Nodes, doc.DocumentElement, user == null ? null : user.DocumentElement);
            tv_Nodes.ExpandAll();
        }

        private static void AddNodes(TreeNodeCollection nodes, XmlNode parent, XmlNode userParent)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.Attributes["name"] == null)
                    continue;
                XmlNode userNode = userParent == null ? null : userParent.SelectSingleNode(node.Name + "[@name='" + node.Attributes["name"].Value.Replace("'", "") + "']");
                TreeNode tn = new TreeNode(node.Attributes["name"].Value) { Tag = node, Checked = userParent == null || userNode != null };
                nodes.Add(tn);
                if (node.Name == "Node")
                    AddNodes(tn.Nodes, node, userParent == null ? null : userNode);
            }
        }

        /// <summary>
        /// Drops the unticked entries from a copy of the list and writes it for the user.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (doc == null || cb_User.SelectedIndex < 0)
                return;
            XmlDocument copy = (XmlDocument)doc.Clone();
            System.Collections.Generic.List<XmlNode> unchecked_ = new System.Collections.Generic.List<XmlNode>();
            CollectUnchecked(tv_Nodes.Nodes, doc, copy, unchecked_);
            foreach (XmlNode node in unchecked_)
                node.ParentNode.RemoveChild(node);
            string path = UserConfigPath(cb_User.Text);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            copy.Save(path);
            DialogResult = DialogResult.OK;
        }

        /// <summary>The copy's nodes of the unticked entries (found before any is removed).</summary>
        private static void CollectUnchecked(TreeNodeCollection nodes, XmlDocument doc, XmlDocument copy, System.Collections.Generic.List<XmlNode> found)
        {
            foreach (TreeNode tn in nodes)
            {
                if (!tn.Checked)
                    found.Add(Find(copy, doc, (XmlNode)tn.Tag));
                else
                    CollectUnchecked(tn.Nodes, doc, copy, found);
            }
        }

        /// <summary>The node of the copy at the same place as the original's.</summary>
        private static XmlNode Find(XmlDocument copy, XmlDocument doc, XmlNode original)
        {
            System.Collections.Generic.Stack<int> path = new System.Collections.Generic.Stack<int>();
            for (XmlNode n = original; n != doc.DocumentElement; n = n.ParentNode)
            {
                int i = 0;
                for (XmlNode s = n.PreviousSibling; s != null; s = s.PreviousSibling) i++;
                path.Push(i);
            }
            XmlNode found = copy.DocumentElement;
            while (path.Count > 0)
                found = found.ChildNodes[path.Pop()];
            return found;
        }
    }
}
