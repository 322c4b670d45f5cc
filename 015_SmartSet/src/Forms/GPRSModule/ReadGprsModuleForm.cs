using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.GPRSModule
{
    /// <summary>
    /// GPRS module reading: the tree comes from the "ReadGPRSModule" section of the tree config;
    /// node value 1 reads the module's firmware version, 2 its GPRS parameters.
    /// </summary>
    public class ReadGprsModuleForm : ContainForm
    {
        private PLCModule.SetRegisterTabForm softwareVersionForm;
        private GprsParamExForm gprsParamExForm;

        public ReadGprsModuleForm() { }

        public ReadGprsModuleForm(MeterClass meter, DLMSOperator dlms, XMLConfig xmlConfig)
            : base(meter, dlms, xmlConfig)
        {
            Load += (s, e) => { GPRSModuleTree.Fill(treeView1, "ReadGPRSModule", treeConfig); SaveOriginalTreeNodes(); };
        }

        protected override void InitMethodList()
        {
            if (methodDict != null)
            {
                methodDict.Add(1, new MethodEvent(ShowSoftwareVersionForm));
                methodDict.Add(2, new MethodEvent(ShowGprsParamExForm));
            }
        }

        private void ShowSoftwareVersionForm()
        {
            if (softwareVersionForm != null && !softwareVersionForm.IsDisposed)
                BringToFront(softwareVersionForm);
            else
            {
                softwareVersionForm = new PLCModule.SetRegisterTabForm(dlmsOper, new DataItem("Firmware version", "1.0.0.2.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--"));
                SetForm(softwareVersionForm);
                ShowForm(softwareVersionForm);
            }
        }

        private void ShowGprsParamExForm()
        {
            if (gprsParamExForm != null && !gprsParamExForm.IsDisposed)
                BringToFront(gprsParamExForm);
            else
            {
                gprsParamExForm = new GprsParamExForm(dlmsOper);
                SetForm(gprsParamExForm);
                ShowForm(gprsParamExForm);
            }
        }
    }
}
