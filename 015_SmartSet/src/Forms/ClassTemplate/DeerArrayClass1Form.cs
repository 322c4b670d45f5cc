using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads an array data object of the Deer meters and lists its elements.
    /// </summary>
    public class DeerArrayClass1Form : ReadFormBase
    {
        private DeerArrayClass1Class deerArrayClass1Class;
        private ListView lv_Array;

        public DeerArrayClass1Form(DLMSOperator dlms, DeerArrayClass1Class deerArrayClass1)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.deerArrayClass1Class = deerArrayClass1;
            if (deerArrayClass1 != null && deerArrayClass1.dataItem != null)
                this.Text = deerArrayClass1.dataItem.Name;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (deerArrayClass1Class == null || dlmsOper == null)
                return;
            lv_Array.Items.Clear();
            RunRead(sender, () => deerArrayClass1Class.Read(dlmsOper), () =>
            {
                for (int i = 0; i < deerArrayClass1Class.lstRlt.Count; i++)
                    lv_Array.Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), deerArrayClass1Class.lstRlt[i] }));
            });
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_Array = NewListView(12, 12, 500, 300);
            lv_Array.Columns.Add("No.", 60);
            lv_Array.Columns.Add("Value", 400);
            AddWithButtons(lv_Array, NewButton("Read", new EventHandler(btn_read_Click)));
            this.ClientSize = new System.Drawing.Size(525, 365);
            this.Name = "DeerArrayClass1Form";
            this.ResumeLayout(false);
        }
    }
}
