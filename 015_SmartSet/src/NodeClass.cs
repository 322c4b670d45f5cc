/*
 * A tree node for a form-based UI: each node holds its hosted form, its parent form, its parent
 * node, its child nodes in nodeList, and display settings such as title, color, bold and size.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet
{
    /// <summary>
    /// 节点类
    /// </summary>
    public class NodeClass
    {
        public int tabIndex = -1;
        public SmartSet.Common.Forms.BasicForm basicForm;
        public SmartSet.Common.Forms.BasicForm parentForm;
        public BaseClass baseClass;
        public bool nodeBold;
        public int nodeSize;
        public string xmlValue;
        public string classId;
        public String tItle = "";
        public String nodeColor = "";
       public  NodeType nodeType;
       public NodeClass parentNode;
       public List<NodeClass> nodeList = new List<NodeClass>();
       public EN_ShowType showType;
       public LayOut layOut;

       /// <summary>
       /// 添加窗体到list当中
       /// </summary>
       /// <param name="form"></param>
       internal void AddForm(BasicForm form)
       {
           // Null or disposed forms are skipped. basicForm must already be set, because its close
           // delegate is read. The added form becomes a non-top-level child that fills this node's
           // form.
           if (form != null && !form.IsDisposed)
           {
               form.TopLevel = false;
               form.onDelagateClose = this.basicForm.onDelagateClose;
               form.Parent = this.basicForm;
               form.Dock = DockStyle.Fill;
           }
       }

       /// <summary>
       /// 添加节点到list中
       /// </summary>
       /// <param name="nodeclass"></param>
       internal void AddNode(NodeClass nodeclass)
       {
           if (nodeList != null)
           {
               nodeList.Add(nodeclass);
           }
       }


    }
}
