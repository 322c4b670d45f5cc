/*
 * Reads meter records from the HHU through MeterDataManager, saves each one to the MeterHistory
 * database, registers it with the main form, and can then clear the data on the device. The
 * Collect button runs the whole sequence on the UI thread, between Global.Start and Global.End.
 * One progress bar serves both phases: the download callback sets it on a 0–100 scale, then saving
 * resets it to one step per record. Every status message goes to both the list box and the log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using Utils;
using PublicClass;
using DataExchange_PC;

namespace SmartSet
{
    public class CollectHHUForm : Form
    {
        /// <summary>
        /// When null, collecting returns at once and does nothing.
        /// </summary>
        private MeterDataManager dataexchange;
        private MainFormNew mainform;
        private IContainer components;
        private ProgressBar pb_collect;
        private Panel panel1;
        private Label lab_Progress;
        private Panel panel2;
        private Button btn_exit;
        private ListBox lb_progress;
        private Button btn_collect;

        public CollectHHUForm(MeterDataManager _dataexchange, MainFormNew _mainform)
        {
            InitializeComponent();
            dataexchange = _dataexchange;
            mainform = _mainform;
        }

        private void btn_collect_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally, so it runs even when download or saving throws.
            Global.Start(sender as Button, this);
            try
            {
                CollectFromHHU();
            }
            catch (Exception ex)
            {
                // Any exception from reading or saving ends the run and shows its message in the
                // list box; it is not rethrown.
                AddListBox(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void CollectFromHHU()
        {
            if (dataexchange == null)
            {
                return;
            }
            pb_collect.Value = 0;
            pb_collect.Maximum = 100;
            // The progress callback is set before the DLL is loaded and Read is called, so
            // progress reported while reading reaches the bar.
            dataexchange.DownloadFileProgress = new DataExchange_Download.DownloadFile.DownloadFileProgressDelegate(RecvDelegateProgress);
            dataexchange.LoadDownloadFileDLL();
            dataexchange.Read();
            AddListBox("Collected record count : " + dataexchange.MeterList.Count.ToString(), en_state.en_normal);
            DialogForm.Msg("Read HHU OK" + dataexchange.MeterList.Count.ToString());
            // Clearing is offered only when records were read and SaveToDB succeeded for all of
            // them, so a failed save leaves the HHU data in place.
            if (dataexchange.MeterList.Count > 0)
            {
                if (SaveToDB(dataexchange.MeterList))
                {
                    if (Global.GetAnswered(Const.S_Warn, "Do you want to remove meter data in HHU?", "Yes", "No"))
                    {
                        dataexchange.ClearPDAFiles();
                    }                    
                }
            }
        }

        /// <summary>
        /// Stops at the first failed database save or failed registration and returns false;
        /// records already saved stay saved. A null list or main form also returns false.
        /// </summary>
        private Boolean SaveToDB(List<MeterData> meterlist)
        {
            if (meterlist == null || mainform == null)
            {
                return false;
            }
            pb_collect.Value = 0;
            // Each record advances the bar by one, so 5 records give 5 steps up to a Maximum of 5.
            pb_collect.Maximum = meterlist.Count;
            ShowProgressLab("Saving meter list...");
            MeterHistory history = MeterHistory.GetInstance(Global.dbaccess);
            foreach (MeterData md in meterlist)
            {
                if (!history.Add(md))
                {
                    AddListBox(string.Format("Save Meter {0} failed", md.meterParamData.sMeterSerialNumber), en_state.en_normal);
                    return false;
                }
                else
                {
                    AddListBox(string.Format("Save Meter {0} OK", md.meterParamData.sMeterSerialNumber), en_state.en_normal);
                }
                // A meter already in the main list counts as success, and the loop goes on.
                switch (mainform.AddHHUMeter(md.meterParamData.sMeterSerialNumber))
                {
                    case EN_HHUCollect.EN_Exist:
                        AddListBox(string.Format("Meter {0} has existed in the list", md.meterParamData.sMeterSerialNumber), en_state.en_normal);
                        break;
                    case EN_HHUCollect.EN_AddSucc:
                        AddListBox(string.Format("Add Meter {0} " + Const.S_Succ, md.meterParamData.sMeterSerialNumber), en_state.en_normal);
                        break;
                    case EN_HHUCollect.EN_AddFail:
                        AddListBox(string.Format("Add Meter {0} " + Const.S_Fail, md.meterParamData.sMeterSerialNumber), en_state.en_error);
                        return false;
                }
                pb_collect.Increment(1);
            }
            return true;
        }

        private void ShowProgressLab(string p)
        {
            lab_Progress.Text = p;
            // DoEvents repaints the label while the work keeps the UI thread busy.
            Application.DoEvents();
        }

        private void AddListBox(string p, en_state en_state)
        {
            lb_progress.Items.Add(p);
            Application.DoEvents();
            LoggingService.Info(p);
        }

        private void RecvDelegateProgress(int val)
        {
            // The download callback may arrive on a worker thread, so the update is marshalled to
            // the bar's thread.
            if(pb_collect.InvokeRequired)
            {
                pb_collect.Invoke(new MethodInvoker(() =>
                {
                    ProgressPos(val);
                }));
                return;
            }
            ProgressPos(val);

        }

        private void ProgressPos(int val)
        {
            // Only values strictly between 0 and Maximum are applied: with Maximum 100, the values
            // 0 and 100 are ignored.
            if (val > 0 && val < pb_collect.Maximum)
            {
                pb_collect.Value = val;
                Application.DoEvents();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close();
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
        /// Lays out a top panel with label and bar, a bottom panel with the buttons, and a list box
        /// filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CollectHHUForm));
            this.pb_collect = new ProgressBar();
            this.panel1 = new Panel();
            this.lab_Progress = new Label();
            this.panel2 = new Panel();
            this.btn_collect = new Button();
            this.btn_exit = new Button();
            this.lb_progress = new ListBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_collect
            // 
            this.pb_collect.Location = new Point(14, 29);
            this.pb_collect.Name = "pb_collect";
            this.pb_collect.Size = new Size(579, 23);
            this.pb_collect.Style = ProgressBarStyle.Continuous;
            this.pb_collect.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_Progress);
            this.panel1.Controls.Add(this.pb_collect);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(602, 62);
            this.panel1.TabIndex = 1;
            // 
            // lab_Progress
            // 
            this.lab_Progress.AutoSize = true;
            this.lab_Progress.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lab_Progress.Location = new Point(15, 8);
            this.lab_Progress.Name = "lab_Progress";
            this.lab_Progress.Size = new Size(77, 16);
            this.lab_Progress.TabIndex = 1;
            this.lab_Progress.Text = "Collecting...";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_collect);
            this.panel2.Controls.Add(this.btn_exit);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 388);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(602, 40);
            this.panel2.TabIndex = 2;
            // 
            // btn_collect
            // 
            this.btn_collect.Anchor = AnchorStyles.Right;
            this.btn_collect.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_collect.Location = new Point(408, 3);
            this.btn_collect.Margin = new Padding(3, 5, 3, 5);
            this.btn_collect.Name = "btn_collect";
            this.btn_collect.Size = new Size(91, 33);
            this.btn_collect.TabIndex = 9;
            this.btn_collect.Text = "Collect";
            this.btn_collect.UseVisualStyleBackColor = true;
            this.btn_collect.Click += new EventHandler(this.btn_collect_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new Point(505, 3);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(91, 33);
            this.btn_exit.TabIndex = 8;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // lb_progress
            // 
            this.lb_progress.BorderStyle = BorderStyle.None;
            this.lb_progress.Dock = DockStyle.Fill;
            this.lb_progress.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_progress.FormattingEnabled = true;
            this.lb_progress.HorizontalScrollbar = true;
            this.lb_progress.ItemHeight = 16;
            this.lb_progress.Location = new Point(0, 62);
            this.lb_progress.Name = "lb_progress";
            this.lb_progress.Size = new Size(602, 320);
            this.lb_progress.TabIndex = 3;
            // 
            // CollectHHUForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(602, 428);
            this.Controls.Add(this.lb_progress);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectHHUForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Collect from HHU";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
