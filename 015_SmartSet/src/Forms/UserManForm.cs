using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms
{
    /// <summary>
    /// The user and group manager that the main forms' Users menu opens: the tree holds the user
    /// section (3100) and the group section (3200), the list shows that section's records from
    /// Global.userman, and the fields below add, edit or delete the selected one.
    /// </summary>
    public class UserManForm : Form
    {
        protected TreeView treeView1 = new TreeView();
        protected ListView listView1 = new ListView();
        protected TextBox tb_Name = new TextBox();
        protected TextBox tb_Password = new TextBox();
        protected ComboBox cb_Level = new ComboBox();
        protected ComboBox cb_Group = new ComboBox();
        protected TextBox tb_Descrip = new TextBox();
        protected Button btn_Add = new Button();
        protected Button btn_Edit = new Button();
        protected Button btn_Delete = new Button();
        protected Button btn_Close = new Button();
        private readonly int showNode;

        public UserManForm() : this(3100) { }

        /// <summary>
        /// shownode is the section opened first: 3100 users, 3200 groups.
        /// </summary>
        public UserManForm(int shownode)
        {
            showNode = shownode;
            Text = Const.S_User + " / " + Const.S_Group;
            ClientSize = new System.Drawing.Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            treeView1.Dock = DockStyle.Left;
            treeView1.Width = 140;
            treeView1.HideSelection = false;
            treeView1.AfterSelect += (s, e) => FillListView();
            listView1.Dock = DockStyle.Fill;
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.HideSelection = false;
            listView1.SelectedIndexChanged += (s, e) => ShowSelected();
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 110 };
            string[] labels = { "Name", "Password", "Level", "Group", "Description" };
            Control[] fields = { tb_Name, tb_Password, cb_Level, cb_Group, tb_Descrip };
            for (int i = 0; i < fields.Length; i++)
            {
                panel.Controls.Add(new Label { Text = labels[i], Left = 8 + (i % 3) * 210, Top = 8 + (i / 3) * 30, Width = 70 });
                fields[i].Left = 80 + (i % 3) * 210;
                fields[i].Top = 5 + (i / 3) * 30;
                fields[i].Width = 120;
                panel.Controls.Add(fields[i]);
            }
            tb_Password.UseSystemPasswordChar = true;
            cb_Level.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_Group.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (string level in Enum.GetNames(typeof(EN_UserLevel)))
                cb_Level.Items.Add(level);
            Button[] buttons = { btn_Add, btn_Edit, btn_Delete, btn_Close };
            string[] texts = { "Add", "Edit", "Delete", "Close" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Text = texts[i];
                buttons[i].Left = 8 + i * 90;
                buttons[i].Top = 72;
                panel.Controls.Add(buttons[i]);
            }
            btn_Add.Click += (s, e) => AddRecord();
            btn_Edit.Click += (s, e) => EditRecord();
            btn_Delete.Click += (s, e) => DeleteRecord();
            btn_Close.Click += (s, e) => Close();
            Controls.Add(listView1);
            Controls.Add(treeView1);
            Controls.Add(panel);
            Load += UserManForm_Load;
        }

        private void UserManForm_Load(object sender, EventArgs e)
        {
            Global.InitDbInstance();
            FillTreeView();
            foreach (TreeNode node in treeView1.Nodes)
                if (Convert.ToInt32(node.Tag) == showNode)
                    treeView1.SelectedNode = node;
            if (treeView1.SelectedNode == null && treeView1.Nodes.Count > 0)
                treeView1.SelectedNode = treeView1.Nodes[0];
        }

        protected virtual void FillTreeView()
        {
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add(new TreeNode(Const.S_User) { Tag = 3100 });
            treeView1.Nodes.Add(new TreeNode(Const.S_Group) { Tag = 3200 });
        }

        protected bool IsUserSection
        {
            get { return treeView1.SelectedNode != null && Convert.ToInt32(treeView1.SelectedNode.Tag) == 3100; }
        }

        protected void FillListView()
        {
            listView1.Items.Clear();
            listView1.Columns.Clear();
            if (Global.userman == null || treeView1.SelectedNode == null)
                return;
            List<GroupRecord> groups = Global.userman.GetAllGroup() ?? new List<GroupRecord>();
            cb_Group.Items.Clear();
            foreach (GroupRecord group in groups)
                cb_Group.Items.Add(group.GroupName);
            cb_Group.Enabled = tb_Password.Enabled = IsUserSection;
            if (IsUserSection)
            {
                foreach (string column in new[] { "ID", "Name", "Level", "Group", "Description" })
                    listView1.Columns.Add(column, 100);
                foreach (UserRecord user in Global.userman.GetAllUser() ?? new List<UserRecord>())
                {
                    GroupRecord group = groups.Find(g => g.GroupID == user.GroupID);
                    listView1.Items.Add(new ListViewItem(new[] { user.UserID.ToString(), user.UserName,
                        ((EN_UserLevel)user.UserLevel).ToString(), group.GroupName ?? "", user.UserDescrip }) { Tag = user });
                }
            }
            else
            {
                foreach (string column in new[] { "ID", "Name", "Level", "Description" })
                    listView1.Columns.Add(column, 100);
                foreach (GroupRecord group in groups)
                    listView1.Items.Add(new ListViewItem(new[] { group.GroupID.ToString(), group.GroupName,
                        ((EN_UserLevel)group.UserLevel).ToString(), group.GroupDescrip }) { Tag = group });
            }
        }

        private void ShowSelected()
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            object tag = listView1.SelectedItems[0].Tag;
            if (tag is UserRecord)
            {
                UserRecord user = (UserRecord)tag;
                tb_Name.Text = user.UserName;
                tb_Password.Text = user.UserPass;
                cb_Level.SelectedIndex = Math.Min((int)user.UserLevel, cb_Level.Items.Count - 1);
                cb_Group.SelectedIndex = FindGroupIndex(user.GroupID);
                tb_Descrip.Text = user.UserDescrip;
            }
            else if (tag is GroupRecord)
            {
                GroupRecord group = (GroupRecord)tag;
                tb_Name.Text = group.GroupName;
                cb_Level.SelectedIndex = Math.Min((int)group.UserLevel, cb_Level.Items.Count - 1);
                tb_Descrip.Text = group.GroupDescrip;
            }
        }

        private int FindGroupIndex(int groupid)
        {
            List<GroupRecord> groups = Global.userman.GetAllGroup() ?? new List<GroupRecord>();
            return groups.FindIndex(g => g.GroupID == groupid);
        }

        private int SelectedGroupID()
        {
            List<GroupRecord> groups = Global.userman.GetAllGroup() ?? new List<GroupRecord>();
            return cb_Group.SelectedIndex >= 0 && cb_Group.SelectedIndex < groups.Count ? groups[cb_Group.SelectedIndex].GroupID : 0;
        }

        private bool CheckName(int id)
        {
            if (tb_Name.Text.Trim() == "")
            {
                SmartSet.Common.Forms.DialogForm.Msg("Name is empty");
                return false;
            }
            bool exists = IsUserSection ? Global.userman.IsExistUserName(id, tb_Name.Text.Trim())
                                        : Global.userman.IsExistGroupName(id, tb_Name.Text.Trim());
            if (exists)
                SmartSet.Common.Forms.DialogForm.Msg(tb_Name.Text.Trim() + " already exists");
            return !exists;
        }

        protected void AddRecord()
        {
            if (Global.userman == null || treeView1.SelectedNode == null || !CheckName(0))
                return;
            if (IsUserSection)
                Global.userman.AddUser(new UserRecord { UserName = tb_Name.Text.Trim(), UserPass = tb_Password.Text,
                    UserLevel = (byte)Math.Max(cb_Level.SelectedIndex, 0), GroupID = SelectedGroupID(), UserDescrip = tb_Descrip.Text });
            else
                Global.userman.AddGroup(new GroupRecord { GroupName = tb_Name.Text.Trim(),
                    UserLevel = (byte)Math.Max(cb_Level.SelectedIndex, 0), GroupDescrip = tb_Descrip.Text });
            FillListView();
        }

        protected void EditRecord()
        {
            if (Global.userman == null || listView1.SelectedItems.Count == 0)
                return;
            object tag = listView1.SelectedItems[0].Tag;
            if (tag is UserRecord)
            {
                UserRecord user = (UserRecord)tag;
                if (!CheckName(user.UserID))
                    return;
                user.UserName = tb_Name.Text.Trim();
                user.UserPass = tb_Password.Text;
                user.UserLevel = (byte)Math.Max(cb_Level.SelectedIndex, 0);
                user.GroupID = SelectedGroupID();
                user.UserDescrip = tb_Descrip.Text;
                Global.userman.EditUser(user);
                Global.userman.EditPassword(user); // EditUser keeps the stored password
            }
            else if (tag is GroupRecord)
            {
                GroupRecord group = (GroupRecord)tag;
                if (!CheckName(group.GroupID))
                    return;
                group.GroupName = tb_Name.Text.Trim();
                group.UserLevel = (byte)Math.Max(cb_Level.SelectedIndex, 0);
                group.GroupDescrip = tb_Descrip.Text;
                Global.userman.EditGroup(group);
            }
            FillListView();
        }

        protected void DeleteRecord()
        {
            if (Global.userman == null || listView1.SelectedItems.Count == 0)
                return;
            object tag = listView1.SelectedItems[0].Tag;
            if (tag is UserRecord)
                Global.userman.DelUser(((UserRecord)tag).UserID);
            else if (tag is GroupRecord)
            {
                Global.userman.GetAllUser();
                if (Global.userman.IsUsedGroup(((GroupRecord)tag).GroupID))
                {
                    SmartSet.Common.Forms.DialogForm.Msg(((GroupRecord)tag).GroupName + " is in use");
                    return;
                }
                Global.userman.DelGroup(((GroupRecord)tag).GroupID);
            }
            FillListView();
        }
    }
}
