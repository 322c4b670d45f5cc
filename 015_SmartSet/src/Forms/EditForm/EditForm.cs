using System;
using System.Windows.Forms;

namespace SmartSet.Forms.EditForm
{
    /// <summary>
    /// Base dialog for editing one item: the fields go on tab_Edit, OK runs CheckValid and then
    /// Execute and closes with DialogResult.OK only when both succeed; Exit closes with Cancel.
    /// </summary>
    public class EditForm : Form
    {
        protected TabControl tabControl;
        protected TabPage tab_Edit;
        protected Panel panelButtons;
        protected Button btn_OK;
        protected Button btn_exit;

        public EditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the entered values before Execute; the base accepts everything.
        /// </summary>
        protected virtual bool CheckValid()
        {
            return true;
        }

        /// <summary>
        /// Takes the entered values into the edited item; the base has nothing to take.
        /// </summary>
        protected virtual bool Execute()
        {
            return true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckValid() && Execute())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tab_Edit = new TabPage();
            this.panelButtons = new Panel();
            this.btn_OK = new Button();
            this.btn_exit = new Button();
            this.tabControl.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.tabControl.Controls.Add(this.tab_Edit);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tab_Edit.Name = "tab_Edit";
            this.tab_Edit.Text = "Edit";
            this.tab_Edit.UseVisualStyleBackColor = true;
            this.panelButtons.Controls.Add(this.btn_OK);
            this.panelButtons.Controls.Add(this.btn_exit);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 34;
            this.panelButtons.Name = "panelButtons";
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 26);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(100, 26);
            this.btn_exit.Text = "Exit";
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_exit;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "EditForm";
            this.tabControl.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
