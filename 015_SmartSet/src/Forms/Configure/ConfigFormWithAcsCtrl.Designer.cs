namespace SmartSet.Forms.Configure
{
    public class ConfigFormWithAcsCtrl : ConfigForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public ConfigFormWithAcsCtrl()
        {
            InitializeComponent();
        }

        public ConfigFormWithAcsCtrl(MeterClass _meter, BLL.DLMSOperator _dlmsoper, BLL.LogManager _log
            , DataExchange_PC.PC_ConfigManager _pcconfigmanager, XMLConfig _treeconfig, DataExchange_PC.MeterDataManager _meterdatamanager)
            :base(_meter, _dlmsoper, _log, _pcconfigmanager, _treeconfig, _meterdatamanager)
        {
            InitializeComponent();
        }

        protected override void InitMethodList()
        {
            if (dicMethod != null)
            {
                // 添加函数属性窗口
                dicMethod.Add(130050, new MethodEvent(ShowDisplistForm));
                dicMethod.Add(130040, new MethodEvent(ShowTariffSchedule));
                dicMethod.Add(130060, new MethodEvent(ShowBillingManagementForm));
                dicMethod.Add(9, new MethodEvent(ShowAnyThresholdForm));
                dicMethod.Add(130090, new MethodEvent(ShowPQParamForm));
                dicMethod.Add(130080, new MethodEvent(ShowProfileParamForm));
                dicMethod.Add(12, new MethodEvent(ShowCommLogForm));
                dicMethod.Add(130030, new MethodEvent(ShowDateTimeForm));
                dicMethod.Add(130010, new MethodEvent(ShowMeterNoForm));
                dicMethod.Add(130070, new MethodEvent(ShowDemandManageForm));
                dicMethod.Add(130130, new MethodEvent(ShowUpdateFirmwareForm));
                dicMethod.Add(130180, new MethodEvent(ShowPLCRelatedForm));
                dicMethod.Add(130150, new MethodEvent(ShowExchangeKeyForm));
                dicMethod.Add(130100, new MethodEvent(ShowMetrologyForm));
                dicMethod.Add(130020, new MethodEvent(ShowSoftSerialNo));
                dicMethod.Add(130110, new MethodEvent(ShowLoadControlForm));
                dicMethod.Add(130120, new MethodEvent(ShowConfigLogFileForm));
                dicMethod.Add(130140, new MethodEvent(ShowBatchSettingForm));
                dicMethod.Add(130190, new MethodEvent(ShowMBusClientSetupForm));
                dicMethod.Add(130160, new MethodEvent(ShowIecHdlcSetupForm));
                dicMethod.Add(130200, new MethodEvent(ShowMBusPortSetupForm));
                dicMethod.Add(130210, new MethodEvent(ShowMBusSingleActionForm));
                dicMethod.Add(130170, new MethodEvent(ShowTcpUdpSetupForm));
                dicMethod.Add(130220, new MethodEvent(ShowAlarmRegisterForm));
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
                    if (functionClass.functionCode.CompareTo((130000).ToString()) == 0)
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
