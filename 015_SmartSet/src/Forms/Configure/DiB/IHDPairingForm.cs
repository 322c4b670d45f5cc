/*
 * Shows a form that writes one data item to the meter through the given DLMS operator when the set
 * button is clicked, and reports the outcome as status text. Load copies the item's name into the
 * tab caption and the button text, so status messages start with that name. Only the two-argument
 * constructor supplies the item and operator; without them, clicking does nothing and no status is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure.DiB
{
    public class IHDPairingForm : BasicForm
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so both Load and IhdParing skip
        /// their work.
        /// </summary>
        private DataItem dataItemClass;
        private DLMSOperator dlmsOper;
        private IContainer components;
        public TabControl tabControl1;
        public TabPage tabPage1;
        public Button btn_exit;
        public Button btn_Set;

        /// <summary>
        /// Initialize.
        /// </summary>
        public IHDPairingForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="IHDPairingForm"/> class.
        /// </summary>
        /// <param name="dataItem">The data item.</param>
        /// <param name="dlms">The DLMS.</param>
        public IHDPairingForm(DataItem dataItem,DLMSOperator dlms)
        {
            InitializeComponent();
            dataItemClass = dataItem;
            dlmsOper = dlms;
        }

        /// <summary>
        /// Handles the Click event of the btn_exit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is delegated to whatever the base form's close delegate points at; if none
            // is assigned, Exit does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_Set control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Start and End bracket the operation with the clicked button; the finally block makes
            // End run even when IhdParing throws, and any exception is shown as status text
            // instead of propagating.
            Global.Start((Button)sender, this);
            try
            {
                IhdParing();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Pairs the IHD.
        /// </summary>
        private bool IhdParing()
        {
            if (dataItemClass != null)
            {
                // Writes the value 1 with false as the third argument; on failure, the operator's
                // DLMS error message is appended after the fail text.
                if (dataItemClass.Set(dlmsOper, 1, false))
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            // Also reached when no item was supplied; the caller ignores the result.
            return false;
        }

        private void IHDPairingForm_Load(object sender, EventArgs e)
        {
            if (dataItemClass != null)
            {
                tabPage1.Text = dataItemClass.Name;
                btn_Set.Text = dataItemClass.Name;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.btn_exit = new Button();
            this.btn_Set = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(642, 531);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.btn_exit);
            this.tabPage1.Controls.Add(this.btn_Set);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(634, 502);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "IHD Pairing";
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.None;
            this.btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new Point(345, 227);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(133, 38);
            this.btn_exit.TabIndex = 4;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = AnchorStyles.None;
            this.btn_Set.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new Point(157, 227);
            this.btn_Set.Margin = new Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new Size(155, 38);
            this.btn_Set.TabIndex = 3;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Reestablish PDP Context";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            // 
            // IHDPairingForm
            // 
            this.ClientSize = new Size(642, 531);
            this.Controls.Add(this.tabControl1);
            this.Name = "IHDPairingForm";
            this.Load += new EventHandler(this.IHDPairingForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
