using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads an array data object of the Deer meters and lists its elements.
    /// </summary>
    public class DeerArrayClass1Form : BasicForm
    {
        private DLMSOperator dlmsOper;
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
            Global.Start((Button)sender, this);
            try
            {
                lv_Array.Items.Clear();
                if (deerArrayClass1Class.Read(dlmsOper))
                {
                    for (int i = 0; i < deerArrayClass1Class.lstRlt.Count; i++)
                        lv_Array.Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), deerArrayClass1Class.lstRlt[i] }));
                    ShowStatusText(Const.S_Read + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_Array = new ListView();
            lv_Array.View = View.Details;
            lv_Array.FullRowSelect = true;
            lv_Array.Columns.Add("No.", 60);
            lv_Array.Columns.Add("Value", 400);
            lv_Array.SetBounds(12, 12, 500, 300);
            Button btn_read = new Button();
            btn_read.Text = "Read";
            btn_read.SetBounds(302, 324, 100, 28);
            btn_read.Click += new EventHandler(btn_read_Click);
            Button btn_exit = new Button();
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(412, 324, 100, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { lv_Array, btn_read, btn_exit });
            this.ClientSize = new System.Drawing.Size(525, 365);
            this.Name = "DeerArrayClass1Form";
            this.ResumeLayout(false);
        }
    }
}
