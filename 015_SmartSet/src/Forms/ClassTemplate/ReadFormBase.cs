using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Base of the class-template forms that read one object into a list or box: the read frame
    /// (busy button, status text), the exit button and the list and button layout they share.
    /// </summary>
    public class ReadFormBase : BasicForm
    {
        protected DLMSOperator dlmsOper;

        /// <summary>Runs read; on success show() fills the form, else the meter's error is shown.</summary>
        protected void RunRead(object sender, Func<bool> read, Action show)
        {
            RunAction((Button)sender, Const.S_Read, delegate
            {
                if (!read())
                    return false;
                show();
                return true;
            });
        }

        /// <summary>Runs action with sender busy and shows what with its success or the meter's error.</summary>
        protected void RunAction(Button sender, string what, Func<bool> action)
        {
            Global.Start(sender, this);
            try
            {
                if (action())
                    ShowStatusText(what + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(what + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        protected void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        protected static ListView NewListView(int x, int y, int width, int height)
        {
            ListView lv = new ListView();
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.SetBounds(x, y, width, height);
            return lv;
        }

        protected static Button NewButton(string text, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Click += click;
            return btn;
        }

        /// <summary>Adds main with the buttons and Exit in a row below its right edge.</summary>
        protected void AddWithButtons(Control main, params Button[] buttons)
        {
            Button[] all = new Button[buttons.Length + 1];
            buttons.CopyTo(all, 0);
            all[buttons.Length] = NewButton("Exit", new EventHandler(btn_exit_Click));
            this.Controls.Add(main);
            for (int i = 0; i < all.Length; i++)
            {
                all[i].SetBounds(main.Right - 100 - 110 * (all.Length - 1 - i), main.Bottom + 12, 100, 28);
                this.Controls.Add(all[i]);
            }
        }
    }
}
