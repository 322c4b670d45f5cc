/*
 * Stacks one DemandRegisterSimplePanel per register of a list in the body panel, and reads them
 * all by calling each panel in turn. The list and the DLMS operator are stored before
 * InitPanelList runs, since that method reads both. Each panel reports to this form's status
 * display. An export handler copies titles and values from every group named gb_DemandRegister
 * into a ListView and writes it to Excel, but the constructor that takes a list hides the export
 * button.
 */
using SmartSet.Common;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterSimpleForm : DemandRegisterForm
    {
        /// <summary>
        /// Starts empty, so a null list argument gives a form with no panels.
        /// </summary>
        private List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();
        /// <summary>
        /// Panels are kept in creation order, and ReadDemandRegisterList reads them in that order.
        /// </summary>
        private List<DemandRegisterSimplePanel> commonPanelList = new List<DemandRegisterSimplePanel>();

        private BLL.DLMSOperator dlmsOper;

        private System.ComponentModel.IContainer components;
        private Button btn_export;

        /// <summary>
        /// Builds only the export button; no panels are created.
        /// </summary>
        public DemandRegisterSimpleForm()
        {
            InitializeComponent();
        }
        public DemandRegisterSimpleForm(DemandRegisterListClass DemandRegisterListClass, BLL.DLMSOperator DlmsOper) : base(DemandRegisterListClass, DlmsOper)
        {
            InitializeComponent();

            if (DemandRegisterListClass != null)
            {
                demandRegisterList = DemandRegisterListClass.demandRegisterList;
            }
            dlmsOper = DlmsOper;
            InitPanelList();

            btn_export.Visible = false;
        }

        protected override void InitPanelList()
        {
            foreach (DemandRegisterClass demandRegisterClass in demandRegisterList)
            {
                DemandRegisterSimplePanel panel = new DemandRegisterSimplePanel(demandRegisterClass, dlmsOper);
                // The panel's and its register's messages go to this form's status bar.
                panel.DelegateRecvState = ShowStatusText;
                commonPanelList.Add(panel);
                // With Dock Top, WinForms docks controls from the back of the z-order forward, so
                // bringing each new panel to the front places it below the earlier ones, and the
                // registers appear top to bottom in list order.
                panel.Dock = DockStyle.Top;
                this.pnl_Body.Controls.Add(panel);
                panel.SendToBack();
                panel.BringToFront();
            }
        }

        protected override void ReadDemandRegisterList()
        {
            foreach (DemandRegisterSimplePanel panel in commonPanelList)
            {
                panel.ReadDemandRegister();
            }
        }

        /// <summary>
        /// The five columns match the five values GetControls reads. Global.Start and Global.End
        /// wrap the export with the clicked button and this form, and any exception becomes an
        /// error status message.
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            ListView listview = new ListView();
            listview.Columns.Add("Name");
            listview.Columns.Add("Current Average Value");
            listview.Columns.Add("Last Average Value");
            listview.Columns.Add("Capture Time");
            listview.Columns.Add("Start Time Current");


            GetControls(listview, this.Controls);


            Global.Start(sender as Button, this);
            try
            {
                ExportExcelClass exportExcelClass = new ExportExcelClass(onDelegateProgress);
                if (exportExcelClass.ExportListViewToExcel(listview, this.Parent.Text))
                {
                    ShowStatusText("Export to excel OK");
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
        /// Finds every group named gb_DemandRegister at any depth and walks them from last to
        /// first, adding one row per group; a group whose title text is still "Title" adds a row
        /// with no text.
        /// </summary>
        private void GetControls(ListView listview, Control.ControlCollection crl)
        {
            Control[] controls = crl.Find("gb_DemandRegister", true);
            for (int i = controls.Length - 1; i >= 0; i--)
            {
                ListViewItem item = new ListViewItem();
                Control[] labTitle = controls[i].Controls.Find("lab_Title", false);
                if (labTitle[0].Text != "Title")
                {
                    item.Text = labTitle[0].Text;
                    Control[] value1 = controls[i].Controls.Find("tb_CurrentAverageValue", false);
                    item.SubItems.Add(value1[0].Text);
                    Control[] value2 = controls[i].Controls.Find("tb_LastAverageValue", false);
                    item.SubItems.Add(value2[0].Text);
                    Control[] value3 = controls[i].Controls.Find("tb_CaptureTime", false);
                    item.SubItems.Add(value3[0].Text);
                    Control[] value4 = controls[i].Controls.Find("tb_StartTimeCurrent", false);
                    item.SubItems.Add(value4[0].Text);
                }
                listview.Items.Add(item);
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

        /// <summary>
        /// Adds the export button to panel1 and moves it to the front of panel1's child order.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_export = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_export);
            this.panel1.Controls.SetChildIndex(this.btn_export, 0);
            // 
            // btn_export
            // 
            this.btn_export.Location = new System.Drawing.Point(274, 4);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(111, 38);
            this.btn_export.TabIndex = 3;
            this.btn_export.Text = "Export";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // DemandRegisterZirconForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "DemandRegisterZirconForm";
            this.Text = "DemandRegisterZirconForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
