/*
 * Reads voltage sag and swell settings and event counters from a meter and draws them as three
 * per-phase diagrams on a tab page. Each setting and counter is a DataItem field keyed by an
 * OBIS-style code, and the constructor collects all forty-nine of them into dataItemList. Clicking
 * the read button calls Read on each list entry in order through the shared DLMSOperator,
 * bracketed by Global.Start and Global.End. The tab's Paint handler builds one DrawPahse per phase
 * and draws it. Each DrawPahse gets that phase's twelve counter Results plus the thirteen settings
 * common to every phase, so the picture shows whatever Result held at the last repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.DbAcs;
using SmartSet.Common;
using System.Security.Policy;
using System.Windows.Forms.DataVisualization.Charting;
using SmartSet.Common.Forms;
using CommonForm = SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Tab page form whose state is the set of DataItem fields below; reading fills their Result
    /// values and painting consumes them, with no other data passed between the two handlers.
    /// </summary>
    public class DiBSagSwellForm : TabPageForm
    {
        /// <summary>
        /// Meter connection handed to every DataItem.Read call in btn_read_Click; it is stored as
        /// given, so it must be usable by the time the button is clicked.
        /// </summary>
        private DLMSOperator dlmsOper;
        private MeterClass meterClass;
        /// <summary>
        /// Single reference value shared by all three phase drawings. Every DataItem here follows
        /// one pattern: an empty first argument, an OBIS-style code, two numbers,
        /// RegisterType.Undefined and a preset string; settings carry preset text such as "220" or
        /// "10%", while counters carry "--".
        /// </summary>
        private DataItem referVoltage = new DataItem("", "1.0.0.6.4.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "220");
        /// <summary>
        /// Sag and swell level thresholds, numbered 1 and 2 in the last varying code group and
        /// passed unchanged to every phase.
        /// </summary>
        private DataItem thresholdForVoltageSag1 = new DataItem("", "1.0.12.31.1.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "10%");
        private DataItem thresholdForVoltageSag2 = new DataItem("", "1.0.12.31.2.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "15%");
        private DataItem thresholdForVoltageSwell1 = new DataItem("", "1.0.12.35.1.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "10%");
        private DataItem thresholdForVoltageSwell2 = new DataItem("", "1.0.12.35.2.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "15%");
        /// <summary>
        /// Four duration thresholds each for sags and swells, also shared by all phases; DrawPahse
        /// receives them in order 1 to 4 after the level thresholds.
        /// </summary>
        private DataItem timeThresholdForVoltageSag1 = new DataItem("", "1.0.12.43.1.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "1S");
        private DataItem timeThresholdForVoltageSag2 = new DataItem("", "1.0.12.43.2.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "3S");
        private DataItem timeThresholdForVoltageSag3 = new DataItem("", "1.0.12.43.3.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "20S");
        private DataItem timeThresholdForVoltageSag4 = new DataItem("", "1.0.12.43.4.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "60S");
        private DataItem timeThresholdForVoltageSwell1 = new DataItem("", "1.0.12.44.1.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "1S");
        private DataItem timeThresholdForVoltageSwell2 = new DataItem("", "1.0.12.44.2.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "3S");
        private DataItem timeThresholdForVoltageSwell3 = new DataItem("", "1.0.12.44.3.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "20S");
        private DataItem timeThresholdForVoltageSwell4 = new DataItem("", "1.0.12.44.4.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "60S");
        /// <summary>
        /// Event counters, six per kind per phase. Codes for one phase share the third group (32,
        /// 52 or 72 for L1, L2, L3), the fourth group separates sag (32) from swell (36), and the
        /// fifth group runs 0 to 5 while the field suffix runs 1 to 6.
        /// </summary>
        private DataItem numberOfVoltageSagL1_1 = new DataItem("", "1.0.32.32.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL1_2 = new DataItem("", "1.0.32.32.1.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL1_3 = new DataItem("", "1.0.32.32.2.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL1_4 = new DataItem("", "1.0.32.32.3.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL1_5 = new DataItem("", "1.0.32.32.4.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL1_6 = new DataItem("", "1.0.32.32.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL1_1 = new DataItem("", "1.0.32.36.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL1_2 = new DataItem("", "1.0.32.36.1.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL1_3 = new DataItem("", "1.0.32.36.2.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL1_4 = new DataItem("", "1.0.32.36.3.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL1_5 = new DataItem("", "1.0.32.36.4.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL1_6 = new DataItem("", "1.0.32.36.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL2_1 = new DataItem("", "1.0.52.32.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL2_2 = new DataItem("", "1.0.52.32.1.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL2_3 = new DataItem("", "1.0.52.32.2.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL2_4 = new DataItem("", "1.0.52.32.3.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL2_5 = new DataItem("", "1.0.52.32.4.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL2_6 = new DataItem("", "1.0.52.32.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL2_1 = new DataItem("", "1.0.52.36.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL2_2 = new DataItem("", "1.0.52.36.1.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL2_3 = new DataItem("", "1.0.52.36.2.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL2_4 = new DataItem("", "1.0.52.36.3.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL2_5 = new DataItem("", "1.0.52.36.4.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL2_6 = new DataItem("", "1.0.52.36.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL3_1 = new DataItem("", "1.0.72.32.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL3_2 = new DataItem("", "1.0.72.32.1.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL3_3 = new DataItem("", "1.0.72.32.2.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL3_4 = new DataItem("", "1.0.72.32.3.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL3_5 = new DataItem("", "1.0.72.32.4.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSagL3_6 = new DataItem("", "1.0.72.32.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL3_1 = new DataItem("", "1.0.72.36.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL3_2 = new DataItem("", "1.0.72.36.1.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL3_3 = new DataItem("", "1.0.72.36.2.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL3_4 = new DataItem("", "1.0.72.36.3.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL3_5 = new DataItem("", "1.0.72.36.4.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private DataItem numberOfVoltageSwellL3_6 = new DataItem("", "1.0.72.36.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");

        /// <summary>
        /// Read order for btn_read_Click, filled once by PopulateDataItemList; the painting code
        /// never uses it and reads Result from the fields instead.
        /// </summary>
        private List<DataItem> dataItemList = new List<DataItem>();

        /// <summary>
        /// InitializeComponent runs first to attach the Click and Paint handlers; the list is then
        /// filled from the fields, which are already initialized by their declarations.
        /// </summary>
        public DiBSagSwellForm(DLMSOperator dlmsoper, MeterClass meterclass)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.meterClass = meterclass;
            PopulateDataItemList();
        }

        /// <summary>
        /// Adds the forty-nine fields in read order: reference voltage, level thresholds, duration
        /// thresholds, then every sag counter for L1 to L3 and every swell counter for L1 to L3.
        /// This differs from the field order, where sag and swell alternate per phase. Nothing
        /// guards against a second call, which would add each item again and read it twice.
        /// </summary>
        private void PopulateDataItemList()
        {
            if (dataItemList != null)
            {
                dataItemList.Add(referVoltage);
                dataItemList.Add(thresholdForVoltageSag1);
                dataItemList.Add(thresholdForVoltageSag2);
                dataItemList.Add(thresholdForVoltageSwell1);
                dataItemList.Add(thresholdForVoltageSwell2);
                dataItemList.Add(timeThresholdForVoltageSag1);
                dataItemList.Add(timeThresholdForVoltageSag2);
                dataItemList.Add(timeThresholdForVoltageSag3);
                dataItemList.Add(timeThresholdForVoltageSag4);
                dataItemList.Add(timeThresholdForVoltageSwell1);
                dataItemList.Add(timeThresholdForVoltageSwell2);
                dataItemList.Add(timeThresholdForVoltageSwell3);
                dataItemList.Add(timeThresholdForVoltageSwell4);
                dataItemList.Add(numberOfVoltageSagL1_1);
                dataItemList.Add(numberOfVoltageSagL1_2);
                dataItemList.Add(numberOfVoltageSagL1_3);
                dataItemList.Add(numberOfVoltageSagL1_4);
                dataItemList.Add(numberOfVoltageSagL1_5);
                dataItemList.Add(numberOfVoltageSagL1_6);
                dataItemList.Add(numberOfVoltageSagL2_1);
                dataItemList.Add(numberOfVoltageSagL2_2);
                dataItemList.Add(numberOfVoltageSagL2_3);
                dataItemList.Add(numberOfVoltageSagL2_4);
                dataItemList.Add(numberOfVoltageSagL2_5);
                dataItemList.Add(numberOfVoltageSagL2_6);
                dataItemList.Add(numberOfVoltageSagL3_1);
                dataItemList.Add(numberOfVoltageSagL3_2);
                dataItemList.Add(numberOfVoltageSagL3_3);
                dataItemList.Add(numberOfVoltageSagL3_4);
                dataItemList.Add(numberOfVoltageSagL3_5);
                dataItemList.Add(numberOfVoltageSagL3_6);
                dataItemList.Add(numberOfVoltageSwellL1_1);
                dataItemList.Add(numberOfVoltageSwellL1_2);
                dataItemList.Add(numberOfVoltageSwellL1_3);
                dataItemList.Add(numberOfVoltageSwellL1_4);
                dataItemList.Add(numberOfVoltageSwellL1_5);
                dataItemList.Add(numberOfVoltageSwellL1_6);
                dataItemList.Add(numberOfVoltageSwellL2_1);
                dataItemList.Add(numberOfVoltageSwellL2_2);
                dataItemList.Add(numberOfVoltageSwellL2_3);
                dataItemList.Add(numberOfVoltageSwellL2_4);
                dataItemList.Add(numberOfVoltageSwellL2_5);
                dataItemList.Add(numberOfVoltageSwellL2_6);
                dataItemList.Add(numberOfVoltageSwellL3_1);
                dataItemList.Add(numberOfVoltageSwellL3_2);
                dataItemList.Add(numberOfVoltageSwellL3_3);
                dataItemList.Add(numberOfVoltageSwellL3_4);
                dataItemList.Add(numberOfVoltageSwellL3_5);
                dataItemList.Add(numberOfVoltageSwellL3_6);
            }
        }
        /// <summary>
        /// Reads every item in list order; if one Read throws, the loop stops and the items after
        /// it keep their earlier Result. Global.End in finally runs on success and failure alike,
        /// matching the Global.Start call made with the same button and form.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                if (dataItemList != null)
                {
                    foreach (var item in dataItemList)
                    {
                        item.Read(dlmsOper, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the user as an error status; the exception is not
                // rethrown, so the handler returns normally.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }

        }
        /// <summary>
        /// Replaced on every paint with objects built from the current values.
        /// </summary>
        DrawPahse drawPhaseL1;
        DrawPahse drawPhaseL2;
        DrawPahse drawPhaseL3;
        /// <summary>
        /// Rebuilds all three DrawPahse objects on every paint from the current Result values, so
        /// nothing drawn is cached between repaints. The tab height is split into thirds: for a
        /// height of 540, template is 180 and template2 is 360. L1 therefore receives vertical
        /// numbers 60 and 160, L2 240 and 340, and L3 420 and 520, all starting at x 100 with the
        /// tab width minus 100.
        /// </summary>
        private void tabPage1_Paint(object sender, PaintEventArgs e)
        {
            int widthOfSelfPanel = tabPage1.Width;
            int heightOfSelfPanel = tabPage1.Height;
            // Integer division truncates: a height of 500 gives template 166 and template2 333.
            int template = heightOfSelfPanel / 3;
            int template2 = (heightOfSelfPanel * 2) / 3;

            // Argument order DrawPahse expects: graphics, title, four layout numbers, six sag
            // counters, six swell counters, reference voltage, four level thresholds, four sag
            // durations, four swell durations.
            drawPhaseL1 = new DrawPahse(e.Graphics, "Phase L1", 100, 60, tabPage1.Bounds.Width - 100, template - 20,
                numberOfVoltageSagL1_1.Result, numberOfVoltageSagL1_2.Result, numberOfVoltageSagL1_3.Result, numberOfVoltageSagL1_4.Result, numberOfVoltageSagL1_5.Result, numberOfVoltageSagL1_6.Result,
                numberOfVoltageSwellL1_1.Result, numberOfVoltageSwellL1_2.Result, numberOfVoltageSwellL1_3.Result, numberOfVoltageSwellL1_4.Result, numberOfVoltageSwellL1_5.Result, numberOfVoltageSwellL1_6.Result,
                referVoltage.Result, thresholdForVoltageSag1.Result, thresholdForVoltageSag2.Result, thresholdForVoltageSwell1.Result, thresholdForVoltageSwell2.Result,
                timeThresholdForVoltageSag1.Result, timeThresholdForVoltageSag2.Result, timeThresholdForVoltageSag3.Result, timeThresholdForVoltageSag4.Result,
                timeThresholdForVoltageSwell1.Result, timeThresholdForVoltageSwell2.Result, timeThresholdForVoltageSwell3.Result, timeThresholdForVoltageSwell4.Result);
            drawPhaseL1.Draw();
            // Same settings arguments as L1; only the title, the vertical numbers and the counter
            // fields change, so a new shared argument must be added to all three calls.
            drawPhaseL2 = new DrawPahse(e.Graphics, "Phase L2", 100, template + 60, tabPage1.Bounds.Width - 100, template2 - 20,
                numberOfVoltageSagL2_1.Result, numberOfVoltageSagL2_2.Result, numberOfVoltageSagL2_3.Result, numberOfVoltageSagL2_4.Result, numberOfVoltageSagL2_5.Result, numberOfVoltageSagL2_6.Result,
                numberOfVoltageSwellL2_1.Result, numberOfVoltageSwellL2_2.Result, numberOfVoltageSwellL2_3.Result, numberOfVoltageSwellL2_4.Result, numberOfVoltageSwellL2_5.Result, numberOfVoltageSwellL2_6.Result,
                referVoltage.Result, thresholdForVoltageSag1.Result, thresholdForVoltageSag2.Result, thresholdForVoltageSwell1.Result, thresholdForVoltageSwell2.Result,
                timeThresholdForVoltageSag1.Result, timeThresholdForVoltageSag2.Result, timeThresholdForVoltageSag3.Result, timeThresholdForVoltageSag4.Result,
                timeThresholdForVoltageSwell1.Result, timeThresholdForVoltageSwell2.Result, timeThresholdForVoltageSwell3.Result, timeThresholdForVoltageSwell4.Result);
            drawPhaseL2.Draw();
            // L3's second vertical number is the full height minus 20 rather than another third
            // boundary, so the last band reaches near the bottom of the tab.
            drawPhaseL3 = new DrawPahse(e.Graphics, "Phase L3", 100, template2 + 60, tabPage1.Bounds.Width - 100, heightOfSelfPanel - 20,
                numberOfVoltageSagL3_1.Result, numberOfVoltageSagL3_2.Result, numberOfVoltageSagL3_3.Result, numberOfVoltageSagL3_4.Result, numberOfVoltageSagL3_5.Result, numberOfVoltageSagL3_6.Result,
                numberOfVoltageSwellL3_1.Result, numberOfVoltageSwellL3_2.Result, numberOfVoltageSwellL3_3.Result, numberOfVoltageSwellL3_4.Result, numberOfVoltageSwellL3_5.Result, numberOfVoltageSwellL3_6.Result,
                referVoltage.Result, thresholdForVoltageSag1.Result, thresholdForVoltageSag2.Result, thresholdForVoltageSwell1.Result, thresholdForVoltageSwell2.Result,
                timeThresholdForVoltageSag1.Result, timeThresholdForVoltageSag2.Result, timeThresholdForVoltageSag3.Result, timeThresholdForVoltageSag4.Result,
                timeThresholdForVoltageSwell1.Result, timeThresholdForVoltageSwell2.Result, timeThresholdForVoltageSwell3.Result, timeThresholdForVoltageSwell4.Result);
            drawPhaseL3.Draw();
        }

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when called with disposing true, not from a
            // finalizer; the base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "Voltage Sag and Swell";
            this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage1_Paint);
            // 
            // GalvatixSagSwellForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "GalvatixSagSwellForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
