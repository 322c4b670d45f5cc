/*
 * Turns XML configuration strings into setting objects for load profiles, display lists and batch
 * settings, and adds helpers that embed forms as child windows and check access rights. Each
 * parser loads the string into an XmlDocument with external resolution turned off, walks one fixed
 * level of the tree, and matches element names without regard to case, skipping names it does not
 * know. Load-profile parsing yields a list of RightInfo of the kind the two right-checking methods
 * take; both treat a null or empty list as full access. AddChildToParentFormMDI names each child
 * after its position in the parent's controls, and SelectMDIChild finds it again by that name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Camel;
using SmartSet.BatchSetting;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet
{
    public partial class Global
    {
        #region 公共函数

        /// <summary>
        /// 解析节点XML
        /// </summary>
        /// <param name="xmlValue"></param>
        /// <returns></returns>
        internal static LoadProfileExtend ParseLoadProfileXml(string xmlValue)
        {
            // Starts from a profile built with empty constructor arguments plus the shared
            // calendar; every other field is filled only from the XML below.
            LoadProfileExtend loadProfile = new LoadProfileExtend(null,"",null);
            loadProfile.calendar = Global.calendar;
            //打开文档
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or external
            // entities.
            doc.XmlResolver = null;
            doc.LoadXml(xmlValue);

            XmlNode node = doc.DocumentElement;
            List<RightInfo> lstRight = null;
            // The title comes from the root element's name attribute; if that attribute is
            // missing, the indexer yields null and the parse throws here.
            loadProfile.Title = node.Attributes["name"].Value.ToString();


            // The attribute 2 to 4 options are gathered in these locals and copied onto the
            // profile after the loop, so an absent element keeps the starting value shown and a
            // repeated element keeps its last value.
            bool tmpAttr2_IsFixSetDeviation = false;
            string tmpAttr2_FixSetDeviationVal = "8000";
            bool tmpAttr2_IsFixSetStatus = false;
            string tmpAttr2_FixSetStatusVal = "FF";
            bool tmpAttr2_ISFIXSETWEEK = false;

            bool tmpAttr3_IsConfirmWhenSet = false;
            string tmpAttr3_ConfirmTextWhenSet = string.Empty;

            bool tmpAttr4_IsConfirmWhenSet = false;
            string tmpAttr4_ConfirmTextWhenSet = string.Empty;

            //遍历所有子节点
            foreach (XmlNode xmlNode2 in node.FirstChild.ChildNodes)
            {
                //如果子节点的名称是OBIS那么就读子节点的数据
                switch (xmlNode2.Name.ToUpper())
                {
                    // Only the children of the root's first child are read; names are compared in
                    // upper case, so "obis" and "Obis" both match here, and unknown names fall
                    // through the switch untouched.
                    case "OBIS":
                        loadProfile.OBIS = Common.Common.OBISCode2Hex(xmlNode2.InnerText);
                        break;
                    case "RIGHTS":
                        // The whole RIGHTS element goes to ParseXmlOfRights; a second RIGHTS
                        // element would replace the first list.
                        lstRight = Global.ParseXmlOfRights(xmlNode2);
                        loadProfile.lstRight = lstRight;
                        break;
                    case "CAPTUREOBJS":
                        List<SmartSet.Forms.Opal.CaptureObjDetail> lstCaptureObjDetail = new List<SmartSet.Forms.Opal.CaptureObjDetail>();

                        // Each child describes one capture object, and every sub-element is
                        // optional: an absent one leaves that property at the value the
                        // constructor gave it.
                        foreach (XmlNode tmpNode in xmlNode2.ChildNodes)
                        {
                            SmartSet.Forms.Opal.CaptureObjDetail captureObj = new SmartSet.Forms.Opal.CaptureObjDetail();
                            XmlNode tmpNode2 = tmpNode.SelectSingleNode("OBIS");
                            if (tmpNode2 != null)
                            {
                                captureObj.Obis = Common.Common.OBISCode2Hex(tmpNode2.InnerText);
                            }

                            tmpNode2 = tmpNode.SelectSingleNode("ClassId");
                            if (tmpNode2 != null)
                            {
                                captureObj.ClassId = tmpNode2.InnerText;
                            }

                            tmpNode2 = tmpNode.SelectSingleNode("Attribute");
                            if (tmpNode2 != null)
                            {
                                captureObj.AttributeId = tmpNode2.InnerText;
                            }

                            tmpNode2 = tmpNode.SelectSingleNode("Description");
                            if (tmpNode2 != null)
                            {
                                captureObj.Description = tmpNode2.InnerText;
                            }

                            tmpNode2 = tmpNode.SelectSingleNode("dataType");
                            if (tmpNode2 != null)
                            {
                                captureObj.strFormat = Global.GetStrFormat(tmpNode2.InnerText);
                            }

                            tmpNode2 = tmpNode.SelectSingleNode("ValueDescriptions");
                            if (tmpNode2 != null)
                            {
                                // Each value-description entry needs both a Value and a
                                // Description attribute; a missing one, or a failing Add, is
                                // rethrown with the entry's XML in the message and aborts the
                                // whole parse.
                                foreach (XmlNode tmp3 in tmpNode2.ChildNodes)
                                {
                                    try
                                    {
                                        captureObj.ValueDescriptions.Add(tmp3.Attributes["Value"].Value, tmp3.Attributes["Description"].Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("[" + tmp3.OuterXml + "] Error:" + ex.Message);
                                    }
                                }
                            }


                            lstCaptureObjDetail.Add(captureObj);
                        }
                        // This assignment replaces any earlier list, so only the last CAPTUREOBJS
                        // element survives.
                        loadProfile.CaptureObjDetails = lstCaptureObjDetail;
                        break;
                    case "DEFINECAPTUREOBJECTSOFDEFAULTCHOOSE":
                        List<CaptureObjDetailOfDefineCombox> lstCaptureObjDetail2 = new List<CaptureObjDetailOfDefineCombox>();
                        foreach (XmlNode tmpNode in xmlNode2.ChildNodes)
                        {
                            SmartSet.Forms.Opal.CaptureObjDetailOfDefineCombox captureObj = new SmartSet.Forms.Opal.CaptureObjDetailOfDefineCombox();
                            // Each attribute is read in its own try so a missing one leaves only
                            // that property unset; the OBIS text is stored untrimmed, and if the
                            // hex conversion throws, ObisCode keeps the text while Obis stays
                            // unset.
                            try
                            {
                                captureObj.ObisCode = tmpNode.Attributes["OBIS"].Value;
                                captureObj.Obis = Common.Common.OBISCode2Hex(tmpNode.Attributes["OBIS"].Value);
                            }
                            catch { }

                            try
                            {
                                captureObj.ClassId = tmpNode.Attributes["ClassId"].Value;
                            }
                            catch { }

                            try
                            {
                                captureObj.AttributeId = tmpNode.Attributes["Attribute"].Value;
                            }
                            catch { }

                            try
                            {
                                captureObj.DataIndex = tmpNode.Attributes["DataIndex"].Value;
                            }
                            catch { }

                            lstCaptureObjDetail2.Add(captureObj);
                        }
                        // As with CAPTUREOBJS, a later element of this name replaces the earlier
                        // list.
                        loadProfile.DefineCaptureObjDetails = lstCaptureObjDetail2;
                        break;
                    case "ATTR2_ISFIXSETDEVIATION":
                        tmpAttr2_IsFixSetDeviation = GetBoolValueFromXml(xmlNode2.InnerText);
                        break;
                    case "ATTR2_ISFIXSETSTATUS":
                        tmpAttr2_IsFixSetStatus = GetBoolValueFromXml(xmlNode2.InnerText);
                        break;
                    case "ATTR2_FIXSETDEVIATIONVAL":
                        tmpAttr2_FixSetDeviationVal = xmlNode2.InnerText.Trim();
                        break;
                    case "ATTR2_FIXSETSTATUSVAL":
                        tmpAttr2_FixSetStatusVal = xmlNode2.InnerText.Trim();
                        break;
                    case "ATTR2_ISFIXSETWEEK":
                        tmpAttr2_ISFIXSETWEEK = GetBoolValueFromXml(xmlNode2.InnerText);
                        break;

                    case "ATTR3_ISCONFIRMWHENSET":
                        tmpAttr3_IsConfirmWhenSet = GetBoolValueFromXml(xmlNode2.InnerText);
                        break;
                    case "ATTR3_CONFIRMTEXTWHENSET":
                        tmpAttr3_ConfirmTextWhenSet = xmlNode2.InnerText.Trim();
                        break;

                    case "ATTR4_ISCONFIRMWHENSET":
                        tmpAttr4_IsConfirmWhenSet = GetBoolValueFromXml(xmlNode2.InnerText);
                        break;
                    case "ATTR4_CONFIRMTEXTWHENSET":
                        tmpAttr4_ConfirmTextWhenSet = xmlNode2.InnerText.Trim();
                        break;
                }
            }

            loadProfile.Attr2_IsFixSetDeviation = tmpAttr2_IsFixSetDeviation;
            loadProfile.Attr2_IsFixSetStatus = tmpAttr2_IsFixSetStatus;
            loadProfile.Attr2_FixSetDeviationVal = tmpAttr2_FixSetDeviationVal;
            loadProfile.Attr2_FixSetStatusVal = tmpAttr2_FixSetStatusVal;
            loadProfile.Attr2_IsFixSetWeek = tmpAttr2_ISFIXSETWEEK;

            loadProfile.Attr3_IsConfirmWhenSet = tmpAttr3_IsConfirmWhenSet;
            loadProfile.Attr3_ConfirmTextWhenSet = tmpAttr3_ConfirmTextWhenSet;

            loadProfile.Attr4_IsConfirmWhenSet = tmpAttr4_IsConfirmWhenSet;
            loadProfile.Attr4_ConfirmTextWhenSet = tmpAttr4_ConfirmTextWhenSet;

            return loadProfile;
        }




        /// <summary>
        /// Reads the OBIS code and the DEFAULTDISPLAYLIST entries from under the root's first
        /// child; other elements are ignored, and a missing one leaves that property at its
        /// constructor value.
        /// </summary>
        internal static CamelDisplayListClass ParseCamelDisplayListClassXml(string xmlValue)
        {

            CamelDisplayListClass camelDisplayListClass_R = new CamelDisplayListClass();
            //打开文档
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlValue);

            //遍历所有子节点
            foreach (XmlNode xmlNode2 in doc.DocumentElement.FirstChild.ChildNodes)
            {
                //如果子节点的名称是OBIS那么就读子节点的数据
                switch (xmlNode2.Name.ToUpper())
                {
                    case "OBIS":
                        camelDisplayListClass_R.oBis = Common.Common.OBISCode2Hex(xmlNode2.InnerText);
                        break;
                    case "DEFAULTDISPLAYLIST":
                        camelDisplayListClass_R.DefineDisplayList = GetDefineCaptureObjDetails(xmlNode2);
                        break;
                }
            }
            return camelDisplayListClass_R;
        }

        /// <summary>
        /// Same walk as ParseCamelDisplayListClassXml, but the list entries also carry a display
        /// date-time value, built by GetDefineCaptureObjDetailsTime.
        /// </summary>
        internal static CamelDisplayListClass2 ParseCamelDisplayListClass2Xml(string xmlValue)
        {

            CamelDisplayListClass2 camelDisplayListClass_R = new CamelDisplayListClass2();
            //打开文档
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlValue);

            //遍历所有子节点
            foreach (XmlNode xmlNode2 in doc.DocumentElement.FirstChild.ChildNodes)
            {
                //如果子节点的名称是OBIS那么就读子节点的数据
                switch (xmlNode2.Name.ToUpper())
                {
                    case "OBIS":
                        camelDisplayListClass_R.oBis = Common.Common.OBISCode2Hex(xmlNode2.InnerText);
                        break;
                    case "DEFAULTDISPLAYLIST":
                        List<CaptureObjDetailOfDefineComboxTime> temp = GetDefineCaptureObjDetailsTime(xmlNode2);
                        camelDisplayListClass_R.DefineDisplayList = temp;
                        break;
                }
            }
            return camelDisplayListClass_R;
        }


        /// <summary>
        /// 根据给定的节点，获取里面的捕获对象
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static List<CaptureObjDetailOfDefineCombox> GetDefineCaptureObjDetails(XmlNode node)
        {
            // One entry is built per child node, even for nodes without attributes: on a comment
            // or text node Attributes is null, every read below throws and is caught, and the
            // entry is still added with AttributeId "2", DataIndex "0" and an empty Description.
            List<CaptureObjDetailOfDefineCombox> list = new List<CaptureObjDetailOfDefineCombox>();
            foreach (XmlNode tmpNode in node.ChildNodes)
            {
                CaptureObjDetailOfDefineCombox objAdd = new CaptureObjDetailOfDefineCombox();

                try
                {
                    // ObisCode keeps the trimmed text, while the hex conversion is given the raw
                    // attribute value.
                    objAdd.ObisCode = tmpNode.Attributes["OBIS"].Value.Trim();
                    objAdd.Obis = Common.Common.OBISCode2Hex(tmpNode.Attributes["OBIS"].Value);
                }
                catch { }

                try
                {
                    objAdd.ClassId = tmpNode.Attributes["ClassId"].Value.Trim();
                }
                catch { }

                try
                {
                    // A missing Attribute falls back to "2"; for example an item with only OBIS
                    // and ClassId gives AttributeId "2" and DataIndex "0".
                    objAdd.AttributeId = tmpNode.Attributes["Attribute"].Value.Trim();
                }
                catch { objAdd.AttributeId = "2"; }

                try
                {
                    objAdd.DataIndex = tmpNode.Attributes["DataIndex"].Value.Trim();
                }
                catch { objAdd.DataIndex = "0"; }

              
                try
                {
                    objAdd.Description = tmpNode.Attributes["Description"].Value.Trim();
                }
                catch { objAdd.Description = ""; }

    
                list.Add(objAdd);

            }

            return list;

        }
        /// <summary>
        /// Mirrors GetDefineCaptureObjDetails with an extra DisplayDateTime attribute defaulting to
        /// "0"; the outer try only sees failures outside the per-attribute blocks, such as in the
        /// constructor or Add, and then drops that entry.
        /// </summary>
        private static List<CaptureObjDetailOfDefineComboxTime> GetDefineCaptureObjDetailsTime(XmlNode node)
        {
            List<CaptureObjDetailOfDefineComboxTime> list = new List<CaptureObjDetailOfDefineComboxTime>();
            foreach (XmlNode tmpNode in node.ChildNodes)
            {
                try
                {
                    CaptureObjDetailOfDefineComboxTime objAdd = new CaptureObjDetailOfDefineComboxTime();

                    try
                    {
                        objAdd.ObisCode = tmpNode.Attributes["OBIS"].Value.Trim();
                        objAdd.Obis = Common.Common.OBISCode2Hex(tmpNode.Attributes["OBIS"].Value);
                    }
                    catch { }

                    try
                    {
                        objAdd.ClassId = tmpNode.Attributes["ClassId"].Value.Trim();
                    }
                    catch { }

                    try
                    {
                        objAdd.AttributeId = tmpNode.Attributes["Attribute"].Value.Trim();
                    }
                    catch { objAdd.AttributeId = "2"; }

                    try
                    {
                        objAdd.DataIndex = tmpNode.Attributes["DataIndex"].Value.Trim();
                    }
                    catch { objAdd.DataIndex = "0"; }


                    try
                    {
                        // A missing DisplayDateTime attribute gives "0".
                        objAdd.display_date_time = tmpNode.Attributes["DisplayDateTime"].Value.Trim();
                    }
                    catch { objAdd.display_date_time = "0"; }


                    try
                    {
                        objAdd.Description = tmpNode.Attributes["Description"].Value.Trim();
                    }
                    catch { objAdd.Description = ""; }

                    list.Add(objAdd);

                }
                catch(Exception)
                {

                }

            }

            return list;

        }

        /// <summary>
        /// 将窗口成为MDI窗体中的子窗体
        /// </summary>
        /// <param name="childform"></param>
        /// <param name="parentform"></param>
        /// <returns></returns>
        internal static int AddChildToParentFormMDI(BasicForm childform, BasicForm parentform,string title)
        {
            if (null != childform && null != parentform)
            {
                childform.FormBorderStyle = FormBorderStyle.Sizable;
                childform.ControlBox = false;

                // A form must stop being top-level before it can be given a control parent;
                // WinForms throws when a top-level form is added to another control.
                childform.TopLevel = false;
                

                // The child takes over the parent's close and receive callbacks and show type, so
                // it reports through the same handlers as its parent.
                childform.onDelagateClose = parentform.onDelagateClose;
                childform.onDelegateRec = parentform.onDelegateRec;
                childform.onDelegateRecState = parentform.onDelegateRecState;
                childform.showType = parentform.showType;

                childform.Parent = parentform;
                // Setting Parent appended the child to the parent's Controls, so Count - 1 is its
                // index when it lands last: a parent with two controls gets "child2", and the
                // method returns 3.
                childform.Name = "child" + (parentform.Controls.Count - 1).ToString();
                childform.Show();

                // The returned count minus one is the index SelectMDIChild expects; 0 means
                // nothing was added because a form was null.
                return parentform.Controls.Count;

            }
            else
                return 0;
        }

        /// <summary>
        /// 选择窗口
        /// </summary>
        /// <param name="basicform"></param>
        /// <param name="index"></param>
        internal static void SelectMDIChild(BasicForm basicform, int index)
        {
            if (null != basicform)
            {
                // The string indexer of Controls returns null when no control has that name, so an
                // unknown index does nothing.
                Control child = basicform.Controls["child" + index.ToString()];
                if (null != child)
                {
                    child.Select();
                }     
            }
        }

        /// <summary>
        /// 根据不同类型的权限，检查对应的值是否可以操作
        /// </summary>
        /// <param name="lstRight"></param>
        /// <param name="AttrID"></param>
        /// <returns></returns>
        internal static bool CheckRight_Attribute(List<RightInfo> lstRight, int AttrID,EN_ShowType Right = EN_ShowType.ST_Read)
        {
            // No rights list, or an empty one, means no restriction.
            if (lstRight == null || lstRight.Count == 0)
            {
                return true;
            }

            foreach (RightInfo right in lstRight)
            {
                // The first attribute entry with this id decides; method entries and other ids are
                // passed over, and a right outside the four cases below lets the loop go on.
                if ( right.Type == en_AttrMethod.en_Attribute && right.Id == AttrID)
                {
                    switch (right.Right)
                    {
                        case EN_ShowType.ST_All:
                            return true;
                        case EN_ShowType.ST_Set:
                            // ST_Set and ST_Read grant only the operation of the same kind: an
                            // ST_Set entry asked with the default ST_Read returns false.
                            if (Right == EN_ShowType.ST_Set)
                                return true;
                            else
                                return false;
                        case EN_ShowType.ST_Read:
                            if (Right == EN_ShowType.ST_Read)
                                return true;
                            else
                                return false;
                        case EN_ShowType.ST_No:
                            return false;
                    }
                }
            }
            // An attribute with no matching entry is allowed.
            return true;
        }

        internal static bool CheckRight(List<RightInfo> lstRight, int AttrID)
        {
            bool br = true;

            if (lstRight == null || lstRight.Count == 0)
            {
                return br;
            }

            foreach (RightInfo right in lstRight)
            {
                // Any method-type entry met before a matching attribute entry ends the check with
                // false; a list holding a method right and then an attribute right for this id
                // returns false.
                if (right.Type == en_AttrMethod.en_Method)
                {
                    return false;
                }

                // For the "Aries" project the batch operation type also counts. For All, any right
                // except ST_No allows; for ReadToSet, only ST_All allows; any other type denies.
                if (Global.ProjectVersion == "Aries")
                {
                    if (right.Type == en_AttrMethod.en_Attribute && right.Id == AttrID)
                    {
                        if (Global.BatchOperateType == Enum_TreeNodeType.TreeNodeType_All)
                        {
                            if (right.Right == EN_ShowType.ST_No)
                            {
                                return false;
                            }
                            else
                                return true;
                        }
                        else if (Global.BatchOperateType == Enum_TreeNodeType.TreeNodeType_ReadToSet)
                        {
                            if (right.Right == EN_ShowType.ST_All)
                            {
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                }
                else
                {
                    // Outside Aries, a matching attribute is allowed unless its right is ST_No.
                    if (right.Type == en_AttrMethod.en_Attribute && right.Id == AttrID)
                    {
                        if (right.Right == EN_ShowType.ST_No)
                        {
                            return false;
                        }
                        else
                            return true;
                    }
                }
            }

            // With no matching entry, br is still true.
            return br;
        }
        #endregion




        internal static BatchSettingParamXmlFunClass ParseBatchSettingParamXmlFunClass(string XmlValue,MeterClass meterclass)
        {
            // The descriptor is bound to the given meter class and filled from the children of the
            // root's first child; names are compared in lower case, unknown ones are skipped, and
            // missing elements leave the constructor values.
            BatchSettingParamXmlFunClass BSPXFClass = new BatchSettingParamXmlFunClass(meterclass);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(XmlValue);
            //遍历所有子节点，以得到对象属性信息
            foreach (XmlNode paramNode in doc.DocumentElement.FirstChild)
            {
                switch (paramNode.Name.ToLower())
                {
                    case "xmlfunfilename":
                        BSPXFClass.xmlFunFileName = paramNode.InnerText.Trim();
                        break;
                    case "xmlimportfilename":
                        BSPXFClass.xmlImportFileName = paramNode.InnerText.Trim();
                        break;
                    case "isvisibleread":
                        // A flag is true for "True" in any letter case or for "1", both after
                        // trimming; "yes", "0" or empty text give false.
                        BSPXFClass.IsVisibleRead = (paramNode.InnerText.Trim().Equals("True", StringComparison.OrdinalIgnoreCase) || paramNode.InnerText.Trim() == "1");
                        break;
                    case "isvisibleset":
                        BSPXFClass.IsVisibleSet = (paramNode.InnerText.Trim().Equals("True", StringComparison.OrdinalIgnoreCase) || paramNode.InnerText.Trim() == "1");
                        break;
                    case "isvisibleexport":
                        BSPXFClass.IsVisibleExport = (paramNode.InnerText.Trim().Equals("True", StringComparison.OrdinalIgnoreCase) || paramNode.InnerText.Trim() == "1");
                        break;
                    case "isvisibleimport":
                        BSPXFClass.IsVisibleImport = (paramNode.InnerText.Trim().Equals("True", StringComparison.OrdinalIgnoreCase) || paramNode.InnerText.Trim() == "1");
                        break;
                    case "isreadshow":
                        BSPXFClass.IsReadShow = (paramNode.InnerText.Trim().Equals("True", StringComparison.OrdinalIgnoreCase) || paramNode.InnerText.Trim() == "1");
                        break;
                    case "isreadexport":
                        BSPXFClass.IsReadExport = (paramNode.InnerText.Trim().Equals("True", StringComparison.OrdinalIgnoreCase) || paramNode.InnerText.Trim() == "1");
                        break;
                }
            }
            return BSPXFClass;
        }

        internal static BatchExecuteXmlClass ParseBatchExecuteXmlClass(string XmlValue)
        {
            BatchExecuteXmlClass beXmlC = new BatchExecuteXmlClass();
            // Unlike the other parsers, every direct child of the root, not of its first child,
            // yields one entry, even a child with neither name nor xmlpathname, which then holds
            // two empty strings.
            beXmlC.lstXmlInfo = new List<Struct_ExecuteXmlInfo>();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(XmlValue);

            foreach (XmlNode execNode in doc.DocumentElement.ChildNodes)
            {
                //遍历所有子节点，以得到对象属性信息
                string strName = "", strXmlPathName = "";
                foreach (XmlNode btnNode in execNode.ChildNodes)
                {
                    switch (btnNode.Name.ToLower())
                    {
                        case "name":
                            // Name and path text are kept untrimmed; if a child repeats an
                            // element, the last one wins.
                            strName = btnNode.InnerText;
                            break;
                        case "xmlpathname":
                            strXmlPathName = btnNode.InnerText;
                            break;
                    }
                }
                Struct_ExecuteXmlInfo execInfo = new Struct_ExecuteXmlInfo();
                execInfo.Name = strName;
                execInfo.XmlPathName = strXmlPathName;
                beXmlC.lstXmlInfo.Add(execInfo);
            }
            return beXmlC;
        }
    }
}
