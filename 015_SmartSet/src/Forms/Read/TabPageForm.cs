using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Function form laid out as one tab page over a bottom bar of Read, Set and Exit buttons.
    /// Subclasses add their pages to tabControl1, fill tabPage1 and wire btn_read and btn_Set;
    /// Exit asks the host to close through onDelagateClose.
    /// </summary>
    public class TabPageForm : BasicForm
    {
        protected Panel panel1;
        protected Button btn_read;
        protected Button btn_Set;
        protected Button btn_exit;
        protected TabControl tabControl1;
        protected internal TabPage tabPage1;

        public TabPageForm()
        {
            this.panel1 = new Panel();
            this.btn_read = new Button();
            this.btn_Set = new Button();
            this.btn_exit = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();

            this.btn_read.Name = "btn_read";
            this.btn_read.Text = "Read";
            this.btn_read.Location = new System.Drawing.Point(12, 8);
            this.btn_read.Size = new System.Drawing.Size(75, 25);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Text = "Set";
            this.btn_Set.Location = new System.Drawing.Point(100, 8);
            this.btn_Set.Size = new System.Drawing.Size(75, 25);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Text = "Exit";
            this.btn_exit.Location = new System.Drawing.Point(188, 8);
            this.btn_exit.Size = new System.Drawing.Size(75, 25);
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 41;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);

            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabPage1);

            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
    }
}
