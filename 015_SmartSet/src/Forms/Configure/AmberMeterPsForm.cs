/*
 * Fills the base meter key form's tree with four keys, each identified by an integer Tag rather
 * than by its position; the constructors and disposal add an empty component container on top of
 * the base form.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Web;
using System.Web.Services;
using System.Management;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BLL;
using SmartSet.Properties;

namespace SmartSet.Forms.Configure
{
    public class AmberMeterPsForm : MeterPsForm
    {
        private System.ComponentModel.IContainer components;

        public AmberMeterPsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operator and meter to the base form before this form creates its own
        /// component container.
        /// </summary>
        public AmberMeterPsForm(DLMSOperator _dlmsoper, MeterClass _meter)
            : base(_dlmsoper, _meter)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 填充树菜单
        /// </summary>
        protected override void FillTreeView()
        {
            // Clearing first keeps repeated calls from stacking duplicate nodes.
            this.tv_key.Nodes.Clear();
            //添加HLS密钥
            TreeNode tn_hls_secret = new TreeNode("HLS Secret");
            // Tags do not follow display order. The nodes appear with Tags 2, 0, 3, 4, and none
            // gets 1, so a node's index differs from its Tag; for example, KEK sits at index 1
            // with Tag 0.
            tn_hls_secret.Tag = 2;
            tv_key.Nodes.Add(tn_hls_secret);
            //添加KEK
            TreeNode tn_kek = new TreeNode("KEK");
            tn_kek.Tag = 0;
            tv_key.Nodes.Add(tn_kek);
            //添加EKey
            TreeNode tn_ekey = new TreeNode("EKey");
            tn_ekey.Tag = 3;
            tv_key.Nodes.Add(tn_ekey);
            //添加AKey
            TreeNode tn_akey = new TreeNode("AKey");
            tn_akey.Tag = 4;
            tv_key.Nodes.Add(tn_akey);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container created in InitializeComponent before the base form disposes
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
