using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.GPRSModule
{
    /// <summary>
    /// GPRS module configuration: the tree comes from the "SetGPRSModule" section of the tree
    /// config; node value 1 opens the GPRS parameters.
    /// </summary>
    public class SetGPRSModuleForm : ContainForm
    {
        private GprsParamExForm gprsParamExForm;

        public SetGPRSModuleForm() { }

        public SetGPRSModuleForm(MeterClass _meter, DLMSOperator _dlmsoper, XMLConfig _treeconfig)
            : base(_meter, _dlmsoper, _treeconfig)
        {
            showType = EN_ShowType.ST_Set;
            Load += (s, e) => { GPRSModuleTree.Fill(treeView1, "SetGPRSModule", treeConfig); SaveOriginalTreeNodes(); };
        }

        protected override void InitMethodList()
        {
            if (methodDict != null)
                methodDict.Add(1, new MethodEvent(ShowGprsParamExForm));
        }

        private void ShowGprsParamExForm()
        {
            if (gprsParamExForm != null && !gprsParamExForm.IsDisposed)
                BringToFront(gprsParamExForm);
            else
            {
                gprsParamExForm = new GprsParamExForm(dlmsOper);
                SetForm(gprsParamExForm);
                ShowForm(gprsParamExForm);
            }
        }
    }

    internal static class GPRSModuleTree
    {
        /// <summary>
        /// One node per configuration node of the section, its value kept in the Tag as the method key.
        /// </summary>
        internal static void Fill(TreeView treeView, string section, XMLConfig config)
        {
            treeView.Nodes.Clear();
            List<ConfigurationNode> nodes = Global.ReadConfigurationNodes(section, config);
            if (nodes == null)
                return;
            foreach (ConfigurationNode node in nodes)
                treeView.Nodes.Add(new TreeNode(node.Name) { Tag = node.Value, ImageIndex = 2, SelectedImageIndex = 3 });
            treeView.ExpandAll();
        }
    }
}
