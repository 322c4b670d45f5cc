using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.BatchSetting
{
    /// <summary>
    /// The batch read/set/export form for one meter or for a batch-setting parameter file: the
    /// DCU-and-meter batch form, under the name the class factory and the main forms open.
    /// </summary>
    public class BatchSettingParamExportForm : DCUMeter_BatchSettingParamExportForm
    {
        public BatchSettingParamExportForm(DLMSOperator dlmsoper, DeviceClass _device,
            Enum_TreeNodeType _treeNodeType = Enum_TreeNodeType.TreeNodeType_All,
            Enum_ReadType _readType = Enum_ReadType.ReadType_ShowAndExport)
            : base(dlmsoper, _device, _treeNodeType, _readType)
        {
        }

        public BatchSettingParamExportForm(DLMSOperator dlmsoper, BatchSettingParamXmlFunClass _myClass)
            : base(dlmsoper, _myClass)
        {
        }
    }
}
