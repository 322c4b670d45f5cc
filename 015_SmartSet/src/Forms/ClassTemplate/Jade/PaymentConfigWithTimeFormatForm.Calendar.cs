using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The no-disconnect calendar (attribute 6 of the payment object) under the payment rows: a
    /// list of start/end windows, the two pickers a window is added from, and Read, Set, Add and
    /// Delete. A window is added with its times in the format the UTC, Normal or Local choice
    /// gives (ProcessDateTime). InitializeComponent places these controls and adds the choice.
    /// </summary>
    public partial class PaymentConfigWithTimeFormatForm
    {
        private PaymentConfigClass paymentConfigClass;

        private Panel pnl_NoDisconnectCalendar;
        protected GroupBox gb_NoDisconnectCalendar;
        protected ListView lv_NoDisconnectCalendar;
        protected Button btn_ReadNoDisconnectCalendar;
        protected Button btn_SetNoDisconnectCalendar;
        protected Button btn_AddCalendar;
        protected Button btn_DelListeningWindow;
        protected Label lab_StartTime;
        protected Label lab_EndTime;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_StartTime;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_EndTime;

        /// <summary>
        /// Builds the calendar controls; it runs before InitializeComponent, which then sets the
        /// group's place and size and the buttons' places.
        /// </summary>
        private void CreateNoDisconnectCalendarControls()
        {
            pnl_NoDisconnectCalendar = new Panel();
            gb_NoDisconnectCalendar = new GroupBox();
            lv_NoDisconnectCalendar = new ListView();
            btn_ReadNoDisconnectCalendar = new Button();
            btn_SetNoDisconnectCalendar = new Button();
            btn_AddCalendar = new Button();
            btn_DelListeningWindow = new Button();
            lab_StartTime = new Label();
            lab_EndTime = new Label();
            cdt_StartTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            cdt_EndTime = new CustomDateTimeCtrl.CustomDateTimeControl();

            gb_NoDisconnectCalendar.Text = "No disconnect calendar";
            lv_NoDisconnectCalendar.View = View.Details;
            lv_NoDisconnectCalendar.FullRowSelect = true;
            lv_NoDisconnectCalendar.HideSelection = false;
            lv_NoDisconnectCalendar.Location = new Point(12, 20);
            lv_NoDisconnectCalendar.Columns.Add("Start time(yyyy-mm-dd ww hh:nn:ss)", 280);
            lv_NoDisconnectCalendar.Columns.Add("End time(yyyy-mm-dd ww hh:nn:ss)", 280);

            lab_StartTime.AutoSize = true;
            lab_StartTime.Text = "Start time";
            lab_StartTime.Location = new Point(12, 214);
            cdt_StartTime.Location = new Point(105, 209);
            lab_EndTime.AutoSize = true;
            lab_EndTime.Text = "End time";
            lab_EndTime.Location = new Point(12, 257);
            cdt_EndTime.Location = new Point(105, 252);

            btn_ReadNoDisconnectCalendar.Text = "Read";
            btn_ReadNoDisconnectCalendar.Size = new Size(52, 26);
            btn_ReadNoDisconnectCalendar.Click += btn_ReadNoDisconnectCalendar_Click;
            btn_SetNoDisconnectCalendar.Text = "Set";
            btn_SetNoDisconnectCalendar.Size = new Size(52, 26);
            btn_SetNoDisconnectCalendar.Click += btn_SetNoDisconnectCalendar_Click;
            btn_AddCalendar.Text = "Add";
            btn_AddCalendar.Size = new Size(52, 26);
            btn_AddCalendar.Click += btn_AddCalendar_Click;
            btn_DelListeningWindow.Text = "Del";
            btn_DelListeningWindow.Size = new Size(52, 26);
            btn_DelListeningWindow.Click += btn_DelListeningWindow_Click;

            gb_NoDisconnectCalendar.Controls.AddRange(new Control[] {
                lv_NoDisconnectCalendar, lab_StartTime, cdt_StartTime, lab_EndTime, cdt_EndTime,
                btn_ReadNoDisconnectCalendar, btn_SetNoDisconnectCalendar, btn_AddCalendar, btn_DelListeningWindow });

            // The group sits 50 pixels down in the panel, where InitializeComponent puts it.
            pnl_NoDisconnectCalendar.Controls.Add(gb_NoDisconnectCalendar);
            pnl_NoDisconnectCalendar.Dock = DockStyle.Bottom;
            pnl_NoDisconnectCalendar.Height = 355;
            Controls.Add(pnl_NoDisconnectCalendar);
        }

        private void btn_ReadNoDisconnectCalendar_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (paymentConfigClass == null) return;
                if (paymentConfigClass.ReadNoDisconnectCalendar(dlmsOper))
                {
                    lv_NoDisconnectCalendar.Items.Clear();
                    if (paymentConfigClass.No_disconnect_calendar != null)
                    {
                        foreach (WindowElement window in paymentConfigClass.No_disconnect_calendar)
                        {
                            AddWindowItem(window);
                        }
                    }
                    ShowStatusText(Const.S_Read + gb_NoDisconnectCalendar.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_NoDisconnectCalendar.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
        }

        /// <summary>
        /// Writes the windows in the list, in its order, as the no-disconnect calendar.
        /// </summary>
        private void btn_SetNoDisconnectCalendar_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (paymentConfigClass == null) return;
                List<WindowElement> list = new List<WindowElement>();
                foreach (ListViewItem item in lv_NoDisconnectCalendar.Items)
                {
                    if (item.Tag is WindowElement)
                    {
                        list.Add((WindowElement)item.Tag);
                    }
                }
                paymentConfigClass.No_disconnect_calendar = list;
                if (paymentConfigClass.SetNoDisconnectCalendar(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_NoDisconnectCalendar.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_NoDisconnectCalendar.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
        }

        /// <summary>
        /// Adds a window from the two pickers, its times put in the chosen format first.
        /// </summary>
        private void btn_AddCalendar_Click(object sender, EventArgs e)
        {
            CustomDateTimeCtrl.CustomDateTime s = cdt_StartTime.CustomDateTime;
            CustomDateTimeCtrl.CustomDateTime t = cdt_EndTime.CustomDateTime;
            CustomDateTime start = new CustomDateTime(s.Year, s.Month, s.Dayofmonth, s.Dayofweek, s.Hour, s.Minute, s.Seconds);
            CustomDateTime end = new CustomDateTime(t.Year, t.Month, t.Dayofmonth, t.Dayofweek, t.Hour, t.Minute, t.Seconds);
            ProcessDateTime(ref start, ref end);
            WindowElement window = new WindowElement();
            window.StartTime = start;
            window.EndTime = end;
            AddWindowItem(window);
        }

        private void btn_DelListeningWindow_Click(object sender, EventArgs e)
        {
            if (lv_NoDisconnectCalendar.SelectedItems.Count > 0)
            {
                lv_NoDisconnectCalendar.Items.Remove(lv_NoDisconnectCalendar.SelectedItems[0]);
            }
        }

        private void AddWindowItem(WindowElement window)
        {
            ListViewItem lvi = new ListViewItem(Global.CustomDateTimeToDateTimeFormatString(window.StartTime));
            lvi.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(window.EndTime));
            lvi.Tag = window;
            lv_NoDisconnectCalendar.Items.Add(lvi);
        }
    }
}
