/*
 * Reads eleven meter registers (three phase currents, three phase voltages and five phase angles)
 * over the DLMS operator given to the constructor, lists them in a grid, and draws them on a
 * phasor diagram. The DataItem fields are shared state. FillListView shows their current results,
 * ShowDiagram turns them into diagram magnitudes and angles, and the Read All handler reads every
 * item, reports each one's status, and then calls both to refresh the display. At construction the
 * grid shows the unread items and the diagram shows a fixed sample.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;


namespace SmartSet.Forms.Octopus03
{
    public partial class OctopusPowerQualityForm : BasicForm
    {
        /// <summary>
        /// Connection handed to every DataItem.Read call; it is set only in the constructor.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// The trailing "--" is the same string that GetDataitemValue and ShowStatusText treat as
        /// no value.
        /// </summary>
        DataItem CurrentA = new DataItem("Current PhaseA", "1.0.31.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem CurrentB = new DataItem("Current PhaseB", "1.0.51.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem CurrentC = new DataItem("Current PhaseC", "1.0.71.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem VoltageA = new DataItem("Voltage PhaseA", "1.0.32.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem VoltageB = new DataItem("Voltage PhaseB", "1.0.52.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem VoltageC = new DataItem("Voltage PhaseC", "1.0.72.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem AngleofUba = new DataItem("Angle of U(b)-U(a)", "1.0.81.7.1.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem AngleofUca = new DataItem("Angle of U(c)-U(a)", "1.0.81.7.2.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem AngleofIaUa = new DataItem("Angle of I(a)-U(a)", "1.0.81.7.4.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem AngleofIbUb = new DataItem("Angle of I(b)-U(b)", "1.0.81.7.15.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        DataItem AngleofIcUc = new DataItem("Angle of I(c)-U(c)", "1.0.81.7.26.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");

        /// <summary>
        /// InitializeComponent must run first because FillListView uses lv and ShowDiagram uses
        /// meterControl1.
        /// </summary>
        public OctopusPowerQualityForm(BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            FillListView();
            ShowDiagram(true);
        }
        /// <summary>
        /// Builds one row per item in a fixed order: name, OBIS code and Result, with the DataItem
        /// kept in Tag. The list is cleared first because this runs again after every Read All, and
        /// rows would otherwise be duplicated.
        /// </summary>
        private void FillListView()
        {
            lv.Items.Clear();
            ListViewItem lvi = new ListViewItem();
            lvi.Tag = CurrentA;
            
            lvi.Text = CurrentA.Name;

            lvi.SubItems.Add(CurrentA.OBIS);
            lvi.SubItems.Add(CurrentA.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = CurrentB;

            lvi.Text = CurrentB.Name;
            lvi.SubItems.Add(CurrentB.OBIS);
            lvi.SubItems.Add(CurrentB.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = CurrentC;

            lvi.Text = CurrentC.Name;
            lvi.SubItems.Add(CurrentC.OBIS);
            lvi.SubItems.Add(CurrentC.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = VoltageA;

            lvi.Text = VoltageA.Name;
            lvi.SubItems.Add(VoltageA.OBIS);
            lvi.SubItems.Add(VoltageA.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = VoltageB;

            lvi.Text = VoltageB.Name;
            lvi.SubItems.Add(VoltageB.OBIS);
            lvi.SubItems.Add(VoltageB.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = VoltageC;

            lvi.Text = VoltageC.Name;
            lvi.SubItems.Add(VoltageC.OBIS);
            lvi.SubItems.Add(VoltageC.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = AngleofUba;

            lvi.Text = AngleofUba.Name;
            lvi.SubItems.Add(AngleofUba.OBIS);
            lvi.SubItems.Add(AngleofUba.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = AngleofUca;

            lvi.Text = AngleofUca.Name;
            lvi.SubItems.Add(AngleofUca.OBIS);
            lvi.SubItems.Add(AngleofUca.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = AngleofIaUa;

            lvi.Text = AngleofIaUa.Name;
            lvi.SubItems.Add(AngleofIaUa.OBIS);
            lvi.SubItems.Add(AngleofIaUa.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = AngleofIbUb;

            lvi.Text = AngleofIbUb.Name;
            lvi.SubItems.Add(AngleofIbUb.OBIS);
            lvi.SubItems.Add(AngleofIbUb.Result);
            lv.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Tag = AngleofIcUc;

            lvi.Text = AngleofIcUc.Name;
            lvi.SubItems.Add(AngleofIcUc.OBIS);
            lvi.SubItems.Add(AngleofIcUc.Result);
            lv.Items.Add(lvi);
        }
        /// <param name="isInit">Initialize</param>
        private void ShowDiagram(bool isInit = false)
        {
            // The initial diagram is a balanced sample of 220 and 5 on every phase. Voltages sit
            // at 0, 120 and 240 degrees, and each current sits 45 degrees past its own voltage
            // (45, 165, 285).
            if (isInit)
            {
                this.meterControl1.UA = 220;
                this.meterControl1.UB = 220;
                this.meterControl1.UC = 220;
                this.meterControl1.IA = 5;
                this.meterControl1.IB = 5;
                this.meterControl1.IC = 5;
                this.meterControl1.UAChangeValue = 0;
                this.meterControl1.UBChangeValue = 120;
                this.meterControl1.UCChangeValue = 240;
                this.meterControl1.IAChangeValue = 45;
                this.meterControl1.IBChangeValue = 165;
                this.meterControl1.ICChangeValue = 285;
            }
            else
            {
                this.meterControl1.UA = GetDataitemValue(VoltageA);
                this.meterControl1.UB = GetDataitemValue(VoltageB);
                this.meterControl1.UC = GetDataitemValue(VoltageC);
                this.meterControl1.IA = GetDataitemValue(CurrentA);
                this.meterControl1.IB = GetDataitemValue(CurrentB);
                this.meterControl1.IC = GetDataitemValue(CurrentC);
                // U(a) is the reference at 0 degrees, because the two voltage angles are read as
                // U(b)-U(a) and U(c)-U(a).
                this.meterControl1.UAChangeValue = 0;

                this.meterControl1.UBChangeValue = GetDataitemValue(AngleofUba);
                this.meterControl1.UCChangeValue = GetDataitemValue(AngleofUca);
                this.meterControl1.IAChangeValue = GetDataitemValue(AngleofIaUa);
                // The B and C current angles are read relative to their own phase voltage. They
                // are added to that voltage's angle so every vector shares the U(a) frame. For
                // example, with U(b) at 120 and I(b)-U(b) at 45, IB is drawn at 165. IA needs no
                // addition because U(a) is 0.
                this.meterControl1.IBChangeValue = this.meterControl1.UBChangeValue + GetDataitemValue(AngleofIbUb);
                this.meterControl1.ICChangeValue = this.meterControl1.UCChangeValue + GetDataitemValue(AngleofIcUc);
            }
        }
        private double GetDataitemValue(DataItem dataitem)
        {
            double result = 0;
            if ((dataitem.ResultNoUnit != "--") && (dataitem.ResultNoUnit != Const.S_ReadNullValue))
            {
                result = Convert.ToDouble(dataitem.ResultNoUnit);
            }
            return result;
        }
        /// <summary>
        /// The form does not close itself; it only raises onDelagateClose when that delegate is
        /// set.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start is paired with Global.End in the finally block, so End runs even when a
            // read throws.
            Global.Start((Button)sender, this);
            try
            {
                // Reads run one after another, each followed by its own status message. An
                // exception from any read jumps to the catch, which skips the remaining reads as
                // well as the grid and diagram refresh.
                CurrentA.Read(dlmsOper, true);
                ShowStatusText(CurrentA);
                CurrentB.Read(dlmsOper, true);
                ShowStatusText(CurrentB);
                CurrentC.Read(dlmsOper, true);
                ShowStatusText(CurrentC);
                VoltageA.Read(dlmsOper, true);
                ShowStatusText(VoltageA);
                VoltageB.Read(dlmsOper, true);
                ShowStatusText(VoltageB);
                VoltageC.Read(dlmsOper, true);
                ShowStatusText(VoltageC);
                AngleofUba.Read(dlmsOper, true);
                ShowStatusText(AngleofUba);
                AngleofUca.Read(dlmsOper, true);
                ShowStatusText(AngleofUca);
                AngleofIaUa.Read(dlmsOper, true);
                ShowStatusText(AngleofIaUa);
                AngleofIbUb.Read(dlmsOper, true);
                ShowStatusText(AngleofIbUb);
                AngleofIcUc.Read(dlmsOper, true);
                ShowStatusText(AngleofIcUc);

                // The display is refreshed only after all eleven reads, so the grid and the
                // diagram show one consistent set of results.
                FillListView();
                ShowDiagram();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Tests Result, not ResultNoUnit, against the same two no-value markers, and reports
        /// failure when either one matches.
        /// </summary>
        private void ShowStatusText(DataItem dataitem)
        {
            if ((dataitem.Result != "--") && (dataitem.Result != Const.S_ReadNullValue))
            {
                ShowStatusText("Read " + dataitem.Name + " OK", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + dataitem.Name + " failed", en_state.en_error);
            }
        }
    }
}
