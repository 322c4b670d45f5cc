/*
 * A Windows Forms dialog that offers two DCU auto-connect modes in the mode combo box and writes
 * the chosen mode as a number to the shared auto-connect object. Its overrides fill the mode list
 * and translate the selected choice back into a mode value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Camel
{
    public class CamelAutoConnectDCUForm : SmartSet.Forms.ClassTemplate.AutoConnectForm
    {
        private IContainer components;

        public CamelAutoConnectDCUForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both arguments are also stored in the inherited fields, so FillMode writes to the same
        /// auto-connect object the caller passed in.
        /// </summary>
        public CamelAutoConnectDCUForm(SmartSet.Forms.ClassTemplate.AutoConnectClass autoConnect, DLMSOperator dlms)
            : base (autoConnect,dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            autoConnectClass = autoConnect;
        }
        protected override void InitItems_Mode()
        {
            // Clearing first keeps repeated calls from duplicating entries.
            cb_Mode.Items.Clear();
            // Item order matters: FillMode maps index 0 to 101 and index 1 to 103.
            cb_Mode.Items.Add("(101)the device is permanently connected to the communication network within the validity time of the calling window.");
            cb_Mode.Items.Add("(103)the device is permanently connected to the communication network within the validity time of the calling window. The device is disconnected outside the calling window but it connects to the communication network as soon as the connect method is invoked");
        }

        protected override void FillMode()
        {
            if (autoConnectClass != null)
            {
                if (cb_Mode.SelectedIndex == 0)
                {
                    autoConnectClass.Mode = 101;
                }
                else if (cb_Mode.SelectedIndex == 1)
                {
                    autoConnectClass.Mode = 103;
                }
                else
                    autoConnectClass.Mode = Convert.ToByte(cb_Mode.Text);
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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "AutoConnectCamelDCUForm";
        }
    }
}
