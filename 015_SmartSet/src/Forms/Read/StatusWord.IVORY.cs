/*
 * Loads the Ivory status-word definitions from the XML configuration into the lists inherited from
 * StatusWordClass. InitStatusWord walks the child elements of the root and passes each recognised
 * node to FillStatusList together with its target list. Elements with other names are ignored. Any
 * exception is logged rather than rethrown, so a failure can leave the lists only partly filled.
 */
using System;
using System.Xml;
using Utils;

namespace SmartSet.Forms.Read
{
    class IvoryStatusWordClass : StatusWordClass
    {
        public IvoryStatusWordClass(MeterClass _meter, XMLConfig _xmlconfig)
            : base(_meter, _xmlconfig)
        {
            
        }

        public override void InitStatusWord()
        {
            try
            {
                // Without a config or a root element, nothing is added to any list.
                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    foreach (XmlNode node in xmlconfig.RootElement.ChildNodes)
                    {
                        switch (node.Name)
                        {
                             case "IvoryWorkStatusWord":
                                FillStatusList(node, WorkStatusList);
                                break;
                             case "IvoryInterErrorWord":
                                FillStatusList(node, InterErrorList);
                                break;
                             case "IvoryExterErrorWord":
                                FillStatusList(node, ExterErrorList);
                                break;
                             case "IvoryTheftStatus":
                                FillStatusList(node, SPTheftStatusList);
                                 // Ivory没有瞬间被盗电状态与历史被盗电状态的OBIS
                                 // 为使两类方式的单循环显示方法统一，将历史被盗电状态OBIS字典填充为瞬间被盗电状态的字典值
                                FillStatusList(node, SPHistTheftStatusList);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the stack trace is not recorded.
                LoggingService.Error(ex.Message);
            }
        }
    }
}
