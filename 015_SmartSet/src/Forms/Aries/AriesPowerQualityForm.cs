/*
 * Reads seven meter quantities and shows them both as a table and as a phasor diagram: the
 * currents and voltages of L1 and L3, and three phase angles. The constructor builds the controls,
 * lists each item's current Result and draws the diagram with placeholder values. "Read All" reads
 * every DataItem in a fixed order through the DLMSOperator given to the constructor and reports
 * each outcome in the status text. If every read succeeds, it rebuilds the table and redraws the
 * diagram from the parsed values, with unread values drawn as zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;

using BLL;

using SmartSet.Forms.Read;
using SmartSet;
using SmartSet.Common.Forms;
using SmartSet.Forms.Mars;

namespace SmartSet.Forms.Aries
{
    public class AriesPowerQualityForm : BasicForm
    {
        /// <summary>
        /// Comes from the caller and is used for every read. The form never creates or disposes it.
        /// </summary>
        private DLMSOperator dlmsOper;

        private IContainer components = null;
        public Panel panel1;
        public Button btn_exit;
        public Button btn_read;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private MeterControl meterControl1;
        private ListView lv;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Each DataItem feeds both a table row, where it is stored as the row's Tag, and the
        /// diagram. Only L1 and L3 are defined, which matches the two-phase "AB" diagram: L1 is
        /// drawn as A and L3 as B.
        /// </summary>
        private DataItem CurrentL1            = new DataItem("Current L1", "1.0.31.7.0.255", 3, 2, RegisterType.Undefined);
        private DataItem CurrentL3            = new DataItem("Current L3", "1.0.71.7.0.255", 3, 2, RegisterType.Undefined);

        private DataItem VoltageL1            = new DataItem("Voltage L1", "1.0.32.7.0.255", 3, 2, RegisterType.Undefined);
        private DataItem VoltageL3            = new DataItem("Voltage L3", "1.0.72.7.0.255", 3, 2, RegisterType.Undefined);
        /// <summary>
        /// This angle is used twice: as UB's rotation, and as the offset added to AngleofL3 to
        /// place IB.
        /// </summary>
        private DataItem AngleofU3_1          = new DataItem("Angle of U(L3)-U(L1)", "1.0.81.7.2.255", 3, 2, RegisterType.Undefined);
        private DataItem AngleofL1            = new DataItem("Angle of U(L1)-I(L1)", "1.0.81.7.40.255", 3, 2, RegisterType.Undefined);
        private DataItem AngleofL3            = new DataItem("Angle of U(L3)-I(L3)", "1.0.81.7.62.255", 3, 2, RegisterType.Undefined);


        public AriesPowerQualityForm(DLMSOperator dlmsoper)
        {
            this.InitializeComponent();
            
            this.dlmsOper = dlmsoper;

            // InitializeComponent must run first, because both calls below use lv and
            // meterControl1, which it creates.
            this.FillListView();
            this.ShowDiagram(true);
        }

        /// <summary>
        /// Clearing first keeps repeated calls after each read from stacking duplicate rows. Rows
        /// are always added in the same order, and Result is shown as text without conversion.
        /// </summary>
        private void FillListView()
        {
            lv.Items.Clear();

            ListViewItem item = new ListViewItem();
            item.Tag = CurrentL1;
            item.Text = CurrentL1.Name;
            item.SubItems.Add(CurrentL1.OBIS);
            item.SubItems.Add(CurrentL1.Result);
            this.lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = CurrentL3;
            item.Text = CurrentL3.Name;
            item.SubItems.Add(CurrentL3.OBIS);
            item.SubItems.Add(CurrentL3.Result);
            this.lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = VoltageL1;
            item.Text = VoltageL1.Name;
            item.SubItems.Add(VoltageL1.OBIS);
            item.SubItems.Add(VoltageL1.Result);
            this.lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = VoltageL3;
            item.Text = VoltageL3.Name;
            item.SubItems.Add(VoltageL3.OBIS);
            item.SubItems.Add(VoltageL3.Result);
            this.lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofU3_1;
            item.Text = AngleofU3_1.Name;
            item.SubItems.Add(AngleofU3_1.OBIS);
            item.SubItems.Add(AngleofU3_1.Result);
            this.lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofL1;
            item.Text = AngleofL1.Name;
            item.SubItems.Add(AngleofL1.OBIS);
            item.SubItems.Add(AngleofL1.Result);
            this.lv.Items.Add(item);

            item = new ListViewItem();
            item.Tag = AngleofL3;
            item.Text = AngleofL3.Name;
            item.SubItems.Add(AngleofL3.OBIS);
            item.SubItems.Add(AngleofL3.Result);
            this.lv.Items.Add(item);
        }

        /// <summary>
        /// With isInit true, it sets the "AB" phase mode, the labels and the nominal 220/5
        /// magnitudes with fixed angles. With isInit false, it overwrites only the A and B
        /// magnitudes and angles, so the labels and phase mode from the first call stay in place.
        /// </summary>
        private void  ShowDiagram(bool isInit=false)
        {
            if (isInit)
            {
                this.meterControl1.Phase = "AB";

                this.meterControl1.Str_UA = "UL1";
                this.meterControl1.Str_UB = "UL3";

                this.meterControl1.Str_IA = "IL1";
                this.meterControl1.Str_IB = "IL3";

                this.meterControl1.UA = 220;
                this.meterControl1.UB = 220;
                this.meterControl1.UC = 220;

                this.meterControl1.IA = 5;
                this.meterControl1.IB = 5;
                this.meterControl1.IC = 5;

                this.meterControl1.UAChangeValue = 0;
                this.meterControl1.UBChangeValue = 0;

                this.meterControl1.IAChangeValue = 45;
                this.meterControl1.IBChangeValue = 165;
            }
            else
            {
                this.meterControl1.UA = this.GetDataitemValue(this.VoltageL1);
                this.meterControl1.UB = this.GetDataitemValue(this.VoltageL3);

                this.meterControl1.IA = this.GetDataitemValue(this.CurrentL1);
                this.meterControl1.IB = this.GetDataitemValue(this.CurrentL3);

                this.meterControl1.UAChangeValue = 0;
                // UA is pinned at 0 as the reference, so UB's rotation is the measured angle
                // between U(L3) and U(L1).
                this.meterControl1.UBChangeValue = this.GetDataitemValue(this.AngleofU3_1);

                this.meterControl1.IAChangeValue = this.GetDataitemValue(this.AngleofL1);
                // IB is placed relative to the UA reference by adding U(L3)-I(L3) to the
                // U(L3)-U(L1) rotation. For example, readings of 120 and 30 place IB at 150.
                this.meterControl1.IBChangeValue = this.GetDataitemValue(this.AngleofU3_1) + this.GetDataitemValue(this.AngleofL3);
            }
        }

        private double GetDataitemValue(DataItem dataitem)
        {
            double ret = 0;

            if (dataitem.ResultNoUnit != "--" && dataitem.ResultNoUnit != Const.S_ReadNullValue)
            {
                ret = Convert.ToDouble(dataitem.ResultNoUnit);
            }

            return ret;
        }
        #region Private Methond
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose.Invoke();
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start is paired with Global.End in the finally block, so End runs even when a
            // read throws.
            Global.Start((Button)sender, this);

            try
            {
                // Items are read in sequence. An exception skips the remaining reads and also
                // skips the table and diagram refresh, so the earlier values stay on screen.
                this.CurrentL1.Read(dlmsOper, true);
                this.ShowStatusText(this.CurrentL1);

                this.CurrentL3.Read(dlmsOper, true);
                this.ShowStatusText(this.CurrentL3);

                this.VoltageL1.Read(dlmsOper, true);
                this.ShowStatusText(this.VoltageL1);

                this.VoltageL3.Read(dlmsOper, true);
                this.ShowStatusText(this.VoltageL3);

                this.AngleofU3_1.Read(dlmsOper, true);
                this.ShowStatusText(this.AngleofU3_1);

                this.AngleofL1.Read(dlmsOper, true);
                this.ShowStatusText(this.AngleofL1);

                this.AngleofL3.Read(dlmsOper, true);
                this.ShowStatusText(this.AngleofL3);

                this.FillListView();
                this.ShowDiagram(false);
            }    
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
                // The finally block still runs after this return.
                return;
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            
        }
        /// <summary>
        /// Success is judged by the Result text. A value of "--" or Const.S_ReadNullValue is
        /// reported as a failed read.
        /// </summary>
        private void ShowStatusText(DataItem dataitem)
        {
            if (dataitem.Result != "--" && dataitem.Result != Const.S_ReadNullValue)
            {
                this.ShowStatusText("Read " + dataitem.Name + " OK",en_state.en_normal);
            }
            else
            {
                this.ShowStatusText("Read " + dataitem.Name + " failed", en_state.en_error);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Some MeterControl settings made here, such as the "ABC" phase mode, labels and angles,
        /// are replaced by ShowDiagram(true) in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AriesPowerQualityForm));
            this.panel1 = new Panel();
            this.btn_exit = new Button();
            this.btn_read = new Button();
            this.groupBox1 = new GroupBox();
            this.meterControl1 = new MeterControl();
            this.groupBox2 = new GroupBox();
            this.lv = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 481);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(653, 46);
            this.panel1.TabIndex = 9;

            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new Point(532, 3);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);

            this.btn_read.Anchor = AnchorStyles.Right;
            this.btn_read.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new Point(408, 3);
            this.btn_read.Margin = new Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read All";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);

            this.groupBox1.Controls.Add(this.meterControl1);
            this.groupBox1.Dock = DockStyle.Right;
            this.groupBox1.Location = new Point(350, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(303, 481);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Diagram";

            this.meterControl1.BackColor = Color.Transparent;
            this.meterControl1.BackgroundImage = ((Image)(resources.GetObject("meterControl1.BackgroundImage")));
            this.meterControl1.BorderColor = Color.FloralWhite;
            this.meterControl1.CenterColor = Color.Moccasin;
            this.meterControl1.ChangeValue = 150D;
            this.meterControl1.IA = 0D;
            this.meterControl1.IAChangeValue = 45D;
            this.meterControl1.IB = 0D;
            this.meterControl1.IBChangeValue = 123D;
            this.meterControl1.IC = 0D;
            this.meterControl1.ICChangeValue = 245D;
            this.meterControl1.IsDrawBackGround = true;
            this.meterControl1.Location = new Point(6, 22);
            this.meterControl1.Margin = new Padding(3, 4, 3, 4);
            this.meterControl1.Name = "meterControl1";
            this.meterControl1.Phase = "ABC";
            this.meterControl1.PinLen = 300;
            this.meterControl1.Size = new Size(400, 393);
            this.meterControl1.Str_IA = "Ia";
            this.meterControl1.Str_IB = "Ib";
            this.meterControl1.Str_IC = "Ic";
            this.meterControl1.Str_UA = "Ua";
            this.meterControl1.Str_UB = "Ub";
            this.meterControl1.Str_UC = "Uc";
            this.meterControl1.TabIndex = 0;
            this.meterControl1.UA = 0D;
            this.meterControl1.UAChangeValue = 95D;
            this.meterControl1.UB = 0D;
            this.meterControl1.UBChangeValue = 225D;
            this.meterControl1.UC = 0D;
            this.meterControl1.UCChangeValue = 330D;

            this.groupBox2.Controls.Add(this.lv);
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(344, 481);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Power Quality Detail Info";

            this.lv.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv.Dock = DockStyle.Fill;
            this.lv.GridLines = true;
            this.lv.Location = new Point(3, 18);
            this.lv.Name = "lv";
            this.lv.Size = new Size(338, 460);
            this.lv.TabIndex = 1;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = View.Details;

            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 141;

            this.columnHeader2.Text = "OBIS";
            this.columnHeader2.Width = 105;

            this.columnHeader3.Text = "Value";
            this.columnHeader3.Width = 118;

            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(653, 527);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "AriesPowerQualityForm";
            this.Text = "OctopusPowerQualityForm";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
