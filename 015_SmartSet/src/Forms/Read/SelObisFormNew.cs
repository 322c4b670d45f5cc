using System;
using System.Windows.Forms;
using Utils.DBUtility;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Picks an OBIS code: buttons for the usage types (left top) and the interface classes (left
    /// bottom) list the codes of the one clicked; the subclass fills the buttons and the lists.
    /// </summary>
    public class SelObisFormNew : Form
    {
        protected BLL.DLMSOperator dlmsOper;
        protected ObjectClassUtil obisclass;

        protected Panel pnl_fun;
        protected Panel pnl_lft;
        protected ListView lv_fun;
        protected ListView lv_Obis;
        protected Label lab_Class;

        public SelObisFormNew(BLL.DLMSOperator _dlmsOper)
        {
            dlmsOper = _dlmsOper;
            pnl_fun = new Panel();
            pnl_lft = new Panel();
            lv_fun = NewList();
            lv_Obis = NewList();
            lab_Class = new Label();
            SplitContainer left = new SplitContainer();
            left.Orientation = Orientation.Horizontal;
            left.Dock = DockStyle.Left;
            left.Width = 200;
            pnl_fun.Dock = DockStyle.Fill;
            pnl_fun.AutoScroll = true;
            pnl_lft.Dock = DockStyle.Fill;
            pnl_lft.AutoScroll = true;
            left.Panel1.Controls.Add(pnl_fun);
            left.Panel2.Controls.Add(pnl_lft);
            SplitContainer right = new SplitContainer();
            right.Orientation = Orientation.Horizontal;
            right.Dock = DockStyle.Fill;
            right.Panel1.Controls.Add(lv_fun);
            right.Panel2.Controls.Add(lv_Obis);
            lab_Class.Dock = DockStyle.Top;
            Controls.Add(right);
            Controls.Add(lab_Class);
            Controls.Add(left);
            Load += new EventHandler(SelObisFormNew_Load);
        }

        private static ListView NewList()
        {
            ListView list = new ListView();
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.Columns.Add("OBIS", 150);
            list.Columns.Add("Name", 300);
            return list;
        }

        private void SelObisFormNew_Load(object sender, EventArgs e)
        {
            FillFunctions();
            FillClasses();
        }

        protected virtual void FillFunctions() { }

        protected virtual void FillClasses() { }

        protected virtual void button1_Click(object sender, EventArgs e) { }

        protected virtual void button_Click(object sender, EventArgs e) { }
    }
}
