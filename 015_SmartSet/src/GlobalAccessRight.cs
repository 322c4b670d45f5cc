using System.Collections.Generic;
using System.Windows.Forms;
using AccessRight;

namespace SmartSet
{
    /// <summary>
    /// The signed-in user's authorized functions: the tree Global.SelectAuthorzedProduct reads for
    /// the chosen product. A menu item, tree node or method is offered when its function code
    /// (kept in its Tag) stands in that tree.
    /// </summary>
    public static class GlobalAccessRight
    {
        public static List<FunctionClass> userFunctionList
        {
            get { return Global.functionList; }
        }

        /// <summary>
        /// Picks the product (asking when the user has several) and reads its function tree;
        /// false when the user has none or cancels.
        /// </summary>
        public static bool GetAuthorizeUserFunction()
        {
            return Global.SelectAuthorzedProduct();
        }

        public static bool FindAuthorizedFunction(string functioncode)
        {
            return Find(userFunctionList, functioncode);
        }

        private static bool Find(List<FunctionClass> list, string functioncode)
        {
            if (list == null)
                return false;
            foreach (FunctionClass function in list)
            {
                if (function.functionCode == functioncode || Find(function.functionList, functioncode))
                    return true;
            }
            return false;
        }

        public static bool IsAuthorized(ToolStripItem item)
        {
            return item != null && item.Tag != null && FindAuthorizedFunction(item.Tag.ToString());
        }

        /// <summary>
        /// One node per function, its code (as a number) in the Tag, its sub-functions below it.
        /// </summary>
        public static void FillTreeNode(TreeNodeCollection nodes, List<FunctionClass> list)
        {
            if (nodes == null || list == null)
                return;
            foreach (FunctionClass function in list)
            {
                int code;
                TreeNode node = new TreeNode(function.functionName);
                node.Tag = int.TryParse(function.functionCode, out code) ? (object)code : function.functionCode;
                node.ImageIndex = 2;
                node.SelectedImageIndex = 3;
                nodes.Add(node);
                FillTreeNode(node.Nodes, function.functionList);
            }
        }
    }
}
