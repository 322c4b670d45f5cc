/*
 * A WinForms form reads a range of RF normal event log entries from a concentrator or repeater and
 * shows them. The Read button checks the start index, the end index and, for concentrators, the
 * node device name. It then clears the old results and calls Read. Read builds a request from ID
 * plus both indices and sends it through rFReadIDbySelfClass with dlmsOper. It splits the hex
 * reply into a total, the returned start and end, and one list row per event. On load, the
 * node-name controls are hidden for repeaters, and Exit calls the inherited close delegate.
 */
using System.Windows.Forms;
using System;
namespace SmartSet.Forms.Dcu
{
    public class RFEventForm_Normal : SmartSet.Common.Forms.BasicForm
    {
        protected BLL.DLMSOperator dlmsOper;
        protected EN_DeviceType DeviceType = EN_DeviceType.dt_Concentrator;
        protected RFReadIDbySelfClass rFReadIDbySelfClass;
        /// <summary>
        /// Fixed prefix of the request string; the start index and then the end index, each as four
        /// hex digits, are appended to it in Read.
        /// </summary>
        protected const string ID = "0601";

        private System.ComponentModel.IContainer components;
        protected Panel panel1;
        protected Button btn_exit;
        protected Button btn_read;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox6;
        private TextBox txStart;
        private Label lbNodeDeviceName;
        private Label lbID;
        private TextBox txNodeDeviceName;
        protected ImageList imageList1;
        private GroupBox gbReadResult;
        private TextBox txEnd;
        private Label label1;
        private GroupBox groupBox1;
        private TextBox txRltEnd;
        private Label label2;
        private TextBox txRltStart;
        private Label label3;
        private Label label4;
        private TextBox txRltTotal;
        private ListView lvEventLog;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;

        public RFEventForm_Normal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read does nothing at all unless both dlms and _rFReadIDbySelfClass are non-null, so
        /// forms built with the parameterless constructor never send a request.
        /// </summary>
        public RFEventForm_Normal(BLL.DLMSOperator dlms, RFReadIDbySelfClass _rFReadIDbySelfClass, EN_DeviceType deviceType = EN_DeviceType.dt_Concentrator)
        {
            InitializeComponent();

            dlmsOper = dlms;
            this.DeviceType = deviceType;
            this.rFReadIDbySelfClass = _rFReadIDbySelfClass;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End sits in the finally block, so it pairs with this call on every exit path,
            // including the early validation returns and exceptions.
            Global.Start((Button)sender, this);

            try
            {
                if (string.IsNullOrEmpty(txStart.Text))
                {
                    this.ShowStatusText("Start Index is null.", en_state.en_error);

                    txStart.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txEnd.Text))
                {
                    this.ShowStatusText("End Index is null.", en_state.en_error);

                    txEnd.Focus();
                    return;
                }
                // The node device name is required only for concentrators; for repeaters it is
                // hidden on load and not checked.
                if (this.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    if (string.IsNullOrEmpty(txNodeDeviceName.Text))
                    {
                        this.ShowStatusText("NodeDeviceName is null.", en_state.en_error);

                        txNodeDeviceName.Focus();
                        return;
                    }
                }

                // Convert.ToInt16 throws on text that is not a number or is out of Int16 range;
                // the catch below shows that message in the status bar.
                int iStart = Convert.ToInt16(txStart.Text);
                int iEnd = Convert.ToInt16(txEnd.Text);
                
                // At most 20 entries, counted inclusively, are allowed: start 1 and end 20 gives a
                // difference of 19 and passes, while end 21 gives 20 and is rejected; end below
                // start is rejected too.
                if ( iEnd-iStart>=20 || iEnd < iStart )
                {
                    this.ShowStatusText("The Range must less then 20"
                        + string.Format(". Current is [Start:{0},End:{1},Range:{2}]",iStart,iEnd, (iEnd - iStart + 1)), en_state.en_error);

                    txEnd.Focus();
                    return;
                }

                // Old results are cleared before the read, so a failed or short reply does not
                // leave values from an earlier read on screen.
                this.txRltStart.Clear();
                this.txRltEnd.Clear();
                this.txRltTotal.Clear();
                this.lvEventLog.Items.Clear();

                Read(iStart, iEnd);
            }
            catch (Exception ec)
            {
                this.ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void Read(int iStart, int iEnd)
        {
            if (this.dlmsOper != null && this.rFReadIDbySelfClass!=null)
            {
                // Each index is formatted as four uppercase hex digits (300 becomes "012C") and
                // passed through Global.GetReverseStringByByte before it is appended.
                string sStart =Global.GetReverseStringByByte( iStart.ToString("X4"));
                string sEnd = Global.GetReverseStringByByte( iEnd.ToString("X4") );

                string sReadId = ID + sStart + sEnd;
                string sOutValue = "";
                if (this.rFReadIDbySelfClass.Read(this.dlmsOper, DeviceType, sReadId, ref sOutValue, txNodeDeviceName.Text))
                {
                    // The reply starts with three four-character hex fields at offsets 0, 4 and 8:
                    // total, start and end. Each is parsed only if the reply is long enough, so a
                    // short reply leaves the later boxes empty.
                    if (sOutValue.Length >= 4)
                    {
                        int iTotal = Convert.ToInt32(Global.GetReverseStringByByte(sOutValue.Substring(0, 4)), 16);
                        txRltTotal.Text = iTotal.ToString();
                    }
                    if (sOutValue.Length >= 8)
                    {
                        int iStart2 = Convert.ToInt32(Global.GetReverseStringByByte(sOutValue.Substring(4, 4)), 16);
                        txRltStart.Text = iStart2.ToString();
                    }
                    if (sOutValue.Length >= 12)
                    {
                        int iEnd2 = Convert.ToInt32(Global.GetReverseStringByByte(sOutValue.Substring(8, 4)), 16);
                        txRltEnd.Text =iEnd2.ToString();
                    }
                    if (sOutValue.Length > 12)
                    {
                        string sEventValue = sOutValue.Substring(12);
                        while (true)
                        {
                            // Parsing stops when fewer than 16 characters remain, which also ends
                            // the loop on an empty remainder.
                            if (sEventValue.Length < 16)
                                break;

                            // sEventValue is passed by ref; the status word is then taken from the
                            // first four characters of whatever GetRFDateTime leaves in it.
                            string sDateTime = this.rFReadIDbySelfClass.GetRFDateTime(ref sEventValue);

                            string sStatusWord = sEventValue.Substring(0, 4);

                            ListViewItem lvItem = new ListViewItem();
                            // Rows are numbered from 1 in the order they are added.
                            lvItem.Text = (this.lvEventLog.Items.Count + 1).ToString();
                            lvItem.SubItems.Add(sDateTime);
                            lvItem.SubItems.Add("0x"+sStatusWord);
                            lvItem.SubItems.Add(this.rFReadIDbySelfClass.GetRFEventCodeDescription(sStatusWord));

                            this.lvEventLog.Items.Add(lvItem);
                            
                            if (sEventValue.Length < 16) break;

                            // Drops the status word so the next pass starts at the following
                            // record.
                            sEventValue = sEventValue.Substring(4);
                        }
                    }
                    // Reported as success even when no event rows were parsed.
                    ShowStatusText(Const.S_Read + "Normal Event Log " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "Normal Event Log " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Exit only calls the delegate if one is set; the form does not close itself here.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        private void RFStatusWordForm_Load(object sender, EventArgs e)
        {
            // The DesignMode check keeps the designer from hiding these controls.
            if (!this.DesignMode && DeviceType == EN_DeviceType.dt_Repeater)
            {
                lbNodeDeviceName.Visible = false;
                txNodeDeviceName.Visible = false;
            }
        }

        /// <summary>
        /// txStart and txEnd share this handler, so both boxes get the same Global.CheckNumber key
        /// filtering.
        /// </summary>
        private void txStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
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
        /// Designer layout code; it wires the button clicks, the shared KeyPress handler and the
        /// Load event to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFEventForm_Normal));
            this.panel1 = new Panel();
            this.btn_exit = new Button();
            this.btn_read = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.gbReadResult = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.txStart = new TextBox();
            this.lbNodeDeviceName = new Label();
            this.lbID = new Label();
            this.txNodeDeviceName = new TextBox();
            this.imageList1 = new ImageList(this.components);
            this.txEnd = new TextBox();
            this.label1 = new Label();
            this.lvEventLog = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.groupBox1 = new GroupBox();
            this.txRltEnd = new TextBox();
            this.label2 = new Label();
            this.txRltStart = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txRltTotal = new TextBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbReadResult.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 46);
            this.panel1.TabIndex = 6;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(530, 4);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 7;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Margin = new Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 6;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(650, 519);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gbReadResult);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(642, 490);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "RF Normal Event Log";
            // 
            // gbReadResult
            // 
            this.gbReadResult.Controls.Add(this.lvEventLog);
            this.gbReadResult.Controls.Add(this.groupBox1);
            this.gbReadResult.Dock = DockStyle.Fill;
            this.gbReadResult.Location = new System.Drawing.Point(3, 52);
            this.gbReadResult.Name = "gbReadResult";
            this.gbReadResult.Size = new System.Drawing.Size(636, 435);
            this.gbReadResult.TabIndex = 89;
            this.gbReadResult.TabStop = false;
            this.gbReadResult.Text = "Read Result";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txEnd);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.txStart);
            this.groupBox6.Controls.Add(this.lbNodeDeviceName);
            this.groupBox6.Controls.Add(this.lbID);
            this.groupBox6.Controls.Add(this.txNodeDeviceName);
            this.groupBox6.Dock = DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(636, 49);
            this.groupBox6.TabIndex = 88;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Read Parameters";
            // 
            // txStart
            // 
            this.txStart.Location = new System.Drawing.Point(91, 16);
            this.txStart.Name = "txStart";
            this.txStart.Size = new System.Drawing.Size(56, 22);
            this.txStart.TabIndex = 77;
            this.txStart.KeyPress += new KeyPressEventHandler(this.txStart_KeyPress);
            // 
            // lbNodeDeviceName
            // 
            this.lbNodeDeviceName.AutoSize = true;
            this.lbNodeDeviceName.Location = new System.Drawing.Point(338, 19);
            this.lbNodeDeviceName.Name = "lbNodeDeviceName";
            this.lbNodeDeviceName.Size = new System.Drawing.Size(110, 16);
            this.lbNodeDeviceName.TabIndex = 37;
            this.lbNodeDeviceName.Text = "NodeDeviceName";
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Location = new System.Drawing.Point(13, 19);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(75, 16);
            this.lbID.TabIndex = 76;
            this.lbID.Text = "Start Index:";
            // 
            // txNodeDeviceName
            // 
            this.txNodeDeviceName.Location = new System.Drawing.Point(452, 16);
            this.txNodeDeviceName.Name = "txNodeDeviceName";
            this.txNodeDeviceName.Size = new System.Drawing.Size(146, 22);
            this.txNodeDeviceName.TabIndex = 36;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "error.bmp");
            this.imageList1.Images.SetKeyName(1, "right.bmp");
            this.imageList1.Images.SetKeyName(2, "error1.bmp");
            this.imageList1.Images.SetKeyName(3, "error2.bmp");
            this.imageList1.Images.SetKeyName(4, "accept.png");
            this.imageList1.Images.SetKeyName(5, "51.PNG");
            this.imageList1.Images.SetKeyName(6, "261.PNG");
            this.imageList1.Images.SetKeyName(7, "error.png");
            this.imageList1.Images.SetKeyName(8, "ok.png");
            this.imageList1.Images.SetKeyName(9, "right3.JPG");
            this.imageList1.Images.SetKeyName(10, "error3.JPG");
            // 
            // txEnd
            // 
            this.txEnd.Location = new System.Drawing.Point(251, 16);
            this.txEnd.Name = "txEnd";
            this.txEnd.Size = new System.Drawing.Size(56, 22);
            this.txEnd.TabIndex = 79;
            this.txEnd.KeyPress += new KeyPressEventHandler(this.txStart_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(178, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 78;
            this.label1.Text = "End Index:";
            // 
            // lvEventLog
            // 
            this.lvEventLog.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvEventLog.Dock = DockStyle.Fill;
            this.lvEventLog.FullRowSelect = true;
            this.lvEventLog.GridLines = true;
            this.lvEventLog.Location = new System.Drawing.Point(3, 67);
            this.lvEventLog.Name = "lvEventLog";
            this.lvEventLog.Size = new System.Drawing.Size(630, 365);
            this.lvEventLog.TabIndex = 6;
            this.lvEventLog.UseCompatibleStateImageBehavior = false;
            this.lvEventLog.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 42;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date Time";
            this.columnHeader2.Width = 171;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Event Code";
            this.columnHeader3.Width = 89;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 260;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txRltEnd);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txRltStart);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txRltTotal);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(630, 49);
            this.groupBox1.TabIndex = 89;
            this.groupBox1.TabStop = false;
            // 
            // txRltEnd
            // 
            this.txRltEnd.Location = new System.Drawing.Point(251, 18);
            this.txRltEnd.Name = "txRltEnd";
            this.txRltEnd.ReadOnly = true;
            this.txRltEnd.Size = new System.Drawing.Size(56, 22);
            this.txRltEnd.TabIndex = 79;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.TabIndex = 78;
            this.label2.Text = "End Index:";
            // 
            // txRltStart
            // 
            this.txRltStart.Location = new System.Drawing.Point(91, 18);
            this.txRltStart.Name = "txRltStart";
            this.txRltStart.ReadOnly = true;
            this.txRltStart.Size = new System.Drawing.Size(56, 22);
            this.txRltStart.TabIndex = 77;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(338, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 16);
            this.label3.TabIndex = 37;
            this.label3.Text = "Total:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 16);
            this.label4.TabIndex = 76;
            this.label4.Text = "Start Index:";
            // 
            // txRltTotal
            // 
            this.txRltTotal.Location = new System.Drawing.Point(380, 18);
            this.txRltTotal.Name = "txRltTotal";
            this.txRltTotal.ReadOnly = true;
            this.txRltTotal.Size = new System.Drawing.Size(56, 22);
            this.txRltTotal.TabIndex = 36;
            // 
            // RFEventForm_Normal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "RFEventForm_Normal";
            this.Text = "RF Normal Event Log";
            this.Load += new EventHandler(this.RFStatusWordForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbReadResult.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
