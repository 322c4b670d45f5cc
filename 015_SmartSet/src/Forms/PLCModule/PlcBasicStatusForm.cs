/*
 * Shows status read from a meter's PLC communication module in three owner-drawn lists. One list
 * is on the "Communication Module" tab, and two are under the M-Bus tab. The read button works on
 * whichever tab is visible. It first asks the meter's basic-status object to fetch that group over
 * the DLMS operator, then rebuilds the matching list from the object that the fetch fills. All
 * three lists share one header painter and one cell painter, so they look the same.
 */
using SmartSet.Forms.Read;
using System;
using System.Windows.Forms;
using Melsazo.DLMS;
using System.Drawing;

namespace SmartSet.Forms.PLCModule
{
    public partial class PlcBasicStatusForm : TabPageForm
    {
        /// <summary>
        /// Set only by the two-argument constructor, so reading works only when the form was built
        /// with a meter and operator.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        MeterClass meterClass;

        /// <summary>
        /// Leaves the operator and meter null; a read from a form built this way fails inside the
        /// try and is shown as a status message.
        /// </summary>
        public PlcBasicStatusForm()
        {
            InitializeComponent();
        }

        public PlcBasicStatusForm(BLL.DLMSOperator _dlmsoper, MeterClass _meter)
        {
            InitializeComponent();
            dlmsOper = _dlmsoper;
            meterClass = _meter;
        }

        /// <summary>
        /// Header painter for all three lists; it draws the header text in bold 10-point Arial,
        /// black, clipped to the header bounds, and paints no background of its own.
        /// </summary>
        private void lv_CM_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.DrawString(e.Header.Text,
                        new Font(new FontFamily("Arial"), 10, FontStyle.Bold),
                        Brushes.Black,
                        e.Bounds);
        }

        /// <summary>
        /// Cell painter for all three lists; column 0 and column 2 hold "Item" labels and are
        /// tinted, while columns 1 and 3 hold values and get text only.
        /// </summary>
        private void lv_CM_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter;

            // Even columns are the label columns: column 2 gives 2 % 2 = 0 and is tinted, while
            // column 3 gives 1 and is not.
            if (e.ColumnIndex % 2 == 0)
            {
                Rectangle rect = e.Bounds;
                // Shrinks the fill by one pixel on every side so the grid lines around the cell
                // stay visible.
                rect.Inflate(-1, -1);
                e.Graphics.FillRectangle(Brushes.LightYellow, rect);
            }

            e.DrawText(flags);
        }

        /// <summary>
        /// Picks what to read from the outer tab and, for M-Bus, the inner tab. If a read throws,
        /// the matching Load method is skipped and that list keeps its previous rows.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Start and End bracket the read with the clicked button. End sits in finally, so it
            // runs after a failed read too.
            Global.Start((Button) sender, this);

            try
            {
                if (tabControl1.SelectedTab == tabPage1)
                {
                    meterClass.meterbasicstatus.ReadCMInfo(dlmsOper);
                    LoadCMInfo(meterClass.meterbasicstatus.communicationModuleClass);
                }
                else if (tabControl1.SelectedTab == tab_MBus)
                {
                    if (tc_MBus.SelectedTab == tab_MBus1)
                    {
                        meterClass.meterbasicstatus.ReadMBusInfo(dlmsOper);
                        LoadMBusInfo(meterClass.meterbasicstatus.MbusInfo);
                    }
                    else if (tc_MBus.SelectedTab == tab_MBus2)
                    {
                        meterClass.meterbasicstatus.ReadMBus2Info(dlmsOper);
                        // The second M-Bus page reads with its own call but takes its rows from
                        // the same MbusInfo object as the first page.
                        LoadMBus2Info(meterClass.meterbasicstatus.MbusInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Builds ten rows that pair master 2 with master 6 and master 10 with master 14. Each pair
        /// gets value, scaler, unit, status and capture time rows.
        /// </summary>
        private void LoadMBus2Info(MBusInfoClass mBusInfoClass)
        {
            // Cleared before the null check, so a null info object leaves the list empty rather
            // than stale.
            lv_MBus2.Items.Clear();
            if (mBusInfoClass != null)
            {
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.MbusMaster2.Name, mBusInfoClass.MbusMaster2.Result, mBusInfoClass.MbusMaster6.Name, mBusInfoClass.MbusMaster6.Result }));
                // Scaler and unit rows use fixed labels because the scaler/unit objects carry no
                // name; the scaler is shown through ToString.
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 1_2 Scaler", mBusInfoClass.mbusMaster2ScalerUnit.Scaler.ToString(), "M-Bus Master Value 2_2 Scaler", mBusInfoClass.mbusMaster6ScalerUnit.Scaler.ToString() }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 1_2 Unit", mBusInfoClass.mbusMaster2ScalerUnit.Unit, "M-Bus Master Value 2_2 Unit", mBusInfoClass.mbusMaster6ScalerUnit.Unit }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster2Status.Name, mBusInfoClass.mbusMaster2Status.Result, mBusInfoClass.mbusMaster6Status.Name, mBusInfoClass.mbusMaster6Status.Result }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster2CaptureTime.Name, mBusInfoClass.mbusMaster2CaptureTime.Result, mBusInfoClass.mbusMaster6CaptureTime.Name, mBusInfoClass.mbusMaster6CaptureTime.Result }));

                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.MbusMaster10.Name, mBusInfoClass.MbusMaster10.Result, mBusInfoClass.MbusMaster14.Name, mBusInfoClass.MbusMaster14.Result }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 3_2 Scaler", mBusInfoClass.mbusMaster10ScalerUnit.Scaler.ToString(), "M-Bus Master Value 4_2 Scaler", mBusInfoClass.mbusMaster14ScalerUnit.Scaler.ToString() }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 3_2 Unit", mBusInfoClass.mbusMaster10ScalerUnit.Unit, "M-Bus Master Value 4_2 Unit", mBusInfoClass.mbusMaster14ScalerUnit.Unit }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster10Status.Name, mBusInfoClass.mbusMaster10Status.Result, mBusInfoClass.mbusMaster14Status.Name, mBusInfoClass.mbusMaster14Status.Result }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster10CaptureTime.Name, mBusInfoClass.mbusMaster10CaptureTime.Result, mBusInfoClass.mbusMaster14CaptureTime.Name, mBusInfoClass.mbusMaster14CaptureTime.Result }));
            }
        }

        /// <summary>
        /// Row count depends on meter type: Amber meters get 11 rows (four device/profile rows, a
        /// blank spacer, then six master rows), other meters get only the three rows for masters 1
        /// and 5.
        /// </summary>
        private void LoadMBusInfo(MBusInfoClass mBusInfoClass)
        {
            lv_mbus.Items.Clear();
            if (mBusInfoClass != null)
            {
                #region Item 1. Channel profile status
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 1", mBusInfoClass.DeviceID1.Result, "Channel 1 Profile Status", mBusInfoClass.MbusChannel1ProfileStatus.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 2", mBusInfoClass.DeviceID2.Result, "Channel 2 Profile Status", mBusInfoClass.MbusChannel2ProfileStatus.Result }));

                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 3", mBusInfoClass.DeviceID3.Result, "Channel 3 Profile Status", mBusInfoClass.MbusChannel3ProfileStatus.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 4", mBusInfoClass.DeviceID4.Result, "Channel 4 Profile Status", mBusInfoClass.MbusChannel4ProfileStatus.Result }));
                    // An all-empty row, used as a visual gap between the device block and the
                    // master values.
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));
                }                
                #endregion

                #region Item 2. M-Bus Master Value
                lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.MbusMaster1.Name, mBusInfoClass.MbusMaster1.Result, mBusInfoClass.MbusMaster5.Name, mBusInfoClass.MbusMaster5.Result }));
                lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster1Status.Name, mBusInfoClass.mbusMaster1Status.Result, mBusInfoClass.mbusMaster5Status.Name, mBusInfoClass.mbusMaster5Status.Result }));
                lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster1CaptureTime.Name, mBusInfoClass.mbusMaster1CaptureTime.Result, mBusInfoClass.mbusMaster5CaptureTime.Name, mBusInfoClass.mbusMaster5CaptureTime.Result }));

                // Masters 9 and 13 are listed only for Amber meters, in the same
                // value/status/capture-time order as masters 1 and 5.
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.MbusMaster9.Name, mBusInfoClass.MbusMaster9.Result, mBusInfoClass.MbusMaster13.Name, mBusInfoClass.MbusMaster13.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster9Status.Name, mBusInfoClass.mbusMaster9Status.Result, mBusInfoClass.mbusMaster13Status.Name, mBusInfoClass.mbusMaster13Status.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster9CaptureTime.Name, mBusInfoClass.mbusMaster9CaptureTime.Result, mBusInfoClass.mbusMaster13CaptureTime.Name, mBusInfoClass.mbusMaster13CaptureTime.Result }));
                }
                #endregion
            }
        }

        /// <summary>
        /// Fills the two-column list with three rows: module serial, manufacturer serial and
        /// communication type; a null object leaves it empty.
        /// </summary>
        private void LoadCMInfo(CommunicationModuleClass communicationModuleClass)
        {
            lv_CM.Items.Clear();
            if (communicationModuleClass != null)
            {
                #region Item 1. Communication Module Serial Number
                lv_CM.Items.Add(new ListViewItem(new string[] { communicationModuleClass.cmCSN.Name, communicationModuleClass.cmCSN.Result }));
                #endregion

                #region Item 2. Manufacturer Serial Number
                lv_CM.Items.Add(new ListViewItem(new string[] { communicationModuleClass.cmMSN.Name, communicationModuleClass.cmMSN.Result }));
                #endregion

                #region Item 3. Communication Type
                // The type's raw result is turned into display text by
                // Global.ParseCommunicationType rather than shown as read.
                lv_CM.Items.Add(new ListViewItem(new string[] { communicationModuleClass.cmType.Name, Global.ParseCommunicationType(communicationModuleClass.cmType.Result) }));
                #endregion
            }
        }
    }
}
