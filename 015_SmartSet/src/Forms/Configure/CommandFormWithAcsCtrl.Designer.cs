namespace SmartSet.Forms.Configure
{
    public class CommandFormWithAcsCtrl : MeterAllForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CommandFormWithAcsCtrl()
        {
            InitializeComponent();
        }

        public CommandFormWithAcsCtrl(MeterClass _meter, BLL.DLMSOperator _dlmsoper, BLL.LogManager _log) :
            base(_meter, _dlmsoper, _log)
        {
            InitializeComponent();
        }

        protected override void InitMethodList()
        {
            if (dicMethod != null)
            {
                // 添加函数属性窗口
                dicMethod.Add(140020, new MethodEvent(CaptureMonthlyBillingData));
                dicMethod.Add(140100, new MethodEvent(ShowDisconnectorScriptForm));
                dicMethod.Add(140080, new MethodEvent(ShowAmberMBusDisconnectForm));
                dicMethod.Add(140090, new MethodEvent(ShowMBusDisconnectorScriptForm));
                dicMethod.Add(140010, new MethodEvent(ShowOutputForm));
                dicMethod.Add(140030, new MethodEvent(ResetBillingData));
                dicMethod.Add(140070, new MethodEvent(ResetLoadProfile));
                dicMethod.Add(140040, new MethodEvent(ResetEventlog));
                dicMethod.Add(140050, new MethodEvent(ShowResetStatusForm));
                dicMethod.Add(140060, new MethodEvent(ResetPowerQualityLoadProfile));
            }
        }

        // 只创建组合根节点的树形菜单
        protected override void FillTreeView()
        {
            treeView1.Nodes.Clear();

            // 添加自定义权限控制，只显示允许访问的节点
            if (GlobalAccessRight.userFunctionList != null)
            {
                foreach (AccessRight.FunctionClass functionClass in GlobalAccessRight.userFunctionList)
                {
                    if (functionClass.functionCode.CompareTo((140000).ToString()) == 0)
                    {
                        GlobalAccessRight.FillTreeNode(treeView1.Nodes, functionClass.functionList);
                    }
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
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
