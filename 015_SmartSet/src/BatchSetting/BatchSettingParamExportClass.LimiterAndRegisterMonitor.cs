/*
 * Drives a batch settings tree for limiter, register monitor and HDLC setup device objects. Each
 * object is a parent TreeNode whose children are labelled with one attribute name and tagged with
 * a shared configuration object. The refresh, set and init methods pick the attribute by testing
 * the label with Contains, so a label that already has a value appended still matches. Refresh
 * methods read an attribute through the DLMSOperator, then show it on the node, append it to the
 * export result, or both. Set methods write checked children back to the device, InitRefresh
 * methods strip shown values, and CreateXmlElement and LoadXmlCreateTreeNode save and rebuild the
 * tree and its object through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using SmartSet.Common;
using BLL;
using System.Xml.XPath;

namespace SmartSet.BatchSetting
{
   public partial class BatchSettingParamExportClass
    {
       #region LimiterClass functions
       /// <summary>
       /// Reads one limiter attribute, chosen by the child node's label, and returns whether the
       /// read succeeded. ReadType_onlyExport updates only the export result, ReadType_onlyShow
       /// updates only the node, and any other value does both. A failed read shows and exports
       /// nothing. A label that matches no branch returns false without any read.
       /// </summary>
       public Boolean RefreshTreeNode_LimiterClass(DLMSOperator dlmsOper, TreeNode treenode, Forms.Configure.LimiterClass limiterClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
       {
           Boolean ret = false;

           // Skipped in export-only mode, so an export run leaves the node's Tag as it was.
           if (readType!= Enum_ReadType.ReadType_onlyExport)
               treenode.Tag = limiterClass;//保留已经读出来的值，当再次触发时不用重读
           // Contains rather than equality lets a node whose text already carries a value still
           // reach its branch: "Threshold normal :  100" still contains "Threshold normal".
           if (treenode.Text.Contains("Monitored value"))
           {
               // The read fills the property on limiterClass in place; the text built below reads
               // it back from that object, and only after a successful read.
               ret = limiterClass.ReadMonitorValue(dlmsOper);
               if (ret)
               {
                   // The value is appended to the fixed label after " :  ";
                   // InitRefreshTreeNode_LimiterClass strips it back to the bare label.
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Monitored value :  " + string.Format("Class ID:{0},Logical name:{1},Attribute:{2}", limiterClass.MonitoredValue.ClassId, limiterClass.MonitoredValue.OBIS, limiterClass.MonitoredValue.AttributeIndex);
                   // Export rows are string arrays: an empty first cell, then the label, then the
                   // value text.
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Monitored value : ", string.Format("Class ID:{0},Logical name:{1},Attribute:{2}", limiterClass.MonitoredValue.ClassId, limiterClass.MonitoredValue.OBIS, limiterClass.MonitoredValue.AttributeIndex) });
               }
           }
           else if (treenode.Text.Contains("Threshold normal"))
           {
               ret = limiterClass.ReadThresholdNormal(dlmsOper);
               if (ret)
               {
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Threshold normal :  " + limiterClass.ThresholdNormal.ToString();
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Threshold normal : ", limiterClass.ThresholdNormal.ToString() });
               }
           }
           else if (treenode.Text.Contains("Threshold emergency"))
           {
               ret = limiterClass.ReadThresholdEmergency(dlmsOper);
               if (ret)
               {
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Threshold emergency :  " + limiterClass.ThresholdEmergency.ToString();
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Threshold emergency : ", limiterClass.ThresholdEmergency.ToString() });
               }
           }
           else if (treenode.Text.Contains("Min over threshold duration"))
           {
               ret = limiterClass.ReadMinOverThresholdDuration(dlmsOper);
               if (ret)
               {
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Min over threshold duration :  " + limiterClass.MinOverThresholdDuration.ToString();
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Min over threshold duration : ", limiterClass.MinOverThresholdDuration.ToString() });
               }
           }
           else if (treenode.Text.Contains("Min under threshold duration"))
           {
               ret = limiterClass.ReadMinUnderThresholdDuration(dlmsOper);
               if (ret)
               {
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Min under threshold duration :  " + limiterClass.MinUnderThresholdDuration.ToString();
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Min under threshold duration : ", limiterClass.MinUnderThresholdDuration.ToString() });
               }
           }
           else if (treenode.Text.Contains("Emergency profile") && !treenode.Text.Contains("Emergency profile group id list"))
           {
               // The guard on this branch excludes the group id list label, because "Emergency
               // profile group id list" also contains "Emergency profile"; without that guard, the
               // list node would read the profile instead.
               ret = limiterClass.ReadEmergencyProfile(dlmsOper);
               if (ret)
               {
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text ="Emergency profile :  " +  string.Format("Profile id:{0},Duration:{1},Activation time{2}", limiterClass.EmergencyProfile.ProfileId, limiterClass.EmergencyProfile.Duration, Global.CustomDateTimeToDateTimeFormatString(limiterClass.EmergencyProfile.ActivationTime));
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Emergency profile : ", string.Format("Profile id:{0},Duration:{1},Activation time{2}", limiterClass.EmergencyProfile.ProfileId, limiterClass.EmergencyProfile.Duration, Global.CustomDateTimeToDateTimeFormatString(limiterClass.EmergencyProfile.ActivationTime)) });
               }
           }
           else if (treenode.Text.Contains("Emergency profile group id list"))
           {
               ret = limiterClass.ReadEmergencyProfileGroupIDList(dlmsOper);
               if (ret)
               {
                   // Ids are joined with a trailing comma: ids 1 and 2 give "1,2,". A null or
                   // empty list gives an empty string, which is still shown and exported.
                   string ids = string.Empty;
                    if(limiterClass.EmergencyProfileGroupIdList!=null && limiterClass.EmergencyProfileGroupIdList.Count >0)
                    {
                        foreach(ushort id in limiterClass.EmergencyProfileGroupIdList)
                        { 
                            ids += id.ToString() + ",";
                        }
                    }
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Emergency profile group id list :  " + ids;
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Emergency profile group id list : ", ids  });
               }
           }
           else if (treenode.Text.Contains("Actions"))
           {
               // Reached only when no earlier label matched, so the order of these tests decides
               // which attribute a label reads.
               ret = limiterClass.ReadActions(dlmsOper);
               if (ret)
               {
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Actions :  " + string.Format("Action over threshold:(Script logical name:{0},Script selector:{1}),Action under threshold:(Script logical name:{2},Script selector:{3})",limiterClass.OverThresholdAction.ScriptName,limiterClass.OverThresholdAction.ScriptSelector,limiterClass.UnderThresholdAction.ScriptName,limiterClass.UnderThresholdAction.ScriptSelector);
                   // Unlike the node text, the export row splits the over-threshold and
                   // under-threshold actions into two value cells after the label.
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Actions : ", string.Format("Action over threshold:(Script logical name:{0},Script selector:{1})", limiterClass.OverThresholdAction.ScriptName, limiterClass.OverThresholdAction.ScriptSelector), string.Format("Action under threshold:(Script logical name:{0},Script selector:{1})", limiterClass.UnderThresholdAction.ScriptName, limiterClass.UnderThresholdAction.ScriptSelector) });
               }
           }
           return ret;
       }
       /// <summary>
       /// Writes the attribute named by a child's label, using the object stored in the child's
       /// Tag, and returns success along with a result text in msg. Unchecked children are not
       /// written, and count as success with an empty message. A Tag that is not a LimiterClass
       /// makes the cast throw; that exception, like any failure during a write, is caught and
       /// reported as a failed set.
       /// </summary>
       public Boolean Set_LimiterClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
       {
           Boolean ret = false;
           // msg is cleared first, so a skipped child, or one whose label matches no branch,
           // reports no leftover text.
           msg = string.Empty;
           if (!child.Checked)
           {
               return true;
           }
           try
           {
               Forms.Configure.LimiterClass limiterClass = (Forms.Configure.LimiterClass)child.Tag;
               // A null Tag is reported as an error message with false, rather than thrown.
               if (limiterClass != null)
               {
                   if (child.Text.Contains("Monitored value"))
                   {
                       // Monitored value is written only when CheckWriteRight allows attribute id
                       // 2 for this object's access list.
                       if (CheckWriteRight(limiterClass.lstRight, 2))
                       {
                           ret = limiterClass.SetMonitorValue(dlmsOper);
                           // The message is built after the write, so it shows the in-memory
                           // values that were sent, whether or not the write succeeded.
                           msg = "Set Monitored value " + (ret ? "OK" : "Failed") + "\n  " + string.Format("Class ID:{0},Logical name:{1},Attribute:{2}", limiterClass.MonitoredValue.ClassId, limiterClass.MonitoredValue.OBIS, limiterClass.MonitoredValue.AttributeIndex);
                       }
                   }
                   else if (child.Text.Contains("Threshold normal"))
                   {
                       ret = limiterClass.SetThresholdNormal(dlmsOper);
                       msg = "Set Threshold normal " + (ret ? "OK" : "Failed") + "\n Threshold normal =  " + limiterClass.ThresholdNormal.ToString();
                   }
                   else if (child.Text.Contains("Threshold emergency"))
                   {
                       ret = limiterClass.SetThresholdEmergency(dlmsOper);
                       msg = "Set Threshold emergency " + (ret ? "OK" : "Failed") + "\n Threshold emergency =  " + limiterClass.ThresholdEmergency.ToString();
                   }
                   else if (child.Text.Contains("Min over threshold duration"))
                   {
                       ret = limiterClass.SetMinOverThresholdDuration(dlmsOper);
                       msg = "Set Min over threshold duration " + (ret ? "OK" : "Failed") + "\n Min over threshold duration =  " + limiterClass.MinOverThresholdDuration.ToString();
                   }
                   else if (child.Text.Contains("Min under threshold duration"))
                   {
                       ret = limiterClass.SetMinUnderThresholdDuration(dlmsOper);
                       msg = "Set Min under threshold duration " + (ret ? "OK" : "Failed") + "\n Min under threshold duration =  " + limiterClass.MinUnderThresholdDuration.ToString();
                   }
                   else if (child.Text.Contains("Emergency profile") && !child.Text.Contains("Emergency profile group id list"))
                   {
                       ret = limiterClass.SetEmergencyProfile(dlmsOper);
                       msg = "Set Emergency profile " + (ret ? "OK" : "Failed") + "\n Emergency profile =  " + string.Format("Profile id:{0},Duration:{1},Activation time{2}", limiterClass.EmergencyProfile.ProfileId, limiterClass.EmergencyProfile.Duration, Global.CustomDateTimeToDateTimeFormatString(limiterClass.EmergencyProfile.ActivationTime));
                   }
                   else if (child.Text.Contains("Emergency profile group id list"))
                   {
                       // The id text uses the same trailing-comma format as the refresh branch and
                       // is built before the write.
                       string ids = string.Empty;
                       foreach (ushort id in limiterClass.EmergencyProfileGroupIdList)
                       {
                           ids += id.ToString() + ",";
                       }
                       ret = limiterClass.SetEmergencyProfileGroupIDList(dlmsOper);
                       msg = "Set Emergency profile group id list " + (ret ? "OK" : "Failed") + "\n Emergency profile group id list :  " + ids;
                   }
                   else if (child.Text.Contains("Actions"))
                   {
                       ret = limiterClass.SetActions(dlmsOper);
                       msg = "Set Actions " + (ret ? "OK" : "Failed") + "\n Actions :  " + string.Format("Action over threshold:(Script logical name:{0},Script selector:{1}),Action under threshold:(Script logical name:{2},Script selector:{3})", limiterClass.OverThresholdAction.ScriptName, limiterClass.OverThresholdAction.ScriptSelector, limiterClass.UnderThresholdAction.ScriptName, limiterClass.UnderThresholdAction.ScriptSelector);
                   }
               }
               else
               {
                   ret = false;
                   msg = "Error:Class is null";
               }
           }
           catch (System.Exception ex)
           {
               // Any exception from the cast, the formatting or the write ends here, so the caller
               // gets false and the exception text instead of an exception.
               msg = " Set failed: " + ex.Message;
               ret = false;
           }

           return ret;
       }
       /// <summary>
       /// Looks up Attr in the access list, and the first entry with a matching Id decides: ST_All
       /// or ST_Set allow the write, and any other right denies it. With no matching entry, or an
       /// empty list, the result stays true. With two entries for Id 2, only the first is checked,
       /// because both outcomes break out of the loop.
       /// </summary>
       private Boolean CheckWriteRight(List<RightInfo> rightinfolist,int Attr)
       {
           Boolean ret = true; ;
           foreach (RightInfo rightinfo in rightinfolist)
           {
               if (rightinfo.Id == Attr)
               {
                   if (rightinfo.Right == EN_ShowType.ST_All || rightinfo.Right == EN_ShowType.ST_Set)
                   {
                       ret=true;
                       break;
                   }
                   else
                   {
                       ret = false;
                       break;
                   }
               }
           }
           return ret;
       }
       /// <summary>
       /// Puts each limiter child label back to its bare form, removing any value text added by a
       /// refresh. Labels that match no branch are left unchanged.
       /// </summary>
       public void InitRefreshTreeNode_LimiterClass(TreeNode treenode)
       {
           if (treenode.Text.Contains("Monitored value"))
           {
               treenode.Text = "Monitored value";
           }
           else if (treenode.Text.Contains("Threshold normal"))
           {
               treenode.Text = "Threshold normal";
           }
           else if (treenode.Text.Contains("Threshold emergency"))
           {
               treenode.Text = "Threshold emergency";
           }
           else if (treenode.Text.Contains("Min over threshold duration"))
           {
               treenode.Text = "Min over threshold duration";
           }
           else if (treenode.Text.Contains("Min under threshold duration"))
           {
               treenode.Text = "Min under threshold duration";
           }
           else if (treenode.Text.Contains("Emergency profile") && !treenode.Text.Contains("Emergency profile group id list"))
           {
               // The same group id list exclusion as in the refresh and set branches keeps this
               // reset from renaming the list node to "Emergency profile".
               treenode.Text = "Emergency profile";
           }
           else if (treenode.Text.Contains("Emergency profile group id list"))
           {
               treenode.Text = "Emergency profile group id list";
           }
           else if (treenode.Text.Contains("Actions"))
           {
               treenode.Text = "Actions";
           }
       }
       /// <summary>
       /// Builds a Function element for a limiter node. If the node has children, the element gets
       /// an Item child holding check flags for each attribute label, followed by the serialized
       /// LimiterClass. A node with no children yields a bare Function element, with no Item and no
       /// serialized object.
       /// </summary>
       public XmlElement CreateXmlElement_LimiterClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
       {
           XmlElement xeFunction = xmldoc.CreateElement("Function");

           SetAttributeNode(xeFunction, treenode.Text, nodeclass.tItle, "LimiterClass", treenode.Checked);

           // The object serialized is the one held on nodeclass, not any child's Tag.
           Forms.Configure.LimiterClass limiterClass = (Forms.Configure.LimiterClass)nodeclass.baseClass;

           if (treenode.Nodes != null && treenode.Nodes.Count > 0)
           {
               XmlElement xeItem = xmldoc.CreateElement("Item");
               // This IsChecked records the parent's own check state; the per-child states are
               // added as attributes by the calls below.
               xeItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
               // There is one call per child label, in the same order as the refresh branches.
               // "Emergency profile" is passed together with the group id list label, the only
               // label that also contains it.
               SetAttribute(xeItem, treenode, "Monitored value", "");
               SetAttribute(xeItem, treenode, "Threshold normal", "");
               SetAttribute(xeItem, treenode, "Threshold emergency", "");
               SetAttribute(xeItem, treenode, "Min over threshold duration", "");
               SetAttribute(xeItem, treenode, "Min under threshold duration", "");
               SetAttribute(xeItem, treenode, "Emergency profile", "Emergency profile group id list");
               SetAttribute(xeItem, treenode, "Emergency profile group id list", "");
               SetAttribute(xeItem, treenode, "Actions", "");

               using (MemoryStream ms = new MemoryStream())
               {  
                   XmlSerializer xs = new XmlSerializer(typeof(Forms.Configure.LimiterClass));

                   // XmlSerializer writes the whole LimiterClass as an XML document into the
                   // memory stream.
                   xs.Serialize(ms, limiterClass);

                   // The bytes are decoded as UTF-8, the encoding the serializer wrote.
                   xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));

                   // LoadXml has just replaced whatever xmldoc held with the serialized object, so
                   // the caller can attach the returned element only after this call. xeFunction
                   // and xeItem were created from xmldoc but are not attached yet, so they are
                   // unaffected. AppendChild then moves the root out of the document into xeItem,
                   // with no ImportNode needed, because both belong to xmldoc.
                   xeItem.AppendChild(xmldoc.DocumentElement);
               }
               
               xeFunction.AppendChild(xeItem);
           }

           return xeFunction;
       }
       #endregion
       #region RegisterMonitorClass functions
       /// <summary>
       /// Sets the display text of a register monitor node and adds two children, Thresholds and
       /// Actions. Both children are tagged with the same nodeclass.baseClass instance, so a read
       /// through either child fills the object the other one uses.
       /// </summary>
       public void CreateTreeNode_RegisterMonitorClass(TreeNode treenode, NodeClass nodeclass)
       {
           treenode.Text = GetTreeNodeText(nodeclass);
           TreeNode childTreeNode = new TreeNode();
           childTreeNode.Text = "Thresholds";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);
           childTreeNode = new TreeNode();
           childTreeNode.Text = "Actions";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);
       }
       /// <summary>
       /// Rebuilds a register monitor node from a saved Function element. It expects a Name
       /// attribute, an Item element as the first child, and the serialized RegisterMonitorClass as
       /// Item's first child. Any failure, such as a missing Name attribute or a missing Item, is
       /// rethrown as a new exception whose message is prefixed with the method name. Otherwise it
       /// returns true.
       /// </summary>
       public bool LoadXmlCreateTreeNode_RegisterMonitorClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
       {
           try
           {
               treenode.Text = xmlnode.Attributes["Name"].Value;
               treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

               XmlNode xnItem = xmlnode.FirstChild;

               XmlNode xnlogicalClass = xnItem.FirstChild;

               // When Item has no child element, this default object only feeds the text built
               // below, and nodeclass.baseClass is left as it was.
               Forms.Configure.RegisterMonitorClass registerMonitorClass = new Forms.Configure.RegisterMonitorClass();
               if (xnlogicalClass != null)
               {
                   using (MemoryStream ms = new MemoryStream())
                   {
                       XmlDocument xmlDoc = new XmlDocument();
                       // Loading the element's OuterXml as a standalone document and saving it
                       // gives the serializer a stream whose root is the serialized object.
                       xmlDoc.LoadXml(xnlogicalClass.OuterXml);

                       XmlSerializer xs = new XmlSerializer(typeof(Forms.Configure.RegisterMonitorClass));
                       xmlDoc.Save(ms);
                       ms.Position = 0; //反序列化之前这里龟腚
                       // The rewind above is needed because Save leaves the stream position at the
                       // end of the written data; reading from there would find no root element.
                       registerMonitorClass = (Forms.Configure.RegisterMonitorClass)xs.Deserialize(ms);
                       nodeclass.baseClass = registerMonitorClass;
                   }
               }

               // The parent keeps the NodeClass itself, while the children are tagged with the
               // attribute object.
               treenode.Tag = nodeclass;


               TreeNode tn = new TreeNode();
               tn.Text = "Thresholds";
               // Only a child saved as checked gets its value text; an unchecked child keeps its
               // bare label.
               Boolean IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   string ids = string.Empty;
                   if (registerMonitorClass.Thresholds != null && registerMonitorClass.Thresholds.Count > 0)
                   {
                       foreach (string id in registerMonitorClass.Thresholds)
                       {
                           ids += id.ToString() + ",";
                       }
                   }
                   // Saved thresholds "10" and "20" display as "Thresholds :  10,20,".
                   tn.Text = "Thresholds :  " + ids;
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);

               tn = new TreeNode();
               tn.Text = "Actions";
               IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   string sCount = "Count:0";
                   if (registerMonitorClass.Actions != null && registerMonitorClass.Actions.Count > 0)
                   {
                       sCount = "Count:" + registerMonitorClass.Actions.Count.ToString();
                   }
                   // Actions shows only a count, so three action sets give "Actions :  Count:3";
                   // the details of each set go into the tooltip.
                   tn.Text = "Actions :  " + sCount;
                   tn.ToolTipText = GetToolTipText_RegisterMonitorClassActions(registerMonitorClass);
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);
             

               return true;

           }
           catch (System.Exception ex)
           {
               throw new System.Exception("LoadXmlCreateTreeNode_RegisterMonitorClass:" + ex.Message);
           }
       }
       //RegisterMonitorClass
       public Boolean RefreshTreeNode_RegisterMonitorClass(DLMSOperator dlmsOper, TreeNode treenode, Forms.Configure.RegisterMonitorClass registerMonitorClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
       {
           Boolean ret = false;
           if (readType != Enum_ReadType.ReadType_onlyExport)
               treenode.Tag = registerMonitorClass;//保留已经读出来的值，当再次触发时不用重读
           if (treenode.Text.Contains("Thresholds"))
           {
               ret = registerMonitorClass.ReadThreshold(dlmsOper);
               if (ret)
               {
                   string ids = string.Empty;
                   if (registerMonitorClass.Thresholds != null && registerMonitorClass.Thresholds.Count > 0)
                   {
                       foreach (string id in registerMonitorClass.Thresholds)
                       {
                           ids += id.ToString() + ",";
                       }
                   }
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                       treenode.Text = "Thresholds :  " + ids;
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                       SaveExportResult(new string[] { "", "Thresholds : ", ids });
               }
           }
           else if (treenode.Text.Contains("Actions"))
           {
               ret = registerMonitorClass.ReadActions(dlmsOper);
               if (ret)
               {
                   string sCount = "Count:0";
                   if (registerMonitorClass.Actions != null && registerMonitorClass.Actions.Count > 0)
                   {
                       sCount = "Count:" + registerMonitorClass.Actions.Count.ToString();
                   }
                   if (readType != Enum_ReadType.ReadType_onlyExport)
                   {
                       treenode.Text = "Actions :  " + sCount;
                       // The tooltip carries one line per action set, because the node text shows
                       // only the count.
                       treenode.ToolTipText = GetToolTipText_RegisterMonitorClassActions(registerMonitorClass);
                   }
                   if (readType != Enum_ReadType.ReadType_onlyShow)
                   {
                       SaveExportResult(new string[] { "", "Actions : ", sCount});
                       // After the count row, each action set is exported on a row of its own.
                       Export_RegisterMonitorClassActions(registerMonitorClass);
                   }

               }

           }
           return ret;
       }
       /// <summary>
       /// Formats each action set as one line. The up and down script logical names are converted
       /// by Hex2OBISCode and padded to 22 characters, and the selectors are padded to 2, so the
       /// lines align in columns. Each line ends in a newline; with no actions the result is an
       /// empty string.
       /// </summary>
       private string GetToolTipText_RegisterMonitorClassActions(Forms.Configure.RegisterMonitorClass registerMonitorClass)
       {
           if (registerMonitorClass.Actions == null || registerMonitorClass.Actions.Count == 0)
               return "";//表暂时没有支持
           string sToolTipText = "";
           foreach (Melsazo.DLMS.ActionSet actionSet in registerMonitorClass.Actions)
           {
               Melsazo.DLMS.ActionSet cas = actionSet;
               sToolTipText += string.Format("Script logical name(up):{0} , Script selector(up):{1} ,Script logical name(down):{2} , Script selector(down):{3}\n",
                   Common.Common.Hex2OBISCode(cas.UpAction.ScriptName).PadRight(22), cas.UpAction.ScriptSelector.ToString().PadRight(2), Common.Common.Hex2OBISCode(cas.DownAction.ScriptName).PadRight(22), cas.DownAction.ScriptSelector.ToString().PadRight(2));

           }
           return sToolTipText;
       }
       /// <summary>
       /// Writes one export row per action set, with the first two cells empty and the same line
       /// text as the tooltip, trailing newline included. Nothing is exported when Actions is null
       /// or empty.
       /// </summary>
       private void Export_RegisterMonitorClassActions(Forms.Configure.RegisterMonitorClass registerMonitorClass)
       {
           if (registerMonitorClass.Actions == null || registerMonitorClass.Actions.Count == 0)
               return ;//表暂时没有支持
           foreach (Melsazo.DLMS.ActionSet actionSet in registerMonitorClass.Actions)
           {
               Melsazo.DLMS.ActionSet cas = actionSet;
               SaveExportResult(new string[] { "", "",string.Format("Script logical name(up):{0} , Script selector(up):{1} ,Script logical name(down):{2} , Script selector(down):{3}\n",
                   Common.Common.Hex2OBISCode(cas.UpAction.ScriptName).PadRight(22), cas.UpAction.ScriptSelector.ToString().PadRight(2), Common.Common.Hex2OBISCode(cas.DownAction.ScriptName).PadRight(22), cas.DownAction.ScriptSelector.ToString().PadRight(2))});
           }
       }
       /// <summary>
       /// Writes Thresholds or Actions from the object in the child's Tag, handling unchecked
       /// children, a null Tag and exceptions in the same way as the limiter setter.
       /// </summary>
       public Boolean Set_RegisterMonitorClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
       {
           Boolean ret = false;
           msg = string.Empty;
           if (!child.Checked)
           {
               return true;
           }
           try
           {
               Forms.Configure.RegisterMonitorClass registerMonitorClass = (Forms.Configure.RegisterMonitorClass)child.Tag;
               if (registerMonitorClass != null)
               {
                   if (child.Text.Contains("Thresholds"))
                   {
                       // When lstRight does not allow writing attribute id 2, the write is skipped
                       // and reported as success with a skip message.
                       if (CheckWriteRight(registerMonitorClass.lstRight, 2))
                       {
                           ret = registerMonitorClass.SetThreshold(dlmsOper);
                           string ids = string.Empty;
                           if (registerMonitorClass.Thresholds != null && registerMonitorClass.Thresholds.Count > 0)
                           {
                               foreach (string id in registerMonitorClass.Thresholds)
                               {
                                   ids += id.ToString() + ",";
                               }
                           }
                           msg = "Set Thresholds " + (ret ? "OK" : "Failed") + "\n  Thresholds :  " + ids;
                       }
                       else
                       {
                           ret = true;
                           msg = "Skip Set Thresholds,Only Read";
                       }
                   }
                   else if (child.Text.Contains("Actions"))
                   {
                       ret = registerMonitorClass.SetActions(dlmsOper);
                       // The Actions message reuses the tooltip text, which lists every action set
                       // on a line of its own.
                       msg = "Set Actions " + (ret ? "OK" : "Failed") + "\n Actions :\n " + GetToolTipText_RegisterMonitorClassActions(registerMonitorClass);
                   }
               }
               else
               {
                   ret = false;
                   msg = "Error:Class is null";
               }
           }
           catch (System.Exception ex)
           {
               msg = " Set failed: " + ex.Message;
               ret = false;
           }

           return ret;
       }
       /// <summary>
       /// 初始化RegisterMonitorClass的Tree，根据如果点击刷新，重读时清空原值
       /// </summary>
       public void InitRefreshTreeNode_RegisterMonitorClass(TreeNode treenode)
       {
           // Actions also clears its tooltip, because the tooltip still holds the per-set details
           // from the previous read.
           if (treenode.Text.Contains("Thresholds"))
           {
               treenode.Text = "Thresholds";
           }
           else if (treenode.Text.Contains("Actions"))
           {
               treenode.Text = "Actions";
               treenode.ToolTipText = "";
           }
          
       }
       /// <summary>
       /// Uses the same layout as the limiter version: a Function element, then an Item with
       /// IsChecked and flags for Thresholds and Actions, then the serialized RegisterMonitorClass.
       /// That serialized document replaces xmldoc's content before its root is moved into Item.
       /// </summary>
       public XmlElement CreateXmlElement_RegisterMonitorClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
       {
           XmlElement xeFunction = xmldoc.CreateElement("Function");

           SetAttributeNode(xeFunction, treenode.Text, nodeclass.tItle, "RegisterMonitorClass", treenode.Checked);

           Forms.Configure.RegisterMonitorClass registerMonitorClass = (Forms.Configure.RegisterMonitorClass)nodeclass.baseClass;

           if (treenode.Nodes != null && treenode.Nodes.Count > 0)
           {
               XmlElement xeItem = xmldoc.CreateElement("Item");
               xeItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
               SetAttribute(xeItem, treenode, "Thresholds", "");
               SetAttribute(xeItem, treenode, "Actions", "");

               using (MemoryStream ms = new MemoryStream())
               {
                   XmlSerializer xs = new XmlSerializer(typeof(Forms.Configure.RegisterMonitorClass));

                   xs.Serialize(ms, registerMonitorClass);

                   xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));

                   xeItem.AppendChild(xmldoc.DocumentElement);
               }

               xeFunction.AppendChild(xeItem);
           }

           return xeFunction;
       }
       #endregion
       #region IecHdlcSetupClass functions
       /// <summary>
       /// Builds an HDLC setup node with eight children, one per setup attribute, each tagged with
       /// the shared nodeclass.baseClass. The XML loader below creates the same eight labels in the
       /// same order.
       /// </summary>
       public void CreateTreeNode_IecHdlcSetupClass(TreeNode treenode, NodeClass nodeclass)
       {
           treenode.Text = GetTreeNodeText(nodeclass);
           TreeNode childTreeNode = new TreeNode();
           childTreeNode.Text = "Comm speed";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

           childTreeNode = new TreeNode();
           childTreeNode.Text = "Window size transmit";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

           childTreeNode = new TreeNode();
           childTreeNode.Text = "Window size receive";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

           childTreeNode = new TreeNode();
           childTreeNode.Text = "Max info length transmit";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

           childTreeNode = new TreeNode();
           childTreeNode.Text = "Max info length receive";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

           childTreeNode = new TreeNode();
           childTreeNode.Text = "Inter octet time out(millisec)";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

           childTreeNode = new TreeNode();
           childTreeNode.Text = "Inactivity time out(sec)";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

           childTreeNode = new TreeNode();
           childTreeNode.Text = "Device address";
           childTreeNode.Tag = nodeclass.baseClass;
           treenode.Nodes.Add(childTreeNode);

       }
       /// <summary>
       /// Rebuilds an HDLC setup node from a saved Function element, with the same expected layout,
       /// Tag assignment and exception wrapping as the register monitor loader. Checked children
       /// show their value after the label; unchecked ones keep the bare label.
       /// </summary>
       public Boolean LoadXmlCreateTreeNode_IecHdlcSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
       {
           try
           {
               treenode.Text = xmlnode.Attributes["Name"].Value;
               treenode.Checked = GetIsChecked_ByXml(xmlnode, "");



               XmlNode xnItem = xmlnode.FirstChild;

               XmlNode xnlogicalClass = xnItem.FirstChild;

               Forms.Configure.IecHdlcSetupClass iecHdlcSetupClass = new Forms.Configure.IecHdlcSetupClass();
               // Without a serialized element, the values of a freshly created IecHdlcSetupClass
               // are shown, and nodeclass.baseClass is not replaced.
               if (xnlogicalClass != null)
               {
                   using (MemoryStream ms = new MemoryStream())
                   {
                       XmlDocument xmlDoc = new XmlDocument();
                       xmlDoc.LoadXml(xnlogicalClass.OuterXml);

                       XmlSerializer xs = new XmlSerializer(typeof(Forms.Configure.IecHdlcSetupClass));
                       xmlDoc.Save(ms);
                       ms.Position = 0; //反序列化之前这里龟腚
                       iecHdlcSetupClass = (Forms.Configure.IecHdlcSetupClass)xs.Deserialize(ms);
                       nodeclass.baseClass = iecHdlcSetupClass;
                   }
               }

               treenode.Tag = nodeclass;




               TreeNode tn = new TreeNode();
               tn.Text = "Comm speed";
               Boolean IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   // This label uses " :  " before the value, while the other HDLC children join
                   // label and value with a bare ":".
                   tn.Text = "Comm speed :  " + iecHdlcSetupClass.CommSpeed.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);


               tn = new TreeNode();
               tn.Text = "Window size transmit";
               IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   tn.Text = "Window size transmit:" + iecHdlcSetupClass.WindowSizeTransmit.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);

               tn = new TreeNode();
               tn.Text = "Window size receive";
               IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   tn.Text = "Window size receive:" + iecHdlcSetupClass.WindowSizeReceive.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);

               tn = new TreeNode();
               tn.Text = "Max info length transmit";
               IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   tn.Text = "Max info length transmit:" + iecHdlcSetupClass.MaxInfoFieldLengthTransmit.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);

               tn = new TreeNode();
               tn.Text = "Max info length receive";
               IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   tn.Text =  "Max info length receive:" + iecHdlcSetupClass.MaxInfoFieldLengthReceive.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);

               tn = new TreeNode();
               tn.Text = "Inter octet time out(millisec)";
               // The check flag is looked up by the label without its "(millisec)" unit, while the
               // node text keeps the unit.
               IsChecked = GetIsChecked_ByXml(xnItem, "Inter octet time out");
               if (IsChecked)
               {
                   tn.Text = "Inter octet time out(millisec):" + iecHdlcSetupClass.InterOctetTimeOut.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);

               tn = new TreeNode();
               tn.Text = "Inactivity time out(sec)";
               // This flag is likewise looked up without the "(sec)" unit.
               IsChecked = GetIsChecked_ByXml(xnItem, "Inactivity time out");
               if (IsChecked)
               {
                   tn.Text =  "Inactivity time out(sec):" + iecHdlcSetupClass.InactivityTimeOut.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);


               tn = new TreeNode();
               tn.Text = "Device address";
               IsChecked = GetIsChecked_ByXml(xnItem, tn.Text);
               if (IsChecked)
               {
                   tn.Text = "Device address:" + iecHdlcSetupClass.DeviceAddress.ToString();
               }
               tn.Checked = IsChecked;
               tn.Tag = nodeclass.baseClass;
               treenode.Nodes.Add(tn);




               // Reaching this point means all eight children have been added to the node.
               return true;
           }
           catch (System.Exception ex)
           {
               throw new System.Exception("LoadXmlCreateTreeNode_IecHdlcSetupClass:" + ex.Message);
           }
       }
       #endregion
   }
}
