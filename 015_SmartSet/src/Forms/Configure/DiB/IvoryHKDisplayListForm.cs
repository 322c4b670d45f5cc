/*
 * Reuses the display-list form unchanged in behaviour: the constructor passes its arguments to the
 * base, the designer code only repositions, resizes and shows or hides inherited controls, and
 * Load does nothing.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.TUNA;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure.DiB
{
    public partial class IvoryHKDisplayListForm : TunaDisplayListForm
    {
        public IvoryHKDisplayListForm()
        {
            InitializeComponent();
        }
        public IvoryHKDisplayListForm(DLMSOperator dlmsoper, DisplayListClass displaylistclass)
            : base(dlmsoper, displaylistclass)
        {
            InitializeComponent();
        }

        private void IvoryHKDisplayListForm_Load(object sender, EventArgs e)
        {
            
        }
    }
}
