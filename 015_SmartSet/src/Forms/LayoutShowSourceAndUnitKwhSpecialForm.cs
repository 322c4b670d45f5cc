/*
 * Shows energy register values scaled by 1000 with kilo units, reusing the source-and-unit form
 * layout. The form declares its own `commonPanelList` of `uc_SourceAndUnitKwhSpecial` panels,
 * which hides the base field, and overrides `InitPanelList` and `ReadDataItemList` to work with
 * it. The base constructor calls `InitPanelList`, so this list is filled before this class's
 * constructor body runs. Each panel's `ReadOBISValue` divides the raw register value and the value
 * part of the unit text by 1000, then turns the unit into its kilo form.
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
using SmartSet.Forms.Opal;

namespace SmartSet.Forms
{
    public class LayoutShowSourceAndUnitKwhSpecialForm : LayoutShowSourceAndUnitForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hides the base field; only the two overrides in this class use this list.
        /// </summary>
        public List<uc_SourceAndUnitKwhSpecial> commonPanelList = new List<uc_SourceAndUnitKwhSpecial>();

        public LayoutShowSourceAndUnitKwhSpecialForm(CommonListClass CommListClass, DLMSOperator DlmsOper)
            : base(CommListClass, DlmsOper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs from the base constructor. Field initializers of this class run before that
        /// constructor, so this list already exists here.
        /// </summary>
        protected override void InitPanelList()
        {
            foreach (Read.DataItem dataitem in this.dataItemList)
            {
                uc_SourceAndUnitKwhSpecial ucItem = this.CreateSourceAndUnitKwhSpecial(dataitem);

                this.commonPanelList.Add(ucItem);

                ucItem.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(ucItem);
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

        protected uc_SourceAndUnitKwhSpecial CreateSourceAndUnitKwhSpecial(Read.DataItem DataItem)
        {
            return new uc_SourceAndUnitKwhSpecial(DataItem, this.dlmsOper);
        }
        
        public override void ReadDataItemList()
        {
            foreach (uc_SourceAndUnitKwhSpecial ucitem in this.commonPanelList)
            {
                // Same stopping rule as the base form: the Deer build reads every item, while
                // other builds stop at the first failed read.
                if (Global.IsDeerVersion == true)
                    ucitem.ReadOBISValue();
                else
                {
                    if (!ucitem.ReadOBISValue())
                        return;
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "LayoutShowSourceAndUnitKwhSpecialForm";
        }
    }

    public class uc_SourceAndUnitKwhSpecial : uc_SourceAndUnit 
    {
        public override bool ReadOBISValue()
        {
            // With the Read button hidden, nothing is read, but the method reports success so a
            // list read carries on to the next item.
            if (this.btn_Read.Visible == false)
            {
                return true;
            }

            this.SetImageStatus(en_state.en_none);

            if (this.dataItemClass != null)
            {
                if (this.dataItemClass.Read(this.dlmsOper))
                {
                    // The raw register value is divided by 1000 and shown with three decimals; for
                    // example, 12345 becomes "12.345". The conversion uses the current culture.
                    this.tb_value.Text = (Convert.ToDouble(dlmsOper.GetClassDLMS.classRegister.Value) / 1000).ToString("f3");

                    // `Result` must hold a number and a unit separated by spaces. For example,
                    // "12345 Wh" becomes "12.345 Kwh"; "varh" and "Varh" become "Kvarh", and "VAh"
                    // becomes "Kvah". With fewer than two tokens, the indexing throws.
                    string[] strs = this.dataItemClass.Result.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    this.tb_ValueWithUnit.Text = ((Convert.ToDouble(strs[0]) / 1000).ToString("f3") + " " + strs[1].Replace("Wh", "Kwh").Replace("varh", "Kvarh").Replace("Varh", "Kvarh").Replace("VAh", "Kvah"));

                    this.ShowStatusText("Read " + dataItemClass.Name + " OK.", en_state.en_normal);
                    this.SetImageStatus(en_state.en_normal);
                    return true;
                }
                else
                {
                    this.ShowStatusText("Read " + this.dataItemClass.Name + " failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error );
                    this.SetImageStatus(en_state.en_error);
                    return false;
                }
            }
            // A panel without a data item reports failure without touching the meter.
            return false;
        }

        public uc_SourceAndUnitKwhSpecial(Read.DataItem dataitem, DLMSOperator dlmsoper)
            : base(dataitem, dlmsoper)
        {
        }
    }
}
