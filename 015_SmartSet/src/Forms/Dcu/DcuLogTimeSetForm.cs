/*
 * Reads and writes three manufacturer-specific settings on a data concentrator through a DLMS
 * operator: ftp_log_time, get_log_rang and ftp_connect_info. All three use the same OBIS code
 * 0.0.96.51.0.255 with attribute 1, and the name string passed to ReadDcuManufacture or
 * WriteDcuManufacture picks the item. Per-item Read/Set buttons and the inherited combined
 * Read/Set buttons call the same helper methods, each bracketed by Global.Start/Global.End, and
 * any exception is shown as status text. ReciveMessage is a separate batch path that does not use
 * the controls. Its Read and Import cases fill the FTP_* fields, and its Set and Export cases
 * consume them, so those fields carry values from one message to the next.
 */
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Dcu
{
    public class DcuLogTimeSetForm : Read.TabPageForm
    {
        /// <summary>
        /// DLMS access object used by every helper. It stays null when the parameterless
        /// constructor is used; the Read helpers then report "dlmsOper is null" and the Set helpers
        /// skip the device call.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Start of the ftp_log_time window used by the batch path. ReciveMessage Read fills it
        /// from the device and Import fills it from XML; Set and Export read it.
        /// </summary>
        Melsazo.DLMS.CustomDateTime FTP_Log_Time_Start;
        /// <summary>
        /// End of the ftp_log_time window, filled and consumed by the same ReciveMessage cases as
        /// FTP_Log_Time_Start.
        /// </summary>
        Melsazo.DLMS.CustomDateTime FTP_Log_Time_End;
        /// <summary>
        /// ftp_connect_info held as text for the batch path. Read stores only "0" or "1" here,
        /// Import stores whatever the XML Value attribute holds, and Set parses it back into a
        /// ushort.
        /// </summary>
        string FTP_Connect_Info;

        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_EndDate;
        private System.Windows.Forms.Label label1;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_BeginDate;
        private System.Windows.Forms.Label lab_BeginDate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbftp_connect_info0;
        private System.Windows.Forms.RadioButton rbftp_connect_info1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_get_log_rang_BeginDate;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_get_log_rang_EndDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnftp_connect_info_Set;
        private System.Windows.Forms.Button btnftp_connect_info_Read;
        private System.Windows.Forms.Button btnget_log_rang_Set;
        private System.Windows.Forms.Button btnftp_log_time_Set;
        private System.Windows.Forms.Button btnftp_log_time_Read;
        private System.Windows.Forms.Button btnget_log_rang_Read;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DcuLogTimeSetForm()
        {
            // Builds the controls only; dlmsOper stays null, so this instance cannot reach a
            // device.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the operator and seeds default windows: ftp_log_time runs from today to today
        /// plus 7 days, and get_log_rang runs from today minus 7 days to today.
        /// </summary>
        public DcuLogTimeSetForm(BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;

            // Year is padded to four digits and month and day to two, so month 3 becomes "03". Day
            // of week is "FF", which in the DLMS date-time encoding marks the field as not
            // specified, and the time is 00:00:00.
            cdt_BeginDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(DateTime.Now.Year.ToString("d4"), DateTime.Now.Month.ToString("d2"), DateTime.Now.Day.ToString("d2"), "FF", "00", "00", "00");

            // AddDays handles month and year rollover, so a start on day 28 of a 30-day month
            // gives an end date of day 5 of the next month.
            cdt_EndDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(DateTime.Now.AddDays(7).Year.ToString("d4"), DateTime.Now.AddDays(7).Month.ToString("d2"), DateTime.Now.AddDays(7).Day.ToString("d2"), "FF", "00", "00", "00");

            cdt_get_log_rang_BeginDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(DateTime.Now.AddDays(-7).Year.ToString("d4"), DateTime.Now.AddDays(-7).Month.ToString("d2"), DateTime.Now.AddDays(-7).Day.ToString("d2"), "FF", "00", "00", "00");

            cdt_get_log_rang_EndDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(DateTime.Now.Year.ToString("d4"), DateTime.Now.Month.ToString("d2"), DateTime.Now.Day.ToString("d2"), "FF", "00", "00", "00");

        }

        /// <summary>
        /// Combined Read reads all three items in a fixed order. Each helper shows its own failure
        /// and returns false, and that result is ignored, so a failed read does not stop the next
        /// one. An exception does stop the remaining reads.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Read_Log_Time();
                Read_get_log_rang();
                Read_ftp_connect_info();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Always passes the inherited btn_read rather than sender, so Global.End acts on
                // the combined Read button.
                Global.End(btn_read, this);
            }

        }

        /// <summary>
        /// Returns true only when the device read succeeds; it returns false both on a DLMS failure
        /// and when dlmsOper is null. The reply is Log_Time XML, and each of its two octet-string
        /// date-times is converted and copied field by field into the ftp_log_time controls. Parse
        /// errors are not caught here and reach the caller's catch block.
        /// </summary>
        bool Read_Log_Time()
        {
            bool b = false;
            if (dlmsOper != null)
            {
                ShowStatusText("Read ftp_log_time ...", en_state.en_tip);
                // OBIS code and attribute live on shared ClassData, so every helper sets them
                // again before its own call instead of relying on what the previous call left
                // there.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                string str = "";
                b = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("ftp_log_time", ref str);
                if (b)
                {
                    Melsazo.DLMS.Log_Time _log = Melsazo.DLMS.Log_Time.LoadFromXml(str);
                    Melsazo.DLMS.CustomDateTime _date = Global.OctStringToCustomDateTime(_log.log_start_datetime);
                    // The day of week shown comes from the device value, while the Set helpers
                    // always send "FF" in its place.
                    cdt_BeginDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(_date.Year, _date.Month, _date.Dayofmonth, _date.Dayofweek, _date.Hour, _date.Minute, _date.Seconds);

                    _date = Global.OctStringToCustomDateTime(_log.log_end_datetime);
                    cdt_EndDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(_date.Year, _date.Month, _date.Dayofmonth, _date.Dayofweek, _date.Hour, _date.Minute, _date.Seconds);

                    ShowStatusText("Read ftp_log_time ok.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read ftp_log_time Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }

            return b;
        }

        /// <summary>
        /// Writes both ftp_log_time controls to the device as one Log_Time XML value. b starts
        /// true, so when dlmsOper is null the method returns true without showing any status,
        /// unlike the Read helpers.
        /// </summary>
        bool Set_Log_Time()
        {
            bool b = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                Melsazo.DLMS.Log_Time _log = new Melsazo.DLMS.Log_Time();
                // Year, month, day and time strings are taken from the control as they are, and
                // day of week is forced to "FF". ToString yields the date-time text stored in
                // log_start_datetime.
                _log.log_start_datetime = new Melsazo.DLMS.CustomDateTime(cdt_BeginDate.CustomDateTime.Year, cdt_BeginDate.CustomDateTime.Month,
                    cdt_BeginDate.CustomDateTime.Dayofmonth, "FF", cdt_BeginDate.CustomDateTime.Hour, cdt_BeginDate.CustomDateTime.Minute, cdt_BeginDate.CustomDateTime.Seconds).ToString();
                _log.log_end_datetime = new Melsazo.DLMS.CustomDateTime(cdt_EndDate.CustomDateTime.Year, cdt_EndDate.CustomDateTime.Month,
                    cdt_EndDate.CustomDateTime.Dayofmonth, "FF", cdt_EndDate.CustomDateTime.Hour, cdt_EndDate.CustomDateTime.Minute, cdt_EndDate.CustomDateTime.Seconds).ToString();

                // Sent as a Complex register holding the XML from Log_Time.ToXmlString. On failure
                // the method shows Const.S_Fail and returns false; on success it shows
                // Const.S_Succ.
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("ftp_log_time", Melsazo.DLMS.RegisterType.Complex, Melsazo.DLMS.Log_Time.ToXmlString(_log)))
                {
                    b = false;
                    ShowStatusText("Set ftp_log_time " + Const.S_Fail, en_state.en_error);
                    return b;
                }
                else
                {
                    b = true;
                    this.ShowStatusText("Set ftp_log_time " + Const.S_Succ);
                }
            }

            return b;
        }

        /// <summary>
        /// Combined Set writes ftp_log_time, then get_log_rang, then ftp_connect_info. The results
        /// are ignored, so one failed write does not prevent the later writes; only an exception
        /// stops the sequence.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Set_Log_Time();
                get_log_rang_Set();
                Set_ftp_connect_info();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Like the Read handler, this always ends on the inherited btn_Set button.
                Global.End(btn_Set, this);
            }
        }

        /// <summary>
        /// The per-item handlers share one pattern: start with the clicked button, run one helper,
        /// show any exception, and end with that item's own button.
        /// </summary>
        private void btnftp_log_time_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Read_Log_Time();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnftp_log_time_Read, this);
            }
        }

        private void btnftp_log_time_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Set_Log_Time();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnftp_log_time_Set, this);
            }
        }

        /// <summary>
        /// get_log_rang is written with its own button but has no visible per-item Read button,
        /// because btnget_log_rang_Read is hidden in the layout.
        /// </summary>
        private void btnget_log_rang_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                get_log_rang_Set();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnget_log_rang_Set, this);
            }
        }

        /// <summary>
        /// Same steps as Set_Log_Time, but it uses the get_log_rang controls and the item name
        /// "get_log_rang". The same Log_Time XML shape carries the window, with day of week forced
        /// to "FF".
        /// </summary>
        bool get_log_rang_Set()
        {
            bool b = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                Melsazo.DLMS.Log_Time _log = new Melsazo.DLMS.Log_Time();
                _log.log_start_datetime = new Melsazo.DLMS.CustomDateTime(cdt_get_log_rang_BeginDate.CustomDateTime.Year, cdt_get_log_rang_BeginDate.CustomDateTime.Month,
                    cdt_get_log_rang_BeginDate.CustomDateTime.Dayofmonth, "FF", cdt_get_log_rang_BeginDate.CustomDateTime.Hour, cdt_get_log_rang_BeginDate.CustomDateTime.Minute, cdt_get_log_rang_BeginDate.CustomDateTime.Seconds).ToString();
                _log.log_end_datetime = new Melsazo.DLMS.CustomDateTime(cdt_get_log_rang_EndDate.CustomDateTime.Year, cdt_get_log_rang_EndDate.CustomDateTime.Month,
                    cdt_get_log_rang_EndDate.CustomDateTime.Dayofmonth, "FF", cdt_get_log_rang_EndDate.CustomDateTime.Hour, cdt_get_log_rang_EndDate.CustomDateTime.Minute, cdt_get_log_rang_EndDate.CustomDateTime.Seconds).ToString();

                // Only the item name and the source controls differ from the ftp_log_time write;
                // the register type and XML format are the same.
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("get_log_rang", Melsazo.DLMS.RegisterType.Complex, Melsazo.DLMS.Log_Time.ToXmlString(_log)))
                {
                    b = false;
                    ShowStatusText("Set get_log_rang " + Const.S_Fail, en_state.en_error);
                    return b;
                }
                else
                {
                    b = true;
                    this.ShowStatusText("Set get_log_rang " + Const.S_Succ);
                }
            }

            return b;
        }

        /// <summary>
        /// Reads ftp_connect_info on its own and updates the radio buttons.
        /// </summary>
        private void btnftp_connect_info_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Read_ftp_connect_info();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnftp_connect_info_Read, this);
            }
        }


        /// <summary>
        /// The return value reflects only whether the device read succeeded. A reply that is not an
        /// integer throws in Convert.ToInt32, which the local catch turns into a "Failed:" status
        /// while b stays true. An empty string also throws there.
        /// </summary>
        bool Read_ftp_connect_info()
        {
            bool b = false;
            if (dlmsOper != null)
            {
                ShowStatusText("Read ftp_connect_info ...", en_state.en_tip);
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                string str = "";
                b = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("ftp_connect_info", ref str);
                if (b)
                {
                    try
                    {
                        int _value = Convert.ToInt32(str);
                        // Integers other than 0 and 1 are reported with their value but leave both
                        // radio buttons as they were. For example, a reply of "2" shows "Read
                        // ftp_connect_info OK.Value=2" and changes nothing.
                        if (_value < 0 || _value > 1)
                        {
                            ShowStatusText("Read ftp_connect_info OK.Value=" + _value, en_state.en_normal);
                        }
                        else
                        {
                            // Past the range check the value is 0 or 1, so exactly one of these
                            // branches checks its radio button. Both buttons share panel2, so
                            // checking one unchecks the other.
                            if (_value == 0)
                            {
                                rbftp_connect_info0.Checked = true;
                            }
                            else if (_value == 1)
                            {
                                rbftp_connect_info1.Checked = true;
                            }

                            ShowStatusText("Read ftp_connect_info ok.", en_state.en_normal);
                        }

                   
                    }
                    catch (Exception e)
                    {
                        ShowStatusText("Failed:" + e.Message, en_state.en_error);
                    }
                }
                else
                {
                    ShowStatusText("Read ftp_connect_info Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }

            return b;
        }

        /// <summary>
        /// Writes the ftp_connect_info choice from the radio buttons.
        /// </summary>
        private void btnftp_connect_info_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Set_ftp_connect_info();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnftp_connect_info_Set, this);
            }
        }

        /// <summary>
        /// Same null handling as the other Set helpers: it returns true without a status message
        /// when dlmsOper is null.
        /// </summary>
        bool Set_ftp_connect_info()
        {
            bool b = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                // Defaults to 0, so 0 is written unless rbftp_connect_info1 is checked, including
                // when neither button is checked.
                ushort _info = 0;
                if (rbftp_connect_info1.Checked)
                {
                    _info = 1;
                }

                // Sent as a LongUnsigned register using four uppercase hex digits, so 1 becomes
                // "0001" and 0 becomes "0000".
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("ftp_connect_info", Melsazo.DLMS.RegisterType.LongUnsigned, _info.ToString("X4")))
                {
                    b = false;
                    ShowStatusText("Set ftp_connect_info " + Const.S_Fail, en_state.en_error);
                    return b;
                }
                else
                {
                    b = true;
                    this.ShowStatusText("Set ftp_connect_info " + Const.S_Succ);
                }
            }

            return b;
        }

        /// <summary>
        /// Handler for the get_log_rang Read button, which the layout keeps hidden; the combined
        /// Read still calls Read_get_log_rang.
        /// </summary>
        private void btnget_log_rang_Read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Read_get_log_rang();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btnget_log_rang_Read, this);
            }
        }

        /// <summary>
        /// Mirror of Read_Log_Time for the "get_log_rang" item. It parses the same Log_Time XML and
        /// fills the get_log_rang controls, including the device's day of week.
        /// </summary>
        bool Read_get_log_rang()
        {
            bool b = false;
            if (dlmsOper != null)
            {
                ShowStatusText("Read get_log_rang ...", en_state.en_tip);
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                string str = "";
                b = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("get_log_rang", ref str);
                if (b)
                {
                    Melsazo.DLMS.Log_Time _log = Melsazo.DLMS.Log_Time.LoadFromXml(str);
                    Melsazo.DLMS.CustomDateTime _date = Global.OctStringToCustomDateTime(_log.log_start_datetime);
                    cdt_get_log_rang_BeginDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(_date.Year, _date.Month, _date.Dayofmonth, _date.Dayofweek, _date.Hour, _date.Minute, _date.Seconds);

                    _date = Global.OctStringToCustomDateTime(_log.log_end_datetime);
                    cdt_get_log_rang_EndDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(_date.Year, _date.Month, _date.Dayofmonth, _date.Dayofweek, _date.Hour, _date.Minute, _date.Seconds);

                    ShowStatusText("Read get_log_rang ok.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read get_log_rang Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }

            return b;
        }

        /// <summary>
        /// Batch entry point driven by MultiBatchFormMessage. It handles ftp_log_time and
        /// ftp_connect_info only; get_log_rang is never read, written, imported or exported here.
        /// Results go to the FTP_* fields and the inherited ResultXml/ResultElement instead of the
        /// controls.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    #region 读
                    // Batch Read reads ftp_log_time first. Its failure is only reported, and the
                    // ftp_connect_info read still runs afterwards.
                    ShowStatusText("Read ftp_log_time ...", en_state.en_tip);
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                    string str = "";
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("ftp_log_time", ref str))
                    {
                        Melsazo.DLMS.Log_Time _log = Melsazo.DLMS.Log_Time.LoadFromXml(str);
                        // Stores the converted date-times without touching the controls; a failed
                        // read leaves the previous field values in place.
                        FTP_Log_Time_Start = Global.OctStringToCustomDateTime(_log.log_start_datetime);
                        FTP_Log_Time_End = Global.OctStringToCustomDateTime(_log.log_end_datetime);
                        ShowStatusText("Read ftp_log_time ok.", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Read ftp_log_time Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                    }

                    ShowStatusText("Read ftp_connect_info ...", en_state.en_tip);
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                    str = "";
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("ftp_connect_info", ref str))
                    {
                        try
                        {
                            int _value = Convert.ToInt32(str);
                            // As in Read_ftp_connect_info, values outside 0..1 are only reported,
                            // so FTP_Connect_Info keeps its earlier value.
                            if (_value < 0 || _value > 1)
                            {
                                ShowStatusText("Read ftp_connect_info OK.Value=" + _value, en_state.en_normal);
                            }
                            else
                            {
                                FTP_Connect_Info = _value.ToString();
                                ShowStatusText("Read ftp_connect_info ok.", en_state.en_normal);
                            }


                        }
                        catch (Exception e)
                        {
                            ShowStatusText("Failed:" + e.Message, en_state.en_error);
                        }
                    }
                    else
                    {
                        ShowStatusText("Read ftp_connect_info Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                        // Leaves the switch early on a failed read; the effect is the same as
                        // reaching the break at the end of the case.
                        break;
                    }
                    #endregion
                    break;
                case MultiBatchFormMessage.Set:
                    #region 写
                    // Batch Set writes the stored fields back: ftp_log_time first, then
                    // ftp_connect_info. A failed ftp_log_time write is reported and does not stop
                    // the second write.
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                    Melsazo.DLMS.Log_Time _log1 = new Melsazo.DLMS.Log_Time();
                    // Rebuilds the start date-time from the stored field with day of week forced
                    // to "FF", using the same encoding as Set_Log_Time.
                    _log1.log_start_datetime = new Melsazo.DLMS.CustomDateTime(FTP_Log_Time_Start.Year, FTP_Log_Time_Start.Month, FTP_Log_Time_Start.Dayofmonth,
                        "FF", FTP_Log_Time_Start.Hour, FTP_Log_Time_Start.Minute, FTP_Log_Time_Start.Seconds).ToString();
                    _log1.log_end_datetime = new Melsazo.DLMS.CustomDateTime(FTP_Log_Time_End.Year, FTP_Log_Time_End.Month, FTP_Log_Time_End.Dayofmonth,
                        "FF", FTP_Log_Time_End.Hour, FTP_Log_Time_End.Minute, FTP_Log_Time_End.Seconds).ToString();

                    if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("ftp_log_time", Melsazo.DLMS.RegisterType.Complex, Melsazo.DLMS.Log_Time.ToXmlString(_log1)))
                    {
                        ShowStatusText("Set ftp_log_time " + Const.S_Fail, en_state.en_error);
                    }
                    else
                    {
                        this.ShowStatusText("Set ftp_log_time " + Const.S_Succ);
                    }


                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                    // Requires FTP_Connect_Info to have been filled by a prior Read or Import with
                    // text that ushort.Parse accepts. For example, "1" is parsed to 1 and then
                    // sent as "0001"; other text makes Parse throw.
                    ushort _info = ushort.Parse(FTP_Connect_Info);


                    if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("ftp_connect_info", Melsazo.DLMS.RegisterType.LongUnsigned, _info.ToString("X4")))
                    {
                        ShowStatusText("Set ftp_connect_info " + Const.S_Fail, en_state.en_error);
                        // This early break exits the switch, which has the same effect as the
                        // break after the region.
                        break;
                    }
                    else
                    {
                        this.ShowStatusText("Set ftp_connect_info " + Const.S_Succ);
                    }
                    #endregion
                    break;
                case MultiBatchFormMessage.Import:
                    #region 导入

                    // Import expects the layout that Export writes. ResultElement's first child is
                    // the Data element; its first child is the ftp_log_time Item with start and
                    // end child nodes carrying Year through Seconds attributes, and its second
                    // child is the ftp_connect_info Item with a Value attribute.
                    System.Xml.XmlElement _xe = ResultElement.FirstChild as System.Xml.XmlElement;
                    System.Xml.XmlElement _xmlElement;

                    // Nodes are taken by position rather than by name. This is why the lowercase
                    // "item" children written by Export still load, but reordering the XML would
                    // swap or break the values.
                    _xmlElement = _xe.ChildNodes[0] as System.Xml.XmlElement;
                    FTP_Log_Time_Start = new Melsazo.DLMS.CustomDateTime();
                    FTP_Log_Time_Start.Year = _xmlElement.ChildNodes[0].Attributes["Year"].Value;
                    FTP_Log_Time_Start.Month = _xmlElement.ChildNodes[0].Attributes["Month"].Value;
                    FTP_Log_Time_Start.Dayofmonth = _xmlElement.ChildNodes[0].Attributes["Dayofmonth"].Value;
                    // Day of week is kept exactly as it appears in the file, but batch Set
                    // replaces it with "FF" when writing.
                    FTP_Log_Time_Start.Dayofweek = _xmlElement.ChildNodes[0].Attributes["Dayofweek"].Value;
                    FTP_Log_Time_Start.Hour = _xmlElement.ChildNodes[0].Attributes["Hour"].Value;
                    FTP_Log_Time_Start.Minute = _xmlElement.ChildNodes[0].Attributes["Minute"].Value;
                    FTP_Log_Time_Start.Seconds = _xmlElement.ChildNodes[0].Attributes["Seconds"].Value;


                    FTP_Log_Time_End = new Melsazo.DLMS.CustomDateTime();
                    FTP_Log_Time_End.Year = _xmlElement.ChildNodes[1].Attributes["Year"].Value;
                    FTP_Log_Time_End.Month = _xmlElement.ChildNodes[1].Attributes["Month"].Value;
                    FTP_Log_Time_End.Dayofmonth = _xmlElement.ChildNodes[1].Attributes["Dayofmonth"].Value;
                    FTP_Log_Time_End.Dayofweek = _xmlElement.ChildNodes[1].Attributes["Dayofweek"].Value;
                    FTP_Log_Time_End.Hour = _xmlElement.ChildNodes[1].Attributes["Hour"].Value;
                    FTP_Log_Time_End.Minute = _xmlElement.ChildNodes[1].Attributes["Minute"].Value;
                    FTP_Log_Time_End.Seconds = _xmlElement.ChildNodes[1].Attributes["Seconds"].Value;

                    _xmlElement = _xe.ChildNodes[1] as System.Xml.XmlElement;
                    // Taken as raw text with no range check. Any value other than a ushort string
                    // fails later in batch Set.
                    FTP_Connect_Info = _xmlElement.Attributes["Value"].Value;
                    #endregion
                    break;
                case MultiBatchFormMessage.Export:
                    #region 导出
                    // Export builds one Data element with two Item children: ftp_log_time, holding
                    // start and end "item" nodes with every date-time part as an attribute, and
                    // ftp_connect_info, holding its value and a readable Text. The Data element is
                    // appended to ResultElement, which is the same node Import reads from.
                    System.Xml.XmlElement dataElement = ResultXml.CreateElement("Data");
                    System.Xml.XmlElement itemElement;
                    System.Xml.XmlElement itemElement2;
                    itemElement = ResultXml.CreateElement("Item");
                    // The Name text matches groupBox1's caption; Import ignores it and reads by
                    // position.
                    itemElement.SetAttribute("Name", "ftp_log_time  (Log in DCU and not upload)");


                    itemElement2 = ResultXml.CreateElement("item");
                    itemElement2.SetAttribute("Name", "Log Start Time");
                    itemElement2.SetAttribute("Year", FTP_Log_Time_Start.Year);
                    itemElement2.SetAttribute("Month", FTP_Log_Time_Start.Month);
                    itemElement2.SetAttribute("Dayofmonth", FTP_Log_Time_Start.Dayofmonth);
                    itemElement2.SetAttribute("Dayofweek", FTP_Log_Time_Start.Dayofweek);
                    itemElement2.SetAttribute("Hour", FTP_Log_Time_Start.Hour);
                    itemElement2.SetAttribute("Minute", FTP_Log_Time_Start.Minute);
                    itemElement2.SetAttribute("Seconds", FTP_Log_Time_Start.Seconds);

                    itemElement.AppendChild(itemElement2);

                    itemElement2 = ResultXml.CreateElement("item");
                    itemElement2.SetAttribute("Name", "Log End Time");
                    itemElement2.SetAttribute("Year", FTP_Log_Time_End.Year);
                    itemElement2.SetAttribute("Month", FTP_Log_Time_End.Month);
                    itemElement2.SetAttribute("Dayofmonth", FTP_Log_Time_End.Dayofmonth);
                    itemElement2.SetAttribute("Dayofweek", FTP_Log_Time_End.Dayofweek);
                    itemElement2.SetAttribute("Hour", FTP_Log_Time_End.Hour);
                    itemElement2.SetAttribute("Minute", FTP_Log_Time_End.Minute);
                    itemElement2.SetAttribute("Seconds", FTP_Log_Time_End.Seconds);

                    itemElement.AppendChild(itemElement2);
                    dataElement.AppendChild(itemElement);


                    itemElement = ResultXml.CreateElement("Item");
                    itemElement.SetAttribute("Name", "ftp_connect_info");
                    itemElement.SetAttribute("Value", FTP_Connect_Info);
                    // Text mirrors the radio button captions for 0 and 1; any other stored value
                    // is labelled "Undefine".
                    if (FTP_Connect_Info == "0")
                    {
                        itemElement.SetAttribute("Text", "0:not ftp connect info");
                    }
                    else if (FTP_Connect_Info == "1")
                    {
                        itemElement.SetAttribute("Text", "1:ftp connect info");
                    }
                    else
                    {
                        itemElement.SetAttribute("Text", "Undefine");
                    }

                    dataElement.AppendChild(itemElement);


                    ResultElement.AppendChild(dataElement);
                    #endregion
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose its own
        /// resources.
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
        /// Designer layout. btn_read, btn_Set, panel1, tabControl1 and tabPage1 come from the base
        /// TabPageForm, and this method attaches the combined Read/Set click handlers to the base
        /// buttons. It groups the ftp_log_time and get_log_rang date controls with their per-item
        /// buttons and hides btnget_log_rang_Read. The four date controls hide the week field,
        /// which fits the Set helpers always sending "FF" for day of week.
        /// </summary>
        private void InitializeComponent()
        {
            this.cdt_BeginDate = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.lab_BeginDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cdt_EndDate = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cdt_get_log_rang_BeginDate = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.cdt_get_log_rang_EndDate = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbftp_connect_info0 = new System.Windows.Forms.RadioButton();
            this.rbftp_connect_info1 = new System.Windows.Forms.RadioButton();
            this.btnftp_log_time_Read = new System.Windows.Forms.Button();
            this.btnftp_log_time_Set = new System.Windows.Forms.Button();
            this.btnget_log_rang_Set = new System.Windows.Forms.Button();
            this.btnftp_connect_info_Set = new System.Windows.Forms.Button();
            this.btnftp_connect_info_Read = new System.Windows.Forms.Button();
            this.btnget_log_rang_Read = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnget_log_rang_Read);
            this.tabPage1.Controls.Add(this.btnftp_connect_info_Set);
            this.tabPage1.Controls.Add(this.btnftp_connect_info_Read);
            this.tabPage1.Controls.Add(this.btnget_log_rang_Set);
            this.tabPage1.Controls.Add(this.btnftp_log_time_Set);
            this.tabPage1.Controls.Add(this.btnftp_log_time_Read);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "ftp_log_time";
            // 
            // cdt_BeginDate
            // 
            this.cdt_BeginDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_BeginDate.IsPersian = false;
            this.cdt_BeginDate.Location = new System.Drawing.Point(111, 24);
            this.cdt_BeginDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_BeginDate.MaxDay = 31;
            this.cdt_BeginDate.Name = "cdt_BeginDate";
            this.cdt_BeginDate.ShowDay = true;
            this.cdt_BeginDate.ShowMonth = true;
            this.cdt_BeginDate.ShowWeek = false;
            this.cdt_BeginDate.ShowYear = true;
            this.cdt_BeginDate.Size = new System.Drawing.Size(299, 38);
            this.cdt_BeginDate.TabIndex = 44;
            this.cdt_BeginDate.YearCount = 20;
            this.cdt_BeginDate.YearStart = 2018;
            // 
            // lab_BeginDate
            // 
            this.lab_BeginDate.AutoSize = true;
            this.lab_BeginDate.Location = new System.Drawing.Point(17, 35);
            this.lab_BeginDate.Name = "lab_BeginDate";
            this.lab_BeginDate.Size = new System.Drawing.Size(93, 16);
            this.lab_BeginDate.TabIndex = 43;
            this.lab_BeginDate.Text = "Log Start Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 45;
            this.label1.Text = "Log End Time";
            // 
            // cdt_EndDate
            // 
            this.cdt_EndDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_EndDate.IsPersian = false;
            this.cdt_EndDate.Location = new System.Drawing.Point(111, 68);
            this.cdt_EndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_EndDate.MaxDay = 31;
            this.cdt_EndDate.Name = "cdt_EndDate";
            this.cdt_EndDate.ShowDay = true;
            this.cdt_EndDate.ShowMonth = true;
            this.cdt_EndDate.ShowWeek = false;
            this.cdt_EndDate.ShowYear = true;
            this.cdt_EndDate.Size = new System.Drawing.Size(299, 38);
            this.cdt_EndDate.TabIndex = 49;
            this.cdt_EndDate.YearCount = 20;
            this.cdt_EndDate.YearStart = 2018;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lab_BeginDate);
            this.groupBox1.Controls.Add(this.cdt_BeginDate);
            this.groupBox1.Controls.Add(this.cdt_EndDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(23, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(421, 127);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ftp_log_time  (Log in DCU and not upload)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cdt_get_log_rang_BeginDate);
            this.groupBox2.Controls.Add(this.cdt_get_log_rang_EndDate);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(23, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(421, 127);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "get_log_rang  (Log and upload)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 16);
            this.label4.TabIndex = 43;
            this.label4.Text = "Log Start Time";
            // 
            // cdt_get_log_rang_BeginDate
            // 
            this.cdt_get_log_rang_BeginDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_get_log_rang_BeginDate.IsPersian = false;
            this.cdt_get_log_rang_BeginDate.Location = new System.Drawing.Point(111, 24);
            this.cdt_get_log_rang_BeginDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_get_log_rang_BeginDate.MaxDay = 31;
            this.cdt_get_log_rang_BeginDate.Name = "cdt_get_log_rang_BeginDate";
            this.cdt_get_log_rang_BeginDate.ShowDay = true;
            this.cdt_get_log_rang_BeginDate.ShowMonth = true;
            this.cdt_get_log_rang_BeginDate.ShowWeek = false;
            this.cdt_get_log_rang_BeginDate.ShowYear = true;
            this.cdt_get_log_rang_BeginDate.Size = new System.Drawing.Size(299, 38);
            this.cdt_get_log_rang_BeginDate.TabIndex = 44;
            this.cdt_get_log_rang_BeginDate.YearCount = 20;
            this.cdt_get_log_rang_BeginDate.YearStart = 2018;
            // 
            // cdt_get_log_rang_EndDate
            // 
            this.cdt_get_log_rang_EndDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_get_log_rang_EndDate.IsPersian = false;
            this.cdt_get_log_rang_EndDate.Location = new System.Drawing.Point(111, 68);
            this.cdt_get_log_rang_EndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_get_log_rang_EndDate.MaxDay = 31;
            this.cdt_get_log_rang_EndDate.Name = "cdt_get_log_rang_EndDate";
            this.cdt_get_log_rang_EndDate.ShowDay = true;
            this.cdt_get_log_rang_EndDate.ShowMonth = true;
            this.cdt_get_log_rang_EndDate.ShowWeek = false;
            this.cdt_get_log_rang_EndDate.ShowYear = true;
            this.cdt_get_log_rang_EndDate.Size = new System.Drawing.Size(299, 38);
            this.cdt_get_log_rang_EndDate.TabIndex = 49;
            this.cdt_get_log_rang_EndDate.YearCount = 20;
            this.cdt_get_log_rang_EndDate.YearStart = 2018;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 16);
            this.label6.TabIndex = 45;
            this.label6.Text = "Log End Time";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 16);
            this.label5.TabIndex = 53;
            this.label5.Text = "ftp_connect_info:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbftp_connect_info0);
            this.panel2.Controls.Add(this.rbftp_connect_info1);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(23, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(421, 42);
            this.panel2.TabIndex = 54;
            // 
            // rbftp_connect_info0
            // 
            this.rbftp_connect_info0.AutoSize = true;
            this.rbftp_connect_info0.Location = new System.Drawing.Point(263, 9);
            this.rbftp_connect_info0.Name = "rbftp_connect_info0";
            this.rbftp_connect_info0.Size = new System.Drawing.Size(147, 20);
            this.rbftp_connect_info0.TabIndex = 55;
            this.rbftp_connect_info0.TabStop = true;
            this.rbftp_connect_info0.Text = "0:not ftp connect info";
            this.rbftp_connect_info0.UseVisualStyleBackColor = true;
            // 
            // rbftp_connect_info1
            // 
            this.rbftp_connect_info1.AutoSize = true;
            this.rbftp_connect_info1.Location = new System.Drawing.Point(132, 9);
            this.rbftp_connect_info1.Name = "rbftp_connect_info1";
            this.rbftp_connect_info1.Size = new System.Drawing.Size(125, 20);
            this.rbftp_connect_info1.TabIndex = 54;
            this.rbftp_connect_info1.TabStop = true;
            this.rbftp_connect_info1.Text = "1:ftp connect info";
            this.rbftp_connect_info1.UseVisualStyleBackColor = true;
            // 
            // btnftp_log_time_Read
            // 
            this.btnftp_log_time_Read.Location = new System.Drawing.Point(454, 63);
            this.btnftp_log_time_Read.Name = "btnftp_log_time_Read";
            this.btnftp_log_time_Read.Size = new System.Drawing.Size(67, 27);
            this.btnftp_log_time_Read.TabIndex = 55;
            this.btnftp_log_time_Read.Text = "Read";
            this.btnftp_log_time_Read.UseVisualStyleBackColor = true;
            this.btnftp_log_time_Read.Click += new System.EventHandler(this.btnftp_log_time_Read_Click);
            // 
            // btnftp_log_time_Set
            // 
            this.btnftp_log_time_Set.Location = new System.Drawing.Point(532, 63);
            this.btnftp_log_time_Set.Name = "btnftp_log_time_Set";
            this.btnftp_log_time_Set.Size = new System.Drawing.Size(67, 27);
            this.btnftp_log_time_Set.TabIndex = 56;
            this.btnftp_log_time_Set.Text = "Set";
            this.btnftp_log_time_Set.UseVisualStyleBackColor = true;
            this.btnftp_log_time_Set.Click += new System.EventHandler(this.btnftp_log_time_Set_Click);
            // 
            // btnget_log_rang_Set
            // 
            this.btnget_log_rang_Set.Location = new System.Drawing.Point(532, 199);
            this.btnget_log_rang_Set.Name = "btnget_log_rang_Set";
            this.btnget_log_rang_Set.Size = new System.Drawing.Size(67, 27);
            this.btnget_log_rang_Set.TabIndex = 58;
            this.btnget_log_rang_Set.Text = "Set";
            this.btnget_log_rang_Set.UseVisualStyleBackColor = true;
            this.btnget_log_rang_Set.Click += new System.EventHandler(this.btnget_log_rang_Set_Click);
            // 
            // btnftp_connect_info_Set
            // 
            this.btnftp_connect_info_Set.Location = new System.Drawing.Point(532, 313);
            this.btnftp_connect_info_Set.Name = "btnftp_connect_info_Set";
            this.btnftp_connect_info_Set.Size = new System.Drawing.Size(67, 27);
            this.btnftp_connect_info_Set.TabIndex = 60;
            this.btnftp_connect_info_Set.Text = "Set";
            this.btnftp_connect_info_Set.UseVisualStyleBackColor = true;
            this.btnftp_connect_info_Set.Click += new System.EventHandler(this.btnftp_connect_info_Set_Click);
            // 
            // btnftp_connect_info_Read
            // 
            this.btnftp_connect_info_Read.Location = new System.Drawing.Point(454, 313);
            this.btnftp_connect_info_Read.Name = "btnftp_connect_info_Read";
            this.btnftp_connect_info_Read.Size = new System.Drawing.Size(67, 27);
            this.btnftp_connect_info_Read.TabIndex = 59;
            this.btnftp_connect_info_Read.Text = "Read";
            this.btnftp_connect_info_Read.UseVisualStyleBackColor = true;
            this.btnftp_connect_info_Read.Click += new System.EventHandler(this.btnftp_connect_info_Read_Click);
            // 
            // btnget_log_rang_Read
            // 
            this.btnget_log_rang_Read.Location = new System.Drawing.Point(454, 199);
            this.btnget_log_rang_Read.Name = "btnget_log_rang_Read";
            this.btnget_log_rang_Read.Size = new System.Drawing.Size(67, 27);
            this.btnget_log_rang_Read.TabIndex = 61;
            this.btnget_log_rang_Read.Text = "Read";
            this.btnget_log_rang_Read.UseVisualStyleBackColor = true;
            this.btnget_log_rang_Read.Visible = false;
            this.btnget_log_rang_Read.Click += new System.EventHandler(this.btnget_log_rang_Read_Click);
            // 
            // DcuLogTimeSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "DcuLogTimeSetForm";
            this.Text = "DcuLogTimeSetForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
