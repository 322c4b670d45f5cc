/*
 * Works as a two-list picker: rows checked in lv_all are copied into lv_Select, read through the
 * DLMSOperator one by one, saved and restored as positions in the FormInitParam/SelectIndex INI
 * key, and exported to Excel. When values are shown, FillSelectListItem splits each item's Result
 * text, divides its number by 1000 and renames the unit to a kilo unit. There is no batch message
 * handling. Restoring saved positions uses a conversion that throws on text that is not a number.
 */
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Opal;
using System;

using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    public class ReadCamelSelectItemSpecialForm : BasicForm
    {
        protected DLMSOperator dlmsOper;
        private System.ComponentModel.IContainer components;
        protected ListView lv_all;
        protected ColumnHeader columnHeader3;
        protected ColumnHeader columnHeader1;
        private Button bt_right;
        private Button bt_Read;
        private Button bt_Save;
        private CheckBox cb_CheckAll;
        private Button bt_Export;
        protected ListView lv_Select;
        protected ColumnHeader columnHeader2;
        protected ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Panel panel1;
        private Splitter splitter1;
        private Button bt_InsertToRight;
        /// <summary>
        /// Shares the list object passed in through the constructor; the Tag of each lv_all row
        /// holds one of these items.
        /// </summary>
        protected List<DataItem> dataItemList = new List<DataItem>();
        private IniFile inifile = new IniFile(Global.ConfigIniFilePath);
        public ReadCamelSelectItemSpecialForm()
        {
            InitializeComponent();
        }

        public ReadCamelSelectItemSpecialForm(CommonListClass commonListClass, DLMSOperator dlms)
        {
            InitializeComponent();

            if (commonListClass != null)
            {
                dataItemList = commonListClass.dataItemList;
            }

            dlmsOper = dlms;
        }

        /// <summary>
        /// lv_all is filled first so the saved positions have rows to check, and the closing call
        /// to the &gt;&gt;&gt; handler then copies the checked rows into lv_Select.
        /// </summary>
        private void ReadCamelSelectItemForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                LoadCommList();
            }

            // A saved value such as "1;4;" yields "1" and "4"; the empty piece after the last
            // separator is dropped.
            string[] arr = inifile.ReadString("FormInitParam", "SelectIndex", "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string str in arr)
            {
                // An index that is not a number throws here and stops the load; an index past the
                // current list length is skipped.
                int index = Convert.ToInt32(str);
                if (index < lv_all.Items.Count)
                {
                    lv_all.Items[index].Checked = true;
                }
            }

            bt_right_Click(null, null);
        }
        /// <summary>
        /// Clears lv_Select and rebuilds it from the checked rows of lv_all, in their lv_all order.
        /// </summary>
        private void bt_right_Click(object sender, EventArgs e)
        {
            lv_Select.Items.Clear();
            foreach (ListViewItem item in lv_all.Items)
            {
                if (item.Checked)
                {
                    ListViewItem nitem = new ListViewItem();
                    nitem.Tag = item.Tag;
                    nitem.Name = item.Name;
                    lv_Select.Items.Add(nitem);
                    FillSelectListItem(nitem);
                }
            }
        }
        /// <summary>
        /// Saves row positions: with rows 1 and 4 checked it writes "1;4;". If the item list is
        /// reordered, the restored checks fall onto other items.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            string s = "";
            for (int i = 0; i < lv_all.Items.Count; i++)
            {
                if (lv_all.Items[i].Checked)
                {
                    s += i.ToString() + ";";
                }
            }

            inifile.WriteString("FormInitParam", "SelectIndex", s);
        }
        /// <summary>
        /// A failed read writes the DLMS error to the status line and the loop continues; only rows
        /// whose read succeeded are refreshed with the scaled value.
        /// </summary>
        private void bt_Read_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_Select.Items)
            {
                if (item.Tag != null)
                {
                    DataItem dataItem = (DataItem)item.Tag;
                    dataItem.Attribute = 2;
                    if (dataItem.Read(dlmsOper, true))
                    {
                        FillSelectListItem(item);
                        ShowStatusText("Read " + dataItem.Name + " success", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Read " + dataItem.Name + " failed. " + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }
        private void LoadCommList()
        {
            lv_all.Items.Clear();
            foreach (DataItem item in dataItemList)
            {
                ListViewItem nitem = new ListViewItem();
                nitem.Tag = item;
                nitem.Checked = false;
                lv_all.Items.Add(nitem);
                FillAllListItem(nitem);
            }
        }
        /// <summary>
        /// Used for lv_all rows and for rows added by the &gt; button, so these rows show only the
        /// name and OBIS.
        /// </summary>
        protected virtual void FillAllListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DataItem dataItem = (DataItem)item.Tag;
                item.SubItems.Clear();
                item.Text = dataItem.Name;
                item.SubItems.Add(dataItem.OBIS);

                if (item.Index % 2 == 0)
                {
                    item.BackColor = Color.LightYellow;
                }
            }
        }

        protected virtual void FillSelectListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DataItem dataItem = (DataItem)item.Tag;
                item.SubItems.Clear();
                item.Text = dataItem.Name;
                item.SubItems.Add(dataItem.OBIS);

                // Splitting on spaces with empty entries removed turns "500   varh" into the two
                // tokens "500" and "varh", which the code below shows as "0.500 Kvarh".
                string[] strs = dataItem.Result.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                // Divides the first token of Result by 1000 and shows it with three decimals, so
                // "12345 Wh" becomes "12.345 Kwh". An empty Result leaves the value blank; otherwise
                // Result must hold at least a number and a unit separated by spaces, or strs[1] throws.
                if (strs.Length == 0)
                {
                    item.SubItems.Add("");
                }
                else
                {
                    item.SubItems.Add((Convert.ToDouble(strs[0]) / 1000d).ToString("f3") + " " + strs[1].Replace("Wh", "Kwh").Replace("varh", "Kvarh").Replace("Varh", "Kvarh").Replace("VAh", "Kvah"));
                }
                item.SubItems.Add(dataItem.Scaler + " (" + dataItem.Unit + ")");

                if (item.Index % 2 == 0)
                {
                    item.BackColor = Color.LightYellow;
                }
            }
        }
        /// <summary>
        /// Changes only the lv_all checks; lv_Select is rebuilt only when &gt;&gt;&gt; is pressed.
        /// </summary>
        private void cb_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (object obj in lv_all.Items)
            {
                ((ListViewItem)obj).Checked = cb_CheckAll.Checked;
            }
        }
        /// <summary>
        /// The workbook is named from the meter serial number and the parent's caption. Any
        /// exception goes to the status line, and Global.End runs with the clicked button in every
        /// case.
        /// </summary>
        private void bt_Export_Click(object sender, EventArgs e)
        {
            try
            { 
                ExportExcelClass ex = new ExportExcelClass(onDelegateProgress);
                     
               if( ex.ExportListViewToExcel(lv_Select, dlmsOper.GetClassDLMS.SerialNumberInMeter + "_" + this.Parent.Text))
                {
                    ShowStatusText("Export to excel OK");
                }

              
            }
            catch (Exception excp)
            {
                ShowStatusText(excp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Appends the checked items that are not yet in lv_Select, instead of rebuilding the list
        /// as &gt;&gt;&gt; does.
        /// </summary>
        private void bt_InsertToRight_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_all.Items)
            {
                if (item.Checked)
                {
                    ListViewItem nitem = new ListViewItem();
                    nitem.Tag = item.Tag;
                    nitem.Name = item.Name;
                    if (!isExist(nitem))
                    {
                        lv_Select.Items.Add(nitem);
                        FillAllListItem(nitem);
                    }

                }
            }
        }

        /// <summary>
        /// Matches on OBIS, ClassID and Attribute together, so one OBIS code with two different
        /// attributes gives two rows.
        /// </summary>
        private bool isExist(ListViewItem item)
        {
            DataItem nitem = (DataItem)item.Tag;
            foreach (ListViewItem litem in lv_Select.Items)
            {
                DataItem ditem = (DataItem)litem.Tag;
                if (ditem.OBIS == nitem.OBIS && ditem.ClassID == nitem.ClassID && ditem.Attribute == nitem.Attribute)
                {
                    return true;
                }
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls dock in reverse order of Controls.Add: lv_all takes the left edge, then the
        /// splitter and the button panel follow, and lv_Select fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_Read = new Button();
            this.bt_right = new Button();
            this.lv_all = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.bt_Save = new Button();
            this.cb_CheckAll = new CheckBox();
            this.bt_Export = new Button();
            this.lv_Select = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.panel1 = new Panel();
            this.splitter1 = new Splitter();
            this.bt_InsertToRight = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_Read
            // 
            this.bt_Read.Location = new Point(3, 248);
            this.bt_Read.Name = "bt_Read";
            this.bt_Read.Size = new Size(75, 22);
            this.bt_Read.TabIndex = 4;
            this.bt_Read.Text = "Read";
            this.bt_Read.UseVisualStyleBackColor = true;
            this.bt_Read.Click += new EventHandler(this.bt_Read_Click);
            // 
            // bt_right
            // 
            this.bt_right.Location = new Point(3, 115);
            this.bt_right.Name = "bt_right";
            this.bt_right.Size = new Size(75, 22);
            this.bt_right.TabIndex = 2;
            this.bt_right.Text = ">>>";
            this.bt_right.UseVisualStyleBackColor = true;
            this.bt_right.Click += new EventHandler(this.bt_right_Click);
            // 
            // lv_all
            // 
            this.lv_all.CheckBoxes = true;
            this.lv_all.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1});
            this.lv_all.Dock = DockStyle.Left;
            this.lv_all.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lv_all.GridLines = true;
            this.lv_all.Location = new Point(0, 0);
            this.lv_all.Name = "lv_all";
            this.lv_all.Size = new Size(282, 511);
            this.lv_all.TabIndex = 1;
            this.lv_all.UseCompatibleStateImageBehavior = false;
            this.lv_all.View = View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 148;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "OBIS";
            this.columnHeader1.Width = 100;
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new Point(3, 306);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new Size(75, 22);
            this.bt_Save.TabIndex = 5;
            this.bt_Save.Text = "Save";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new EventHandler(this.bt_Save_Click);
            // 
            // cb_CheckAll
            // 
            this.cb_CheckAll.AutoSize = true;
            this.cb_CheckAll.Location = new Point(3, 14);
            this.cb_CheckAll.Name = "cb_CheckAll";
            this.cb_CheckAll.Size = new Size(81, 20);
            this.cb_CheckAll.TabIndex = 6;
            this.cb_CheckAll.Text = "Check all";
            this.cb_CheckAll.UseVisualStyleBackColor = true;
            this.cb_CheckAll.CheckedChanged += new EventHandler(this.cb_CheckAll_CheckedChanged);
            // 
            // bt_Export
            // 
            this.bt_Export.Location = new Point(3, 346);
            this.bt_Export.Name = "bt_Export";
            this.bt_Export.Size = new Size(75, 22);
            this.bt_Export.TabIndex = 7;
            this.bt_Export.Text = "Export";
            this.bt_Export.UseVisualStyleBackColor = true;
            this.bt_Export.Click += new EventHandler(this.bt_Export_Click);
            // 
            // lv_Select
            // 
            this.lv_Select.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5});
            this.lv_Select.Dock = DockStyle.Fill;
            this.lv_Select.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lv_Select.GridLines = true;
            this.lv_Select.Location = new Point(372, 0);
            this.lv_Select.Name = "lv_Select";
            this.lv_Select.Size = new Size(506, 511);
            this.lv_Select.TabIndex = 8;
            this.lv_Select.UseCompatibleStateImageBehavior = false;
            this.lv_Select.View = View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 173;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "OBIS";
            this.columnHeader4.Width = 134;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Value";
            this.columnHeader5.Width = 180;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_InsertToRight);
            this.panel1.Controls.Add(this.cb_CheckAll);
            this.panel1.Controls.Add(this.bt_right);
            this.panel1.Controls.Add(this.bt_Export);
            this.panel1.Controls.Add(this.bt_Read);
            this.panel1.Controls.Add(this.bt_Save);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(285, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(87, 511);
            this.panel1.TabIndex = 9;
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(282, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 511);
            this.splitter1.TabIndex = 10;
            this.splitter1.TabStop = false;
            // 
            // bt_InsertToRight
            // 
            this.bt_InsertToRight.Location = new Point(3, 157);
            this.bt_InsertToRight.Name = "bt_InsertToRight";
            this.bt_InsertToRight.Size = new Size(75, 22);
            this.bt_InsertToRight.TabIndex = 8;
            this.bt_InsertToRight.Text = ">";
            this.bt_InsertToRight.UseVisualStyleBackColor = true;
            this.bt_InsertToRight.Click += new EventHandler(this.bt_InsertToRight_Click);
            // 
            // ReadCamelSelectItemSpecialForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(878, 511);
            this.Controls.Add(this.lv_Select);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lv_all);
            this.Name = "ReadCamelSelectItemForm";
            this.Text = "ReadCamelSelectItemForm";
            this.Load += new EventHandler(this.ReadCamelSelectItemForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
