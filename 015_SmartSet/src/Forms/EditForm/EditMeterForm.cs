using System.Collections;
using System.Windows.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.EditForm
{
    /// <summary>
    /// Edits a meter of the GPRS device tree: the device fields and the concentrator it hangs
    /// under; a changed concentrator is reported through onChangeConcentrator.
    /// </summary>
    public class EditMeterForm : EditConcentratorForm
    {
        public Hashtable concentratorTable;
        public DelegateChangeDeviceArea onChangeConcentrator;
        private readonly ComboBox cb_Concentrator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private int oldConcentrator;

        public EditMeterForm(DeviceClass device) : base(device)
        {
            Text = "Meter";
            AddRow("Concentrator", cb_Concentrator, "");
            Load += (s, e) =>
            {
                FillCombo(cb_Concentrator, concentratorTable, deviceClass.concentratorID, o => ((DeviceClass)o).iD, o => ((DeviceClass)o).Name);
                int selected = cb_Concentrator.SelectedIndex;
                cb_Concentrator.Items.Insert(0, new ComboItem { Id = 0, Name = "" });
                cb_Concentrator.SelectedIndex = selected + 1;
            };
        }

        protected override void TakeOtherFields()
        {
            oldConcentrator = deviceClass.concentratorID;
            if (cb_Concentrator.SelectedItem != null)
                deviceClass.concentratorID = ((ComboItem)cb_Concentrator.SelectedItem).Id;
        }

        protected override bool Execute()
        {
            bool isNew = deviceClass.iD == 0;
            if (!base.Execute())
                return false;
            if (!isNew && oldConcentrator != deviceClass.concentratorID && onChangeConcentrator != null)
                onChangeConcentrator(oldConcentrator, deviceClass);
            return true;
        }
    }
}
