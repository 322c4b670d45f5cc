/*
 * Reads transformer ratio items and per-phase voltage sag and swell counters, with their
 * thresholds, from a meter through the dlmsoper inherited from ReadInstantParam, and shows them on
 * two tabs added to the base tab control. The read button handler chooses the work by the selected
 * tab. On the CT/PT tab it reads the four items in itemList and rebuilds lv_CTPT. On the Counter
 * tab it reads the 49 items in dataItemList and invalidates the tab, so the paint handler draws
 * three phase panels from the items' Result text. Both lists are filled only by the two-argument
 * constructor. The DataItem fields keep their last Result between reads, so the list and the
 * panels show whatever the most recent read left there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo;
using Const = SmartSet.Const;
using Melsazo.DLMS;
using DAL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms
{
    /// <summary>
    /// ReadInstantParam supplies tabControlBaseState, btn_read, lv_Result, imageList1, dlmsoper and
    /// the status and progress helpers used below; the class is not partial, so these are inherited
    /// rather than declared here.
    /// </summary>
    public class PPBasicStatusForm : ReadInstantParam
    {
        /// <summary>
        /// Each paint of the Counter tab replaces these three panel painters, and nothing else
        /// reads them.
        /// </summary>
        private DrawPahse drawPhaseL1;
        private DrawPahse drawPhaseL2;
        private DrawPahse drawPhaseL3;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The read handler compares these tab pages by reference with
        /// tabControlBaseState.SelectedTab, so a new tab page needs its own branch there.
        /// </summary>
        private System.Windows.Forms.TabPage tab_CTPT;
        private System.Windows.Forms.ListView lv_CTPT;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.TabPage tab_Counter;

        /// <summary>
        /// These four items are public, and lv_CTPT lists them in the order PopulateItemList adds
        /// them: CT numerator, CT denominator, PT numerator, PT denominator.
        /// </summary>
        public DataItem CTNumerator = new DataItem("CT - numerator", "1.0.0.4.2.255", 1, 2, RegisterType.DoubleLong, "--");
        public DataItem CTDenominator = new DataItem("CT - denominator", "1.0.0.4.5.255", 1, 2, RegisterType.DoubleLong, "--");
        public DataItem PTNumerator = new DataItem("PT - numerator", "1.0.0.4.3.255", 1, 2, RegisterType.DoubleLong, "--");
        public DataItem PTDenominator = new DataItem("PT - denominator", "1.0.0.4.6.255", 1, 2, RegisterType.DoubleLong, "--");
        /// <summary>
        /// PopulateItemList fills this list. A second call would add the same four items again, and
        /// each would then be read and listed twice.
        /// </summary>
        public System.Collections.Generic.List<DataItem> itemList = new List<DataItem>();
        #region for ST tab
        /// <summary>
        /// The reference voltage and the two sag and two swell levels are shared by all three phase
        /// panels. These items, and the eight time thresholds below, pass 3 as the third
        /// constructor argument, where the counters and CT/PT items pass 1.
        /// </summary>
        DataItem referVoltage = new DataItem("", "1.0.0.6.4.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem thresholdForVoltageSag1 = new DataItem("", "1.0.12.31.1.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem thresholdForVoltageSag2 = new DataItem("", "1.0.12.31.2.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem thresholdForVoltageSwell1 = new DataItem("", "1.0.12.35.1.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem thresholdForVoltageSwell2 = new DataItem("", "1.0.12.35.2.255", 3, 2, RegisterType.DoubleLong, "--");

        /// <summary>
        /// The four sag and four swell time thresholds fill the same argument positions in all
        /// three DrawPahse calls.
        /// </summary>
        DataItem timeThresholdForVoltageSag1 = new DataItem("", "1.0.12.43.1.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem timeThresholdForVoltageSag2 = new DataItem("", "1.0.12.43.2.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem timeThresholdForVoltageSag3 = new DataItem("", "1.0.12.43.3.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem timeThresholdForVoltageSag4 = new DataItem("", "1.0.12.43.4.255", 3, 2, RegisterType.DoubleLong, "--");

        DataItem timeThresholdForVoltageSwell1 = new DataItem("", "1.0.12.44.1.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem timeThresholdForVoltageSwell2 = new DataItem("", "1.0.12.44.2.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem timeThresholdForVoltageSwell3 = new DataItem("", "1.0.12.44.3.255", 3, 2, RegisterType.DoubleLong, "--");
        DataItem timeThresholdForVoltageSwell4 = new DataItem("", "1.0.12.44.4.255", 3, 2, RegisterType.DoubleLong, "--");

        /// <summary>
        /// Each phase has six sag counters and six swell counters. The L1, L2 and L3 groups differ
        /// only in the third group of the code string (32, 52, 72), and each group feeds only its
        /// own panel.
        /// </summary>
        DataItem numberOfVoltageSagL1_1 = new DataItem("", "1.0.32.32.0.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL1_2 = new DataItem("", "1.0.32.32.1.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL1_3 = new DataItem("", "1.0.32.32.2.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL1_4 = new DataItem("", "1.0.32.32.3.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL1_5 = new DataItem("", "1.0.32.32.4.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL1_6 = new DataItem("", "1.0.32.32.5.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL1_1 = new DataItem("", "1.0.32.36.0.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL1_2 = new DataItem("", "1.0.32.36.1.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL1_3 = new DataItem("", "1.0.32.36.2.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL1_4 = new DataItem("", "1.0.32.36.3.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL1_5 = new DataItem("", "1.0.32.36.4.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL1_6 = new DataItem("", "1.0.32.36.5.255", 1, 2, RegisterType.DoubleLong, "--");

        DataItem numberOfVoltageSagL2_1 = new DataItem("", "1.0.52.32.0.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL2_2 = new DataItem("", "1.0.52.32.1.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL2_3 = new DataItem("", "1.0.52.32.2.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL2_4 = new DataItem("", "1.0.52.32.3.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL2_5 = new DataItem("", "1.0.52.32.4.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL2_6 = new DataItem("", "1.0.52.32.5.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL2_1 = new DataItem("", "1.0.52.36.0.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL2_2 = new DataItem("", "1.0.52.36.1.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL2_3 = new DataItem("", "1.0.52.36.2.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL2_4 = new DataItem("", "1.0.52.36.3.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL2_5 = new DataItem("", "1.0.52.36.4.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL2_6 = new DataItem("", "1.0.52.36.5.255", 1, 2, RegisterType.DoubleLong, "--");

        DataItem numberOfVoltageSagL3_1 = new DataItem("", "1.0.72.32.0.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL3_2 = new DataItem("", "1.0.72.32.1.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL3_3 = new DataItem("", "1.0.72.32.2.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL3_4 = new DataItem("", "1.0.72.32.3.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL3_5 = new DataItem("", "1.0.72.32.4.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSagL3_6 = new DataItem("", "1.0.72.32.5.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL3_1 = new DataItem("", "1.0.72.36.0.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL3_2 = new DataItem("", "1.0.72.36.1.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL3_3 = new DataItem("", "1.0.72.36.2.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL3_4 = new DataItem("", "1.0.72.36.3.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL3_5 = new DataItem("", "1.0.72.36.4.255", 1, 2, RegisterType.DoubleLong, "--");
        DataItem numberOfVoltageSwellL3_6 = new DataItem("", "1.0.72.36.5.255", 1, 2, RegisterType.DoubleLong, "--");
        

        /// <summary>
        /// Holds all 49 Counter-tab items: 1 reference, 4 level thresholds, 8 time thresholds, 18
        /// sag counters and 18 swell counters. Reads follow the Add order, which puts all sags
        /// before all swells, not the field declaration order.
        /// </summary>
        private System.Collections.Generic.List<DataItem> dataItemList = new List<DataItem>();

        #endregion

        /// <summary>
        /// This overload builds the controls but never fills itemList or dataItemList, so a read
        /// started from a form built this way finds empty lists and reads nothing.
        /// </summary>
        public PPBasicStatusForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the operator and meter before this body runs. Only this
        /// overload fills the item lists, so reads that actually fetch data depend on it.
        /// </summary>
        public PPBasicStatusForm(BLL.DLMSOperator _dlmsoper, MeterClass _meter)
            : base(_dlmsoper, _meter)
        {
            InitializeComponent();
            PopulateItemList();
        }

        /// <summary>
        /// The null checks always pass here, because the field initializers create both lists
        /// before any constructor body runs.
        /// </summary>
        private void PopulateItemList()
        {
            if (itemList != null)
            {
                itemList.Add(CTNumerator);
                itemList.Add(CTDenominator);
                itemList.Add(PTNumerator);
                itemList.Add(PTDenominator);
            }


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
        /// Dispatches the shared read button by the selected tab: it reads first, then refreshes
        /// the display.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Start and End get the same button. End sits in finally, so it runs after a failed
            // read too.
            Global.Start((Button)sender, this);
            try
            {
                // Any other selected tab, such as one defined in the base form, matches neither
                // branch, and nothing is read here.
                if (tabControlBaseState.SelectedTab == this.tab_CTPT)
                {
                    ReadCTPT();
                    ShowCTPT();
                }
                else if(tabControlBaseState.SelectedTab==this.tab_Counter)
                {
                    ReadSagSwell();
                    ShowSagSwell();
                }
            }
            catch (Exception ex)
            {
                // A throwing Read stops its loop at that item. Earlier items keep their new
                // results, later ones keep their old ones, and the Show call is skipped, so only
                // the message appears.
                ShowStatusText(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Invalidate only queues a repaint; tab_SagSwell_Paint draws from the current results when
        /// the tab next paints.
        /// </summary>
        private void ShowSagSwell()
        {
            tab_Counter.Invalidate();
        }

        private void ReadSagSwell()
        {
            // The status line joins the read prefix and the tab caption, so the caption "Counter"
            // appears in the message.
            ShowStatusText(Const.S_Read + tab_Counter.Text);


            if(dataItemList!=null)
            {
                foreach(DataItem item in dataItemList)
                {
                    item.Read(dlmsoper, true);
                    // Called with 2 after each of the 49 reads and with 0 once at the end. If a
                    // read throws, the 0 call and the finish message are both skipped.
                    this.UpdateProgress(2);
                }
                this.UpdateProgress(0);
                ShowStatusText(Const.S_Finish);
            }
        }

        /// <summary>
        /// Clearing first makes repeated reads replace the rows instead of appending. Each row is
        /// Name then Result, matching the Item and Value columns.
        /// </summary>
        private void ShowCTPT()
        {
            lv_CTPT.Items.Clear();
            if (itemList != null)
            {
                foreach (var item in itemList)
                {
                    lv_CTPT.Items.Add(new ListViewItem(new string[] { item.Name, item.Result }));
                }
            }
        }
        /// <summary>
        /// Unlike ReadSagSwell, this sets no status text and reports no progress.
        /// </summary>
        private void ReadCTPT()
        {
            if (itemList != null)
            {
                foreach (var item in itemList)
                {
                    item.Read(dlmsoper, true);
                }
            }
           
        }

        /// <summary>
        /// Runs on every repaint of the Counter tab, including repaints before any read, so it
        /// draws whatever Result each item holds at that moment.
        /// </summary>
        private void tab_SagSwell_Paint(object sender, PaintEventArgs e)
        {
            int pointX = tab_Counter.Width;
            int y = tab_Counter.Height;

            // Splits the tab height into thirds. With the designer height of 491, seg1 is 163 and
            // seg2 is 327, since 982 / 3 truncates.
            int seg1 = y / 3;
            int seg2 = y * 2 / 3;

            {
                // All three panels use x = 100 and width argument Bounds.Width - 100 (542 for
                // 642). The top values are 60, seg1 + 60 and seg2 + 60 (60, 223, 387 at height
                // 491), and the fourth arguments are seg1 - 20, seg2 - 20 and y - 20 (143, 307,
                // 471). Only the twelve counters change between the calls; the thirteen threshold
                // values are identical.
                drawPhaseL1 = new DrawPahse(e.Graphics, "Phase L1", 100, 60, tab_Counter.Bounds.Width - 100, seg1 - 20, numberOfVoltageSagL1_1.Result, numberOfVoltageSagL1_2.Result, numberOfVoltageSagL1_3.Result, numberOfVoltageSagL1_4.Result, numberOfVoltageSagL1_5.Result, numberOfVoltageSagL1_6.Result, numberOfVoltageSwellL1_1.Result, numberOfVoltageSwellL1_2.Result, numberOfVoltageSwellL1_3.Result, numberOfVoltageSwellL1_4.Result, numberOfVoltageSwellL1_5.Result, numberOfVoltageSwellL1_6.Result, referVoltage.Result, thresholdForVoltageSag1.Result, thresholdForVoltageSag2.Result, thresholdForVoltageSwell1.Result, thresholdForVoltageSwell2.Result, timeThresholdForVoltageSag1.Result, timeThresholdForVoltageSag2.Result, timeThresholdForVoltageSag3.Result, timeThresholdForVoltageSag4.Result, timeThresholdForVoltageSwell1.Result, timeThresholdForVoltageSwell2.Result, timeThresholdForVoltageSwell3.Result, timeThresholdForVoltageSwell4.Result);
                // Draw runs inside the handler, while e.Graphics from this paint event is in use.
                drawPhaseL1.Draw();
            }

            {
                drawPhaseL2 = new DrawPahse(e.Graphics, "Phase L2", 100, seg1 + 60, tab_Counter.Bounds.Width - 100, seg2 - 20,  numberOfVoltageSagL2_1.Result, numberOfVoltageSagL2_2.Result, numberOfVoltageSagL2_3.Result, numberOfVoltageSagL2_4.Result, numberOfVoltageSagL2_5.Result, numberOfVoltageSagL2_6.Result, numberOfVoltageSwellL2_1.Result, numberOfVoltageSwellL2_2.Result, numberOfVoltageSwellL2_3.Result, numberOfVoltageSwellL2_4.Result, numberOfVoltageSwellL2_5.Result, numberOfVoltageSwellL2_6.Result, referVoltage.Result, thresholdForVoltageSag1.Result, thresholdForVoltageSag2.Result, thresholdForVoltageSwell1.Result, thresholdForVoltageSwell2.Result, timeThresholdForVoltageSag1.Result, timeThresholdForVoltageSag2.Result, timeThresholdForVoltageSag3.Result, timeThresholdForVoltageSag4.Result, timeThresholdForVoltageSwell1.Result, timeThresholdForVoltageSwell2.Result, timeThresholdForVoltageSwell3.Result, timeThresholdForVoltageSwell4.Result);
                drawPhaseL2.Draw();
            }

            {
                drawPhaseL3 = new DrawPahse(e.Graphics, "Phase L3", 100, seg2 + 60, tab_Counter.Bounds.Width - 100, y - 20, numberOfVoltageSagL3_1.Result, numberOfVoltageSagL3_2.Result, numberOfVoltageSagL3_3.Result, numberOfVoltageSagL3_4.Result, numberOfVoltageSagL3_5.Result, numberOfVoltageSagL3_6.Result, numberOfVoltageSwellL3_1.Result, numberOfVoltageSwellL3_2.Result, numberOfVoltageSwellL3_3.Result, numberOfVoltageSwellL3_4.Result, numberOfVoltageSwellL3_5.Result, numberOfVoltageSwellL3_6.Result, referVoltage.Result, thresholdForVoltageSag1.Result, thresholdForVoltageSag2.Result, thresholdForVoltageSwell1.Result, thresholdForVoltageSwell2.Result, timeThresholdForVoltageSag1.Result, timeThresholdForVoltageSag2.Result, timeThresholdForVoltageSag3.Result, timeThresholdForVoltageSag4.Result, timeThresholdForVoltageSwell1.Result, timeThresholdForVoltageSwell2.Result, timeThresholdForVoltageSwell3.Result, timeThresholdForVoltageSwell4.Result);
                drawPhaseL3.Draw();
            }
        }

        /// <summary>
        /// The designer sets lv_CTPT.OwnerDraw to true, so headers and cells appear only through
        /// these handlers. They forward to the base lv_Result handlers, so both lists are drawn
        /// alike.
        /// </summary>
        private void lv_CTPT_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            lv_Result_DrawColumnHeader(sender, e);
        }

        private void lv_CTPT_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            lv_Result_DrawSubItem(sender, e);
        }

        private void PPBasicStatusForm_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Releases the designer container when disposing from code, then lets the base form
        /// release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab_CTPT = new System.Windows.Forms.TabPage();
            this.lv_CTPT = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.tab_Counter = new System.Windows.Forms.TabPage();
            this.tabControlBaseState.SuspendLayout();
            this.tab_CTPT.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlBaseState
            // 
            this.tabControlBaseState.Controls.Add(this.tab_CTPT);
            this.tabControlBaseState.Controls.Add(this.tab_Counter);
            this.tabControlBaseState.Size = new System.Drawing.Size(633, 519);
            this.tabControlBaseState.Controls.SetChildIndex(this.tab_Counter, 0);
            this.tabControlBaseState.Controls.SetChildIndex(this.tab_CTPT, 0);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(355, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // lv_Result
            // 
            this.lv_Result.Size = new System.Drawing.Size(619, 485);
            // 
            // tab_CTPT
            // 
            this.tab_CTPT.Controls.Add(this.lv_CTPT);
            this.tab_CTPT.Location = new System.Drawing.Point(4, 24);
            this.tab_CTPT.Name = "tab_CTPT";
            this.tab_CTPT.Padding = new System.Windows.Forms.Padding(3);
            this.tab_CTPT.Size = new System.Drawing.Size(642, 491);
            this.tab_CTPT.TabIndex = 2;
            this.tab_CTPT.Text = "CT/PT";
            this.tab_CTPT.UseVisualStyleBackColor = true;
            // 
            // lv_CTPT
            // 
            this.lv_CTPT.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10});
            this.lv_CTPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CTPT.FullRowSelect = true;
            this.lv_CTPT.GridLines = true;
            this.lv_CTPT.Location = new System.Drawing.Point(3, 3);
            this.lv_CTPT.Name = "lv_CTPT";
            this.lv_CTPT.OwnerDraw = true;
            this.lv_CTPT.Size = new System.Drawing.Size(636, 485);
            this.lv_CTPT.SmallImageList = this.imageList1;
            this.lv_CTPT.TabIndex = 3;
            this.lv_CTPT.UseCompatibleStateImageBehavior = false;
            this.lv_CTPT.View = System.Windows.Forms.View.Details;
            this.lv_CTPT.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_CTPT_DrawColumnHeader);
            this.lv_CTPT.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_CTPT_DrawSubItem);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Item";
            this.columnHeader9.Width = 288;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Value";
            this.columnHeader10.Width = 318;
            // 
            // tab_Counter
            // 
            this.tab_Counter.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Counter.Location = new System.Drawing.Point(4, 24);
            this.tab_Counter.Name = "tab_Counter";
            this.tab_Counter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Counter.Size = new System.Drawing.Size(642, 491);
            this.tab_Counter.TabIndex = 3;
            this.tab_Counter.Text = "Counter";
            this.tab_Counter.Paint += new System.Windows.Forms.PaintEventHandler(this.tab_SagSwell_Paint);
            // 
            // PPBasicStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "PPBasicStatusForm";
            this.Load += new System.EventHandler(this.PPBasicStatusForm_Load);
            this.tabControlBaseState.ResumeLayout(false);
            this.tab_CTPT.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        
        #endregion


       
    }
}
