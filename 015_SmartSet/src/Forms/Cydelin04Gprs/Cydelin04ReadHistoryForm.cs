/*
 * Windows form that queries stored meter history records for one meter number and date range,
 * shows them in the list view and deletes selected records. The read handler fills each list row
 * from a stored record, and the delete handler reads those records back from the rows to get their
 * IDs. After a delete, the read handler runs again to refresh the list.
 */
namespace SmartSet.Forms.Cydelin04Gprs
{
    using BLL;
    using Common.Forms;
    using SmartSet.Forms.Read;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Utils;
    using XMLConfig = SmartSet.Forms.XMLConfig;

    public class Cydelin04ReadHistoryForm : QueryHistoryForm
    {
        private IContainer components;

        public Cydelin04ReadHistoryForm()
        {
            this.InitializeComponent();
        }

        public Cydelin04ReadHistoryForm(DLMSOperator _dlmsoper, XMLConfig _appconfig) : base(_dlmsoper, _appconfig)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows nothing when CheckTimeValid fails. Global.End sits in finally, so the button is
        /// released even after an error.
        /// </summary>
        protected override void btn_read_Click(object sender, EventArgs e)
        {
            if (!this.CheckTimeValid())
            {
                return;
            }
            Global.Start((Button)sender, this);
            try
            {
                // The list is cleared before the query, so a failed query leaves it empty.
                this.lv_meter.Items.Clear();
                string meterno = this.tb_meterno.Text.Trim();
                var mh = MeterHistory.GetInstance(Global.dbaccess);
                // The end bound is the day after the selected end date at midnight. For example, a
                // "to" date of the 5th gives the 6th at 00:00, so all of the 5th is included.
                var list = mh.QueryXmlPath(meterno, this.fdp_from.SelectedDateTime.Date,
                    this.fdp_to.SelectedDateTime.Date.AddDays(1), !rb_total.Checked, true);
                // Runs before the null check, so ShowListCount can receive null.
                this.ShowListCount(list);
                if (list != null)
                {
                    foreach (var data in list)
                    {
                        // The row's Tag keeps the record, and btn_del_Click casts it back to
                        // MeterInf.
                        ListViewItem li = new ListViewItem { Tag = data, ImageIndex = 0 };
                        this.lv_meter.Items.Add(li);

                        this.FillListItem(li);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The user sees an empty or partial list.
                LoggingService.Error("Query meter history:" + ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        protected override void btn_del_Click(object sender, EventArgs e)
        {
            if (this.lv_meter.SelectedItems.Count > 0)
            {
                // Nothing is deleted unless the user confirms the warning.
                if (Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "", ""))
                {
                    Global.Start((Button)sender, this);
                    try
                    {
                        var mh = MeterHistory.GetInstance(Global.dbaccess);

                        foreach (ListViewItem li in this.lv_meter.SelectedItems)
                        {
                            // Rows without a record attached are skipped.
                            if (li == null || li.Tag == null)
                            {
                                continue;
                            }

                            var data = (MeterInf)li.Tag;
                            try
                            {
                                // Stops at the first failed delete. Records deleted before it stay
                                // deleted, and finally still refreshes the list.
                                if (!mh.DeleteXmlPath(data.ID))
                                {
                                    DialogForm.Msg(((Button)sender).Text + " " + Const.S_Fail);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                DialogForm.Msg(ex.Message);
                                return;
                            }
                        }
                        // Reported only after every selected row was processed without failure.
                        DialogForm.Msg(((Button)sender).Text + " " + Const.S_Succ);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Re-reading here runs its own Start/End on the same button before the End
                        // below.
                        this.btn_read_Click(sender, e);
                        Global.End((Button)sender, this);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.pnl_bytime.SuspendLayout();
            this.groupBox_DefineTime.SuspendLayout();
            this.Grp_Filter.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cydelin04ReadHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 586);
            this.Name = "Cydelin04ReadHistoryForm";
            this.Text = "Meter History Data";
            this.panel1.ResumeLayout(false);
            this.pnl_bytime.ResumeLayout(false);
            this.pnl_bytime.PerformLayout();
            this.groupBox_DefineTime.ResumeLayout(false);
            this.groupBox_DefineTime.PerformLayout();
            this.Grp_Filter.ResumeLayout(false);
            this.Grp_Filter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
