using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// Reads the meter's configuration table (data object 0.0.96.99.0.255, decoded into a
    /// MarsConfigTable) and lists every entry. The two display lists (auto scroll, button
    /// alternate) can be extended by an object entered below them and the table written back.
    /// </summary>
    public class MarsConfigurationTableForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected MarsMeterClass meter;
        protected MarsConfigTable marsConfigTable;

        protected ListView lv_Table;
        protected GroupBox groupBox3;
        protected Panel panel3;
        protected Panel panel5;
        protected TextBox tb_AutoScrollDisplayModeObis;
        protected NumericUpDown ud_AutoScrollDisplayModeClassid;
        protected NumericUpDown ud_AutoScrollDisplayModeAttribute;
        protected NumericUpDown ud_AutoScrollDisplayModeDataIndex;
        protected TextBox tb_ButtonAlternateDisplayModeObis;
        protected NumericUpDown ud_ButtonAlternateDisplayModeClassid;
        protected NumericUpDown ud_ButtonAlternateDisplayModeAttribute;
        protected NumericUpDown ud_ButtonAlternateDisplayModeDataIndex;

        public MarsConfigurationTableForm()
        {
            InitializeComponent();
        }

        public MarsConfigurationTableForm(MarsMeterClass meterclass, DLMSOperator dlmsOperator)
        {
            InitializeComponent();
            meter = meterclass;
            dlmsOper = dlmsOperator;
        }

        public virtual void ReadConfigurationTable()
        {
            dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.99.0.255");
            dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
            if (dlmsOper.GetClassDLMS._classDLMS.ClassData.GetRequest())
            {
                marsConfigTable = (MarsConfigTable)dlmsOper.GetClassDLMS._classDLMS.ClassData.Value;
                ShowConfigurationTable();
                ShowStatusText("Read configuration table Ok.");
            }
            else
                ShowStatusText("Read configuration table failed :" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        /// <summary>
        /// One row per field of the table; list fields give one row per element.
        /// </summary>
        protected void ShowConfigurationTable()
        {
            lv_Table.Items.Clear();
            foreach (FieldInfo f in typeof(MarsConfigTable).GetFields())
            {
                object v = f.GetValue(marsConfigTable);
                if (v is IList)
                {
                    int i = 0;
                    foreach (object e in (IList)v)
                        lv_Table.Items.Add(new ListViewItem(new string[] { f.Name + "[" + i++ + "]", ValueText(e) }));
                }
                else
                    lv_Table.Items.Add(new ListViewItem(new string[] { f.Name, ValueText(v) }));
            }
        }

        private static string ValueText(object v)
        {
            if (v is CustomDateTime)
                return Global.CustomDateTimeToDateTimeFormatString((CustomDateTime)v);
            if (v is CaptureObject)
            {
                CaptureObject c = (CaptureObject)v;
                return c.ClassId + " / " + Common.Common.Hex2OBISCode(c.OBIS) + " / " + c.AttributeIndex + " / " + c.DataIndex;
            }
            if (v is ScalerUnit)
            {
                ScalerUnit s = (ScalerUnit)v;
                return "scaler " + s.Scaler + ", unit " + s.Unit;
            }
            if (v is ExecutionDateTime)
            {
                ExecutionDateTime x = (ExecutionDateTime)v;
                return x.ExecuteDate + " " + x.ExecuteTime;
            }
            return Convert.ToString(v);
        }

        private static CaptureObject NewEntry(TextBox obis, NumericUpDown classid, NumericUpDown attribute, NumericUpDown dataIndex)
        {
            return new CaptureObject() { OBIS = Common.Common.OBISCode2Hex(obis.Text.Trim()), ClassId = (ushort)classid.Value,
                AttributeIndex = (sbyte)attribute.Value, DataIndex = (ushort)dataIndex.Value };
        }

        /// <summary>
        /// Appends the entered objects to the two display lists (an empty OBIS adds nothing) and
        /// writes the whole table.
        /// </summary>
        private void WriteConfigurationTable()
        {
            if (tb_AutoScrollDisplayModeObis.Text.Trim() != "")
            {
                if (marsConfigTable.AutoScrollDisplayMode == null)
                    marsConfigTable.AutoScrollDisplayMode = new List<CaptureObject>();
                marsConfigTable.AutoScrollDisplayMode.Add(NewEntry(tb_AutoScrollDisplayModeObis, ud_AutoScrollDisplayModeClassid, ud_AutoScrollDisplayModeAttribute, ud_AutoScrollDisplayModeDataIndex));
            }
            if (tb_ButtonAlternateDisplayModeObis.Text.Trim() != "")
            {
                if (marsConfigTable.ButtonAlternateDisplayMode == null)
                    marsConfigTable.ButtonAlternateDisplayMode = new List<CaptureObject>();
                marsConfigTable.ButtonAlternateDisplayMode.Add(NewEntry(tb_ButtonAlternateDisplayModeObis, ud_ButtonAlternateDisplayModeClassid, ud_ButtonAlternateDisplayModeAttribute, ud_ButtonAlternateDisplayModeDataIndex));
            }
            dlmsOper.GetClassDLMS.classData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.99.0.255");
            if (dlmsOper.GetClassDLMS.classData.SetMarsConfigTable(marsConfigTable))
            {
                ShowConfigurationTable();
                ShowStatusText("Write configuration table Ok.");
            }
            else
                ShowStatusText("Write configuration table failed :" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        private void Run(object sender, Action action)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (dlmsOper != null)
                    action();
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

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run(sender, ReadConfigurationTable);
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run(sender, WriteConfigurationTable);
        }

        private static Panel EntryPanel(string title, TextBox obis, params NumericUpDown[] uds)
        {
            Panel p = new Panel() { Dock = DockStyle.Top, Height = 30 };
            p.Controls.Add(new Label() { Text = title, Left = 5, Top = 6, Width = 150 });
            obis.SetBounds(160, 3, 120, 22);
            p.Controls.Add(obis);
            string[] names = { "Class", "Attr", "Index" };
            for (int i = 0; i < uds.Length; i++)
            {
                uds[i].Maximum = i == 1 ? 127 : 65535;
                uds[i].SetBounds(290 + i * 110, 3, 100, 22);
                p.Controls.Add(uds[i]);
                new ToolTip().SetToolTip(uds[i], names[i]);
            }
            return p;
        }

        private void InitializeComponent()
        {
            this.lv_Table = new ListView() { View = View.Details, FullRowSelect = true, GridLines = true, Dock = DockStyle.Fill };
            this.lv_Table.Columns.Add("Item", 260);
            this.lv_Table.Columns.Add("Value", 300);
            this.tb_AutoScrollDisplayModeObis = new TextBox();
            this.ud_AutoScrollDisplayModeClassid = new NumericUpDown();
            this.ud_AutoScrollDisplayModeAttribute = new NumericUpDown();
            this.ud_AutoScrollDisplayModeDataIndex = new NumericUpDown();
            this.tb_ButtonAlternateDisplayModeObis = new TextBox();
            this.ud_ButtonAlternateDisplayModeClassid = new NumericUpDown();
            this.ud_ButtonAlternateDisplayModeAttribute = new NumericUpDown();
            this.ud_ButtonAlternateDisplayModeDataIndex = new NumericUpDown();
            this.panel3 = EntryPanel("Add to auto scroll list", tb_AutoScrollDisplayModeObis, ud_AutoScrollDisplayModeClassid, ud_AutoScrollDisplayModeAttribute, ud_AutoScrollDisplayModeDataIndex);
            this.panel5 = EntryPanel("Add to button list", tb_ButtonAlternateDisplayModeObis, ud_ButtonAlternateDisplayModeClassid, ud_ButtonAlternateDisplayModeAttribute, ud_ButtonAlternateDisplayModeDataIndex);
            this.groupBox3 = new GroupBox() { Text = "Display lists (OBIS / class / attribute / data index)", Dock = DockStyle.Bottom, Height = 85 };
            this.groupBox3.Controls.Add(this.panel5);
            this.groupBox3.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.lv_Table);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Text = "Configuration Table";
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.Name = "MarsConfigurationTableForm";
        }
    }
}
