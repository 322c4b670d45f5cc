/*
 * Reads a device table from the meter through the DLMS operator and shows one list row per entry,
 * with a running row number followed by the PAN id, short address and frame counter. The operator
 * and the table object are supplied by the second constructor and shared by the Read handler. The
 * parameterless constructor leaves both fields null.
 */
using System;
using System.Windows.Forms;
using DAL;
using Utils;
using BLL;

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// 功能名称：显示Cetus02MacDeviceTable的值
    /// </summary>
    public partial class Cetus02MacDeviceTableForm : SmartSet.Common.Forms.BasicForm
    {
        private DLMSOperator dlmsOper;
        private Cetus02MacDeviceTableClass myClass;
        public Cetus02MacDeviceTableForm()
        {
            InitializeComponent();
        }
        public Cetus02MacDeviceTableForm(DLMSOperator DlmsOper, Cetus02MacDeviceTableClass _class)
        {
            InitializeComponent();
            this.dlmsOper = DlmsOper;
            this.myClass = _class;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so the end step runs whether the read
            // succeeds, fails or throws.
            Global.Start((Button)sender, this);
            try
            {
                // Clearing before the read means a failed read leaves an empty list rather than
                // rows from an earlier read.
                lvRlt.Items.Clear();
                if (myClass.Read(dlmsOper))
                {
                    // A successful read whose list is null or empty still reports success, with no
                    // rows shown.
                    if (null != myClass.lstMacDeviceTable && myClass.lstMacDeviceTable.Count > 0)
                    {
                        int idx = 1;
                        foreach (Struct_Cetus02MacDeviceTable device in myClass.lstMacDeviceTable)
                        {
                            ListViewItem lvi = new ListViewItem();
                            // The row keeps the entry itself in Tag, so a handler can get the
                            // struct back from a selected row.
                            lvi.Tag = device;
                            // Row numbers start at 1: the first entry shows "1", the second "2".
                            lvi.Text = (idx++).ToString();
                            lvi.SubItems.Add(device.PANId.ToString());
                            lvi.SubItems.Add(device.Short_address.ToString());
                            lvi.SubItems.Add(device.Frame_counter.ToString());
                            this.lvRlt.Items.Add(lvi);
                        }
                          
                    }
                    ShowStatusText(Const.S_Read + this.gbMacDeviceTable.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbMacDeviceTable.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by the read are caught here and shown with their message, not
                // passed up to the caller.
                ShowStatusText(Const.S_Read + this.gbMacDeviceTable.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Exit does nothing unless a close delegate has been attached.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

    }
}
