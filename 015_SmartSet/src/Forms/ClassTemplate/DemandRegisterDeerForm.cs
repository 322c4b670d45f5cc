/*
 * Shows one DemandRegisterDeerPanel per register of a DemandRegisterListClass inside the base
 * form's pnl_Body, reads them all on request and exports what they show. The constructor stores
 * the register list and the DLMSOperator, then InitPanelList builds the panels, giving each the
 * same operator and sending its status messages to this form's ShowStatusText.
 * ReadDemandRegisterList walks the same panel list in creation order. Export does not read the
 * meter: GetControls copies the text already shown in each panel's named child controls into a
 * temporary ListView, and ExportExcelClass writes that out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using System.ComponentModel;
using SmartSet.Forms.Read;
using SmartSet.Common;
using SmartSet.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterDeerForm : DemandRegisterForm
    {
        public DemandRegisterDeerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shares the list object held by the DemandRegisterListClass passed in. It stays an empty
        /// list when that argument is null, so InitPanelList then creates no panels.
        /// </summary>
        private List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();
        /// <summary>
        /// Panels in creation order, matching demandRegisterList; ReadDemandRegisterList walks this
        /// list rather than the controls on screen.
        /// </summary>
        private List<DemandRegisterDeerPanel> commonPanelList = new List<DemandRegisterDeerPanel>();
        private DLMSOperator dlmsOper;
        /// <summary>
        /// The base constructor runs first with the same arguments. InitPanelList is called last so
        /// that the register list and operator are already set when the panels are built.
        /// </summary>
        public DemandRegisterDeerForm(DemandRegisterListClass DemandRegisterListClass, DLMSOperator DlmsOper)
            : base(DemandRegisterListClass, DlmsOper)
        {
            InitializeComponent();

            if (DemandRegisterListClass != null)
            {
                this.demandRegisterList = DemandRegisterListClass.demandRegisterList;
            }

            this.dlmsOper = DlmsOper;

            InitPanelList();
        }

        protected override void InitPanelList()
        {
            foreach (DemandRegisterClass obj in demandRegisterList)
            {
                DemandRegisterDeerPanel panel = new DemandRegisterDeerPanel(obj, dlmsOper);
                // The panel's and its register's messages go to this form's status bar.
                panel.DelegateRecvState = ShowStatusText;

                commonPanelList.Add(panel);

                // The panel ends at the front of pnl_Body's z-order (index 0), because
                // BringToFront follows SendToBack. Top docking lays out from the back of that
                // order, so each new panel lands below the earlier ones and the panels read top to
                // bottom in list order.
                panel.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(panel);
                panel.SendToBack();
                panel.BringToFront();
            }
        }

        protected override void ReadDemandRegisterList()
        {
            // Panels are read one after another. An exception from one panel's ReadDemandRegister
            // leaves this loop, so the panels after it are not read.
            foreach (DemandRegisterDeerPanel panel in commonPanelList)
            {
                panel.ReadDemandRegister();
            }
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            // The ListView is never shown; it only carries the five column headers and the rows to
            // the exporter.
            ListView listview = new ListView();

            listview.Columns.Add("Name");

            listview.Columns.Add("Current Average Value");

            listview.Columns.Add("Last Average Value");

            listview.Columns.Add("Capture Time");

            listview.Columns.Add("Start Time Current");

            // Rows are taken from the screen before the button is locked, so the export holds what
            // the panels showed at click time, including values left by a failed read.
            GetControls(listview, this.Controls);


            Global.Start((Button)sender, this);
            try
            {
                ExportExcelClass excelClass = new ExportExcelClass(onDelegateProgress);

                // The parent control's text is passed along with the rows. "Export OK" appears
                // only when the exporter returns true; a false result leaves the status text
                // unchanged.
                if (excelClass.ExportListViewToExcelorCSVorTXT(listview, this.Parent.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                // Runs even after an exception, pairing with Global.Start on the same button.
                Global.End((Button)sender, this);
            }

        }


        /// <summary>
        /// Builds one ListView row for each group box named gb_DemandRegister found anywhere under
        /// the form. It reads that box's direct children lab_Title, tb_CurrentAverageValue,
        /// tb_LastAverageValue, tb_CaptureTime and tb_StartTimeCurrent, and each [0] index relies
        /// on those children existing.
        /// </summary>
        private void GetControls(ListView listview, Control.ControlCollection crl)
        {
            //返回集合中某一个控件或者全部控件。
            Control[] con = crl.Find("gb_DemandRegister", true);

            // pnl_Body holds the panels in reverse creation order, since each was brought to the
            // front, so walking the matches from the end gives rows in register-list order. With
            // panels A, B and C the collection is C, B, A, and n runs 2, 1, 0, giving A, B, C.
            for (int n = con.Length - 1; n >= 0; n--)
            {
                ListViewItem item = new ListViewItem();


                Control[] con_title = con[n].Controls.Find("lab_Title", false);
                // A caption still reading "Title" marks a panel built without a register. Its row
                // is still added, but with no text or sub-items.
                if (con_title[0].Text != "Title")
                {
                    item.Text = con_title[0].Text;

                    Control[] con_CurrentAverageValue = con[n].Controls.Find("tb_CurrentAverageValue", false);
                    item.SubItems.Add(con_CurrentAverageValue[0].Text);

                    Control[] con_LastAverageValue = con[n].Controls.Find("tb_LastAverageValue", false);
                    item.SubItems.Add(con_LastAverageValue[0].Text);

                    Control[] con_CaptureTime = con[n].Controls.Find("tb_CaptureTime", false);
                    item.SubItems.Add(con_CaptureTime[0].Text);

                    Control[] con_StartTimeCurrent = con[n].Controls.Find("tb_StartTimeCurrent", false);

                    item.SubItems.Add(con_StartTimeCurrent[0].Text);
                }
                listview.Items.Add(item);
            }
        }


        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private Button btn_export;

        /// <summary>
        /// Adds the Export button to the base form's panel1 at child index 0, the front of that
        /// panel's z-order. Layout is suspended while the button is set up and resumed once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_export = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.btn_export);
            this.panel1.Controls.SetChildIndex(this.btn_export, 0);

            this.btn_export.Location = new System.Drawing.Point(274, 4);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(111, 38);
            this.btn_export.TabIndex = 3;
            this.btn_export.Text = "Export";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);


            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "DemandRegisterZirconForm";
            this.Text = "DemandRegisterZirconForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
