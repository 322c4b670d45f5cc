using System;
using System.Windows.Forms;
using DAL;
using Utils;
using Utils.DBUtility;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Reads single registers: pick an interface class, tick its objects (from the OBIS table, for
    /// this meter's phase: 0 single, 1 poly) and read their attribute 2.
    /// </summary>
    public class ReadRegForm : TabPageForm
    {
        private BLL.DLMSOperator dlmsOper;
        private int meterPhase;
        private ComboBox cb_class;
        private ListView lv_reg;

        public ReadRegForm(BLL.DLMSOperator _dlmsOper, int _meterPhase)
        {
            dlmsOper = _dlmsOper;
            meterPhase = _meterPhase;
            cb_class = new ComboBox();
            cb_class.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_class.Dock = DockStyle.Top;
            cb_class.SelectedIndexChanged += new EventHandler(cb_class_SelectedIndexChanged);
            lv_reg = new ListView();
            lv_reg.View = View.Details;
            lv_reg.CheckBoxes = true;
            lv_reg.FullRowSelect = true;
            lv_reg.Dock = DockStyle.Fill;
            lv_reg.Columns.Add("OBIS", 130);
            lv_reg.Columns.Add("Name", 250);
            lv_reg.Columns.Add("Value", 200);
            tabPage1.Text = "Register";
            tabPage1.Controls.Add(lv_reg);
            tabPage1.Controls.Add(cb_class);
            btn_Set.Visible = false;
            btn_read.Click += new EventHandler(btn_read_Click);
            Load += new EventHandler(ReadRegForm_Load);
        }

        private void ReadRegForm_Load(object sender, EventArgs e)
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            ClassCollection classes = Global.dbaccess.GetAllClasses();
            cb_class.Items.Clear();
            if (classes != null)
            {
                foreach (ObjectClassUtil cls in classes)
                {
                    cb_class.Items.Add(new ComboBoxItem { text = cls.ClassDiscription, value = cls });
                }
            }
            if (cb_class.Items.Count > 0)
            {
                cb_class.SelectedIndex = 0;
            }
        }

        private void cb_class_SelectedIndexChanged(object sender, EventArgs e)
        {
            lv_reg.Items.Clear();
            ComboBoxItem item = cb_class.SelectedItem as ComboBoxItem;
            ObjectClassUtil cls = item != null ? item.value as ObjectClassUtil : null;
            if (cls == null || Global.dbaccess == null)
                return;
            OBISCollection obiss = Global.dbaccess.GetCollectionOBISByClsID(cls.ClassID, meterPhase);
            foreach (RegisterUtil reg in obiss)
            {
                ListViewItem row = new ListViewItem(Global.GetOBISCode(reg.OBISCode, false));
                row.Tag = reg;
                row.SubItems.Add(reg.Name);
                row.SubItems.Add(string.Empty);
                lv_reg.Items.Add(row);
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                foreach (ListViewItem row in lv_reg.CheckedItems)
                {
                    RegisterUtil reg = (RegisterUtil)row.Tag;
                    SingleRegisterData data = dlmsOper.GetDLMSService.Read(reg.OBISCode, reg.ClassID.ToString(), 2);
                    row.SubItems[2].Text = data != null ? data.Result : Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage;
                    ShowStatusText(Const.S_Read + reg.Name + " " + (data != null ? Const.S_Succ : Const.S_Fail), data != null ? en_state.en_normal : en_state.en_error);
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
    }
}
