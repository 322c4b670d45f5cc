using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.FID2
{
    /// <summary>
    /// The FID2 parameter forms: one text box per structure element, with Read, Set and Exit.
    /// </summary>
    public class FID2StructForm : BasicForm
    {
        protected readonly TextBox[] boxes;
        private readonly Func<bool> read;
        private readonly Func<bool> set;

        public FID2StructForm(string title, string[] names, Func<bool> read, Func<bool> set)
        {
            this.read = read;
            this.set = set;
            this.Text = title;
            this.tItle = title;
            boxes = new TextBox[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                Controls.Add(new Label { Text = names[i], Left = 12, Top = 15 + i * 30, Width = 200 });
                boxes[i] = new TextBox { Left = 220, Top = 12 + i * 30, Width = 120 };
                Controls.Add(boxes[i]);
            }
            int top = 20 + names.Length * 30;
            Button btnRead = new Button { Text = Const.S_Read, Left = 12, Top = top };
            Button btnSet = new Button { Text = Const.S_Set, Left = 100, Top = top };
            Button btnExit = new Button { Text = "Exit", Left = 188, Top = top };
            btnRead.Click += (s, e) => Do(Const.S_Read, read, ShowValues);
            btnSet.Click += (s, e) => { if (TakeValues()) Do(Const.S_Set, set, null); };
            btnExit.Click += (s, e) => { if (onDelagateClose != null) onDelagateClose(); };
            Controls.AddRange(new Control[] { btnRead, btnSet, btnExit });
            ClientSize = new System.Drawing.Size(360, top + 40);
        }

        private void Do(string caption, Func<bool> action, Action after)
        {
            ShowStatusText(caption + Text + "......", en_state.en_tip);
            if (action())
            {
                if (after != null) after();
                ShowStatusText(caption + Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
                ShowStatusText(caption + Text + " " + Const.S_Fail, en_state.en_error);
        }

        protected virtual void ShowValues() { }

        protected virtual bool TakeValues() { return true; }

        protected bool Take(int i, out ulong value)
        {
            if (ulong.TryParse(boxes[i].Text, out value))
                return true;
            boxes[i].Focus();
            ShowStatusText(Const.S_InvalidValue, en_state.en_error);
            return false;
        }
    }
}
