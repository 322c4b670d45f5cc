using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorveLor.ClassLib;

namespace TorveLor
{
    /// <summary>
    /// A load profile's settings: its capture period in minutes, and the capture objects it records,
    /// chosen from the offered ones into lv_SelectedCaptureObjects (each item's Tag is its CaptureObjInf).
    /// </summary>
    public class UcLoadProfile : UserControl
    {
        public GroupBox groupBox1 = new GroupBox { Dock = DockStyle.Fill };
        public CheckBox ckb_loadProfilePeriod = new CheckBox { Text = "Period (min)", AutoSize = true, Left = 10, Top = 24 };
        public ComboBox cb_ProfilePeriod = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 140, Top = 22, Width = 80, Enabled = false };
        public CheckBox ckb_LoadProfileParameter = new CheckBox { Text = "Capture objects", AutoSize = true, Left = 10, Top = 56 };
        public ListView lv_SelectedCaptureObjects = new ListView { View = View.List, Left = 390, Top = 84, Width = 300, Height = 160, Enabled = false };
        private readonly ListBox lb_CaptureObjects = new ListBox { Left = 10, Top = 84, Width = 300, Height = 160, Enabled = false };
        private readonly Button btn_Add = new Button { Text = ">", Left = 325, Top = 120, Width = 50, Enabled = false };
        private readonly Button btn_Remove = new Button { Text = "<", Left = 325, Top = 160, Width = 50, Enabled = false };

        public UcLoadProfile()
        {
            groupBox1.Controls.AddRange(new Control[] { ckb_loadProfilePeriod, cb_ProfilePeriod, ckb_LoadProfileParameter, lb_CaptureObjects, btn_Add, btn_Remove, lv_SelectedCaptureObjects });
            Controls.Add(groupBox1);
            ckb_loadProfilePeriod.CheckedChanged += (s, e) => cb_ProfilePeriod.Enabled = ckb_loadProfilePeriod.Checked;
            ckb_LoadProfileParameter.CheckedChanged += (s, e) =>
            {
                foreach (Control c in new Control[] { lb_CaptureObjects, btn_Add, btn_Remove, lv_SelectedCaptureObjects })
                    c.Enabled = ckb_LoadProfileParameter.Checked;
            };
            btn_Add.Click += (s, e) =>
            {
                CaptureObjInf capObj = lb_CaptureObjects.SelectedItem as CaptureObjInf;
                if (capObj != null)
                    lv_SelectedCaptureObjects.Items.Add(new ListViewItem(capObj.Name) { Tag = capObj });
            };
            btn_Remove.Click += (s, e) =>
            {
                foreach (ListViewItem item in lv_SelectedCaptureObjects.SelectedItems)
                    lv_SelectedCaptureObjects.Items.Remove(item);
            };
        }

        /// <summary>Offers the given capture objects; the chosen ones start empty.</summary>
        public void FillCaptureObjList(List<CaptureObjInf> capObjList)
        {
            lb_CaptureObjects.Items.Clear();
            lv_SelectedCaptureObjects.Items.Clear();
            foreach (CaptureObjInf capObj in capObjList)
                lb_CaptureObjects.Items.Add(capObj);
        }
    }
}
