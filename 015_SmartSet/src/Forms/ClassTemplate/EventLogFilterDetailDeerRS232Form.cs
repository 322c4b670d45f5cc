/*
 * Edits an event log filter held as two bit strings, one for events that occur and one for events
 * sent, shown as the check lists lv1 and lv2. The constructor takes the DLMS operator and the
 * filter record, whose dataClass does the reading and writing. Load fills both lists from the
 * record's StateWordRec arrays. Read gets the value through dataClass, copies 256 characters of
 * each string into the arrays and refreshes lv1. Set turns the check states back into '1'/'0'
 * strings and sends them through dataClass.SetEventLogFilter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using FarsiLibrary.Utils;
using SmartSet.Forms.Read;
using SmartSet.Common;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class EventLogFilterDetailDeerRS232Form : BasicForm
    {

        public EventLogFilterDetailDeerRS232Form(BLL.DLMSOperator _dlmsoper,EventLogFilterDetailClass _eventLogFilterDetailClass)
        {
            InitializeComponent();
            dlmsOper = _dlmsoper;
            eventLogFilterDetailClass = _eventLogFilterDetailClass;
            dataClass = eventLogFilterDetailClass.dataClass;
            // Group titles depend on the version flags; Deer is checked second, so if both flags
            // are set its titles win.
            if(Global.IsRoseVersion)
            {
                gb_EventOccur.Text = "Event Log";
                gb_EventSent.Text = "Event Push";
            }
            if (Global.IsDeerVersion)
            {
                gb_EventOccur.Text = "Event Log";
                gb_EventSent.Text = "Event Sent";
            }
            // The sent list is hidden and the splitter is moved to 600 so the occur list fills
            // most of the window. lv2 still exists and Set still reads it.
            gb_EventSent.Visible = false;
            splitContainer1.SplitterDistance = 600;

        }

       

        /// <summary>
        /// These fields are assigned once in the constructor and shared by Read and Set.
        /// </summary>
        BLL.DLMSOperator dlmsOper = null;

        EventLogFilterDetailClass eventLogFilterDetailClass=null;                 
        DataClass dataClass = null;

        /// <summary>
        /// Rebuilds a list from records. The empty first column carries the checkbox, followed by
        /// the bit number and the name. A row is checked when its record's Value is the character
        /// '1', and the record is kept in Tag. A null list or array leaves the list as it was.
        /// </summary>
        void FillListView(ListView lv, SmartSet.Forms.Read.StateWordRec[] list)
        {
            if (lv != null && list != null)
            {
                lv.Items.Clear();
                foreach (SmartSet.Forms.Read.StateWordRec I in list)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = I;
                    item.Text = "";
                    item.SubItems.Add(I.Bit.ToString());
                    item.SubItems.Add(I.Name);
                    item.Checked = (I.Value == '1');
                    lv.Items.Add(item);
                }
                lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        #region 窗体事件


        private void AbeleStatusWordForm_Load(object sender, EventArgs e)
        {
            if (eventLogFilterDetailClass != null)
            {

                // The Set button appears only in ST_Set mode; read and view modes hide it, and
                // other modes leave it as designed.
                switch (showType)
                {
                    case EN_ShowType.ST_Read:
                    case EN_ShowType.ST_View:
                        btn_Set.Visible = false;
                        break;
                    case EN_ShowType.ST_Set:
                        btn_Set.Visible = true;
                        break;
                    default:
                        break;
                }

                FillListView(lv1, eventLogFilterDetailClass.arrEvnetOccur);
                FillListView(lv2, eventLogFilterDetailClass.arrEvnetSent);
                // Every sent row is checked after filling, whatever the record values were. So a
                // Set made while the sent group stays hidden sends all ones for that string.
                foreach (ListViewItem item in lv2.Items)
                {
                    item.Checked = true;
                }

            }
        }

        #endregion
               

        #region 操作

        /// <summary>
        /// Returns true only when dataClass.Get succeeds; a null dataClass returns false without a
        /// status message.
        /// </summary>
        public bool ReadEventLogFilter()
        {
            if (dataClass != null)
            {
                if (dataClass.Get(dlmsOper))
                {
                    ShowEventLogFilter();
                    ShowStatusText("Read Event Log Filter(" + SmartSet.Common.Common.Hex2OBISCode(dataClass.oBis) + ")" + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else 
                    ShowStatusText("Read Event Log Filter(" + SmartSet.Common.Common.Hex2OBISCode(dataClass.oBis) + ")" + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// 显示事件日志过滤数据
        /// </summary>
        private void ShowEventLogFilter()
        {
            if (dataClass != null && dataClass.Value != null)
            {
                // Expects a List<string> value whose first two entries are the occur and sent bit
                // strings; with fewer entries nothing changes.
                List<string> listGetValue = (List<string>)dataClass.Value;
                if (listGetValue.Count > 1)
                {
                    // Each string must hold at least 256 characters and each array at least 256
                    // records, or the Substring or indexing call throws, which btn_read_Click then
                    // reports. Example: a first string starting with "10" sets arrEvnetOccur[0] to
                    // '1' (checked) and arrEvnetOccur[1] to '0' (unchecked).
                    for (int i = 0; i < 256; i++)
                    {
                        eventLogFilterDetailClass.arrEvnetOccur[i].Value = listGetValue[0].Substring(i, 1).ToCharArray()[0];
                        eventLogFilterDetailClass.arrEvnetSent[i].Value = listGetValue[1].Substring(i, 1).ToCharArray()[0];
                    }
                    // Only lv1 is refreshed; lv2 keeps its current checks even though arrEvnetSent
                    // was updated.
                    FillListView(lv1, eventLogFilterDetailClass.arrEvnetOccur);
                }
               
            }
        }

        #endregion


        #region 读

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);
            try
            {
                ReadEventLogFilter();
            }
            catch (Exception ex)
            {
                ShowStatusText("Read " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        #endregion


        #region 设置
        /// <summary>
        /// Returns false when dataClass is null or the write fails; the status line carries the
        /// OBIS code and the DLMS error text.
        /// </summary>
        public bool SetEventLogFilter()
        {
            if (dataClass != null)
            {
                List<string> filtList = FillFilterList();

                if (dataClass.SetEventLogFilter(dlmsOper, filtList))
                {
                    ShowStatusText("Set Event Log Filter(" + SmartSet.Common.Common.Hex2OBISCode(dataClass.oBis) + ")" + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else
                    ShowStatusText("Set Event Log Filter(" + SmartSet.Common.Common.Hex2OBISCode(dataClass.oBis) + ")" + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Builds one character per row in list order, '1' for checked and '0' for unchecked; rows
        /// checked, unchecked, checked give "101". The occur string goes first and the sent string
        /// second, the same order ShowEventLogFilter reads them.
        /// </summary>
        private List<string> FillFilterList()
        {
            List<string> filtList = new List<string>();

            string arrEventOccur = string.Empty;
            string arrEventSent = string.Empty;

            foreach (ListViewItem item in lv1.Items)
            {
                if (item.Checked)
                    arrEventOccur = arrEventOccur + "1";
                else
                    arrEventOccur = arrEventOccur + "0";
            }

            foreach (ListViewItem item in lv2.Items)
            {
                if (item.Checked)
                    arrEventSent = arrEventSent + "1";
                else
                    arrEventSent = arrEventSent + "0";
            }

            filtList.Add(arrEventOccur);
            filtList.Add(arrEventSent);
            return filtList;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetEventLogFilter();
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion

        /// <summary>
        /// Closes through the delegate only when one is assigned; otherwise the button does
        /// nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        /// <summary>
        /// Both Check All boxes share this handler. A sender name containing "Occur" targets lv1,
        /// any other name targets lv2, and every row in the target list takes the box's state.
        /// </summary>
        private void CheckAllorNot_CheckedChanged(object sender, EventArgs e)
        {
            int flag = 0;
            ListView lv = lv1;

            if ((sender as CheckBox).Checked)
                flag = 1;
            else
                flag = 0;

            if ((sender as CheckBox).Name.Contains("Occur"))
                lv = lv1;
            else
                lv = lv2;

            foreach (ListViewItem item in lv.Items)
            {
                item.Checked = (flag == 1);
            }
        }

    }
}
