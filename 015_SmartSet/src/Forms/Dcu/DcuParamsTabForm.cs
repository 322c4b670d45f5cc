using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Tab page for a set of concentrator parameters, one row each. An item written as a plain name
    /// ("ping_server") is a named entry of the concentrator's manufacturer object 0.0.96.51.0.255,
    /// read and written as the DLMS value text the device returns (a plain value is written back in
    /// the type its read gave); an item written as "classid:obis:attribute label" is one COSEM
    /// attribute. Set writes only the rows whose value was changed.
    /// </summary>
    public class DcuParamsTabForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        private readonly string[] items;
        private readonly DataGridView grid = new DataGridView();
        /// <summary>The data type (element name, such as Unsigned) that each named entry's read gave.</summary>
        private readonly Dictionary<string, string> types = new Dictionary<string, string>();

        public DcuParamsTabForm() : this(null, false) { }

        public DcuParamsTabForm(DLMSOperator dlms, bool settable, params string[] paramItems)
        {
            dlmsOper = dlms;
            items = paramItems;
            tabPage1.Text = GetType().Name.Replace("Form", "");
            grid.Name = "dgv_Params";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Item", "Item");
            grid.Columns.Add("Value", "Value");
            grid.Columns.Add("Result", "Result");
            grid.Columns[0].ReadOnly = grid.Columns[2].ReadOnly = true;
            grid.Columns[1].ReadOnly = !settable;
            // A COSEM item shows as its label and logical name, a named entry as its name.
            foreach (string item in items)
                grid.Rows.Add(item.Contains(" ") ? item.Substring(item.IndexOf(' ') + 1) + " (" + item.Split(':')[1] + ")" : item, "", "");
            tabPage1.Controls.Add(grid);
            btn_Set.Visible = settable;
            btn_read.Click += btn_read_Click;
            btn_Set.Click += btn_Set_Click;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                int ok = 0;
                for (int i = 0; i < items.Length; i++)
                {
                    string value = "";
                    bool rlt = ReadItem(items[i], ref value);
                    grid.Rows[i].Cells[1].Value = value;
                    grid.Rows[i].Cells[1].Tag = value;
                    grid.Rows[i].Cells[2].Value = rlt ? Const.S_Succ : Const.S_Fail;
                    if (rlt) ok++;
                }
                ShowResult(Const.S_Read, ok);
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

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                int ok = 0;
                for (int i = 0; i < items.Length; i++)
                {
                    string value = Convert.ToString(grid.Rows[i].Cells[1].Value);
                    if (value == Convert.ToString(grid.Rows[i].Cells[1].Tag))
                        continue;
                    bool rlt = WriteItem(items[i], value);
                    grid.Rows[i].Cells[2].Value = rlt ? Const.S_Succ : Const.S_Fail;
                    if (rlt) { ok++; grid.Rows[i].Cells[1].Tag = value; }
                }
                ShowResult(Const.S_Set, ok);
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

        private void ShowResult(string action, int ok)
        {
            if (dlmsOper == null)
                ShowStatusText("dlmsOper is null", en_state.en_error);
            else if (ok > 0)
                ShowStatusText(action + tabPage1.Text + " " + Const.S_Succ);
            else
                ShowStatusText(action + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        /// <summary>
        /// Splits "classid:obis:attribute label"; a plain name gives false.
        /// </summary>
        private static bool IsCosem(string item, out string classId, out string obis, out byte attr)
        {
            string[] parts = item.Split(' ')[0].Split(':');
            classId = obis = null;
            attr = 0;
            if (parts.Length != 3)
                return false;
            classId = parts[0];
            obis = parts[1];
            attr = Convert.ToByte(parts[2]);
            return true;
        }

        protected bool ReadItem(string item, ref string value)
        {
            if (dlmsOper == null)
                return false;
            if (IsCosem(item, out string classId, out string obis, out byte attr))
            {
                bool rlt = false;
                value = Global.GetOBISValue(dlmsOper, obis, classId, attr, ref rlt);
                return rlt;
            }
            // OBISCode and AttributeID sit on the shared ClassData, so they are set before every
            // call, as the other concentrator forms do.
            // The entry is read by its name (selector 1), as ClassData.ReadDcuManufacture asks for it, but whole, so that
            // its data type is kept beside the value shown.
            string response = dlmsOper.DirectlySendAndRecvXml(string.Format("<GetRequest><GetRequestNormal><InvokeIdAndPriority Value=\"C1\" />"
                + "<AttributeDescriptor><ClassId Value=\"0001\" /><InstanceId Value=\"{0}\" /><AttributeId Value=\"02\" /></AttributeDescriptor>"
                + "<AccessSelection><AccessSelector Value=\"01\" /><AccessParameters><OctetString Value=\"{1}\" /></AccessParameters></AccessSelection>"
                + "</GetRequestNormal></GetRequest>", SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255"), Global.StringToOctetString(item)));
            if (string.IsNullOrEmpty(response))
                return false;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            XmlElement data = doc.SelectSingleNode("//Result/Data/*") as XmlElement;
            if (data == null)
                return false;
            types[item] = data.Name;
            value = data.HasAttribute("Value") ? data.GetAttribute("Value") : data.OuterXml;
            return true;
        }

        protected bool WriteItem(string item, string value)
        {
            if (dlmsOper == null)
                return false;
            if (IsCosem(item, out string classId, out string obis, out byte attr))
                return Global.SetOBISValue(dlmsOper, obis, classId, attr, value);
            // A plain value (as the read shows it) goes back in the type that the read gave; typed COSEM XML as it is.
            if (!value.TrimStart().StartsWith("<") && types.ContainsKey(item))
                value = new XElement(types[item], new XAttribute("Value", value)).ToString();
            dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
            dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
            return dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture(item, RegisterType.Complex, value);
        }
    }
}
