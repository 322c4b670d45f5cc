/*
 * Empty tab page form with no controls, only a component container, title and font scaling.
 */
using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel;

namespace SmartSet.Forms.Mars.Config
{
    public class MarsPowerQualityConfig2 : Forms.Read.TabPageForm
    {
        private IContainer components;

        public MarsPowerQualityConfig2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "MarsPowerQualityConfig2";
        }
    }
}
