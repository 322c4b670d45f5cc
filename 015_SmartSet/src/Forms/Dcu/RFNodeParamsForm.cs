/*
 * Shows a table of RF node parameters, each an ID with a name, value, device name and access
 * right, and reads or writes them through the shared DLMS operator's ClassData. There are two
 * paths. For a repeater, only the ID is sent, through ReadRepeaterManufacture or
 * WriteRepeaterManufacture. For any other device type, the code first sets an OBIS code and
 * attribute on ClassData, then passes "RF_meter_pm" with the typed node device name. GetValue and
 * ParseData decode each reply hex string into one or two display strings; FillControlsValue puts
 * them in the edit boxes and SyncToListview writes them back to the table rows with that ID.
 * Selecting a row loads it and any paired row sharing its ID into the edit boxes, and Set rebuilds
 * a hex payload from those boxes in GetSetValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SmartSet.Common;
using BLL;

namespace SmartSet.Forms.Dcu
{
    public partial class RFNodeParamsForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// The link used by every read and write. When it is null, ReadOneParameter reports an
        /// error and the other paths send nothing.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Chooses the repeater or device-name path in every read and write, and the column widths
        /// in the list layout; it is set at construction.
        /// </summary>
        protected EN_DeviceType DeviceType;
        /// <summary>
        /// Leaves dlmsOper null and does not build the parameter list, so only the designer's three
        /// columns appear and no row can be read.
        /// </summary>
        public RFNodeParamsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DeviceType is stored before InitRFParameterListView runs, because the column widths it
        /// sets depend on the device type.
        /// </summary>
        public RFNodeParamsForm(DLMSOperator dlms, EN_DeviceType deviceType= EN_DeviceType.dt_Concentrator)
        {
            InitializeComponent();
            dlmsOper = dlms;
            DeviceType= deviceType;
            InitRFParameterListView();
        }
        #region 初始化RF参数列表

        /*****************************************************
       * 函数名：InitRFParameterListView
       * 功  能：初始化控件的ID--Parameter--Value--Device Name--Access Right
       * 参  数：无
       * 返回值：无
      ******************************************************/
        private void InitRFParameterListView()
        {
            // Clear removes the designer's three columns as well as any rows. The five columns
            // added below are therefore the only ones, and the SubItems indexes 1 to 4 used
            // elsewhere rely on their order: name, value, device name, access right.
            this.lv_rfparameter.Clear();

            this.lv_rfparameter.Columns.Add("ID", 60);
            this.lv_rfparameter.Columns.Add("Parameter", DeviceType == EN_DeviceType.dt_Repeater ?300:200);
            this.lv_rfparameter.Columns.Add("Value", DeviceType == EN_DeviceType.dt_Repeater ? 150 : 100);
            // A width of 0 hides the device name column for a repeater, whose path never sends a
            // device name.
            this.lv_rfparameter.Columns.Add("Device Name",DeviceType == EN_DeviceType.dt_Repeater? 0 : 100);
            this.lv_rfparameter.Columns.Add("Access Right", 200);

            //第一部分
            //单条数据项--读
            ListViewItem item = new ListViewItem();
            // Each row keeps its ID as the item text, which is sent to the device as is. Its Tag
            // marks it either as a single value (Normal) or as half of a two-value ID: High takes
            // the first decoded value and Low the second.
            item.Text = "0x0001";
            item.SubItems.Add("MeterRF Hardware Version");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0002";
            item.SubItems.Add("LoraRF Hardware Version");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0003";
            item.SubItems.Add("MeterRF Software Version");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0004";
            item.SubItems.Add("MeterRF Protocol Version");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            // With Global.IsDolphinFCCVersion set, the list stops after the four version rows, so
            // only IDs 0x0001 to 0x0004 can be selected or read.
            if (Global.IsDolphinFCCVersion)
            {
                return;
            }
            item = new ListViewItem();
            item.Text = "0x0005";
            item.SubItems.Add("MeterRF Running State");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合
            item = new ListViewItem();
            // ID 0x0006 appears on two rows. The High row shows the first half of the
            // twelve-character reply and the Low row the second half. Writing is offered only when
            // Global.IsDolphinVersion is set.
            item.Text = "0x0006";
            item.SubItems.Add("MeterRF Date");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add(Global.IsDolphinVersion?"R/W":"R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0006";
            item.SubItems.Add("MeterRF Time");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add(Global.IsDolphinVersion ? "R/W" : "R");
            item.Tag = DataHighOrLowBit.Low;

            this.lv_rfparameter.Items.Add(item);
            //第二部分
            //单条数据项--读
            item = new ListViewItem();
            // Second group, IDs 0x01xx. ID 0x0101 has its own decoding in GetValue and its own
            // encoding in GetSetValue.
            item.Text = "0x0101";
            item.SubItems.Add("MeterRF Dcu Address");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0102";
            item.SubItems.Add("MeterRF Link State");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x0103";
            item.SubItems.Add("MeterRF Route Address");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            ////第三部分

            //单条数据项组合--读写
            item = new ListViewItem();
            // Paired rows for 0x0201. GetValue splits its four-hex-digit reply into two one-byte
            // strings, and GetSetValue sends the two boxes back as signed bytes.
            item.Text = "0x0201";
            item.SubItems.Add("MeterRF Send To Dcu Power");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0201";
            item.SubItems.Add("MeterRF Send To Vehicle Power");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x0202";
            item.SubItems.Add("MeterRF Preamble Len");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合--读写
            item = new ListViewItem();
            // The three pairs 0x0203 to 0x0205 are parsed with the single-byte flag set, unlike
            // 0x0201 and 0x020b.
            item.Text = "0x0203";
            item.SubItems.Add("MeterRF Join Node Rssi Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0203";
            item.SubItems.Add("MeterRF Join Node Snr Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合--读写
            item = new ListViewItem();
            item.Text = "0x0204";
            item.SubItems.Add("MeterRF OutLine Rssi Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0204";
            item.SubItems.Add("MeterRF OutLine Snr Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");

            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合--读写
            item = new ListViewItem();
            item.Text = "0x0205";
            item.SubItems.Add("MeterRF Save Route Rssi Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0205";
            item.SubItems.Add("MeterRF Save Route Snr Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项--读写
            item = new ListViewItem();
            // ID 0x0206 through 0x020a, and the later single rows up to 0x0301, each hold one hex
            // number that reads show in decimal.
            item.Text = "0x0206";
            item.SubItems.Add("MeterRF No Communication Minute Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x0207";
            item.SubItems.Add("MeterRF No Communication Minute Total");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x0208";
            item.SubItems.Add("MeterRF No Communication Number Threshold");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x0209";
            item.SubItems.Add("MeterRF No Communication Number Total");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x020a";
            item.SubItems.Add("MeterRF Fix Frequency Time");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合--读写
            item = new ListViewItem();
            // The 0x020b pair is decoded like 0x0201 but is not in GetSetValue's signed list, so
            // on Set it takes the default branch and its boxes are packed as unsigned bytes.
            item.Text = "0x020b";
            item.SubItems.Add("MeterRF Command Login Cycle");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);


            item = new ListViewItem();
            item.Text = "0x020b";
            item.SubItems.Add("MeterRF PowerOn Login Cycle");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x020c";
            item.SubItems.Add("MeterRF Fast Auto Login Cycle");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x020d";
            item.SubItems.Add("MeterRF Fast Auto Login Availability");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项--读写
            item = new ListViewItem();
            item.Text = "0x020e";
            item.SubItems.Add("MeterRF Total Number");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //第四部分

            //单条数据项--读写
            item = new ListViewItem();
            // Fourth group. The 0x0302 to 0x0305 pairs are read-only and split into two single
            // bytes. ID 0x0306 to 0x0308 split a twelve-character reply into two halves, like
            // 0x0006.
            item.Text = "0x0301";
            item.SubItems.Add("MeterRF Channel State");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R/W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合--读
            item = new ListViewItem();
            item.Text = "0x0302";
            item.SubItems.Add("MeterRF Last Communication Rssi");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0302";
            item.SubItems.Add("MeterRF Last Communication Snr");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合--读
            item = new ListViewItem();
            item.Text = "0x0303";
            item.SubItems.Add("MeterRF Average Communication Rssi");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0303";
            item.SubItems.Add("MeterRF Average Communication Snr");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);

            //单条数据项组合--读
            item = new ListViewItem();
            item.Text = "0x0304";
            item.SubItems.Add("MeterRF Max Communication Rssi");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0304";
            item.SubItems.Add("MeterRF Max Communication Snr");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);


            //单条数据项组合--读
            item = new ListViewItem();
            item.Text = "0x0305";
            item.SubItems.Add("MeterRF Min Communication Rssi");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0305";
            item.SubItems.Add("MeterRF Min Communication Snr");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项组合--读
            item = new ListViewItem();
            item.Text = "0x0306";
            item.SubItems.Add("MeterRF Last Login Date");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0306"; 
            item.SubItems.Add("MeterRF Last Login Time");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项组合--读
            item = new ListViewItem();
            item.Text = "0x0307";
            item.SubItems.Add("MeterRF Last OutLine Date");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0307";
            item.SubItems.Add("MeterRF Last OutLine Time");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);
            //单条数据项组合--读
            item = new ListViewItem();
            item.Text = "0x0308";
            item.SubItems.Add("MeterRF Last Communication Date");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.High;
            this.lv_rfparameter.Items.Add(item);

            item = new ListViewItem();
            item.Text = "0x0308";
            item.SubItems.Add("MeterRF Last Communication Time");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Low;
            this.lv_rfparameter.Items.Add(item);

            //第五部分

            //单条数据项--读
            item = new ListViewItem();
            // ID 0x0401 is decoded by the divLen 6 branch of ParseData into one text of two IDs
            // followed by number ranges.
            item.Text = "0x0401";
            item.SubItems.Add("MeterRF Node Informaction");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("R");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
            //第六部分

            //单条数据项--写
            item = new ListViewItem();
            // The only write-only row. SetButtonEnabled disables Read for it, though
            // ReadAllParameter still requests it along with the other rows.
            item.Text = "0x0501";
            item.SubItems.Add("MeterRF Command Login");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("W");
            item.Tag = DataHighOrLowBit.Normal;
            this.lv_rfparameter.Items.Add(item);
        }
        #endregion

        #region 处理Read button
        /***********************************************************
         * 函数名：btn_read_Click
         * 功  能：点击读取按键－调用函数读取并将数据填充至各个控件
         * 参  数：无
         * 返回值：无
        ************************************************************/
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the operation with the clicked button and this
            // form. End sits in finally, so it follows every Start even when the read throws.
            Global.Start((Button)sender, this);
            try
            {
                ShowStatusText("Read...", en_state.en_tip);
                // This handler is wired to btn_read, which the designer makes invisible, so it
                // runs only if that button is shown.
                ReadAllParameter();
            }
            catch (Exception ex)
            {
                // Any exception from the link or from parsing ends the whole read here, and only
                // its message reaches the status bar.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        #endregion

        #region 处理SelectedIndexChanged, 选择ListView的时候进行相应处理

        /// <summary>
        /// Loads the selected row, and the other row sharing its ID, into the edit boxes. The High
        /// half fills the ID, first Parameter and first Value boxes. The Low half fills the second
        /// Parameter and Value boxes, and the second Value box becomes editable only then.
        /// </summary>
        private void lv_rfparameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lv_rfparameter.SelectedItems != null && this.lv_rfparameter.SelectedItems.Count > 0)
            {
                ListViewItem itemhigh = null;
                ListViewItem itemlow = null;
                ListViewItem selectitem = this.lv_rfparameter.SelectedItems[0];
                // A High tag, or a tag whose underlying value is 0, marks the row that fills the
                // ID box. A row that matches neither test leaves txt_ID as it was.
                if (selectitem.Tag != null && ((DataHighOrLowBit)selectitem.Tag == DataHighOrLowBit.High || (int)(DataHighOrLowBit)selectitem.Tag == 0))
                {
                    itemhigh = selectitem;
                }
                else if (selectitem.Tag != null && (DataHighOrLowBit)selectitem.Tag == DataHighOrLowBit.Low)
                {
                    itemlow = selectitem;
                }
                // An empty device name cell leaves the typed name in place, so selecting a row
                // that has not been read yet does not erase it.
                if (!string.IsNullOrEmpty(selectitem.SubItems[3].Text))
                {
                    this.txNodeDeviceName.Text = selectitem.SubItems[3].Text.ToString();
                }
                // Finds the first other row with the same ID and stops there. Each non-matching
                // row passed before it clears the second boxes, so for a Normal row, which has no
                // partner, they end cleared and read-only. For example, selecting the 0x0201 "Send
                // To Vehicle Power" (Low) row reaches the 0x0201 High row just above it and takes
                // it as itemhigh.
                foreach (ListViewItem item in this.lv_rfparameter.Items)
                {
                    if (item.Text == selectitem.Text && item.Index != selectitem.Index)
                    {
                        if (item.Tag != null && ((DataHighOrLowBit)item.Tag == DataHighOrLowBit.High || (int)(DataHighOrLowBit)item.Tag == 0))
                        {
                            itemhigh = item;
                        }
                        else if (item.Tag != null && (DataHighOrLowBit)item.Tag == DataHighOrLowBit.Low)
                        {
                            itemlow = item;
                        }
                        break;
                    }
                    else
                    {
                        this.txt_parameter2.Clear();
                        this.txt_value2.Clear();
                        this.txt_value2.ReadOnly = true;
                    }
                }
                if (itemhigh != null)
                {
                    // txt_ID is the key that every later Read and Set sends, and the High half
                    // carries the same ID text as its Low partner.
                    this.txt_ID.Text = itemhigh.Text;
                    this.txt_parameter1.Text = itemhigh.SubItems[1].Text.ToString();
                    this.txt_value1.Text = itemhigh.SubItems[2].Text.ToString();
                }
                if (itemlow != null)
                {
                    this.txt_parameter2.Text = itemlow.SubItems[1].Text.ToString();
                    this.txt_value2.Text = itemlow.SubItems[2].Text.ToString();
                    // Only a paired ID makes the second value editable. GetSetValue later reads
                    // this ReadOnly flag to decide whether the boxes hold a pair.
                    this.txt_value2.ReadOnly = false;
                }
                // Button state follows the access right of the row actually clicked, not of its
                // partner.
                SetButtonEnabled(selectitem);
            }
        }
        //设置读写按钮的可用性
        private void SetButtonEnabled(ListViewItem item)
        {
            // Column 4 holds "R", "R/W" or "W". Any other text leaves both buttons as they were.
            if (item.SubItems[4] != null && item.SubItems[4].Text == "R")
            {
                this.btn_ReadRFParameters.Enabled = true;
                this.btn_SetRFParameters.Enabled = false;
                return;
            }
            if (item.SubItems[4] != null && item.SubItems[4].Text == "R/W")
            {
                this.btn_ReadRFParameters.Enabled = true;
                this.btn_SetRFParameters.Enabled = true;
                return;
            }
            if (item.SubItems[4] != null && item.SubItems[4].Text == "W")
            {
                this.btn_ReadRFParameters.Enabled = false;
                this.btn_SetRFParameters.Enabled = true;
            }
        }
        #endregion

        #region 读参数
        /// <summary>
        /// Read button handler. With Read All unchecked, only the ID in txt_ID is read; otherwise
        /// every row in the list is read.
        /// </summary>
        private void btn_ReadOneParameter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ShowStatusText("Read...", en_state.en_tip);
                if (!this.ck_AllRfParameter.Checked)
                {
                    ReadOneParameter();
                }
                else
                {
                    ReadAllParameter();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads every row in list order, so a paired ID is requested once for each of its two
        /// rows, and each reply is written to all rows with that ID. No step here catches
        /// exceptions, so the first one stops the loop and the later rows keep their old values.
        /// </summary>
        private void ReadAllParameter()
        {

            // Repeater path: only the row ID is sent, and no device name is needed.
            if(DeviceType== EN_DeviceType.dt_Repeater)
            {
                if(dlmsOper!=null)
                {
                    foreach (ListViewItem item in this.lv_rfparameter.Items)   
                    {
                        string recvStr = "";
                        // The reply goes to FillValue whatever the call returns. An empty reply
                        // becomes null for the IDs routed through ParseData or the 0x0101 branch
                        // and leaves those rows unchanged. For 0x0001 to 0x0005 and unlisted IDs,
                        // the empty string is written.
                        dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadRepeaterManufacture(item.Text, ref recvStr);
                        FillValue(item.Text, recvStr);
                        ShowStatusText("Read " + item.Text + " OK", en_state.en_normal);
                    }
                }
            }
            else
            {
                // Other devices are addressed by the typed node device name, so a blank name stops
                // the read before any request is sent.
                if (string.IsNullOrEmpty(this.txNodeDeviceName.Text.Trim()))
                {
                    ShowStatusText("Please input device name firstly", en_state.en_warning);
                    return;
                }
                if (dlmsOper != null)
                {
                    foreach (ListViewItem item in this.lv_rfparameter.Items)   //逐个读取RF参数
                    {
                        // The OBIS code and attribute are stored on the shared ClassData right
                        // before each ReadDcuManufacture call, as the single read and the write
                        // also do.
                        dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                        dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                        string recvStr = "";
                        dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("RF_meter_pm", this.txNodeDeviceName.Text, item.Text, ref recvStr);
                        FillValue(item.Text, recvStr);
                        ShowStatusText("Read " + item.Text + " OK", en_state.en_normal);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the ID in txt_ID. The value is decoded and shown only when the call returns true
        /// and the reply is non-empty; otherwise a failure message is shown.
        /// </summary>
        private void ReadOneParameter()
        {
            if (dlmsOper != null)
            {
                string recvStr;
                // The repeater path skips the device-name and ID checks below.
                if (DeviceType == EN_DeviceType.dt_Repeater)
                {
                    recvStr = "";
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadRepeaterManufacture(this.txt_ID.Text, ref recvStr) && !string.IsNullOrEmpty(recvStr))
                    {
                        // Prints the converted reply to the console only; the form display comes
                        // from FillValue.
                        Console.WriteLine(Global.OctetStringToString(recvStr));
                        FillValue(this.txt_ID.Text, recvStr);
                        ShowStatusText("Read " + this.txt_ID.Text + " OK", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Read " + this.txt_ID.Text + " Failed", en_state.en_error);
                    }
                    return;
                }
                if (string.IsNullOrEmpty(this.txNodeDeviceName.Text.Trim()))
                {
                    ShowStatusText("Please input device name firstly", en_state.en_warning);
                    return;
                }
                // txt_ID is read-only and is filled only by selecting a row, so an empty box stops
                // the read before any request is sent.
                if (string.IsNullOrEmpty(this.txt_ID.Text.Trim()))
                {
                    ShowStatusText("Please select a data item", en_state.en_warning);
                    return;
                }
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                recvStr = "";
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("RF_meter_pm", this.txNodeDeviceName.Text, this.txt_ID.Text, ref recvStr) && !string.IsNullOrEmpty(recvStr))
                {
                    Console.WriteLine(Global.OctetStringToString(recvStr));
                    FillValue(this.txt_ID.Text, recvStr);
                    ShowStatusText("Read " + this.txt_ID.Text + " OK", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read " + this.txt_ID.Text + " Failed", en_state.en_error);
                }
            }
            else
            {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }
        }

        #region GetValue & FillControlsValue & SyncToListview
        /// <summary>
        /// Decodes a reply for an ID and pushes the display strings to the edit boxes and the list.
        /// A null result from GetValue changes nothing.
        /// </summary>
        private void FillValue(string id, string value)
        {
            FillControlsValue(id, GetValue(id, value));
        }
        /// <summary>
        /// Chooses the decoding by ID and returns one string for single values or two for paired
        /// IDs. A ParseData ID returns null when the reply is empty or has the wrong length for its
        /// split. IDs not listed return the reply unchanged.
        /// </summary>
        private string[] GetValue(string id, string value)
        {
            switch (id)
            {
                case "0x0001":
                case "0x0002":
                case "0x0003":
                case "0x0004":
                case "0x0005":
                    // Version and state IDs are shown as the raw reply string, even when it is
                    // empty.
                    return new string[] { value };
                case "0x0006":
                    return ParseData(value, 3);
                case "0x0101":
                    // The 0x0101 reply is split after eight hex digits. The first part holds the
                    // octet-encoded prefix, of which only three characters are kept. The remainder
                    // is a hex number shown as decimal, left-padded to 13 digits. A remainder of
                    // "0000007B" shows as the prefix followed by "0000000000123". An empty reply
                    // yields null. A non-empty reply shorter than eight hex digits throws at the
                    // Substring call.
                    if (string.IsNullOrEmpty(value))
                    {
                        return null;
                    }
                    string xx = Global.OctetStringToString(value.Substring(0, 8));
                    uint yy = System.Convert.ToUInt32(value.Substring(8, value.Length - 8), 16);

                    string zz = yy.ToString().PadLeft(13, '0');
                    string uu = xx.Substring(0, 3) + zz;
                    return new string[] { uu.ToString() };
                case "0x0102":
                case "0x0103":
                    // ID 0x0102 and 0x0103 are one hex number shown in decimal; for example,
                    // "0100" gives "256".
                    return ParseData(value, 0,true);
                case "0x0201":
                    return ParseData(value, 1);
                case "0x0202":
                    return ParseData(value, 0);
                case "0x0203":
                case "0x0204":
                case "0x0205":
                    // For these pairs, the single-byte flag is passed to OctetStringToBcdString
                    // for each byte; 0x0201 and 0x020b pass false.
                    return ParseData(value, 1,true);
                case "0x0206":
                case "0x0207":
                case "0x0208":
                case "0x0209":
                case "0x020a":
                    return ParseData(value, 0);
                case "0x020b":
                    return ParseData(value, 1);
                case "0x020c":
                case "0x020d":
                case "0x020e":
                case "0x0301":
                    return ParseData(value, 0);
                case "0x0302":
                case "0x0303":
                case "0x0304":
                case "0x0305":
                    return ParseData(value, 1,true);
                case "0x0306":
                case "0x0307":
                case "0x0308":
                    return ParseData(value, 3);
                case "0x0401":
                    // Node information takes the divLen 6 branch, which lays out its IDs and
                    // ranges as one string.
                    return ParseData(value, 6);
                default:
                    return new string[] { value };
            }


        }

        /// <summary>
        /// divLen picks the layout. 0 parses the whole reply as one hex number and returns its
        /// decimal text. 1 splits exactly four hex digits into two one-byte strings. 3 splits
        /// exactly twelve characters into two halves of six. 6 formats node information. Any other
        /// value converts the whole reply with OctetStringToBcdString. An empty reply, or a wrong
        /// length for 1 or 3, gives null.
        /// </summary>
        private string[] ParseData(string value, int divLen,bool isSingalByte=false)
        {
            string[] vArray = null;
            if(string.IsNullOrEmpty(value))
            {
                return vArray;
            }
            int byteCount = Encoding.Default.GetByteCount(value);
            switch (divLen)
            {
                case 0:
                    // For example, "001E" becomes "30". A value wider than 32 bits or with non-hex
                    // characters throws here, and the message reaches the click handler's status
                    // bar.
                    vArray = new string[] { Convert.ToUInt32(value.ToString(), 16).ToString() };
                    break;
                case 1:
                    // For example, "0A05" is converted as "0A" and "05" separately. Any other
                    // length leaves vArray null, so nothing is displayed.
                    if(value.Length==4)
                    {
                        if (isSingalByte)
                        {
                            // isSingalByte is passed through as the second argument of
                            // OctetStringToBcdString for both bytes.
                            vArray = new string[] { Global.OctetStringToBcdString(value.Substring(0, 2), true), Global.OctetStringToBcdString(value.Substring(2, 2), true) };
                        }
                        else
                        {
                            vArray = new string[] { Global.OctetStringToBcdString(value.Substring(0, 2),false), Global.OctetStringToBcdString(value.Substring(2, 2),false) };
                        }
                    }
                    break;
                case 3:
                    if (value.Length == 12)
                    {
                        vArray = new string[] { Global.OctetStringToBcdString(value.Substring(0, 6)), Global.OctetStringToBcdString(value.Substring(6, 6)) };
                    }
                    break;
                case 6:
                    string strValue = "";
                    // Replies shorter than twelve characters are shown unchanged. Otherwise the
                    // first twelve characters form ID1 and ID2, and each further block of 20
                    // characters adds a StartNo and EndN0 pair of ten characters each.
                    if (value.Length >= 12)
                    {
                        strValue = string.Format("ID1:{0};ID2:{1}", Global.OctetStringToBcdString(value.Substring(0, 6)), Global.OctetStringToBcdString(value.Substring(6, 6)));
                        if (value.Length > 12)
                        {
                            string tmpStr = value.Substring(12);
                            bool hasRest = true;
                            while (true)
                            {
                                // After the IDs, a tail of 40 characters gives two blocks and no
                                // remainder. A tail of 28 gives one block, and its last 8
                                // characters, being fewer than 20, go into the remainder bracket.
                                if (tmpStr.Length < 20)
                                {
                                    break;
                                }
                                else
                                {
                                    strValue += string.Format("[StartNo:{0};EndN0:{1}]", Global.OctetStringToBcdString(tmpStr.Substring(0, 10)), Global.OctetStringToBcdString(tmpStr.Substring(10, 10)));
                                    if (tmpStr.Length == 20)
                                    {
                                        // Only a tail that is an exact multiple of 20 reaches this
                                        // point, so no empty remainder bracket is added. A tail
                                        // shorter than 20 from the start keeps hasRest true and is
                                        // bracketed whole.
                                        hasRest = false;
                                        break;
                                    }
                                    else
                                    {
                                        tmpStr = tmpStr.Substring(20);
                                    }
                                }
                            }
                            if (hasRest)
                            {
                                strValue = strValue + "[" + Global.OctetStringToBcdString(tmpStr) + "]";
                            }
                        }
                    }
                    else
                    {
                        strValue = value;
                    }
                    vArray = new string[] { strValue };
                    break;
                default:
                    vArray = new string[] { Global.OctetStringToBcdString(value) };
                    break;
            }
            return vArray;
        }

        /// <summary>
        /// When Read All is checked, only the list is updated and the edit boxes stay as they are.
        /// A one-value result clears and locks the second box, and a two-value result fills and
        /// unlocks it. The list update then runs through Invoke on the list control.
        /// </summary>
        private void FillControlsValue(string id, string[] value)
        {
            if (value != null)
            {
                if (!this.ck_AllRfParameter.Checked)
                {
                    if (value.Length == 1)
                    {
                        this.txt_value1.Text = value[0];
                        this.txt_value2.ReadOnly = true;
                        this.txt_value2.Clear();
                    }
                    else if (value.Length == 2)
                    {
                        this.txt_value1.Text = value[0];
                        this.txt_value2.ReadOnly = false;
                        this.txt_value2.Text = value[1];
                    }
                }
                //同步到Listview
                this.lv_rfparameter.Invoke(new SyncListviewDelegate(SyncToListview), id, value);
            }
        }

        /// <summary>
        /// Signature used with Control.Invoke to run SyncToListview on the list control's thread.
        /// </summary>
        private delegate void SyncListviewDelegate(string id, string[] value);

        /// <summary>
        /// Writes decoded values into each row whose ID matches, together with the current device
        /// name. Rows written this way get an AliceBlue background, so rows that have been read
        /// stand out.
        /// </summary>
        private void SyncToListview(string id, string[] value)
        {
            foreach (ListViewItem item in this.lv_rfparameter.Items)
            {
                if (id == item.Text)
                {
                    // The High row, or a row whose tag value is 0, takes value[0].
                    if (item.Tag != null && ((DataHighOrLowBit)item.Tag == DataHighOrLowBit.High || (int)(DataHighOrLowBit)item.Tag == 0))
                    {
                        item.SubItems[2].Text = value[0];
                        item.SubItems[3].Text = txNodeDeviceName.Text;
                        item.BackColor = Color.AliceBlue;
                    }
                    // For a two-value result, the inner loop writes value[1] to the outer row when
                    // that row is tagged Low, so the Low half of the pair receives the second
                    // value.
                    if (value.Length == 2)
                    {

                        foreach (ListViewItem itemlow in this.lv_rfparameter.Items)
                        {
                            if (item.Index != itemlow.Index && (DataHighOrLowBit)item.Tag == DataHighOrLowBit.Low)
                            {
                                item.SubItems[2].Text = value[1];
                                item.SubItems[3].Text = txNodeDeviceName.Text;
                                item.BackColor = Color.AliceBlue;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region 写参数
        /// <summary>
        /// Set button handler. It writes the selected ID's value and reports success or failure;
        /// format errors thrown by GetSetValue also land in the catch.
        /// </summary>
        private void btn_SetOneParameter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {

                if (Set_RF_Meter_PM())
                {
                    ShowStatusText("Set " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set " + Const.S_Fail, en_state.en_error);
                }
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
        /// The payload is built by GetSetValue before anything is sent, so a bad value throws
        /// before any write. On success, the sent hex string is decoded by FillValue as if it were
        /// a reply, which updates the boxes and the list.
        /// </summary>
        private bool Set_RF_Meter_PM()
        {
            bool bRet = true;
            if (dlmsOper != null)
            {
                string sendStr = GetSetValue(this.txt_ID.Text);
                if (DeviceType==EN_DeviceType.dt_Repeater)
                {
                    string recvString = "";
                    bRet = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteRepeaterManufacture(this.txt_ID.Text, sendStr, ref recvString);
                    if (bRet)
                    {
                        // The repeater confirms with "00" or with an echo of the payload. Any
                        // other reply is decoded and compared with the boxes by CheckSetResult.
                        bRet = recvString == "00" || recvString == sendStr;
                        if (!bRet)
                        {
                            bRet = CheckSetResult(this.txt_ID.Text, recvString);
                        }
                    }
                }
                else
                {
                    // As in the reads, the OBIS code and attribute are set on ClassData right
                    // before the write.
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                    // Only the call's Boolean result decides success on this path; no reply string
                    // comes back to compare.
                    bRet = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("RF_meter_pm", this.txNodeDeviceName.Text, this.txt_ID.Text, sendStr);
                }
                if (bRet)
                {
                    FillValue(this.txt_ID.Text, sendStr);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Decodes the repeater's reply with GetValue and compares it with the typed text. Signed
        /// pairs compare both values, and 0x0101, 0x0103 and other single IDs compare the first
        /// value. For 0x0006 only the lengths of the two strings are compared.
        /// </summary>
        private bool CheckSetResult(string id, string recvStr)
        {
            bool bRet = false;
            string[] values = GetValue(id, recvStr);
            string value1 = this.txt_value1.Text;
            switch (id)
            {
                case "0x0201":
                case "0x0203":
                case "0x0204":
                case "0x0205":
                case "0x0302":
                case "0x0303":
                case "0x0304":
                case "0x0305":
                    bRet = (values[0] == this.txt_value1.Text && values[1] == this.txt_value2.Text);
                    break;
                case "0x0101":
                case "0x0103":
                    bRet = (values[0] == this.txt_value1.Text);
                    break;
                case "0x0006":
                    bRet = (values[0].Length == this.txt_value1.Text.Length && values[1].Length == this.txt_value2.Text.Length);
                    break;
                default:
                    bRet = (values[0] == this.txt_value1.Text);
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Turns the edit boxes into the hex string sent for an ID, the reverse of GetValue's
        /// decoding. A malformed or out-of-range value throws from the Convert calls.
        /// </summary>
        private string GetSetValue(string id)
        {
            string setValue = this.txt_value1.Text;
            switch (id)
            {
                case "0x0101":
                    // For 0x0101, the first three characters become an octet string padded on the
                    // right to eight hex digits. The rest is read as decimal and written as eight
                    // hex digits, so a remainder of 123 is sent as "0000007B".
                    string strDcuAddress = Global.StringToOctetString(this.txt_value1.Text.Substring(0, 3)).PadRight(8, '0');
                    uint temp = 0;
                    temp = Convert.ToUInt32(this.txt_value1.Text.Substring(3, this.txt_value1.Text.Length - 3));
                    setValue = strDcuAddress + temp.ToString("X8").PadLeft(8, '0');
                    break;
                case "0x0006": //date and time
                    // Both boxes must be six characters long; any other length throws, and the
                    // message names the expected format.
                    if (this.txt_value1.Text.Length != 6)
                    {
                        throw new Exception("MeterRF Date is error(Length!=6),right format:YYMMDD");
                    }
                    if (this.txt_value2.Text.Length != 6)
                    {
                        throw new Exception("MeterRF Time is error(Length!=6),right format:hhmmss");
                    }

                    // The year is "20" plus the first two digits, parsed as decimal and written as
                    // four hex digits, so 2000 to 2099 becomes "07D0" to "0833". Next come the
                    // remaining four digits through BcdStringToOctetString, then a literal "FF",
                    // then the time converted the same way.
                    setValue = Convert.ToUInt16("20" + this.txt_value1.Text.Substring(0, 2)).ToString("X4")
                       + Global.BcdStringToOctetString(this.txt_value1.Text.Substring(2, 4)) + "FF"
                         + Global.BcdStringToOctetString(this.txt_value2.Text);
                    break;
                case "0x0201":
                case "0x0203":
                case "0x0204":
                case "0x0205":
                case "0x0302":
                case "0x0303":
                case "0x0304":
                case "0x0305":
                    // Signed pairs send each box as one two's-complement byte, so -90 and 5 become
                    // "A6" + "05" = "A605". Values outside -128 to 127 throw. When the second box
                    // is locked, the first box is sent as typed.
                    if (!txt_value2.ReadOnly)
                    {
                        setValue = (Convert.ToSByte(setValue)).ToString("X2")
                            + (Convert.ToSByte(this.txt_value2.Text.Trim())).ToString("X2");
                    }
                    break;
                default:
                    if (!txt_value2.ReadOnly)
                    {
                        setValue = (Convert.ToByte(setValue)).ToString("X2")
                                     + (Convert.ToInt32(this.txt_value2.Text.Trim())).ToString("X2");
                    }
                    // Every value on this path is padded to four hex digits. A pair is re-parsed
                    // as hex, and a single item is read as decimal, as a read shows it. For a
                    // pair, 5 and 10 become "05" + "0A" = "050A". A single item typed as "10" is
                    // sent as "000A". The write-only 0x0501, which no read shows, stays hex.
                    // Text that is not a valid number throws, and the message reaches the status
                    // bar through the click handler.
                    setValue = Convert.ToInt32(setValue, txt_value2.ReadOnly && id != "0x0501" ? 10 : 16).ToString("X4");
                    break;
            }
            return setValue;
        }
        #endregion

        /// <summary>
        /// Hides the inherited Set button and, for a repeater, the device name controls, because
        /// the repeater path never sends a name.
        /// </summary>
        private void RFNodeParamsForm_Load(object sender, EventArgs e)
        {
            btn_Set.Visible = false;
            if(DeviceType==EN_DeviceType.dt_Repeater)
            {
                this.lbNodeDeviceName.Visible = false;
                this.txNodeDeviceName.Visible = false;
            }
        }
    }
}
