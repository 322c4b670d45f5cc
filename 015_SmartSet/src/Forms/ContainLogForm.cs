/*
 * Adds a bottom-docked log pane and a status-bar "Log" drop-down to the container form. The
 * drop-down can clear, hide or pause the pane. OnSendData and OnReceiveData may be called from any
 * thread: they move onto the log box's UI thread and write sent text in red and received text in
 * green, but only while the form is visible and monitoring is on. SetForm embeds a child form
 * without borders in the second panel of the split container and routes its status, progress,
 * firmware-update and close callbacks to this container. The bMonitor and bShowLog flags link the
 * menu handlers to the logging path.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using Utils;

#endregion

namespace SmartSet.Forms
{
    public class ContainLogForm : ContainForm
    {
        /// <summary>
        /// Starts true to match the Monitor item, which is created checked.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Mirrors the Show log check and decides whether pnl_Log is visible.
        /// </summary>
        private bool bShowLog = true;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private IContainer components;
        private Panel pnl_Log;
        private RichTextBox rtb_Log;
        private Splitter splitter1;

        /// <summary>
        /// This constructor skips AddLogStatusButton, so the menu items stay null and have no
        /// handlers; MonitorLog's null check covers this case.
        /// </summary>
        public ContainLogForm()
        {
            InitializeComponent();
        }

        public ContainLogForm(MeterClass meter, DLMSOperator dlms)
        {
            InitializeComponent();
            this.meter = meter;
            dlmsOper = dlms;
            AddLogStatusButton();
        }

        public ContainLogForm(DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            AddLogStatusButton();
        }

        /// <summary>
        /// Write-only; it sets the flag and the menu check together so they cannot disagree.
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                bMonitor = value;
                if (monitorToolStripMenuItem != null) monitorToolStripMenuItem.Checked = value;
            }
        }

        /// <summary>
        /// Builds the drop-down in code and appends it to the inherited status bar, with the items
        /// in the order Clear, Show log, Monitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new ToolStripMenuItem();
            monitorToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();
            statusbar.Items.Add(sbtn_Log);
            sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sbtn_Log.DropDownItems.AddRange(new ToolStripItem[] { clearToolStripMenuItem, showLogToolStripMenuItem, monitorToolStripMenuItem });
            // The icon is read from OpalConfigForm's resources, so that resource set must hold
            // "sbtn_Log.Image".
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OpalConfigForm));
            sbtn_Log.Image = ((Image)(resources.GetObject("sbtn_Log.Image")));
            sbtn_Log.ImageTransparentColor = Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new Size(29, 20);
            sbtn_Log.Text = "Log";
            // 
            // showLogToolStripMenuItem
            // 
            showLogToolStripMenuItem.Checked = true;
            showLogToolStripMenuItem.CheckState = CheckState.Checked;
            showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            showLogToolStripMenuItem.Size = new Size(152, 22);
            showLogToolStripMenuItem.Text = "Show log";
            showLogToolStripMenuItem.Click += showLogToolStripMenuItem_Click;
            // 
            // monitorToolStripMenuItem
            // 
            monitorToolStripMenuItem.Checked = true;
            monitorToolStripMenuItem.CheckState = CheckState.Checked;
            monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            monitorToolStripMenuItem.Size = new Size(152, 22);
            monitorToolStripMenuItem.Text = "Monitor";
            monitorToolStripMenuItem.Click += monitorToolStripMenuItem_Click;
            // 
            // clearToolStripMenuItem
            // 
            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new Size(152, 22);
            clearToolStripMenuItem.Text = "Clear";
            clearToolStripMenuItem.Click += clearToolStripMenuItem_Click;
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_Log.Clear();
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check is toggled by hand because CheckOnClick is not set; the flag is then
            // copied from the check so the two stay in step.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            // Only the panel is hidden: writes still reach rtb_Log while it is hidden, because the
            // log methods test bMonitor, not bShowLog.
            pnl_Log.Visible = bShowLog;
        }

        public void OnSendData(string cmd)
        {
            // Invoke is synchronous, so a background caller waits until the line has been written.
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(() =>
                {
                    SendDataLog(cmd);
                }));
            }
            else
                SendDataLog(cmd);
        }

        public void OnReceiveData(string cmd)
        {
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(() =>
                {
                    ReceiveDataLog(cmd);
                }));
            }
            else
                ReceiveDataLog(cmd);
        }

        private void ReceiveDataLog(string cmd)
        {
            // Visible is the form's own visibility; text that arrives while the form is hidden or
            // monitoring is off is dropped, not buffered.
            if (Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception ex)
                {
                    // Write failures are logged and swallowed, so they never reach the caller.
                    LoggingService.Error(ex.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            if (Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Red);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        protected override void SetForm(BasicForm form)
        {
            // A null or disposed form is ignored without error.
            if (form != null && (!form.IsDisposed))
            {
                form.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before Parent is set, because WinForms refuses to add a
                // top-level form to a control.
                form.TopLevel = false;
                form.SetDelegateRecState(RecvSubFormMessageState);
                form.SetDelegateProgress(RecvSubFormProgress);
                form.SetFirmwareUpdateProcessNotify(RecvUpdateProcess);
                form.SetDelegateClose(RecvMessageClose);
                // Docked with Fill inside Panel2, so the child resizes with the container.
                form.Parent = splitContainer1.Panel2;
                form.Dock = DockStyle.Fill;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// The SetChildIndex calls leave splitContainer1 at index 0, splitter1 at 1 and pnl_Log at
        /// 2. Docking runs from the highest index down, so the log panel takes the bottom first,
        /// the 3-pixel splitter sits above it, and the split container fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnl_Log.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.Size = new System.Drawing.Size(179, 511);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Size = new System.Drawing.Size(842, 515);
            // 
            // pnl_Log
            // 
            this.pnl_Log.Controls.Add(this.rtb_Log);
            this.pnl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Log.Location = new System.Drawing.Point(0, 518);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(842, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.BackColor = System.Drawing.SystemColors.Control;
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(842, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 515);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(842, 3);
            this.splitter1.TabIndex = 16;
            this.splitter1.TabStop = false;
            // 
            // ContainLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Name = "ContainLogForm";
            this.Controls.SetChildIndex(this.pnl_Log, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnl_Log.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
