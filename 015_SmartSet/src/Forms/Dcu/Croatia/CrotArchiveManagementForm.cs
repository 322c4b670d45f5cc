using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Dcu.Croatia
{
    /// <summary>
    /// Archive (meter table) management of the concentrators of the Croatian edition's meter
    /// families; it shows the general archive management.
    /// </summary>
    public class CrotArchiveManagementForm : AchiveManagementForm
    {
        public CrotArchiveManagementForm() { }

        public CrotArchiveManagementForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
        }
    }
}
