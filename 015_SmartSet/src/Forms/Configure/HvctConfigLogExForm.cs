/*
 * Subclass of the HVCT log-file configuration form that adds only its own designer layout; the
 * parameterized constructor forwards the operator and configuration object to the base before
 * InitializeComponent.
 */
using System.Windows.Forms;

using Melsazo.DLMS;

using SmartSet;
using BLL;
using DAL;
using SmartSet.Forms.Configure.DiB;

namespace SmartSet.Forms.Configure
{
    public partial class HvctConfigLogExForm : HvctConfigureLogFileForm
    {
        public HvctConfigLogExForm()
        {
            InitializeComponent();
        }

        public HvctConfigLogExForm(BLL.DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
            InitializeComponent();
        }

    }
}
