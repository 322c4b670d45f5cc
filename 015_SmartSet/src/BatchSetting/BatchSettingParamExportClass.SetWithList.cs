/*
 * Builds a DLMS SET-Request-With-List as XML for batch setting. GetXmlAttributeValue_SetWithList
 * looks at the object type behind a tree node and either turns it down or fills two caller-owned
 * lists with paired attribute descriptor and value elements. GetXml_SetWithList then wraps those
 * lists, in order, into a SetRequest element. The caller shares one XmlDocument and the same two
 * lists across both calls, so the lists should be filled before the request is built.
 * CheckStrVisable is a separate helper that tests whether text is printable ASCII.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Forms.Read;
using System.Xml;
using SmartSet.Forms.Commands;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure.Beryl06;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        /// <summary>
        /// Returns false when the node's object type cannot be sent in a with-list set. Returns
        /// true when it can, or when the type is not listed in the chain. Only the ActiveCalendar
        /// branch adds anything to lstAttribute and lstValue, and it appends to them rather than
        /// replacing them, so several nodes can be gathered into the same lists.
        /// </summary>
        public bool GetXmlAttributeValue_SetWithList(TreeNode treenode, RichTextBox txtMemo,
            XmlDocument xmlDoc, DLMSOperator Dlmsoper,
            ref List<XmlElement> lstAttribute, ref List<XmlElement> lstValue)
        {
            // The tree node's Tag must hold a NodeClass. Any other object makes the cast throw
            // InvalidCastException, and a null Tag makes the baseClass access below throw
            // NullReferenceException.
            NodeClass nclass = ((NodeClass)treenode.Tag);
            // str is passed by ref to both ActiveCalendar helpers. Whatever non-empty text it
            // holds after each call is written to txtMemo.
            string str = "Not implemnetation";
            bool ret = false;
            bool bSuccess = true;
            bool isSpecialAction = false;            

            // The type tests run in order and the first match wins, so a subclass must be tested
            // before any base class it shares. Every branch except ActiveCalendar returns false at
            // once and leaves both lists untouched.
            if (nclass.baseClass is SmartSet.Forms.Opal.CommonListClass)
            {
                //公共按钮节点，特征帧会根据按钮状态下载集合
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.ClassTemplate.DemandRegisterListClass)
            {
                //Demand Register列表，特征帧存最大需量
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.TimeClock)
            {
                //传送的需求中，时钟为全写实际时间值，当前没有使用到该接口
                return false;
            }
            else if (nclass.baseClass is LoadProfileExtend)
            {
                //特征帧已经定义不采用该接口和方法
                return false;
            }
            else if (nclass.baseClass is ActiveCalendar)
            {
                //特征帧动态行事历表单独处理
                ret = true;

                //主动行事历节点，特征帧已采用节点树中的Active子节点方式，与其它读取节点不同，子节点为Active Passive组合
                if (treenode.Nodes == null || treenode.Nodes.Count <= 0)
                    return true;

                // Each child node of the calendar node is handled on its own, and at most one
                // value and its attribute are added per child.
                foreach (TreeNode subnode in treenode.Nodes)
                {
                    // isSpecialAction starts false and nothing in this method sets it, so this
                    // check does not end the loop early here.
                    if (isSpecialAction == true)
                        break;

                    // The value is built before the attribute. This lets a child that gives no
                    // value be skipped without adding an attribute for it.
                    XmlElement xmlValue = GetXmlValue_SetWithList_ActiveCalendar(Dlmsoper, xmlDoc, subnode, ref str);
                    // The message is prefixed with the parent node's text, and ret, which is true
                    // in this branch, is passed on to ShowSetInformation.
                    if (!string.IsNullOrEmpty(str))
                    {
                        ShowSetInformation(txtMemo, treenode.Text + " " + str, ret);
                    }

                    // The value and its attribute are added in the same step. This keeps
                    // lstValue[i] matched with lstAttribute[i], the pairing that
                    // GetXml_SetWithList relies on when it writes the two lists in order.
                    if (xmlValue != null)
                    {
                        lstValue.Add(xmlValue);
                        // The same str variable is reused here. Any text the attribute helper
                        // leaves in it is reported in the same way as the value message.
                        lstAttribute.Add(GetXmlAttribute_SetWithList_ActiveCalendar(Dlmsoper, xmlDoc, subnode, ref str));
                        if (!string.IsNullOrEmpty(str))
                        {
                            ShowSetInformation(txtMemo, treenode.Text + " " + str, ret);
                        }
                    }
                }
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.SingleActionSchedule)
            {
                //不需求时间功能
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.DisconnectClass)
            {
                //特征帧有特有格式
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.LimiterClass)
            {
                //特征帧有特有格式
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.RegisterMonitorClass)
            {
                //特征帧节点树中为最大值表
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.IecHdlcSetupClass)
            {
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.IECLocalPortSetupClass)
            {
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.FID2.UnbalanceLoadDetectionClass)
            {
                //FID2厂家扩展Class
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.FID2.LocalAuthProtClass)
            {
                //FID2厂家扩展Class

                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.FID2.GprsKeepAliveTimeClass)
            {
                //FID2厂家扩展Class
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.GPRSModernSetupClass)
            {
                //特征帧格式不同
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.PPPSetupClass)
            {
                //特征帧格式不同
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.IPv4SetupClass)
            {
                //特征帧格式不同
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.IPv6SetupClass)
            {
                //特征帧中没有该表
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.TcpUdpSetupClass)
            {
                //特征帧中没有该表
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.ClassTemplate.AccountClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.ClassTemplate.CreditClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Read.NormaStatusWordClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is Beryl06FriendlyPeriodClass)
            {
                //FID2厂家扩展Class
                return false;
            }
            else if (nclass.baseClass is Beryl06FriendlyWeekClass)
            {
                //FID2厂家扩展Class
                return false;
            }
            else if (nclass.baseClass is Beryl06FriendlySpecialDayClass)
            {
                //FID2厂家扩展Class
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Read.DataItem)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.AutoAnswerClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.ClassTemplate.AutoConnectClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is PushSetupClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is SecuritySetupClass)
            {
                //特征帧中没有该表
                return false;
            }
            else if (nclass.baseClass is ModemConfiguratioClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is SmartSet.Forms.Configure.MBusClientSetupClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is RegisterActivationClass)
            {
                //特征帧中没有该表,原来的OBIS与实际采用的DLMS标准中不符
                return false;
            }
            else if (nclass.baseClass is Holiday)
            {
                //特征帧中没有该表
                return false;
            }
            else if (nclass.baseClass is ScriptTableClass)
            {
                //特征帧中没有该表
                return false;
            }
            else if (nclass.baseClass is StatusWordsClassEx)
            {
                //特征帧中没有该表
                return false;
            }
            else if (nclass.baseClass is EventLogFilterDetailClass)
            {
                //特征帧中没有该表
                return false;
            }

            // bSuccess is never changed, so this returns true both after the ActiveCalendar branch
            // and for any type that no branch matched.
            return bSuccess;
        }
        /// <summary>
        /// Produces SetRequest, then SetRequestNormalWithList, holding InvokeIdAndPriority,
        /// AttributeDescriptorList and ValueList in that order. The elements must have been created
        /// by this same xmlDoc, because XmlNode.AppendChild throws ArgumentException for nodes from
        /// another document.
        /// </summary>
        public XmlElement GetXml_SetWithList(XmlDocument xmlDoc, List<XmlElement> lstAttribute, List<XmlElement> lstValue)
        {
            XmlElement xmlSetRequest = xmlDoc.CreateElement("SetRequest");

            XmlElement xmlSetWithListReq = xmlDoc.CreateElement("SetRequestNormalWithList");
            XmlElement xmlInvokeIdAndPriority = xmlDoc.CreateElement("InvokeIdAndPriority");
            // The invoke-id-and-priority byte is written as a fixed hex string and does not depend
            // on the inputs.
            xmlInvokeIdAndPriority.SetAttribute("Value", "C6");
            XmlElement xmlAttributeDescriptorList = xmlDoc.CreateElement("AttributeDescriptorList");
            // The count is written as uppercase hex with at least two digits. For example, 3
            // descriptors give "03", 26 give "1A", and more than 255 give three digits.
            xmlAttributeDescriptorList.SetAttribute("Qty", lstAttribute.Count.ToString("X2"));
            // The elements are appended in list order, so the descriptor and value at the same
            // index stay matched. Appending a node that already has a parent moves it out of its
            // old place.
            foreach (XmlElement val in lstAttribute)
            {
                xmlAttributeDescriptorList.AppendChild(val);
            }
            XmlElement xmlValueList = xmlDoc.CreateElement("ValueList");
            // The value count is written separately from the descriptor count. If the caller's
            // lists differ in length, the two Qty values will differ.
            xmlValueList.SetAttribute("Qty", lstValue.Count.ToString("X2"));
            foreach (XmlElement val in lstValue)
            {
                xmlValueList.AppendChild(val);
            }
            // Children are appended in the order the with-list request lays them out: invoke id,
            // then descriptors, then values.
            xmlSetWithListReq.AppendChild(xmlInvokeIdAndPriority);
            xmlSetWithListReq.AppendChild(xmlAttributeDescriptorList);
            xmlSetWithListReq.AppendChild(xmlValueList);

            xmlSetRequest.AppendChild(xmlSetWithListReq);

            return xmlSetRequest;
        }

        /// <summary>
        /// Returns false at the first character outside 32 to 126, the printable ASCII range. For
        /// example, "AB\n" fails at '\n' (10). An empty string returns true, and a null string
        /// throws on Length.
        /// </summary>
        private bool CheckStrVisable(string strData)
        {
            bool bret = true;
            char ch;
            string str = strData;

            for (int i = 0; i < str.Length; i++)
            {
                ch = str[i];

                // Characters above 126 fail as well, so any non-ASCII letter such as 'é' (233)
                // makes the check return false.
                if (ch < 32 || ch > 126)
                {
                    bret = false;
                    break;
                }
            }

            return bret;
        }
    }
}//namespace SmartSet.BatchSetting
