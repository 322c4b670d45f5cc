/*
 * Lets the user pick load-profile capture objects from a catalogue spreadsheet, chosen by meter
 * type and the inherited obis, before they go on to the inherited right-hand list
 * lv_CaptureObjects. The load handler turns each spreadsheet row into a CaptureObject stored in a
 * checked item's Tag in lv_AllCaptureObjects. It then re-ticks the positions saved in the INI file
 * and calls the select handler to rebuild the right list. The buttons replace, append to or prune
 * the right list, and Save writes the ticked left positions back under a key per obis. Each new
 * item gets its Tag before it is passed to FillListItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Melsazo.DLMS;

using SmartSet;
using SmartSet.Common;
using BLL;
using Newtonsoft.Json;
using Melsazo;
using DAL;
using System.Windows.Forms.DataVisualization.Charting;

namespace SmartSet.Forms.Camel
{
    public class CamelDefineLoadProfileWithExImForm : DefineLoadProfileWithExImForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button bt_SelectToRight;
        public System.Windows.Forms.ListView lv_AllCaptureObjects;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.CheckBox cb_CheckAll;
        private System.Windows.Forms.Button bt_remove;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button bt_InsertToRight;

        public CamelDefineLoadProfileWithExImForm()
        {
            InitializeComponent();
        }

        public CamelDefineLoadProfileWithExImForm(BLL.DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
            : base(dlmsoper, loadprofile)
        {
            InitializeComponent();

            // The label text changes only when both the project name and this exact OBIS string
            // match; every other profile keeps the inherited label.
            if (Global.ProjectVersion == "Camel" && loadprofile.OBIS == "0160630D00FF")
            {
                this.lab_period.Text = "Period(min)";
            }
        }

        /// <summary>
        /// Created when the form is constructed and shared by the load and Save handlers, so both
        /// read and write the same file and key.
        /// </summary>
        private BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
        private void CamelDefineLoadProfileWithExImForm_Load(object sender, EventArgs e)
        {
            buttonSavetofile.Visible = false;
            string strCaptureObjectListFilePath = "";
            // Any meter type other than CT falls to the WC folder, and the file name is built from
            // obis, so every profile needs its own spreadsheet in each folder.
            if (Global.CamelMeterType == EN_CamelMeterType.CT)
            {
                strCaptureObjectListFilePath = AppDomain.CurrentDomain.BaseDirectory + "Configure\\CT\\" + obis + "_CaptureObjectList.xls";
            }
            else
            {
                strCaptureObjectListFilePath = AppDomain.CurrentDomain.BaseDirectory + "Configure\\WC\\" + obis + "_CaptureObjectList.xls";
            }
            // On a missing file the handler returns before reading the saved selection, leaving
            // both lists empty.
            if (!System.IO.File.Exists(strCaptureObjectListFilePath))
            {
                MessageBox.Show("File lost: " + strCaptureObjectListFilePath);
                return;
            }
            lv_CaptureObjects.Items.Clear();

            DataTable capTable = SmartSet.Common.NPOIExportExcel.ReadExcel(strCaptureObjectListFilePath);

            // Row 0 is skipped and column 0 is never read. Columns 1 to 4 hold OBIS text, class
            // id, attribute and data index. A non-numeric cell, or a value out of range such as an
            // attribute of 200 for SByte, makes Convert throw and stops the load part way.
            for (int i = 1; i < capTable.Rows.Count; i++)
            {
                Melsazo.DLMS.CaptureObject obj = new Melsazo.DLMS.CaptureObject();
                obj.OBIS = SmartSet.Common.Common.OBISCode2Hex(capTable.Rows[i][1].ToString());
                obj.ClassId = Convert.ToUInt16(capTable.Rows[i][2]);

                obj.AttributeIndex = Convert.ToSByte(capTable.Rows[i][3]);
                obj.DataIndex = Convert.ToUInt16(capTable.Rows[i][4]);

                ListViewItem item = new ListViewItem();
                // The Tag holds the CaptureObject that isExist and the copy handlers use, so every
                // item in either list must carry one.
                item.Tag = obj;

                lv_AllCaptureObjects.Items.Add(item);
                FillListItem(item);
            }

            // Each stored index must be numeric, or this throws; indexes at or past the item count
            // are skipped. If the spreadsheet gains or loses rows, the saved indexes tick different
            // objects.
            foreach (string str in inifile.ReadString("FormInitParam", "SelectIndex_" + obis, "").Split(new Char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int itemIndex = Convert.ToInt32(str);
                if (itemIndex >= 0 && itemIndex < lv_AllCaptureObjects.Items.Count)
                {
                    lv_AllCaptureObjects.Items[itemIndex].Checked = true;
                }
            }

            // Called with null arguments because the handler ignores them; this shows the restored
            // ticks on the right as soon as the form opens.
            bt_SelectToRight_Click(null, null);
        }

        /// <summary>
        /// Replaces the right list completely: items appear in left-list order, and each new item
        /// shares its Tag object with the left item.
        /// </summary>
        private void bt_SelectToRight_Click(object sender, EventArgs e)
        {
            lv_CaptureObjects.Items.Clear();
            foreach (ListViewItem item in lv_AllCaptureObjects.Items)
            {
                if (item.Checked)
                {
                    ListViewItem newitem = new ListViewItem();
                    newitem.Tag = item.Tag;
                    newitem.Name = item.Name;
                    lv_CaptureObjects.Items.Add(newitem);
                    FillListItem(newitem);
                }
            }
        }

        /// <summary>
        /// Ticking positions 0 and 2 gives "0;2;". With nothing ticked an empty string is written,
        /// which restores no ticks next time. Nothing is saved unless this button is pressed.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            string str = "";
            for (int i = 0; i < lv_AllCaptureObjects.Items.Count; i++)
            {
                if (lv_AllCaptureObjects.Items[i].Checked)
                {
                    str += i.ToString() + ";";
                }
            }

            inifile.WriteString("FormInitParam", "SelectIndex_" + obis, str);
        }

        /// <summary>
        /// Clearing the box also unticks every item, so it acts as a toggle for the whole list and
        /// not only a select-all.
        /// </summary>
        private void cb_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (object item in lv_AllCaptureObjects.Items)
            {
                ((ListViewItem)item).Checked = cb_CheckAll.Checked;
            }
        }

        /// <summary>
        /// Keeps only the unticked right items. They are first copied to a list because the
        /// ListView is then cleared, and the rebuilt items start unticked.
        /// </summary>
        private void bt_remove_Click(object sender, EventArgs e)
        {
            List<ListViewItem> lst = new List<ListViewItem>();
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                if (!item.Checked)
                {
                    ListViewItem newitem = new ListViewItem();
                    newitem.Tag = item.Tag;
                    newitem.Name = item.Name;
                    lst.Add(newitem);
                }
            }
            lv_CaptureObjects.Items.Clear();

            foreach (ListViewItem item in lst)
            {
                ListViewItem newitem = new ListViewItem();
                newitem.Tag = item.Tag;
                newitem.Name = item.Name;
                lv_CaptureObjects.Items.Add(newitem);
                FillListItem(newitem);
            }
        }

        /// <summary>
        /// Unlike the select handler, this keeps the existing right items and appends only ticked
        /// objects not already shown.
        /// </summary>
        private void bt_InsertToRight_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_AllCaptureObjects.Items)
            {
                if (item.Checked)
                {
                    ListViewItem newitem = new ListViewItem();
                    newitem.Tag = item.Tag;
                    newitem.Name = item.Name;

                    // Items added earlier in this loop are already in lv_CaptureObjects, so
                    // duplicate spreadsheet rows are added only once.
                    if (isExist(newitem))
                        continue;

                    lv_CaptureObjects.Items.Add(newitem);
                    FillListItem(newitem);
                }
            }
        }

        /// <summary>
        /// Compares field by field rather than by reference. Two rows with equal OBIS, class id,
        /// attribute and data index count as the same even though their Tags are different objects.
        /// </summary>
        private bool isExist(ListViewItem item)
        {
            Melsazo.DLMS.CaptureObject coitem = (Melsazo.DLMS.CaptureObject)item.Tag;
            foreach (ListViewItem olditem in lv_CaptureObjects.Items)
            {
                Melsazo.DLMS.CaptureObject cooldobject = (Melsazo.DLMS.CaptureObject)olditem.Tag;
                if (cooldobject.OBIS == coitem.OBIS && cooldobject.ClassId == coitem.ClassId &&
                    cooldobject.AttributeIndex == coitem.AttributeIndex && cooldobject.DataIndex == coitem.DataIndex)
                {
                    return true;
                }
            }

            return false;
        }

        #region "Dispose方法"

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

        #endregion
        /// <summary>
        /// The SetChildIndex calls order the docking so that the left list, splitter and button
        /// panel dock left in that sequence inside the inherited panel5. Inherited controls are
        /// only moved or resized here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_AllCaptureObjects = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bt_remove = new System.Windows.Forms.Button();
            this.cb_CheckAll = new System.Windows.Forms.CheckBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_SelectToRight = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bt_InsertToRight = new System.Windows.Forms.Button();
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
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCaptureObjects
            // 
            this.pnlCaptureObjects.Size = new System.Drawing.Size(613, 78);
            // 
            // gb_size
            // 
            this.gb_size.Location = new System.Drawing.Point(3, 0);
            this.gb_size.Size = new System.Drawing.Size(293, 104);
            // 
            // btn_SetProfileEntries
            // 
            this.btn_SetProfileEntries.Location = new System.Drawing.Point(235, 42);
            // 
            // btn_setPeriod
            // 
            this.btn_setPeriod.Location = new System.Drawing.Point(235, 11);
            // 
            // lab_period
            // 
            this.lab_period.Location = new System.Drawing.Point(7, 13);
            // 
            // lab_ProfileEntries
            // 
            this.lab_ProfileEntries.Location = new System.Drawing.Point(7, 47);
            // 
            // lab_EntriesInUse
            // 
            this.lab_EntriesInUse.Location = new System.Drawing.Point(7, 78);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.None;
            this.panel4.Location = new System.Drawing.Point(155, 186);
            this.panel4.Size = new System.Drawing.Size(83, 55);
            // 
            // btn_ReadProfileEntries
            // 
            this.btn_ReadProfileEntries.Location = new System.Drawing.Point(181, 42);
            // 
            // btn_ReadPeriod
            // 
            this.btn_ReadPeriod.Location = new System.Drawing.Point(181, 11);
            // 
            // btn_ReadEntriesInUse
            // 
            this.btn_ReadEntriesInUse.Location = new System.Drawing.Point(181, 72);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.splitter1);
            this.panel5.Controls.Add(this.lv_AllCaptureObjects);
            this.panel5.Location = new System.Drawing.Point(3, 96);
            this.panel5.Size = new System.Drawing.Size(613, 298);
            this.panel5.Controls.SetChildIndex(this.lv_AllCaptureObjects, 0);
            this.panel5.Controls.SetChildIndex(this.splitter1, 0);
            this.panel5.Controls.SetChildIndex(this.panel2, 0);
            this.panel5.Controls.SetChildIndex(this.lv_CaptureObjects, 0);
            // 
            // lv_CaptureObjects
            // 
            this.lv_CaptureObjects.CheckBoxes = true;
            this.lv_CaptureObjects.Location = new System.Drawing.Point(322, 0);
            this.lv_CaptureObjects.Size = new System.Drawing.Size(291, 298);
            // 
            // lv_AllCaptureObjects
            // 
            this.lv_AllCaptureObjects.CheckBoxes = true;
            this.lv_AllCaptureObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3});
            this.lv_AllCaptureObjects.Dock = System.Windows.Forms.DockStyle.Left;
            this.lv_AllCaptureObjects.FullRowSelect = true;
            this.lv_AllCaptureObjects.GridLines = true;
            this.lv_AllCaptureObjects.Location = new System.Drawing.Point(0, 0);
            this.lv_AllCaptureObjects.Name = "lv_AllCaptureObjects";
            this.lv_AllCaptureObjects.ShowItemToolTips = true;
            this.lv_AllCaptureObjects.Size = new System.Drawing.Size(235, 298);
            this.lv_AllCaptureObjects.TabIndex = 2;
            this.lv_AllCaptureObjects.UseCompatibleStateImageBehavior = false;
            this.lv_AllCaptureObjects.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "NO.";
            this.columnHeader5.Width = 38;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "OBIS";
            this.columnHeader4.Width = 92;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Class ID";
            this.columnHeader1.Width = 58;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Attribute";
            this.columnHeader2.Width = 45;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Data Index";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 300;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bt_InsertToRight);
            this.panel2.Controls.Add(this.bt_remove);
            this.panel2.Controls.Add(this.cb_CheckAll);
            this.panel2.Controls.Add(this.bt_Save);
            this.panel2.Controls.Add(this.bt_SelectToRight);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(238, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(84, 298);
            this.panel2.TabIndex = 3;
            // 
            // bt_remove
            // 
            this.bt_remove.Location = new System.Drawing.Point(6, 185);
            this.bt_remove.Name = "bt_remove";
            this.bt_remove.Size = new System.Drawing.Size(64, 23);
            this.bt_remove.TabIndex = 8;
            this.bt_remove.Text = "<<<";
            this.bt_remove.UseVisualStyleBackColor = true;
            this.bt_remove.Click += new System.EventHandler(this.bt_remove_Click);
            // 
            // cb_CheckAll
            // 
            this.cb_CheckAll.AutoSize = true;
            this.cb_CheckAll.Location = new System.Drawing.Point(3, 56);
            this.cb_CheckAll.Name = "cb_CheckAll";
            this.cb_CheckAll.Size = new System.Drawing.Size(81, 20);
            this.cb_CheckAll.TabIndex = 7;
            this.cb_CheckAll.Text = "Check all";
            this.cb_CheckAll.UseVisualStyleBackColor = true;
            this.cb_CheckAll.CheckedChanged += new System.EventHandler(this.cb_CheckAll_CheckedChanged);
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(6, 249);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(64, 23);
            this.bt_Save.TabIndex = 1;
            this.bt_Save.Text = "Save";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_SelectToRight
            // 
            this.bt_SelectToRight.Location = new System.Drawing.Point(6, 138);
            this.bt_SelectToRight.Name = "bt_SelectToRight";
            this.bt_SelectToRight.Size = new System.Drawing.Size(64, 23);
            this.bt_SelectToRight.TabIndex = 0;
            this.bt_SelectToRight.Text = ">>>";
            this.bt_SelectToRight.UseVisualStyleBackColor = true;
            this.bt_SelectToRight.Click += new System.EventHandler(this.bt_SelectToRight_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(235, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 298);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // bt_InsertToRight
            // 
            this.bt_InsertToRight.Location = new System.Drawing.Point(6, 93);
            this.bt_InsertToRight.Name = "bt_InsertToRight";
            this.bt_InsertToRight.Size = new System.Drawing.Size(64, 23);
            this.bt_InsertToRight.TabIndex = 9;
            this.bt_InsertToRight.Text = ">";
            this.bt_InsertToRight.UseVisualStyleBackColor = true;
            this.bt_InsertToRight.Click += new System.EventHandler(this.bt_InsertToRight_Click);
            // 
            // CamelDefineLoadProfileWithExImForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "CamelDefineLoadProfileWithExImForm";
            this.Text = "CamelDefineLoadProfileWithExImForm";
            this.Load += new System.EventHandler(this.CamelDefineLoadProfileWithExImForm_Load);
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
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
