/*
 * Holds a meter reference and a public list of XML execution entries, which start empty and which
 * this code never fills.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
#region 读取加载配置文件
    
    public class BatchExecuteXmlClass : BaseClass
    {
        MeterClass meter;

        public List<Struct_ExecuteXmlInfo> lstXmlInfo = new List<Struct_ExecuteXmlInfo>();

        public BatchExecuteXmlClass()
        {
        }

        public BatchExecuteXmlClass(MeterClass _meter)
        {
            meter = _meter;
        }
    }

    #endregion

}
