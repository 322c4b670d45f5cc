using System.Windows.Forms;

namespace SmartSet.Forms
{
	/// <summary>
	/// Description of PakistanBillingForm.
	/// </summary>
	public class PakistanBillingForm : BillingDataForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabPage tabPage5;
		protected System.Windows.Forms.ListView lv_accumulateMD;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.ColumnHeader columnHeader30;

		public PakistanBillingForm()
		{
			InitializeComponent();
		}

		public  PakistanBillingForm(BLL.DLMSOperator _dlmsoper,LoadProfileClass _billingprofile):base(_dlmsoper,_billingprofile)
		{
			InitializeComponent();
		}
		/// <summary>
		/// 加载窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void PakistanBillingForm_Load(object sender, System.EventArgs e)
		{
			//移除无功
			this.tabControl1.TabPages.Remove(tab_Pf);
			
			//移除视在电量
			this.tabControl2.TabPages.Remove(tab_EnergyApparent);
			
			//移除视在功率
			this.tabControl3.TabPages.Remove(tab_MDApparent);
			
			ChangeColumnOfReactiveEnergyListView();
		}
		
		void ChangeColumnOfReactiveEnergyListView()
		{
			this.lv_energyreactive.Columns.Clear();
			this.lv_energyreactive.Columns.Add(new ColumnHeader());
			this.lv_energyreactive.Columns[0].Text = "Period";
			this.lv_energyreactive.Columns[0].Width = 83;
			this.lv_energyreactive.Columns.Add(new ColumnHeader());
			this.lv_energyreactive.Columns[1].Text = "Total";
			this.lv_energyreactive.Columns[1].Width = 116;
			for(int i=1;i<=Global.tariffnum-1;i++)
			{
				this.lv_energyreactive.Columns.Add(new ColumnHeader());
				this.lv_energyreactive.Columns[i+1].Text = "T"+i.ToString();
				this.lv_energyreactive.Columns[i+1].Width = 116;
			}
		}
		
		protected override void InitOBisList()
		{
			if(this.activeenergyobis != null)
			{
				this.activeenergyobis.Add("1.0.1.8.0.255");
				this.activeenergyobis.Add("1.0.1.8.1.255");
				this.activeenergyobis.Add("1.0.1.8.2.255");
				this.activeenergyobis.Add("1.0.1.8.3.255");
				this.activeenergyobis.Add("1.0.1.8.4.255");
			}
			if(this.reactiveenergyobis != null)
			{
				this.reactiveenergyobis.Add("1.0.3.8.0.255");
				this.reactiveenergyobis.Add("1.0.3.8.1.255");
				this.reactiveenergyobis.Add("1.0.3.8.2.255");
				this.reactiveenergyobis.Add("1.0.3.8.3.255");
				this.reactiveenergyobis.Add("1.0.3.8.4.255");
			}
			if(this.activemdobis != null)
			{
				this.activemdobis.Add("1.0.1.6.0.255");
				this.activemdobis.Add("1.0.1.6.1.255");
				this.activemdobis.Add("1.0.1.6.2.255");
				this.activemdobis.Add("1.0.1.6.3.255");
				this.activemdobis.Add("1.0.1.6.4.255");
			}
			if(this.appmdobis != null)
			{
				appmdobis.Add("1.0.10.6.0.255");
                appmdobis.Add("1.0.10.6.1.255");
                appmdobis.Add("1.0.10.6.2.255");
                appmdobis.Add("1.0.10.6.3.255");
                appmdobis.Add("1.0.10.6.4.255");
			}
			if(this.billdateobis != null)
			{
				this.billdateobis.Add("0.0.0.1.2.255");
			}
		}
		
		protected override void FillListView()
		{
			//先清空所有列表中的数据
			this.ClearAllListView();
			if(this.billingprofile.profilelists.Count > 0)
			{
				BillHistoryCount = billingprofile.profilelists[0].Count;
				StatusText = "Billing count | "+(this.BillHistoryCount-1).ToString();
				InitListView();
			}
			else
				StatusText = "Billing count | 0";
			ShowStatusText(StatusText);
			if(BillHistoryCount > 0)
			{
				//填充有功电量
				this.FillObisUnitToLv(this.lv_energyactive,this.activeenergyobis);
				//填充无功电量
				this.FillObisUnitToLv(this.lv_energyreactive,this.reactiveenergyobis);
				//填充有功MD
				this.FillMdObisToLv(this.lv_mdactive,this.activemdobis);
				//填充应用MD
				this.FillObisUnitToLv(this.lv_accumulateMD,this.appmdobis);
				//填充结算日期
				this.FillObisNoUnitLv(this.lv_billdate,this.billdateobis);
			}
	
			this.InitLvTariffNum();
		}
		
		protected override void InitLvTariffNum()
		{
			base.InitLvTariffNum();
			Global.InitListViewCol(this.lv_accumulateMD, Global.IndiaTotalTariffNum);
		}

		protected override void ClearAllListView()
		{
			base.ClearAllListView();
			this.lv_accumulateMD.Items.Clear();
		}
		
		protected override void InitListView()
		{
			base.InitListView();
			if(this.BillHistoryCount>0)
			{
				Global.FillListViewItem(this.lv_accumulateMD,"Current",System.Drawing.Color.White);
				for (int j=1;j<this.BillHistoryCount;j++)
				{
					Global.FillListViewItem(this.lv_accumulateMD,"History "+j.ToString(),System.Drawing.Color.White);
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		private void InitializeComponent()
		{
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.lv_accumulateMD = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabControl3.SuspendLayout();
			this.tab_MDApparent.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl3
			// 
			this.tabControl3.Controls.Add(this.tabPage5);
			this.tabControl3.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl3.Controls.SetChildIndex(this.tab_MDApparent, 0);
			this.tab_MDApparent.UseVisualStyleBackColor = true;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.lv_accumulateMD);
			this.tabPage5.Location = new System.Drawing.Point(4, 27);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(611, 453);
			this.tabPage5.TabIndex = 3;
			this.tabPage5.Text = "Cumulate";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// lv_accumulateMD
			// 
			this.lv_accumulateMD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader1,
									this.columnHeader2,
									this.columnHeader3,
									this.columnHeader4,
									this.columnHeader5,
									this.columnHeader26,
									this.columnHeader27,
									this.columnHeader28,
									this.columnHeader29,
									this.columnHeader30});
			this.lv_accumulateMD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv_accumulateMD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lv_accumulateMD.FullRowSelect = true;
			this.lv_accumulateMD.GridLines = true;
			this.lv_accumulateMD.Location = new System.Drawing.Point(3, 3);
			this.lv_accumulateMD.Name = "lv_accumulateMD";
			this.lv_accumulateMD.ShowItemToolTips = true;
			this.lv_accumulateMD.Size = new System.Drawing.Size(605, 447);
			this.lv_accumulateMD.TabIndex = 2;
			this.lv_accumulateMD.UseCompatibleStateImageBehavior = false;
			this.lv_accumulateMD.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Period";
			this.columnHeader1.Width = 83;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Total";
			this.columnHeader2.Width = 106;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "T1";
			this.columnHeader3.Width = 106;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "T2";
			this.columnHeader4.Width = 106;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "T3";
			this.columnHeader5.Width = 106;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "T4";
			this.columnHeader26.Width = 106;
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "T5";
			this.columnHeader27.Width = 106;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "T6";
			this.columnHeader28.Width = 106;
			// 
			// columnHeader29
			// 
			this.columnHeader29.Text = "T7";
			this.columnHeader29.Width = 106;
			// 
			// columnHeader30
			// 
			this.columnHeader30.Text = "T8";
			this.columnHeader30.Width = 106;
			// 
			// PakistanBillingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.ClientSize = new System.Drawing.Size(633, 565);
			this.Name = "PakistanBillingForm";
			this.Load += new System.EventHandler(this.PakistanBillingForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabControl3.ResumeLayout(false);
			this.tab_MDApparent.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
