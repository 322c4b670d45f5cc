using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets one auto connect object (class 29): mode, repetitions, repetition delay,
    /// calling window (one "start;end" pair a line, each as yyyy-MM-dd w HH:mm:ss) and destination
    /// list (one destination a line). The mode list gives each mode's number in brackets at the
    /// start of its text, so a derived list may offer other modes.
    /// </summary>
    public class AutoConnectForm : BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected AutoConnectClass autoConnectClass;
        protected ComboBox cb_Mode;
        protected TextBox tb_Repetitions;
        protected TextBox tb_RepetitionDelay;
        protected TextBox tb_CallingWindow;
        protected TextBox tb_DestinationList;
        protected Button btn_read;
        protected Button btn_Set;
        protected Button btn_Connect;
        protected Button btn_exit;

        public AutoConnectForm()
        {
            InitializeComponent();
        }

        public AutoConnectForm(AutoConnectClass autoConnect, DLMSOperator dlms)
        {
            InitializeComponent();
            this.autoConnectClass = autoConnect;
            this.dlmsOper = dlms;
            this.Load += delegate { InitItems_Mode(); };
        }

        /// <summary>
        /// The modes of the auto connect object, version 1 and 2.
        /// </summary>
        protected virtual void InitItems_Mode()
        {
            cb_Mode.Items.Clear();
            cb_Mode.Items.Add("(0)no auto dialling");
            cb_Mode.Items.Add("(1)auto dialling allowed anytime");
            cb_Mode.Items.Add("(2)auto dialling allowed within the validity time of the calling window");
            cb_Mode.Items.Add("(3)\"regular\" auto dialling allowed within the validity time of the calling window; \"alarm\" initiated auto dialling allowed anytime");
            cb_Mode.Items.Add("(4)SMS sending via Public Land Mobile Network (PLMN)");
            cb_Mode.Items.Add("(5)SMS sending via PSTN");
            cb_Mode.Items.Add("(6)email sending");
            cb_Mode.Items.Add("(101)the device is permanently connected to the communication network");
            cb_Mode.Items.Add("(102)the device is permanently connected to the communication network within the validity time of the calling window");
            cb_Mode.Items.Add("(103)connected within the calling window, and outside it as soon as the connect method is invoked");
            cb_Mode.Items.Add("(104)the device is usually disconnected; it connects as soon as the connect method is invoked");
        }

        private static int ModeOfItem(object item)
        {
            Match m = Regex.Match(item.ToString(), @"^\((\d+)\)");
            return m.Success ? Convert.ToInt32(m.Groups[1].Value) : -1;
        }

        private void ShowMode()
        {
            cb_Mode.SelectedIndex = -1;
            for (int i = 0; i < cb_Mode.Items.Count; i++)
            {
                if (ModeOfItem(cb_Mode.Items[i]) == autoConnectClass.Mode)
                {
                    cb_Mode.SelectedIndex = i;
                    return;
                }
            }
            cb_Mode.Text = autoConnectClass.Mode.ToString();
        }

        private void Report(bool ok, string what)
        {
            if (ok)
                ShowStatusText(Const.S_Read + what + " " + Const.S_Succ, en_state.en_normal);
            else
                ShowStatusText(Const.S_Read + what + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        private void ReadAll()
        {
            bool ok = autoConnectClass.ReadMode(dlmsOper);
            if (ok) ShowMode();
            Report(ok, "Mode");
            ok = autoConnectClass.ReadRepetitions(dlmsOper);
            if (ok) tb_Repetitions.Text = autoConnectClass.Repetitions.ToString();
            Report(ok, "Repetitions");
            ok = autoConnectClass.ReadRepetitionDelay(dlmsOper);
            if (ok) tb_RepetitionDelay.Text = autoConnectClass.RepetitionDelay.ToString();
            Report(ok, "Repetition delay");
            ok = autoConnectClass.ReadCallingWindow(dlmsOper);
            if (ok)
            {
                List<string> lines = new List<string>();
                foreach (WindowElement w in autoConnectClass.CallingWindow ?? new List<WindowElement>())
                    lines.Add(Global.CustomDateTimeToDateTimeFormatString(w.StartTime) + ";" + Global.CustomDateTimeToDateTimeFormatString(w.EndTime));
                tb_CallingWindow.Lines = lines.ToArray();
            }
            Report(ok, "Calling window");
            ok = autoConnectClass.ReadDestinationList(dlmsOper);
            if (ok) tb_DestinationList.Lines = (autoConnectClass.DestinationList ?? new List<string>()).ToArray();
            Report(ok, "Destination list");
        }

        /// <summary>
        /// Puts the chosen mode into the object; a mode typed in the box is taken as it is.
        /// </summary>
        protected virtual void FillMode()
        {
            int mode = cb_Mode.SelectedIndex >= 0 ? ModeOfItem(cb_Mode.SelectedItem) : Convert.ToInt32(cb_Mode.Text.Trim());
            autoConnectClass.Mode = Convert.ToByte(mode);
        }

        private void SetAll()
        {
            FillMode();
            autoConnectClass.Repetitions = Convert.ToByte(tb_Repetitions.Text.Trim());
            autoConnectClass.RepetitionDelay = Convert.ToUInt16(tb_RepetitionDelay.Text.Trim());
            List<WindowElement> window = new List<WindowElement>();
            foreach (string line in tb_CallingWindow.Lines)
            {
                if (line.Trim().Length == 0)
                    continue;
                string[] parts = line.Split(';');
                WindowElement w = new WindowElement();
                w.StartTime = Global.DateTimeFormatStringToCustomDateTime(parts[0].Trim());
                w.EndTime = Global.DateTimeFormatStringToCustomDateTime(parts[1].Trim());
                window.Add(w);
            }
            autoConnectClass.CallingWindow = window;
            List<string> destinations = new List<string>();
            foreach (string line in tb_DestinationList.Lines)
            {
                if (line.Trim().Length > 0)
                    destinations.Add(line.Trim());
            }
            autoConnectClass.DestinationList = destinations;

            string failed = "";
            if (!autoConnectClass.SetMode(dlmsOper)) failed += " Mode";
            if (!autoConnectClass.SetdRepetitions(dlmsOper)) failed += " Repetitions";
            if (!autoConnectClass.SetRepetitionDelay(dlmsOper)) failed += " RepetitionDelay";
            if (!autoConnectClass.SetCallingWindow(dlmsOper)) failed += " CallingWindow";
            if (!autoConnectClass.SetDestinationList(dlmsOper)) failed += " DestinationList";
            if (failed.Length == 0)
                ShowStatusText(Const.S_Set + " " + Const.S_Succ, en_state.en_normal);
            else
                ShowStatusText(Const.S_Set + failed + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        private void Run(Button sender, Action action)
        {
            if (autoConnectClass == null || dlmsOper == null)
                return;
            Global.Start(sender, this);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender, this);
            }
        }

        private void btn_read_Click(object sender, EventArgs e) { Run((Button)sender, ReadAll); }

        private void btn_Set_Click(object sender, EventArgs e) { Run((Button)sender, SetAll); }

        private void btn_Connect_Click(object sender, EventArgs e)
        {
            Run((Button)sender, delegate
            {
                if (autoConnectClass.Method_Connect(dlmsOper))
                    ShowStatusText("Connect " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText("Connect " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            });
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private Label AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, y + 3);
            this.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            cb_Mode = new ComboBox();
            tb_Repetitions = new TextBox();
            tb_RepetitionDelay = new TextBox();
            tb_CallingWindow = new TextBox();
            tb_DestinationList = new TextBox();
            btn_read = new Button();
            btn_Set = new Button();
            btn_Connect = new Button();
            btn_exit = new Button();
            AddLabel("Mode", 12);
            cb_Mode.Name = "cb_Mode";
            cb_Mode.DropDownStyle = ComboBoxStyle.DropDown;
            cb_Mode.SetBounds(150, 12, 460, 24);
            AddLabel("Repetitions", 44);
            tb_Repetitions.Name = "tb_Repetitions";
            tb_Repetitions.SetBounds(150, 44, 120, 24);
            AddLabel("Repetition delay", 76);
            tb_RepetitionDelay.Name = "tb_RepetitionDelay";
            tb_RepetitionDelay.SetBounds(150, 76, 120, 24);
            AddLabel("Calling window", 108);
            tb_CallingWindow.Name = "tb_CallingWindow";
            tb_CallingWindow.Multiline = true;
            tb_CallingWindow.ScrollBars = ScrollBars.Vertical;
            tb_CallingWindow.SetBounds(150, 108, 460, 90);
            AddLabel("Destination list", 206);
            tb_DestinationList.Name = "tb_DestinationList";
            tb_DestinationList.Multiline = true;
            tb_DestinationList.ScrollBars = ScrollBars.Vertical;
            tb_DestinationList.SetBounds(150, 206, 460, 90);
            btn_read.Name = "btn_read";
            btn_read.Text = "Read";
            btn_read.SetBounds(150, 310, 100, 28);
            btn_read.Click += new EventHandler(btn_read_Click);
            btn_Set.Name = "btn_Set";
            btn_Set.Text = "Set to meter";
            btn_Set.SetBounds(260, 310, 100, 28);
            btn_Set.Click += new EventHandler(btn_Set_Click);
            btn_Connect.Name = "btn_Connect";
            btn_Connect.Text = "Connect";
            btn_Connect.SetBounds(370, 310, 100, 28);
            btn_Connect.Click += new EventHandler(btn_Connect_Click);
            btn_exit.Name = "btn_exit";
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(510, 310, 100, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { cb_Mode, tb_Repetitions, tb_RepetitionDelay, tb_CallingWindow, tb_DestinationList, btn_read, btn_Set, btn_Connect, btn_exit });
            this.ClientSize = new System.Drawing.Size(630, 350);
            this.Name = "AutoConnectForm";
            this.Text = "Auto connect";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
