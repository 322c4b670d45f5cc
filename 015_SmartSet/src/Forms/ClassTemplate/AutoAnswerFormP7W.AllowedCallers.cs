using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The list of allowed callers (attribute 7 of the auto answer object) under the auto answer
    /// rows: a list of caller ids, a box to type one, and Add, Delete, Read and Set. The tab
    /// control and the calls-and-actions group are the frame InitializeComponent lays out; the
    /// group stays hidden in this form.
    /// </summary>
    public partial class AutoAnswerFormP7W
    {
        private AutoAnswerClass autoAnswerClass;

        protected TabControl tabControl1;
        protected TabPage tabPage1;
        protected GroupBox gb_ListOfCallsAndActions;
        protected GroupBox gb_ListOfAllowedCallers;
        protected ListBox lb_ListOfAllowedCalls;
        protected Button btn_ReadListOfAllowedCalls;
        protected Button btn_SetListOfAllowedCalls;
        protected Button btn_AddListOfAllowedCalls;
        protected Button btn_DelListOfAllowedCalls;
        protected Label label11;
        protected TextBox tb_Call;

        /// <summary>
        /// Builds the controls InitializeComponent places; it runs first, so the positions set there
        /// win over the ones given here.
        /// </summary>
        private void CreateAllowedCallersControls()
        {
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            gb_ListOfCallsAndActions = new GroupBox();
            gb_ListOfAllowedCallers = new GroupBox();
            lb_ListOfAllowedCalls = new ListBox();
            btn_ReadListOfAllowedCalls = new Button();
            btn_SetListOfAllowedCalls = new Button();
            btn_AddListOfAllowedCalls = new Button();
            btn_DelListOfAllowedCalls = new Button();
            label11 = new Label();
            tb_Call = new TextBox();

            gb_ListOfAllowedCallers.Text = "List of allowed callers";
            gb_ListOfAllowedCallers.Location = new Point(3, 3);
            gb_ListOfAllowedCallers.Controls.AddRange(new Control[] {
                lb_ListOfAllowedCalls, label11, tb_Call, btn_AddListOfAllowedCalls,
                btn_DelListOfAllowedCalls, btn_ReadListOfAllowedCalls, btn_SetListOfAllowedCalls });

            label11.AutoSize = true;
            label11.Text = "Caller id";
            btn_ReadListOfAllowedCalls.Text = "Read";
            btn_ReadListOfAllowedCalls.Size = new Size(52, 26);
            btn_ReadListOfAllowedCalls.Click += btn_ReadListOfAllowedCalls_Click;
            btn_SetListOfAllowedCalls.Text = "Set";
            btn_SetListOfAllowedCalls.Size = new Size(52, 26);
            btn_SetListOfAllowedCalls.Click += btn_SetListOfAllowedCalls_Click;
            btn_AddListOfAllowedCalls.Text = "Add";
            btn_AddListOfAllowedCalls.Size = new Size(52, 26);
            btn_AddListOfAllowedCalls.Click += btn_AddListOfAllowedCalls_Click;
            btn_DelListOfAllowedCalls.Text = "Del";
            btn_DelListOfAllowedCalls.Size = new Size(52, 26);
            btn_DelListOfAllowedCalls.Click += btn_DelListOfAllowedCalls_Click;

            gb_ListOfCallsAndActions.Text = "List of calls and actions";
            gb_ListOfCallsAndActions.Size = new Size(20, 20);

            tabPage1.Controls.Add(gb_ListOfAllowedCallers);
            tabPage1.Controls.Add(gb_ListOfCallsAndActions);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Dock = DockStyle.Bottom;
            tabControl1.Height = 175;
            Controls.Add(tabControl1);
        }

        private void btn_DelListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            if (lb_ListOfAllowedCalls.SelectedItem != null)
            {
                lb_ListOfAllowedCalls.Items.Remove(lb_ListOfAllowedCalls.SelectedItem);
            }
        }

        private void btn_AddListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_Call.Text.Trim()))
            {
                DialogForm.Msg("Please enter call text.");
                tb_Call.Focus();
                return;
            }
            lb_ListOfAllowedCalls.Items.Add(tb_Call.Text.Trim());
            tb_Call.Clear();
        }

        private void btn_ReadListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (autoAnswerClass == null) return;
                if (autoAnswerClass.ReadListOfAllowedCalls(dlmsOper))
                {
                    lb_ListOfAllowedCalls.Items.Clear();
                    if (autoAnswerClass.ListOfAllowedCallers != null)
                    {
                        foreach (Melsazo.DLMS.AllowedCallersElement item in autoAnswerClass.ListOfAllowedCallers)
                        {
                            lb_ListOfAllowedCalls.Items.Add(item.CallerId);
                        }
                    }
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedCallers.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedCallers.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
        /// Writes the list box, in its order, as the allowed callers; every entry goes with call
        /// type 0, as the list box holds the caller ids only.
        /// </summary>
        private void btn_SetListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (autoAnswerClass == null) return;
                List<Melsazo.DLMS.AllowedCallersElement> list = new List<Melsazo.DLMS.AllowedCallersElement>();
                foreach (string item in lb_ListOfAllowedCalls.Items)
                {
                    Melsazo.DLMS.AllowedCallersElement allowedCaller = new Melsazo.DLMS.AllowedCallersElement();
                    allowedCaller.CallerId = item;
                    allowedCaller.CallType = 0;
                    list.Add(allowedCaller);
                }
                autoAnswerClass.ListOfAllowedCallers = list;
                if (autoAnswerClass.SetListOfAllowedCalls(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedCallers.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedCallers.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
    }
}
