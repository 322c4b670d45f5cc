/*
 * Extends an eight-channel load-profile form to sixteen channels by adding channels 9 to 16. Each
 * new channel is a row of three controls: an "active" checkbox, a display combo box and a
 * read-only OBIS text box, each tagged "9" to "16". The full constructor subscribes the new
 * controls to the base form's channel 1 handlers. The overridden hooks then serve channels 9 to
 * 16: CheckOtherChannel enables a channel's row, FillOtherCapObjs appends its capture object, and
 * PopulateOtherChn stores its selected index. On load, channels 14 to 16 are hidden for the
 * Diamond meter subtype.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Melsazo.DLMS;
using SmartSet.Forms.TUNA;
using BLL;
using OBISCodeControlLib;

namespace SmartSet.UserOriented.Tuna
{
    /// <summary>
    /// 台体电能表负荷曲线（TP表）
    /// </summary>
    public partial class TunaTPLoadProfileParamForm : TunaLoadProfileConfigForm
    {
        /// <summary>
        /// Builds the controls without calling InitMethod, so the checkboxes and combo boxes for
        /// channels 9 to 16 get no event handlers when the form is created this way.
        /// </summary>
        public TunaTPLoadProfileParamForm()
        {
            InitializeComponent();
        }

        #region   变量和方法
        /// <summary>
        /// InitMethod must run after InitializeComponent, because the controls it subscribes to are
        /// only created there; reversing the calls would dereference null fields.
        /// </summary>
        public TunaTPLoadProfileParamForm(DLMSOperator _dlmsoper, SmartSet.Forms.LoadProfileExtend _loadprofile)
            : base(_dlmsoper, _loadprofile)
        {
            InitializeComponent();
            InitMethod();
        }

        /// <summary>
        /// 重新绑定方法
        /// </summary>
        private void InitMethod()
        {
            // The extra channels have no handlers of their own and reuse the base form's channel 1
            // handlers. The controls on each row differ only by their Tag value, "9" to "16".
            ck_Chn9_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);
            ck_Chn10_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);
            ck_Chn11_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);
            ck_Chn12_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);
            ck_Chn13_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);
            ck_Chn14_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);
            ck_Chn15_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);
            ck_Chn16_active.CheckedChanged += new EventHandler(ck_Chn1_active_CheckedChanged);

            cb_Chn9_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
            cb_Chn10_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
            cb_Chn11_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
            cb_Chn12_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
            cb_Chn13_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
            cb_Chn14_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
            cb_Chn15_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
            cb_Chn16_display.SelectedIndexChanged += new EventHandler(cb_Chn1_display_SelectedIndexChanged);
        }

        #endregion

        #region   事件

        /// <summary>
        /// 获取通道个数
        /// </summary>
        /// <returns></returns>
        protected override int GetChannelNumber()
        {
            // Fixed at 16 for every meter subtype, including Diamond, where Load hides channels 14
            // to 16.
            return 16;
        }

        /// <summary>
        /// Appends in fixed order, channel 9 through 16, after whatever entries the caller already
        /// put in the list. A channel is skipped if it is unchecked, if its combo box has no
        /// selection (-1), or if the mapped OBIS is null or empty. For example, with 9 and 11
        /// checked and selected and 10 unchecked, the list grows by two entries, 9 then 11.
        /// </summary>
        protected override void FillOtherCapObjs(List<Melsazo.DLMS.CaptureObject> capobjs)
        {
            if (ck_Chn9_active.Checked && cb_Chn9_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn9_display);
                // A selection whose capture object carries no OBIS code is dropped silently
                // instead of being added to the list.
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }

            if (ck_Chn10_active.Checked && cb_Chn10_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn10_display);
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }

            if (ck_Chn11_active.Checked && cb_Chn11_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn11_display);
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }

            if (ck_Chn12_active.Checked && cb_Chn12_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn12_display);
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }

            if (ck_Chn13_active.Checked && cb_Chn13_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn13_display);
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }

            if (ck_Chn14_active.Checked && cb_Chn14_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn14_display);
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }

            if (ck_Chn15_active.Checked && cb_Chn15_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn15_display);
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }

            if (ck_Chn16_active.Checked && cb_Chn16_display.SelectedIndex != -1)
            {
                CaptureObject capobj = GetSelectedCapObj(cb_Chn16_display);
                if (!string.IsNullOrEmpty(capobj.OBIS))
                {
                    capobjs.Add(capobj);
                }
            }
        }

        /// <summary>
        /// Uses chn to pick one of the eight rows. It hands back that row's OBIS text box through
        /// tb and sets the text box and combo box Enabled to match the checkbox. If chk is null or
        /// chn is outside 9 to 16, nothing changes and tb keeps the caller's value.
        /// </summary>
        protected override void CheckOtherChannel(ref TextBox tb, int chn, CheckBox chk)
        {
            if (chk != null)
            {
                switch (chn)
                {
                    case 9:
                        this.txt_Chn9_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn9_OBIS;
                        this.cb_Chn9_display.Enabled = chk.Checked;
                        // A default selection is applied only when the channel is being checked.
                        // Unchecking disables the row but keeps its last selection;
                        // FillOtherCapObjs and PopulateOtherChn still ignore that row because they
                        // test Checked first.
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn9_display);
                        }
                        break;
                    case 10:
                        this.txt_Chn10_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn10_OBIS;
                        this.cb_Chn10_display.Enabled = chk.Checked;
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn10_display);
                        }
                        break;
                    case 11:
                        this.txt_Chn11_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn11_OBIS;
                        this.cb_Chn11_display.Enabled = chk.Checked;
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn11_display);
                        }
                        break;
                    case 12:
                        this.txt_Chn12_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn12_OBIS;
                        this.cb_Chn12_display.Enabled = chk.Checked;
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn12_display);
                        }
                        break;
                    case 13:
                        this.txt_Chn13_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn13_OBIS;
                        this.cb_Chn13_display.Enabled = chk.Checked;
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn13_display);
                        }
                        break;
                    case 14:
                        this.txt_Chn14_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn14_OBIS;
                        this.cb_Chn14_display.Enabled = chk.Checked;
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn14_display);
                        }
                        break;
                    case 15:
                        this.txt_Chn15_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn15_OBIS;
                        this.cb_Chn15_display.Enabled = chk.Checked;
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn15_display);
                        }
                        break;
                    case 16:
                        this.txt_Chn16_OBIS.Enabled = chk.Checked;
                        tb = this.txt_Chn16_OBIS;
                        this.cb_Chn16_display.Enabled = chk.Checked;
                        if (chk.Checked)
                        {
                            Global.DefSelFirstChn(cb_Chn16_display);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
        #region   读取通道
        /// <summary>
        /// 读取通道
        /// </summary>
        /// <param name="chn"></param>
        protected override void PopulateOtherChn(ref int[] chn)
        {
            // Each upper-bound test keeps the write inside the array: "> 7" means the length is at
            // least 9, so index 8 exists. An array of length 12 has upper bound 11, so channels 9
            // to 12 fill indexes 8 to 11 and channels 13 to 16 are skipped. Unchecked channels
            // leave their slot untouched, and a checked channel with no selection writes -1.
            if (ck_Chn9_active.Checked && chn.GetUpperBound(0) > 7)
            {
                chn[8] = cb_Chn9_display.SelectedIndex;
            }

            if (ck_Chn10_active.Checked && chn.GetUpperBound(0) > 8)
            {
                chn[9] = cb_Chn10_display.SelectedIndex;
            }

            if (ck_Chn11_active.Checked && chn.GetUpperBound(0) > 9)
            {
                chn[10] = cb_Chn11_display.SelectedIndex;
            }

            if (ck_Chn12_active.Checked && chn.GetUpperBound(0) > 10)
            {
                chn[11] = cb_Chn12_display.SelectedIndex;
            }

            if (ck_Chn13_active.Checked && chn.GetUpperBound(0) > 11)
            {
                chn[12] = cb_Chn13_display.SelectedIndex;
            }

            if (ck_Chn14_active.Checked && chn.GetUpperBound(0) > 12)
            {
                chn[13] = cb_Chn14_display.SelectedIndex;
            }

            if (ck_Chn15_active.Checked && chn.GetUpperBound(0) > 13)
            {
                chn[14] = cb_Chn15_display.SelectedIndex;
            }

            if (ck_Chn16_active.Checked && chn.GetUpperBound(0) > 14)
            {
                chn[15] = cb_Chn16_display.SelectedIndex;
            }
        }
        #endregion
        /// <summary>
        /// 页面初始化
        /// </summary>
        private void TunaTPLoadProfileParamForm_Load(object sender, EventArgs e)
        {
            // Only Visible is changed. The Checked state, Enabled state and selections of channels
            // 14 to 16 are left as they are, and GetChannelNumber still reports 16.
            if (Global.meterSubType == SmartSet.EN_MeterSubType.ms_Diamond)
            {
                ck_Chn14_active.Visible = false;
                cb_Chn14_display.Visible = false;
                txt_Chn14_OBIS.Visible = false;
                ck_Chn15_active.Visible = false;
                cb_Chn15_display.Visible = false;
                txt_Chn15_OBIS.Visible = false;
                ck_Chn16_active.Visible = false;
                cb_Chn16_display.Visible = false;
                txt_Chn16_OBIS.Visible = false;
            }
        }
    }
}
