/*
 * Reads and writes eight attributes through iecLocalPortSetupClass over the DLMS link held in
 * dlmsOper: DefaultMode, DefaultBaud, PropBaud, ResponseTime, DeviceAddr, PassP1, PassP2 and
 * PassW5. On the read path, a ReadX method asks iecLocalPortSetupClass to fetch one value and
 * copies it into the Data struct, and a ShowX method then puts it into its combo box or text box.
 * On the write path, a FillX method or a direct text copy puts the control's value on
 * iecLocalPortSetupClass, and a SetX method then sends it. When the form loads, the rights list on
 * iecLocalPortSetupClass decides which rows and panel buttons are visible. For batch use,
 * ReciveMessage reads, exports Data as XML or refreshes the controls, and Data is passed in and
 * out as a boxed struct.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using AccessRight;

using Licence;

using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Properties;


using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// DLMS P0 窗口类
    /// </summary>
    public partial class IECLocalPortSetupForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// DLMS 底层操作类 通信帧的API接口
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// 对象管理类
        /// </summary>
        private IECLocalPortSetupClass iecLocalPortSetupClass;
        /// <summary>
        ///  数据模型文件数据区结构体
        /// </summary>
        private DataStruct Data;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dlmsoper">底层协议操作对象</param>
        /// <param name="ieclocalportsetupclass">对象管理类</param>
        public IECLocalPortSetupForm(BLL.DLMSOperator dlmsoper, IECLocalPortSetupClass ieclocalportsetupclass)
        {
            // InitializeComponent has to run before anything else. It creates every control that
            // the Read, Show, Fill and Set methods use, fills the four combo boxes, and wires the
            // Click handlers and the Load event that later calls DoComponentRights.
            InitializeComponent();

            // Both references are stored as given, with no check. Every Read, Set, Show and Fill
            // method tests iecLocalPortSetupClass for null and does nothing or returns false.
            // dlmsOper is passed into each call and is asked for the error text after a failure.
            dlmsOper = dlmsoper;
            iecLocalPortSetupClass = ieclocalportsetupclass;
        }
        #endregion

        #region Read

        /// <summary>
        /// 读取抄读的对象属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start receives the clicked button and this form before any work. Global.End
            // sits in finally, so it runs whether the reads succeed, fail or throw.
            Global.Start(sender as Button, this);
            try
            {
                #region Read
                // A field is read only while its own Read button is visible, and DoComponentRights
                // sets that visibility from the rights list. Reads run in a fixed order: mode,
                // default baud, prop baud, response time, address, P1, P2, W5. A read that returns
                // false moves on to the next field; an exception jumps to the catch and skips the
                // fields after it. No ShowX method is called here, so Data and
                // iecLocalPortSetupClass change but the controls do not.
                if (btn_ReadDefaultMode.Visible)
                { ReadDefaultMode(); }
                if (btn_ReadDefaultBaud.Visible)
                { ReadDefaultBaud(); }
                if (btn_ReadPropBaud.Visible)
                { ReadPropBaud(); }
                if (btn_ReadResponseTime.Visible)
                { ReadResponseTime(); }
                if (btn_ReadDeviceAddress.Visible)
                { ReadDeviceAddress(); }
                if (btn_ReadPassP1.Visible)
                { ReadPassP1(); }
                if (btn_ReadPassP2.Visible)
                { ReadPassP2(); }
                if (btn_ReadPassW5.Visible)
                { ReadPassW5(); }
                #endregion
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Every per-field Read button follows the same pattern. ReadX fetches the value and
        /// records it, and ShowX runs only when ReadX returns true, so a failed read leaves the
        /// control showing its previous value.
        /// </summary>
        private void btn_ReadDefaultMode_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadDefaultMode())
                { ShowDefaultMode(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Returns true only when iecLocalPortSetupClass exists and its ReadDefaultMode reports
        /// success; on success the value is also copied into Data for export and for
        /// GetMultiBatchData. When iecLocalPortSetupClass is null it returns false without writing
        /// any status text.
        /// </summary>
        private bool ReadDefaultMode()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadDefaultMode(dlmsOper))
                {
                    // Data is a struct held in a field, so this assignment changes the form's own
                    // copy. That copy is what the Export message writes and what GetMultiBatchData
                    // hands out.
                    Data.DefaultMode = iecLocalPortSetupClass.DefaultMode;
                    // The status message is built from Const.S_Read, the label's current text and
                    // Const.S_Succ, so changing a label's text also changes the message.
                    ShowStatusText(Const.S_Read + lab_DefaultMode.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The failure message appends dlmsOper.GetClassDLMS.ErrorMessage as it stands
                    // right after the failed call, and passes en_state.en_error as the status
                    // state.
                    ShowStatusText(Const.S_Read + lab_DefaultMode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the DefaultMode value now held on iecLocalPortSetupClass into the combo box. It
        /// does not read from Data.
        /// </summary>
        private void ShowDefaultMode()
        {
            if (iecLocalPortSetupClass != null)
            {
                // The value is used as an index into the combo's items. With the three items
                // "(0)", "(1)" and "(2)", the value 1 selects "(1)", while 7 is out of range and
                // is shown as the plain text "7". That text, with no item selected, is what
                // FillDefaultMode later parses back with Convert.ToByte.
                if (iecLocalPortSetupClass.DefaultMode >= 0 && iecLocalPortSetupClass.DefaultMode < this.cb_DefaultMode.Items.Count)
                { this.cb_DefaultMode.SelectedIndex = (int)iecLocalPortSetupClass.DefaultMode; }
                else
                { this.cb_DefaultMode.Text = iecLocalPortSetupClass.DefaultMode.ToString(); }
            }
        }
        /// <summary>
        /// Same read-then-show pattern as the default mode button, for the default baud row.
        /// </summary>
        private void btn_ReadDefaultBaud_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadDefaultBaud())
                { ShowDefaultBaud(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Same contract as ReadDefaultMode. It is true only after a successful read, at which
        /// point Data.DefaultBaud holds the value as an index into the ten baud entries.
        /// </summary>
        private bool ReadDefaultBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadDefaultBaud(dlmsOper))
                {
                    Data.DefaultBaud = iecLocalPortSetupClass.DefaultBaud;
                    ShowStatusText(Const.S_Read + lab_DefaultBaud.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_DefaultBaud.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the DefaultBaud value now held on iecLocalPortSetupClass into cb_DefaultBaud.
        /// </summary>
        private void ShowDefaultBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                // With the ten entries, the value 5 selects "(5)9600" and 9 selects "(9)115200".
                // The value 12 falls outside 0..9 and appears as the text "12" with no item
                // selected.
                if (iecLocalPortSetupClass.DefaultBaud >= 0 && iecLocalPortSetupClass.DefaultBaud < this.cb_DefaultBaud.Items.Count)
                { this.cb_DefaultBaud.SelectedIndex = (int)iecLocalPortSetupClass.DefaultBaud; }
                else
                { this.cb_DefaultBaud.Text = iecLocalPortSetupClass.DefaultBaud.ToString(); }
            }
        }
        /// <summary>
        /// Read-then-show for the prop baud row, with the same failure behaviour as the other Read
        /// buttons.
        /// </summary>
        private void btn_ReadPropBaud_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadPropBaud())
                { ShowPropBaud(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Like ReadDefaultBaud, but it reads PropBaud into Data.PropBaud.
        /// </summary>
        private bool ReadPropBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadPropBaud(dlmsOper))
                {
                    Data.PropBaud = iecLocalPortSetupClass.PropBaud;
                    ShowStatusText(Const.S_Read + lab_PropBaud.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PropBaud.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the PropBaud value now held on iecLocalPortSetupClass into cb_PropBaud.
        /// </summary>
        private void ShowPropBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                // cb_PropBaud has the same ten entries as cb_DefaultBaud. For example, 0 selects
                // "(0)300", and any value of 10 or more is shown as plain digits.
                if (iecLocalPortSetupClass.PropBaud >= 0 && iecLocalPortSetupClass.PropBaud < this.cb_PropBaud.Items.Count)
                { this.cb_PropBaud.SelectedIndex = (int)iecLocalPortSetupClass.PropBaud; }
                else
                { this.cb_PropBaud.Text = iecLocalPortSetupClass.PropBaud.ToString(); }
            }
        }
        /// <summary>
        /// Read-then-show for the response time row.
        /// </summary>
        private void btn_ReadResponseTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadResponseTime())
                { ShowResponseTime(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Like the other byte reads, but it fills Data.ResponseTime.
        /// </summary>
        private bool ReadResponseTime()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadResponseTime(dlmsOper))
                {
                    Data.ResponseTime = iecLocalPortSetupClass.ResponseTime;
                    ShowStatusText(Const.S_Read + lab_ResponseTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ResponseTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the ResponseTime value now held on iecLocalPortSetupClass into cb_ResponseTime.
        /// </summary>
        private void ShowResponseTime()
        {
            if (iecLocalPortSetupClass != null)
            {
                // Only two entries exist here. The value 0 selects "(0)  20 ms", 1 selects "(1)
                // 200 ms", and 2 or more is shown as plain text such as "2".
                if (iecLocalPortSetupClass.ResponseTime >= 0 && iecLocalPortSetupClass.ResponseTime < this.cb_ResponseTime.Items.Count)
                { this.cb_ResponseTime.SelectedIndex = (int)iecLocalPortSetupClass.ResponseTime; }
                else
                { this.cb_ResponseTime.Text = iecLocalPortSetupClass.ResponseTime.ToString(); }
            }
        }
        /// <summary>
        /// Read-then-show for the device address row.
        /// </summary>
        private void btn_ReadDeviceAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadDeviceAddress())
                { ShowDeviceAddress(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// DeviceAddr is a string and is copied unchanged into Data.DeviceAddr. No index mapping
        /// applies, unlike the four combo rows.
        /// </summary>
        private bool ReadDeviceAddress()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadDeviceAddress(dlmsOper))
                {
                    Data.DeviceAddr = iecLocalPortSetupClass.DeviceAddr;
                    ShowStatusText(Const.S_Read + lab_DeviceAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_DeviceAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the address string from iecLocalPortSetupClass straight into the text box, with no
        /// formatting.
        /// </summary>
        private void ShowDeviceAddress()
        {
            if (iecLocalPortSetupClass != null)
            {
                this.tb_DeviceAddress.Text = iecLocalPortSetupClass.DeviceAddr;
            }
        }
        /// <summary>
        /// Read-then-show for the Pass p1 row.
        /// </summary>
        private void btn_ReadPassP1_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadPassP1())
                { ShowPassP1(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Copies the PassP1 string into Data only on a successful read, so a failed read keeps the
        /// value from the last success.
        /// </summary>
        private bool ReadPassP1()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadPassP1(dlmsOper))
                {
                    Data.PassP1 = iecLocalPortSetupClass.PassP1;
                    ShowStatusText(Const.S_Read + lab_PassP1.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PassP1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the PassP1 string into tb_PassP1 unchanged.
        /// </summary>
        private void ShowPassP1()
        {
            if (iecLocalPortSetupClass != null)
            {
                this.tb_PassP1.Text = iecLocalPortSetupClass.PassP1;
            }
        }
        /// <summary>
        /// Read-then-show for the Pass p2 row.
        /// </summary>
        private void btn_ReadPassP2_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadPassP2())
                { ShowPassP2(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Like ReadPassP1, but for PassP2 and Data.PassP2.
        /// </summary>
        private bool ReadPassP2()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadPassP2(dlmsOper))
                {
                    Data.PassP2 = iecLocalPortSetupClass.PassP2;
                    ShowStatusText(Const.S_Read + lab_PassP2.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PassP2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the PassP2 string into tb_PassP2 unchanged.
        /// </summary>
        private void ShowPassP2()
        {
            if (iecLocalPortSetupClass != null)
            {
                this.tb_PassP2.Text = iecLocalPortSetupClass.PassP2;
            }
        }
        /// <summary>
        /// Read-then-show for the Pass w5 row.
        /// </summary>
        private void btn_ReadPassW5_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadPassW5())
                { ShowPassW5(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Like the other string reads; fills Data.PassW5 only on success.
        /// </summary>
        private bool ReadPassW5()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (iecLocalPortSetupClass.ReadPassW5(dlmsOper))
                {
                    Data.PassW5 = iecLocalPortSetupClass.PassW5;
                    ShowStatusText(Const.S_Read + lab_PassW5.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PassW5.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Puts the PassW5 string into tb_PassW5 unchanged.
        /// </summary>
        private void ShowPassW5()
        {
            if (iecLocalPortSetupClass != null)
            {
                this.tb_PassW5.Text = iecLocalPortSetupClass.PassW5;
            }
        }
        #endregion

        #region Set
        /// <summary>
        /// 设置可以写入的数据项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetDefaultMode_Click(object sender, EventArgs e)
        {
            // Each Set button brackets its work with Global.Start and Global.End in the same way
            // as the Read buttons. The return inside try still passes through the finally.
            Global.Start(sender as Button, this);
            try
            {
                // An empty combo text is reported and the combo gets the focus, so nothing is
                // sent. Without this check, FillDefaultMode would call Convert.ToByte on "" when
                // no item is selected and throw.
                if (string.IsNullOrEmpty(cb_DefaultMode.Text))
                {
                    ShowStatusText(lab_DefaultMode.Text + " is null.", en_state.en_error);
                    cb_DefaultMode.Focus();
                    return;
                }
                SetDefaultMode();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Copies the control value onto iecLocalPortSetupClass first, then asks it to write
        /// through dlmsOper. Data is not updated when a write succeeds; only reads change it.
        /// </summary>
        private bool SetDefaultMode()
        {
            if (iecLocalPortSetupClass != null)
            {
                // FillDefaultMode must run before SetDefaultMode, because the write sends whatever
                // DefaultMode iecLocalPortSetupClass currently holds. Without the fill, the last
                // value read would be sent back instead.
                FillDefaultMode();
                if (iecLocalPortSetupClass.SetDefaultMode(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_DefaultMode.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_DefaultMode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Turns the combo state into a byte. A selected item gives its index; otherwise the typed
        /// text is parsed as a decimal byte.
        /// </summary>
        private void FillDefaultMode()
        {
            if (iecLocalPortSetupClass != null)
            {
                // Selecting "(2)" gives 2. Leaving the text "7" from an out-of-range read gives
                // Convert.ToByte("7") = 7. Text such as "abc" throws FormatException and "300"
                // throws OverflowException; the click handler's catch reports either one.
                if (cb_DefaultMode.SelectedIndex >= 0)
                { iecLocalPortSetupClass.DefaultMode = (byte)cb_DefaultMode.SelectedIndex; }
                else
                { iecLocalPortSetupClass.DefaultMode = Convert.ToByte(cb_DefaultMode.Text); }
            }
        }
        /// <summary>
        /// Same checks and order as the default mode Set button, applied to the default baud combo.
        /// </summary>
        private void btn_SetDefaultBaud_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // An empty entry is reported here before any conversion is attempted.
                if (string.IsNullOrEmpty(cb_DefaultBaud.Text))
                {
                    ShowStatusText(lab_DefaultBaud.Text + " is null.", en_state.en_error);
                    cb_DefaultBaud.Focus();
                    return;
                }
                SetDefaultBaud();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Fill then write, as in SetDefaultMode. The status message reports the result using the
        /// label text.
        /// </summary>
        private bool SetDefaultBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                FillDefaultBaud();
                if (iecLocalPortSetupClass.SetDefaultBaud(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_DefaultBaud.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_DefaultBaud.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// "(5)9600" selected gives 5, not 9600, because the index is sent. Typed digits with no
        /// selection are parsed as the raw byte.
        /// </summary>
        private void FillDefaultBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (cb_DefaultBaud.SelectedIndex >= 0)
                { iecLocalPortSetupClass.DefaultBaud = (byte)cb_DefaultBaud.SelectedIndex; }
                else
                { iecLocalPortSetupClass.DefaultBaud = Convert.ToByte(cb_DefaultBaud.Text); }
            }
        }
        /// <summary>
        /// Set button for the prop baud row, with the same empty-text guard.
        /// </summary>
        private void btn_SetPropBaud_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (string.IsNullOrEmpty(cb_PropBaud.Text))
                {
                    ShowStatusText(lab_PropBaud.Text + " is null.", en_state.en_error);
                    cb_PropBaud.Focus();
                    return;
                }
                SetPropBaud();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Fill then write for PropBaud. It returns false without a message when
        /// iecLocalPortSetupClass is null.
        /// </summary>
        private bool SetPropBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                FillPropBaud();
                if (iecLocalPortSetupClass.SetPropBaud(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PropBaud.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_PropBaud.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Index or parsed text, as in FillDefaultBaud. Selecting "(9)115200" sends 9.
        /// </summary>
        private void FillPropBaud()
        {
            if (iecLocalPortSetupClass != null)
            {
                if (cb_PropBaud.SelectedIndex >= 0)
                { iecLocalPortSetupClass.PropBaud = (byte)cb_PropBaud.SelectedIndex; }
                else
                { iecLocalPortSetupClass.PropBaud = Convert.ToByte(cb_PropBaud.Text); }
            }
        }
        /// <summary>
        /// Set button for the response time row, with the same empty-text guard.
        /// </summary>
        private void btn_SetResponseTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (string.IsNullOrEmpty(cb_ResponseTime.Text))
                {
                    ShowStatusText(lab_ResponseTime.Text + " is null.", en_state.en_error);
                    cb_ResponseTime.Focus();
                    return;
                }
                SetResponseTime();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Fill then write for ResponseTime.
        /// </summary>
        private bool SetResponseTime()
        {
            if (iecLocalPortSetupClass != null)
            {
                FillResponseTime();
                if (iecLocalPortSetupClass.SetResponseTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ResponseTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ResponseTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Selecting "(1) 200 ms" sends 1. With no selection, the text must be a decimal number
        /// from 0 to 255.
        /// </summary>
        private void FillResponseTime()
        {
            if (iecLocalPortSetupClass != null)
            {
                // The second test adds nothing beyond the first, so any selected item uses its
                // index.
                if (cb_ResponseTime.SelectedIndex >= 0 && cb_ResponseTime.SelectedIndex != -1)
                { iecLocalPortSetupClass.ResponseTime = (byte)cb_ResponseTime.SelectedIndex; }
                else
                { iecLocalPortSetupClass.ResponseTime = Convert.ToByte(cb_ResponseTime.Text); }
            }
        }
        /// <summary>
        /// Unlike the combo rows, this button makes no empty-text check, so an empty address is
        /// passed on to the write.
        /// </summary>
        private void btn_SetDeviceAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetDeviceAddress();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// The text box content is sent unchanged, including an empty string. Data.DeviceAddr keeps
        /// its last read value.
        /// </summary>
        private bool SetDeviceAddress()
        {
            if (iecLocalPortSetupClass != null)
            {
                // The address must be copied onto iecLocalPortSetupClass before SetDeviceAddress,
                // which sends the property it holds.
                iecLocalPortSetupClass.DeviceAddr = tb_DeviceAddress.Text;
                if (iecLocalPortSetupClass.SetDeviceAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_DeviceAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_DeviceAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Set button for Pass p1. It makes no empty-text check, as with the address row.
        /// </summary>
        private void btn_SetPassP1_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetPassP1();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Same copy-then-write sequence as SetDeviceAddress, for PassP1.
        /// </summary>
        private bool SetPassP1()
        {
            if (iecLocalPortSetupClass != null)
            {
                // tb_PassP1.Text replaces PassP1 before the write, so an empty box writes an empty
                // string.
                iecLocalPortSetupClass.PassP1 = tb_PassP1.Text;
                if (iecLocalPortSetupClass.SetPassP1(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PassP1.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_PassP1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Set button for Pass p2.
        /// </summary>
        private void btn_SetPassP2_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetPassP2();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Copy-then-write for PassP2. Failure text comes from the DLMS layer.
        /// </summary>
        private bool SetPassP2()
        {
            if (iecLocalPortSetupClass != null)
            {
                iecLocalPortSetupClass.PassP2 = tb_PassP2.Text;
                if (iecLocalPortSetupClass.SetPassP2(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PassP2.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_PassP2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Set button for Pass w5.
        /// </summary>
        private void btn_SetPassW5_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetPassW5();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        /// <summary>
        /// Copy-then-write for PassW5.
        /// </summary>
        private bool SetPassW5()
        {
            if (iecLocalPortSetupClass != null)
            {
                iecLocalPortSetupClass.PassW5 = tb_PassW5.Text;
                if (iecLocalPortSetupClass.SetPassW5(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PassW5.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_PassW5.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        #endregion

        #region Set button Event
        /// <summary>
        /// Writes every field whose own Set button is visible, in the same fixed order as the
        /// reads.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // The empty-text checks of the single-field Set buttons are not repeated here. An
                // empty combo with no selection makes its Fill method throw; the catch reports it
                // and the fields after it are skipped. A write that only returns false does not
                // stop the remaining writes.
                if (btn_SetDefaultMode.Visible)
                { SetDefaultMode(); }
                if (btn_SetDefaultBaud.Visible)
                { SetDefaultBaud(); }
                if (btn_SetPropBaud.Visible)
                { SetPropBaud(); }
                if (btn_SetResponseTime.Visible)
                { SetResponseTime(); }
                if (btn_SetDeviceAddress.Visible)
                { SetDeviceAddress(); }
                if (btn_SetPassP1.Visible)
                { SetPassP1(); }
                if (btn_SetPassP2.Visible)
                { SetPassP2(); }
                if (btn_SetPassW5.Visible)
                { SetPassW5(); }
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            { Global.End(sender as Button, this); }
        }
        #endregion

        #region 数据区数据结构体
        /// <summary>
        /// DLMS P0 数据结构体
        /// </summary>
        private struct DataStruct
        {
            /// <summary>
            /// The four byte properties hold indexes copied from iecLocalPortSetupClass after a
            /// successful read, and stay 0 until then. Exporting before any read therefore gives
            /// the first item text, such as "(0)" for the mode.
            /// </summary>
            public byte DefaultMode { get; set; }
            public byte DefaultBaud { get; set; }
            public byte PropBaud { get; set; }
            public byte ResponseTime { get; set; }
            /// <summary>
            /// The string properties stay null until the matching read succeeds, and they are
            /// exported as they stand.
            /// </summary>
            public string DeviceAddr { get; set; }
            public string PassP1 { get; set; }
            public string PassP2 { get; set; }
            public string PassW5 { get; set; }
        }
        #endregion
        /// <summary>
        /// Applies the user rights once, when the form is loaded.
        /// </summary>
        private void IECLocalPortSetupForm_Load(object sender, EventArgs e)
        {
            // The designer also loads the form, and there iecLocalPortSetupClass is not set, so
            // the rights are applied only at run time.
            if (!this.DesignMode)
            { DoComponentRights(); }
        }
        /// <summary>
        /// Derived forms may override this to apply rights differently. The base version reads
        /// iecLocalPortSetupClass.lstRight without a null check on iecLocalPortSetupClass, so that
        /// field must be set before Load.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // A null or empty rights list changes nothing, so every row and both panel buttons
            // keep their designer visibility, which is visible.
            if (iecLocalPortSetupClass.lstRight != null && iecLocalPortSetupClass.lstRight.Count > 0)
            {
                // These flags start false and are only ever set to true. Once any entry grants
                // read or set, btn_read or btn_Set stays shown, even if a later entry hides that
                // field again.
                Boolean IsExistReadRight = false;
                Boolean IsExistSetRight = false;

                // Entries are applied in list order, so when one id appears twice the later entry
                // sets the final visibility of that row. Rows with no entry keep their controls
                // visible but do not set either flag.
                foreach (RightInfo myRight in iecLocalPortSetupClass.lstRight)
                {
                    // Only attribute rights are examined. Ids 2 to 9 map, in order, to default
                    // mode, default baud, proposed baud, response time, device address, P1, P2 and
                    // W5. Any other id or type is ignored.
                    if (myRight.Type == en_AttrMethod.en_Attribute)
                    {
                        // Each case changes one row: its label, its input control and its two
                        // buttons.
                        switch (myRight.Id)
                        {
                            // Id 2 is the default mode row.
                            case 2:
                                switch (myRight.Right)
                                {
                                    // ST_All shows the whole row and counts toward both panel
                                    // buttons.
                                    case EN_ShowType.ST_All:
                                        this.lab_DefaultMode.Visible = true;
                                        this.cb_DefaultMode.Visible = true;
                                        this.btn_ReadDefaultMode.Visible = true;
                                        this.btn_SetDefaultMode.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    // ST_Read hides only the Set button, so btn_Set_Click will
                                    // skip this field.
                                    case EN_ShowType.ST_Read:
                                        this.lab_DefaultMode.Visible = true;
                                        this.cb_DefaultMode.Visible = true;
                                        this.btn_ReadDefaultMode.Visible = true;
                                        this.btn_SetDefaultMode.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    // ST_Set hides only the Read button, so btn_read_Click will
                                    // skip this field; the combo stays visible for entry.
                                    case EN_ShowType.ST_Set:
                                        this.lab_DefaultMode.Visible = true;
                                        this.cb_DefaultMode.Visible = true;
                                        this.btn_ReadDefaultMode.Visible = false;
                                        this.btn_SetDefaultMode.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    // ST_No hides the whole row and sets neither flag. A Right
                                    // value matching none of the four cases leaves the row
                                    // unchanged.
                                    case EN_ShowType.ST_No:
                                        this.lab_DefaultMode.Visible = false;
                                        this.cb_DefaultMode.Visible = false;
                                        this.btn_ReadDefaultMode.Visible = false;
                                        this.btn_SetDefaultMode.Visible = false;
                                        break;
                                }
                                break;
                            // Id 3 is the default baud row, with the same four cases.
                            case 3:
                                switch (myRight.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_DefaultBaud.Visible = true;
                                        this.cb_DefaultBaud.Visible = true;
                                        this.btn_ReadDefaultBaud.Visible = true;
                                        this.btn_SetDefaultBaud.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_DefaultBaud.Visible = true;
                                        this.cb_DefaultBaud.Visible = true;
                                        this.btn_ReadDefaultBaud.Visible = true;
                                        this.btn_SetDefaultBaud.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lab_DefaultBaud.Visible = true;
                                        this.cb_DefaultBaud.Visible = true;
                                        this.btn_ReadDefaultBaud.Visible = false;
                                        this.btn_SetDefaultBaud.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lab_DefaultBaud.Visible = false;
                                        this.cb_DefaultBaud.Visible = false;
                                        this.btn_ReadDefaultBaud.Visible = false;
                                        this.btn_SetDefaultBaud.Visible = false;
                                        break;
                                }
                                break;
                            // Id 4 is the prop baud row.
                            case 4:
                                switch (myRight.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_PropBaud.Visible = true;
                                        this.cb_PropBaud.Visible = true;
                                        this.btn_ReadPropBaud.Visible = true;
                                        this.btn_SetPropBaud.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_PropBaud.Visible = true;
                                        this.cb_PropBaud.Visible = true;
                                        this.btn_ReadPropBaud.Visible = true;
                                        this.btn_SetPropBaud.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lab_PropBaud.Visible = true;
                                        this.cb_PropBaud.Visible = true;
                                        this.btn_ReadPropBaud.Visible = false;
                                        this.btn_SetPropBaud.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lab_PropBaud.Visible = false;
                                        this.cb_PropBaud.Visible = false;
                                        this.btn_ReadPropBaud.Visible = false;
                                        this.btn_SetPropBaud.Visible = false;
                                        break;
                                }
                                break;
                            // Id 5 is the response time row.
                            case 5:
                                switch (myRight.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_ResponseTime.Visible = true;
                                        this.cb_ResponseTime.Visible = true;
                                        this.btn_ReadResponseTime.Visible = true;
                                        this.btn_SetResponseTime.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_ResponseTime.Visible = true;
                                        this.cb_ResponseTime.Visible = true;
                                        this.btn_ReadResponseTime.Visible = true;
                                        this.btn_SetResponseTime.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lab_ResponseTime.Visible = true;
                                        this.cb_ResponseTime.Visible = true;
                                        this.btn_ReadResponseTime.Visible = false;
                                        this.btn_SetResponseTime.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lab_ResponseTime.Visible = false;
                                        this.cb_ResponseTime.Visible = false;
                                        this.btn_ReadResponseTime.Visible = false;
                                        this.btn_SetResponseTime.Visible = false;
                                        break;
                                }
                                break;
                            // Id 6 is the device address row, whose input is a text box rather
                            // than a combo.
                            case 6:
                                switch (myRight.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_DeviceAddress.Visible = true;
                                        this.tb_DeviceAddress.Visible = true;
                                        this.btn_ReadDeviceAddress.Visible = true;
                                        this.btn_SetDeviceAddress.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_DeviceAddress.Visible = true;
                                        this.tb_DeviceAddress.Visible = true;
                                        this.btn_ReadDeviceAddress.Visible = true;
                                        this.btn_SetDeviceAddress.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lab_DeviceAddress.Visible = true;
                                        this.tb_DeviceAddress.Visible = true;
                                        this.btn_ReadDeviceAddress.Visible = false;
                                        this.btn_SetDeviceAddress.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lab_DeviceAddress.Visible = false;
                                        this.tb_DeviceAddress.Visible = false;
                                        this.btn_ReadDeviceAddress.Visible = false;
                                        this.btn_SetDeviceAddress.Visible = false;
                                        break;
                                }
                                break;
                            // Id 7 is the Pass p1 row.
                            case 7:
                                switch (myRight.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_PassP1.Visible = true;
                                        this.tb_PassP1.Visible = true;
                                        this.btn_ReadPassP1.Visible = true;
                                        this.btn_SetPassP1.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_PassP1.Visible = true;
                                        this.tb_PassP1.Visible = true;
                                        this.btn_ReadPassP1.Visible = true;
                                        this.btn_SetPassP1.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lab_PassP1.Visible = true;
                                        this.tb_PassP1.Visible = true;
                                        this.btn_ReadPassP1.Visible = false;
                                        this.btn_SetPassP1.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lab_PassP1.Visible = false;
                                        this.tb_PassP1.Visible = false;
                                        this.btn_ReadPassP1.Visible = false;
                                        this.btn_SetPassP1.Visible = false;
                                        break;
                                }
                                break;
                            // Id 8 is the Pass p2 row.
                            case 8:
                                switch (myRight.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_PassP2.Visible = true;
                                        this.tb_PassP2.Visible = true;
                                        this.btn_ReadPassP2.Visible = true;
                                        this.btn_SetPassP2.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_PassP2.Visible = true;
                                        this.tb_PassP2.Visible = true;
                                        this.btn_ReadPassP2.Visible = true;
                                        this.btn_SetPassP2.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lab_PassP2.Visible = true;
                                        this.tb_PassP2.Visible = true;
                                        this.btn_ReadPassP2.Visible = false;
                                        this.btn_SetPassP2.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lab_PassP2.Visible = false;
                                        this.tb_PassP2.Visible = false;
                                        this.btn_ReadPassP2.Visible = false;
                                        this.btn_SetPassP2.Visible = false;
                                        break;
                                }
                                break;
                            // Id 9 is the Pass w5 row.
                            case 9:
                                switch (myRight.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lab_PassW5.Visible = true;
                                        this.tb_PassW5.Visible = true;
                                        this.btn_ReadPassW5.Visible = true;
                                        this.btn_SetPassW5.Visible = true;
                                        IsExistReadRight = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lab_PassW5.Visible = true;
                                        this.tb_PassW5.Visible = true;
                                        this.btn_ReadPassW5.Visible = true;
                                        this.btn_SetPassW5.Visible = false;
                                        IsExistReadRight = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lab_PassW5.Visible = true;
                                        this.tb_PassW5.Visible = true;
                                        this.btn_ReadPassW5.Visible = false;
                                        this.btn_SetPassW5.Visible = true;
                                        IsExistSetRight = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lab_PassW5.Visible = false;
                                        this.tb_PassW5.Visible = false;
                                        this.btn_ReadPassW5.Visible = false;
                                        this.btn_SetPassW5.Visible = false;
                                        break;
                                }
                                break;
                        }
                    }
                }
                // Example: with a list holding only id 2 as ST_Set, IsExistReadRight stays false
                // and btn_read is hidden, although rows 3 to 9 still show their own Read buttons.
                this.btn_read.Visible = IsExistReadRight;
                this.btn_Set.Visible = IsExistSetRight; ;
            }
        }
        /// <summary>
        /// Whether DoComponentRights would show the read button of attribute id: the last
        /// attribute right for that id decides, Set or No hides it, and no entry keeps it shown.
        /// </summary>
        private bool IsReadRight(int id)
        {
            // The default of true matches DoComponentRights leaving a row's Read button visible
            // when no entry names it.
            bool canRead = true;
            // A null iecLocalPortSetupClass or list is treated as no restriction.
            if (iecLocalPortSetupClass != null && iecLocalPortSetupClass.lstRight != null)
            {
                foreach (RightInfo myRight in iecLocalPortSetupClass.lstRight)
                {
                    // Entries of other types or other ids are ignored. For id 4 with ST_Read and
                    // then ST_No, the result is false.
                    if (myRight.Type == en_AttrMethod.en_Attribute && myRight.Id == id)
                    {
                        if (myRight.Right == EN_ShowType.ST_All || myRight.Right == EN_ShowType.ST_Read)
                        { canRead = true; }
                        else if (myRight.Right == EN_ShowType.ST_Set || myRight.Right == EN_ShowType.ST_No)
                        { canRead = false; }
                    }
                }
            }
            return canRead;
        }
        #region 多车次读取
        /// <summary>
        /// 多车次消息处理回调方法
        /// </summary>
        /// <param name="message"></param>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            // Handles the batch steps sent by the host. Read fills Data from the link, Export
            // writes Data as XML, and Load copies the values on iecLocalPortSetupClass into the
            // controls.
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    #region Read
                    // Batch reading, like btn_read_Click, skips fields whose read the user rights
                    // hide. The batch form is never shown, so the rights list is asked instead of
                    // the buttons' Visible. A read that returns false does not stop the rest; only
                    // an exception leaves this switch early.
                    if (IsReadRight(2))
                    { ReadDefaultMode(); }
                    // Each later field follows the same rule with the id used for its row in
                    // DoComponentRights: 3 default baud, 4 prop baud, 5 response time, 6 address,
                    // 7 P1, 8 P2, 9 W5.
                    if (IsReadRight(3))
                    { ReadDefaultBaud(); }
                    if (IsReadRight(4))
                    { ReadPropBaud(); }
                    if (IsReadRight(5))
                    { ReadResponseTime(); }
                    if (IsReadRight(6))
                    { ReadDeviceAddress(); }
                    if (IsReadRight(7))
                    { ReadPassP1(); }
                    if (IsReadRight(8))
                    { ReadPassP2(); }
                    if (IsReadRight(9))
                    { ReadPassW5(); }
                    #endregion
                    break;
                // Builds one "Data" element whose "Item" children each carry a Name and a Value,
                // in the same field order as the reads.
                case MultiBatchFormMessage.Export:
                    #region 导出读取数据的结果
                    // The elements are created from BasicForm.ResultXml so that they belong to
                    // that document and can be appended to ResultElement.
                    XmlElement ResultSoftVersion = BasicForm.ResultXml.CreateElement("Data");
                    XmlElement itemXmlSee;

                    #region Export
                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "DefaultMode");
                    // Byte fields are exported as the matching combo item text when they are in
                    // range. For example, DefaultMode 1 gives "(1)", and 9 gives "9".
                    if (Data.DefaultMode >= 0 && Data.DefaultMode < this.cb_DefaultMode.Items.Count)
                    { itemXmlSee.SetAttribute("Value", this.cb_DefaultMode.Items[(int)Data.DefaultMode].ToString()); }
                    else
                    { itemXmlSee.SetAttribute("Value", Data.DefaultMode.ToString()); }
                    ResultSoftVersion.AppendChild(itemXmlSee);

                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "DefaultBaud");
                    // DefaultBaud 6 gives "(6)19200". A value of 10 or more is written as plain
                    // digits.
                    if (Data.DefaultBaud >= 0 && Data.DefaultBaud < this.cb_DefaultBaud.Items.Count)
                    { itemXmlSee.SetAttribute("Value", this.cb_DefaultBaud.Items[(int)Data.DefaultBaud].ToString()); }
                    else
                    { itemXmlSee.SetAttribute("Value", Data.DefaultBaud.ToString()); }
                    ResultSoftVersion.AppendChild(itemXmlSee);

                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "PropBaud");
                    if (Data.PropBaud >= 0 && Data.PropBaud < this.cb_PropBaud.Items.Count)
                    { itemXmlSee.SetAttribute("Value", this.cb_PropBaud.Items[(int)Data.PropBaud].ToString()); }
                    else
                    { itemXmlSee.SetAttribute("Value", Data.PropBaud.ToString()); }
                    ResultSoftVersion.AppendChild(itemXmlSee);

                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "ResponseTime");
                    if (Data.ResponseTime >= 0 && Data.ResponseTime < this.cb_ResponseTime.Items.Count)
                    { itemXmlSee.SetAttribute("Value", this.cb_ResponseTime.Items[(int)Data.ResponseTime].ToString()); }
                    else
                    { itemXmlSee.SetAttribute("Value", Data.ResponseTime.ToString()); }
                    ResultSoftVersion.AppendChild(itemXmlSee);

                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "DeviceAddr");
                    // String fields are written as stored in Data, with no item lookup.
                    itemXmlSee.SetAttribute("Value", Data.DeviceAddr);
                    ResultSoftVersion.AppendChild(itemXmlSee);

                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "PassP1");
                    itemXmlSee.SetAttribute("Value", Data.PassP1);
                    ResultSoftVersion.AppendChild(itemXmlSee);

                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "PassP2");
                    itemXmlSee.SetAttribute("Value", Data.PassP2);
                    ResultSoftVersion.AppendChild(itemXmlSee);

                    itemXmlSee = BasicForm.ResultXml.CreateElement("Item");
                    itemXmlSee.SetAttribute("Name", "PassW5");
                    itemXmlSee.SetAttribute("Value", Data.PassW5);
                    ResultSoftVersion.AppendChild(itemXmlSee);
                    #endregion

                    // ResultElement comes from the base form. The whole Data element is added only
                    // after all eight items are built.
                    ResultElement.AppendChild(ResultSoftVersion);
                    #endregion
                    break;
                // Refreshes the controls from the values held on iecLocalPortSetupClass, not from
                // Data, so data set through SetMultiBatchData is not what appears here.
                case MultiBatchFormMessage.Load:
                    //更新窗口数据
                    ShowDefaultMode();
                    ShowDefaultBaud();
                    ShowPropBaud();
                    ShowResponseTime();
                    ShowDeviceAddress();
                    ShowPassP1();
                    ShowPassP2();
                    ShowPassW5();
                    break;
                // Any other message is ignored.
                default: break;
            }
        }

        /// <summary>
        /// 发送数据进行同步处理
        /// </summary>
        /// <returns></returns>
        public override object GetMultiBatchData()
        {
            // Casting the struct to object boxes a copy, so later changes to Data on this form do
            // not affect the returned object.
            return (object)Data;
        }

        /// <summary>
        /// 设置窗口数据
        /// </summary>
        /// <param name="data"></param>
        public override void SetMultiBatchData(object data)
        {
            // The argument must be a boxed DataStruct. Any other type throws InvalidCastException
            // and null throws NullReferenceException. The whole struct is replaced, and the
            // controls are not refreshed.
            Data = (DataStruct)data;
        }
        #endregion
    }
}
