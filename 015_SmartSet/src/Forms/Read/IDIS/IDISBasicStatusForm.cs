/*
 * Displays five device identification items read from a meter over DLMS. On Load, the five
 * DataItem fields are placed in dataItemList. When the read button is clicked with the Device ID
 * tab selected, each item is read through dlmsoper and the owner-drawn list view is refilled. Read
 * errors are shown as status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read.IDIS
{
    public class IDISBasicStatusForm : ReadInstantParam
    {
        #region Properties

        private System.ComponentModel.IContainer components;
        private TabPage tab_DeviceID;
        private ListView lv_DeviceID;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        DataItem deviceID1 = new DataItem("Device ID 1, manufacturing number", "0.0.96.1.0.255", 1, 2, RegisterType.Undefined, "--");
        DataItem deviceID2 = new DataItem("Device ID 2", "0.0.96.1.1.255", 1, 2, RegisterType.Undefined, "--");
        DataItem deviceID3 = new DataItem("Device ID 3", "0.0.96.1.2.255", 1, 2, RegisterType.Undefined, "--");
        DataItem deviceID4 = new DataItem("Device ID 4", "0.0.96.1.3.255", 1, 2, RegisterType.Undefined, "--");
        DataItem deviceID5 = new DataItem("Device ID 5", "0.0.96.1.4.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Filled by FillDeviceIDList on Load; reading and display both walk it in the same order.
        /// </summary>
        private List<DataItem> dataItemList = new List<DataItem>(32);

        #endregion

        #region Constructors

        public IDISBasicStatusForm() : base()
        {
            InitializeComponent();
        }

        public IDISBasicStatusForm(DLMSOperator _dlmsoper, MeterClass _meter)
            : base(_dlmsoper, _meter)
        {
            InitializeComponent();
            #region Results list view

            // InitializeComponent turns OwnerDraw on, so these handlers paint the list view's
            // header and cells.
            lv_DeviceID.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(lv_Result_DrawColumnHeader);
            lv_DeviceID.DrawSubItem += new DrawListViewSubItemEventHandler(lv_Result_DrawSubItem);
            #endregion
        }

        #endregion

        #region Event Handler

        private void IDISBasicStatusForm_Load(object sender, EventArgs e)
        {
            FillDeviceIDList();
        }

        private void FillDeviceIDList()
        {
            dataItemList.Add(deviceID1);
            dataItemList.Add(deviceID2);
            dataItemList.Add(deviceID3);
            dataItemList.Add(deviceID4);
            dataItemList.Add(deviceID5);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read with the clicked button and this form;
            // the finally block makes End run even when reading throws.
            Global.Start((Button)sender, this);
            #region read

            try
            {
                // Other tabs of tabControlBaseState do nothing in this handler.
                if (tabControlBaseState.SelectedTab == tab_DeviceID)
                {
                    ReadDeviceIDs();
                    ShowDeviceIDs();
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
            #endregion

        }

        #endregion

        private void ShowDeviceIDs()
        {
            // Clearing first makes each read replace the rows instead of appending five more.
            lv_DeviceID.Items.Clear();
            foreach (var data in dataItemList)
            {
                lv_DeviceID.Items.Add(new ListViewItem(new string[] { data.Name, data.Result }));
            }
        }

        private void ReadDeviceIDs()
        {
            foreach (var data in dataItemList)
            {
                // Items are read one after another; if one throws, the rest are skipped and
                // ShowDeviceIDs does not run.
                data.Read(dlmsoper, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the Device ID tab at child index 0 of the base tab control and wires the read
        /// button and Load event, with layout suspended until all controls are set.
        /// </summary>
        private void InitializeComponent()
        {
            tab_DeviceID = new TabPage();
            lv_DeviceID = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            tabControlBaseState.SuspendLayout();
            tab_DeviceID.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlBaseState
            // 
            tabControlBaseState.Controls.Add(tab_DeviceID);
            tabControlBaseState.Controls.SetChildIndex(tab_DeviceID, 0);
            // 
            // btn_read
            // 
            btn_read.Click += new EventHandler(btn_read_Click);
            // 
            // tab_DeviceID
            // 
            tab_DeviceID.Controls.Add(lv_DeviceID);
            tab_DeviceID.Location = new System.Drawing.Point(4, 24);
            tab_DeviceID.Name = "tab_DeviceID";
            tab_DeviceID.Padding = new Padding(3);
            tab_DeviceID.Size = new System.Drawing.Size(625, 491);
            tab_DeviceID.TabIndex = 1;
            tab_DeviceID.Text = "Device ID";
            tab_DeviceID.UseVisualStyleBackColor = true;
            // 
            // lv_DeviceID
            // 
            lv_DeviceID.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            lv_DeviceID.Dock = DockStyle.Fill;
            lv_DeviceID.GridLines = true;
            lv_DeviceID.Location = new System.Drawing.Point(3, 3);
            lv_DeviceID.Name = "lv_DeviceID";
            lv_DeviceID.OwnerDraw = true;
            lv_DeviceID.Size = new System.Drawing.Size(619, 485);
            lv_DeviceID.SmallImageList = imageList1;
            lv_DeviceID.TabIndex = 0;
            lv_DeviceID.UseCompatibleStateImageBehavior = false;
            lv_DeviceID.View = View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Item";
            columnHeader1.Width = 272;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Value";
            columnHeader2.Width = 338;
            // 
            // IDISBasicStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "IDISBasicStatusForm";
            this.Load += new EventHandler(IDISBasicStatusForm_Load);
            tabControlBaseState.ResumeLayout(false);
            tab_DeviceID.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
