/*
 * Builds a scrolling list of threshold editors, one RoseThresholdSetPanel for each
 * RoseThresholdClass passed to the constructor, and drives them from the bottom Read and Set
 * buttons. The constructor stores the item list and the DLMS operator, then InitPanelList replaces
 * the body content with the panels in list order, each followed by a splitter. Read asks the
 * panels in turn and stops at the first one that reports failure, while Set writes to every panel.
 * On Load the form passes its show type and status delegate to each panel and hides Set unless the
 * form is in set mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Common;


namespace SmartSet.Forms.Configure.Rose
{
    public class RoseThresholdForm : BasicForm
    {
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// The constructor replaces this with the caller's itemList; it stays empty when none is
        /// given, which leaves the body with no panels.
        /// </summary>
        protected List<RoseThresholdClass> myClassList = new List<RoseThresholdClass>();
        protected List<RoseThresholdSetPanel> commonPanelList = new List<RoseThresholdSetPanel>();

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel pnl_Body;
        private System.Windows.Forms.GroupBox gbDemoThreshold;
        private System.Windows.Forms.TextBox tbDemoL3;
        private System.Windows.Forms.Label labDemoL3;
        private System.Windows.Forms.TextBox tbDemoL2;
        private System.Windows.Forms.Label labDemoL2;
        private System.Windows.Forms.TextBox tbDemoL1;
        private System.Windows.Forms.Label labDemoL1;
        private System.Windows.Forms.Button btnDemoItemRead;
        private System.Windows.Forms.Button btnDemoItemSet;

        public RoseThresholdForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// dlmsOper must be assigned before InitPanelList, because each panel is created with the
        /// operator held at that moment.
        /// </summary>
        public RoseThresholdForm(RoseThresholdListClass CommListClass, BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();
            if (CommListClass != null)
            {
                myClassList = CommListClass.itemList;
            }
            dlmsOper = DlmsOper;

            InitPanelList();
        }

        private void InitPanelList()
        {
            // Removes the designer's sample Threshold group, which therefore appears only when the
            // parameterless constructor is used.
            pnl_Body.Controls.Clear();
            foreach (RoseThresholdClass item in myClassList)
            {
                RoseThresholdSetPanel pnl = CreateCommonSetPanel(item);
                commonPanelList.Add(pnl);
                pnl.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(pnl);
                // Docked controls are laid out from the back of the z-order, so moving each new
                // control to the front places it below those added earlier, and the SendToBack
                // before it has no lasting effect; together this keeps the panels top to bottom in
                // list order.
                pnl.SendToBack();
                pnl.BringToFront();

                System.Windows.Forms.Splitter splitter = new System.Windows.Forms.Splitter();
                splitter.Height = 4;
                splitter.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(splitter);
                splitter.SendToBack();
                splitter.BringToFront();
            }
        }

        /// <summary>
        /// Derived forms can override this to supply a different panel for each item.
        /// </summary>
        protected virtual RoseThresholdSetPanel CreateCommonSetPanel(RoseThresholdClass DataItem)
        {
            return new RoseThresholdSetPanel(DataItem, dlmsOper);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(((System.Windows.Forms.Button)sender), this);
            try
            {
                ReadDataItemList();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(((System.Windows.Forms.Button)sender), this);
            }
        }

        private void ReadDataItemList()
        {
            foreach (RoseThresholdSetPanel panel in commonPanelList)
            {
                // Stops at the first panel whose read returns false and leaves later panels
                // unread; an exception ends the loop the same way and is shown by btn_read_Click.
                if (!panel.ReadOBISValue()) return;
            }
        }

        private void tbDemoL1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(((System.Windows.Forms.Button)sender), this);
            try
            {
                SetDataItemList();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(((System.Windows.Forms.Button)sender), this);
            }
        }

        private void SetDataItemList()
        {
            foreach (RoseThresholdSetPanel panel in commonPanelList)
            {
                // Every panel is written no matter what the previous one did; only an exception
                // ends the loop early.
                panel.SetOBISValue();
            }
        }

        private void RoseThresholdForm_Load(object sender, EventArgs e)
        {
            // Set is offered only in ST_Set mode; otherwise Read takes its place so the button row
            // has no gap.
            btn_Set.Visible = showType == EN_ShowType.ST_Set;
            if (!btn_Set.Visible)
            {
                btn_read.Location = btn_Set.Location;
            }

            foreach (RoseThresholdSetPanel panel in commonPanelList)
            {
                // Panels get the delegate and the show type as they are at Load, so later changes
                // on the form are not passed on.
                panel.onDelegateRecState = onDelegateRecState;
                panel.showType = showType;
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.gbDemoThreshold = new System.Windows.Forms.GroupBox();
            this.btnDemoItemSet = new System.Windows.Forms.Button();
            this.btnDemoItemRead = new System.Windows.Forms.Button();
            this.tbDemoL3 = new System.Windows.Forms.TextBox();
            this.labDemoL3 = new System.Windows.Forms.Label();
            this.tbDemoL2 = new System.Windows.Forms.TextBox();
            this.labDemoL2 = new System.Windows.Forms.Label();
            this.tbDemoL1 = new System.Windows.Forms.TextBox();
            this.labDemoL1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.gbDemoThreshold.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 46);
            this.panel1.TabIndex = 8;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(523, 3);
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
            this.btn_read.Location = new System.Drawing.Point(275, 3);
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
            this.btn_Set.Location = new System.Drawing.Point(399, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // pnl_Body
            // 
            this.pnl_Body.AutoScroll = true;
            this.pnl_Body.Controls.Add(this.gbDemoThreshold);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(0, 0);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(645, 485);
            this.pnl_Body.TabIndex = 9;
            // 
            // gbDemoThreshold
            // 
            this.gbDemoThreshold.Controls.Add(this.btnDemoItemSet);
            this.gbDemoThreshold.Controls.Add(this.btnDemoItemRead);
            this.gbDemoThreshold.Controls.Add(this.tbDemoL3);
            this.gbDemoThreshold.Controls.Add(this.labDemoL3);
            this.gbDemoThreshold.Controls.Add(this.tbDemoL2);
            this.gbDemoThreshold.Controls.Add(this.labDemoL2);
            this.gbDemoThreshold.Controls.Add(this.tbDemoL1);
            this.gbDemoThreshold.Controls.Add(this.labDemoL1);
            this.gbDemoThreshold.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDemoThreshold.Location = new System.Drawing.Point(0, 0);
            this.gbDemoThreshold.Name = "gbDemoThreshold";
            this.gbDemoThreshold.Size = new System.Drawing.Size(645, 61);
            this.gbDemoThreshold.TabIndex = 8;
            this.gbDemoThreshold.TabStop = false;
            this.gbDemoThreshold.Text = "Threshold";
            // 
            // btnDemoItemSet
            // 
            this.btnDemoItemSet.Location = new System.Drawing.Point(476, 26);
            this.btnDemoItemSet.Name = "btnDemoItemSet";
            this.btnDemoItemSet.Size = new System.Drawing.Size(53, 26);
            this.btnDemoItemSet.TabIndex = 15;
            this.btnDemoItemSet.Text = "Set";
            this.btnDemoItemSet.UseVisualStyleBackColor = true;
            // 
            // btnDemoItemRead
            // 
            this.btnDemoItemRead.Location = new System.Drawing.Point(414, 26);
            this.btnDemoItemRead.Name = "btnDemoItemRead";
            this.btnDemoItemRead.Size = new System.Drawing.Size(53, 26);
            this.btnDemoItemRead.TabIndex = 14;
            this.btnDemoItemRead.Text = "Read";
            this.btnDemoItemRead.UseVisualStyleBackColor = true;
            // 
            // tbDemoL3
            // 
            this.tbDemoL3.Location = new System.Drawing.Point(314, 28);
            this.tbDemoL3.MaxLength = 2;
            this.tbDemoL3.Name = "tbDemoL3";
            this.tbDemoL3.Size = new System.Drawing.Size(75, 22);
            this.tbDemoL3.TabIndex = 13;
            // 
            // labDemoL3
            // 
            this.labDemoL3.AutoSize = true;
            this.labDemoL3.Location = new System.Drawing.Point(282, 31);
            this.labDemoL3.Name = "labDemoL3";
            this.labDemoL3.Size = new System.Drawing.Size(26, 16);
            this.labDemoL3.TabIndex = 12;
            this.labDemoL3.Text = "L3:";
            // 
            // tbDemoL2
            // 
            this.tbDemoL2.Location = new System.Drawing.Point(183, 28);
            this.tbDemoL2.MaxLength = 2;
            this.tbDemoL2.Name = "tbDemoL2";
            this.tbDemoL2.Size = new System.Drawing.Size(75, 22);
            this.tbDemoL2.TabIndex = 11;
            // 
            // labDemoL2
            // 
            this.labDemoL2.AutoSize = true;
            this.labDemoL2.Location = new System.Drawing.Point(151, 31);
            this.labDemoL2.Name = "labDemoL2";
            this.labDemoL2.Size = new System.Drawing.Size(26, 16);
            this.labDemoL2.TabIndex = 10;
            this.labDemoL2.Text = "L2:";
            // 
            // tbDemoL1
            // 
            this.tbDemoL1.Location = new System.Drawing.Point(51, 28);
            this.tbDemoL1.MaxLength = 2;
            this.tbDemoL1.Name = "tbDemoL1";
            this.tbDemoL1.Size = new System.Drawing.Size(75, 22);
            this.tbDemoL1.TabIndex = 9;
            this.tbDemoL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDemoL1_KeyPress);
            // 
            // labDemoL1
            // 
            this.labDemoL1.AutoSize = true;
            this.labDemoL1.Location = new System.Drawing.Point(19, 31);
            this.labDemoL1.Name = "labDemoL1";
            this.labDemoL1.Size = new System.Drawing.Size(26, 16);
            this.labDemoL1.TabIndex = 8;
            this.labDemoL1.Text = "L1:";
            // 
            // RoseThresholdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 531);
            this.Controls.Add(this.pnl_Body);
            this.Controls.Add(this.panel1);
            this.Name = "RoseThresholdForm";
            this.Text = "RoseThresholdForm";
            this.Load += new System.EventHandler(this.RoseThresholdForm_Load);
            this.panel1.ResumeLayout(false);
            this.pnl_Body.ResumeLayout(false);
            this.gbDemoThreshold.ResumeLayout(false);
            this.gbDemoThreshold.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
