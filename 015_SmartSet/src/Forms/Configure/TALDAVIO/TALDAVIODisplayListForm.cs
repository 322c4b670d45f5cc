/*
 * Adds an Other tab to the Pakistan display-list form for reading and writing two unsigned meter
 * registers over a DLMS connection: a scrolling display time and a button display time. Each
 * register is wrapped in a ConfigureClass that the constructor builds with its OBIS code. Each
 * per-item button handler wraps a Read or Set helper between Global.Start and Global.End, and
 * shows any exception as error status. The form's shared Read and Set buttons run both items in
 * turn, but only when the Other tab is selected.
 */
using System;
using System.Windows.Forms;
using BLL;
using AuthorizeDBAccess;

namespace SmartSet.Forms.Configure.TALDAVIO
{
    public partial class TALDAVIODisplayListForm : PakistanDisplayListForm
    {
        /// <summary>
        /// These wrappers are created only by the DLMS constructor. With the parameterless
        /// constructor they stay null, and every Read or Set helper returns false without
        /// contacting the meter.
        /// </summary>
        ConfigureClass scrollDisplayTime;
        ConfigureClass buttonDisplayTime;

        public TALDAVIODisplayListForm()
        {
            InitializeComponent();
        }

        public TALDAVIODisplayListForm(DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
            InitializeComponent();

            // Both registers use the unsigned register type, and each OBIS string is stored in
            // oBis in the hex form returned by OBISCode2Hex.
            scrollDisplayTime = new ConfigureClass(new Register_Unsigned());
            scrollDisplayTime.oBis = Common.Common.OBISCode2Hex("1.0.94.98.33.255");

            buttonDisplayTime = new ConfigureClass(new Register_Unsigned());
            buttonDisplayTime.oBis = Common.Common.OBISCode2Hex("1.0.94.98.34.255");
        }


        private void btn_ReadScrollDisplayTime_Click(object sender, EventArgs e)
        {
            // The finally block makes sure End runs even when the read throws, and the catch turns
            // any exception into error status instead of letting it propagate.
            Global.Start(sender as Button, this);
            try
            {
                ReadScrollDisplayTime();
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
        /// Returns true only when ReadItem yields a non-null value, which is then shown in the
        /// spinner. A null result reports failure together with the DLMS layer's error message. A
        /// missing wrapper or connection returns false and shows no status text.
        /// </summary>
        bool ReadScrollDisplayTime()
        {
            if (scrollDisplayTime != null && dlmsOper != null)
            {
                object readed = scrollDisplayTime.ReadItem(dlmsOper);
                if (readed != null)
                {
                    ShowScrollDisplayTime(readed);
                    ShowStatusText(Const.S_Read + lab_ScrollDisplayTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + lab_ScrollDisplayTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }



        /// <summary>
        /// A null value leaves the spinner unchanged; otherwise its text is replaced with the
        /// value's string form.
        /// </summary>
        void ShowScrollDisplayTime(object obj)
        {
            if (obj != null)
            {
                ud_ScrollDisplayTime.Text = obj.ToString();
            }
        }


        private void btn_SetScrollDisplayTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetScrollDisplayTime();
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
        /// Copies the spinner value into objValue before SetItem writes it. The status line names
        /// the item by the label's text.
        /// </summary>
        bool SetScrollDisplayTime()
        {
            if (scrollDisplayTime != null)
            {
                scrollDisplayTime.objValue = ud_ScrollDisplayTime.Value;
                if (scrollDisplayTime.SetItem(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ScrollDisplayTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Set + lab_ScrollDisplayTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void btn_ReadButtonDisplayTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadButtonDisplayTime();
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

        bool ReadButtonDisplayTime()
        {
            if (buttonDisplayTime != null && dlmsOper != null)
            {
                object readed = buttonDisplayTime.ReadItem(dlmsOper);
                if (readed != null)
                {
                    ShowButtonDisplayTime(readed);
                    ShowStatusText(Const.S_Read + lab_ButtonDisplayTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + lab_ButtonDisplayTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        void ShowButtonDisplayTime(object obj)
        {
            if (obj != null)
            {
                ud_ButtonDisplayTime.Text = obj.ToString();
            }
        }

        private void btn_SetButtonDisplayTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetButtonDisplayTime();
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
        /// Follows the same pattern as the scroll setter, but passes the spinner value as a string.
        /// </summary>
        bool SetButtonDisplayTime()
        {
            if (buttonDisplayTime != null && dlmsOper != null)
            {
                buttonDisplayTime.objValue = ud_ButtonDisplayTime.Value.ToString();
                if (buttonDisplayTime.SetItem(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ButtonDisplayTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Set + lab_ButtonDisplayTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Reuses the per-item handlers and passes the shared Read button as sender, so Start and
        /// End act on that button. Because each handler catches its own exceptions, a failed scroll
        /// read does not stop the button read.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_Other)
            {
                btn_ReadScrollDisplayTime_Click(sender, e);
                btn_ReadButtonDisplayTime_Click(sender, e);
            }
        }

        /// <summary>
        /// Writes both items in the same order, with each item's errors kept separate as in the
        /// Read button. Nothing happens unless the Other tab is active.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_Other)
            {
                btn_SetScrollDisplayTime_Click(sender, e);
                btn_SetButtonDisplayTime_Click(sender, e);
            }
        }

        /// <summary>
        /// Returns a fixed count of 20 to the base form through this override.
        /// </summary>
        protected override int ScrollDisplayCount()
        {
            return 20;
        }

        /// <summary>
        /// Returns a fixed count of 50 to the base form for the button list.
        /// </summary>
        protected override int ButtonDisplayCount()
        {
            return 50;
        }
    }
}
