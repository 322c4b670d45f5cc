/*
 * Edits a meter's load profile setup: which measured values fill up to eight capture channels, and
 * the capture period in minutes. It reads and writes these over a DLMSOperator through a
 * LoadProfileExtend. On load, the channel lists are filled from loadprofile.CaptureInfs or from a
 * fixed CapInf list, depending on Global.metertype. Picking or ticking a channel updates its OBIS
 * box and the estimated days of storage. Writing rebuilds loadprofile.CaptureObjects from the
 * screen (clock first, status second, then channels) and sends objects before the period; reading
 * clears the screen, then reads objects, then the period. Empty virtual hooks and 16-slot arrays
 * leave room for derived forms with more channels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Each channel row is three controls in pnl_CapObj named cb_ChnN_display, ck_ChnN_active and
    /// txt_ChnN_OBIS, and much of the code reaches them by building those names. Renaming a control
    /// makes FindControl return null, and those by-name paths then skip the row. tItle,
    /// ShowStatusText and onDelagateClose come from BasicForm.
    /// </summary>
    public class LoadProfileParamForm : BasicForm
    {
        /// <summary>
        /// One entry of the fixed channel list used when Global.metertype is not 0: display name,
        /// dotted OBIS code, interface class id and attribute index. It is stored boxed as
        /// ComboBoxItem.value, and the selection handler casts it back.
        /// </summary>
        public struct CapInf
        {
            public string name;
            public string obis;
            public int classid;
            public int attr;
            public CapInf(string _name, string _obis, int _classid, int _attr)
            {
                name = _name;
                obis = _obis;
                classid = _classid;
                attr = _attr;
            }
        };

        /// <summary>
        /// Null when the form is built by the parameterless constructor; SetCaptureObject then only
        /// reports S_ObjNull.
        /// </summary>
        private DLMSOperator dlmsoper;                  //用于通讯的对象
        /// <summary>
        /// Carries capture objects and period between screen and meter: reads fill it, and
        /// FillCaptureObj and FillCapturePeriod overwrite it from the screen.
        /// </summary>
        protected LoadProfileExtend loadprofile;                  //用于操作表的对象
        /// <summary>
        /// Set by the selection, tick and storing-mode handlers. Cleared only after Set to meter
        /// gets through both writes. Leave copies channels into loadprofile only while it is set.
        /// </summary>
        protected bool bEditChannel = false;		//标识通道信息是否需要保存
        /// <summary>
        /// Set by cb_period_SelectedIndexChanged, which other handlers also call, so channel edits
        /// set it too. Cleared alongside bEditChannel.
        /// </summary>
        protected bool bEditPeriod = false;		//标识负荷间隔是否需要保存

        private System.ComponentModel.IContainer components;

        protected ComboBox cb_Chn1_display;
        protected ComboBox cb_Chn8_display;
        protected ComboBox cb_Chn7_display;
        protected ComboBox cb_Chn6_display;
        protected ComboBox cb_Chn5_display;
        protected ComboBox cb_Chn4_display;
        protected ComboBox cb_Chn3_display;
        protected ComboBox cb_Chn2_display;
        protected CheckBox ck_Chn8_active;
        protected CheckBox ck_Chn7_active;
        protected CheckBox ck_Chn6_active;
        protected CheckBox ck_Chn5_active;
        protected CheckBox ck_Chn4_active;
        protected CheckBox ck_Chn3_active;
        protected CheckBox ck_Chn2_active;
        protected CheckBox ck_Chn1_active;
        protected TabPage tab_loadprofile;
        protected Panel panel1;
        protected Button btn_Set;
        protected TabControl tabControl1;
        protected GroupBox groupBox2;
        protected RadioButton rb_cum;
        protected RadioButton rb_intv;
        protected Button btn_read;
        protected Button btn_ok;
        protected TextBox txt_Chn8_OBIS;
        protected TextBox txt_Chn7_OBIS;
        protected TextBox txt_Chn6_OBIS;
        protected TextBox txt_Chn5_OBIS;
        protected TextBox txt_Chn4_OBIS;
        protected TextBox txt_Chn3_OBIS;
        protected TextBox txt_Chn2_OBIS;
        protected TextBox txt_Chn1_OBIS;
        protected Label label14;
        protected Label lab_capobj;
        protected Label label2;
        protected GroupBox gb_size;
        protected Label label25;
        protected NumericUpDown ud_period;
        protected TextBox txt_billdata;
        protected Label lab_period;
        protected ComboBox cb_period;
        protected Button btn_exit;
        protected Button btn_setPeriod;
        protected Panel pnl_CapObj;
        private Button buttonSaveToFile;
        #region 初始化
        /// <summary>
        /// With no operator or load profile, the null checks below turn filling, reading and
        /// writing into no-ops or status messages.
        /// </summary>
        public LoadProfileParamForm()
        {
            InitializeComponent();
        }
        //构造函数
        public LoadProfileParamForm(DLMSOperator _dlmsoper,LoadProfileExtend _loadprofile)
        {
            // Controls must exist before the references are used, so InitializeComponent runs
            // first.
            InitializeComponent();
            dlmsoper = _dlmsoper;
            loadprofile = _loadprofile;
        }

        private void LoadProfileParamForm_Load(object sender, EventArgs e)
        {
            // Designer hosting has no meter data, so all filling is skipped there.
            if (!DesignMode)
            {
                // A non-empty tItle from the base form replaces the designer caption "Energy Load
                // Profile".
                if (!string.IsNullOrEmpty(tItle))
                {
                    tab_loadprofile.Text = tItle;
                }
                FillInterface();
                if (Global.metertype == 0)
                {
                    // For metertype 0, the designer's period choices are replaced by this list in
                    // minutes; 120 and 180 are offered only here.
                    cb_period.Items.Clear();
                    cb_period.Items.AddRange(new object[] { "1", "5", "10", "15", "30", "60", "120", "180" });
                }
            }
        }
       //填充界面
        protected virtual void FillInterface()
        {
            // Only the metertype 0 path shows what loadprofile already holds. The other path only
            // fills the fixed list, leaving rows unticked until Read is pressed.
            if (Global.metertype == 0)
            {
                FillCaptureComboxNew();
                ShowCaptureObject();
                ShowCapturePeriod();
            }
            else
            {
                FillCaptureCombox();
            }
        }
        /// <summary>
        /// Builds channel 1's list from CaptureInfs and adds the same ComboBoxItem instances to
        /// channels 2 to 8. Every channel therefore offers identical items in identical order,
        /// which CheckChannel depends on when it compares selected indexes.
        /// </summary>
        private void FillCaptureComboxNew()
        {
            FillCaptureComboxNew(cb_Chn1_display);
            for (int i = 2; i <= 8; i++)
            {
                ComboBox cmb = FindControl("cb_Chn" + i.ToString() + "_display") as ComboBox;
                if (cmb != null)
                {
                    cmb.Items.Clear();
                    foreach (ComboBoxItem item in cb_Chn1_display.Items)
                    {
                        cmb.Items.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// Each CaptureInfs entry becomes one item whose value is the key (the hex OBIS form that
        /// SelectCapObjCombox compares and ShowOBISText converts) and whose text is the dictionary
        /// value. A null CaptureInfs leaves the list empty after clearing.
        /// </summary>
        private void FillCaptureComboxNew(ComboBox cb)
        {
            if (cb != null && loadprofile != null)
            {
                cb.Items.Clear();
                if (loadprofile.CaptureInfs != null)
                {
                    foreach (KeyValuePair<string, string> kvp in loadprofile.CaptureInfs)
                    {
                        ComboBoxItem item = new ComboBoxItem();
                        item.text = kvp.Value;
                        item.value = kvp.Key;
                        cb.Items.Add(item);
                    }
                }
            }
        }
        
        //显示捕获对象
        protected void ShowCaptureObject()
        {
            // A no-op until loadprofile has capture objects, for example before the first read.
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                // Capture object i goes to channel i-1. With Global.CapObjIndex of 2, entries 0
                // and 1 (clock and status, as FillCaptureObj writes them) are skipped and entry 2
                // lands in channel 1. Entries beyond channel 8 find no controls and are ignored.
                for (int i = Global.CapObjIndex; i < loadprofile.CaptureObjects.Count; i++)
                {
                    CaptureObject item = loadprofile.CaptureObjects[i];
                    ComboBox cb = FindControl("cb_Chn" + (i - 1).ToString() + "_display") as ComboBox;
                    CheckBox ck = FindControl("ck_Chn" + (i - 1).ToString() + "_active") as CheckBox;
                    if (cb != null && ck != null)
                    {
                        // Ticking first fires the tick handler, which enables the row and picks a
                        // default item; SelectCapObjCombox then replaces that default with the
                        // real object.
                        ck.Checked = true;
                        SelectCapObjCombox(item, cb);
                    }
                }
            }
        }

        /// <summary>
        /// Selecting the item whose value string equals the object's OBIS fires
        /// SelectedIndexChanged, which refreshes the OBIS box. With no match the selection is
        /// cleared and the box is written afterwards from the OBIS itself, so an object missing
        /// from the list still shows its code. The channel number comes from cb.Tag.
        /// </summary>
        protected virtual void SelectCapObjCombox(CaptureObject capobj, ComboBox cb)
        {
            if (cb != null)
            {
                int channel = Convert.ToInt16(cb.Tag);
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    if (((ComboBoxItem)cb.Items[i]).value.ToString() == capobj.OBIS)
                    {
                        cb.SelectedIndex = i;
                        return;
                    }
                }
                cb.SelectedIndex = -1;
                TextBox txt = FindControl("txt_Chn" + channel.ToString() + "_OBIS") as TextBox;
                if (txt != null)
                {
                    txt.Text = Common.Common.Hex2OBISCode(capobj.OBIS);
                }
            }
        }
        /// <summary>
        /// Tries names 1 to 10, but only eight rows exist here. Missing names yield null, which
        /// FillCaptureCombox ignores.
        /// </summary>
        private void FillCaptureCombox()
        {
            for (int i = 1; i <= 10; i++)
            {
                ComboBox cb = FindControl("cb_Chn" + i.ToString() + "_display") as ComboBox;
                FillCaptureCombox(cb);
            }
        }

        /// <summary>
        /// Searches only the direct children of pnl_CapObj and returns null when no control has
        /// that name; every caller checks for null.
        /// </summary>
        protected Control FindControl(string name)
        {
            return this.pnl_CapObj.Controls[name];
        }

        /// <summary>
        /// Order is three currents, then three voltages when loadprofile.metertype is "1" or two
        /// otherwise, then four block energies, each class 3, attribute 2. That gives 10 items for
        /// "1" and 9 otherwise, so the block energy positions differ by one between the two.
        /// </summary>
        private void FillCaptureCombox(ComboBox cb)
        {
            if (cb != null && loadprofile != null)
            {
                cb.Items.Clear();
                ComboBoxItem item = new ComboBoxItem();
                CapInf capinf = new CapInf("Current-I1", "1.0.31.27.0.255", 3, 2);
                item.text = capinf.name;
                item.value = capinf;
                cb.Items.Add(item);
                item = new ComboBoxItem();
                capinf = new CapInf("Current-I2", "1.0.51.27.0.255", 3, 2);
                item.text = capinf.name;
                item.value = capinf;
                cb.Items.Add(item);
                item = new ComboBoxItem();
                capinf = new CapInf("Current-I3", "1.0.71.27.0.255", 3, 2);
                item.text = capinf.name;
                item.value = capinf;
                cb.Items.Add(item);
                if (loadprofile.metertype == "1")	//单相
                {
                    item = new ComboBoxItem();
                    capinf = new CapInf("Voltage-V1", "1.0.32.27.0.255", 3, 2);
                    item.text = capinf.name;
                    item.value = capinf;
                    cb.Items.Add(item);
                    item = new ComboBoxItem();
                    capinf = new CapInf("Voltage-V2", "1.0.52.27.0.255", 3, 2);
                    item.text = capinf.name;
                    item.value = capinf;
                    cb.Items.Add(item);
                    item = new ComboBoxItem();
                    capinf = new CapInf("Voltage-V3", "1.0.72.27.0.255", 3, 2);
                    item.text = capinf.name;
                    item.value = capinf;
                    cb.Items.Add(item);
                }
                else
                {
                    item = new ComboBoxItem();
                    capinf = new CapInf("Voltage-VRY", "1.0.32.27.0.255", 3, 2);
                    item.text = capinf.name;
                    item.value = capinf;
                    cb.Items.Add(item);
                    item = new ComboBoxItem();
                    capinf = new CapInf("Voltage-VBY", "1.0.52.27.0.255", 3, 2);
                    item.text = capinf.name;
                    item.value = capinf;
                    cb.Items.Add(item);
                }
                item = new ComboBoxItem();
                capinf = new CapInf("Block Energy-kWh", "1.0.1.29.0.255", 3, 2);
                item.text = capinf.name;
                item.value = capinf;
                cb.Items.Add(item);
                item = new ComboBoxItem();
                capinf = new CapInf("Block Energy-kvarh-lag", "1.0.5.29.0.255", 3, 2);
                item.text = capinf.name;
                item.value = capinf;
                cb.Items.Add(item);
                item = new ComboBoxItem();
                capinf = new CapInf("Block Energy-kvarh-lead", "1.0.8.29.0.255", 3, 2);
                item.text = capinf.name;
                item.value = capinf;
                cb.Items.Add(item);
                item = new ComboBoxItem();
                capinf = new CapInf("Block Energy-kVAh", "1.0.9.29.0.255", 3, 2);
                item.text = capinf.name;
                item.value = capinf;
                cb.Items.Add(item);
            }
        }

        //初始化负荷曲线的监测对象
        protected void cb_Chn1_display_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by all eight channel lists; the Tag set in InitializeComponent gives the
            // channel number used to find the matching OBIS box.
            ComboBox cb = sender as ComboBox;
            int chn = Convert.ToInt16(cb.Tag);
            int iSelected = cb.SelectedIndex;
            // In this branch the value is a CapInf whose dotted OBIS is shown as is, and a failed
            // cast clears the box. Neither the days estimate nor bEditChannel is touched here.
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                TextBox txt = FindControl("txt_Chn" + chn.ToString() + "_OBIS") as TextBox;
                if (txt != null && iSelected != -1)
                {
                    try
                    {
                        txt.Text = ((CapInf)((ComboBoxItem)cb.Items[iSelected]).value).obis;
                    }
                    catch
                    {
                        txt.Text = "";
                    }
                }
            }
            else
            {
                // For other meter types the value is a hex OBIS string. The days estimate is
                // redone because each channel's byte size depends on the chosen OBIS.
                TextBox txt = FindControl("txt_Chn" + chn.ToString() + "_OBIS") as TextBox;
                ShowOBISText(cb, txt);
                cb_period_SelectedIndexChanged(null, null);
                bEditChannel = true;
            }
        }
        //显示捕获对象的ＯＢＩＳ
        protected virtual void ShowOBISText(ComboBox cb, TextBox tb)
        {
            // An empty selection leaves the previous OBIS text in place; a conversion failure
            // blanks it.
            if (cb != null && tb != null && cb.SelectedItem != null)
            {
                try
                {
                    tb.Text = Common.Common.Hex2OBISCode(((ComboBoxItem)cb.SelectedItem).value.ToString());
                }
                catch
                {
                    tb.Text = "";
                }
            }
        }
        //用户启用某通道，则可编辑该通道
        protected virtual void ck_Chn1_active_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all tick boxes, with Tag giving the channel. Ticking enables the row's
            // list and OBIS box and lets Global.DefSelFirstChn choose a default item. Unticking
            // disables them but keeps the selection.
            CheckBox ck = sender as CheckBox;
            int chn = Convert.ToInt32(ck.Tag);
            TextBox tb = null;
            switch (chn)
            {
                case 1:
                    txt_Chn1_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn1_OBIS;
                    cb_Chn1_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn1_display);
                    }
                    break;
                case 2:
                    txt_Chn2_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn2_OBIS;
                    cb_Chn2_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn2_display);
                    }
                    break;
                case 3:
                    txt_Chn3_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn3_OBIS;
                    cb_Chn3_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn3_display);
                    }
                    break;
                case 4:
                    txt_Chn4_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn4_OBIS;
                    cb_Chn4_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn4_display);
                    }
                    break;
                case 5:
                    txt_Chn5_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn5_OBIS;
                    cb_Chn5_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn5_display);
                    } break;
                case 6:
                    txt_Chn6_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn6_OBIS;
                    cb_Chn6_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn6_display);
                    }
                    break;
                case 7:
                    txt_Chn7_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn7_OBIS;
                    cb_Chn7_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn7_display);
                    }
                    break;
                case 8:
                    txt_Chn8_OBIS.Enabled = ck.Checked;
                    tb = txt_Chn8_OBIS;
                    cb_Chn8_display.Enabled = ck.Checked;
                    if (ck.Checked)
                    {
                        Global.DefSelFirstChn(cb_Chn8_display);
                    }
                    break;
                // There is no row 9 here, so FillControlValue receives a null text box. An
                // override of CheckOtherChannel may still supply one for the colour step.
                case 9:
                    FillControlValue(ck,tb);
                    break;
                default:
                    break;
            }
            // tb is passed by ref so an override can point it at its own text box before the
            // background colour is set.
            CheckOtherChannel(ref tb, chn, ck);
            // Disabled boxes get the Control colour so they look read-only; enabled ones get the
            // Window colour.
            if (tb != null)
            {
                if (tb.Enabled)
                {
                    tb.BackColor = SystemColors.Window;
                }
                else
                {
                    tb.BackColor = SystemColors.Control;
                }
            }
            // A tick change alters the channel count and byte size, so the estimate is redone and
            // the channel set is marked for saving.
            cb_period_SelectedIndexChanged(null, null);
            bEditChannel = true;
        }

        /// <summary>
        /// Empty here; called only for channel 9.
        /// </summary>
        protected virtual void FillControlValue(CheckBox chk,TextBox tb)
        {
        }
        /// <summary>
        /// Empty here; called for every tick change, after the switch.
        /// </summary>
        protected virtual void CheckOtherChannel(ref TextBox tb,int chn,CheckBox chk)
        {
        }
        //当存储方式改变是，重新计算
        protected void rb_cum_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs the selection handler for each ticked channel, so every OBIS box and the
            // days estimate are refreshed. The group holding these radio buttons is hidden in
            // InitializeComponent.
            if (ck_Chn1_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn1_display, null);
            }
            if (ck_Chn2_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn2_display, null);
            }
            if (ck_Chn3_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn3_display, null);
            }
            if (ck_Chn4_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn4_display, null);
            }
            if (ck_Chn5_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn5_display, null);
            }
            if (ck_Chn6_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn6_display, null);
            }
            if (ck_Chn7_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn7_display, null);
            }
            if (ck_Chn8_active.Checked)
            {
                cb_Chn1_display_SelectedIndexChanged(cb_Chn8_display, null);
            }
        }
        /// <summary>
        /// 计算可以存放的天数
        /// </summary>
        private int DaysCapacity(bool issp, int channel, int interval)
        {
            // channel is only tested for zero; the byte count comes from GetSelectedChannelSize,
            // and both branches use the same formula. Example: two ticked channels of 2 bytes give
            // channelsize 4, and a 15-minute interval gives 1440/15 = 96 records a day. Then
            // 174720 / 9 = 19413.3, and / 96 = 202 days after truncation.
            if (channel == 0)
                return 0;
            int len = 0;
            int channelsize = GetSelectedChannelSize();
            if (issp)	//单相表按260字节计热量
            {
                // (5 + channelsize) is the bytes per record and (1440d / interval) the records per
                // day; the cast truncates toward zero.
                len = (int)((260d * 4 * 24 * 7) / (5 + channelsize) / (1440d / interval));
            }
            else
            {
                len = (int)((260d * 4 * 24 * 7) / (5 + channelsize) / (1440d / interval));
            }
            return len;
        }

        /// <summary>
        /// Adds GetByteSize for rows that are both ticked and have a selection. A ticked row with
        /// nothing selected adds nothing here, though GetChannelNum still counts it.
        /// </summary>
        private int GetSelectedChannelSize()
        {
            int channelsize = 0;
            if (ck_Chn1_active.Checked && cb_Chn1_display.SelectedIndex > -1)
            {
                channelsize += GetByteSize(GetComboxOBIS(cb_Chn1_display));
            }
            if (ck_Chn2_active.Checked && cb_Chn2_display.SelectedIndex > -1)
            {
                channelsize += GetByteSize(GetComboxOBIS(cb_Chn2_display));
            }
            if (ck_Chn3_active.Checked && cb_Chn3_display.SelectedIndex > -1)
            {
                channelsize +=GetByteSize(GetComboxOBIS(cb_Chn3_display));
            }
            if (ck_Chn4_active.Checked && cb_Chn4_display.SelectedIndex > -1)
            {
                channelsize += GetByteSize(GetComboxOBIS(cb_Chn4_display));
            }
            if (ck_Chn5_active.Checked && cb_Chn5_display.SelectedIndex > -1)
            {
                channelsize += GetByteSize(GetComboxOBIS(cb_Chn5_display));
            }
            if (ck_Chn6_active.Checked && cb_Chn6_display.SelectedIndex > -1)
            {
                channelsize += GetByteSize(GetComboxOBIS(cb_Chn6_display));
            }
            if (ck_Chn7_active.Checked && cb_Chn7_display.SelectedIndex > -1)
            {
                channelsize += GetByteSize(GetComboxOBIS(cb_Chn7_display));
            }
            if (ck_Chn8_active.Checked && cb_Chn8_display.SelectedIndex > -1)
            {
                channelsize += GetByteSize(GetComboxOBIS(cb_Chn8_display));
            }
            return channelsize;
        }

        /// <summary>
        /// Returns "" when nothing is selected; otherwise the item value's ToString(). It is
        /// virtual, so derived forms can supply their own OBIS.
        /// </summary>
        protected virtual string  GetComboxOBIS(ComboBox cb)
        {
            if(cb != null && cb.SelectedItem != null)
            {
                return ((ComboBoxItem)cb.SelectedItem).value.ToString();
            }
            return "";
        }

       /// <summary>
       /// Reads characters 6 and 7 of a 12-digit hex OBIS such as "0000600500FF", which is its
       /// fourth byte. "08" means 4 bytes, anything else 2, and empty 0. A non-empty string shorter
       /// than 8 characters makes Substring throw.
       /// </summary>
       private int GetByteSize(string obis)
        {
            if (string.IsNullOrEmpty(obis))
                return 0;
            if (obis.Substring(6, 2).CompareTo("08") == 0)
                return 4;
            return 2;
        }
        //捕获定区改变的时候重新计算
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // ud_period is hidden and starts at 15, so this runs only if its value is changed in
            // code. It uses that value instead of cb_period.
            if (loadprofile != null)
            {
                int num = GetChannelNum();
                txt_billdata.Text = DaysCapacity(loadprofile.issp,num, (int)ud_period.Value).ToString();
            }
        }
        /// <summary>
        /// 获取用户已设置通道数目
        /// </summary>
        /// <returns>用户已设置通道数目</returns>
        protected virtual int GetChannelNum()
        {
            // Counts ticked boxes whether or not an item is selected; DaysCapacity uses the count
            // only to return 0 when it is zero. Virtual so derived forms can count extra channels.
            int num =0;
            if (ck_Chn1_active.Checked)
            {
                num++;
            }
            if (ck_Chn2_active.Checked)
            {
                num++;
            }
            if (ck_Chn3_active.Checked)
            {
                num++;
            }
            if (ck_Chn4_active.Checked)
            {
                num++;
            }
            if (ck_Chn5_active.Checked)
            {
                num++;
            }
            if (ck_Chn6_active.Checked)
            {
                num++;
            }
            if (ck_Chn7_active.Checked)
            {
                num++;
            }
            if (ck_Chn8_active.Checked)
            {
                num++;
            }
            return num;
        }

        #endregion

        #region 功能实现
        /// <summary>
        /// 设置负荷曲线参数到表计
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // The channel check runs first and may ask about duplicates. A No there, or an empty
            // period, stops before any meter traffic.
            if(CheckChannel()&& CheckPeriod())   
            {
                ShowStatusText(Const.S_SetCapObj);
                // Disabled for the whole write; finally re-enables it on every exit, including the
                // early return.
                btn_Set.Enabled = false;
                try
                {
                    // The period is written only after the objects succeed. A failed object write
                    // returns with both edit flags still set.
                    if(!SetCaptureObject())
                        return;
                    ShowStatusText(Const.S_SetPeriod);
                    SetCapturePeriod();
                    // Cleared whenever SetCapturePeriod returns, since it reports failure only
                    // through the status text.
                    bEditChannel = false;
                    bEditPeriod = false;
                }
                catch(Exception ex)
                {
                    ShowStatusText(ex.Message,en_state.en_error);
                }
                finally
                {
                    btn_Set.Enabled = true;
                }
            }
        }
        //设置前检查通道和负荷曲线间隔设置是否合法
        private bool CheckValid()
        {
            // Runs the same two checks as Set to meter, stopping at the first failure.
            if (!CheckChannel()) //负荷曲线通道合法性检查
                return false;
            if (!CheckPeriod()) //负荷曲线间隔合法性检查
                return false;
            return true;
        }
        /// <summary>
        /// 检查负荷曲线间隔是否正确
        /// </summary>
        private bool CheckPeriod()
        {
            // Only blank and "0" are rejected; other text passes. Convert in FillCapturePeriod
            // parses it later, and its callers catch any exception and show it.
            if (cb_period.Text.Trim() == "")
            {
                DialogForm.Msg(Const.S_SelPeriod);
                cb_period.Focus();
                return false;
            }
            if (cb_period.Text.Trim() == "0")
            {
                DialogForm.Msg(Const.S_SelPeriod);
                cb_period.Focus();
                return false;
            }

            return true;
        }
        protected bool CheckChannel()
        {
            // Slot k holds channel k+1's selected index, or -1 when unticked. Eight slots are
            // filled here, and PopulateOtherChn may fill the rest.
            int[] chn= new int[16] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
            if (this.ck_Chn1_active.Checked)
            {
                chn[0] = this.cb_Chn1_display.SelectedIndex;
            }
            if (this.ck_Chn2_active.Checked)
            {
                chn[1] = this.cb_Chn2_display.SelectedIndex;
            }
            if (this.ck_Chn3_active.Checked)
            {
                chn[2] = this.cb_Chn3_display.SelectedIndex;
            }
            if (this.ck_Chn4_active.Checked)
            {
                chn[3] = this.cb_Chn4_display.SelectedIndex;
            }
            if (this.ck_Chn5_active.Checked)
            {
                chn[4] = this.cb_Chn5_display.SelectedIndex;
            }
            if (this.ck_Chn6_active.Checked)
            {
                chn[5] = this.cb_Chn6_display.SelectedIndex;
            }
            if (this.ck_Chn7_active.Checked)
            {
                chn[6] = this.cb_Chn7_display.SelectedIndex;
            }
            if (this.ck_Chn8_active.Checked)
            {
                chn[7] = this.cb_Chn8_display.SelectedIndex;
            }
            PopulateOtherChn(ref chn);
            // Compares each used slot with every earlier one and asks once per equal pair; No
            // returns false at once, Yes continues. Example: channels 1 and 3 both at index 0 ask
            // about Channel 3 and Channel 1. Indexes, not OBIS codes, are compared, so all lists
            // must share one order.
            for (int i = chn.GetLowerBound(0); i <= chn.GetUpperBound(0); i++)
            {
                if (chn[i] != -1)
                     for (int j = 0; j < i; j++)
                        if (chn[j] != -1 && chn[i] == chn[j])
                        {
                            if (!Global.GetAnswered("Warning", "Channel " + Convert.ToString(i + 1) + " and Channel " + Convert.ToString(j + 1) + " have same capture object,\r\n Do you want to continue?", "Yes", "No"))
                                return false;
                        }
            }
            return true;
        }
        /// <summary>
        /// Empty here; an override may fill slots 8 to 15.
        /// </summary>
        protected virtual void PopulateOtherChn(ref int[] chn)
        { 
        }
        //设置负荷曲线的监视对象
        protected bool SetCaptureObject()
        {
            // FillCaptureObj rebuilds loadprofile.CaptureObjects first, so what is sent is the
            // current screen state, not the last read.
            if (dlmsoper != null)
            {
                FillCaptureObj();
                if (loadprofile != null)
                {
                    if (loadprofile.SetCaptureChannel(dlmsoper))
                    {
                        ShowStatusText(Const.S_SetCapObjSucc);
                        return true;
                    }
                    else
                    {
                        // The failure text is the ErrorMessage of the DLMS layer behind dlmsoper.
                        ShowStatusText(Const.S_SetCapObjFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            else
            {
                ShowStatusText(Const.S_ObjNull);
            }
            // Reached on a null operator, a null loadprofile (no message) or a failed write.
            return false;
        }

        //设置负荷曲线记录间隔间
        private void SetCapturePeriod()
        {
            // Needs an open connection under Global.connectkey; otherwise nothing is filled and
            // only a check-connection message appears. SetCaptureObject has no such test.
            if (loadprofile != null && dlmsoper != null && dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
            {
                FillCapturePeriod();
                if (loadprofile.SetCapturePeriod(dlmsoper))
                {
                    ShowStatusText(Const.S_SetCapPerSucc);
                }
                else
                {
                    ShowStatusText(Const.S_SetCapPerFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
            {
                ShowStatusText(Const.S_SetCapPerFail+":"+Const.S_CheckConn );
            }
        }
        private void FillCapturePeriod()
        {
            if (loadprofile != null)
            {
                // cb_period.Text is in minutes and Global.MinToSec converts it before storing.
                // Convert.ToUInt16 throws on non-numeric, negative or over-65535 text.
                loadprofile.CapturePeriod = (uint)Global.MinToSec(Convert.ToUInt16(this.cb_period.Text));
            }
        }
        /// <summary>
        /// 从界面构造测量对象设置
        /// </summary>
        protected virtual void FillCaptureObj()
        {
            // Replaces the whole list, so channels unticked on screen disappear from the
            // configuration on the next write.
            if (loadprofile != null)
            {
                List<CaptureObject> items = new System.Collections.Generic.List<CaptureObject>();
                CaptureObject item;
                //时钟
                item = new CaptureObject();
                // The clock is always entry 0 and the status entry 1; ShowCaptureObject's channel
                // mapping relies on these fixed entries coming first.
                item.ClassId = 8;
                item.OBIS = "0000010000FF";
                item.AttributeIndex = 2;
                item.DataIndex = 0;
                items.Add(item);
                //状态
                item = new CaptureObject();
                item.ClassId = 3;
                // The status OBIS comes from the virtual GetStatusObis.
                item.OBIS = GetStatusObis();
                item.AttributeIndex = 2;
                item.DataIndex = 0;
                items.Add(item);
                //通道数据
                if (ck_Chn1_active.Checked && cb_Chn1_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    // The OBIS comes from the text box, converted from dotted form back to hex,
                    // not from the list item. Ticked channels are packed in order: ticking 1 and 3
                    // gives entries 2 and 3, which read back (with CapObjIndex 2) as channels 1
                    // and 2.
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn1_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                if (ck_Chn2_active.Checked && cb_Chn2_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn2_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                if (ck_Chn3_active.Checked && cb_Chn3_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn3_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                if (ck_Chn4_active.Checked && cb_Chn4_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn4_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                if (ck_Chn5_active.Checked && cb_Chn5_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn5_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                if (ck_Chn6_active.Checked && cb_Chn6_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn6_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                if (ck_Chn7_active.Checked && cb_Chn7_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn7_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                if (ck_Chn8_active.Checked && cb_Chn8_display.SelectedIndex != -1)
                {
                    CaptureObject chnitem;
                    chnitem = new CaptureObject();
                    chnitem.ClassId = 3;
                    chnitem.OBIS = Common.Common.OBISCode2Hex(txt_Chn8_OBIS.Text);
                    chnitem.AttributeIndex = 2;
                    chnitem.DataIndex = 0;
                    items.Add(chnitem);
                }
                loadprofile.CaptureObjects = items;
            }
        }

        /// <summary>
        /// Virtual so derived forms can capture a different status object.
        /// </summary>
        protected virtual string GetStatusObis()
        {
            return "0000600500FF";
        }
        //返回界面按钮
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only copies the screen into loadprofile without contacting the meter; the button is
            // hidden in InitializeComponent.
            FillCaptureObj();
        }

        private void LoadProfileParamForm_Leave(object sender, EventArgs e)
        {
            // When focus leaves the form, edited and valid settings are copied into loadprofile
            // for the caller. CheckChannel may show its duplicate question here too.
            if (this.bEditChannel && CheckChannel())
            {
                FillCaptureObj();
            }
            if (this.bEditPeriod && CheckPeriod())
            {
                try
                {
                    FillCapturePeriod();
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }
        
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Clears first so channels missing from the meter's list end up unticked, then reads
            // objects before the period.
            ClearCapobjInterface();
            ReadCaptureObject();
            ReadCapturePeriod();
        }
        protected virtual void ClearCapobjInterface()
        {
            // The count is taken once before the loop, and channels are cleared in order until
            // that many ticked boxes have been unticked.
            int num = GetChannelNum();
            // Tries up to 16 names for derived forms. Each untick fires
            // ck_Chn1_active_CheckedChanged, which disables the row and sets bEditChannel.
            for (int i = 1; num > 0 && i <= 16; i++)
            {
                ComboBox cb = FindControl("cb_Chn" + i.ToString() + "_display") as ComboBox;
                if (cb != null)
                {
                    cb.SelectedIndex = -1;
                }
                CheckBox ck = FindControl("ck_Chn" + i.ToString() + "_active") as CheckBox;
                if (ck != null)
                {
                    if (ck.Checked)
                    {
                        num--;
                    }
                    ck.Checked = false;
                } 
            }
        }
        //读取负荷曲线的捕获对象
        private void ReadCaptureObject()
        {
            if (loadprofile != null)
            {
                // Disabled during the read; finally restores it after success, failure or
                // exception.
                btn_read.Enabled = false;
                try
                {
                    // On success, loadprofile.CaptureObjects holds the meter's list, and
                    // ShowCaptureObject ticks and selects the matching rows.
                    if (loadprofile.FillCaptureObject(dlmsoper))
                    {
                        ShowCaptureObject();
                        ShowStatusText(Const.S_ReadCapObjSucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadCapObjFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    btn_read.Enabled = true;
                }
            }
        }
        private void ReadCapturePeriod()
        {
            if (loadprofile != null)
            {
                btn_read.Enabled = false;
                try
                {
                    // On success, loadprofile.CapturePeriod holds the meter's value in seconds,
                    // which ShowCapturePeriod turns into minutes.
                    if (loadprofile.ReadCapturePeriod(dlmsoper))
                    {
                        ShowCapturePeriod();
                        ShowStatusText(Const.S_ReadCapPerSucc);

                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadCapPerFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    btn_read.Enabled = true;
                }
            }
        }
        //显示采集周期
        protected void ShowCapturePeriod()
        {
            if (loadprofile != null)
            {
                // uint.MaxValue is treated as no value, and the period box is cleared instead.
                if (loadprofile.CapturePeriod != uint.MaxValue)
                {
                    // The text is set even when that number of minutes is not in the list.
                    cb_period.Text = Global.SecToMin(loadprofile.CapturePeriod).ToString();
                }
                else
                {
                    cb_period.SelectedIndex = -1;
                }
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whatever subscribed to onDelagateClose; with none, the button
            // does nothing.
            if (onDelagateClose != null)
                onDelagateClose();
        }

        protected void cb_period_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called with null arguments from the channel handlers. It does nothing while no
            // period item is selected or loadprofile is null.
            if (loadprofile != null && cb_period.SelectedIndex > -1)
            {
                int num = GetChannelNum();
                // Falls back to 15 minutes when the text does not parse as Int16.
                int period = 15;
                try
                {
                    period = Convert.ToInt16(cb_period.Text);
                }
                catch
                {
                }
                this.txt_billdata.Text = DaysCapacity(loadprofile.issp, num, period).ToString();
                // Set even when called only to refresh the estimate after a channel change.
                bEditPeriod = true;
            }
        }

        private void btn_setPeriod_Click(object sender, EventArgs e)
        {
            if (CheckPeriod())
            {
                ShowStatusText(Const.S_SetPeriod);
                // Writes only the period, not the capture objects, and leaves bEditPeriod set.
                // Global.End runs from finally, so it is reached after any exception.
                Global.Start((Button)sender, this);
                try
                {
                    SetCapturePeriod();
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
        }

        /// <summary>
        /// Empty here; wired to the Save to file button so a derived form can override it.
        /// </summary>
        protected virtual void buttonSaveToFile_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each channel row's Tag is its number "1" to "8", which the shared tick and selection
        /// handlers read. The designer's fixed text items in the channel lists are cleared by
        /// FillInterface, and for metertype 0 the period list is replaced on load. ud_period,
        /// groupBox2 and btn_ok are hidden, and txt_billdata starts at "260".
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSaveToFile = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_loadprofile = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl_CapObj = new System.Windows.Forms.Panel();
            this.ck_Chn2_active = new System.Windows.Forms.CheckBox();
            this.ck_Chn3_active = new System.Windows.Forms.CheckBox();
            this.txt_Chn8_OBIS = new System.Windows.Forms.TextBox();
            this.txt_Chn1_OBIS = new System.Windows.Forms.TextBox();
            this.cb_Chn2_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn1_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn3_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn4_active = new System.Windows.Forms.CheckBox();
            this.txt_Chn7_OBIS = new System.Windows.Forms.TextBox();
            this.txt_Chn2_OBIS = new System.Windows.Forms.TextBox();
            this.cb_Chn1_display = new System.Windows.Forms.ComboBox();
            this.cb_Chn8_display = new System.Windows.Forms.ComboBox();
            this.cb_Chn4_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn5_active = new System.Windows.Forms.CheckBox();
            this.txt_Chn6_OBIS = new System.Windows.Forms.TextBox();
            this.txt_Chn3_OBIS = new System.Windows.Forms.TextBox();
            this.ck_Chn8_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn7_display = new System.Windows.Forms.ComboBox();
            this.cb_Chn5_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn6_active = new System.Windows.Forms.CheckBox();
            this.txt_Chn5_OBIS = new System.Windows.Forms.TextBox();
            this.txt_Chn4_OBIS = new System.Windows.Forms.TextBox();
            this.ck_Chn7_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn6_display = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_cum = new System.Windows.Forms.RadioButton();
            this.rb_intv = new System.Windows.Forms.RadioButton();
            this.gb_size = new System.Windows.Forms.GroupBox();
            this.btn_setPeriod = new System.Windows.Forms.Button();
            this.cb_period = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.ud_period = new System.Windows.Forms.NumericUpDown();
            this.txt_billdata = new System.Windows.Forms.TextBox();
            this.lab_period = new System.Windows.Forms.Label();
            this.lab_capobj = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.pnl_CapObj.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_period)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonSaveToFile);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(722, 46);
            this.panel1.TabIndex = 4;
            // 
            // buttonSaveToFile
            // 
            this.buttonSaveToFile.Location = new System.Drawing.Point(16, 6);
            this.buttonSaveToFile.Name = "buttonSaveToFile";
            this.buttonSaveToFile.Size = new System.Drawing.Size(84, 31);
            this.buttonSaveToFile.TabIndex = 11;
            this.buttonSaveToFile.Text = "Save to file";
            this.buttonSaveToFile.UseVisualStyleBackColor = true;
            this.buttonSaveToFile.Click += new System.EventHandler(this.buttonSaveToFile_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(602, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ok.Location = new System.Drawing.Point(-56, 6);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(88, 38);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Visible = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(354, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(478, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_loadprofile);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(722, 519);
            this.tabControl1.TabIndex = 5;
            // 
            // tab_loadprofile
            // 
            this.tab_loadprofile.BackColor = System.Drawing.SystemColors.Control;
            this.tab_loadprofile.Controls.Add(this.label2);
            this.tab_loadprofile.Controls.Add(this.pnl_CapObj);
            this.tab_loadprofile.Controls.Add(this.groupBox2);
            this.tab_loadprofile.Controls.Add(this.gb_size);
            this.tab_loadprofile.Controls.Add(this.lab_capobj);
            this.tab_loadprofile.Controls.Add(this.label14);
            this.tab_loadprofile.Location = new System.Drawing.Point(4, 24);
            this.tab_loadprofile.Name = "tab_loadprofile";
            this.tab_loadprofile.Padding = new System.Windows.Forms.Padding(3);
            this.tab_loadprofile.Size = new System.Drawing.Size(714, 491);
            this.tab_loadprofile.TabIndex = 0;
            this.tab_loadprofile.Text = "Energy Load Profile";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(85, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 160;
            this.label2.Text = "Active ";
            // 
            // pnl_CapObj
            // 
            this.pnl_CapObj.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnl_CapObj.AutoScroll = true;
            this.pnl_CapObj.Controls.Add(this.ck_Chn2_active);
            this.pnl_CapObj.Controls.Add(this.ck_Chn3_active);
            this.pnl_CapObj.Controls.Add(this.txt_Chn8_OBIS);
            this.pnl_CapObj.Controls.Add(this.txt_Chn1_OBIS);
            this.pnl_CapObj.Controls.Add(this.cb_Chn2_display);
            this.pnl_CapObj.Controls.Add(this.ck_Chn1_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn3_display);
            this.pnl_CapObj.Controls.Add(this.ck_Chn4_active);
            this.pnl_CapObj.Controls.Add(this.txt_Chn7_OBIS);
            this.pnl_CapObj.Controls.Add(this.txt_Chn2_OBIS);
            this.pnl_CapObj.Controls.Add(this.cb_Chn1_display);
            this.pnl_CapObj.Controls.Add(this.cb_Chn8_display);
            this.pnl_CapObj.Controls.Add(this.cb_Chn4_display);
            this.pnl_CapObj.Controls.Add(this.ck_Chn5_active);
            this.pnl_CapObj.Controls.Add(this.txt_Chn6_OBIS);
            this.pnl_CapObj.Controls.Add(this.txt_Chn3_OBIS);
            this.pnl_CapObj.Controls.Add(this.ck_Chn8_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn7_display);
            this.pnl_CapObj.Controls.Add(this.cb_Chn5_display);
            this.pnl_CapObj.Controls.Add(this.ck_Chn6_active);
            this.pnl_CapObj.Controls.Add(this.txt_Chn5_OBIS);
            this.pnl_CapObj.Controls.Add(this.txt_Chn4_OBIS);
            this.pnl_CapObj.Controls.Add(this.ck_Chn7_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn6_display);
            this.pnl_CapObj.Location = new System.Drawing.Point(68, 54);
            this.pnl_CapObj.Name = "pnl_CapObj";
            this.pnl_CapObj.Size = new System.Drawing.Size(596, 312);
            this.pnl_CapObj.TabIndex = 190;
            // 
            // ck_Chn2_active
            // 
            this.ck_Chn2_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn2_active.AutoSize = true;
            this.ck_Chn2_active.Location = new System.Drawing.Point(20, 53);
            this.ck_Chn2_active.Name = "ck_Chn2_active";
            this.ck_Chn2_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn2_active.TabIndex = 2;
            this.ck_Chn2_active.Tag = "2";
            this.ck_Chn2_active.Text = "Channel 2";
            this.ck_Chn2_active.UseVisualStyleBackColor = true;
            this.ck_Chn2_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // ck_Chn3_active
            // 
            this.ck_Chn3_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn3_active.AutoSize = true;
            this.ck_Chn3_active.Location = new System.Drawing.Point(20, 91);
            this.ck_Chn3_active.Name = "ck_Chn3_active";
            this.ck_Chn3_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn3_active.TabIndex = 4;
            this.ck_Chn3_active.Tag = "3";
            this.ck_Chn3_active.Text = "Channel 3";
            this.ck_Chn3_active.UseVisualStyleBackColor = true;
            this.ck_Chn3_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // txt_Chn8_OBIS
            // 
            this.txt_Chn8_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn8_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn8_OBIS.Enabled = false;
            this.txt_Chn8_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn8_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn8_OBIS.Location = new System.Drawing.Point(426, 277);
            this.txt_Chn8_OBIS.Name = "txt_Chn8_OBIS";
            this.txt_Chn8_OBIS.ReadOnly = true;
            this.txt_Chn8_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn8_OBIS.TabIndex = 186;
            this.txt_Chn8_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Chn1_OBIS
            // 
            this.txt_Chn1_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn1_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn1_OBIS.Enabled = false;
            this.txt_Chn1_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn1_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn1_OBIS.Location = new System.Drawing.Point(426, 12);
            this.txt_Chn1_OBIS.Name = "txt_Chn1_OBIS";
            this.txt_Chn1_OBIS.ReadOnly = true;
            this.txt_Chn1_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn1_OBIS.TabIndex = 179;
            this.txt_Chn1_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cb_Chn2_display
            // 
            this.cb_Chn2_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn2_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn2_display.Enabled = false;
            this.cb_Chn2_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn2_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn2_display.FormattingEnabled = true;
            this.cb_Chn2_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn2_display.Location = new System.Drawing.Point(171, 49);
            this.cb_Chn2_display.Name = "cb_Chn2_display";
            this.cb_Chn2_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn2_display.TabIndex = 3;
            this.cb_Chn2_display.Tag = "2";
            this.cb_Chn2_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // ck_Chn1_active
            // 
            this.ck_Chn1_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn1_active.AutoSize = true;
            this.ck_Chn1_active.Location = new System.Drawing.Point(20, 15);
            this.ck_Chn1_active.Name = "ck_Chn1_active";
            this.ck_Chn1_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn1_active.TabIndex = 0;
            this.ck_Chn1_active.Tag = "1";
            this.ck_Chn1_active.Text = "Channel 1";
            this.ck_Chn1_active.UseVisualStyleBackColor = true;
            this.ck_Chn1_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // cb_Chn3_display
            // 
            this.cb_Chn3_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn3_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn3_display.Enabled = false;
            this.cb_Chn3_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn3_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn3_display.FormattingEnabled = true;
            this.cb_Chn3_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn3_display.Location = new System.Drawing.Point(171, 87);
            this.cb_Chn3_display.Name = "cb_Chn3_display";
            this.cb_Chn3_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn3_display.TabIndex = 5;
            this.cb_Chn3_display.Tag = "3";
            this.cb_Chn3_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // ck_Chn4_active
            // 
            this.ck_Chn4_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn4_active.AutoSize = true;
            this.ck_Chn4_active.Location = new System.Drawing.Point(20, 129);
            this.ck_Chn4_active.Name = "ck_Chn4_active";
            this.ck_Chn4_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn4_active.TabIndex = 6;
            this.ck_Chn4_active.Tag = "4";
            this.ck_Chn4_active.Text = "Channel 4";
            this.ck_Chn4_active.UseVisualStyleBackColor = true;
            this.ck_Chn4_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // txt_Chn7_OBIS
            // 
            this.txt_Chn7_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn7_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn7_OBIS.Enabled = false;
            this.txt_Chn7_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn7_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn7_OBIS.Location = new System.Drawing.Point(426, 240);
            this.txt_Chn7_OBIS.Name = "txt_Chn7_OBIS";
            this.txt_Chn7_OBIS.ReadOnly = true;
            this.txt_Chn7_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn7_OBIS.TabIndex = 185;
            this.txt_Chn7_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Chn2_OBIS
            // 
            this.txt_Chn2_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn2_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn2_OBIS.Enabled = false;
            this.txt_Chn2_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn2_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn2_OBIS.Location = new System.Drawing.Point(426, 50);
            this.txt_Chn2_OBIS.Name = "txt_Chn2_OBIS";
            this.txt_Chn2_OBIS.ReadOnly = true;
            this.txt_Chn2_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn2_OBIS.TabIndex = 180;
            this.txt_Chn2_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cb_Chn1_display
            // 
            this.cb_Chn1_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn1_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn1_display.Enabled = false;
            this.cb_Chn1_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn1_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn1_display.FormattingEnabled = true;
            this.cb_Chn1_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn1_display.Location = new System.Drawing.Point(171, 12);
            this.cb_Chn1_display.Name = "cb_Chn1_display";
            this.cb_Chn1_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn1_display.TabIndex = 1;
            this.cb_Chn1_display.Tag = "1";
            this.cb_Chn1_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // cb_Chn8_display
            // 
            this.cb_Chn8_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn8_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn8_display.Enabled = false;
            this.cb_Chn8_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn8_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn8_display.FormattingEnabled = true;
            this.cb_Chn8_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn8_display.Location = new System.Drawing.Point(171, 276);
            this.cb_Chn8_display.Name = "cb_Chn8_display";
            this.cb_Chn8_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn8_display.TabIndex = 15;
            this.cb_Chn8_display.Tag = "8";
            this.cb_Chn8_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // cb_Chn4_display
            // 
            this.cb_Chn4_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn4_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn4_display.Enabled = false;
            this.cb_Chn4_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn4_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn4_display.FormattingEnabled = true;
            this.cb_Chn4_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn4_display.Location = new System.Drawing.Point(171, 125);
            this.cb_Chn4_display.Name = "cb_Chn4_display";
            this.cb_Chn4_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn4_display.TabIndex = 7;
            this.cb_Chn4_display.Tag = "4";
            this.cb_Chn4_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // ck_Chn5_active
            // 
            this.ck_Chn5_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn5_active.AutoSize = true;
            this.ck_Chn5_active.Location = new System.Drawing.Point(20, 167);
            this.ck_Chn5_active.Name = "ck_Chn5_active";
            this.ck_Chn5_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn5_active.TabIndex = 8;
            this.ck_Chn5_active.Tag = "5";
            this.ck_Chn5_active.Text = "Channel 5";
            this.ck_Chn5_active.UseVisualStyleBackColor = true;
            this.ck_Chn5_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // txt_Chn6_OBIS
            // 
            this.txt_Chn6_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn6_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn6_OBIS.Enabled = false;
            this.txt_Chn6_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn6_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn6_OBIS.Location = new System.Drawing.Point(426, 202);
            this.txt_Chn6_OBIS.Name = "txt_Chn6_OBIS";
            this.txt_Chn6_OBIS.ReadOnly = true;
            this.txt_Chn6_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn6_OBIS.TabIndex = 184;
            this.txt_Chn6_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Chn3_OBIS
            // 
            this.txt_Chn3_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn3_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn3_OBIS.Enabled = false;
            this.txt_Chn3_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn3_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn3_OBIS.Location = new System.Drawing.Point(426, 88);
            this.txt_Chn3_OBIS.Name = "txt_Chn3_OBIS";
            this.txt_Chn3_OBIS.ReadOnly = true;
            this.txt_Chn3_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn3_OBIS.TabIndex = 181;
            this.txt_Chn3_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_Chn8_active
            // 
            this.ck_Chn8_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn8_active.AutoSize = true;
            this.ck_Chn8_active.Location = new System.Drawing.Point(20, 280);
            this.ck_Chn8_active.Name = "ck_Chn8_active";
            this.ck_Chn8_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn8_active.TabIndex = 14;
            this.ck_Chn8_active.Tag = "8";
            this.ck_Chn8_active.Text = "Channel 8";
            this.ck_Chn8_active.UseVisualStyleBackColor = true;
            this.ck_Chn8_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // cb_Chn7_display
            // 
            this.cb_Chn7_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn7_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn7_display.Enabled = false;
            this.cb_Chn7_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn7_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn7_display.FormattingEnabled = true;
            this.cb_Chn7_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn7_display.Location = new System.Drawing.Point(171, 239);
            this.cb_Chn7_display.Name = "cb_Chn7_display";
            this.cb_Chn7_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn7_display.TabIndex = 13;
            this.cb_Chn7_display.Tag = "7";
            this.cb_Chn7_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // cb_Chn5_display
            // 
            this.cb_Chn5_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn5_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn5_display.Enabled = false;
            this.cb_Chn5_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn5_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn5_display.FormattingEnabled = true;
            this.cb_Chn5_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn5_display.Location = new System.Drawing.Point(171, 163);
            this.cb_Chn5_display.Name = "cb_Chn5_display";
            this.cb_Chn5_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn5_display.TabIndex = 9;
            this.cb_Chn5_display.Tag = "5";
            this.cb_Chn5_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // ck_Chn6_active
            // 
            this.ck_Chn6_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn6_active.AutoSize = true;
            this.ck_Chn6_active.Location = new System.Drawing.Point(20, 205);
            this.ck_Chn6_active.Name = "ck_Chn6_active";
            this.ck_Chn6_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn6_active.TabIndex = 10;
            this.ck_Chn6_active.Tag = "6";
            this.ck_Chn6_active.Text = "Channel 6";
            this.ck_Chn6_active.UseVisualStyleBackColor = true;
            this.ck_Chn6_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // txt_Chn5_OBIS
            // 
            this.txt_Chn5_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn5_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn5_OBIS.Enabled = false;
            this.txt_Chn5_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn5_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn5_OBIS.Location = new System.Drawing.Point(426, 164);
            this.txt_Chn5_OBIS.Name = "txt_Chn5_OBIS";
            this.txt_Chn5_OBIS.ReadOnly = true;
            this.txt_Chn5_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn5_OBIS.TabIndex = 183;
            this.txt_Chn5_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Chn4_OBIS
            // 
            this.txt_Chn4_OBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Chn4_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn4_OBIS.Enabled = false;
            this.txt_Chn4_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn4_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn4_OBIS.Location = new System.Drawing.Point(426, 126);
            this.txt_Chn4_OBIS.Name = "txt_Chn4_OBIS";
            this.txt_Chn4_OBIS.ReadOnly = true;
            this.txt_Chn4_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn4_OBIS.TabIndex = 182;
            this.txt_Chn4_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_Chn7_active
            // 
            this.ck_Chn7_active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Chn7_active.AutoSize = true;
            this.ck_Chn7_active.Location = new System.Drawing.Point(20, 243);
            this.ck_Chn7_active.Name = "ck_Chn7_active";
            this.ck_Chn7_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn7_active.TabIndex = 12;
            this.ck_Chn7_active.Tag = "7";
            this.ck_Chn7_active.Text = "Channel 7";
            this.ck_Chn7_active.UseVisualStyleBackColor = true;
            this.ck_Chn7_active.CheckedChanged += new System.EventHandler(this.ck_Chn1_active_CheckedChanged);
            // 
            // cb_Chn6_display
            // 
            this.cb_Chn6_display.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_Chn6_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn6_display.Enabled = false;
            this.cb_Chn6_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn6_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn6_display.FormattingEnabled = true;
            this.cb_Chn6_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn6_display.Location = new System.Drawing.Point(171, 201);
            this.cb_Chn6_display.Name = "cb_Chn6_display";
            this.cb_Chn6_display.Size = new System.Drawing.Size(199, 24);
            this.cb_Chn6_display.TabIndex = 11;
            this.cb_Chn6_display.Tag = "6";
            this.cb_Chn6_display.SelectedIndexChanged += new System.EventHandler(this.cb_Chn1_display_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.rb_cum);
            this.groupBox2.Controls.Add(this.rb_intv);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(596, 410);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(192, 75);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Load profile storing mode";
            this.groupBox2.Visible = false;
            // 
            // rb_cum
            // 
            this.rb_cum.Location = new System.Drawing.Point(19, 48);
            this.rb_cum.Name = "rb_cum";
            this.rb_cum.Size = new System.Drawing.Size(161, 24);
            this.rb_cum.TabIndex = 2;
            this.rb_cum.Text = "Energy register values";
            this.rb_cum.UseVisualStyleBackColor = true;
            this.rb_cum.CheckedChanged += new System.EventHandler(this.rb_cum_CheckedChanged);
            // 
            // rb_intv
            // 
            this.rb_intv.Checked = true;
            this.rb_intv.Location = new System.Drawing.Point(19, 18);
            this.rb_intv.Name = "rb_intv";
            this.rb_intv.Size = new System.Drawing.Size(161, 24);
            this.rb_intv.TabIndex = 1;
            this.rb_intv.TabStop = true;
            this.rb_intv.Text = "Energy per measuring period\r\n";
            this.rb_intv.UseVisualStyleBackColor = true;
            // 
            // gb_size
            // 
            this.gb_size.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_size.Controls.Add(this.btn_setPeriod);
            this.gb_size.Controls.Add(this.cb_period);
            this.gb_size.Controls.Add(this.label25);
            this.gb_size.Controls.Add(this.ud_period);
            this.gb_size.Controls.Add(this.txt_billdata);
            this.gb_size.Controls.Add(this.lab_period);
            this.gb_size.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_size.Location = new System.Drawing.Point(81, 372);
            this.gb_size.Name = "gb_size";
            this.gb_size.Size = new System.Drawing.Size(442, 90);
            this.gb_size.TabIndex = 189;
            this.gb_size.TabStop = false;
            this.gb_size.Text = "Capture period";
            // 
            // btn_setPeriod
            // 
            this.btn_setPeriod.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_setPeriod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setPeriod.Location = new System.Drawing.Point(333, 22);
            this.btn_setPeriod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setPeriod.Name = "btn_setPeriod";
            this.btn_setPeriod.Size = new System.Drawing.Size(83, 31);
            this.btn_setPeriod.TabIndex = 1;
            this.btn_setPeriod.Text = "Set";
            this.btn_setPeriod.UseVisualStyleBackColor = true;
            this.btn_setPeriod.Click += new System.EventHandler(this.btn_setPeriod_Click);
            // 
            // cb_period
            // 
            this.cb_period.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_period.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_period.FormattingEnabled = true;
            this.cb_period.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "10",
            "12",
            "15",
            "20",
            "30",
            "60"});
            this.cb_period.Location = new System.Drawing.Point(218, 25);
            this.cb_period.Name = "cb_period";
            this.cb_period.Size = new System.Drawing.Size(88, 24);
            this.cb_period.TabIndex = 0;
            this.cb_period.SelectedIndexChanged += new System.EventHandler(this.cb_period_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(38, 57);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(118, 16);
            this.label25.TabIndex = 0;
            this.label25.Text = "Days of load profile";
            // 
            // ud_period
            // 
            this.ud_period.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ud_period.Location = new System.Drawing.Point(362, -151);
            this.ud_period.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ud_period.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_period.Name = "ud_period";
            this.ud_period.Size = new System.Drawing.Size(88, 22);
            this.ud_period.TabIndex = 12;
            this.ud_period.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ud_period.Visible = false;
            this.ud_period.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // txt_billdata
            // 
            this.txt_billdata.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_billdata.BackColor = System.Drawing.SystemColors.Control;
            this.txt_billdata.Location = new System.Drawing.Point(218, 57);
            this.txt_billdata.Name = "txt_billdata";
            this.txt_billdata.Size = new System.Drawing.Size(88, 22);
            this.txt_billdata.TabIndex = 1;
            this.txt_billdata.Text = "260";
            this.txt_billdata.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lab_period
            // 
            this.lab_period.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_period.AutoSize = true;
            this.lab_period.Location = new System.Drawing.Point(38, 29);
            this.lab_period.Name = "lab_period";
            this.lab_period.Size = new System.Drawing.Size(136, 16);
            this.lab_period.TabIndex = 11;
            this.lab_period.Text = "Measuring period(min)";
            // 
            // lab_capobj
            // 
            this.lab_capobj.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_capobj.AutoSize = true;
            this.lab_capobj.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_capobj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_capobj.Location = new System.Drawing.Point(274, 31);
            this.lab_capobj.Name = "lab_capobj";
            this.lab_capobj.Size = new System.Drawing.Size(113, 18);
            this.lab_capobj.TabIndex = 177;
            this.lab_capobj.Text = "Capture object";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(491, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(142, 18);
            this.label14.TabIndex = 178;
            this.label14.Text = "OBIS code number";
            // 
            // LoadProfileParamForm
            // 
            this.AcceptButton = this.btn_read;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoadProfileParamForm";
            this.Text = "LoadProfileParamForm";
            this.Load += new System.EventHandler(this.LoadProfileParamForm_Load);
            this.Leave += new System.EventHandler(this.LoadProfileParamForm_Leave);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_loadprofile.ResumeLayout(false);
            this.tab_loadprofile.PerformLayout();
            this.pnl_CapObj.ResumeLayout(false);
            this.pnl_CapObj.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_period)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
