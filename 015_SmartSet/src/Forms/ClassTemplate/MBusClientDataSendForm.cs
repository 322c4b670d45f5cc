/*
 * Lets the user build a list of M-Bus data entries, each a data information block, a value
 * information block and a data text, and send the whole list in one call. Each ListView row keeps
 * its DataDefinitionElement in Tag, so the rows are the only store of entries. Execute reads those
 * tags back in row order and passes them, with the DLMS operator, to
 * MBusClientSetupClass.DataSend. Add, Modify and Del edit the rows and keep the number column
 * counting from 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    public class MBusClientDataSendForm : BasicForm
    {
        /// <summary>
        /// Set only by the two-argument constructor. With the parameterless constructor
        /// mbusClientSetupClass stays null, so Execute returns false without sending anything.
        /// </summary>
        protected DLMSOperator dlmsOper;
        protected MBusClientSetupClass mbusClientSetupClass;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button btn_exit;
        private Button btn_Execute;
        private GroupBox groupBox1;
        private Panel pnlSetDetail;
        private ListView lvCertificates;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private TableLayoutPanel tbPnl_Info;
        private TextBox txdata;
        private TextBox txvalue_information_block;
        private TextBox txdata_information_block;
        private Label lbvalue_information_block;
        private Label lbdata_information_block;
        private TableLayoutPanel tbPnl_OperateBtn;
        private Button btnDel;
        private Button btnAdd;
        private Button btnModify;
        private Label lbdata;

        public MBusClientDataSendForm()
        {
            InitializeComponent();
        }

        public MBusClientDataSendForm(MBusClientSetupClass mbusclientsetupclass, DLMSOperator dlmsoper)
        {
            InitializeComponent();

            dlmsOper = dlmsoper;
            mbusClientSetupClass = mbusclientsetupclass;
        }


        /// <summary>
        /// Rebuilds one row from info: it clears the subitems, stores info in Tag, sets the number
        /// column, then appends the three text columns in the header order.
        /// </summary>
        private void FillListItem(ListViewItem item, DataDefinitionElement info, bool isModify = false)
        {
            if (item != null)
            {
                if (isModify)
                {
                    // The number is saved before Clear, so a modified row keeps its place number
                    // instead of being renumbered.
                    string bakvalue = item.SubItems[0].Text;
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = bakvalue;
                }
                else
                {
                    item.SubItems.Clear();
                    item.Tag = info;
                    // Callers add the item to the list before calling, so the count already
                    // includes it and numbers start at 1. Adding the third row gives "3"; calling
                    // before the add would give "2".
                    item.Text = this.lvCertificates.Items.Count.ToString();
                }

                item.SubItems.Add(info.CaptureDefinition.DataInformationBlock);
                item.SubItems.Add(info.CaptureDefinition.ValueInformationBlock);
                item.SubItems.Add(info.Data.ToString());
            }
        }


        /// <summary>
        /// Returns true only when DataSend reports success. On failure the status text takes the
        /// error message from dlmsOper's DLMS object. The caller ignores the result.
        /// </summary>
        private bool Execute()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.DataSend(FillDataDefinitionElement(), this.dlmsOper))
                {
                    ShowStatusText("Execute Data Send " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText("Execute Data Send " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        /// <summary>
        /// The list follows the row order. The cast needs every Tag to hold a
        /// DataDefinitionElement, and FillListItem sets one for every row this form adds.
        /// </summary>
        private List<DataDefinitionElement> FillDataDefinitionElement()
        {
            List<DataDefinitionElement> DatainfoList = new List<DataDefinitionElement>();
            foreach (ListViewItem item in this.lvCertificates.Items)
            {
                DatainfoList.Add((DataDefinitionElement)item.Tag);
            }

            return DatainfoList;
        }

        /// <summary>
        /// Always returns true, so the guards in the Add and Modify handlers never stop an entry.
        /// </summary>
        private bool CheckValid()
        {
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckValid())
            {
                return;
            }
            DataDefinitionElement info = new DataDefinitionElement();
            info.CaptureDefinition = new CaptureDefinitionElement();
            info.CaptureDefinition.DataInformationBlock = this.txdata_information_block.Text;
            info.CaptureDefinition.ValueInformationBlock = this.txvalue_information_block.Text;
            // Every entry is stored as OctetString, and the text box contents are kept as strings
            // without any checking.
            info.DataType = RegisterType.OctetString;
            info.Data = this.txdata.Text;
            ListViewItem item = new ListViewItem();
            this.lvCertificates.Items.Add(item);
            FillListItem(item, info);
        }

        /// <summary>
        /// One new element is shared by all selected rows. With several rows selected, every one
        /// holds the same object in Tag and shows the same texts, but each keeps its own number.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lvCertificates.SelectedItems.Count > 0)
            {
                if (!CheckValid())
                {
                    return;
                }
                DataDefinitionElement info = new DataDefinitionElement();
                info.CaptureDefinition = new CaptureDefinitionElement();
                info.CaptureDefinition.DataInformationBlock = this.txdata_information_block.Text;
                info.CaptureDefinition.ValueInformationBlock = this.txvalue_information_block.Text;
                info.DataType = RegisterType.OctetString;
                info.Data = this.txdata.Text;
                foreach (ListViewItem item in lvCertificates.SelectedItems)
                {
                    FillListItem(item, info, true);
                }
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lvCertificates.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvCertificates.SelectedItems)
                {
                    lvCertificates.Items.Remove(item);
                }
            }

            // The remaining elements are copied in order, the list is cleared and the rows are
            // re-added, so FillListItem renumbers them. Deleting row 2 of rows 1, 2, 3 leaves rows
            // 1 and 3, which become 1 and 2.
            if (this.lvCertificates.Items.Count > 0)
            {
                List<DataDefinitionElement> DatainfoList = new List<DataDefinitionElement>();
                foreach (ListViewItem item in this.lvCertificates.Items)
                {
                    DatainfoList.Add((DataDefinitionElement)item.Tag);
                }
                this.lvCertificates.Items.Clear();
                for (int i = 0; i < DatainfoList.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    this.lvCertificates.Items.Add(item);
                    FillListItem(item, DatainfoList[i]);
                }
            }
        }

        /// <summary>
        /// Closing is left to whoever set the base form's onDelagateClose. Nothing happens if no
        /// delegate is set.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        private void SecuritySetupCertificatesForm_Load(object sender, EventArgs e)
        {
            if (base.DesignMode)
            {
                return;
            }
        }

        /// <summary>
        /// Global.End is in finally, so it runs even when Execute throws. Exceptions are shown in
        /// the status text and do not propagate.
        /// </summary>
        private void btn_Execute_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Execute();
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list fills the group box above the entry panel, and the Exit and Execute bar docks
        /// at the bottom of the form. The entry text boxes are read only by the Add and Modify
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Execute = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvCertificates = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.pnlSetDetail = new System.Windows.Forms.Panel();
            this.tbPnl_OperateBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.tbPnl_Info = new System.Windows.Forms.TableLayoutPanel();
            this.lbdata = new System.Windows.Forms.Label();
            this.txdata = new System.Windows.Forms.TextBox();
            this.txvalue_information_block = new System.Windows.Forms.TextBox();
            this.txdata_information_block = new System.Windows.Forms.TextBox();
            this.lbvalue_information_block = new System.Windows.Forms.Label();
            this.lbdata_information_block = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlSetDetail.SuspendLayout();
            this.tbPnl_OperateBtn.SuspendLayout();
            this.tbPnl_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Execute);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 13;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Execute
            // 
            this.btn_Execute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Execute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Execute.Location = new System.Drawing.Point(410, 4);
            this.btn_Execute.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Execute.Name = "btn_Execute";
            this.btn_Execute.Size = new System.Drawing.Size(111, 38);
            this.btn_Execute.TabIndex = 1;
            this.btn_Execute.Tag = "2";
            this.btn_Execute.Text = "Execute";
            this.btn_Execute.UseVisualStyleBackColor = true;
            this.btn_Execute.Click += new System.EventHandler(this.btn_Execute_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvCertificates);
            this.groupBox1.Controls.Add(this.pnlSetDetail);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 485);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "M-Bus client(Class_id = 72) -- Data Send(MethodID = 6)";
            // 
            // lvCertificates
            // 
            this.lvCertificates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvCertificates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCertificates.FullRowSelect = true;
            this.lvCertificates.GridLines = true;
            this.lvCertificates.HideSelection = false;
            this.lvCertificates.Location = new System.Drawing.Point(3, 18);
            this.lvCertificates.Name = "lvCertificates";
            this.lvCertificates.Size = new System.Drawing.Size(636, 357);
            this.lvCertificates.TabIndex = 6;
            this.lvCertificates.UseCompatibleStateImageBehavior = false;
            this.lvCertificates.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 35;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "data_information_block";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "value_information_block";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "data";
            this.columnHeader4.Width = 266;
            // 
            // pnlSetDetail
            // 
            this.pnlSetDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetDetail.Controls.Add(this.tbPnl_OperateBtn);
            this.pnlSetDetail.Controls.Add(this.tbPnl_Info);
            this.pnlSetDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSetDetail.Location = new System.Drawing.Point(3, 375);
            this.pnlSetDetail.Name = "pnlSetDetail";
            this.pnlSetDetail.Size = new System.Drawing.Size(636, 107);
            this.pnlSetDetail.TabIndex = 5;
            // 
            // tbPnl_OperateBtn
            // 
            this.tbPnl_OperateBtn.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tbPnl_OperateBtn.ColumnCount = 4;
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.Controls.Add(this.btnDel, 3, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnAdd, 2, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnModify, 1, 0);
            this.tbPnl_OperateBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPnl_OperateBtn.Location = new System.Drawing.Point(0, 64);
            this.tbPnl_OperateBtn.Name = "tbPnl_OperateBtn";
            this.tbPnl_OperateBtn.RowCount = 1;
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tbPnl_OperateBtn.Size = new System.Drawing.Size(634, 40);
            this.tbPnl_OperateBtn.TabIndex = 103;
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.Location = new System.Drawing.Point(479, 5);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(150, 30);
            this.btnDel.TabIndex = 88;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(321, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(150, 30);
            this.btnAdd.TabIndex = 87;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnModify.Location = new System.Drawing.Point(163, 5);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(150, 30);
            this.btnModify.TabIndex = 86;
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // tbPnl_Info
            // 
            this.tbPnl_Info.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tbPnl_Info.ColumnCount = 4;
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.Controls.Add(this.lbdata, 0, 1);
            this.tbPnl_Info.Controls.Add(this.txdata, 1, 1);
            this.tbPnl_Info.Controls.Add(this.txvalue_information_block, 3, 0);
            this.tbPnl_Info.Controls.Add(this.txdata_information_block, 1, 0);
            this.tbPnl_Info.Controls.Add(this.lbvalue_information_block, 2, 0);
            this.tbPnl_Info.Controls.Add(this.lbdata_information_block, 0, 0);
            this.tbPnl_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPnl_Info.Location = new System.Drawing.Point(0, 0);
            this.tbPnl_Info.Name = "tbPnl_Info";
            this.tbPnl_Info.RowCount = 2;
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.Size = new System.Drawing.Size(634, 64);
            this.tbPnl_Info.TabIndex = 102;
            // 
            // lbdata
            // 
            this.lbdata.AutoSize = true;
            this.lbdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbdata.Location = new System.Drawing.Point(5, 33);
            this.lbdata.Name = "lbdata";
            this.lbdata.Size = new System.Drawing.Size(154, 29);
            this.lbdata.TabIndex = 107;
            this.lbdata.Text = "data";
            this.lbdata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txdata
            // 
            this.tbPnl_Info.SetColumnSpan(this.txdata, 3);
            this.txdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txdata.Location = new System.Drawing.Point(167, 36);
            this.txdata.Name = "txdata";
            this.txdata.Size = new System.Drawing.Size(462, 22);
            this.txdata.TabIndex = 106;
            // 
            // txvalue_information_block
            // 
            this.txvalue_information_block.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txvalue_information_block.Location = new System.Drawing.Point(483, 5);
            this.txvalue_information_block.Name = "txvalue_information_block";
            this.txvalue_information_block.Size = new System.Drawing.Size(146, 22);
            this.txvalue_information_block.TabIndex = 104;
            // 
            // txdata_information_block
            // 
            this.txdata_information_block.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txdata_information_block.Location = new System.Drawing.Point(167, 5);
            this.txdata_information_block.Name = "txdata_information_block";
            this.txdata_information_block.Size = new System.Drawing.Size(146, 22);
            this.txdata_information_block.TabIndex = 102;
            // 
            // lbvalue_information_block
            // 
            this.lbvalue_information_block.AutoSize = true;
            this.lbvalue_information_block.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbvalue_information_block.Location = new System.Drawing.Point(321, 2);
            this.lbvalue_information_block.Name = "lbvalue_information_block";
            this.lbvalue_information_block.Size = new System.Drawing.Size(154, 29);
            this.lbvalue_information_block.TabIndex = 96;
            this.lbvalue_information_block.Text = "value_information_block";
            this.lbvalue_information_block.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbdata_information_block
            // 
            this.lbdata_information_block.AutoSize = true;
            this.lbdata_information_block.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbdata_information_block.Location = new System.Drawing.Point(5, 2);
            this.lbdata_information_block.Name = "lbdata_information_block";
            this.lbdata_information_block.Size = new System.Drawing.Size(154, 29);
            this.lbdata_information_block.TabIndex = 94;
            this.lbdata_information_block.Text = "data_information_block";
            this.lbdata_information_block.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MBusClientDataSendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "MBusClientDataSendForm";
            this.Text = "MBusClientDataSendForm";
            this.Load += new System.EventHandler(this.SecuritySetupCertificatesForm_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlSetDetail.ResumeLayout(false);
            this.tbPnl_OperateBtn.ResumeLayout(false);
            this.tbPnl_Info.ResumeLayout(false);
            this.tbPnl_Info.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
