/*
 * Provides a Windows Forms editor for a tariff with three variants: Single, Tou and Step. The
 * combo box index (0, 1 or 2) selects the variant and is also stored as tariff_type. Read asks the
 * tariff object to load itself through the DLMS operator, then ShowTariff copies its data into the
 * controls. Set builds a new tariff structure from the controls and asks the same object to write
 * it. Each Tou and Step row keeps its data struct in ListViewItem.Tag, and Set and the delete
 * handlers read rows back from there, not from the displayed text. Prices are kept as integers in
 * hundredths and shown divided by 100.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    public class LionSmsTariffForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Operator passed to the tariff object's Read and Set. Its GetClassDLMS.ErrorMessage
        /// supplies the text shown when either call reports failure. Read does nothing while this
        /// is null.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Tariff object shared by Read, ShowTariff and Set. Read fills its tariff field. Set
        /// replaces that field with a freshly built structure before writing, so the previous
        /// contents are lost even when the write fails.
        /// </summary>
        private LionSmsTariffClass lionSmsTariffClass;

        #region UI
        /// <summary>
        /// Hides the base class field of the same name. Dispose releases this field, not the base
        /// one.
        /// </summary>
        private new System.ComponentModel.IContainer components;

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cbTariffType;
        private System.Windows.Forms.Label lbTariffType;
        private System.Windows.Forms.GroupBox gbSingle;
        private System.Windows.Forms.TableLayoutPanel tbPnl_Info;
        private System.Windows.Forms.TextBox txSingle_Price;
        private System.Windows.Forms.Label lbSingle_Price;
        private System.Windows.Forms.TextBox txSingle_Rate;
        private System.Windows.Forms.TextBox txSingle_Name;
        private System.Windows.Forms.Label lbSingle_Rate;
        private System.Windows.Forms.Label lbSingle_Name;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gbTou;
        private System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.ListView lvTou;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.ColumnHeader colRate;
        private System.Windows.Forms.ColumnHeader colPrice;
        private System.Windows.Forms.ColumnHeader colMinute;
        private System.Windows.Forms.TableLayoutPanel pnlTou_Detail;
        private System.Windows.Forms.TextBox txTou_DetailMinute;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txTou_DetailRate;
        private System.Windows.Forms.TextBox txTou_DetailPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnTou_Del;
        private System.Windows.Forms.Button btnTou_Add;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox txTou_Name;
        private System.Windows.Forms.Label lbTou_Name;
        private System.Windows.Forms.GroupBox gbStep;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.ListView lvStep;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TableLayoutPanel pnlStep_Detail;
        private System.Windows.Forms.TextBox txStep_DetailEnergyThreshold;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txStep_DetailRate;
        private System.Windows.Forms.TextBox txStep_DetailPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnStep_Del;
        private System.Windows.Forms.Button btnStep_Add;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox txStep_Name;
        private System.Windows.Forms.Label label9;

        #endregion UI


        /// <summary>
        /// Leaves both fields null, so Read does nothing and Set returns false without showing any
        /// status.
        /// </summary>
        public LionSmsTariffForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps references to the caller's operator and tariff object rather than copies, so a
        /// Read updates the caller's tariff object too.
        /// </summary>
        public LionSmsTariffForm(BLL.DLMSOperator dlms, LionSmsTariffClass _LionSmsTariffClass)
        {
            InitializeComponent();
            dlmsOper = dlms;
            lionSmsTariffClass = _LionSmsTariffClass;
        }

        /// <summary>
        /// Raises the base form's close delegate only when something is subscribed; otherwise
        /// clicking Exit has no effect.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Global.Start and Global.End bracket the operation around the clicked button. End is in
        /// finally, so it runs even when Read throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Resetting to -1 fires SelectedIndexChanged when the index actually changes. That
                // clears every field and both lists and disables all groups. This matters because
                // ShowTariff appends rows without clearing, so without the reset a second read
                // would duplicate rows. If the read fails, the form stays cleared.
                this.cbTariffType.SelectedIndex = -1;
                Read();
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
        /// Returns silently when either field is null. Otherwise it shows the controls only after a
        /// successful read, and on failure reports the operator's error message.
        /// </summary>
        private void Read()
        {
            if (this.lionSmsTariffClass != null && this.dlmsOper != null)
            {
                if (this.lionSmsTariffClass.Read(dlmsOper))
                {
                    ShowTariff();
                    ShowStatusText(Const.S_Read + "Tariff " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + "Tariff " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Assigning SelectedIndex first raises SelectedIndexChanged when the value differs, which
        /// clears the controls and enables the matching group; the switch then fills that group. A
        /// tariff_type outside -1..2 makes the SelectedIndex setter throw
        /// ArgumentOutOfRangeException. An inner tariff object of a different type than tariff_type
        /// makes the cast throw. Both exceptions reach btn_read_Click's catch.
        /// </summary>
        private void ShowTariff()
        {
            if (this.lionSmsTariffClass != null)
            {
                this.cbTariffType.SelectedIndex = this.lionSmsTariffClass.tariff.tariff_type;
                switch (this.cbTariffType.SelectedIndex)
                {
                    case 0:
                        Struct_LionSms_Single single = (Struct_LionSms_Single)this.lionSmsTariffClass.tariff.tariff;
                        this.txSingle_Name.Text = Global.OctetStringToString(single.name);
                        this.txSingle_Rate.Text = single.rate.ToString();
                        // The cast to double keeps the fraction. For example, a stored 1235 shows
                        // as 12.35, whereas integer division would give 12.
                        this.txSingle_Price.Text = ((double)single.price / 100).ToString();
                        break;

                    case 1:
                        Struct_LionSms_Tou tou = (Struct_LionSms_Tou)this.lionSmsTariffClass.tariff.tariff;
                        this.txTou_Name.Text = Global.OctetStringToString(tou.name);
                        // A null or empty period list leaves the Tou list empty; only the name is
                        // shown.
                        if (tou.tou_period != null && tou.tou_period.Count > 0)
                        {
                            foreach (Struct_LionSms_Tou_data item in tou.tou_period)
                            {
                                ListViewItem listItem = new ListViewItem();
                                // The row is added before it is filled, so Items.Count already
                                // includes it and numbering starts at 1. For example, the third
                                // period becomes row "3".
                                this.lvTou.Items.Add(listItem);
                                FillListItem_Tou(listItem, item);
                            }
                        }
                        break;

                    case 2:
                        Struct_LionSms_Step step = (Struct_LionSms_Step)this.lionSmsTariffClass.tariff.tariff;
                        this.txStep_Name.Text = Global.OctetStringToString(step.name);
                        if (step.step_period != null && step.step_period.Count > 0)
                        {
                            foreach (Struct_LionSms_Step_data item in step.step_period)
                            {
                                ListViewItem listItem = new ListViewItem();
                                this.lvStep.Items.Add(listItem);
                                FillListItem_Step(listItem, item);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds a Tou row from the struct. The No. column is either kept (isModify) or set to
        /// the current row count; then rate, price in units and minute are appended to match the
        /// Rate, Price and Minute columns. The struct goes into Tag, and Set later sends exactly
        /// that struct. A null item is ignored.
        /// </summary>
        private void FillListItem_Tou(ListViewItem item, Struct_LionSms_Tou_data info, bool isModify = false)
        {
            if (item != null)
            {
                if (isModify)
                {
                    // Saves the existing number before SubItems.Clear, which removes the item's
                    // own text along with the other columns.
                    string strText = item.SubItems[0].Text;
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = strText;
                }
                else
                {
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = (this.lvTou.Items.Count).ToString();
                }
                item.SubItems.Add(info.rate.ToString());
                // Divides by the double 100.00, so a price of 250 displays as 2.5.
                item.SubItems.Add((info.price / 100.00).ToString());
                item.SubItems.Add(info.minute.ToString());
            }
        }

        /// <summary>
        /// Same as FillListItem_Tou for Step rows. The last column is energy_threshold instead of
        /// minute, matching the Energy Threshold column.
        /// </summary>
        private void FillListItem_Step(ListViewItem item, Struct_LionSms_Step_data info, bool isModify = false)
        {
            if (item != null)
            {
                if (isModify)
                {
                    string strText = item.SubItems[0].Text;
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = strText;
                }
                else
                {
                    item.SubItems.Clear();
                    item.Tag = info;
                    item.Text = (this.lvStep.Items.Count).ToString();
                }
                item.SubItems.Add(info.rate.ToString());
                item.SubItems.Add((info.price / 100.00).ToString());
                item.SubItems.Add(info.energy_threshold.ToString());
            }
        }

        /// <summary>
        /// Clears every input and both lists whatever the new index is. So switching the type by
        /// hand discards any rows already entered. Exactly one group box is enabled for indices 0
        /// to 2; index -1 disables all three.
        /// </summary>
        private void cbTariffType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txSingle_Name.Clear();
            this.txSingle_Rate.Clear();
            this.txSingle_Price.Clear();
            this.lvTou.Items.Clear();
            this.lvStep.Items.Clear();
            this.txTou_Name.Clear();
            this.txTou_DetailRate.Clear();
            this.txTou_DetailPrice.Clear();
            this.txTou_DetailMinute.Clear();
            this.txStep_Name.Clear();
            this.txStep_DetailPrice.Clear();
            this.txStep_DetailRate.Clear();
            this.txStep_DetailEnergyThreshold.Clear();
            switch (this.cbTariffType.SelectedIndex)
            {
                case 0:
                    this.gbSingle.Enabled = true;
                    this.gbTou.Enabled = false;
                    this.gbStep.Enabled = false;
                    break;
                case 1:
                    this.gbSingle.Enabled = false;
                    this.gbTou.Enabled = true;
                    this.gbStep.Enabled = false;
                    break;
                case 2:
                    this.gbSingle.Enabled = false;
                    this.gbTou.Enabled = false;
                    this.gbStep.Enabled = true;
                    break;
                default:
                    this.gbSingle.Enabled = false;
                    this.gbTou.Enabled = false;
                    this.gbStep.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Exceptions from Set, such as text that will not convert to the field's type, are shown
        /// in the status bar. Global.End still runs in finally.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Set();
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
        /// Returns true only when the tariff object reports a successful write. All text
        /// conversions happen before the write call, so a conversion error throws before anything
        /// is sent to the meter.
        /// </summary>
        private bool Set()
        {
            if (lionSmsTariffClass != null)
            {
                lionSmsTariffClass.tariff = new Struct_LionSms_Tariff_Structure();
                // The combo index doubles as the wire value, so the order of the combo items
                // (Single, Tou, Step) must match the tariff_type values.
                lionSmsTariffClass.tariff.tariff_type = (sbyte)cbTariffType.SelectedIndex;
                switch (cbTariffType.SelectedIndex)
                {
                    case 0:
                        {
                            Struct_LionSms_Single single = new Melsazo.DLMS.Struct_LionSms_Single();
                            single.name = Global.StringToOctetString(this.txSingle_Name.Text);
                            // Convert.ToSByte throws on empty text or values outside -128..127.
                            single.rate = Convert.ToSByte(this.txSingle_Rate.Text);
                            // Entered price is scaled to hundredths and rounded. For example,
                            // 12.345 becomes 1235 (rounding to even applies on exact halves). The
                            // conversion to Int16 rejects values above 32767 with an error.
                            single.price = Convert.ToInt16(Math.Round(Convert.ToDouble(txSingle_Price.Text) * 100));
                            lionSmsTariffClass.tariff.tariff = single;
                        }
                        break;
                    case 1:
                        {
                            Struct_LionSms_Tou tou = new Melsazo.DLMS.Struct_LionSms_Tou();
                            tou.name = Global.StringToOctetString(this.txTou_Name.Text);
                            tou.tou_period = new List<Melsazo.DLMS.Struct_LionSms_Tou_data>();
                            if (this.lvTou.Items.Count > 0)
                            {
                                // Periods are sent in display order, taken from each row's Tag.
                                // The No. column is not sent.
                                foreach (ListViewItem item in this.lvTou.Items)
                                {
                                    tou.tou_period.Add((Melsazo.DLMS.Struct_LionSms_Tou_data)item.Tag);
                                }
                            }
                            lionSmsTariffClass.tariff.tariff = tou;
                        }
                        break;
                    case 2:
                        {
                            Struct_LionSms_Step step = new Melsazo.DLMS.Struct_LionSms_Step();
                            step.name = Global.StringToOctetString(this.txStep_Name.Text);
                            step.step_period = new List<Melsazo.DLMS.Struct_LionSms_Step_data>();
                            if (this.lvStep.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.lvStep.Items)
                                {
                                    step.step_period.Add((Melsazo.DLMS.Struct_LionSms_Step_data)item.Tag);
                                }
                            }
                            lionSmsTariffClass.tariff.tariff = step;
                        }
                        break;
                }

                // The status text includes the operator's error message only on failure.
                if (this.lionSmsTariffClass.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + "Tariff " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + "Tariff " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void btnTou_Add_Click(object sender, EventArgs e)
        {
            Struct_LionSms_Tou_data data = new Melsazo.DLMS.Struct_LionSms_Tou_data();
            // Convert throws on empty or non-numeric text and on values outside the target type.
            // Rate must fit an sbyte (-128..127), and minute must fit a ushort (0..65535). On
            // failure, the error is shown in the status bar and no row is added.
            try
            {
                data.rate = Convert.ToSByte(this.txTou_DetailRate.Text);
                data.price = Convert.ToInt16(Math.Round(Convert.ToDouble(this.txTou_DetailPrice.Text) * 100));
                data.minute = Convert.ToUInt16(this.txTou_DetailMinute.Text);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                return;
            }

            // The row is added before filling, so its number equals the new row count. For
            // example, adding to a list of two rows gives "3".
            ListViewItem listItem = new ListViewItem();
            this.lvTou.Items.Add(listItem);
            FillListItem_Tou(listItem, data);
        }

        /// <summary>
        /// Removes the selected rows, then rebuilds the rest from their Tags so the numbers stay
        /// contiguous from 1. For example, deleting row 2 of rows 1, 2, 3 leaves two rows numbered
        /// 1 and 2. With nothing selected, the list is still rebuilt with the same numbering.
        /// </summary>
        private void btnTou_Del_Click(object sender, EventArgs e)
        {
            if (this.lvTou.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lvTou.SelectedItems)
                {
                    this.lvTou.Items.Remove(item);
                }
            }
            if (this.lvTou.Items.Count > 0)
            {
                List<Struct_LionSms_Tou_data> tou_data = new List<Melsazo.DLMS.Struct_LionSms_Tou_data>();
                foreach (ListViewItem item in this.lvTou.Items)
                {
                    tou_data.Add((Struct_LionSms_Tou_data)item.Tag);
                }
                // Clearing and re-adding makes FillListItem_Tou number each row from the running
                // count, which closes the gaps left by removed rows.
                this.lvTou.Items.Clear();

                for (int i = 0; i < tou_data.Count; i++)
                {
                    ListViewItem listItem = new ListViewItem();
                    this.lvTou.Items.Add(listItem);
                    FillListItem_Tou(listItem, tou_data[i]);
                }
            }
        }

        private void btnStep_Add_Click(object sender, EventArgs e)
        {
            Struct_LionSms_Step_data data = new Melsazo.DLMS.Struct_LionSms_Step_data();
            // Rate must fit an sbyte and the energy threshold must fit a uint. Empty or
            // out-of-range text is shown in the status bar and no row is added.
            try
            {
                data.rate = Convert.ToSByte(this.txStep_DetailRate.Text);
                // Uses the same hundredths scaling as the Tou and Single prices. For example, 0.5
                // is stored as 50; a value whose scaled result exceeds the Int16 range makes
                // Convert throw.
                data.price = Convert.ToInt16(Math.Round(Convert.ToDouble(this.txStep_DetailPrice.Text) * 100));
                data.energy_threshold = Convert.ToUInt32(this.txStep_DetailEnergyThreshold.Text);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                return;
            }

            // The row is added before filling so its number equals the new count.
            ListViewItem listItem = new ListViewItem();
            this.lvStep.Items.Add(listItem);
            FillListItem_Step(listItem, data);
        }

        /// <summary>
        /// Step counterpart of the Tou delete handler. It removes the selected rows, then rebuilds
        /// the remaining rows from their Tags so the numbers run 1..n again.
        /// </summary>
        private void btnStep_Del_Click(object sender, EventArgs e)
        {
            if (this.lvStep.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lvStep.SelectedItems)
                {
                    this.lvStep.Items.Remove(item);
                }
            }
            if (this.lvStep.Items.Count > 0)
            {
                List<Struct_LionSms_Step_data> step_data = new List<Melsazo.DLMS.Struct_LionSms_Step_data>();
                foreach (ListViewItem item in this.lvStep.Items)
                {
                    step_data.Add((Struct_LionSms_Step_data)item.Tag);
                }
                this.lvStep.Items.Clear();

                for (int i = 0; i < step_data.Count; i++)
                {
                    ListViewItem listItem = new ListViewItem();
                    this.lvStep.Items.Add(listItem);
                    FillListItem_Step(listItem, step_data[i]);
                }
            }
        }

        #region Windows generate code

        /// <summary>
        /// Releases the components container only when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the event handlers. The combo items are added in the
        /// order Single, Tou, Step, which gives the indices 0, 1, 2 that the switches and
        /// tariff_type depend on. The Tou and Step detail panels hold the inputs and Add/Del
        /// buttons that Load hides in view modes.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbTou = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lvTou = new System.Windows.Forms.ListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colRate = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colMinute = new System.Windows.Forms.ColumnHeader();
            this.pnlTou_Detail = new System.Windows.Forms.TableLayoutPanel();
            this.txTou_DetailMinute = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txTou_DetailRate = new System.Windows.Forms.TextBox();
            this.txTou_DetailPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnTou_Del = new System.Windows.Forms.Button();
            this.btnTou_Add = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txTou_Name = new System.Windows.Forms.TextBox();
            this.lbTou_Name = new System.Windows.Forms.Label();
            this.gbStep = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lvStep = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.pnlStep_Detail = new System.Windows.Forms.TableLayoutPanel();
            this.txStep_DetailEnergyThreshold = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txStep_DetailRate = new System.Windows.Forms.TextBox();
            this.txStep_DetailPrice = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnStep_Del = new System.Windows.Forms.Button();
            this.btnStep_Add = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txStep_Name = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gbSingle = new System.Windows.Forms.GroupBox();
            this.tbPnl_Info = new System.Windows.Forms.TableLayoutPanel();
            this.txSingle_Price = new System.Windows.Forms.TextBox();
            this.lbSingle_Price = new System.Windows.Forms.Label();
            this.txSingle_Rate = new System.Windows.Forms.TextBox();
            this.txSingle_Name = new System.Windows.Forms.TextBox();
            this.lbSingle_Rate = new System.Windows.Forms.Label();
            this.lbSingle_Name = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbTariffType = new System.Windows.Forms.ComboBox();
            this.lbTariffType = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbTou.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlTou_Detail.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbStep.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlStep_Detail.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gbSingle.SuspendLayout();
            this.tbPnl_Info.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 4;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(521, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(277, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(399, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Controls.Add(this.gbSingle);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 5;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 88);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbTou);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbStep);
            this.splitContainer1.Size = new System.Drawing.Size(642, 397);
            this.splitContainer1.SplitterDistance = 185;
            this.splitContainer1.TabIndex = 3;
            // 
            // gbTou
            // 
            this.gbTou.Controls.Add(this.panel5);
            this.gbTou.Controls.Add(this.tableLayoutPanel2);
            this.gbTou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTou.Location = new System.Drawing.Point(0, 0);
            this.gbTou.Name = "gbTou";
            this.gbTou.Size = new System.Drawing.Size(642, 185);
            this.gbTou.TabIndex = 3;
            this.gbTou.TabStop = false;
            this.gbTou.Text = "Tou";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lvTou);
            this.panel5.Controls.Add(this.pnlTou_Detail);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 46);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(636, 136);
            this.panel5.TabIndex = 107;
            // 
            // lvTou
            // 
            this.lvTou.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colRate,
            this.colPrice,
            this.colMinute});
            this.lvTou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTou.FullRowSelect = true;
            this.lvTou.GridLines = true;
            this.lvTou.HideSelection = false;
            this.lvTou.Location = new System.Drawing.Point(0, 0);
            this.lvTou.Name = "lvTou";
            this.lvTou.Size = new System.Drawing.Size(376, 136);
            this.lvTou.TabIndex = 107;
            this.lvTou.UseCompatibleStateImageBehavior = false;
            this.lvTou.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            this.colNo.Text = "No.";
            this.colNo.Width = 42;
            // 
            // colRate
            // 
            this.colRate.Text = "Rate";
            this.colRate.Width = 96;
            // 
            // colPrice
            // 
            this.colPrice.Text = "Price";
            this.colPrice.Width = 105;
            // 
            // colMinute
            // 
            this.colMinute.Text = "Minute";
            this.colMinute.Width = 103;
            // 
            // pnlTou_Detail
            // 
            this.pnlTou_Detail.ColumnCount = 2;
            this.pnlTou_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.pnlTou_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlTou_Detail.Controls.Add(this.txTou_DetailMinute, 1, 2);
            this.pnlTou_Detail.Controls.Add(this.label2, 0, 2);
            this.pnlTou_Detail.Controls.Add(this.txTou_DetailRate, 1, 0);
            this.pnlTou_Detail.Controls.Add(this.txTou_DetailPrice, 1, 1);
            this.pnlTou_Detail.Controls.Add(this.label3, 0, 0);
            this.pnlTou_Detail.Controls.Add(this.label4, 0, 1);
            this.pnlTou_Detail.Controls.Add(this.panel6, 0, 3);
            this.pnlTou_Detail.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTou_Detail.Location = new System.Drawing.Point(376, 0);
            this.pnlTou_Detail.Name = "pnlTou_Detail";
            this.pnlTou_Detail.RowCount = 5;
            this.pnlTou_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlTou_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlTou_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlTou_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.pnlTou_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.pnlTou_Detail.Size = new System.Drawing.Size(260, 136);
            this.pnlTou_Detail.TabIndex = 106;
            // 
            // txTou_DetailMinute
            // 
            this.txTou_DetailMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txTou_DetailMinute.Location = new System.Drawing.Point(123, 51);
            this.txTou_DetailMinute.Name = "txTou_DetailMinute";
            this.txTou_DetailMinute.Size = new System.Drawing.Size(134, 22);
            this.txTou_DetailMinute.TabIndex = 108;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 24);
            this.label2.TabIndex = 107;
            this.label2.Text = "Minute";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txTou_DetailRate
            // 
            this.txTou_DetailRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txTou_DetailRate.Location = new System.Drawing.Point(123, 3);
            this.txTou_DetailRate.Name = "txTou_DetailRate";
            this.txTou_DetailRate.Size = new System.Drawing.Size(134, 22);
            this.txTou_DetailRate.TabIndex = 106;
            // 
            // txTou_DetailPrice
            // 
            this.txTou_DetailPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txTou_DetailPrice.Location = new System.Drawing.Point(123, 27);
            this.txTou_DetailPrice.Name = "txTou_DetailPrice";
            this.txTou_DetailPrice.Size = new System.Drawing.Size(134, 22);
            this.txTou_DetailPrice.TabIndex = 102;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 24);
            this.label3.TabIndex = 101;
            this.label3.Text = "Rate";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 24);
            this.label4.TabIndex = 94;
            this.label4.Text = "Price";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.pnlTou_Detail.SetColumnSpan(this.panel6, 2);
            this.panel6.Controls.Add(this.btnTou_Del);
            this.panel6.Controls.Add(this.btnTou_Add);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 72);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(260, 32);
            this.panel6.TabIndex = 109;
            // 
            // btnTou_Del
            // 
            this.btnTou_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTou_Del.Location = new System.Drawing.Point(190, 4);
            this.btnTou_Del.Name = "btnTou_Del";
            this.btnTou_Del.Size = new System.Drawing.Size(58, 25);
            this.btnTou_Del.TabIndex = 1;
            this.btnTou_Del.Text = "Del";
            this.btnTou_Del.UseVisualStyleBackColor = true;
            this.btnTou_Del.Click += new System.EventHandler(this.btnTou_Del_Click);
            // 
            // btnTou_Add
            // 
            this.btnTou_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTou_Add.Location = new System.Drawing.Point(126, 4);
            this.btnTou_Add.Name = "btnTou_Add";
            this.btnTou_Add.Size = new System.Drawing.Size(58, 25);
            this.btnTou_Add.TabIndex = 0;
            this.btnTou_Add.Text = "Add";
            this.btnTou_Add.UseVisualStyleBackColor = true;
            this.btnTou_Add.Click += new System.EventHandler(this.btnTou_Add_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.txTou_Name, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbTou_Name, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(636, 28);
            this.tableLayoutPanel2.TabIndex = 108;
            // 
            // txTou_Name
            // 
            this.txTou_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txTou_Name.Location = new System.Drawing.Point(83, 3);
            this.txTou_Name.Name = "txTou_Name";
            this.txTou_Name.Size = new System.Drawing.Size(126, 22);
            this.txTou_Name.TabIndex = 102;
            // 
            // lbTou_Name
            // 
            this.lbTou_Name.AutoSize = true;
            this.lbTou_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTou_Name.Location = new System.Drawing.Point(3, 0);
            this.lbTou_Name.Name = "lbTou_Name";
            this.lbTou_Name.Size = new System.Drawing.Size(74, 28);
            this.lbTou_Name.TabIndex = 94;
            this.lbTou_Name.Text = "Name";
            this.lbTou_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbStep
            // 
            this.gbStep.Controls.Add(this.panel4);
            this.gbStep.Controls.Add(this.tableLayoutPanel4);
            this.gbStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStep.Location = new System.Drawing.Point(0, 0);
            this.gbStep.Name = "gbStep";
            this.gbStep.Size = new System.Drawing.Size(642, 208);
            this.gbStep.TabIndex = 4;
            this.gbStep.TabStop = false;
            this.gbStep.Text = "Step";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lvStep);
            this.panel4.Controls.Add(this.pnlStep_Detail);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 46);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(636, 159);
            this.panel4.TabIndex = 107;
            // 
            // lvStep
            // 
            this.lvStep.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvStep.FullRowSelect = true;
            this.lvStep.GridLines = true;
            this.lvStep.HideSelection = false;
            this.lvStep.Location = new System.Drawing.Point(0, 0);
            this.lvStep.Name = "lvStep";
            this.lvStep.Size = new System.Drawing.Size(376, 159);
            this.lvStep.TabIndex = 107;
            this.lvStep.UseCompatibleStateImageBehavior = false;
            this.lvStep.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 42;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Rate";
            this.columnHeader2.Width = 96;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Price";
            this.columnHeader3.Width = 105;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Energy Threshold";
            this.columnHeader4.Width = 114;
            // 
            // pnlStep_Detail
            // 
            this.pnlStep_Detail.ColumnCount = 2;
            this.pnlStep_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.pnlStep_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlStep_Detail.Controls.Add(this.txStep_DetailEnergyThreshold, 1, 2);
            this.pnlStep_Detail.Controls.Add(this.label5, 0, 2);
            this.pnlStep_Detail.Controls.Add(this.txStep_DetailRate, 1, 0);
            this.pnlStep_Detail.Controls.Add(this.txStep_DetailPrice, 1, 1);
            this.pnlStep_Detail.Controls.Add(this.label6, 0, 0);
            this.pnlStep_Detail.Controls.Add(this.label8, 0, 1);
            this.pnlStep_Detail.Controls.Add(this.panel7, 0, 3);
            this.pnlStep_Detail.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlStep_Detail.Location = new System.Drawing.Point(376, 0);
            this.pnlStep_Detail.Name = "pnlStep_Detail";
            this.pnlStep_Detail.RowCount = 5;
            this.pnlStep_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlStep_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlStep_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlStep_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.pnlStep_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.pnlStep_Detail.Size = new System.Drawing.Size(260, 159);
            this.pnlStep_Detail.TabIndex = 106;
            // 
            // txStep_DetailEnergyThreshold
            // 
            this.txStep_DetailEnergyThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txStep_DetailEnergyThreshold.Location = new System.Drawing.Point(123, 51);
            this.txStep_DetailEnergyThreshold.Name = "txStep_DetailEnergyThreshold";
            this.txStep_DetailEnergyThreshold.Size = new System.Drawing.Size(134, 22);
            this.txStep_DetailEnergyThreshold.TabIndex = 108;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 24);
            this.label5.TabIndex = 107;
            this.label5.Text = "Energy Threshold";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txStep_DetailRate
            // 
            this.txStep_DetailRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txStep_DetailRate.Location = new System.Drawing.Point(123, 3);
            this.txStep_DetailRate.Name = "txStep_DetailRate";
            this.txStep_DetailRate.Size = new System.Drawing.Size(134, 22);
            this.txStep_DetailRate.TabIndex = 106;
            // 
            // txStep_DetailPrice
            // 
            this.txStep_DetailPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txStep_DetailPrice.Location = new System.Drawing.Point(123, 27);
            this.txStep_DetailPrice.Name = "txStep_DetailPrice";
            this.txStep_DetailPrice.Size = new System.Drawing.Size(134, 22);
            this.txStep_DetailPrice.TabIndex = 102;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 24);
            this.label6.TabIndex = 101;
            this.label6.Text = "Rate";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 24);
            this.label8.TabIndex = 94;
            this.label8.Text = "Price";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel7
            // 
            this.pnlStep_Detail.SetColumnSpan(this.panel7, 2);
            this.panel7.Controls.Add(this.btnStep_Del);
            this.panel7.Controls.Add(this.btnStep_Add);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 72);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(260, 32);
            this.panel7.TabIndex = 109;
            // 
            // btnStep_Del
            // 
            this.btnStep_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStep_Del.Location = new System.Drawing.Point(190, 4);
            this.btnStep_Del.Name = "btnStep_Del";
            this.btnStep_Del.Size = new System.Drawing.Size(58, 25);
            this.btnStep_Del.TabIndex = 1;
            this.btnStep_Del.Text = "Del";
            this.btnStep_Del.UseVisualStyleBackColor = true;
            this.btnStep_Del.Click += new System.EventHandler(this.btnStep_Del_Click);
            // 
            // btnStep_Add
            // 
            this.btnStep_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStep_Add.Location = new System.Drawing.Point(126, 4);
            this.btnStep_Add.Name = "btnStep_Add";
            this.btnStep_Add.Size = new System.Drawing.Size(58, 25);
            this.btnStep_Add.TabIndex = 0;
            this.btnStep_Add.Text = "Add";
            this.btnStep_Add.UseVisualStyleBackColor = true;
            this.btnStep_Add.Click += new System.EventHandler(this.btnStep_Add_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Controls.Add(this.txStep_Name, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(636, 28);
            this.tableLayoutPanel4.TabIndex = 108;
            // 
            // txStep_Name
            // 
            this.txStep_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txStep_Name.Location = new System.Drawing.Point(83, 3);
            this.txStep_Name.Name = "txStep_Name";
            this.txStep_Name.Size = new System.Drawing.Size(126, 22);
            this.txStep_Name.TabIndex = 102;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 28);
            this.label9.TabIndex = 94;
            this.label9.Text = "Name";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbSingle
            // 
            this.gbSingle.Controls.Add(this.tbPnl_Info);
            this.gbSingle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSingle.Location = new System.Drawing.Point(0, 37);
            this.gbSingle.Name = "gbSingle";
            this.gbSingle.Size = new System.Drawing.Size(642, 51);
            this.gbSingle.TabIndex = 1;
            this.gbSingle.TabStop = false;
            this.gbSingle.Text = "Single";
            // 
            // tbPnl_Info
            // 
            this.tbPnl_Info.ColumnCount = 6;
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbPnl_Info.Controls.Add(this.txSingle_Price, 5, 0);
            this.tbPnl_Info.Controls.Add(this.lbSingle_Price, 4, 0);
            this.tbPnl_Info.Controls.Add(this.txSingle_Rate, 3, 0);
            this.tbPnl_Info.Controls.Add(this.txSingle_Name, 1, 0);
            this.tbPnl_Info.Controls.Add(this.lbSingle_Rate, 2, 0);
            this.tbPnl_Info.Controls.Add(this.lbSingle_Name, 0, 0);
            this.tbPnl_Info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPnl_Info.Location = new System.Drawing.Point(3, 20);
            this.tbPnl_Info.Name = "tbPnl_Info";
            this.tbPnl_Info.RowCount = 1;
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPnl_Info.Size = new System.Drawing.Size(636, 28);
            this.tbPnl_Info.TabIndex = 105;
            // 
            // txSingle_Price
            // 
            this.txSingle_Price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSingle_Price.Location = new System.Drawing.Point(507, 3);
            this.txSingle_Price.Name = "txSingle_Price";
            this.txSingle_Price.Size = new System.Drawing.Size(126, 22);
            this.txSingle_Price.TabIndex = 108;
            // 
            // lbSingle_Price
            // 
            this.lbSingle_Price.AutoSize = true;
            this.lbSingle_Price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSingle_Price.Location = new System.Drawing.Point(427, 0);
            this.lbSingle_Price.Name = "lbSingle_Price";
            this.lbSingle_Price.Size = new System.Drawing.Size(74, 28);
            this.lbSingle_Price.TabIndex = 107;
            this.lbSingle_Price.Text = "Price";
            this.lbSingle_Price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txSingle_Rate
            // 
            this.txSingle_Rate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSingle_Rate.Location = new System.Drawing.Point(295, 3);
            this.txSingle_Rate.Name = "txSingle_Rate";
            this.txSingle_Rate.Size = new System.Drawing.Size(126, 22);
            this.txSingle_Rate.TabIndex = 106;
            // 
            // txSingle_Name
            // 
            this.txSingle_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSingle_Name.Location = new System.Drawing.Point(83, 3);
            this.txSingle_Name.Name = "txSingle_Name";
            this.txSingle_Name.Size = new System.Drawing.Size(126, 22);
            this.txSingle_Name.TabIndex = 102;
            // 
            // lbSingle_Rate
            // 
            this.lbSingle_Rate.AutoSize = true;
            this.lbSingle_Rate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSingle_Rate.Location = new System.Drawing.Point(215, 0);
            this.lbSingle_Rate.Name = "lbSingle_Rate";
            this.lbSingle_Rate.Size = new System.Drawing.Size(74, 28);
            this.lbSingle_Rate.TabIndex = 101;
            this.lbSingle_Rate.Text = "Rate";
            this.lbSingle_Rate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSingle_Name
            // 
            this.lbSingle_Name.AutoSize = true;
            this.lbSingle_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSingle_Name.Location = new System.Drawing.Point(3, 0);
            this.lbSingle_Name.Name = "lbSingle_Name";
            this.lbSingle_Name.Size = new System.Drawing.Size(74, 28);
            this.lbSingle_Name.TabIndex = 94;
            this.lbSingle_Name.Text = "Name";
            this.lbSingle_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbTariffType);
            this.panel3.Controls.Add(this.lbTariffType);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(642, 37);
            this.panel3.TabIndex = 0;
            // 
            // cbTariffType
            // 
            this.cbTariffType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTariffType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTariffType.FormattingEnabled = true;
            this.cbTariffType.Items.AddRange(new object[] {
            "Single",
            "Tou",
            "Step"});
            this.cbTariffType.Location = new System.Drawing.Point(86, 7);
            this.cbTariffType.Name = "cbTariffType";
            this.cbTariffType.Size = new System.Drawing.Size(121, 24);
            this.cbTariffType.TabIndex = 1;
            this.cbTariffType.SelectedIndexChanged += new System.EventHandler(this.cbTariffType_SelectedIndexChanged);
            // 
            // lbTariffType
            // 
            this.lbTariffType.AutoSize = true;
            this.lbTariffType.Location = new System.Drawing.Point(12, 11);
            this.lbTariffType.Name = "lbTariffType";
            this.lbTariffType.Size = new System.Drawing.Size(69, 16);
            this.lbTariffType.TabIndex = 0;
            this.lbTariffType.Text = "Tariff Type:";
            // 
            // LionSmsTariffForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LionSmsTariffForm";
            this.Text = "LionSmsTariffForm";
            this.Load += new System.EventHandler(this.LionSmsTariffForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gbTou.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlTou_Detail.ResumeLayout(false);
            this.pnlTou_Detail.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbStep.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlStep_Detail.ResumeLayout(false);
            this.pnlStep_Detail.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gbSingle.ResumeLayout(false);
            this.tbPnl_Info.ResumeLayout(false);
            this.tbPnl_Info.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Windows generate code

        /// <summary>
        /// Skipped in the designer. The base form's showType decides the mode. Read and View hide
        /// Set, lock the type combo, make the name, rate and price boxes read-only, and hide both
        /// detail panels so rows cannot be added or deleted. Set and All restore every one of
        /// these. Any other value keeps the designer defaults.
        /// </summary>
        private void LionSmsTariffForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                switch (this.showType)
                {
                    case EN_ShowType.ST_Read:
                    case EN_ShowType.ST_View:
                        this.btn_Set.Visible = false;
                        this.cbTariffType.Enabled = false;
                        this.txSingle_Name.ReadOnly = true;
                        this.txSingle_Price.ReadOnly = true;
                        this.txSingle_Rate.ReadOnly = true;
                        this.pnlTou_Detail.Visible = false;
                        this.pnlStep_Detail.Visible = false;
                        this.txTou_Name.ReadOnly = true;
                        this.txStep_Name.ReadOnly = true;
                        break;
                    case EN_ShowType.ST_Set:
                    case EN_ShowType.ST_All:
                        this.btn_Set.Visible = true;
                        this.cbTariffType.Enabled = true;
                        this.txSingle_Name.ReadOnly = false;
                        this.txSingle_Price.ReadOnly = false;
                        this.txSingle_Rate.ReadOnly = false;
                        this.pnlTou_Detail.Visible = true;
                        this.pnlStep_Detail.Visible = true;
                        this.txTou_Name.ReadOnly = false;
                        this.txStep_Name.ReadOnly = false;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
