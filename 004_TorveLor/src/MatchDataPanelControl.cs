/*
 * An empty user control whose label and text box come only from its designer layout.
 */
using System.Windows.Forms;

namespace TorveLor
{
    public partial class MatchDataPanelControl : UserControl
    {
        public MatchDataPanelControl()
        {
            InitializeComponent();
        }
    }
}
