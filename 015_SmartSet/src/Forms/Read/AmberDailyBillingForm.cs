/*
 * Adds a Status tab to the monthly billing form for daily billing data. One extra code is added to
 * the status OBIS list. InitListView creates an item per billing history entry in the status view,
 * and FillListView first runs the base fill, then copies each status object's captured values from
 * the billing profile into that view. ClearAllListView also empties the status view, so the status
 * rows are rebuilt together with the base form's lists.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SmartSet.Forms;
using Utils;
using SmartSet.Common;

namespace SmartSet.Forms.Read
{
    public class AmberDailyBillingForm : AmberMonthlyBillingForm
    {
        public AmberDailyBillingForm(BLL.DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base( _dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }

        protected override void InitOBisList()
        {
            base.InitOBisList();
            if (statusOBIS != null)
            {
                // statusOBIS is initialized at its declaration, so this check only guards against
                // a later reassignment to null.
                statusOBIS.Add("0.0.96.10.2.255");
            }
        }
        protected override void ClearAllListView()
        {
            base.ClearAllListView();
            this.lv_status.Items.Clear();
        }

        protected override void InitListView()
        {
            base.InitListView();
            if (this.BillHistoryCount > 0)
            {
                // With BillHistoryCount 3, the status view gets items labelled History 0, History
                // 1 and History 2, and each is passed to FillBillingDatetime with its index.
                for (int i = 0; i < this.BillHistoryCount; i++)
                {
                    ListViewItem lvi = Global.FillListViewItem(this.lv_status, "History " + i.ToString(), System.Drawing.Color.White);

                    FillBillingDatetime(i, lvi);
                }
            }
        }

        protected override void  FillListView()
        {
 	         base.FillListView();
            if (this.BillHistoryCount > 0)
            {
                FillAmberStatusLv(this.lv_status, this.statusOBIS);
            }
        }


        private void FillAmberStatusLv(ListView lv, List<string> obislist)
        {
            if (lv != null && obislist != null)
            {
                for (int obis_index = 0; obis_index < obislist.Count; obis_index++)
                {
                    // The code is converted to hex to find its capture object, and an index of -1
                    // means the profile does not capture it, so the code is skipped.
                    CaptureIndex idx = this.GetCapObjIndex(SmartSet.Common.Common.OBISCode2Hex(obislist[obis_index]));
                    if(idx.index != -1 && billingprofile.profilelists!=null && billingprofile.profilelists.Count>idx.index
                        && lv.Columns.Count-1>(obis_index+1))
                    {
                        for (int row = 0; row < billingprofile.profilelists[idx.index].Count; row++)
                        {
                            // Profile rows beyond the items that InitListView created are dropped.
                            if (row >= 0 && lv.Items.Count > row)
                            {
                                string strStatus=billingprofile.profilelists[idx.index][row].Value;
                                strStatus = Global.ParseStatus(strStatus, "");
                                lv.Items[row].SubItems[obis_index+2].Text = strStatus;
                            }
                        }
                    }
                }
            }
        }

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lv_status = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Size = new System.Drawing.Size(652, 388);
            this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            // 
            // tabControl2
            // 
            this.tabControl2.Size = new System.Drawing.Size(638, 353);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lv_status);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(644, 359);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Status";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lv_status
            // 
            this.lv_status.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
            this.lv_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_status.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_status.FullRowSelect = true;
            this.lv_status.GridLines = true;
            this.lv_status.HoverSelection = true;
            this.lv_status.Location = new System.Drawing.Point(3, 3);
            this.lv_status.Name = "lv_status";
            this.lv_status.ShowItemToolTips = true;
            this.lv_status.Size = new System.Drawing.Size(638, 353);
            this.lv_status.TabIndex = 4;
            this.lv_status.UseCompatibleStateImageBehavior = false;
            this.lv_status.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Period";
            this.columnHeader16.Width = 83;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Billing datetime";
            this.columnHeader17.Width = 139;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Status";
            this.columnHeader18.Width = 162;
            // 
            // AmberDailyBillingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 539);
            this.Name = "AmberDailyBillingForm";
            this.Text = "AmberDailyBillingForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private System.ComponentModel.IContainer components;
        private TabPage tabPage5;
        private ListView lv_status;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        /// <summary>
        /// Status OBIS codes whose captured values fill lv_status, placed in column order after
        /// Period and Billing datetime.
        /// </summary>
        protected List<string> statusOBIS = new List<string>();
    }//end class
}
