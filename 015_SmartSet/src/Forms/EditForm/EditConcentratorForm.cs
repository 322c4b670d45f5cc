using System;
using System.Collections;
using System.Windows.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.EditForm
{
    /// <summary>
    /// Edits a device of the GPRS device tree: its name, number, account, address, area, wrapper
    /// and HDLC addresses, IP address and port. A new device (iD 0) is added to the database, an
    /// existing one updated there; a changed area is reported through onChangeArea.
    /// </summary>
    public class EditConcentratorForm : EditForm
    {
        public DeviceClass deviceClass;
        public Hashtable areaTable;
        public DelegateChangeDeviceArea onChangeArea;
        protected readonly TextBox tb_Name = new TextBox(), tb_DeviceNo = new TextBox(), tb_AccountNo = new TextBox(),
            tb_Address = new TextBox(), tb_SapId = new TextBox(), tb_LowerAddr = new TextBox(), tb_IpAddr = new TextBox(), tb_Port = new TextBox();
        protected readonly ComboBox cb_Area = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        protected int rows;

        public EditConcentratorForm(DeviceClass device)
        {
            deviceClass = device;
            Text = "Device";
            AddRow("Name", tb_Name, device.Name);
            AddRow("Device No.", tb_DeviceNo, device.DeviceNo);
            AddRow("Account No.", tb_AccountNo, device.AccountNo);
            AddRow("Address", tb_Address, device.Address);
            AddRow("Area", cb_Area, "");
            AddRow("SAP address", tb_SapId, device.SapId.ToString());
            AddRow("Lower address", tb_LowerAddr, device.LowerAddr);
            AddRow("IP address", tb_IpAddr, device.ipAddr);
            AddRow("Port", tb_Port, device.port);
            Load += (s, e) => FillArea();
        }

        protected void AddRow(string label, Control field, string value)
        {
            tab_Edit.Controls.Add(new Label { Text = label, Left = 10, Top = 13 + rows * 28, Width = 110 });
            field.SetBounds(125, 10 + rows * 28, 220, 20);
            field.Text = value ?? "";
            tab_Edit.Controls.Add(field);
            rows++;
            ClientSize = new System.Drawing.Size(380, 100 + rows * 28);
        }

        private void FillArea()
        {
            FillCombo(cb_Area, areaTable, deviceClass.areaID, o => ((AreaClass)o).iD, o => ((AreaClass)o).areaName);
        }

        protected static void FillCombo(ComboBox combo, Hashtable table, int selectedId, Func<object, int> id, Func<object, string> name)
        {
            combo.Items.Clear();
            if (table == null)
                return;
            foreach (DictionaryEntry entry in table)
            {
                int index = combo.Items.Add(new ComboItem { Id = id(entry.Value), Name = name(entry.Value) });
                if (id(entry.Value) == selectedId)
                    combo.SelectedIndex = index;
            }
        }

        protected class ComboItem
        {
            public int Id;
            public string Name;
            public override string ToString() { return Name; }
        }

        protected override bool CheckValid()
        {
            int sap, port;
            ushort lower;
            return tb_DeviceNo.Text.Trim() != "" && int.TryParse(tb_SapId.Text, out sap)
                && ushort.TryParse(tb_LowerAddr.Text, out lower) && (tb_Port.Text.Trim() == "" || int.TryParse(tb_Port.Text, out port));
        }

        protected override bool Execute()
        {
            Global.InitDbInstance();
            int oldArea = deviceClass.areaID;
            deviceClass.Name = tb_Name.Text.Trim();
            deviceClass.DeviceNo = deviceClass.serialno = tb_DeviceNo.Text.Trim();
            deviceClass.AccountNo = tb_AccountNo.Text.Trim();
            deviceClass.Address = tb_Address.Text.Trim();
            if (cb_Area.SelectedItem != null)
                deviceClass.areaID = ((ComboItem)cb_Area.SelectedItem).Id;
            deviceClass.SapId = int.Parse(tb_SapId.Text);
            deviceClass.LowerAddr = tb_LowerAddr.Text.Trim();
            deviceClass.ipAddr = tb_IpAddr.Text.Trim();
            deviceClass.port = tb_Port.Text.Trim();
            TakeOtherFields();
            if (deviceClass.iD == 0)
                deviceClass.iD = Global.dbaccess.AddDeviceInDB(deviceClass);
            else
            {
                Global.dbaccess.UpdateDeviceInDB(deviceClass);
                if (oldArea != deviceClass.areaID && onChangeArea != null)
                    onChangeArea(oldArea, deviceClass);
            }
            return deviceClass.iD > 0;
        }

        /// <summary>
        /// The fields that the meter form adds.
        /// </summary>
        protected virtual void TakeOtherFields()
        {
        }
    }
}
