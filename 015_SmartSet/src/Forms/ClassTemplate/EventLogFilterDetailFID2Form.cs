/*
 * Edits an event-occurrence filter held in a DLMS data object as a string of '0' and '1'
 * characters, one per list row. On load the list is filled from the detail object's record array,
 * and the Set button is shown only in Set mode. Read fetches the data object from the meter,
 * copies its first 256 characters into the records and refills the list. Set rebuilds the string
 * from the row check boxes in list order and writes it back as an octet string. Both report
 * results through the base form's status text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melsazo.DLMS;

using BLL;

using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public class EventLogFilterDetailFID2Form : BasicForm
    {
        #region Member
        DLMSOperator dlmsOper = null;
        EventLogFilterDetailClass eventLogFilterDetailClass = null;
        /// <summary>
        /// Taken from the detail object in the constructor. Reading and writing both go through it,
        /// so if it is null, Read and Set return false without contacting the meter.
        /// </summary>
        DataClass dataClass = null;
        #endregion

        #region Constructor and Destructor
        public EventLogFilterDetailFID2Form(DLMSOperator _dlmsoper, EventLogFilterDetailClass _eventLogFilterDetailClass)
        {
            InitializeComponent();

            dlmsOper = _dlmsoper;
            eventLogFilterDetailClass = _eventLogFilterDetailClass;
            // The detail argument must not be null, since its data object is read here.
            dataClass = eventLogFilterDetailClass.dataClass;
        }
        #endregion

        #region Private Method
        
        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="list"></param>
        private void FillListView(ListView lv, StateWordRec[] list)
        {
            // A null list view or array leaves the list unchanged. Otherwise the list is cleared
            // first, so repeated fills do not duplicate rows.
            if (lv != null && list != null)
            {
                lv.Items.Clear();
                foreach (StateWordRec stateWord in list)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = stateWord;
                    // The first column carries only the check box; the bit number and description
                    // go in the next two columns.
                    item.Text = "";
                    item.SubItems.Add(stateWord.Bit.ToString());
                    item.SubItems.Add(stateWord.Name);
                    // Only the character '1' checks a row; any other character, including '0',
                    // leaves it unchecked.
                    item.Checked = stateWord.Value == '1';
                    lv.Items.Add(item);
                }
                lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// 载入
        /// </summary>
        private void AbeleStatusWordForm_Load(object sender, EventArgs e)
        {
            if (eventLogFilterDetailClass != null)
            {
                // showType comes from the base form. Read and View hide the Set button, Set shows
                // it, and any other value leaves its visibility as it was.
                switch (this.showType)
                {
                    case EN_ShowType.ST_Read:
                    case EN_ShowType.ST_View:
                        btn_Set.Visible = false;
                        break;
                    case EN_ShowType.ST_Set:
                        btn_Set.Visible = true;
                        break;
                }
                // The initial rows come from the record array as it stands, before any read from
                // the meter.
                FillListView(lv1, eventLogFilterDetailClass.arrEvnetOccur);
            }
        }

        /// <summary>
        /// 读
        /// </summary>
        /// <returns></returns>
        public bool ReadEventLogFilter()
        {
            if (dataClass != null)
            {
                // On a failed Get, the error text comes from the operator's DLMS object and the
                // list is left unchanged.
                if (dataClass.Get(dlmsOper))
                {
                    ShowEventLogFilter();
                    this.ShowStatusText("Read Event Log Filter(" + Common.Common.Hex2OBISCode(dataClass.oBis) 
                        + ")" + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else
                {
                    this.ShowStatusText("Read Event Log Filter(" + Common.Common.Hex2OBISCode(dataClass.oBis)
                        + ")" + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示OCCUR的Filter
        /// </summary>
        private void ShowEventLogFilter()
        {
            if (dataClass != null && dataClass.Value != null)
            {
                string fliter = (string)(dataClass.Value);
                // Strings shorter than 256 characters are ignored entirely, and longer ones
                // contribute only their first 256. The record array must hold at least 256
                // entries. Example: a value starting "10" sets record 0 to '1' and record 1 to
                // '0'.
                if (!string.IsNullOrEmpty(fliter) && fliter.Length >= 256)
                {
                    for (int i = 0; i < 256; i++)
                    {
                        eventLogFilterDetailClass.arrEvnetOccur[i].Value = fliter.Substring(i, 1).ToCharArray()[0];
                    }

                    // Refilling rebuilds every row, so the check boxes reflect the new values.
                    FillListView(lv1, eventLogFilterDetailClass.arrEvnetOccur);
                }
            }
        }

        /// <summary>
        /// 读按钮事件
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Start and End are paired through try/finally, so End runs even when reading throws.
            Global.Start((Button)sender, this);
            try
            {
                this.ReadEventLogFilter();
            }
            catch (Exception ex)
            {
                ShowStatusText("Read " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <returns></returns>
        public bool SetEventLogFilter()
        {
            if (dataClass != null)
            {
                // The string's length equals the number of list rows, not a fixed 256.
                string Filter = FillFilter();
                dataClass.Value = Filter;
                // The type is set before Set, so the value is written as an octet string.
                dataClass.DataType = RegisterType.OctetString;

                if (dataClass.Set(dlmsOper))
                {
                    this.ShowStatusText("Set Event Log Filter(" + Common.Common.Hex2OBISCode(dataClass.oBis) 
                        + ")" + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else
                {
                    this.ShowStatusText("Set Event Log Filter(" + Common.Common.Hex2OBISCode(dataClass.oBis) 
                        + ")" + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the rows in list order, one character per row. Example: rows checked, unchecked,
        /// checked give "101"; an empty list gives an empty string.
        /// </summary>
        private string FillFilter()
        {
            string filter = string.Empty;
            foreach (ListViewItem item in lv1.Items)
            {
                if (item.Checked)
                    filter += "1";
                else
                    filter += "0";
            }
            return filter;
        }

        /// <summary>
        /// 设置按钮事件
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetEventLogFilter();
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to the base form's close delegate; with none set, the button does
            // nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        /// <summary>
        /// Check All Event。
        /// </summary>
        private void CheckAllorNot_CheckedChanged(object sender, EventArgs e)
        {
            // Every row takes the check box's new state. This changes only the list; the meter
            // changes only when Set is pressed.
            int flag = 0;
            ListView lv = lv1;
            if ((sender as CheckBox).Checked)
                flag = 1;
            else
                flag = 0;

            foreach (ListViewItem item in lv.Items)
            {
                item.Checked = flag == 1 ? true : false;
            }
        } 
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private GroupBox gbList;
        /// <summary>
        /// Row order here defines the character order of the filter string written by Set.
        /// </summary>
        private ListView lv1;
        protected ColumnHeader ch1_WorkState;
        private ColumnHeader columnHeader3;
        protected ColumnHeader ch2_WorkState;
        private Panel panel2;
        private CheckBox ckOccurCheckAll;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbList = new System.Windows.Forms.GroupBox();
            this.lv1 = new System.Windows.Forms.ListView();
            this.ch1_WorkState = new System.Windows.Forms.ColumnHeader();

            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ch2_WorkState = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckOccurCheckAll = new System.Windows.Forms.CheckBox();  
            this.panel1.SuspendLayout();
            this.gbList.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();   
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(667, 46);
            this.panel1.TabIndex = 8;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(545, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(297, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(421, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbList
            // 
            this.gbList.Controls.Add(this.lv1);
            this.gbList.Controls.Add(this.panel2);
            this.gbList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbList.Location = new System.Drawing.Point(0, 0);
            this.gbList.Name = "gbList"; 
            this.gbList.Size = new System.Drawing.Size(667, 519);
            this.gbList.TabIndex = 9;
            this.gbList.Tag = "1";
            this.gbList.TabStop = false;
            // 
            // lv1
            // 
            this.lv1.CheckBoxes = true;
            this.lv1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1_WorkState,
            this.columnHeader3,
            this.ch2_WorkState});
            this.lv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv1.GridLines = true;
            this.lv1.Location = new System.Drawing.Point(3, 18);
            this.lv1.Name = "lv1";
            this.lv1.Size = new System.Drawing.Size(661, 466);
            this.lv1.TabIndex = 8;
            this.lv1.Tag = "11";
            this.lv1.UseCompatibleStateImageBehavior = false;
            this.lv1.View = System.Windows.Forms.View.Details;
            // 
            // ch1_WorkState
            // 
            this.ch1_WorkState.Text = "";
            this.ch1_WorkState.Width = 30;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Bit";
            this.columnHeader3.Width = 34;
            // 
            // ch2_WorkState
            // 
            this.ch2_WorkState.Text = "Description";
            this.ch2_WorkState.Width = 200;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ckOccurCheckAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 484);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 32);
            this.panel2.TabIndex = 9;
            // 
            // ckOccurCheckAll
            // 
            this.ckOccurCheckAll.AutoSize = true;
            this.ckOccurCheckAll.Location = new System.Drawing.Point(9, 5);
            this.ckOccurCheckAll.Name = "ckOccurCheckAll";
            this.ckOccurCheckAll.Size = new System.Drawing.Size(82, 20);
            this.ckOccurCheckAll.TabIndex = 0;
            this.ckOccurCheckAll.Text = "Check All";
            this.ckOccurCheckAll.UseVisualStyleBackColor = true;
            this.ckOccurCheckAll.CheckedChanged += new System.EventHandler(this.CheckAllorNot_CheckedChanged);
     


            // 
            // EventLogFilterDetailFID2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 565);
            this.Controls.Add(this.gbList);
            this.Controls.Add(this.panel1);
            this.Name = "EventLogFilterDetailFID2Form";
            this.Text = "EventLogFilterDetailForm";
            this.Load += new System.EventHandler(this.AbeleStatusWordForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
