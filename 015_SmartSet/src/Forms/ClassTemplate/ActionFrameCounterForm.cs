using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads the meter's frame counter through its challenge action.
    /// </summary>
    public class ActionFrameCounterForm : ReadFormBase
    {
        private ActionFrameCounterClass actionFrameCounterClass;
        private TextBox tb_FrameCounter;

        public ActionFrameCounterForm(DLMSOperator dlms, ActionFrameCounterClass actionFrameCounter)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.actionFrameCounterClass = actionFrameCounter;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (actionFrameCounterClass == null || dlmsOper == null)
                return;
            RunRead(sender, () => actionFrameCounterClass.ReadFrameCounter(dlmsOper),
                () => tb_FrameCounter.Text = actionFrameCounterClass.FrameCounter.ToString());
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lab_FrameCounter = new Label();
            lab_FrameCounter.Text = "Frame counter";
            lab_FrameCounter.SetBounds(12, 15, 120, 22);
            tb_FrameCounter = new TextBox();
            tb_FrameCounter.ReadOnly = true;
            tb_FrameCounter.SetBounds(140, 12, 200, 24);
            Button btn_read = new Button();
            btn_read.Text = "Read";
            btn_read.SetBounds(140, 50, 95, 28);
            btn_read.Click += new EventHandler(btn_read_Click);
            Button btn_exit = new Button();
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(245, 50, 95, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { lab_FrameCounter, tb_FrameCounter, btn_read, btn_exit });
            this.ClientSize = new System.Drawing.Size(360, 92);
            this.Name = "ActionFrameCounterForm";
            this.Text = "Frame counter";
            this.ResumeLayout(false);
        }
    }
}
