using System;
using System.Collections.Generic;

namespace SmartSet.Forms.Mars.Config
{
    public class MarsAutomaticForm : SmartSet.Forms.Configure.AmberDefineLoadProfileForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MarsAutomaticForm()
        {
            InitializeComponent();
        }

        public MarsAutomaticForm(BLL.DLMSOperator dlmsoper,LoadProfileExtend loadprofile)
            : base(dlmsoper,loadprofile)
        {
            InitializeComponent();
            SmartSet.XML.SmartMarsConfig sx = SmartSet.XML.SmartSetXML.GetInstant().MarsConfig;
            _ProfileSetup=sx._AutomaticScrollDisplay;
 
        }


        protected override void SetFilterItem()
        {
            _ProfileSetup._CaptureObisItems.Clear();
            foreach (System.Windows.Forms.ListViewItem li in lv_CaptureObjects.Items)
            {
                string hObis = SmartSet.Common.Common.OBISCode2Hex(li.SubItems[1].Text.Trim());
                SmartSet.XML.CaptureObis e1 = new SmartSet.XML.CaptureObis();
                e1._NO = li.Text;
                e1._OBIS = hObis;
                e1._ClassID = li.SubItems[2].Text  ;
                e1._Attribute = li.SubItems[3].Text;
                e1._DataIndex= li.SubItems[4].Text;
                e1._Description = li.SubItems[5].Text;
                _ProfileSetup._CaptureObisItems.Add(e1);
            }
         }

        protected override void buttonSavetofile_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ShowStatusText("");
                SetFilterItem();
                SetPeriodsParams();
                SmartSet.XML.SmartSetXML.Save();
                ShowStatusText("Save Automatic Scroll Setup OK(Path:" + SmartSet.XML.SmartSetXML.GetDefXMLPath() + ")");
 
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }

        }

        private List<SmartSet.XML.CaptureObis> GetItemsObject()
        {
            List<SmartSet.XML.CaptureObis> Items = new List<SmartSet.XML.CaptureObis>();
            string[] scrollnames = {"Complete LCD Test","Current meter date","Current meter time",
                "Cumulative Active Energy-Wh-Import",
                "+A, active energy, tariff T1","+A, active energy, tariff T2",
                "Active energy import(+A) previous",
                "Active energy import(+A) previous Rate A",
                "Active energy import(+A) previous Rate B",
                "+P, demand, tariff T1","+P, demand, tariff T2",
                "+P, cumulative maximum tariff T1","+P, cumulative maximum tariff T2",
                "cumulative Demand +A  rate 1  pre", "cumulative Demand +A rate 2 pre",
                "Cumulative Reactive(Q1) Energy - Varh",
                "reactive energy Q1 aggregated previous",
                "Q1, demand, tariff T1","Q1, demand, tariff T2",
                "Q1, cumulative maximum tariff T1","Q1, cumulative maximum tariff T2",
                "cumulative Demand Q1  rate 1  pre","cumulative Demand Q1  rate 2  pre"};
            string[] scrollobiss = {"1.8.8.8.8.255",
                "1.0.0.9.2.255","1.0.0.9.1.255",
                "1.0.1.8.0.255","1.0.1.8.1.255","1.0.1.8.2.255",
                "1.0.1.8.0.101","1.0.1.8.1.101","1.0.1.8.2.101",
                "1.0.1.6.1.255","1.0.1.6.2.255","1.0.1.2.1.255","1.0.1.2.2.255",
                "1.0.1.2.1.101","1.0.1.2.2.101",
                "1.0.5.8.0.255","1.0.5.8.0.101",
                "1.0.5.6.1.255","1.0.5.6.2.255","1.0.5.2.1.255","1.0.5.2.2.255",
                "1.0.5.2.1.101","1.0.5.2.2.101"};
            string[] scrollclassids={"1","1","1",
                "3","3","3",
                "3","3","3",
                "4","4","3","3",
                "3","3",
                "3","3",
                "4","4","3","3",
                "3","3"};
            string[] scrolldataindexs = {"888","1","2",
                "10","11","12",
                "20","21","22",
                "31","32","41","42",
                "51","52",
                "60","61",
                "71","72","81","82",
                "91","92"};
            string[] scrollattributes = {"2","2","2",
                "2","2","2",
                "2","2","2",
                "2","2","2","2",
                "2","2",
                "2","2",
                "2","2","2","2",
                "2","2"};
            
            
            for (int i = 0; i < 23; i++)
            {
                SmartSet.XML.CaptureObis c = new SmartSet.XML.CaptureObis();
                c._ClassID = scrollclassids[i];
                c._DataIndex = scrolldataindexs[i];
                c._OBIS= scrollobiss[i];
                c._Attribute = scrollattributes[i];
                c._Description = scrollnames[i];
                Items.Add(c);
            }
            return Items;

        }
        private void MarsAutomaticForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.comboBoxDescript.Visible = true;
                List<SmartSet.XML.CaptureObis> Items = GetItemsObject();
                foreach(SmartSet.XML.CaptureObis c in Items)
                {
                    comboBoxDescript.Items.Add(c._Description);
                }
                comboBoxDescript.Tag = Items;

                string wObisBuff = "";
                string wClasIDBuff = "";
                string wAttributeBuff = "";
                string wDataIndexBuff = "";
                string wDescriptorBuff = "";

                if (loadProfile != null)
                {
                    loadProfile.CaptureObjects.Clear();
                    foreach (SmartSet.XML.CaptureObis c in _ProfileSetup._CaptureObisItems)
                    {
                        Melsazo.DLMS.CaptureObject item = new Melsazo.DLMS.CaptureObject();
                        wObisBuff += "\"" + SmartSet.Common.Common.Hex2OBISCode(c._OBIS) + "\",";
                        item.OBIS = c._OBIS;
                        item.ClassId = Convert.ToUInt16(c._ClassID);
                        wClasIDBuff += "\"" + c._ClassID + "\",";
                        item.DataIndex = Convert.ToUInt16(c._DataIndex);
                        wDataIndexBuff += "\"" + c._DataIndex + "\",";
                        item.AttributeIndex = Convert.ToSByte(c._Attribute);
                        wAttributeBuff += "\"" + c._Attribute + "\",";
                        wDescriptorBuff += "\"" + c._Description + "\",";
                        loadProfile.CaptureObjects.Add(item);
                    }
 
                }
                ShowCaptureObjects();
                this.buttonSavetofile.Visible = true;
            }

        }

        #region Component Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.pnlAttribute.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.pnlCaptureObjects.SuspendLayout();
            this.gb_size.SuspendLayout();
            this.gbSortObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_SortMethod
            // 
            this.cb_SortMethod.Size = new System.Drawing.Size(132, 23);
            // 
            // MarsAutomaticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "MarsAutomaticForm";
            this.Text = "MarsAutomaticForm";
            this.Load += new System.EventHandler(this.MarsAutomaticForm_Load);
            this.panel1.ResumeLayout(false);
            this.pnlAttribute.ResumeLayout(false);
            this.pnlAttribute.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_loadprofile.ResumeLayout(false);
            this.pnlCaptureObjects.ResumeLayout(false);
            this.pnlCaptureObjects.PerformLayout();
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            this.gbSortObject.ResumeLayout(false);
            this.gbSortObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
