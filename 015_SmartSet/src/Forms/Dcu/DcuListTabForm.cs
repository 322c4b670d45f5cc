using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Tab page that reads one list held by the concentrator (by default a named entry of its
    /// manufacturer object 0.0.96.51.0.255), parses it with the entry type's own ListLoadFromXml and shows one
    /// row per entry, one column per field.
    /// </summary>
    public class DcuListTabForm<T> : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        private readonly string itemName;
        private readonly Func<string, List<T>> parse;
        private readonly FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
        private readonly ListView listView = new ListView();

        public DcuListTabForm() : this(null, "", null) { }

        public DcuListTabForm(DLMSOperator dlms, string name, Func<string, List<T>> parser)
        {
            dlmsOper = dlms;
            itemName = name;
            parse = parser;
            tabPage1.Text = GetType().Name.Replace("Form", "");
            listView.Name = "lv_List";
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Columns.Add("No.", 50);
            foreach (FieldInfo f in fields)
                listView.Columns.Add(f.Name, 120);
            tabPage1.Controls.Add(listView);
            btn_Set.Visible = false;
            btn_read.Click += btn_read_Click;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                listView.Items.Clear();
                if (dlmsOper == null)
                {
                    ShowStatusText("dlmsOper is null", en_state.en_error);
                    return;
                }
                List<T> entries = ReadList();
                if (entries == null)
                {
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return;
                }
                foreach (T entry in entries)
                {
                    ListViewItem item = new ListViewItem((listView.Items.Count + 1).ToString());
                    foreach (FieldInfo f in fields)
                        item.SubItems.Add(FieldText(f.GetValue(entry)));
                    item.Tag = entry;
                    listView.Items.Add(item);
                }
                ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ + " (" + listView.Items.Count + ")");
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

        /// <summary>
        /// Reads the list from the concentrator; null when the read fails.
        /// </summary>
        protected virtual List<T> ReadList()
        {
            dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
            dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
            string data = "";
            if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture(itemName, ref data))
                return null;
            return parse(data);
        }

        /// <summary>
        /// A list field (a route of repeaters) shows as its entries joined by commas.
        /// </summary>
        private static string FieldText(object value)
        {
            if (value is IEnumerable list && !(value is string))
            {
                List<string> parts = new List<string>();
                foreach (object o in list)
                    parts.Add(Convert.ToString(o));
                return string.Join(",", parts);
            }
            return Convert.ToString(value);
        }
    }
}
