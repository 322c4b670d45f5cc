/*
 * Edits a 512-bit alarm or error filter as 32 FilterControl rows of 16 bits each, and reads,
 * writes or resets it on the device through the DataItem chosen in cb_FilterType. The DataItem
 * list given to the constructor fills that combo on Load; each action looks up the selected
 * DataItem, then calls its Read, Set or Reset with dlmsOper and reports the outcome through
 * ShowStatusText. GetBitString and ShowBitString turn the rows into one bit string and back,
 * walking fcList in the same reverse order so that a read and a write agree on which 16 characters
 * go to which row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI
{
    public partial class SetAlarmErrorFilterForm : GGIForm
    {
        /// <summary>
        /// Filled only by the DLMS constructor, so forms built with the parameterless constructor
        /// have no rows and an empty bit string.
        /// </summary>
        List<FilterControl> fcList = new List<FilterControl>();
        public string Title
        {
            get { return this.tabPage1.Text; }
            set { this.tabPage1.Text = value; }
        }

        List<DataItem> dataList;

        public SetAlarmErrorFilterForm()
        {
            InitializeComponent();
        }

        public SetAlarmErrorFilterForm(DLMSOperator dlms, DeviceClass device,List<DataItem> list)
            :base(dlms,device)
        {
            // Must run after InitializeComponent, because the new rows are parented to pnl_Filter.
            InitializeComponent();
            NewFilterControl();
            this.dataList = list;
        }

        private void NewFilterControl()
        {
            if (fcList != null)
            {
                // Adds in descending order, so fcList[0] covers 496..511 and fcList[31] covers
                // 0..15.
                for (int i = 31; i >= 0; i--)
                {
                    FilterControl fc = new FilterControl(i * 16, i * 16 + 15);
                    fc.Parent = pnl_Filter;
                    fc.Dock = DockStyle.Top;
                    this.fcList.Add(fc);
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Global.Start is paired with Global.End in the finally block, so End still runs when
            // WriteFilter throws.
            Global.Start((Button)sender, this);
            try
            {
                WriteFilter();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        private void WriteFilter()
        {
            
            DataItem d = GetSelectedDataItem();
            if (d != null)
            {
                if (dlmsOper != null)
                {
                    string value=GetBitString();
                    // Result is updated before Set, so reselecting this filter type shows the
                    // edited bits even when the write fails.
                    d.Result =value;
                    if (d.Set(dlmsOper, value, false))
                    {
                        ShowStatusText(btn_Set.Text + " " + cb_FilterType.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_Set.Text + " " + cb_FilterType.Text + " " + Const.S_Fail 
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
                    }
                }
            }
        }

        private string GetBitString()
        {
            string value = "";
            // Reads fcList from index 31 down, so the string begins with the row for bits 0..15
            // and ends with the row for 496..511.
            for (int i = 31; i >= 0; i--)
            {
                if (fcList.Count > i)
                {
                    FilterControl fc = fcList[i];
                    value += fc.BitString;
                }
            }
            return value;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadFilter();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadFilter()
        {
            if (cb_FilterType.SelectedItem != null)
            {
                DataItem d = GetSelectedDataItem();
                if (d != null)
                {
                    if (dlmsOper != null)
                    {
                        d.Read(dlmsOper, false);
                        // Const.S_ReadNullValue and "--" are both treated as a failed read, and
                        // the rows keep their previous contents.
                        if (d.Result.CompareTo(Const.S_ReadNullValue) != 0
                            && d.Result.CompareTo("--") != 0)
                        {
                            ShowBitString(d.Result);
                            ShowStatusText(btn_read.Text + " " + cb_FilterType.Text + " " + Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText(btn_read.Text + " " + cb_FilterType.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                }
            }
        }

        private DataItem GetSelectedDataItem()
        {
            // The cast relies on FillFilterTypeCombox having replaced the designer's plain string
            // items with ComboBoxItem objects.
            ComboBoxItem cbi = (ComboBoxItem)cb_FilterType.SelectedItem;
            if (cbi != null)
            {
                return (DataItem)cbi.value;
            }
            return null;
        }

        private void ShowBitString(string bitString)
        {
            // Spaces are removed first, so a result grouped with spaces still gives at least 512
            // characters.
            string bits = bitString.Replace(" ", "");
            int j = 0;
            // A string shorter than 512 characters changes no row. Longer input is allowed, but
            // only its first 512 characters are used.
            if (bits.Length > 511)
            {
                for (int i = 31; i >= 0; i--)
                {

                    if (fcList.Count > i)
                    {
                        // With j = 0 and i = 31, the row for bits 0..15 gets characters 0..15.
                        // With j = 31 and i = 0, fcList[0] gets characters 496..511, which matches
                        // GetBitString.
                        fcList[i].BitString = bits.Substring(j * 16, 16);
                    }
                    j++;
                }
            }
        }

        private void SetAlarmErrorFilterForm_Load(object sender, EventArgs e)
        {
            cb_LogicalDevice.SelectedIndex = 0;
            cb_Client.SelectedIndex = 3;
            FillFilterTypeCombox();
        }

        private void FillFilterTypeCombox()
        {
            // Clears the designer's "Alarm Filter" and "Error Filter" strings, which
            // GetSelectedDataItem could not cast to ComboBoxItem.
            cb_FilterType.Items.Clear();
            if (this.dataList != null)
            {
                foreach (DataItem item in dataList)
                {
                    cb_FilterType.Items.Add(new ComboBoxItem(item.Name, item));
                }
            }
        }

        private void cb_FilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataItem item = GetSelectedDataItem();
            if (item != null)
            {
                // Shows the cached Result from the last read or write without going to the device.
                ShowBitString(item.Result);
            }
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Clear();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void Clear()
        {
            DataItem d = GetSelectedDataItem();
            if (d != null)
            {
                if (dlmsOper != null)
                {
                    // Reset does not refresh the rows, so they keep showing the old bits until the
                    // next read.
                    if(d.Reset(dlmsOper))
                    {
                        ShowStatusText(btn_Clear.Text + " " + cb_FilterType.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_Clear.Text + " " + cb_FilterType.Text + " " + Const.S_Fail+":"+
                            dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }
    }
}
