/*
 * Fills the form's tree with up to two root nodes, labelled Const.S_User and Const.S_Group, adding
 * each only when GlobalAccessRight authorizes its function code (3100 or 3200) and storing that
 * code as an int in the node's Tag.
 */
using System.Windows.Forms;
using SmartSet.Forms;

namespace SmartSet
{
    public class UserManFormWithAcsCtrl : UserManForm
    {
        private System.ComponentModel.IContainer components = null;
        public UserManFormWithAcsCtrl()
        {
           
            InitializeComponent();
           
        }
        public UserManFormWithAcsCtrl(int shownode)
           : base( shownode)
        {

            InitializeComponent();
        }
        protected override void FillTreeView()
        {
            // Clearing first keeps repeated calls from duplicating nodes; if neither code is
            // authorized, the tree stays empty.
            treeView1.Nodes.Clear();
            if (GlobalAccessRight.FindAuthorizedFunction(3100.ToString()))
            {
                TreeNode tn1 = new TreeNode();
                tn1.Tag = 3100;
                tn1.Text = Const.S_User;
                this.treeView1.Nodes.Add(tn1);
            }
            if (GlobalAccessRight.FindAuthorizedFunction(3200.ToString()))
            {
                TreeNode tn5 = new TreeNode();
                tn5.Tag = 3200;
                tn5.Text = Const.S_Group;
                this.treeView1.Nodes.Add(tn5);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Frees the container made in InitializeComponent, then lets the base form release its
            // own resources.
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
