using System.Windows.Forms;
using SmartSet.Common.Forms;

using BLL;
using SmartSet;
using Melsazo.DLMS;
using Newtonsoft.Json;
using System.ServiceModel;



namespace SmartSet.Forms.Configure
{
    public partial class HolidayActiveForm : HolidayForm
    {
        public HolidayActiveForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HolidayActiveForm"/> class.
        /// </summary>
        /// <param name="dlmsoper">BLL.DLMSOperator</param>
        /// <param name="holidayclass">Holiday</param>
        public HolidayActiveForm(BLL.DLMSOperator dlmsoper, Holiday holidayclass)
            : base(dlmsoper, holidayclass, true)
        {
            InitializeComponent();
            //even if write right
            this.gb_holidaylist.Visible = false;
            // The read button takes the set button's place because the set and load buttons are
            // hidden.
            this.btn_readholiday.Location = this.btn_setholiday.Location;
            this.btn_setholiday.Visible = false;
            this.btn_loadholiday.Visible = false;
         
        }
    }
}
