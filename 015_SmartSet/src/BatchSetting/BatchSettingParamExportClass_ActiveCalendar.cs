/*
 * Maps an ActiveCalendar object onto a WinForms tree for batch setting, and back into XML.
 * LoadXmlCreateTreeNode_ActiveCalendar deserializes a saved calendar into a parent node and adds
 * one child per label that the calendar's lstRight permits. CreateXmlElement_ActiveCalendar writes
 * the same Function/Item/calendar shape back out. The per-label methods (refresh from the meter,
 * set to the meter, build set-with-list XML or attribute descriptors, reset text) choose their
 * branch by matching the node's Text against fixed labels, so a child's text must keep its label
 * even after a value is appended. Child nodes carry the calendar in Tag, which the set and XML
 * methods cast back, and the tooltip and export helpers render the day, week and season lists as
 * text or as SaveExportResult rows.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;

using AuthorizeDBAccess;

using Melsazo.DLMS;
using BLL;
using DAL;
using Utils;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        /// <summary>
        /// Fills a parent node from a saved Function element. It reads Name and the checked state,
        /// deserializes the calendar from the Item element's first child, and adds up to five child
        /// nodes, each only when Global.CheckRight passes for its number in lstRight. Returns true
        /// on success; any exception, including a missing Item element, is rethrown as a new
        /// Exception that carries only this method's name and the original message.
        /// </summary>
        public bool LoadXmlCreateTreeNode_ActiveCalendar(TreeNode treenode, XmlNode xmlnode,NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                XmlNode child1 = xmlnode.FirstChild;
                // child1 is the Item element, whose saved check states drive the child nodes;
                // child2 is the serialized calendar. When Item has no child, activeDay stays a
                // freshly constructed ActiveCalendar and nodeclass.baseClass keeps whatever the
                // caller put there.
                XmlNode child2 = child1.FirstChild;
                ActiveCalendar activeDay = new ActiveCalendar();
                if (child2 != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // The calendar element is copied into a standalone document and saved to a
                        // MemoryStream so XmlSerializer can read it as a complete document.
                        xmlDoc.LoadXml(child2.OuterXml);
                        XmlSerializer ser = new XmlSerializer(typeof(ActiveCalendar));
                        xmlDoc.Save(ms);

                        ms.Position = 0; //必须加这一句
                        // Save leaves the stream positioned at its end; without the rewind above,
                        // Deserialize would find no content to read.
                        activeDay = (ActiveCalendar)ser.Deserialize(ms);
                        nodeclass.baseClass = activeDay;
                    }
                }
                // The parent's Tag holds the NodeClass, while each child's Tag below holds
                // nodeclass.baseClass, the calendar itself; the set and XML methods cast a child's
                // Tag to ActiveCalendar.
                treenode.Tag = nodeclass;

                // Only the passive tariff is shown at load time, and its values appear only in the
                // text of children whose saved check state is set.
                TariffClass tariff = activeDay.PassiveTariff;
                bool ischecked = false;
                TreeNode tempnode = new TreeNode();



                // The numbers passed to CheckRight (6 name, 9 day, 8 week, 7 season, 10 time) are
                // the same attribute ids that GetXmlAttribute_SetWithList_ActiveCalendar sends for
                // these labels.
                if(Global.CheckRight(activeDay.lstRight,6))
                {
                    tempnode.Text = "Passive Calendar Name";
                    // The bare label is set first because GetIsChecked_ByXml looks up the saved
                    // state by that text; only when the item is checked is the value appended,
                    // giving "Passive Calendar Name : " followed by the calendar name.
                    ischecked = GetIsChecked_ByXml(child1, tempnode.Text);
                    if (ischecked)
                    {
                        tempnode.Text = "Passive Calendar Name : " + tariff.CalendarName;
                    }
                    tempnode.Checked = ischecked;
                    tempnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(tempnode);
                }

                if (Global.CheckRight(activeDay.lstRight, 9))
                {
                    // Each child needs its own TreeNode instance, since the previous one is
                    // already in treenode.Nodes.
                    tempnode = new TreeNode();
                    tempnode.Text = "Passive Day Tariff";
                    ischecked = GetIsChecked_ByXml(child1, tempnode.Text);
                    if (ischecked)
                    {
                        // With three day profiles the text becomes "Passive Day Tariff:
                        // Count:3", which still contains the label, so later Contains checks still
                        // select this item.
                        tempnode.Text = "Passive Day Tariff:    Count:" + tariff.DayList.Count.ToString();
                        tempnode.ToolTipText = GetToolTipText_DayTariff(tariff.DayList);
                    }
                    tempnode.Checked = ischecked;
                    tempnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(tempnode);
                }

                if (Global.CheckRight(activeDay.lstRight, 8))
                {
                    tempnode = new TreeNode();
                    tempnode.Text = "Passive Week Tariff";
                    ischecked = GetIsChecked_ByXml(child1, tempnode.Text);
                    if (ischecked)
                    {
                        tempnode.Text = "Passive Week Tariff:    Count:" + tariff.WeekList.Count.ToString();
                        tempnode.ToolTipText = GetToolTipText_WeekTariff(tariff.WeekList);
                    }
                    tempnode.Checked = ischecked;
                    tempnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(tempnode);
                }
                if (Global.CheckRight(activeDay.lstRight, 7))
                {
                    tempnode = new TreeNode();
                    tempnode.Text = "Passive Season Tariff";
                    ischecked = GetIsChecked_ByXml(child1, tempnode.Text);
                    if (ischecked)
                    {
                        tempnode.Text = "Passive Season Tariff:    Count:" + tariff.SeasonList.Count.ToString();
                        tempnode.ToolTipText = GetToolTipText_SeasonTariff(tariff.SeasonList);
                    }
                    tempnode.Checked = ischecked;
                    tempnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(tempnode);
                }

                if (Global.CheckRight(activeDay.lstRight, 10))
                {
                    tempnode = new TreeNode();
                    tempnode.Text = "Active Passive Calendar Time";
                    ischecked = GetIsChecked_ByXml(child1, tempnode.Text);
                    if (ischecked)
                    {
                        // The activation time is shown through
                        // Global.CustomDateTimeToDateTimeFormatString, the same formatting the
                        // refresh, set and export paths use.
                        tempnode.Text = "Active Passive Calendar Time : " + Global.CustomDateTimeToDateTimeFormatString(activeDay.ActivatePassiveTime);
                    }
                    tempnode.Checked = ischecked;
                    tempnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(tempnode);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_ActiveCalendar:" + ex.Message);
            }
        }

        /// <summary>
        /// Reads one tariff item from the meter through dlmsOper and, depending on readType,
        /// updates the node, writes export rows, or both. ReadType_onlyExport leaves Tag, Text and
        /// ToolTipText untouched, ReadType_onlyShow skips SaveExportResult, and any other value
        /// does both. Returns the read's result, or false when no label matches; after a failed
        /// read nothing is displayed or exported.
        /// </summary>
        public bool RefreshTreeNode_ActiveCalendar(DLMSOperator dlmsOper, TreeNode treenode, ActiveCalendar activeCalendar,Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool result = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // The node's Tag is replaced with the calendar passed in, so later Set and XML
                // calls on this node work on that object.
                treenode.Tag = activeCalendar;
            }
            TariffClass passiveTariff = activeCalendar.PassiveTariff;
            TariffClass activeTariff = activeCalendar.ActiveTariff;


            // Both active and passive labels are handled here, though the load method creates only
            // passive and time children. Labels are tested with case-sensitive Contains, so
            // decorated texts such as "Active Day Tariff:    Count:2" still select their branch.
            if (treenode.Text.Contains("Active Calendar Name"))
            {
                result = activeTariff.GetCalendarName(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Active Calendar Name : " + activeTariff.CalendarName;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Each export row is a string array passed to SaveExportResult; here it
                        // holds a label cell and a value cell.
                        SaveExportResult(new string[] { "Active Calendar Name : ", activeTariff.CalendarName });
                    }
                }
            }
            else if (treenode.Text.Contains("Active Day Tariff"))
            {
                // The count, tooltip and export table below read activeTariff.DayList after this
                // read.
                result = activeTariff.GetDayTariff(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Active Day Tariff:    Count:" + activeTariff.DayList.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_DayTariff(activeTariff.DayList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Active Day Tariff : ", "Count:" + activeTariff.DayList.Count.ToString() });
                        // The summary row is written before the per-profile table that
                        // Export_DayTariff appends.
                        Export_DayTariff(activeTariff.DayList);
                    }
                }
            }
            else if (treenode.Text.Contains("Active Week Tariff"))
            {
                result = activeTariff.GetWeekTariff(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Active Week Tariff:    Count:" + activeTariff.WeekList.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_WeekTariff(activeTariff.WeekList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Active Week Tariff : ", "Count:" + activeTariff.WeekList.Count.ToString() });
                        Export_WeekTariff(activeTariff.WeekList);
                    }
                }
            }
            else if (treenode.Text.Contains("Active Season Tariff"))
            {
                result = activeTariff.GetSeasonTariff(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Active Season Tariff:    Count:" + activeTariff.SeasonList.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_SeasonTariff(activeTariff.SeasonList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Active Season Tariff : ", "Count:" + activeTariff.SeasonList.Count.ToString() });
                        Export_SeasonTariff(activeTariff.SeasonList);
                    }
                }
            }


            else if (treenode.Text.Contains("Passive Calendar Name"))
            {
                result = passiveTariff.GetCalendarName(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Passive Calendar Name : " + passiveTariff.CalendarName;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Passive Calendar Name : ", passiveTariff.CalendarName });
                    }
                }
            }
            else if (treenode.Text.Contains("Passive Day Tariff"))
            {
                result = passiveTariff.GetDayTariff(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Passive Day Tariff:    Count:" + passiveTariff.DayList.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_DayTariff(passiveTariff.DayList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Passive Day Tariff : ", "Count:" + passiveTariff.DayList.Count.ToString() });
                        Export_DayTariff(passiveTariff.DayList);
                    }
                }
            }
            else if (treenode.Text.Contains("Passive Week Tariff"))
            {
                result = passiveTariff.GetWeekTariff(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Passive Week Tariff:    Count:" + passiveTariff.WeekList.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_WeekTariff(passiveTariff.WeekList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Passive Week Tariff : ", "Count:" + passiveTariff.WeekList.Count.ToString() });
                        Export_WeekTariff(passiveTariff.WeekList);
                    }
                }
            }
            else if (treenode.Text.Contains("Passive Season Tariff"))
            {
                result = passiveTariff.GetSeasonTariff(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Passive Season Tariff:    Count:" + passiveTariff.SeasonList.Count.ToString();
                        treenode.ToolTipText = GetToolTipText_SeasonTariff(passiveTariff.SeasonList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Passive Season Tariff : ", "Count:" + passiveTariff.SeasonList.Count.ToString() });
                        Export_SeasonTariff(passiveTariff.SeasonList);
                    }
                }
            }
            else if (treenode.Text.Contains("Active Passive Calendar Time"))
            {
                // The activation time is read through the calendar itself, not through either
                // tariff.
                result = activeCalendar.ReadActivePassiveTariffTime(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Active Passive Calendar Time : " + Global.CustomDateTimeToDateTimeFormatString(activeCalendar.ActivatePassiveTime);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "Active Passive Calendar Time : ", Global.CustomDateTimeToDateTimeFormatString(activeCalendar.ActivatePassiveTime) });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes one checked passive item from the node's Tag to the meter and builds msg with the
        /// outcome and the values sent. An unchecked node returns true with an empty msg, without
        /// touching the meter. A label that matches no branch returns false with an empty msg.
        /// </summary>
        public bool Set_ActiveCalendar(DLMSOperator dlmsOper, TreeNode child,ref string msg)
        {
            bool result = false;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                // A Tag of another type makes this cast throw, which the catch turns into a "Set
                // failed" msg and false. A null Tag casts to null and takes the else branch.
                ActiveCalendar activeCalendar = (ActiveCalendar)child.Tag;
                if (activeCalendar != null)
                {
                    TariffClass passiveTariff = activeCalendar.PassiveTariff;
                    if (child.Text.Contains("Passive Calendar Name"))
                    {
                        result = passiveTariff.SetCalendarName(dlmsOper, false);
                        // msg spans two lines: the OK or Failed status, then the calendar name
                        // that was sent.
                        msg = " Set Passive Calendar Name " + ((result == true) ? "OK" : "Failed") + "\n"
                                + " Passive Calendar Name = " + passiveTariff.CalendarName;
                    }
                    else if (child.Text.Contains("Passive Day Tariff"))
                    {
                        // A null list is reported without contacting the meter; an empty list is
                        // not caught here and goes on to SetDayTariff.
                        if (passiveTariff.DayList == null)
                        {
                            result = false;
                            msg = " Passive Day Tariff not set because is null";
                        }
                        else
                        {
                            result = passiveTariff.SetDayTariff(dlmsOper, false);

                            // The tooltip table doubles as the message body, so msg lists every
                            // day profile that was sent.
                            msg = " Set Passive Day Tariff " + ((result == true) ? "OK" : "Failed") + "\n "
                                    + GetToolTipText_DayTariff(passiveTariff.DayList);
                        }
                    }
                    else if (child.Text.Contains("Passive Week Tariff"))
                    {
                        if (passiveTariff.WeekList == null)
                        {
                            result = false;
                            msg = " Passive Week Tariff not set because is null";
                        }
                        else
                        {
                            result = passiveTariff.SetWeekTariff(dlmsOper, false);
                            msg = " Set Passive Week Tariff " + ((result == true) ? "OK" : "Failed") + "\n "
                                    + GetToolTipText_WeekTariff(passiveTariff.WeekList);
                        }
                    }
                    else if (child.Text.Contains("Passive Season Tariff"))
                    {
                        if (passiveTariff.SeasonList == null)
                        {
                            result = false;
                            msg = " Passive Season Tariff not set because is null";
                        }
                        else
                        {
                            result = passiveTariff.SetSeasonTariff(dlmsOper, false);
                            msg = " Set Passive Season Tariff " + ((result == true) ? "OK" : "Failed") + "\n "
                                    + GetToolTipText_SeasonTariff(passiveTariff.SeasonList);
                        }
                    }
                    else if (child.Text.Contains("Active Passive Calendar Time"))
                    {
                        // The time counts as unset only when both Year and Month are empty
                        // strings; any other combination is sent to the meter as it stands.
                        if (activeCalendar.ActivatePassiveTime.Year == "" && activeCalendar.ActivatePassiveTime.Month == "")
                        {
                            result = false;
                            msg = " Active Passive Calendar Time not set because is null";
                        }
                        else
                        {
                            result = activeCalendar.SetActivePassiveTariffTime(dlmsOper, false);
                            msg = " Set Active Passive Calendar Time " + ((result == true) ? "OK" : "Failed") + "\n"
                                    + " Active Passive Calendar Time = " + Global.CustomDateTimeToDateTimeFormatString(activeCalendar.ActivatePassiveTime);
                        }
                    }
                }
                else
                {
                    result = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                result = false;
            }
            return result;
        }



        /// <summary>
        /// Builds the XML element that a set-with-list request uses for one checked passive item,
        /// leaving the element's shape to PassiveTariff or the calendar. Returns null for an
        /// unchecked node, an empty calendar name, a null Tag, an unmatched label, or any
        /// exception; msg explains each case except the unchecked and unmatched ones.
        /// </summary>
        XmlElement GetXmlValue_SetWithList_ActiveCalendar(DLMSOperator dlmsOper, XmlDocument xmldoc, TreeNode child, ref string msg)
        {
            XmlElement element = null;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return null;
            }
            try
            {
                ActiveCalendar activeCalendar = (ActiveCalendar)child.Tag;
                if (activeCalendar != null)
                {
                    TariffClass passiveTariff = activeCalendar.PassiveTariff;
                    if (child.Text.Contains("Passive Calendar Name"))
                    {
                        if (string.IsNullOrEmpty(passiveTariff.CalendarName))
                        {
                            element = null;
                            msg = " Passive Calendar Name not set because is null";
                        }
                        else
                        {
                            element = passiveTariff.GetXML_SetWithList_SetCalendarName(dlmsOper, xmldoc);
                            msg = " Passive Calendar Name = " + passiveTariff.CalendarName;
                        }
                    }
                    else if (child.Text.Contains("Passive Day Tariff"))
                    {
                        // Unlike Set_ActiveCalendar, the lists are not null-checked here; the
                        // tooltip text in msg is empty for a null or empty list.
                        element = passiveTariff.GetXML_SetWithList_SetDayTariff(dlmsOper, xmldoc);
                        msg = "\n" + GetToolTipText_DayTariff(passiveTariff.DayList);
                    }
                    else if (child.Text.Contains("Passive Week Tariff"))
                    {
                        element = passiveTariff.GetXML_SetWithList_SetWeekTariff(dlmsOper, xmldoc);
                        msg = "\n" + GetToolTipText_WeekTariff(passiveTariff.WeekList);
                    }
                    else if (child.Text.Contains("Passive Season Tariff"))
                    {
                        element = passiveTariff.GetXML_SetWithList_SetSeasonTariff(dlmsOper, xmldoc);
                        msg = "\n" + GetToolTipText_SeasonTariff(passiveTariff.SeasonList);
                    }
                    else if (child.Text.Contains("Active Passive Calendar Time"))
                    {
                        // Before the element is built, ActivatePassiveTime is overwritten with the
                        // fixed values year 1380, month 1, day 1, 00:00:00 and stored back on the
                        // calendar. The calendar in the node's Tag keeps these values afterwards,
                        // and msg shows them rather than the time that was loaded or read.
                        CustomDateTime cusTemp = activeCalendar.ActivatePassiveTime;
                        cusTemp.Year = "1380";
                        cusTemp.Month = "1";
                        cusTemp.Dayofmonth = "1";
                        cusTemp.Hour = "0";
                        cusTemp.Minute = "0";
                        cusTemp.Seconds = "0";
                        activeCalendar.ActivatePassiveTime = cusTemp;

                        element = activeCalendar.GetXML_SetWithList_SetActivePassiveTariffTime(dlmsOper, xmldoc);
                        msg = " Active Passive Calendar Time = " + Global.CustomDateTimeToDateTimeFormatString(activeCalendar.ActivatePassiveTime);
                    }
                }
                else
                {
                    element = null;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Error: " + ex.Message;
                element = null;
            }
            return element;
        }

        /// <summary>
        /// Builds a detached _AttributeDescriptorWithSelection element that holds one
        /// AttributeDescriptor, shaped as in the sample above. ClassId is written as four uppercase
        /// hex digits and AttributeId as two, so class 20 and attribute 6 become "0014" and "06";
        /// obisHex is copied unchanged. The element belongs to xmlDoc and can be inserted only into
        /// that document's tree.
        /// </summary>
        XmlElement GetXmlAttribute_ByObis(XmlDocument xmlDoc, UInt16 ClassId,string obisHex,byte AttributeId)
        {
            //<Item Name="正向有功最大需量(R1)">
            //<_AttributeDescriptorWithSelection>
            //  <AttributeDescriptor>
            //    <ClassId Value="0008"/>
            //    <InstanceId Value="0100030000FF"/>
            //    <AttributeId Value="02"/>
            //  </AttributeDescriptor>

            XmlElement _AttributeDescriptorWithSelection = xmlDoc.CreateElement("_AttributeDescriptorWithSelection");

            XmlElement _AttributeDescriptor = xmlDoc.CreateElement("AttributeDescriptor");
            XmlElement _ClassId = xmlDoc.CreateElement("ClassId");
            _ClassId.SetAttribute("Value", ClassId.ToString("X4"));
            XmlElement _InstanceId = xmlDoc.CreateElement("InstanceId");
            _InstanceId.SetAttribute("Value", obisHex);
            XmlElement _AttributeId = xmlDoc.CreateElement("AttributeId");
            _AttributeId.SetAttribute("Value", AttributeId.ToString("X2"));

            _AttributeDescriptor.AppendChild(_ClassId);
            _AttributeDescriptor.AppendChild(_InstanceId);
            _AttributeDescriptor.AppendChild(_AttributeId);

            _AttributeDescriptorWithSelection.AppendChild(_AttributeDescriptor);
            return _AttributeDescriptorWithSelection;
        }

        /// <summary>
        /// Returns the attribute descriptor for one checked item: class 20, the calendar's oBis as
        /// the instance, and attribute 6 for the name, 9 for day, 8 for week, 7 for season or 10
        /// for the activation time. An unchecked node, a null Tag, an unmatched label or an
        /// exception all give null; only the null Tag and exception cases set msg.
        /// </summary>
        XmlElement GetXmlAttribute_SetWithList_ActiveCalendar(DLMSOperator dlmsOper, XmlDocument xmldoc, TreeNode child, ref string msg)
        {
            XmlElement element = null;
            msg = string.Empty;
            if (child.Checked == false)
            {
                return null;
            }
            try
            {
                ActiveCalendar activeCalendar = (ActiveCalendar)child.Tag;
                if (activeCalendar != null)
                {
                    if (child.Text.Contains("Passive Calendar Name"))
                    {
                        return GetXmlAttribute_ByObis(xmldoc, 20, activeCalendar.oBis, 6);
                    }
                    else if (child.Text.Contains("Passive Day Tariff"))
                    {
                        return GetXmlAttribute_ByObis(xmldoc, 20, activeCalendar.oBis, 9);
                    }
                    else if (child.Text.Contains("Passive Week Tariff"))
                    {
                        return GetXmlAttribute_ByObis(xmldoc, 20, activeCalendar.oBis, 8);
                    }
                    else if (child.Text.Contains("Passive Season Tariff"))
                    {
                        return GetXmlAttribute_ByObis(xmldoc, 20, activeCalendar.oBis, 7);
                    }
                    else if (child.Text.Contains("Active Passive Calendar Time"))
                    {
                        return GetXmlAttribute_ByObis(xmldoc, 20, activeCalendar.oBis, 10);
                    }
                }
                else
                {
                    element = null;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Error: " + ex.Message;
                element = null;
            }
            return element;
        }

        /// <summary>
        /// Strips the appended value so a child's Text is the bare label again, and clears the list
        /// tooltips, ready for a fresh refresh. Only passive and time labels are reset. Name and
        /// time nodes get no tooltip from the refresh, so only the list nodes need it cleared.
        /// </summary>
        public void InitRefreshTreeNode_ActiveCalendar(TreeNode treenode)
        {
            if (treenode.Text.Contains("Passive Calendar Name"))
            {
                treenode.Text = "Passive Calendar Name";
            }
            else if (treenode.Text.Contains("Passive Day Tariff"))
            {
                treenode.Text = "Passive Day Tariff";
                treenode.ToolTipText = "";
            }
            else if (treenode.Text.Contains("Passive Week Tariff"))
            {
                treenode.Text = "Passive Week Tariff";
                treenode.ToolTipText = "";
            }
            else if (treenode.Text.Contains("Passive Season Tariff"))
            {
                treenode.Text = "Passive Season Tariff";
                treenode.ToolTipText = "";
            }
            else if (treenode.Text.Contains("Active Passive Calendar Time"))
            {
                treenode.Text = "Active Passive Calendar Time";
            }
        }

        /// <summary>
        /// Serializes the parent node into a Function element. Its Item child records each child's
        /// check state and embeds the whole calendar, the shape that
        /// LoadXmlCreateTreeNode_ActiveCalendar reads back through FirstChild twice. When the node
        /// has no children, only the Function element with its attributes is returned.
        /// </summary>
        public XmlElement CreateXmlElement_ActiveCalendar(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            //创建节点Function
            XmlElement xmlFunction = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlFunction, treenode.Text, nodeclass.tItle, "ActiveCalendar", treenode .Checked);

            // nodeclass.baseClass must be an ActiveCalendar: another type throws at this cast, and
            // a null one throws at lstRight once children are present.
            ActiveCalendar temp = (ActiveCalendar)nodeclass.baseClass;

            //数据保存到Item节点中
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlItem = xmldoc.CreateElement("Item");
                xmlItem.SetAttribute("IsChecked", treenode.Checked == true ? "1" : "0");
                
                // The *_IsChecked attributes are written under the same CheckRight conditions the
                // load method uses to create the children, so the attributes and the children line
                // up.
                if (Global.CheckRight(temp.lstRight, 6))
                {
                    xmlItem.SetAttribute("PassiveCalendarName_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Passive Calendar Name", ""));
                }
                if (Global.CheckRight(temp.lstRight, 9))
                {
                    xmlItem.SetAttribute("PassiveDayTariff_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Passive Day Tariff", ""));
                }
                if (Global.CheckRight(temp.lstRight, 8))
                {
                    xmlItem.SetAttribute("PassiveWeekTariff_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Passive Week Tariff", ""));
                }
                if (Global.CheckRight(temp.lstRight, 7))
                {
                    xmlItem.SetAttribute("PassiveSeasonTariff_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Passive Season Tariff", ""));
                }
                if (Global.CheckRight(temp.lstRight, 10))
                {
                    xmlItem.SetAttribute("ActivePassiveCalendarTime_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Active Passive Calendar Time", ""));
                }

                // XmlSerializer turns the calendar into XML in memory, the reverse of the
                // deserialization in LoadXmlCreateTreeNode_ActiveCalendar, so a change to
                // ActiveCalendar's serialized members affects both directions.
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer ser = new XmlSerializer(typeof(ActiveCalendar));
                    ser.Serialize(ms, temp);

                    // The serializer's output is decoded as UTF-8 before LoadXml. LoadXml replaces
                    // the whole content of the caller's xmldoc, so its DocumentElement is this
                    // calendar from here on.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    // AppendChild moves the root element out of the document and under xmlItem.
                    xmlItem.AppendChild(xmldoc.DocumentElement);
                }
                xmlFunction.AppendChild(xmlItem);
            }
            return xmlFunction;
        }

        /// <summary>
        /// Renders day profiles as a fixed-width text table for tooltips and messages: one row per
        /// profile, with its Id and each schedule entry as HH:MM T followed by the script selector.
        /// Returns an empty string for a null or empty list.
        /// </summary>
        string GetToolTipText_DayTariff(List<DayProfile> lst)
        {
            if (lst == null || lst.Count == 0)
            {
                return "";
            }
            //Index Id	 TOD1	  TOD2	    TOD3	  TOD4	    TOD5	  TOD6	    TOD7	  TOD8	    TOD9    TOD10
            //1     1	 00:00 T1 11:00 T2
            //2     2  00:00 T3
            //3	    3	 00:00 T4	                                                          

            //****************************************************
            //Index Day Tariff List
            //1    1    00:00 T1  11:00 T2 00:00 T3 00:00 T4 00:00 T5 00:00 T6 00:00 T7 00:00 T8 00:00 T9 00:00 T10 00:00 T11 00:00 T12 00:00 T13 00:00 T14 00:00 T50
            //2    2    00:00 T3
            //3    3    00:00 T4  
            //****************************************************
            string tempTip = "-----------------------Day Tariff List------------------------" + "\n";
            string temp = "ID".ToString().PadRight(4);

            // maxTOD starts at 1, so at least a TOD1 header is printed even when every schedule is
            // empty. For example, schedules of 2 and 1 entries give the headers TOD1 and TOD2.
            int maxTOD = 1;
            foreach (DayProfile item in lst)
            {
                if (item.Schedule.Count > maxTOD)
                {
                    maxTOD = item.Schedule.Count;
                }
            }

            for (int i = 1; i <= maxTOD; i++)
            {
                // Each header cell is 20 characters (two spaces, TOD, and the number padded to
                // 15), matching the 20-character data cells below; "ID" is padded to 4 like each
                // Id.
                temp += "  " + "TOD" + i.ToString().PadRight(15);
            }

            tempTip += temp + "\n";

            foreach (DayProfile singleTariff in lst)
            {
                temp = singleTariff.Id.ToString().PadRight(4);

                foreach (DayProfileAction item in singleTariff.Schedule)
                {
                    DayProfileAction tmeAction = item;
                    // Hour and Minute are strings left-padded with zeros, so Hour "9" and Minute
                    // "5" with script selector 2 give "09:05 T2", then padded to 18 characters.
                    temp += "  " + string.Format("{0} T{1}", tmeAction.StartTime.Hour.PadLeft(2, '0') + ":" + tmeAction.StartTime.Minute.PadLeft(2, '0'), tmeAction.scriptSelector.ToString()).PadRight(18);
                }
                tempTip += temp + "\n";
            }
            return tempTip;
        }

        /// <summary>
        /// Writes the day profiles as export rows: a title row, a header row, then one row per
        /// profile. A null or empty list results in a single SaveExportResult(null) call instead.
        /// </summary>
        void Export_DayTariff(List<DayProfile> lst)
        {
            if (lst == null || lst.Count == 0)
            {
                SaveExportResult(null);
                return;
            }

            //****************************************************
            //Index Day Tariff List
            //1    1    00:00 T1  11:00 T2 00:00 T3 00:00 T4 00:00 T5 00:00 T6 00:00 T7 
            //2    2    00:00 T3
            //3    3    00:00 T4  
            //****************************************************

            SaveExportResult(new string[] { "Day Tariff List:" });


            int maxTOD = 1;
            foreach (DayProfile item in lst)
            {
                if (item.Schedule.Count > maxTOD)
                {
                    maxTOD = item.Schedule.Count;
                }
            }
            // Each row has a leading blank cell, an ID cell and maxTOD action cells. A profile
            // with fewer actions leaves the trailing cells null; with maxTOD 3 and one action, the
            // row is {" ", "2", "00:00 T3", null, null}.
            string[] strText = new string[maxTOD + 2];
            strText[0] = " ";
            strText[1] = "ID";
            for (int i = 1; i <= maxTOD; i++)
            {
                strText[i + 1] = "  " + "TOD" + i.ToString();
            }
            SaveExportResult(strText);

            foreach (DayProfile singleTariff in lst)
            {
                strText = new string[maxTOD + 2];
                strText[0] = " ";

                strText[1] = singleTariff.Id.ToString();
                int index = 2;
                foreach (DayProfileAction item in singleTariff.Schedule)
                {
                    DayProfileAction tmeAction = item;
                    strText[index++] = string.Format("{0} T{1}", tmeAction.StartTime.Hour.PadLeft(2, '0') + ":" + tmeAction.StartTime.Minute.PadLeft(2, '0'), tmeAction.scriptSelector.ToString());
                }
                SaveExportResult(strText);
            }
        }

        /// <summary>
        /// Renders week profiles as a fixed-width table. Each row starts with a running number from
        /// 1, not a profile id, then the display name from Global.GetTariffWeekSeasonName and the
        /// seven day values in Monday-to-Sunday order. Returns an empty string for a null or empty
        /// list.
        /// </summary>
        string GetToolTipText_WeekTariff(List<WeekProfile> lst)
        {
            if (lst == null || lst.Count == 0)
            {
                return "";
            }
            //No.	  P	 1	2	3	4	 5	 6	 7
            //1    	P1 1	2	3	4	 5	 6	 7

            //****************************************************
            //No. Name 				Monday 	Tuesday 	Wednesday 	Thursday 	Friday 	Saturday 	Sunday
            //1 	P1	            1	    2	        3	        4	        5	    6	         7
            //****************************************************
            string tempTip = "-----------------------Week Tariff List-----------------------" + "\n";
            string temp = string.Format("{0}  {1}  {2}  {3}  {4}  {5}  {6}  {7}  {8}",
                "No.".ToString().PadRight(4), "Name".PadRight(20), "Monday".PadRight(10), "Tuesday".PadRight(10),
                 "Wednesday".PadRight(10), "Thursday".PadRight(10), "Friday".PadRight(10), "Saturday".PadRight(10),
                  "Sunday".PadRight(10));
            tempTip += temp + "\n";

            int index = 1;
            foreach (WeekProfile singleTariff in lst)
            {
                temp = string.Format("{0}  {1}  {2}  {3}  {4}  {5}  {6}  {7}  {8}",
                    (index++).ToString().PadRight(4), Global.GetTariffWeekSeasonName(singleTariff.Name, true).PadRight(20), singleTariff.Monday.ToString().PadRight(10), singleTariff.Tuesday.ToString().PadRight(10),
                singleTariff.Wednesday.ToString().PadRight(10), singleTariff.Thursday.ToString().PadRight(10), singleTariff.Friday.ToString().PadRight(10), singleTariff.Saturday.ToString().PadRight(10),
                 singleTariff.Sunday.ToString().PadRight(10));
                tempTip += temp + "\n";
            }
            return tempTip;
        }

        /// <summary>
        /// Export counterpart of the week tooltip, with the same running number and name lookup. A
        /// null or empty list writes SaveExportResult(null) and no table.
        /// </summary>
        void Export_WeekTariff(List<WeekProfile> lst)
        {
            if (lst == null || lst.Count == 0)
            {
                SaveExportResult(null);
                return;
            }

            //****************************************************
            //No. Name 				Monday 	Tuesday 	Wednesday 	Thursday 	Friday 	Saturday 	Sunday
            //1 	P1	            1	    2	        3	        4	        5	    6	         7
            //****************************************************

            SaveExportResult(new string[] { "Week Tariff List:" });
            // Ten cells (blank, No., Name and seven weekdays), matching the ten cells of each data
            // row below.
            SaveExportResult(new string[] { "", "No.", "Name", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });

            int index = 1;
            foreach (WeekProfile singleTariff in lst)
            {
                SaveExportResult(new string[] {"", (index++).ToString(), Global.GetTariffWeekSeasonName(singleTariff.Name, true), singleTariff.Monday.ToString(), singleTariff.Tuesday.ToString(),
                singleTariff.Wednesday.ToString(), singleTariff.Thursday.ToString(), singleTariff.Friday.ToString(), singleTariff.Saturday.ToString(),
                 singleTariff.Sunday.ToString()});
            }
        }

        /// <summary>
        /// Renders season profiles with a running number, the season name, the start time formatted
        /// by Global.CustomDateTimeToDateTimeFormatString and the WeekProfileName display name.
        /// Returns an empty string for a null or empty list.
        /// </summary>
        string GetToolTipText_SeasonTariff(List<SeasonProfile> lst)
        {
            if (lst == null || lst.Count == 0)
            {
                return "";
            }
            //***************************************************************
            //No. SeasonName   StartTime 					WeekProfileName
            //1 	P1	            2013年09月01日          P1
            //****************************************************
            string tempTip = "----------------------Season Profile List----------------------" + "\n";
            string temp = string.Format("{0}  {1}  {2}  {3}",
                "No.".ToString().PadRight(4), "SeasonName".PadRight(20), "StartTime".PadRight(32), "WeekProfileName".PadRight(20));
            tempTip += temp + "\n";

            int index = 1;
            foreach (SeasonProfile singleSeason in lst)
            {
                temp = string.Format("{0}  {1}  {2}  {3}",
                    (index++).ToString().PadRight(4), Global.GetTariffWeekSeasonName(singleSeason.Name, true).PadRight(20), Global.CustomDateTimeToDateTimeFormatString(singleSeason.StartTime).PadRight(32), Global.GetTariffWeekSeasonName(singleSeason.WeekProfileName, true).PadRight(20));
                tempTip += temp + "\n";
            }
            return tempTip;
        }

        /// <summary>
        /// Export counterpart of the season tooltip. A null or empty list writes
        /// SaveExportResult(null) and no table.
        /// </summary>
        void Export_SeasonTariff(List<SeasonProfile> lst)
        {
            if (lst == null || lst.Count == 0)
            {
                SaveExportResult(null);
                return;
            }

            //****************************************************
            //No. SeasonName StartTime WeekProfileName
            //1 	P1	        2013年09月01日          P1
            //****************************************************

            SaveExportResult(new string[] { "Season Tariff List:" });
            // Five cells, matching the leading blank cell and four values of each data row below.
            SaveExportResult(new string[] { "", "No.", "SeasonName", "StartTime", "WeekProfileName" });

            int index = 1;
            foreach (SeasonProfile singleSeason in lst)
            {
                SaveExportResult(new string[] { "", (index++).ToString(), Global.GetTariffWeekSeasonName(singleSeason.Name, true), Global.CustomDateTimeToDateTimeFormatString(singleSeason.StartTime), Global.GetTariffWeekSeasonName(singleSeason.WeekProfileName, true) });
            }
        }


        /// <summary>
        /// Builds a node for a single action schedule with three fixed children, Executed Script,
        /// Type and Execution Time, each tagged with nodeclass.baseClass. Unlike the calendar
        /// loader, it sets no check state and no values, and the parent text comes from
        /// GetTreeNodeText.
        /// </summary>
        public void CreateTreeNode_SingleActionSchedule(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode tempnode = new TreeNode();
            tempnode.Text = "Executed Script";
            tempnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempnode);

            tempnode = new TreeNode();
            tempnode.Text = "Type";
            tempnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempnode);

            tempnode = new TreeNode();
            tempnode.Text = "Execution Time";
            tempnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempnode);

        }
    }


}
