/*
 * Shows the borderless login window and decides, from the flags in Global, whether the user may
 * enter the program. The constructor picks a starting user name, runs the Cetus02 key-source
 * dialogs or writes their defaults to the INI file, and may log in automatically. btn_log_Click
 * first checks the licence for the Camel project versions, then tries three credential sources in
 * order: the user list in Global.userman, a per-user encrypted .userconfig file, and the operator
 * account in the decrypted licence. Success is reported only by setting DialogResult to OK and
 * filling shared Global fields, which the caller of this form reads. The helpers cover WMI
 * hardware matching, XML licence serialization, language switching, the rounded window shape and a
 * hidden test-user entry.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;

#endregion

namespace SmartSet
{
    public class LoginForm : Form
    {
        /// <summary>
        /// Set by the caller before the form loads; when true, InitShowLanguageComponent hides the
        /// language picker and cbChooseLanguage_SelectedIndexChanged ignores changes.
        /// </summary>
        public bool IsChangeUser;
        private IContainer components;
        private TextBox tb_ps;
        private Label lab_password;
        private Label lab_username;
        private Button btn_log;
        private Button btn_exit;
        private ComboBox cbChooseLanguage;
        private Label lbChooseLanguage;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private TextBox tb_username;
        private ComboBox cbb_Level;

        /// <summary>
        /// Key names collected while Ctrl is held over pictureBox1. Because this field is named
        /// Keys, it hides the System.Windows.Forms.Keys enum inside the class, so the enum must be
        /// written fully qualified elsewhere in the file.
        /// </summary>
        List<string> Keys = new List<string>();
        public LoginForm()
        {
            InitializeComponent();

            SetWindowRegion();

            // Chooses the starting user name by precedence: the simple version, then Beryl06 on
            // site (empty), then the configured default user, then the last user held by
            // Global.userman. If none applies, the designer default "Admin" stays.
            if (Global.isSimpleVersion)
            {
                tb_username.Text = "user1";
            }
            else if (Global.IsBeryl06VersionOnSite)
            {
                tb_username.Text = "";
            }
            else if (!string.IsNullOrEmpty(Global.strDefaultLoginUser))
            {
                tb_username.Text = Global.strDefaultLoginUser; //login user name 
            }
            else if (Global.userman != null)
            {
                if (!string.IsNullOrEmpty(Global.userman.UserName))
                {
                    tb_username.Text = Global.userman.UserName; //login user name 
                }
            }
            // The custom-transfer variant fills fixed credentials and runs the login handler from
            // the constructor, so DialogResult may already be OK before the form is ever shown.
            if (Global.IsCetus02CustomTransfer)
            {
                tb_username.Text = "6";
                tb_ps.Text = "123";
                btn_log_Click(null, null);
            }
            else if (Global.IsCetus02Version)
            {
                if (!Global.IsCetus02NoABC)
                {
                    if (Global.IsGetMeterKeysFromHes)
                    {
                        // With no customer name stored yet, the customer-choice dialog runs first.
                        // Closing either dialog without a selection ends the whole process, not
                        // just this form.
                        if (string.IsNullOrEmpty(Global.CustomName))
                        {
                            SmartSet.Tools.GetMeterKeys.ChooseABCForm frmSA = new SmartSet.Tools.GetMeterKeys.ChooseABCForm();
                            frmSA.ShowDialog();
                            if (!frmSA.IsSelect)
                            {
                                System.Environment.Exit(0);
                            }
                        }

                        SmartSet.Tools.GetMeterKeys.ChooseForm frm = new SmartSet.Tools.GetMeterKeys.ChooseForm();
                        frm.ShowDialog();
                        if (!frm.IsSelect)
                        {
                            System.Environment.Exit(0);
                        }
                    }
                }
                else
                {
                    // Without the ABC choice, the customer name and Offline key mode are stored
                    // directly. The mode goes into the INI file as its integer value, so the
                    // reader of that key must parse a number.
                    IniFile ini = new IniFile(Global.ConfigIniFilePath);
                    ini.WriteString("GetMeterKeys", "CustomName", "B");
                    Global.CustomName = "B";

                    Global.GetMeterKeysMode = EN_GetMeterKeysMode.Offline;
                    ini.WriteString("GetMeterKeys", "GetMeterKeysMode",
                        Convert.ToInt32(Global.GetMeterKeysMode).ToString());                    
                }
            }
            else if (Global.ProjectVersion == "Leo01")
            {
                // The Leo01 logo is wider and shorter than the default 125x122 image. It is moved
                // 40 px left and 30 px down to stay roughly centred.
                pictureBox1.BackgroundImage = Properties.Resources.image003;
                pictureBox1.Size = new Size(202, 60);
                pictureBox1.Location = new Point(pictureBox1.Location.X - 40, pictureBox1.Location.Y + 30);
            }
            // Runs last so that the language applies to the form after any text and layout changes
            // made above.
            Global.InitFormLanguage(this);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Set only by pictureBox1_MouseLeave when the hidden key sequence matches; it makes
        /// btn_log_Click skip every licence and password check.
        /// </summary>
        bool IsTestUser;

        private void btn_log_Click(object sender, EventArgs e)
        {
            Global.userman.IsTestUser = false;
            if (IsTestUser)
            {
                // In test mode the password box holds the client MAC address, and the level is the
                // index in cbb_Level (0–2). With nothing selected the index is -1, and the
                // unchecked byte cast turns it into 255.
                Global.LoginName = "TestUser";
                Global.userman.UserName = Global.LoginName;
                Global.userman.UserLevel = (byte)cbb_Level.SelectedIndex;
                Global.userman.clientMacAddr = tb_ps.Text;
                Global.userman.IsTestUser = true;                
                this.DialogResult = DialogResult.OK;
            }
            else {
                Global.LoginName = tb_username.Text;
                // The licence check applies only to the Camel and CamelTypeTest project versions;
                // every other version goes straight to credential verification.
                if (Global.ProjectVersion == "Camel" || Global.ProjectVersion == "CamelTypeTest")
                {
                    #region 获取licence信息

                    Licence.LicenceClass licenece = new Licence.LicenceClass();
                    Licence.LicState state = licenece.ReadLicenceFile(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Lic");
                    // Set true only when the decrypted licence passes every hardware and date
                    // check; it then replaces the LicState test at the branch below.
                    bool state2 = false;
                    if (state == Licence.LicState.LIC_NOEXISTED)
                    {
                        // Without a licence, the user is first sent to create the .Rawx request
                        // file. Once that file exists, later attempts ask for the licence file
                        // instead and copy it into the program folder.
                        if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Rawx") == false)
                        {
                            GenRawxFileForm f = new GenRawxFileForm(licenece);
                            f.Content = Licence.LicenceClass.GetLicDescription(state) +
                                "\r\nPlease generate and send SmartSet.Rawx file to supplier to get licence.";
                            f.ShowDialog();
                            return;
                        }
                        if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Rawx") == true)
                        {
                            MessageBox.Show("Please Select SmartSet.lic");
                            OpenFileDialog open = new OpenFileDialog();
                            if (open.ShowDialog() == DialogResult.OK)
                            {
                                File.Copy(open.FileName, AppDomain.CurrentDomain.BaseDirectory + Const.S_LicName);
                            }
                        }
                    }
                    // Only LIC_PASSED and LIC_NOAUTHORIZED get past this switch; every other state
                    // ends in the default branch.
                    switch (state)
                    {
                        case Licence.LicState.LIC_PASSED:
                        case Licence.LicState.LIC_NOAUTHORIZED:
                            {
                                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Lic") &&
                                    state != Licence.LicState.LIC_PASSED &&
                                    state != Licence.LicState.LIC_NOAUTHORIZED)
                                {
                                    try
                                    {
                                        string[] lines =
                                            System.IO.File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory +
                                                                        "SmartSet.Lic");
                                        StringBuilder sb = new StringBuilder();
                                        foreach (var s in lines)
                                        {
                                            // The licence file holds one AES-encrypted line per
                                            // line of XML. Each line is decrypted separately and
                                            // the lines are joined with newlines before
                                            // deserializing.
                                            sb.Append(EncryDecryLib.EncryDecry.AES128Decrypt(s) + "\n");
                                        }

                                        Global.CamelLicInfo = DESerializer<LicenceInfo>(sb.ToString());

                                        // An empty MAC in the licence skips the network-adapter
                                        // match. The checks run in order: CPU ID, then the
                                        // StartDate/EndDate window, then the last login time. A
                                        // current time at or before the stored LastLoginTime is
                                        // reported as a changed system clock.
                                        if (CheckMacAddr(Global.CamelLicInfo.MAC) == false &&
                                            Global.CamelLicInfo.MAC != "")
                                        {
                                            state = Licence.LicState.LIC_NOAUTHORIZED;
                                        }
                                        else if (CheckCPUSr(Global.CamelLicInfo.CPU) == false)
                                        {
                                            state = Licence.LicState.LIC_CPUNOAUTHORIZED;
                                        }
                                        else if (System.DateTime.Now.CompareTo(Global.CamelLicInfo.StartDate) <= 0)
                                        {
                                            state = Licence.LicState.LIC_EXPIRED;
                                            Global.CamelLicInfo.LastLoginTime = System.DateTime.Now;
                                        }
                                        else if (System.DateTime.Now.CompareTo(Global.CamelLicInfo.EndDate) >= 0)
                                        {
                                            state = Licence.LicState.LIC_EXPIRED;
                                            Global.CamelLicInfo.LastLoginTime = System.DateTime.Now;
                                        }
                                        else if (System.DateTime.Now.CompareTo(Global.CamelLicInfo.LastLoginTime) <= 0)
                                        {
                                            state = Licence.LicState.LIC_SYSTEMTIMECHANGED;
                                        }
                                        else
                                        {
                                            Global.CamelLicInfo.LastLoginTime = System.DateTime.Now;
                                            state2 = true;
                                        }
                                    }
                                    catch (Exception esss)
                                    {
                                        MessageBox.Show("Invalid Licence:" + esss.Message);
                                        return;
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            // The hidden TextBox splits the serialized XML into
                                            // lines through its Lines property. Each line is
                                            // encrypted on its own, mirroring the per-line
                                            // decryption above. Write errors are swallowed so the
                                            // login decision is not affected.
                                            TextBox DesensitizedBox = new TextBox();
                                            DesensitizedBox.Visible = false;
                                            DesensitizedBox.Text = XmlSerialize(Global.CamelLicInfo);
                                            StringBuilder Desensitizedsb = new StringBuilder();
                                            foreach (var s in DesensitizedBox.Lines)
                                            {
                                                Desensitizedsb.Append(EncryDecryLib.EncryDecry.AES128Encrypt(s) + "\n");
                                            }
                                            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "\\SmartSet.Lic",
                                                Desensitizedsb.ToString());
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                // LIC_NOAUTHORIZED is accepted here the same as LIC_PASSED. When
                                // state2 is true, the licence-file update and the checking thread
                                // below are skipped.
                                if ((state == Licence.LicState.LIC_PASSED ||
                                     state == Licence.LicState.LIC_NOAUTHORIZED) || state2 == true)
                                {
                                    if (!state2)
                                    {
                                        // The last run time is written back to the licenece object
                                        // and saved to disk before LimitTime is read. The user is
                                        // warned when 10 or fewer days are left.
                                        Licence.LicInf temp = licenece.LicInf;
                                        temp.LastRunTime = DateTime.Now;
                                        licenece.LicInf = temp;
                                        licenece.WriteLicenceFile(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Lic");

                                        Global.LimitDateTime = licenece.LicInf.LimitTime;
                                        if (licenece.LeftDaysMoreThan(10) == false)
                                        {
                                            DialogForm.Msg(Licence.LicenceClass.S_ExpireDate +
                                                           Global.LimitDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }

                                        // The periodic licence check runs on a background thread,
                                        // so it does not keep the process alive when the main
                                        // window closes.
                                        Global.t_CheckLic = new System.Threading.Thread(Program.CheckLicence);
                                        Global.t_CheckLic.IsBackground = true;
                                        Global.t_CheckLic.Start();
                                    }
                                }
                                else
                                {
                                    // On a failed licence with HideSmartSetDB set, the meter-key
                                    // table is deleted once the licence has run out (LeftDays
                                    // below zero), except in the simple version. The database is
                                    // then renamed after the request form closes.
                                    if (Global.HideSmartSetDB && state != Licence.LicState.LIC_NOEXISTED)
                                    {
                                        if (licenece.LeftDays() < 0 && !Global.isSimpleVersion)
                                        {
                                            Global.dbaccess.Delete_tb_MeterKey();
                                        }
                                    }

                                    GenRawxFileForm f = new GenRawxFileForm(licenece);
                                    f.Content = Licence.LicenceClass.GetLicDescription(state) +
                                                "\r\nPlease generate and send SmartSet.Rawx file to supplier to get licence.";
                                    f.ShowDialog();
                                    Global.Rename_HideSmartSetDB(true); //软件授权过期，隐藏smartset.db文件名。
                                    return;
                                }
                                break;
                            }

                        // Any other state, including LIC_NOEXISTED after a licence file was just
                        // copied in, re-reads the licence file and then throws, whatever the new
                        // result is.
                        default:
                            state = licenece.ReadLicenceFile(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Lic");
                            throw new Exception("License error:please get new license");
                    }
                    #endregion
                }

                #region 登录验证
                if (Global.userman != null)
                {                    
                    // The user name is trimmed and lowercased, but the password is only trimmed,
                    // so it stays case-sensitive. The user list is accepted only when no Camel
                    // licence info was loaded. If Global.userman is null, the click does nothing
                    // and shows no message.
                    if (Global.userman.FindUserFromList(this.tb_username.Text.ToLower().Trim(), this.tb_ps.Text.Trim()) && Global.CamelLicInfo == null)
                    {
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Configure\\" + this.tb_username.Text.Trim().ToLower() + ".userconfig") == true)
                    {
                        string[] lines = System.IO.File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "Configure\\" + this.tb_username.Text.Trim().ToLower() + ".userconfig");

                        string strO_u = EncryDecryLib.EncryDecry.AES128Decrypt(lines[0]);
                        string strO_p = EncryDecryLib.EncryDecry.AES128Decrypt(lines[1]);
                        // The decrypted name must match the file name it was loaded from;
                        // otherwise the file is rejected and login stops.
                        if (this.tb_username.Text.Trim().ToLower().CompareTo(strO_u.ToLower()) != 0)
                        { DialogForm.Msg("File Illegal:" + AppDomain.CurrentDomain.BaseDirectory + "Configure\\" + this.tb_username.Text.Trim().ToLower() + ".userconfig"); return; }

                        if (this.tb_ps.Text.Trim().CompareTo(strO_p) == 0)
                        {
                            // Both branches can run when both conditions hold. When neither does,
                            // login succeeds without calling InituserbyUserconfigLogin.
                            if (Global.IsBeryl06Version)
                            {
                                Global.sHlsUnicastKey = EncryDecryLib.EncryDecry.AES128Decrypt(lines[2]);
                                Global.userman.InituserbyUserconfigLogin(strO_u, strO_p, EncryDecryLib.EncryDecry.AES128Decrypt(lines[3]), System.Convert.ToByte(EncryDecryLib.EncryDecry.AES128Decrypt(lines[4])), 0, false);
                            }
                            if (Global.ProjectVersion == "Camel")
                            {
                                Global.sAKey = EncryDecryLib.EncryDecry.AES128Decrypt(lines[3]);
                                Global.sEKey = EncryDecryLib.EncryDecry.AES128Decrypt(lines[4]);
                                Global.userman.InituserbyUserconfigLogin(strO_u, strO_p, EncryDecryLib.EncryDecry.AES128Decrypt(lines[5]), System.Convert.ToByte(EncryDecryLib.EncryDecry.AES128Decrypt(lines[6])), 0, false);
                            }
                            this.DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                    // The last fallback is the operator account stored in the decrypted licence.
                    // Signing in with it switches meter-key retrieval to Online mode.
                    if (Global.CamelLicInfo != null)
                    {
                        if (this.tb_username.Text.Trim().ToLower().CompareTo(Global.CamelLicInfo.OperateAuth.UserName.ToLower()) == 0)
                        {
                            if (this.tb_ps.Text.Trim().CompareTo(Global.CamelLicInfo.OperateAuth.PassWord) == 0)
                            {
                                Global.userman.InituserbyUserconfigLogin(Global.CamelLicInfo.OperateAuth.UserName, Global.CamelLicInfo.OperateAuth.PassWord, Global.CamelLicInfo.OperateAuth.ClientMacAddress, System.Convert.ToByte(Global.CamelLicInfo.OperateAuth.AcsLevel), 0, false);
                                Global.IsGetMeterKeysFromHes = true;
                                Global.GetMeterKeysMode = EN_GetMeterKeysMode.Online;
                                this.DialogResult = DialogResult.OK;
                            }

                            else
                            {
                                DialogForm.Msg("Password Error");
                            }
                        }
                        else
                        {
                            DialogForm.Msg("User Name Error");
                        }
                    }
                    else
                    {
                        DialogForm.Msg(Const.S_LoginError);
                    }
                }
#endregion
            }
        }

        /// <summary>
        /// Enumerates network adapters through WMI and returns true as soon as one MacAddress
        /// equals p exactly, using a culture-aware CompareTo. Each adapter object is disposed in
        /// finally, even when returning early. It returns false when no adapter matches or none
        /// exist.
        /// </summary>
        public static bool CheckMacAddr(string p)
        {
            System.Management.ManagementClass cimobject = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
            System.Management.ManagementObjectCollection moc = cimobject.GetInstances();
            foreach (System.Management.ManagementObject mo in moc)
            {
                try
                {
                    if (mo != null && mo["MacAddress"] != null &&
                        mo["MacAddress"].ToString().CompareTo(p) == 0)
                        return true;
                }
                catch (Exception esss)
                {
                    throw esss;
                }
                finally
                {
                    mo.Dispose();
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when any processor's WMI ProcessorID equals p. With several CPUs, one match
        /// is enough.
        /// </summary>
        public static bool CheckCPUSr(string p)
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("Select * from Win32_Processor");
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                if (p.CompareTo(queryObj["ProcessorID"].ToString()) == 0)
                {
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// Serializes using the runtime type of obj, not T, so derived types keep their extra
        /// members. The buffer can still be read after Close.
        /// </summary>
        public static string XmlSerialize<T>(T obj)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            x.Serialize(sw, obj);
            sw.Close();
            return sw.ToString();
        }

        /// <summary>
        /// Any parsing failure is rethrown as one exception with the original attached as the inner
        /// exception. The caller turns it into an "Invalid Licence" message.
        /// </summary>
        public static T DESerializer<T>(string strXML) where T : class
        {
            try
            {
                using (StringReader sr = new StringReader(strXML))
                {
                    System.Xml.Serialization.XmlSerializer xmldes = new System.Xml.Serialization.XmlSerializer(typeof(T));
                    return xmldes.Deserialize(sr) as T;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Convert xml to licInfo fail", ex);
            }
        }

        /// <summary>
        /// Enter in the password box submits the form exactly as the Login button does.
        /// </summary>
        private void tb_ps_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btn_log_Click(sender, e);
            }
        }

        private void tb_username_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the user-name box moves to the password box and selects its text. Handled
            // stops the Enter from being processed any further.
            if (e.KeyChar == '\r')
            {
                tb_ps.Focus();
                tb_ps.SelectAll();
                e.Handled = true;
            }
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where Global is not set up.
            if (!DesignMode)
            {
                this.InitShowLanguageComponent();
            }
        }

        private void InitShowLanguageComponent()
        {
            if (!Global.IsUseLanguage || this.IsChangeUser)
            {
                this.lbChooseLanguage.Visible = false;
                this.cbChooseLanguage.Visible = false;
                // With the language row hidden, the buttons move up 10 px. The exit button takes
                // the login button's new Top so the two stay aligned.
                this.btn_log.Top = this.btn_log.Top - 10;
                this.btn_exit.Top = this.btn_log.Top;
            }
            else
            {
                this.lbChooseLanguage.Visible = true;
                this.cbChooseLanguage.Visible = true;
                this.cbChooseLanguage.Items.Clear();
                if (Global.LanguageList != null && Global.LanguageList.Length > 0)
                {
                    foreach (string item in Global.LanguageList)
                    {
                        this.cbChooseLanguage.Items.Add(item);
                    }
                }
                else
                {
                    // Without a configured list, the current language is the only choice, so the
                    // combo box is never empty.
                    this.cbChooseLanguage.Items.Add(Global.LanguageType);
                }

                // Setting Text on a DropDownList selects the matching item. That raises
                // SelectedIndexChanged, which also saves the language to the INI file.
                this.cbChooseLanguage.Text = Global.LanguageType;
            }
        }

        private void cbChooseLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Global.IsUseLanguage && !this.IsChangeUser)
            {
                // An empty selection falls back to English before it is saved. Only the two
                // buttons are relabelled here; the other texts keep the language applied when the
                // form was built.
                Global.LanguageType = cbChooseLanguage.Text;
                if (String.IsNullOrEmpty(Global.LanguageType))
                {
                    Global.LanguageType = "English";
                }
                IniFile ini = new IniFile(Global.ConfigIniFilePath);

                try
                {
                    ini.WriteString("Language", "LanguageType", Global.LanguageType);
                }
                finally
                {
                    ini = null;
                }

                Common.Lang.Language = Global.LanguageType;
                btn_log.Text = Common.Lang.Get("Login");
                btn_exit.Text = Common.Lang.Get("Cancel");
                return;
            }
        }

        #region 登录窗口样式设置

        /// <summary>
        /// 设置登录窗体样式
        /// </summary>
        public void SetWindowRegion()
        {
            // The shape uses the form's size at the time of the call; the constructor calls it
            // right after InitializeComponent.
            GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 50); //50是窗体的圆角角度
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// 获取边角为圆角的path
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius argument is used as the arc's bounding-box size, so 50 gives corners with
            // a radius of 25. For the 503x374 form, the arc boxes start at (0,0), (453,0),
            // (453,324) and (0,324).
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // The arcs are added clockwise from the top-left corner. CloseFigure joins them with
            // straight edges into one outline.
            path.AddArc(arcRect, 180, 90);

            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }

        #endregion

        private void pictureBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            #region 用Ctrl+ KFD1D2D3 进入测试账号
            // Only keys pressed while Ctrl alone is held are recorded, and the Ctrl key itself is
            // ignored. Any other key, or a Ctrl+Shift combination, clears the collected sequence.
            if (ModifierKeys == System.Windows.Forms.Keys.Control && e.KeyCode != System.Windows.Forms.Keys.ControlKey)
            {
                this.Keys.Add(e.KeyCode.ToString());
                return;
            }
            Keys.Clear();
            #endregion
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // pictureBox1 cannot take focus by tabbing (TabStop is false), so hovering gives it
            // focus and lets PreviewKeyDown receive the keys.
            pictureBox1.Focus();
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            #region 用Ctrl+ KFD1D2D3 进入测试账号
            string s = "";
            // The collected key names are joined and compared when the mouse leaves the picture.
            // The list is not cleared here, so a sequence can span several hovers until a key is
            // pressed without Ctrl.
            foreach (var item in Keys)
            {
                s += item;
            }

            if (s == "KFD1D2D3")
            {
                // Test mode replaces the user-name box with the level list and shows the password
                // text in plain view. Any other sequence restores the normal fields.
                tb_username.Visible = false;
                cbb_Level.Visible = true;
                tb_ps.PasswordChar = '\0';
                IsTestUser = true;
                return;
            }
            tb_username.Visible = true;
            cbb_Level.Visible = false;
            tb_ps.PasswordChar = '*';
            IsTestUser = false;
            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer added components to it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: cbb_Level sits almost exactly over tb_username so the two can be
        /// swapped by visibility. All event handlers, including the pictureBox1 hover and key
        /// handlers, are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
            this.tb_ps = new TextBox();
            this.lab_password = new Label();
            this.lab_username = new Label();
            this.btn_log = new Button();
            this.btn_exit = new Button();
            this.cbChooseLanguage = new ComboBox();
            this.lbChooseLanguage = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.tb_username = new TextBox();
            this.cbb_Level = new ComboBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_ps
            // 
            this.tb_ps.BorderStyle = BorderStyle.None;
            this.tb_ps.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tb_ps.ForeColor = SystemColors.WindowFrame;
            this.tb_ps.Location = new Point(99, 223);
            this.tb_ps.MaxLength = 50;
            this.tb_ps.Name = "tb_ps";
            this.tb_ps.PasswordChar = '*';
            this.tb_ps.Size = new Size(342, 28);
            this.tb_ps.TabIndex = 8;
            this.tb_ps.KeyPress += new KeyPressEventHandler(this.tb_ps_KeyPress);
            // 
            // lab_password
            // 
            this.lab_password.AutoSize = true;
            this.lab_password.Location = new Point(0, 367);
            this.lab_password.Name = "lab_password";
            this.lab_password.Size = new Size(92, 15);
            this.lab_password.TabIndex = 8;
            this.lab_password.Text = "User password";
            this.lab_password.Visible = false;
            // 
            // lab_username
            // 
            this.lab_username.AutoSize = true;
            this.lab_username.Location = new Point(-28, 268);
            this.lab_username.Name = "lab_username";
            this.lab_username.Size = new Size(69, 15);
            this.lab_username.TabIndex = 6;
            this.lab_username.Text = "User name";
            this.lab_username.Visible = false;
            // 
            // btn_log
            // 
            this.btn_log.BackColor = Color.DodgerBlue;
            this.btn_log.FlatAppearance.BorderSize = 0;
            this.btn_log.FlatAppearance.MouseDownBackColor = Color.DodgerBlue;
            this.btn_log.FlatAppearance.MouseOverBackColor = Color.DodgerBlue;
            this.btn_log.FlatStyle = FlatStyle.Flat;
            this.btn_log.Font = new Font("Arial Unicode MS", 15F);
            this.btn_log.ForeColor = Color.White;
            this.btn_log.Location = new Point(46, 283);
            this.btn_log.Margin = new Padding(3, 5, 3, 5);
            this.btn_log.Name = "btn_log";
            this.btn_log.Size = new Size(194, 44);
            this.btn_log.TabIndex = 9;
            this.btn_log.Text = "Login";
            this.btn_log.UseVisualStyleBackColor = false;
            this.btn_log.Click += new EventHandler(this.btn_log_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_exit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btn_exit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btn_exit.FlatStyle = FlatStyle.Flat;
            this.btn_exit.Font = new Font("Arial Unicode MS", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.ForeColor = Color.DodgerBlue;
            this.btn_exit.Location = new Point(252, 283);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(194, 44);
            this.btn_exit.TabIndex = 10;
            this.btn_exit.Text = "Cancel";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // cbChooseLanguage
            // 
            this.cbChooseLanguage.BackColor = Color.White;
            this.cbChooseLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbChooseLanguage.ForeColor = SystemColors.WindowFrame;
            this.cbChooseLanguage.FormattingEnabled = true;
            this.cbChooseLanguage.Location = new Point(252, 339);
            this.cbChooseLanguage.Name = "cbChooseLanguage";
            this.cbChooseLanguage.Size = new Size(192, 23);
            this.cbChooseLanguage.TabIndex = 11;
            this.cbChooseLanguage.SelectedIndexChanged += new EventHandler(this.cbChooseLanguage_SelectedIndexChanged);
            // 
            // lbChooseLanguage
            // 
            this.lbChooseLanguage.AutoSize = true;
            this.lbChooseLanguage.Location = new Point(133, 343);
            this.lbChooseLanguage.Name = "lbChooseLanguage";
            this.lbChooseLanguage.Size = new Size(63, 15);
            this.lbChooseLanguage.TabIndex = 12;
            this.lbChooseLanguage.Text = "Language";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.login_03;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(189, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(125, 122);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.pictureBox1_PreviewKeyDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = Properties.Resources.login_10;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.Location = new Point(46, 163);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(400, 40);
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = Properties.Resources.login_07;
            this.pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox3.Location = new Point(46, 219);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(400, 40);
            this.pictureBox3.TabIndex = 15;
            this.pictureBox3.TabStop = false;
            // 
            // tb_username
            // 
            this.tb_username.BorderStyle = BorderStyle.None;
            this.tb_username.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tb_username.ForeColor = SystemColors.WindowFrame;
            this.tb_username.Location = new Point(99, 169);
            this.tb_username.MaxLength = 50;
            this.tb_username.Name = "tb_username";
            this.tb_username.Size = new Size(345, 28);
            this.tb_username.TabIndex = 17;
            this.tb_username.Text = "Admin";
            this.tb_username.KeyPress += new KeyPressEventHandler(this.tb_username_KeyPress);
            // 
            // cbb_Level
            // 
            this.cbb_Level.Font = new Font("Arial", 18F);
            this.cbb_Level.FormattingEnabled = true;
            this.cbb_Level.Items.AddRange(new object[] {
            "No Security",
            "Low Security",
            "High Security"});
            this.cbb_Level.Location = new Point(99, 166);
            this.cbb_Level.Name = "cbb_Level";
            this.cbb_Level.Size = new Size(345, 35);
            this.cbb_Level.TabIndex = 18;
            this.cbb_Level.Visible = false;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(503, 374);
            this.Controls.Add(this.cbb_Level);
            this.Controls.Add(this.tb_username);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbChooseLanguage);
            this.Controls.Add(this.cbChooseLanguage);
            this.Controls.Add(this.btn_log);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.tb_ps);
            this.Controls.Add(this.lab_password);
            this.Controls.Add(this.lab_username);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new EventHandler(this.LoginForm_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
