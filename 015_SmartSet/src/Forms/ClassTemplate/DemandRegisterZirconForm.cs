/*
 * Shows one DemandRegisterZirconPanel per register of a DemandRegisterListClass inside the base
 * form's pnl_Body, reads them on request and exports what they show. The constructor stores the
 * register list and the DLMSOperator, then InitPanelList builds the panels, giving each the same
 * operator and sending its status messages to this form's ShowStatusText. ReadDemandRegisterList
 * calls each panel's ReadDemandRegister in creation order. Export copies text already on screen:
 * GetControls looks up named child controls under each gb_DemandRegister group box and fills a
 * temporary ListView that ExportExcelClass writes out.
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
    public class DemandRegisterZirconForm : DemandRegisterForm
    {
        public DemandRegisterZirconForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shares the list object of the DemandRegisterListClass passed in. It stays empty when
        /// that argument is null, so no panels are created.
        /// </summary>
        private List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();
        /// <summary>
        /// Panels in creation order, matching demandRegisterList; reading walks this list, not the
        /// controls on screen.
        /// </summary>
        private List<DemandRegisterZirconPanel> commonPanelList = new List<DemandRegisterZirconPanel>();
        private DLMSOperator dlmsOper;
        /// <summary>
        /// The base constructor runs first with the same arguments. InitPanelList comes last so
        /// that the register list and operator are set before any panel is built.
        /// </summary>
        public DemandRegisterZirconForm(DemandRegisterListClass DemandRegisterListClass, DLMSOperator DlmsOper)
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
                DemandRegisterZirconPanel panel = new DemandRegisterZirconPanel(obj, dlmsOper);
                // The panel's and its register's messages go to this form's status bar.
                panel.DelegateRecvState = ShowStatusText;

                commonPanelList.Add(panel);

                // After SendToBack then BringToFront, the panel sits at index 0 of pnl_Body. Top
                // docking lays out from the back of the z-order, so each new panel lands below the
                // earlier ones in list order.
                panel.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(panel);
                panel.SendToBack();
                panel.BringToFront();
            }
        }

        protected override void ReadDemandRegisterList()
        {
            // An exception from one panel's read leaves this loop, so the panels after it are not
            // read.
            foreach (DemandRegisterZirconPanel panel in commonPanelList)
            {
                panel.ReadDemandRegister();
            }
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            // A hidden ListView that only carries the headers and rows to the exporter.
            ListView listview = new ListView();

            listview.Columns.Add("Name");

            listview.Columns.Add("Current Average Value");

            listview.Columns.Add("Last Average Value");

            listview.Columns.Add("Capture Time");

            listview.Columns.Add("Start Time Current");

            // Rows are taken before the button is locked, so the export holds the values on screen
            // at click time.
            GetControls(listview, this.Controls);


            Global.Start((Button)sender, this);
            try
            {
                ExportExcelClass excelClass = new ExportExcelClass(onDelegateProgress);

                // "Export OK" appears only when the exporter returns true; false leaves the status
                // text unchanged.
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
        /// Builds one ListView row for each group box named gb_DemandRegister anywhere under the
        /// form, reading its direct children lab_Title, tb_CurrentAverageValue,
        /// tb_LastAverageValue, tb_CaptureTime and tb_StartTimeCurrent. Each [0] index relies on
        /// those children existing.
        /// </summary>
        private void GetControls(ListView listview, Control.ControlCollection crl)
        {
            //返回集合中某一个控件或者全部控件。
            Control[] con = crl.Find("gb_DemandRegister", true);

            // The panels sit in pnl_Body in reverse creation order, so walking the matches from
            // the end restores list order. For panels A, B and C stored as C, B, A, n runs 2, 1, 0
            // and gives A, B, C.
            for (int n = con.Length - 1; n >= 0; n--)
            {
                ListViewItem item = new ListViewItem();


                Control[] con_title = con[n].Controls.Find("lab_Title", false);
                // A group box whose lab_Title still reads "Title" gets a row with no text or
                // sub-items.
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
        /// Puts the Export button into the base form's panel1 at child index 0, the front of its
        /// z-order, with layout suspended until the button is configured.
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
