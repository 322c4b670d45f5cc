/*
 * Builds a configuration page with one stacked panel per data item, and uses those panels to read
 * values, write them and save or load them as XML. The constructor creates the panels from the
 * item list. The Load handler then chooses which buttons show, using each item's show type and the
 * form's own show type, and passes the form's show type and status callback down to every panel.
 * Values that panels read come back through their ReadDataSuccess event into a dictionary keyed by
 * name. The batch commands reuse that dictionary to set, export, import and reload values, and the
 * batch host can take it and give it back whole. A small layout engine at the end stacks visible
 * child controls from top to bottom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.XML;

namespace SmartSet.Forms.Configure
{
    public partial class LayOutForm : BasicForm
    {
        /// <summary>
        /// 执行远程操作通讯类
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Recomputed in the Load handler; it is true when at least one item asks for the bin file
        /// option, and then the Set button opens a menu instead of writing straight away.
        /// </summary>
        private bool IsShowSaveToBinFile = false;

        /// <summary>
        /// Holds the values gathered by panel reads or by batch import, and is passed to and from
        /// the batch host as a single object.
        /// </summary>
        private struct DataStruct
        {
            /// <summary>
            /// Stays null until a read, a read success event or an import creates it, so every user
            /// checks for null first. Lookups in ReciveMessage build keys as the item name, two
            /// spaces, then the OBIS in parentheses, so only entries stored under exactly that form
            /// are found.
            /// </summary>
            public Dictionary<string, string> ValueDic { get; set; }
        }
        /// <summary>
        /// Because this is a struct, the field is copied whenever it is returned or assigned; the
        /// dictionary inside is a reference, so all copies share it.
        /// </summary>
        private DataStruct Data = new DataStruct();
        /// <summary>
        /// DataCollection Item
        /// </summary>
        protected List<DataItem> dataItemList = new List<DataItem>();
        /// <summary>
        /// CommonSetPanel面板集
        /// </summary>
        protected List<CommonSetPanel> panelList = new List<CommonSetPanel>();

        /// <summary>
        /// Only the Load handler reads this, so setting it after InitPanelList in the constructor
        /// still takes effect.
        /// </summary>
        protected bool isShowExportImport = true;

        /// <summary>
        /// InitSetOption fills this menu only when the bin file option is on; otherwise it stays
        /// empty and is never shown.
        /// </summary>
        ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();

        #region SetWindow 构台函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public LayOutForm()
        {
            // Leaves dataItemList empty and builds no panels, so the form shows only the buttons
            // its show type allows.
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CommListClass">Common列表</param>
        /// <param name="DlmsOper">操作变量</param>
        public LayOutForm(CommonListClass CommListClass, DLMSOperator DlmsOper)
        {
            InitializeComponent();
            // A null list source keeps the empty list created at the field, so no panels are
            // built.
            if (CommListClass != null)
                dataItemList = CommListClass.dataItemList;
            dlmsOper = DlmsOper;
            // dlmsOper must be assigned first, because every panel is created with it.
            InitPanelList();
        }

        /// <summary>
        /// LayoutForm的另外一个构造函数
        /// </summary>
        /// <param name="CommListClass"></param>
        /// <param name="DlmsOper"></param>
        /// <param name="_isShowExportImport">导入导出按钮是否可见</param>
        public LayOutForm(CommonListClass CommListClass, DLMSOperator DlmsOper, bool _isShowExportImport)
        {
            InitializeComponent();
            if (CommListClass != null)
                dataItemList = CommListClass.dataItemList;
            dlmsOper = DlmsOper;
            InitPanelList();
            isShowExportImport = _isShowExportImport;
        }
        #endregion

        /// <summary>
        /// Creates one panel per item, each followed by a 4 pixel splitter, all docked to the top.
        /// The net effect of SendToBack then BringToFront is that each new control ends up at the
        /// front of the z-order. Top docking is applied starting from the back, so each new control
        /// lands below the earlier ones and the panels appear in list order. Each panel's read
        /// success event is wired to fill the value dictionary.
        /// </summary>
        private void InitPanelList()
        {
            foreach (DataItem di in dataItemList)
            {
                CommonSetPanel csp = CreateCommonSetPanel(di);
                panelList.Add(csp);
                csp.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(csp);
                csp.SendToBack();
                csp.BringToFront();
                //分隔线，显示时高度为4
                Splitter s = new Splitter();
                s.Height = 4;
                s.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(s);
                s.SendToBack();
                s.BringToFront();

                csp.ReadDataSuccess += new Action<string, string>(CommonSetPanel_ReadDataSuccess);
            }
        }

        /// <summary>
        /// Derived forms can override this to supply other panels. In the SMR5 build the third
        /// constructor argument is 328 for the single OBIS code checked here, and 58 for every
        /// other item.
        /// </summary>
        protected virtual CommonSetPanel CreateCommonSetPanel(DataItem DataItem)
        {
            if (Global.IsSMR5Version && DataItem.OBIS == "0.0.96.13.0.255")
            {
                return new CommonSetPanel(DataItem, dlmsOper, 328);
            }
            else
            {
                return new CommonSetPanel(DataItem, dlmsOper, 58);
            }
        }

        /// <summary>
        /// 用于关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whoever set the close delegate; if none is set, the button does
            // nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Start and End bracket the operation on the clicked button. End sits in finally, so
            // it runs after success and after an exception, which is shown as error status text.
            Global.Start(sender as Button, this);
            try
            {
                ReadDataItemList();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// In the Deer build every panel is read whatever the outcome. In other builds reading
        /// stops at the first panel whose read reports failure, and the later panels stay unread.
        /// </summary>
        public virtual void ReadDataItemList()
        {
            foreach (CommonSetPanel csp in panelList)
            {
                if (Global.IsDeerVersion)
                {
                    csp.ReadOBISValue(false);
                }
                else
                {
                    bool ok = csp.ReadOBISValue(false);
                    if (!ok)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// set to meter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btn_Set_Click(object sender, EventArgs e)
        {
            // With the bin file option on, a click opens the menu at the button's right edge, 5
            // pixels down, and the menu items then call Set or the bin file save.
            if (IsShowSaveToBinFile)
            {
                cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }
            Set();
        }
        /// <summary>
        /// Shared by the Set button and the Set to Meter menu item; it always brackets with
        /// btn_Set, even when reached from the menu.
        /// </summary>
        void Set()
        {
            Global.Start(btn_Set, this);
            try
            {
                SetDataItemList();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);

            }
        }
        /// <summary>
        /// Writes the panels in list order. The loop does not look at any outcome of SetOBISValue,
        /// so only an exception stops it, and Set then shows that exception's message.
        /// </summary>
        protected virtual void SetDataItemList()
        {
            foreach (CommonSetPanel csp in panelList)
            {
                csp.SetOBISValue();
            }
        }

        /// <summary>
        /// Called once from the Load handler, and only when Set is visible; the menu items and
        /// their click handlers are added only if the bin file option is on.
        /// </summary>
        void InitSetOption()
        {
            if (IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetOption_SetToMeter,
                this.tsSetOption_SaveToBinFile});
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);

                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);
                //
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }

        }
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            Set();
        }
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            // Does nothing while the Set button is hidden.
            if (!this.btn_Set.Visible) return;

            Global.Start(btn_Set, this);
            try
            {
                ReturnSetPdu();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);

            }
        }
        /// <summary>
        /// Calls ReturnSetPdu on every panel in list order; what happens with the result is left to
        /// each panel.
        /// </summary>
        private void ReturnSetPdu()
        {
            foreach (CommonSetPanel csp in panelList)
            {
                csp.ReturnSetPdu();
            }
        }

        /// <summary>
        /// Read becomes visible if any item is ST_Read or ST_All, and the bin file flag turns on if
        /// any item asks for it.
        /// </summary>
        private void LayOutForm_Load(object sender, EventArgs e)
        {
            btn_read.Visible = false;
            btn_Set.Visible = false;
            IsShowSaveToBinFile = false;
            foreach (DataItem di in dataItemList)
            {
                if (di.showType == EN_ShowType.ST_Read || di.showType == EN_ShowType.ST_All)
                    btn_read.Visible = true;
                if (di.showType == EN_ShowType.ST_Set || di.showType == EN_ShowType.ST_All)
                    btn_Set.Visible = true;
                if (di.IsShowSaveToBinFile)
                {
                    IsShowSaveToBinFile = true;
                }
            }

            // The form's own show type then decides Set by itself, replacing whatever the item
            // loop chose for it.
            if (showType == EN_ShowType.ST_Set || showType == EN_ShowType.ST_All)
                btn_Set.Visible = true;
            else
                btn_Set.Visible = false;

            // When Set is hidden, Read moves into Set's spot at (398, 4), so no gap is left next
            // to Exit.
            if (btn_Set.Visible == false)
            {
                btn_read.Location = btn_Set.Location;
            }
            else
            {
                InitSetOption();
            }
            // Panels receive the form's status callback and show type here, after the constructor
            // has built them.
            foreach (CommonSetPanel csp in panelList)
            {
                csp.onDelegateRecState = onDelegateRecState;
                csp.showType = this.showType;
            }

            //导出为XML文件
            if (isShowExportImport && (Global.IsRoseVersion || Global.IsDeerVersion))
            {
                if (btn_Set.Visible)
                {
                    btnSavetoXML.Visible = true;
                    btnLoadFromXML.Visible = true;
                }
                else
                {
                    btnSavetoXML.Visible = false;
                    btnLoadFromXML.Visible = false;
                }
            }
            else
            {
                btnSavetoXML.Visible = false;
                btnLoadFromXML.Visible = false;
            }
        }

        /// <summary>
        /// Each panel calls this after a successful read. A repeated name overwrites the earlier
        /// value, so the dictionary keeps the latest read for each name.
        /// </summary>
        void CommonSetPanel_ReadDataSuccess(string name, string result)
        {
            if (Data.ValueDic == null) Data.ValueDic = new Dictionary<string, string>();
            if (Data.ValueDic.ContainsKey(name))
            {
                Data.ValueDic[name] = result;
            }
            else
            {
                Data.ValueDic.Add(name, result);
            }
        }


        /// <summary>
        /// Merges this form's items into the stored list. lst becomes the very list passed in, so
        /// removals and additions change that list directly. For each form item, the first stored
        /// item with the same OBIS, Attribute and ClassID is removed. Then the form items that hold
        /// a real value are appended. Example: stored [A, B] and form [B with a value, C empty]
        /// give [A, B from the form], and C is not added. If B's value were "--", the result would
        /// be just [A].
        /// </summary>
        List<DataItem> SavetoXML_GetListDataItem(List<DataItem> xmllst)
        {
            List<DataItem> lst = new List<DataItem>();
            lst = xmllst;
            //先删除本界面中含有有效值的列表信息
            foreach (DataItem diInterface in dataItemList)
            {
                foreach (DataItem di in lst)
                {
                    if (di.OBIS == diInterface.OBIS &&
                        di.Attribute == diInterface.Attribute &&
                        di.ClassID == diInterface.ClassID)
                    {
                        lst.Remove(di);
                        break;//跳出DataInterface内的foreach循环，继续执行dataItemLst for循环
                    }
                }
            }
            //将界面中有效值列表添加到对应的列表中
            foreach (DataItem di in dataItemList)
            {
                // An empty string, the read-null constant and "--" all count as having no value.
                if (!string.IsNullOrEmpty(di.ResultNoUnit) &&
                    di.ResultNoUnit != Const.S_ReadNullValue &&
                    di.ResultNoUnit != "--"
                    )
                {
                    lst.Add(di);
                }
            }
            return lst;
        }
        private void btnSavetoXML_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Rose and Deer use different config stores. Deer also passes dataItemList to each
                // panel's RefreshDataItemList before saving.
                if (Global.IsRoseVersion)
                {
                    // With no items, nothing is saved and the status is left unchanged.
                    if (dataItemList != null && dataItemList.Count > 0)
                    {
                        SmartConfigRose IdsConfig = SmartSetXMLRose.GetInstant().dConfig;
                        ShowStatusText("");
                        // Missing containers are created first, so the merge always has a list to
                        // work on.
                        if (IdsConfig._OtherParameters == null) IdsConfig._OtherParameters = new CommonListClass();
                        if (IdsConfig._OtherParameters.dataItemList == null) IdsConfig._OtherParameters.dataItemList = new List<DataItem>();
                        IdsConfig._OtherParameters.dataItemList = SavetoXML_GetListDataItem(IdsConfig._OtherParameters.dataItemList);
                        SmartSetXMLRose.Save();
                        ShowStatusText("Save OK(Path:" + SmartSetXMLRose.GetDefXMLPath() + ")");
                    }
                }
                else if (Global.IsDeerVersion)
                {
                    foreach (var item in panelList)
                    {
                        item.RefreshDataItemList(dataItemList);
                    }

                    if (dataItemList != null && dataItemList.Count > 0)
                    {
                        SmartConfigDeer IdsConfig = SmartSetXMLDeer.GetInstant().dConfig;
                        ShowStatusText("");
                        if (IdsConfig._OtherParameters == null) IdsConfig._OtherParameters = new CommonListClass();
                        if (IdsConfig._OtherParameters.dataItemList == null) IdsConfig._OtherParameters.dataItemList = new List<DataItem>();
                        IdsConfig._OtherParameters.dataItemList = SavetoXML_GetListDataItem(IdsConfig._OtherParameters.dataItemList);
                        SmartSetXMLDeer.Save();
                        ShowStatusText("Save OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
                    }
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message + ":" + ex.Message.ToString(), en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// The first pass builds a new item list in form order. It uses the stored item in place of
        /// any form item that matches by OBIS, Attribute and ClassID, and keeps the form item
        /// otherwise. The second pass shows each matched value in its panel; the panels' own item
        /// objects are not replaced here.
        /// </summary>
        private void LoadFromXML_ShowListDataItem(List<DataItem> lst)
        {
            List<DataItem> lst1 = new List<DataItem>();
            for (int i = 0; i < this.dataItemList.Count; i++)
            {
                DataItem di1 = this.dataItemList[i];
                foreach (DataItem di in lst)
                {
                    if (di.OBIS == di1.OBIS &&
                         di.Attribute == di1.Attribute &&
                         di.ClassID == di1.ClassID)
                    {
                        di1 = di;
                        break;
                    }
                }
                lst1.Add(di1);
            }
            this.dataItemList = lst1;
            foreach (var item in panelList)
            {
                DataItem itemdi = item.dataItemClass;
                foreach (DataItem di in this.dataItemList)
                {
                    if (itemdi.OBIS == di.OBIS &&
                        itemdi.Attribute == di.Attribute && itemdi.ClassID == di.ClassID)
                    {
                        // Enum items are shown through the enum list. Other items are shown as
                        // text, with the read-null constant and "--" displayed as blank.
                        if (itemdi.RegisterType == RegisterType.Enum)
                        {
                            item.Fill_lstEnumInfo_Value(di.ResultNoUnit);
                        }
                        else
                        {
                            if (di.ResultNoUnit == Const.S_ReadNullValue || di.ResultNoUnit == "--")
                            {
                                item.SetRichTxt("");
                            }
                            else
                            {
                                item.SetRichTxt(di.ResultNoUnit);
                            }
                        }
                        break;
                    }
                }
            }
        }
        private void btnLoadFromXML_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (Global.IsRoseVersion)
                {
                    SmartConfigRose sconfig = SmartSetXMLRose.LoadXml(new MeterClass()).dConfig;
                    // A return inside try still runs finally, so End is called when the stored
                    // list is missing, but no status message is shown.
                    if (sconfig._OtherParameters == null) return;
                    if (sconfig._OtherParameters.dataItemList == null) return;
                    LoadFromXML_ShowListDataItem(sconfig._OtherParameters.dataItemList);
                    ShowStatusText("Load from XML OK(Path:" + SmartSetXMLRose.GetDefXMLPath() + ")");
                }
                else if (Global.IsDeerVersion)
                {
                    SmartConfigDeer sconfig = SmartSetXMLDeer.LoadXml(new MeterClass()).dConfig;
                    if (sconfig._OtherParameters == null) return;
                    if (sconfig._OtherParameters.dataItemList == null) return;
                    LoadFromXML_ShowListDataItem(sconfig._OtherParameters.dataItemList);
                    ShowStatusText("Load from XML OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Handles batch commands from the host. Read clears the dictionary and reads each panel,
        /// and the panels' success events refill it. Set writes only the panels that have a stored
        /// value. Import and Export move the dictionary from and to XML. Load shows the stored
        /// values in the panels.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            System.Xml.XmlElement elementItem = null, elementSub;
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    //1、读取数据
                    Data.ValueDic = new Dictionary<string, string>();
                    foreach (var item in panelList)
                    {
                        if (item.ReadOBISValue(
                                MultiBatchFormMessage.Read ==
                                MultiBatchFormMessage.Read))
                            ShowStatusText(String.Format("Read {0} sucess", item.dataItemClass.Name), en_state.en_normal);
                        else
                            ShowStatusText(String.Format("Read {0} fail", item.dataItemClass.Name), en_state.en_error);
                    }
                    break;

                case MultiBatchFormMessage.Set:
                    //2、设置数据
                    if (Data.ValueDic == null) return;
                    // Reached only after a read or import has created the dictionary.
                    foreach (var item in panelList)
                    {
                        // Uses the same key form as Export and Load; a panel whose key is missing
                        // from the dictionary is skipped without a message.
                        string name = item.dataItemClass.Name + "  (" + item.dataItemClass.OBIS + ")";
                        if (Data.ValueDic.ContainsKey(name))
                        {
                            if (item.dataItemClass.Set(dlmsOper, Data.ValueDic[name], false))
                            {
                                ShowStatusText(Const.S_Set + item.dataItemClass.Name + " " + Const.S_Succ, en_state.en_normal);
                            }
                            else
                            {
                                // The failure text comes from the DLMS layer's error message after
                                // the failed set.
                                ShowStatusText(Const.S_Set + item.dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }
                    break;

                case MultiBatchFormMessage.Import:
                    //3、导入数据
                    Data.ValueDic = new Dictionary<string, string>();
                    // Expects the first child of ResultElement to hold one element per item, each
                    // with Name and Value attributes. If an element lacks either attribute, the
                    // indexer returns null and reading Value throws. Duplicate names keep the last
                    // value.
                    elementItem = ResultElement.FirstChild as System.Xml.XmlElement;
                    foreach (System.Xml.XmlElement ele in elementItem.ChildNodes)
                    {
                        string name = ele.Attributes["Name"].Value;
                        string value = ele.Attributes["Value"].Value;
                        if (Data.ValueDic.ContainsKey(name))
                        {
                            Data.ValueDic[name] = value;
                        }
                        else
                        {
                            Data.ValueDic.Add(name, value);
                        }
                    }
                    break;

                case MultiBatchFormMessage.Export:
                    //4、导出数据
                    elementItem = ResultXml.CreateElement("Data");
                    foreach (var item in panelList)
                    {
                        string name = item.dataItemClass.Name + "  (" + item.dataItemClass.OBIS + ")";
                        elementSub = ResultXml.CreateElement("Item");
                        elementSub.SetAttribute("Name", name);
                        if (Data.ValueDic == null || !Data.ValueDic.ContainsKey(name))
                        {
                            elementSub.SetAttribute("Value", "");
                        }
                        else
                        {
                            // Enum panels export the current value of their enum list instead of
                            // the dictionary entry.
                            if (item.bShowEnumInfo)
                            {
                                //注意，这只能在导出之前点击了读取才能有效果
                                elementSub.SetAttribute("Value", item.Get_lstEnumInfo_Value());
                            }
                            else
                            {
                                elementSub.SetAttribute("Value", Data.ValueDic[name]);
                            }
                        }
                        elementItem.AppendChild(elementSub);
                    }
                    ResultElement.AppendChild(elementItem);
                    break;

                case MultiBatchFormMessage.Load:
                    //5、Load数据
                    if (Data.ValueDic != null)
                    {
                        // Only names found in the dictionary are pushed; panels without an entry
                        // keep what they already show.
                        foreach (var item in panelList)
                        {
                            string name = item.dataItemClass.Name + "  (" + item.dataItemClass.OBIS + ")";
                            if (Data.ValueDic.ContainsKey(name))
                            {
                                item.SetResult(Data.ValueDic[name]);
                            }
                        }
                    }
                    break;
            }
        }

        public override object GetMultiBatchData()
        {
            // Returns a boxed copy of the struct; the dictionary inside it is still shared with
            // this form.
            return Data;
        }

        public override void SetMultiBatchData(object data)
        {
            if (data == null) return;
            // A null argument is ignored and the current data is kept; any object that is not a
            // DataStruct makes the cast throw.
            Data = (DataStruct)data;
        }
    }

    /// <summary>
    /// Stacks every visible child control in a single column down the container's display area.
    /// Each control goes at the area's left edge plus its left margin, and below the previous
    /// control plus its own top margin. Example: with the display area at (0, 0), a control 20 high
    /// with all margins 3 is placed at (3, 3), and the next control starts from y = 3 + 20 + 3 =
    /// 26.
    /// </summary>
    public class FlowLayout : System.Windows.Forms.Layout.LayoutEngine
    {
        public override bool Layout(object container, System.Windows.Forms.LayoutEventArgs layoutEventArgs)
        {
            System.Windows.Forms.Control parent = container as System.Windows.Forms.Control;
            System.Drawing.Rectangle displayRect = parent.DisplayRectangle;
            System.Drawing.Point nextControlLocation = displayRect.Location;
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                if (c.Visible)
                {
                    nextControlLocation.Offset(c.Margin.Left, c.Margin.Top);
                    c.Location = nextControlLocation;
                    nextControlLocation.X = displayRect.X;
                    nextControlLocation.Y += c.Height + c.Margin.Bottom;
                }
            }
            // Returning false tells the parent's container that it does not need to run layout
            // again.
            return false;
        }
    }
}
