/*
 * Builds a form with one `uc_SourceAndUnit` panel per configured data item, stacked in `pnl_Body`
 * with a splitter after each, and reads or writes all items in list order. On load it decides
 * which buttons to show from the items' show types and the form's own `showType`. When the Set
 * button is shown and an item asks for it, it also prepares a context menu that offers Set to
 * Meter or Save to Bin File. For multi-batch work, `ReciveMessage` uses the `Datas` rows: `Read`
 * collects them from the meter, `Import` takes them from XML, `Export` writes them to XML, and
 * `Load` pushes them into the panels. `GetMultiBatchData` and `SetMultiBatchData` hand the rows
 * between form instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.SelfControl;
using SmartSet.Forms.Configure;
using System.Xml;
using SmartSet.Common.Forms;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms
{
    public class LayoutShowSourceAndUnitForm : LayOutForm
    {
        private System.ComponentModel.IContainer components;

        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();

        /// <summary>
        /// Set to true during `Load` when any data item has `IsShowSaveToBinFile`; `InitSetOption`
        /// builds the context menu only in that case.
        /// </summary>
        private bool IsShowSaveToBinFile = false;

        /// <summary>
        /// Holds one panel per data item, in `dataItemList` order; read, set, PDU and batch
        /// operations all walk this list.
        /// </summary>
        public List<uc_SourceAndUnit> commonPanelList = new List<uc_SourceAndUnit>();

        public LayoutShowSourceAndUnitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// `InitPanelList` runs last because it needs both `dataItemList` and `dlmsOper`. When
        /// `CommListClass` is null, `dataItemList` keeps whatever the base form set.
        /// </summary>
        public LayoutShowSourceAndUnitForm(CommonListClass CommListClass, DLMSOperator DlmsOper)
        {
            InitializeComponent();

            if (CommListClass != null)
            {
                this.dataItemList = CommListClass.dataItemList;
            }
            this.dlmsOper = DlmsOper;

            this.InitPanelList();
        }

        protected virtual void InitPanelList()
        {
            foreach (Read.DataItem dataitem in this.dataItemList)
            {
                uc_SourceAndUnit ucItem = this.CreateSourceAndUnit(dataitem);

                this.commonPanelList.Add(ucItem);

                ucItem.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(ucItem);
                // The net effect of this pair is `BringToFront`, which puts the control at the
                // front of the z-order. WinForms docks from the back forward, so each newly added
                // control docks below the earlier ones, and the splitter added next sits below its
                // item. For items A, B and C the panels show top to bottom as A, splitter, B,
                // splitter, C, splitter.
                ucItem.SendToBack();
                ucItem.BringToFront();

                Splitter sp = new Splitter();
                sp.Height = 4;
                sp.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(sp);
                sp.SendToBack();
                sp.BringToFront();
            }
        }

        public override void ReadDataItemList()
        {
            foreach (uc_SourceAndUnit ucitem in this.commonPanelList)
            {
                // In the Deer build every item is read even when one fails; otherwise the first
                // failed read stops the remaining items.
                if (Global.IsDeerVersion == true)
                    ucitem.ReadOBISValue();
                else
                {
                    if (!ucitem.ReadOBISValue())
                        return;
                }
            }
        }

        private void SetDataItemList()
        {
            foreach (uc_SourceAndUnit ucitem in this.commonPanelList)
            {
                // There is no stop on failure here; an exception from any panel leaves this loop
                // and is reported by `Set`.
                ucitem.SetOBISValue();
            }
        }

        /// <summary>
        /// A virtual factory, so a derived form can supply its own panel type while reusing
        /// `InitPanelList`.
        /// </summary>
        protected virtual uc_SourceAndUnit CreateSourceAndUnit(Read.DataItem DataItem)
        {
            return new uc_SourceAndUnit(DataItem, this.dlmsOper);
        }

        private void LayoutShowSourceAndUnitForm_Load(object sender, EventArgs e)
        {
            this.btn_read.Visible = false;
            this.btn_Set.Visible = false;

            this.IsShowSaveToBinFile = false;

            // The Read button becomes visible if any item is `ST_Read` or `ST_All`, and the Set
            // button if any item is `ST_Set` or `ST_All`.
            foreach (Read.DataItem itm in this.dataItemList)
            {
                if (itm.showType == EN_ShowType.ST_Read || itm.showType == EN_ShowType.ST_All)
                {
                    this.btn_read.Visible = true;
                }

                if (itm.showType == EN_ShowType.ST_Set || itm.showType == EN_ShowType.ST_All)
                {
                    this.btn_Set.Visible = true;
                }

                if (itm.IsShowSaveToBinFile == true)
                {
                    this.IsShowSaveToBinFile = true;
                }
            }

            foreach (uc_SourceAndUnit comm in this.commonPanelList)
            {
                // Each panel gets the form's status delegate and show type, so panel reads report
                // through the form.
                comm.onDelegateRecState = this.onDelegateRecState;
                comm.showType = this.showType;
            }

            // The Set button's visibility from the item loop is replaced here by a choice based
            // only on the form's own `showType`.
            if (this.showType != EN_ShowType.ST_Set && this.showType != EN_ShowType.ST_All)
            {
                this.btn_Set.Visible = false;
            }
            else
            {
                this.btn_Set.Visible = true;
            }

            if (this.btn_Set.Visible == false)
            {
                // Without a Set button, the Read button moves into its place.
                this.btn_read.Location = this.btn_Set.Location;
            }
            else
            {
                this.InitSetOption();
            }

            // The XML save and load buttons appear only in the Rose or Deer build, and only when
            // the Set button is visible.
            if (Global.IsRoseVersion == true || Global.IsDeerVersion == true)
            {
                if (this.btn_Set.Visible==true)
                {
                    this.btnSavetoXML.Visible = true;
                    this.btnLoadFromXML.Visible = true;
                }
                else
                {
                    this.btnSavetoXML.Visible = false;
                    this.btnLoadFromXML.Visible = false;
                }
                            
            }
            else
            {
                this.btnSavetoXML.Visible = false;
                this.btnLoadFromXML.Visible = false;
            }        
        }

        private void InitSetOption()
        {   
            if (this.IsShowSaveToBinFile)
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

                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }
            else
            {
                return;
            }
        }

        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            // Writes every panel's value to the meter, the same path as the plain Set action.
            this.Set();
        }

        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            // Does nothing when the Set button is hidden. `Global.Start` and `Global.End` bracket
            // the work, and `End` sits in `finally` so it runs even after an exception.
            if (this.btn_Set.Visible == false) 
                return;

            Global.Start(this.btn_Set, this);

            try
            {
                this.ReturnSetPdu();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }

        private void Set()
        {
            // An exception from any panel is shown in the status bar and skips the panels after
            // it.
            Global.Start(this.btn_Set, this);

            try
            {
                this.SetDataItemList();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }

        private void ReturnSetPdu()
        {
            foreach (uc_SourceAndUnit itm in this.commonPanelList)
            {
                itm.ReturnSetPdu();
            }
        }
        /// <summary>
        /// One batch row: the panel's group-box caption, the raw value as text, and the displayed
        /// value with its unit.
        /// </summary>
        struct mz
        {
            public string Name;
            public string Value;
            public string ValueWithUnit;
        }
        /// <summary>
        /// Stays null until a batch `Read`, an `Import` or `SetMultiBatchData` fills it.
        /// </summary>
        List<mz> Datas = null;
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            string text = this.tItle;

            XmlElement ParentElement = null;
            XmlElement Element = null;
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    Datas = new List<mz>();
                    foreach (uc_SourceAndUnit item in commonPanelList)
                    {
                        // A row is added whether or not the read succeeded; only the status
                        // message differs.
                        if (item.dataItemClass.Read(dlmsOper))
                        {
                            this.ShowStatusText(String.Format("Read {0} sucess", item.dataItemClass.Name), en_state.en_normal);
                        }
                        else
                        {
                            this.ShowStatusText(String.Format("Read {0} fail", item.dataItemClass.Name), en_state.en_error);
                        }

                    // `Value` is taken from the operator's shared `classRegister`, not from the
                    // item, so it holds whatever the most recent `Get` on that helper left there.
                    mz mzi = new mz() { Name = item.gb_SourceAndUnit.Text, Value = dlmsOper.GetClassDLMS.classRegister.Value.ToString(), ValueWithUnit = item.dataItemClass.Result };
                        Datas.Add(mzi);
                    }
                    break;
                case MultiBatchFormMessage.Set:
                    base.ReciveMessage(MultiBatchFormMessage.Set);
                    break;
                case MultiBatchFormMessage.Import:
                    this.Datas = new List<mz>();
                    // `ResultElement` must have exactly one child, and that child must have
                    // exactly one node per panel. For three panels, that is one `Data` element
                    // containing three `Item` elements.
                    if (ResultElement.FirstChild == null || ResultElement.ChildNodes.Count != 1)
                    {
                        throw new Exception(ResultElement.Attributes["Name"].Value + " format error");
                    }

                    if (ResultElement.FirstChild.ChildNodes.Count != commonPanelList.Count)
                    {
                        throw new Exception(ResultElement.Attributes["Name"].Value + " format error");
                    }
                    ParentElement = (XmlElement)ResultElement.FirstChild;
                    foreach (uc_SourceAndUnit item in commonPanelList)
                    {
                        Element = null;
                        // Items are matched by their `Name` attribute against the panel's
                        // group-box caption; the first match is used. A panel with no match throws
                        // an exception, and no further rows are added.
                        foreach (XmlElement findEle in ParentElement.ChildNodes)
                        {
                            if (findEle.Attributes["Name"].Value == item.gb_SourceAndUnit.Text)
                            {
                                Element = findEle;
                                break;
                            }
                        }
                        if (Element == null)
                        {
                            throw new Exception(ResultElement.Attributes["Name"].Value + " can't find node:"+item.gb_SourceAndUnit.Text);
                        }
                        mz mzi = new mz() { Name = Element.Attributes["Name"].Value, Value = Element.Attributes["Value"].Value, ValueWithUnit = Element.Attributes["ValueWithUnit"].Value };
                        Datas.Add(mzi);
                    }
                    break;
                case MultiBatchFormMessage.Export:

                    // Writes a `Data` element with one `Item` per row, carrying `Name`, `Value`
                    // and `ValueWithUnit`, under `ResultElement`; this is the shape `Import` reads
                    // back. `Datas` must be filled by `Read` or `Import` first.
                    ParentElement = BasicForm.ResultXml.CreateElement("Data");
                    foreach (mz zi in Datas)
                    {                        
                        Element = BasicForm.ResultXml.CreateElement("Item");
                        Element.SetAttribute("Name", zi.Name);
                        Element.SetAttribute("Value", zi.Value);
                        Element.SetAttribute("ValueWithUnit",zi.ValueWithUnit);
                        ParentElement.AppendChild(Element);
                    }
                    ResultElement.AppendChild(ParentElement);
                    break;
                case MultiBatchFormMessage.Load:
                    // Rows are applied only when there is one per panel; otherwise `Datas` is
                    // cleared. There is no `break` after a match, so when names repeat the last
                    // matching row wins.
                    if (Datas != null && Datas.Count == this.commonPanelList.Count)
                    {
                        foreach (uc_SourceAndUnit item in commonPanelList)
                        {
                            foreach (mz zi in Datas)
                            {
                                if (zi.Name == item.gb_SourceAndUnit.Text)
                                {
                                    item.tb_value.Text = zi.Value;
                                    item.tb_ValueWithUnit.Text = zi.ValueWithUnit;
                                }
                            }
                        }
                    }
                    else
                    {
                        Datas = null;
                    }
                    break;
                default:
                    break;
            }
        }

        public override object GetMultiBatchData()
        {
            return Datas;
        }

        public override void SetMultiBatchData(object data)
        {
            // Only an exact `List<mz>` is accepted; any other object, or null, leaves `Datas`
            // unchanged.
            if (data == null || data.GetType() != typeof(List<mz>))
            {
                return;
            }
            Datas = data as List<mz>;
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
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.btn_read.Location = new System.Drawing.Point(398, 4);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "LayoutShowSourceAndUnitForm";
            this.Text = "LayoutShowSourceAndUnitForm";
            this.Load += new System.EventHandler(this.LayoutShowSourceAndUnitForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
