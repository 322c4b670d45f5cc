/*
 * Reads one DLMS attribute for the device page shown by the designer layout. The constructor that
 * takes arguments stores the DLMS operator and device, and the read handler uses the operator's
 * shared class data: it copies the public Obis value into it, selects attribute 2 and calls Get.
 * Both button handlers are wrapped in Global.Start and Global.End calls.
 */
using BLL;
using SmartSet.Forms.Read;
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Dcu
{
    public partial class CamelGPRSCardInfo : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        private SmartSet.Forms.Configure.DeviceClass deviceClass;


        /// <summary>
        /// Empty by default; the read handler copies this value unchanged as the OBIS code, so
        /// callers assign it before reading.
        /// </summary>
        public string Obis = "";

        /// <summary>
        /// Leaves dlmsOper null, so the read handler skips the request.
        /// </summary>
        public CamelGPRSCardInfo()
        {
            this.InitializeComponent();
        }

        public CamelGPRSCardInfo(DLMSOperator dlms, SmartSet.Forms.Configure.DeviceClass device)
        {
            this.InitializeComponent();
            this.dlmsOper = dlms;
            this.deviceClass = device;
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (dlmsOper != null)
                {
                    // The OBIS code and attribute are set on the operator's shared classData
                    // before Get is called.
                    this.dlmsOper.GetClassDLMS.classData.OBISCode = Obis;
                    this.dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                    this.dlmsOper.GetClassDLMS.classData.Get();
                    
                }
            }
            catch (Exception em)
            {
                // Errors only reach the status text, and the finally block still calls Global.End
                // after this return.
                this.ShowStatusText(em.Message, en_state.en_error);
                return;
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

    }
}
