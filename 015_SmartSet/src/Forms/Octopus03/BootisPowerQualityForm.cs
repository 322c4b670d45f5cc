/*
 * Reads eleven meter registers through the DLMSOperator given to the constructor, lists each with
 * its name, OBIS code and result, and draws the voltages, currents and angles on the phasor
 * diagram control. The constructor lists the items before any read and draws a fixed balanced
 * diagram. Read All reads every item in a fixed order and reports each in the status text, then
 * rebuilds the list and redraws the diagram from the values read. GetDataitemValue turns each
 * result into a number and uses 0 when an item has no value. Exit closes the form only through the
 * onDelagateClose delegate from the base form.
 */
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Octopus03
{
    /// <summary>
    /// 电表实时数据监控界面
    /// </summary>
    public partial class BootisPowerQualityForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Kept from the constructor and passed to every DataItem.Read in btn_read_Click; nothing
        /// here checks it for null.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;

        #region item
        /// <summary>
        /// These item fields are shared by FillListView, ShowDiagram and btn_read_Click, so each
        /// keeps its latest read result for both the list and the diagram. The trailing "--"
        /// matches the string that GetDataitemValue and ShowStatusText treat as having no value.
        /// </summary>
        private SmartSet.Forms.Read.DataItem CurrentA = new SmartSet.Forms.Read.DataItem("Current PhaseA", "1.0.31.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem CurrentB = new SmartSet.Forms.Read.DataItem("Current PhaseB", "1.0.51.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem CurrentC = new SmartSet.Forms.Read.DataItem("Current PhaseC", "1.0.71.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");

        private SmartSet.Forms.Read.DataItem VoltageA = new SmartSet.Forms.Read.DataItem("Voltage PhaseA", "1.0.32.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem VoltageB = new SmartSet.Forms.Read.DataItem("Voltage PhaseB", "1.0.52.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem VoltageC = new SmartSet.Forms.Read.DataItem("Voltage PhaseC", "1.0.72.7.0.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");

        /// <summary>
        /// ShowDiagram takes Uba and Uca as offsets from Ua, which it pins at 0, and adds each
        /// phase's U-I angle to that phase's voltage offset.
        /// </summary>
        private SmartSet.Forms.Read.DataItem AngleofUba = new SmartSet.Forms.Read.DataItem("Angle of U(b)-U(a)", "1.0.81.7.1.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem AngleofUca = new SmartSet.Forms.Read.DataItem("Angle of U(c)-U(a)", "1.0.81.7.2.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem AngleofIaUa = new SmartSet.Forms.Read.DataItem("Angle of U(a)-I(a)", "1.0.81.7.40.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem AngleofIbUb = new SmartSet.Forms.Read.DataItem("Angle of U(b)-I(b)", "1.0.81.7.51.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        private SmartSet.Forms.Read.DataItem AngleofIcUc = new SmartSet.Forms.Read.DataItem("Angle of U(c)-I(c)", "1.0.81.7.62.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        #endregion

        public BootisPowerQualityForm(BLL.DLMSOperator dlmsoper)
        {
            // Must run first, because FillListView and ShowDiagram use lv and meterControl1, which
            // it creates.
            InitializeComponent();
            dlmsOper = dlmsoper;
            // Before any read, the Value column shows whatever Result each item holds at this
            // point.
            FillListView();
            ShowDiagram(true);
        }



        /// <summary>
        /// 初始化列表
        /// </summary>
        private void FillListView()
        {
            // Clearing first lets a refill after a read replace the eleven rows instead of adding
            // a second set.
            lv.Items.Clear();
            ListViewItem item;

            item = new ListViewItem();
            // Tag keeps a reference to the DataItem on its row, and the three columns are Name,
            // OBIS and Result, in the header order set by the designer.
            item.Tag = CurrentA;
            item.Text = CurrentA.Name;
            item.SubItems.Add(CurrentA.OBIS);
            item.SubItems.Add(CurrentA.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = CurrentB;
            item.Text = CurrentB.Name;
            item.SubItems.Add(CurrentB.OBIS);
            item.SubItems.Add(CurrentB.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = CurrentC;
            item.Text = CurrentC.Name;
            item.SubItems.Add(CurrentC.OBIS);
            item.SubItems.Add(CurrentC.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = VoltageA;
            item.Text = VoltageA.Name;
            item.SubItems.Add(VoltageA.OBIS);
            item.SubItems.Add(VoltageA.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = VoltageB;
            item.Text = VoltageB.Name;
            item.SubItems.Add(VoltageB.OBIS);
            item.SubItems.Add(VoltageB.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = VoltageC;
            item.Text = VoltageC.Name;
            item.SubItems.Add(VoltageC.OBIS);
            item.SubItems.Add(VoltageC.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofUba;
            item.Text = AngleofUba.Name;
            item.SubItems.Add(AngleofUba.OBIS);
            item.SubItems.Add(AngleofUba.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofUca;
            item.Text = AngleofUca.Name;
            item.SubItems.Add(AngleofUca.OBIS);
            item.SubItems.Add(AngleofUca.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofIaUa;
            item.Text = AngleofIaUa.Name;
            item.SubItems.Add(AngleofIaUa.OBIS);
            item.SubItems.Add(AngleofIaUa.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofIbUb;
            item.Text = AngleofIbUb.Name;
            item.SubItems.Add(AngleofIbUb.OBIS);
            item.SubItems.Add(AngleofIbUb.Result);
            lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofIcUc;
            item.Text = AngleofIcUc.Name;
            item.SubItems.Add(AngleofIcUc.OBIS);
            item.SubItems.Add(AngleofIcUc.Result);
            lv.Items.Add(item);
        }


        /// <summary>
        /// 显示向量图
        /// 并且 ChangeValue表示从0坐标偏移了多少度
        /// </summary>
        /// <param name="isInit">是否是读取前的初始化</param>
        private void ShowDiagram(bool isInit = false)
        {
            // Default picture: each voltage is 220 and each current is 5, voltages sit at
            // 0/120/240 degrees, and each current is 45 degrees past its voltage (45/165/285).
            if (isInit)
            {
                meterControl1.UA = 220;
                meterControl1.UB = 220;
                meterControl1.UC = 220;

                meterControl1.IA = 5;
                meterControl1.IB = 5;
                meterControl1.IC = 5;

                meterControl1.UAChangeValue = 0;
                meterControl1.UBChangeValue = 120;
                meterControl1.UCChangeValue = 240;

                meterControl1.IAChangeValue = 45;
                meterControl1.IBChangeValue = 165;
                meterControl1.ICChangeValue = 285;
            }
            else
            {
                meterControl1.UA = GetDataitemValue(VoltageA);
                meterControl1.UB = GetDataitemValue(VoltageB);
                meterControl1.UC = GetDataitemValue(VoltageC);

                meterControl1.IA = GetDataitemValue(CurrentA);
                meterControl1.IB = GetDataitemValue(CurrentB);
                meterControl1.IC = GetDataitemValue(CurrentC);

                // Ua is the zero reference, so the read angles Uba and Uca serve directly as the
                // Ub and Uc offsets.
                meterControl1.UAChangeValue = 0;
                meterControl1.UBChangeValue = GetDataitemValue(AngleofUba);
                meterControl1.UCChangeValue = GetDataitemValue(AngleofUca);

                meterControl1.IAChangeValue = GetDataitemValue(AngleofIaUa);
                // Reads the UBChangeValue just set, so it must stay after that line. Example: Uba
                // read as 120 and IbUb as 30 put Ib at 150 degrees. Ia needs no sum because Ua is
                // 0.
                meterControl1.IBChangeValue = meterControl1.UBChangeValue + GetDataitemValue(AngleofIbUb);
                meterControl1.ICChangeValue = meterControl1.UCChangeValue + GetDataitemValue(AngleofIcUc);
            }

        }

        /// <summary>
        /// 获取数值
        /// </summary>
        /// <param name="dataitem"></param>
        /// <returns></returns>
        private double GetDataitemValue(SmartSet.Forms.Read.DataItem dataitem)
        {
            // Unread or failed items, whose text is Const.S_ReadNullValue or "--", give 0, so a
            // failed phase is drawn with zero length or angle.
            double vv = 0;
            if (dataitem.ResultNoUnit != Const.S_ReadNullValue && dataitem.ResultNoUnit != "--")
            {
                vv = Convert.ToDouble(dataitem.ResultNoUnit);
            }
            return vv;
        }


        /// <summary>
        /// 退出
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // With no handler assigned, the button does nothing.
            if (this.onDelagateClose != null)
                onDelagateClose();
        }




        /// <summary>
        /// 读取全部
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally, so the matching End runs even when a read throws.
            Global.Start((Button)sender, this);
            try
            {
                // Reads run one after another. A throw from any Read skips the remaining reads and
                // the list and diagram refresh, and goes to the catch. A read that does not throw
                // is judged OK or failed by ShowStatusText.
                CurrentA.Read(dlmsOper, true); ShowStatusText(CurrentA);
                CurrentB.Read(dlmsOper, true); ShowStatusText(CurrentB);
                CurrentC.Read(dlmsOper, true); ShowStatusText(CurrentC);

                VoltageA.Read(dlmsOper, true); ShowStatusText(VoltageA);
                VoltageB.Read(dlmsOper, true); ShowStatusText(VoltageB);
                VoltageC.Read(dlmsOper, true); ShowStatusText(VoltageC);

                AngleofUba.Read(dlmsOper, true); ShowStatusText(AngleofUba);
                AngleofUca.Read(dlmsOper, true); ShowStatusText(AngleofUca);
                AngleofIaUa.Read(dlmsOper, true); ShowStatusText(AngleofIaUa);
                AngleofIbUb.Read(dlmsOper, true); ShowStatusText(AngleofIbUb);
                AngleofIcUc.Read(dlmsOper, true); ShowStatusText(AngleofIcUc);

                // Runs only once all eleven reads return without an exception; failed items then
                // show in the list and count as 0 in the diagram.
                FillListView();
                ShowDiagram(false);
            }
            catch (Exception ex)
            {
                // Only the exception message appears in the status text, flagged as an error.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        ///显示结果
        /// </summary>
        /// <param name="dataitem"></param>
        private void ShowStatusText(SmartSet.Forms.Read.DataItem dataitem)
        {
            // Checks Result, while GetDataitemValue checks ResultNoUnit. Both use the same two
            // no-value markers.
            if (dataitem.Result != Const.S_ReadNullValue && dataitem.Result != "--")
            {
                ShowStatusText("Read " + dataitem.Name + " OK", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read " + dataitem.Name + " failed", en_state.en_error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when the designer
            // created it. The base form is always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
