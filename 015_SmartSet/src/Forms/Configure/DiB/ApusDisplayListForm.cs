/*
 * Subclasses CrotDisplayControlForm and adds no behaviour. Its designer part only moves or hides
 * inherited controls and hooks an empty Load handler.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Configure.Crot;


namespace SmartSet.Forms.Configure.DiB
{
    public partial class ApusDisplayListForm : CrotDisplayControlForm
    {
        public ApusDisplayListForm()
        {
            InitializeComponent();
        }

        public ApusDisplayListForm(BLL.DLMSOperator dlmsoper, DisplayListClass displaylistclass)
            : base(dlmsoper, displaylistclass)
        {
            InitializeComponent();
        }

        private void ApusDisplayListForm_Load(object sender, EventArgs e)
        {
        }

    }
}
