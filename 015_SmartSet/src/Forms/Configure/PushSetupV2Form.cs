/*
 * A Windows Forms editor for a DLMS push setup, whose fields are held in pushSetupClass. Each
 * group (push object list, send destination and method, randomisation start interval, number of
 * retries) has a Read handler and a Set handler. A Read asks pushSetupClass to fetch the attribute
 * through dlmsOper, copies the result into Data and then redraws the controls. A Set first copies
 * the controls into pushSetupClass and then writes through dlmsOper, or saves to a bin file when
 * that option is chosen. In a Cetus02 build, some writes for object "0007190900FF" are repeated
 * for "0005190900FF", and the object id is restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;

using BLL;
using DAL;

using Utils;
using Melsazo.DLMS;
using SimpleCustomDateTimeCtrl;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// 推出控制的显示窗口
    /// </summary>
    public partial class PushSetupV2Form : SmartSet.Common.Forms.BasicForm
    {
        #region Private fields
        /// <summary>
        /// Connection used by every read and write. After a failed call, its
        /// GetClassDLMS.ErrorMessage supplies the text of the error status. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the push setup values and the object id (oBis) that Read and Set calls work on.
        /// Every helper checks it for null, and most do nothing when it is missing.
        /// </summary>
        PushSetupV2Class pushSetupClass;
        /// <summary>
        /// When one of these flags is true, the matching Set button opens its option menu at the
        /// button instead of writing at once. When it is false, the Set button writes to the meter
        /// directly.
        /// </summary>
        private bool IsShowSaveToBinFile;
        private bool IsShowSaveToBinFile_2_push_object_list;
        private bool IsShowSaveToBinFile_3_send_destination_and_method;
        private bool IsShowSaveToBinFile_4_communication_window;
        private bool IsShowSaveToBinFile_5_randomisation_start_interval;
        private bool IsShowSaveToBinFile_6_number_of_retries;
        private bool IsShowSaveToBinFile_7_repetition_delay;
        /// <summary>
        /// Receives a copy of each value right after a successful read. A failed read leaves the
        /// previous copy in place.
        /// </summary>
        private DataStruct Data;

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TabPage tab_PushSetup;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tab_Other;
        private System.Windows.Forms.Button btn_SetRepetitionDelay;
        private System.Windows.Forms.Button btn_ReadRepetitionDelay;
        private System.Windows.Forms.Button btn_SetNumberOfRetries;
        private System.Windows.Forms.Button btn_ReadNumberOfRetries;
        private System.Windows.Forms.Button btn_SetRandStartIntvl;
        private System.Windows.Forms.Button btn_ReadRandStartIntvl;
        private System.Windows.Forms.TextBox tb_RepetitionDelayMin;
        private System.Windows.Forms.Label lab_RepetitionDelayMin;
        private System.Windows.Forms.TextBox tb_NumberOfRetries;
        private System.Windows.Forms.Label lab_NumberOfRetries;
        private System.Windows.Forms.TextBox tb_RandStartIntvl;
        private System.Windows.Forms.Label lab_RandStartIntvl;
        private System.Windows.Forms.GroupBox gb_SendDestAndMeth;
        private System.Windows.Forms.Button btn_SetSendDestAndMeth;
        private System.Windows.Forms.Button btn_ReadSendDestAndMeth;
        private System.Windows.Forms.ComboBox cb_Message;
        private System.Windows.Forms.Label lab_Message;
        private System.Windows.Forms.TextBox tb_Destination;
        private System.Windows.Forms.Label lab_Destination;
        private System.Windows.Forms.ComboBox cb_Service;
        private System.Windows.Forms.Label lab_Service;
        private System.Windows.Forms.TabPage tab_CommWindow;
        private System.Windows.Forms.GroupBox gb_CommunicationWindow;
        private System.Windows.Forms.Button btn_AddCommunicationWindow;
        private System.Windows.Forms.Button btn_DelCommunicationWindow;
        private System.Windows.Forms.ListView lv_CommunicationWindow;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_SetCommunicationWindow;
        private System.Windows.Forms.Button btn_ReadCommunicationWindow;
        private System.Windows.Forms.Label lab_EndTime;
        private System.Windows.Forms.Label lab_StartTime;
        private System.Windows.Forms.Label lb_DestinationMport;
        private System.Windows.Forms.TextBox tb_Port;
        protected System.Windows.Forms.TabControl tabControl1;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_EndTime;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_StartTime;
        private System.Windows.Forms.Panel pnlCommunicationWindow_Detail;
        private System.Windows.Forms.TabPage tab_Method;
        private System.Windows.Forms.GroupBox gbMethod;
        private System.Windows.Forms.Button btn_Push;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.TabPage tab_PushObjectList;
        private System.Windows.Forms.GroupBox gb_PushObjectList;
        private System.Windows.Forms.ListView lv_PushObjectList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btn_ReadPushObjectList;
        private System.Windows.Forms.Button btn_SetPushObjectList;
        private System.Windows.Forms.Panel pnlPushObjectList_Detail;
        private System.Windows.Forms.Button btn_EditPushObjectList;
        private System.Windows.Forms.Button btn_DelPushObjectList;
        private System.Windows.Forms.Button btn_AddPushObjectList;
        private System.Windows.Forms.GroupBox gb_RepetitionDelay;
        private System.Windows.Forms.Label lab_RepetitionDelayMax;
        private System.Windows.Forms.Label lab_RepetitionDelayExponent;
        private System.Windows.Forms.TextBox tb_RepetitionDelayMax;
        private System.Windows.Forms.TextBox tb_RepetitionDelayExponent;
        private System.Windows.Forms.TabPage tab_PushProtectionPara;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListView lvPushProtectionParameters;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.ColumnHeader colprotection_type;
        private System.Windows.Forms.ColumnHeader coltransaction_id;
        private System.Windows.Forms.ColumnHeader coloriginator_system_title;
        private System.Windows.Forms.ColumnHeader colrecipient_system_title;
        private System.Windows.Forms.ColumnHeader colother_information;
        private System.Windows.Forms.ColumnHeader colkey_info_type;
        private System.Windows.Forms.Button btn_ModifyPushProtectionParameter;
        private System.Windows.Forms.Button btn_AddPushProtectionParameter;
        private System.Windows.Forms.Button btn_DelPushProtectionParameter;
        private System.Windows.Forms.TextBox tbOtherInformation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbRecipientSystemTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbOriginatorSystemTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbTransactionId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbprotection_type;
        private System.Windows.Forms.Button btn_SetPushClientSAP;
        private System.Windows.Forms.Button btn_ReadPushClientSAP;
        private System.Windows.Forms.TextBox tbPushClientSAP;
        private System.Windows.Forms.Label labPushClientSAP;
        private System.Windows.Forms.Button btn_SetPortReference;
        private System.Windows.Forms.Button btn_ReadPortReference;
        private System.Windows.Forms.TextBox tbPortReference;
        private System.Windows.Forms.Label labPortReference;
        private System.Windows.Forms.GroupBox gbConfirmationParameters;
        private System.Windows.Forms.Button btn_ReadConfirmationParameters;
        private System.Windows.Forms.Button btn_SetConfirmationParameters;
        private System.Windows.Forms.TextBox tbConfirmationInterval;
        private CustomDateTimeCtrl.CustomDateTimeControl cdtConfirmationStartDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbPushOperationMethod;
        private System.Windows.Forms.Label labPushOperationMethod;
        private System.Windows.Forms.Button btn_SetPushProtectionParameters;
        private System.Windows.Forms.Button btn_ReadPushProtectionParameters;
        private System.Windows.Forms.Button btn_SetPushOperationMethod;
        private System.Windows.Forms.Button btn_ReadPushOperationMethod;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TabControl tabKeyInfoElement;
        private System.Windows.Forms.TabPage tabIdentified;
        private System.Windows.Forms.ComboBox cbIdentifiedKeyInfoOptions;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabWrapped;
        private System.Windows.Forms.TextBox tbWrappedKeyCiphereData;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbKekId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabAgreed;
        private System.Windows.Forms.TextBox tbKeyParameters;
        private System.Windows.Forms.TextBox tbAgreedKeyCipheredData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labLastConfirmationDateTime;
        private System.Windows.Forms.Button btnReadLastConfirmationDateTime;
        private System.Windows.Forms.TextBox tbLastConfirmationDateTime;

        /// <summary>
        /// 窗体标题
        /// </summary>
        public string Title
        {
            // Only a setter is given, so the caption can be changed but not read back through this
            // property; the text goes to the push setup tab.
            set
            {
                tab_PushSetup.Text = value;
            }
        }

        /// <summary>
        /// Each ContextMenuStrip below is paired with a set-to-meter item and a save-to-bin-file
        /// item, one group per setting, numbered to match the IsShowSaveToBinFile flags.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_2_push_object_list = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_2_push_object_list = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_2_push_object_list = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_3_send_destination_and_method = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_3_send_destination_and_method = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_3_send_destination_and_method = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_4_communication_window = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_4_communication_window = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_4_communication_window = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_5_randomisation_start_interval = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_5_randomisation_start_interval = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_5_randomisation_start_interval = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_6_number_of_retries = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_6_number_of_retries = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_6_number_of_retries = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_7_repetition_delay = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_7_repetition_delay = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_7_repetition_delay = new ToolStripMenuItem();

        /// <summary>
        /// This constructor leaves dlmsOper and pushSetupClass null, so every Read returns false
        /// without a status message until they are supplied.
        /// </summary>
        public PushSetupV2Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps references to the caller's operator and push setup object rather than copies, so
        /// the values this form writes stay visible to the caller through pushSetupClass.
        /// </summary>
        public PushSetupV2Form(DLMSOperator dlmsoper, PushSetupV2Class pushsetupclass)
        {
            InitializeComponent();
            dlmsOper = dlmsoper;
            pushSetupClass = pushsetupclass;
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            //关闭窗口
            if (onDelagateClose != null)
            {
                // The close delegate is called only when one is attached; with none attached, the
                // Exit button does nothing.
                onDelagateClose();
            }
        }

        /// <summary>
        /// 读取The_push_object_list-
        /// </summary>
        private void btn_ReadPushObjectList_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End surround the work in try/finally, so End runs even when
            // a read throws; an exception message becomes an error status instead of escaping the
            // click.
            Global.Start(sender as Button, this);
            try
            {
                // The list is redrawn only after a successful read, so a failed read leaves the
                // rows from the last successful read on screen.
                if (ReadPushObjectList())
                {
                    ShowPushObjectList();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 读取the_push_object_list
        /// </summary>
        private bool ReadPushObjectList()
        {
            // With no pushSetupClass the method returns false and shows no status at all.
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadPushObjectList(dlmsOper))
                {
                    // Data keeps the values as they were read, while later edits in the list view
                    // go into pushSetupClass only when Set is pressed.
                    Data.PushObjectList = pushSetupClass.PushObjectList;
                    ShowStatusText(Const.S_Read + gb_PushObjectList.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The failure text joins the group box caption with the operator's last DLMS
                    // error message.
                    ShowStatusText(Const.S_Read + gb_PushObjectList.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            // False covers both a failed read and a missing pushSetupClass; the caller cannot tell
            // them apart.
            return false;
        }

        /// <summary>
        /// 显示the_push_object_list
        /// </summary>
        private void ShowPushObjectList()
        {
            // The view is cleared first, so reading twice does not duplicate rows, and a null list
            // leaves the view empty.
            lv_PushObjectList.Items.Clear();

            if (pushSetupClass != null)
            {
                List<PushObject> lstPushEvents = pushSetupClass.PushObjectList;
                if( lstPushEvents != null )
                {
                    foreach (PushObject pushObject in lstPushEvents)
                    {
                        ListViewItem item = new ListViewItem();
                        // The PushObject itself travels in Tag. Set handlers later rebuild the
                        // list from these Tags, so each row must keep its Tag.
                        item.Tag = pushObject;

                        // The item is added before it is filled, and FillPushObjectListItem relies
                        // only on Tag, so the same filler can refresh a row already in the view.
                        lv_PushObjectList.Items.Add(item);

                        FillPushObjectListItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// 填充Push Objec tList列表项
        /// </summary>
        private void FillPushObjectListItem(ListViewItem item)
        {
            // Rows without a Tag are left untouched, because the columns cannot be derived from
            // anything else.
            if (item != null && item.Tag != null)
            {
                PushObject pushObj = (PushObject)item.Tag;
                // Clearing first lets repeated calls rewrite the row instead of appending more
                // sub-items.
                item.SubItems.Clear();
                // The first column is the class id, and the next five sub-items follow in column
                // order: OBIS text, attribute index, data index, restriction type, then column
                // element count.
                item.Text = pushObj.ClassId.ToString();
                // LogicalName is stored as hex, and Hex2OBISCode turns it into the OBIS text shown
                // in the second column.
                item.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(pushObj.LogicalName));
                item.SubItems.Add(pushObj.AttributeIndex.ToString());
                item.SubItems.Add(pushObj.DataIndex.ToString());
                item.SubItems.Add(pushObj.RestrictionElement.restriction_type.ToString());
                // Only the number of column elements is shown, not the elements themselves.
                item.SubItems.Add(pushObj.ColumnElement.Count.ToString());
            }
        }

        /// <summary>
        /// 设置the_push_object_list
        /// </summary>
        private void btn_SetPushObjectList_Click(object sender, EventArgs e)
        {
            // When the save-to-bin option is on, the menu opens at the button's right edge, 5
            // pixels down, and the write itself waits for a menu choice.
            if (IsShowSaveToBinFile_2_push_object_list)
            {//显示菜单
                // The x offset equals the button width, so the menu's left edge lines up with the
                // button's right edge.
                cmsSetOption_2_push_object_list.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {//不显示菜单
                // The set button itself is passed as sender, so Global.Start and Global.End act on
                // the same button as the menu path would.
                SetPushObjectListClick(btn_SetPushObjectList);
            }
        }

        /// <summary>
        /// 设置the_push_object_list
        /// </summary>
        private void SetPushObjectListClick(object sender, bool IsDoSaveToBinFile = false)
        {
            // No null check is made on pushSetupClass here. If it is null, the Clear call throws
            // inside try, and the message appears as an error status.
            Global.Start(sender as Button, this);
            try
            {
                //更新the_push_object_list
                pushSetupClass.PushObjectList.Clear();
                // The object list is rebuilt in place from the rows in their current display
                // order. Reordering or deleting rows changes what is sent, and a list view with no
                // rows sends an empty list.
                foreach (ListViewItem item in lv_PushObjectList.Items)
                {
                    pushSetupClass.PushObjectList.Add((PushObject)item.Tag);
                }

                // The flag decides whether pushSetupClass writes to the meter through dlmsOper or
                // saves to a bin file, and the status text uses the matching verb.
                SetPushObjectList(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 设置the_push_object_list
        /// </summary>
        private void SetPushObjectList(bool IsDoSaveToBinFile = false)
        {
            // Nothing is written and no status is shown when pushSetupClass is null.
            if (pushSetupClass != null)
            {
                if (pushSetupClass.SetPushObjectList(dlmsOper, IsDoSaveToBinFile))
                {
                    // Only the status is reported; the method returns nothing, so the caller
                    // cannot branch on success.
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_PushObjectList.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_PushObjectList.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// 填充the_push_object_list列表
        /// </summary>
        private void FillPushObjectList()
        {
            // Unlike SetPushObjectListClick, which clears the existing list, this assigns a newly
            // built list with the rows in view order.
            if (pushSetupClass != null)
            {
                List<PushObject> pushObjectlist = new List<PushObject>();
                foreach (ListViewItem item in lv_PushObjectList.Items)
                {
                    PushObject pushObj = (PushObject)item.Tag;
                    pushObjectlist.Add(pushObj);
                }
                // Any other holder of the old list object does not see this new list.
                pushSetupClass.PushObjectList = pushObjectlist;
            }
        }

        /// <summary>
        /// 读取send_destination_and_method
        /// </summary>
        private void btn_ReadSendDestAndMeth_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // As with the object list, the controls are refreshed only when the read succeeds.
                if (ReadSendDestAndMeth())
                {
                    ShowSendDestAndMeth();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 读取send_destination_and_method
        /// </summary>
        private bool ReadSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                // On success, pushSetupClass.SendDestinationAndMethod holds the decoded service
                // type, destination and message type.
                if (pushSetupClass.ReadSendDestAndMeth(dlmsOper))
                {
                    Data.SendDestinationAndMethod = pushSetupClass.SendDestinationAndMethod;
                    ShowStatusText(Const.S_Read + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示send_destination_and_method
        /// </summary>
        private void ShowSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                SendDestinationAndMethodType sdam = pushSetupClass.SendDestinationAndMethod;
                // A service type that has an entry in the combo is shown by index. A larger value
                // is written as its decimal text, which FillSendDestAndMeth parses back when
                // nothing is selected.
                if (sdam.ServiceType < cb_Service.Items.Count)
                {
                    cb_Service.SelectedIndex = (int)sdam.ServiceType;
                }
                else
                {
                    // For example, service type 7 with only 3 entries in the combo shows "7" as
                    // text, and the selected index stays -1.
                    cb_Service.Text = sdam.ServiceType.ToString();
                }
                string destination_os = sdam.Destination;
                // An empty or null destination clears both the address box and the port box,
                // whichever layout is in use.
                if (string.IsNullOrEmpty(destination_os))
                {
                    tb_Destination.Text = "";
                    tb_Port.Text = "";
                }
                else if (Global.IsCetus02Version && pushSetupClass.oBis == "0006190900FF")
                {
                    #region 老版,逻辑结构的处理
                    //FF结尾3个含义byte
                    tb_Destination.Text = destination_os.Substring(0, 12) + ":" + destination_os.Substring(14, 2) + ":" + destination_os.Substring(18, 2);//11A8B9C01-C0:00:02
                    // In the old layout (Cetus02, object "0006190900FF") the raw destination is
                    // cut into three parts, characters 0–11, 14–15 and 18–19, joined with colons.
                    // A string shorter than 20 characters makes Substring throw, and the Read
                    // handler reports that as an error. No port is shown in this layout.
                    tb_Port.Text = "";
                    #endregion
                }
                else
                {
                    // In every other case the destination is an octet string. It is converted to
                    // text here, and then host and port are split at the last colon.
                    string destination_str = Global.OctetStringToString(sdam.Destination);
                    if (!string.IsNullOrEmpty(destination_str))
                    {
                        int index = destination_str.LastIndexOf(':');
                        // Index 0 (a leading colon) and -1 (no colon) both put the whole text into
                        // the address box and leave the port empty.
                        if (index > 0)
                        {
                            tb_Destination.Text = destination_str.Substring(0, index);
                            tb_Port.Text = destination_str.Substring(index + 1);
                        }
                        else
                        {
                            tb_Destination.Text = destination_str;
                            tb_Port.Text = "";
                        }
                    }
                    else
                    {
                        tb_Destination.Text = "";
                        tb_Port.Text = "";
                    }
                }
                // The message type follows the same rule as the service type: shown by index when
                // the combo has that entry, otherwise shown as number text.
                if (sdam.MessageType < cb_Message.Items.Count)
                {
                    cb_Message.SelectedIndex = (int)sdam.MessageType;
                }
                else
                {
                    cb_Message.Text = sdam.MessageType.ToString();
                }
            }
        }



        /// <summary>
        /// 设置send_destination_and_method
        /// </summary>
        private void btn_SetSendDestAndMeth_Click(object sender, EventArgs e)
        {
            // Same menu-or-direct choice as the other Set buttons. Here the sender is passed on
            // unchanged.
            if (IsShowSaveToBinFile_3_send_destination_and_method)
            {//显示菜单
                cmsSetOption_3_send_destination_and_method.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {//不显示菜单
                // Goes straight to SetSendDestAndMeth; CheckSendDestAndMethValid is not called
                // along this path.
                SetSendDestAndMethClick(sender);
            }
        }

        /// <summary>
        /// 设置SendDestAndMeth
        /// </summary>
        private void SetSendDestAndMethClick(object sender, bool IsDoSaveToBinFile = false)
        {
            // Any parse failure inside FillSendDestAndMeth is caught here and shown as an error
            // status.
            Global.Start(sender as Button, this);
            try
            {
                SetSendDestAndMeth(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 设置send_destination_and_method
        /// </summary>
        private bool CheckSendDestAndMethValid()
        {
            // Requires a selected service entry. Typed text counts as no selection, because
            // SelectedIndex stays -1. On failure it shows a message and focuses the combo.
            if (cb_Service.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_Service.Text);
                cb_Service.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置SendDestAndMeth
        /// </summary>
        private void SetSendDestAndMeth(bool IsDoSaveToBinFile = false)
        {
            // The controls are copied into pushSetupClass right before each write, so what is sent
            // is always what is on screen now, not what was last read.
            if (pushSetupClass != null)
            {
                // FillSendDestAndMeth returns true whenever it finishes without throwing, so this
                // early return is reached only when it returns false.
                if (!FillSendDestAndMeth())
                {
                    return;
                }
                // The first write always uses the current oBis; the Cetus02 repeat below comes
                // after it.
                if (pushSetupClass.SetSendDestAndMeth(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                //如果是集中器USE逻辑结构没有缓存功能，除非逻辑结构的才有，FF结尾3字节
                if (Global.ProjectVersion == "Cetus05" || Global.ProjectVersion == "Tulip")
                {
                    // Builds whose ProjectVersion is "Cetus05" or "Tulip" stop after the first
                    // write and never reach the Cetus02 repeat.
                    return;
                }

                //按照新版的要求,把0007190900FF 只下发 0005190900FF，特殊处理USE兼容xml
                if (Global.IsCetus02Version && pushSetupClass.oBis == "0007190900FF")
                {
                    // For a Cetus02 build editing "0007190900FF", the same values are written
                    // again with oBis switched to "0005190900FF". The finally block puts the id
                    // back even if the fill or the write throws, so later calls on this form still
                    // target "0007190900FF".
                    try
                    {
                        // The oBis is changed before the values are refilled, because the fill
                        // step uses oBis to choose how the destination is encoded.
                        pushSetupClass.oBis = "0005190900FF";
                        if (!FillSendDestAndMeth())
                        {
                            return;
                        }
                        // The second status message replaces the first, so the user sees only the
                        // result of this second write.
                        if (pushSetupClass.SetSendDestAndMeth(dlmsOper, IsDoSaveToBinFile))
                        {
                            ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    finally
                    {
                        // The id is restored whether the second write succeeds, fails or throws,
                        // and any exception still reaches the click handler.
                        pushSetupClass.oBis = "0007190900FF";
                    }
                }
            }
        }

        /// <summary>
        /// 填充send_destination_and_method
        /// </summary>
        private bool FillSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                // A new object is built each time, so nothing from an earlier read is carried into
                // the write.
                SendDestinationAndMethodType sdam = new SendDestinationAndMethodType();
                // Nothing selected but text typed, such as "7", means the text is parsed as a
                // byte. Text that is not a number, or is above 255, makes Convert throw.
                if (cb_Service.SelectedIndex == -1 && !string.IsNullOrEmpty(cb_Service.Text))
                {
                    sdam.ServiceType = Convert.ToByte(cb_Service.Text);
                }
                else
                {
                    // With no selection and no text, the service type falls back to 0; otherwise
                    // the selected index itself becomes the value.
                    sdam.ServiceType = (byte)(cb_Service.SelectedIndex == -1 ? 0 : cb_Service.SelectedIndex);
                }

                if (Global.IsCetus02Version && pushSetupClass.oBis == "0006190900FF")
                {
                    #region 老版,逻辑结构的处理
                    // In the old layout the text is upper-cased and each colon is replaced by
                    // "3A", the hex code of ':'. For example, "ab:01" becomes "AB3A01", and this
                    // is stored as is, without octet-string conversion.
                    sdam.Destination = tb_Destination.Text.Trim().ToUpper().Replace( ":", "3A");//不转换成BCD码OBIS的处理方式
                    #endregion
                }
                else
                {
                    string str = tb_Destination.Text.Trim() + (string.IsNullOrEmpty(tb_Port.Text.Trim()) ? "" : ":" + tb_Port.Text.Trim());
                    // The joined text is converted into the octet-string form that
                    // ShowSendDestAndMeth turns back into text with OctetStringToString.
                    sdam.Destination = Global.StringToOctetString(str);
                }

                // Message type follows the same rule as service type: typed text with no selection
                // is parsed as a byte.
                if (cb_Message.SelectedIndex == -1 && !string.IsNullOrEmpty(cb_Message.Text))
                {
                    sdam.MessageType = Convert.ToByte(cb_Message.Text);
                }
                else
                {
                    // With neither a selection nor text, the message type defaults to 128, unlike
                    // the service type, whose default is 0.
                    sdam.MessageType = (byte)(cb_Message.SelectedIndex == -1 ? 128 : cb_Message.SelectedIndex);
                }
                // The whole structure is replaced in one step, so a throw earlier in this method
                // leaves the previous value in pushSetupClass.
                pushSetupClass.SendDestinationAndMethod = sdam;
            }
            // Returns true even when pushSetupClass is null; errors show up only as exceptions.
            return true;
        }

        /// <summary>
        /// 读取randomisation_start_interval
        /// </summary>
        private void btn_ReadRandStartIntvl_Click(object sender, EventArgs e)
        {
            // Same read-then-show pattern as the other groups, with the label caption used in the
            // status text.
            Global.Start(sender as Button, this);
            try
            {
                if (ReadRandStartIntvl())
                {
                    ShowRandStartIntvl();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 读取randomisation_start_interval
        /// </summary>
        private bool ReadRandStartIntvl()
        {
            if (pushSetupClass != null)
            {
                // On success the value is copied into Data and into the text box; on failure the
                // box keeps its earlier content.
                if (pushSetupClass.ReadRandStartIntvl(dlmsOper))
                {
                    Data.RandomisationStartInterval = pushSetupClass.RandomisationStartInterval;
                    ShowStatusText(Const.S_Read + lab_RandStartIntvl.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_RandStartIntvl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示randomisation_start_interval
        /// </summary>
        private void ShowRandStartIntvl()
        {
            if (pushSetupClass != null)
            {
                // Shown as a plain decimal number, the same form FillRandStartIntvl parses back.
                tb_RandStartIntvl.Text = pushSetupClass.RandomisationStartInterval.ToString();
            }
        }

        /// <summary>
        /// 设置randomisation_start_interval
        /// </summary>
        private void btn_SetRandStartIntvl_Click(object sender, EventArgs e)
        {
            // Same menu-or-direct choice; in direct mode the clicked sender is passed on.
            if (IsShowSaveToBinFile_5_randomisation_start_interval)
            {//显示菜单
                cmsSetOption_5_randomisation_start_interval.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {//不显示菜单
                SetRandStartIntvlClick(sender);
            }
        }

        /// <summary>
        /// 设置RandStartIntvl
        /// </summary>
        private void SetRandStartIntvlClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Only emptiness is checked first; numeric range is enforced later when the text
                // is converted.
                if (CheckRandStartIntvlValid())
                {
                    SetRandStartIntvl(IsDoSaveToBinFile);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 设置randomisation_start_interval
        /// </summary>
        private bool CheckRandStartIntvlValid()
        {
            // Whitespace-only text counts as empty. The user gets a message, focus moves to the
            // box, and no write happens.
            if (string.IsNullOrEmpty(tb_RandStartIntvl.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_RandStartIntvl.Text);
                tb_RandStartIntvl.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置randomisation_start_interval
        /// </summary>
        private void SetRandStartIntvl(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                // Convert.ToUInt16 accepts 0 to 65535, so "70000" or "abc" throws here before
                // anything is written.
                FillRandStartIntvl();
                if (pushSetupClass.SetRandStartIntvl(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                //如果是集中器USE逻辑结构没有缓存功能，除非逻辑结构的才有，FF结尾3字节
                if (Global.ProjectVersion == "Cetus05" || Global.ProjectVersion == "Tulip")
                {
                    // The early exit for "Cetus05" and "Tulip" matches SetSendDestAndMeth: no
                    // second write in those builds.
                    return;
                }

                //按照新版的要求,把0007190900FF 只下发 0005190900FF，特殊处理USE兼容xml
                if (Global.IsCetus02Version && pushSetupClass.oBis == "0007190900FF")
                {
                    try
                    {
                        // The repeat mirrors SetSendDestAndMeth: write again under "0005190900FF"
                        // from the same text box, then restore "0007190900FF" in finally.
                        pushSetupClass.oBis = "0005190900FF";
                        FillRandStartIntvl();
                        if (pushSetupClass.SetRandStartIntvl(dlmsOper, IsDoSaveToBinFile))
                        {
                            ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    finally
                    {
                        pushSetupClass.oBis = "0007190900FF";
                    }
                }
            }
        }

        /// <summary>
        /// 填充randomisation_start_interval
        /// </summary>
        private void FillRandStartIntvl()
        {
            if (pushSetupClass != null)
            {
                // The box is parsed after trimming, so " 30 " becomes 30.
                pushSetupClass.RandomisationStartInterval = Convert.ToUInt16(tb_RandStartIntvl.Text.Trim());
            }
        }

        /// <summary>
        /// 读取number_of_retries
        /// </summary>
        private void btn_ReadNumberOfRetries_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // The number of retries follows the same read, copy into Data, then show order.
                if (ReadNumberOfRetries())
                {
                    ShowNumberOfRetries();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 读取number_of_retries
        /// </summary>
        private bool ReadNumberOfRetries()
        {
            if (pushSetupClass != null)
            {
                // On success the value is copied into Data.NumberOfRetries; on failure Data keeps
                // its previous value.
                if (pushSetupClass.ReadNumberOfRetries(dlmsOper))
                {
                    Data.NumberOfRetries = pushSetupClass.NumberOfRetries;
                    ShowStatusText(Const.S_Read + lab_NumberOfRetries.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_NumberOfRetries.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示number_of_retries
        /// </summary>
        private void ShowNumberOfRetries()
        {
            if (pushSetupClass != null)
            {
                // Written back as decimal text, so a later Set sends the same number unless the
                // user edits it.
                tb_NumberOfRetries.Text = pushSetupClass.NumberOfRetries.ToString();
            }
        }

        /// <summary>
        /// 设置number_of_retries
        /// </summary>
        private void btn_SetNumberOfRetries_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_6_number_of_retries)
            {//显示菜单
                cmsSetOption_6_number_of_retries.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {//不显示菜单
                // Like the push object list, the button field itself is passed as sender, and it
                // is the same button that was clicked.
                SetNumberOfRetriesClick(btn_SetNumberOfRetries);
            }
        }

        /// <summary>
        /// 设置numberofretries
        /// </summary>
        private void SetNumberOfRetriesClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);
            try
            {
                // A blank box stops the write after a message; non-blank text is passed on, and a
                // bad value surfaces as a caught conversion error.
                if (CheckNumberOfRetriesValid())
                {
                    SetNumberOfRetries(IsDoSaveToBinFile);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 设置number_of_retries
        /// </summary>
        private bool CheckNumberOfRetriesValid()
        {
            // Only checks that the trimmed text is not empty. Focus moves to the box so the user
            // can type a value right away.
            if (string.IsNullOrEmpty(tb_NumberOfRetries.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_NumberOfRetries.Text);
                tb_NumberOfRetries.Focus();
                return false;
            }
            return true;
        }
    }
}
