/*
 * Reads device settings from INI files in the application's base directory and writes them to a
 * DCU through the DLMSOperator handed to the constructor. The button handlers and the public
 * Set/Upgrade methods each pick an INI file and build model objects from its sections. They then
 * run step methods in a fixed order, and each step pushes values into a DLMS class object before
 * calling Set or a write method. Failures inside most steps are appended as lines to the shared
 * ErrorMessage builder instead of being thrown. ResultMessage later reports that text, or a
 * success note when it is empty. When the FTP section's ResetOrNot is "1", a confirmed reset
 * script may follow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;


namespace SmartSet.Forms.Dcu
{
    public class QuickSetandUpgrade : BasicForm
    {
        /// <summary>
        /// Operator used for every device call. Each writer checks it for null first, so a form
        /// built without one reads its config file but sends nothing.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// The model fields below are filled by a flow just before the step that reads them. Step
        /// methods dereference them without null checks, so a step must never run before its model
        /// is built.
        /// </summary>
        private GPRSCommunicationModel communication;
        private GPRSDialupModel dialup;
        private ListenPortModel listenport;
        private FtpModel ftpmodel;
        private IPv4Model ipv4model;
        private IContainer components;

        /// <summary>
        /// Created once with a logical name string and reused on every run.
        /// FillGprsCommunicationParameter replaces its parameter object before each Set.
        /// </summary>
        private GPRSCommunicationParameterClass gPRSCommunicationParameterClass = new GPRSCommunicationParameterClass("0.0.96.50.8.255");
        /// <summary>
        /// One IPv4 setup object for the form's lifetime. The Fill methods overwrite the matching
        /// field before each Set call, so values from a previous run are replaced, not merged.
        /// </summary>
        private IPv4SetupClass iPv4SetupClass = new IPv4SetupClass(new MeterClass(), "0004190100FF");
        /// <summary>
        /// Shared error log for all steps. Every entry ends with "\r\n", and ResultMessage treats
        /// any non-empty content as failure.
        /// </summary>
        public StringBuilder ErrorMessage = new StringBuilder();
        private OpenFileDialog openFileDialog1;
        private Button btnPathProfile;
        /// <summary>
        /// Receives the path chosen in the file dialog. The flows read fixed INI file names and
        /// never read this text.
        /// </summary>
        protected TextBox tb_path;
        protected Label lab_select;
        private Button btn_Execute;
        private Button btn_ExcuteTwo;
        /// <summary>
        /// Parameterless form with no operator, so the flows stop after checking that the config
        /// file exists.
        /// </summary>
        public QuickSetandUpgrade()
        {
            InitializeComponent();
        }

        public QuickSetandUpgrade(BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
        }

        /// <summary>
        /// Stores the operator without calling InitializeComponent. The control fields stay null,
        /// so this instance suits only the methods that touch no controls.
        /// </summary>
        public QuickSetandUpgrade(BLL.DLMSOperator dlms, bool bl)
        {

            dlmsOper = dlms;
        }


        /// <summary>
        /// 选取配置文件
        /// </summary>
        private void btnPathProfile_Click(object sender, EventArgs e)
        {
            // Modal dialog; only OK updates the text box, and Cancel keeps the previous path.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_path.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Starts the executable on a new thread because Execute blocks in WaitForExit. The calling
        /// thread returns at once, and the returned Process is dropped.
        /// </summary>
        public void OpenFTP()
        {
            string FilePath = AppDomain.CurrentDomain.BaseDirectory+"QuickFTP.exe";
            System.Threading.Thread T_CommOpen = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                this.Execute(FilePath);
            }));
            T_CommOpen.Start();
        }

        /// <summary>
        /// Starts the file and blocks until it exits. On any exception it shows the message and
        /// still returns p. That value is null only if the Process constructor itself threw;
        /// otherwise it is the unstarted or failed Process.
        /// </summary>
        public System.Diagnostics.Process Execute(string fileName)
        {
            System.Diagnostics.Process p = null;
            try
            {
                p = new System.Diagnostics.Process();
                p.StartInfo.FileName = fileName;
                p.StartInfo.CreateNoWindow = false;
                p.Start();
                p.WaitForExit();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

            return p;
        }


        /// <summary>
        /// Writes only the GPRS communication settings from dcusetting.ini, then shows the result.
        /// The reset check reads ftpmodel, which this method does not load, so it acts only if an
        /// earlier flow left a model with ResetOrNot "1".
        /// </summary>
        public void SetDcu()
        {
            try
            {
                string StrXml = AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcusetting.ini";
                // A missing file is recorded in ErrorMessage and the method returns before
                // ResultMessage, so the caller has to show the log itself.
                if (!(new System.IO.FileInfo(StrXml).Exists))
                {
                    ErrorMessage.Append("Config file is not exist." + "\r\n");
                    return;
                }

                if (dlmsOper != null)
                {
                    communication = new GPRSCommunicationModel(StrXml);
                    this.SetGPRSCommunicationParameters();  //电话和GPRS的通信参数是一致的
                    ResultMessage();
                    if (ftpmodel != null && ftpmodel.ResetOrNot == "1")
                    {
                        this.ResetSystem();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message; the original type and
                // stack trace are lost to the caller.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Runs four steps from dcusetandupgrade.ini: GPRS communication, dial-up, FTP image
        /// transfer, and optionally IPv4. No result dialog or reset follows; outcomes stay in
        /// ErrorMessage for the caller to read.
        /// </summary>
        public void SetAndUpgradeDcu()
        {
            try
            {
                string StrXml = AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcusetandupgrade.ini";
                if (!(new System.IO.FileInfo(StrXml).Exists))
                {
                    ErrorMessage.Append("Config file is not exist." + "\r\n");
                    return;
                }

                if (dlmsOper != null)
                {
                    //1、设置GPRS通信参数
                    communication = new GPRSCommunicationModel(StrXml);
                    // Each step catches its own failures into ErrorMessage, so a failed
                    // communication write does not stop the dial-up and FTP steps that follow.
                    this.SetGPRSCommunicationParameters();

                    //2、设置GPRS拨号参数
                    dialup = new GPRSDialupModel(StrXml);
                    this.SetGPRSDiaupParameters();

                    //3、设置FTP升级
                    ftpmodel = new FtpModel(StrXml);
                    // ImageSize is passed as the raw string and converted inside SetFTPParameters,
                    // where a non-numeric value becomes a logged error, not an exception here.
                    this.SetFTPParameters(ftpmodel.ImageID, ftpmodel.ImageSize);




                    //4、设置IPV4参数
                    ipv4model = new IPv4Model(StrXml);
                    // Only the exact string "1" enables the IPv4 step; an empty or missing key
                    // skips it. SetIPv4Parameters has no try/catch of its own, so its exceptions
                    // reach the catch below.
                    if (ipv4model.SetIPv4ORNOT == "1")
                    {
                        this.SetIPv4Parameters(); //根据配置文件设置标志不为1，则忽略下发该参数
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Runs only the FTP image-transfer step from dcuupgrade.ini. Unlike the two methods above,
        /// a missing file here raises a dialog instead of an ErrorMessage entry, and no
        /// ResultMessage or reset follows.
        /// </summary>
        public void UpgradeDcu()
        {
            try
            {
                string StrXml = AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcuupgrade.ini";
                if (!(new System.IO.FileInfo(StrXml).Exists))
                {
                    DialogForm.Msg("Config file is not exist.");
                    return;
                }

                if (dlmsOper != null)
                {

                    //1、设置FTP升级
                    ftpmodel = new FtpModel(StrXml);
                    this.SetFTPParameters(ftpmodel.ImageID, ftpmodel.ImageSize);

                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        public void ResultMessage()
        {
            // Decides success purely from the log: any accumulated text gives the exclamation
            // dialog with that text, an empty log gives the success dialog.
            if (!string.IsNullOrEmpty(ErrorMessage.ToString()))
            {
                System.Windows.Forms.MessageBox.Show(ErrorMessage.ToString(), "SmartSet Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Set parameters successfully", "SmartSet Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 红外快速设置
        /// 1.	FTP，USERNAME，Phonenumber
        /// </summary>

        #region 红外快速设置
        private void btn_Execute_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so the end call runs on every exit,
            // including the early return for a missing file and the catch path.
            Global.Start((Button)sender, this);
            try
            {
                // Same file as SetDcu, but this handler runs five steps from it, including
                // listen-port and IPv4 settings.
                string StrXml = AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcusetting.ini";
                if (!(new System.IO.FileInfo(StrXml).Exists))
                {
                    DialogForm.Msg("Config file is not exist.");
                    return;
                }

                if (dlmsOper != null)
                {

                    //1、设置GPRS通信参数
                    communication = new GPRSCommunicationModel(StrXml);
                    // The steps run in a fixed order, and each model is created just before its
                    // step. A failed step logs to ErrorMessage and the next one still runs.
                    this.SetGPRSCommunicationParameters();

                    //2、设置GPRS拨号参数
                    dialup = new GPRSDialupModel(StrXml);
                    this.SetGPRSDiaupParameters();

                    //3、设置监听端口
                    listenport = new ListenPortModel(StrXml);
                    this.SetListenPortParameter();

                    //4、设置FTP升级
                    ftpmodel = new FtpModel(StrXml);
                    // FtpModel is also read below for ResetOrNot, so it must be built here before
                    // the reset check.
                    this.SetFTPParameters(ftpmodel.ImageID, ftpmodel.ImageSize);
                    //5、设置IPV4参数
                    ipv4model = new IPv4Model(StrXml);
                    if (ipv4model.SetIPv4ORNOT == "1")
                    {
                        this.SetIPv4Parameters(); //根据配置文件设置标志不为1，则忽略下发该参数
                    }

                    // Shown before the reset so the user sees the outcome of all writes before the
                    // reset confirmation prompt appears.
                    ResultMessage();

                    //6、重启
                    if (ftpmodel.ResetOrNot == "1")
                    {
                        this.ResetSystem();  //配置文件中ResetOrNot=1则重启，否则不重启 
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by exceptions the steps do not catch, such as those from the IPv4 steps
                // or from building a model. The run ends with this dialog, and ResultMessage and
                // the reset are skipped.
                DialogForm.Msg(ex.Message);
                return;
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        private void ConnectDcu()
        {
        }

        #region 设置GPRS通信参数

        /// <summary>
        /// Validation runs first, and the write happens only when all four fields are non-empty.
        /// Conversion errors raised while filling, such as a channel of "300", are caught here and
        /// logged.
        /// </summary>
        private void SetGPRSCommunicationParameters()
        {
            try
            {
                if (CheckGprsCommunicationParameterValid())
                {
                    SetGprsCommunication();
                }
            }
            catch (Exception ex)
            {
                ErrorMessage.Append(ex.Message + "\r\n");
            }
        }

        /// <summary>
        /// 检查GPRSCommunication CheckGprsCommunicationParameterValid
        /// </summary>
        private bool CheckGprsCommunicationParameterValid()
        {
            // The checks stop at the first empty field, so at most one message is added per call.
            // Only emptiness is tested; numeric ranges are left to the Convert calls in
            // FillGprsCommunicationParameter.
            if (string.IsNullOrEmpty(communication.Channel))
            {
                ErrorMessage.Append("Please input a value in Channel" + "\r\n");
                return false;
            }
            if (string.IsNullOrEmpty(communication.MasterStationIPAddress))
            {
                ErrorMessage.Append("Please input a value in MasterStationIPAddress" + "\r\n");
                return false;
            }
            if (string.IsNullOrEmpty(communication.MasterStationPort))
            {
                ErrorMessage.Append("Please input a value in MasterStationPort" + "\r\n");
                return false;
            }
            if (string.IsNullOrEmpty(communication.HeartBeatTime))
            {
                ErrorMessage.Append("Please input a value in HeartBeatTime" + "\r\n");
                return false;
            }
            return true;
        }

        /// <summary>
        /// SetGprsCommunication
        /// </summary>
        private void SetGprsCommunication()
        {
            // Fill must run first, because Set sends whatever parameter object the shared instance
            // currently holds.
            this.FillGprsCommunicationParameter();
            // A false result is logged rather than thrown, so the calling flow continues to its
            // next step.
            if (!gPRSCommunicationParameterClass.Set(dlmsOper))
            {
                ErrorMessage.Append("Set GPRS communication Fail" + "\r\n");
            }

        }

        /// <summary>
        /// Fill in information of GprsCommunicationTCP
        /// </summary>
        private void FillGprsCommunicationParameter()
        {
            // A fresh parameter object each time, so no field from a previous run carries over.
            Melsazo.DLMS.GprsCommunicationParameter gstrGprsCommunication = new Melsazo.DLMS.GprsCommunicationParameter();
            // Convert.ToByte accepts "0" to "255". "5" gives 5, "256" throws OverflowException,
            // and "abc" throws FormatException; both are caught by SetGPRSCommunicationParameters.
            gstrGprsCommunication.Chinnal = Convert.ToByte(communication.Channel);
            // The IP text is turned into an octet string by the shared Global helper before it is
            // stored.
            gstrGprsCommunication.Mast_station_IP_address = Global.StringToOctetString(communication.MasterStationIPAddress);
            // The port must fit in 0–65535, so "4059" passes and "70000" throws OverflowException.
            // HeartBeatTime below has the same range.
            gstrGprsCommunication.Mast_station_port = Convert.ToUInt16(communication.MasterStationPort);
            gstrGprsCommunication.Heart_beat_time = Convert.ToUInt16(communication.HeartBeatTime);
            gPRSCommunicationParameterClass.gprsCommunicationParameter = gstrGprsCommunication;
        }
        #endregion //设置GPRS通信参数

        #region 设置GPRS拨号参数
        /// <summary>
        /// 设置GPRS拨号参数
        /// </summary>
        private void SetGPRSDiaupParameters()
        {
            // Writes APN, PIN, PPP user and password, then the inactivity timeout, in that order.
            // The first failure logs one message and returns, so later items are not written on
            // that run.
            try
            {
                // Scratch value reused for both parsed numbers: first the PIN, then the inactivity
                // timeout.
                ushort us_buffer = 0;
                ShowStatusText("Read...", en_state.en_tip);

                //1、APN
                if (string.IsNullOrEmpty(dialup.PPPGPRSAPN))
                {
                    ErrorMessage.Append("Please input a value in PPP_GPRS_APN" + "\r\n");
                    return;
                }
                // Only this failure also updates the status text; the later failures are logged
                // only.
                if (!this.Write_PPP_GPRS_APN())
                {
                    ShowStatusText("Set PPP_GPRS_APN Fail", en_state.en_error);
                    ErrorMessage.Append("Set PPP_GPRS_APN Fail" + "\r\n");
                    return;
                }

                //2、PINCODE
                if (!ushort.TryParse(dialup.PinCode, out us_buffer))
                {
                    ErrorMessage.Append("Error input value: PinCode" + "\r\n");
                    return;
                }
                // us_buffer holds the PIN parsed just above. TryParse accepts only 0–65535, so
                // "1234" passes, while empty or "70000" stops the sequence with an input error
                // instead of an exception.
                if (!this.Write_PIN_CODE(us_buffer))
                {
                    ErrorMessage.Append("Set PIN_COD Fail" + "\r\n");
                    return;
                }
                //3、PPP_USER 和 PPP_PASSWORD
                if (!WriteUserAdnPsw())
                {
                    ErrorMessage.Append("Set PPP_USER and PPP_PASSWORD Fail" + "\r\n");
                    return;
                }


                //4、设置PPP_INACTIVITY_TIME_OUT
                if (!ushort.TryParse(dialup.PPPInactivityTimeOut, out us_buffer))
                {
                    ErrorMessage.Append("Error input value: PPPInactivityTimeOut" + "\r\n");
                    return;
                }
                // The timeout string was parsed with the same ushort rule as the PIN. For example
                // "120" sends 120, and a non-numeric value ends the sequence before anything is
                // written.
                if (!this.Write_PPP_INACTIVITY_TIME_OU(us_buffer))
                {
                    ErrorMessage.Append("Set PPP_INACTIVITY_TIME_OUT Fail" + "\r\n");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from the DLMS writes themselves, such as a null dialup model,
                // and logs their message.
                ErrorMessage.Append(ex.Message + "\r\n");
            }
        }

        /// <summary>
        /// 写GPRS_APN
        /// </summary>
        private bool Write_PPP_GPRS_APN()
        {
            // Returns false when no operator is present. The sequence above then logs a failure,
            // which differs from the listen-port writers that report success in that case.
            if (dlmsOper != null)
            {
                // The modem setup object is shared across writers, so its OBIS code and attribute
                // are set on every call before Set. Here attribute 2 carries the APN.
                dlmsOper.GetClassDLMS.classGPRSModemSetup.OBISCode = Common.Common.OBISCode2Hex("0.3.25.4.0.255");
                dlmsOper.GetClassDLMS.classGPRSModemSetup.AttributeID = 2;
                dlmsOper.GetClassDLMS.classGPRSModemSetup.APNName = dialup.PPPGPRSAPN;
                //有些模块可能不支持扩展的某些属性，因此将其不作为必达，不成功会记录
                if (dlmsOper.GetClassDLMS.classGPRSModemSetup.Set())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 写PINCODE
        /// </summary>
        private bool Write_PIN_CODE(ushort val)
        {
            if (dlmsOper != null)
            {
                // Same modem object as the APN write, now targeting attribute 3 with the PIN
                // value.
                dlmsOper.GetClassDLMS.classGPRSModemSetup.OBISCode = Common.Common.OBISCode2Hex("0.3.25.4.0.255");
                dlmsOper.GetClassDLMS.classGPRSModemSetup.AttributeID = 3;
                dlmsOper.GetClassDLMS.classGPRSModemSetup.PINCode = val;
                //有些模块可能不支持扩展的某些属性，因此将其不作为必达，不成功会记录
                if (dlmsOper.GetClassDLMS.classGPRSModemSetup.Set())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 写USER 和 PASSWORD
        /// </summary>
        private bool WriteUserAdnPsw()
        {
            if (dlmsOper != null)
            {
                // The PPP setup object is addressed at attribute 5. The user and password are sent
                // with PAP login selected as the authentication type.
                dlmsOper.GetClassDLMS.classPppSetup.OBISCode = Common.Common.OBISCode2Hex("0.3.25.3.0.255");
                dlmsOper.GetClassDLMS.classPppSetup.AttributeID = 5;
                dlmsOper.GetClassDLMS.classPppSetup.UserName = dialup.PPPUser;
                dlmsOper.GetClassDLMS.classPppSetup.PapPassword = dialup.PPPPassword;
                dlmsOper.GetClassDLMS.classPppSetup.AuthenticationType = Melsazo.DLMS.PppAuthenticationType.PapLogin;
                //有些模块可能不支持扩展的某些属性，因此将其不作为必达，不成功会记录
                if (dlmsOper.GetClassDLMS.classPppSetup.Set())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 写PPP_INACTIVITY_TIME_OUT
        /// </summary>
        private bool Write_PPP_INACTIVITY_TIME_OU(ushort val)
        {
            if (dlmsOper != null)
            {
                // The TCP/UDP setup object is addressed at attribute 6 to store the inactivity
                // timeout parsed by the caller.
                dlmsOper.GetClassDLMS.classTcpUdpSetup.OBISCode = Common.Common.OBISCode2Hex("0.3.25.0.0.255");
                dlmsOper.GetClassDLMS.classTcpUdpSetup.AttributeID = 6;
                dlmsOper.GetClassDLMS.classTcpUdpSetup.InactivityTimeOut = val;
                //有些模块可能不支持扩展的某些属性，因此将其不作为必达，不成功会记录
                if (dlmsOper.GetClassDLMS.classTcpUdpSetup.Set())
                {
                    return true;
                }
            }
            return false;
        }


        #endregion  //设置GPRS拨号参数

        #region 设置监听端口

        /// <summary>
        /// Writes four manufacturer items in order: ping server, SNTP server, wake-up number, then
        /// peer-DNS use. The first failure logs one message and stops the rest.
        /// </summary>
        private void SetListenPortParameter()
        {               
            try
            {
                if (Set_ListenPort_ping_server())
                {
                    // Success of each item only updates the status text; nothing is added to
                    // ErrorMessage.
                    ShowStatusText("Set " + Const.S_Succ);
                }
                else
                {
                    ErrorMessage.Append("Set ping_server Fail" + "\r\n");
                    return;
                }

                if (Set_ListenPort_sntp_server())
                {
                    ShowStatusText("Set " + Const.S_Succ);
                }
                else
                {
                    ErrorMessage.Append("Set sntp_server Fail" + "\r\n");
                    return;
                }


                if (Set_ListenPort_wakeup_phone_number())
                {
                    ShowStatusText("Set " + Const.S_Succ);
                }
                else
                {
                    ErrorMessage.Append("Set wakeup_phone_number Fail" + "\r\n");
                    return;
                }

                if (Set_ListenPort_use_peer_dns())
                {
                    ShowStatusText("Set " + Const.S_Succ);
                }
                else
                {
                    ErrorMessage.Append("Set user_peer_dns Fail" + "\r\n");
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage.Append(ex.Message + "\r\n");
            }
        }

        /// <summary>
        /// 设置服务器端:ping_server
        /// </summary>
        private bool Set_ListenPort_ping_server()
        {
            // IsSucc starts true, so with no operator this reports success and the caller moves on
            // without sending anything.
            bool IsSucc = true;
            if (dlmsOper != null)
            {
                // All four listen-port writers use this same OBIS code and attribute 1. The key
                // string passed to WriteDcuManufacture chooses which item is written.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                Melsazo.DLMS.ServerCycle ServerCycle = new Melsazo.DLMS.ServerCycle();
                ServerCycle.ServerAddress = Global.StringToOctetString(listenport.PingIPAddress);
                // Convert.ToUInt32 throws on an empty or non-numeric timeout. That exception
                // bypasses IsSucc and is caught and logged by SetListenPortParameter.
                ServerCycle.TimeOut =Convert.ToUInt32(listenport.PingTimeOut);
                // The address and timeout are serialized to one XML string and written under the
                // "ping_server" key as a complex value.
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("ping_server", Melsazo.DLMS.RegisterType.Complex,  Melsazo.DLMS.ServerCycle.ToXmlString(ServerCycle)))
                {
                    IsSucc = false;
                }
            }
            return IsSucc;
        }

        /// <summary>
        /// 设置服务器端:sntp_server
        /// </summary>
        private bool Set_ListenPort_sntp_server()
        {
            // Same pattern as the ping server, using the SNTP address and timeout under the
            // "sntp_server" key.
            bool IsSucc = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                Melsazo.DLMS.ServerCycle ServerCycle = new Melsazo.DLMS.ServerCycle();
                ServerCycle.ServerAddress = Global.StringToOctetString(listenport.SNTPIPAddress);
                ServerCycle.TimeOut = Convert.ToUInt32(listenport.SNTPTimeOut);
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("sntp_server", Melsazo.DLMS.RegisterType.Complex, Melsazo.DLMS.ServerCycle.ToXmlString(ServerCycle)))
                {
                    IsSucc = false;
                }
            }
            return IsSucc;
        }

        /// <summary>
        /// 设置唤醒电话号码:wakeup_phone_number
        /// </summary>
        private bool Set_ListenPort_wakeup_phone_number()
        {
            bool IsSucc = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                // The phone number is converted to an octet string and written with the
                // visible-string type.
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("wakeup_phone_number", Melsazo.DLMS.RegisterType.VisibleString, Global.StringToOctetString(listenport.WakeUpPhoneNumber)))
                {
                    IsSucc = false;
                }
            }
            return IsSucc;
        }

        /// <summary>
        /// 设置是否使用对端DNS:use_peer_dns
        /// </summary>
        private bool Set_ListenPort_use_peer_dns()
        {
            bool IsSucc = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                // The model value is passed through unchanged with the boolean register type; no
                // parsing happens here.
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("use_peer_dns", Melsazo.DLMS.RegisterType.Bool, listenport.UserPeerDns))
                {
                    IsSucc = false;
                }
            }
            return IsSucc;
        }


        /// <summary>
        /// 重启系统
        /// </summary>
        private void ResetSystemParameter()
        {
            this.ResetSystem();
        }

        /// <summary>
        ///重启系统
        /// </summary>
        private void ResetSystem()
        {
            // Nothing is sent unless the user confirms the prompt and an operator is present.
            if (Global.GetAnswered("Security Check", "Are you sure to Reset System", "", ""))
            {
                if (dlmsOper != null)
                {
                    // The script table OBIS code is assigned directly in hex form, not through
                    // OBISCode2Hex as the other writers do.
                    dlmsOper.GetClassDLMS.classScriptTable.OBISCode = "00000A0000FF";
                    // Executes script 1. The outcome is shown only in a dialog and is never added
                    // to ErrorMessage.
                    if (dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(1))
                    {
                        DialogForm.Msg("Reset System " + Const.S_Succ);
                    }
                    else
                    {
                        DialogForm.Msg("Reset System " + Const.S_Fail);
                    }
                }
            }
        }
        #endregion //设置监听端口

        #region 设置FTP响应参数

        /// <summary>
        /// Starts an image transfer using the image identifier and size from the FTP section. Every
        /// failure, including a bad size string, is logged and does not propagate.
        /// </summary>
        private void SetFTPParameters(string imageid,string imagesize)
        {
            try
            {
                if (dlmsOper != null)
                {
                    dlmsOper.GetClassDLMS.classImageTransfer.OBISCode = "00002C0000FF";
                    // The size string is converted to uint, so "1048576" sends 1048576, and an
                    // empty value throws FormatException into the catch below.
                    if (!dlmsOper.GetClassDLMS.classImageTransfer.TransferInitiate(imageid,Convert.ToUInt32(imagesize)))//根据升级的image大小 和文件名称下发进行升级
                    {
                        ErrorMessage.Append("Set FTP parameter Fail" + "\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage.Append(ex.Message + "\r\n");
            }
        }
        #endregion //设置FTP响应参数

        #region 设置IPV4参数
        /// <summary>
        /// Sends IP address, subnet mask, gateway, then the DHCP flag. The first false return stops
        /// the remaining settings.
        /// </summary>
        private void SetIPv4Parameters()
        {
            if (!SetIPAddress())
            {
                return;
            }
            if (!SetSubnetMask())
            {
                return;
            }
            if (!SetGatewayIPAddress())
            {
                return;
            }
            if (!SetUseDHCPFlag())
            {
                return;
            }
        }
       
        /// <summary>
        /// Follows the same check, fill, set pattern as the other setters, but reports through the
        /// status text, including the operator's own error text, instead of ErrorMessage.
        /// </summary>
        private bool SetDLReference()
        {
            if (CheckDLReferenceValid() && iPv4SetupClass != null)
            {
                this.FillDLReference();
                if (iPv4SetupClass.SetDLReference(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + "DLReference " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + "DLReference " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        private void FillDLReference()
        {
            if (iPv4SetupClass != null)
            {
                // The configured value is given in dotted OBIS form and converted to hex before it
                // is stored.
                iPv4SetupClass.DlReference = Common.Common.OBISCode2Hex(ipv4model.DLReference);
            }
        }
        private bool CheckDLReferenceValid()
        {
            if (string.IsNullOrEmpty(ipv4model.DLReference))
            {
                DialogForm.Msg("Please enter DLReference");
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// An empty IPAddress is caught by the check method, which shows a modal dialog. That
        /// returns false without adding anything to ErrorMessage, so ResultMessage can still report
        /// success.
        /// </summary>
        private bool SetIPAddress()
        {
            if (CheckIPAddressValid() && iPv4SetupClass != null)
            {
                this.FillIPAddress();
                // The false flag is passed unchanged to every IPv4 setter in this form.
                if (iPv4SetupClass.SetIPAddress(dlmsOper, false))
                {
                    return true;
                }
                else
                {
                    ErrorMessage.Append("Set IPAddress Fail" + "\r\n");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        private void FillIPAddress()
        {
            if (iPv4SetupClass != null)
            {
                // Copied as the raw configuration string; any format conversion happens inside the
                // setup class.
                iPv4SetupClass.IpAddress = ipv4model.IPAddress;
            }
        }
        private bool CheckIPAddressValid()
        {
            if (string.IsNullOrEmpty(ipv4model.IPAddress))
            {
                DialogForm.Msg("Please enter IPAddress");
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Same pattern as SetIPAddress: an empty value gets a dialog, and a failed write gets a
        /// log entry.
        /// </summary>
        private bool SetSubnetMask()
        {
            if (CheckSubnetMaskValid() && iPv4SetupClass != null)
            {
                this.FillSubnetMask();
                if (iPv4SetupClass.SetSubnetMask(dlmsOper, false))
                {
                    return true;
                }
                else
                {
                    ErrorMessage.Append("Set SubnetMask Fail" + "\r\n");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        private void FillSubnetMask()
        {
            if (iPv4SetupClass != null)
            {
                iPv4SetupClass.SubnetMask = ipv4model.SubnetMask;
            }
        }
        private bool CheckSubnetMaskValid()
        {
            if (string.IsNullOrEmpty(ipv4model.SubnetMask))
            {
                DialogForm.Msg("Please enter SubnetMask");
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Same pattern for the gateway; it runs only after the IP address and subnet mask
        /// succeeded.
        /// </summary>
        private bool SetGatewayIPAddress()
        {
            if (CheckGatewayIPAddressValid() && iPv4SetupClass != null)
            {
                this.FillGatewayIPAddress();
                if (iPv4SetupClass.SetGatewayIPAddress(dlmsOper, false))
                {
                    return true;
                }
                else
                {
                    ErrorMessage.Append("Set GatewayIPAddress Fail" + "\r\n");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        private void FillGatewayIPAddress()
        {
            if (iPv4SetupClass != null)
            {
                iPv4SetupClass.GatewayIpAddress = ipv4model.GatewayIPAddress;
            }
        }
        private bool CheckGatewayIPAddressValid()
        {
            if (string.IsNullOrEmpty(ipv4model.GatewayIPAddress))
            {
                DialogForm.Msg("Please enter GatewayIPAddress");
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Unlike the other setters there is no emptiness check, so whatever string the model
        /// holds, empty included, is passed to the setup class.
        /// </summary>
        private bool SetUseDHCPFlag()
        {
            if (iPv4SetupClass != null)
            {
                this.FillUseDHCPFlag();
                if (iPv4SetupClass.SetUseDHCPFlag(dlmsOper, false))
                {
                    return true;
                }
                else
                {
                    ErrorMessage.Append("Set UseDHCPFlag Fail" + "\r\n");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        private void FillUseDHCPFlag()
        {
            if (iPv4SetupClass != null)
            {
                // Copied as the raw string; no conversion or validation is done in this form.
                iPv4SetupClass.UseDhcpFlag = ipv4model.UseDHCPFlag;
            }
        }
       
        /// <summary>
        /// Reports its outcome through the status text, not ErrorMessage, so its result never
        /// affects ResultMessage.
        /// </summary>
        private bool SetPrimaryDNSAddress()
        {
            if (CheckPrimaryDNSAddressValid() && iPv4SetupClass != null)
            {
                this.FillPrimaryDNSAddress();
                if (iPv4SetupClass.SetPrimaryDNSAddress(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + "PrimaryDNSAddress " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + "PrimaryDNSAddress " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        private void FillPrimaryDNSAddress()
        {
            if (iPv4SetupClass != null)
            {
                iPv4SetupClass.PrimaryDnsAddress = ipv4model.PrimaryDNSAddress;
            }
        }
        private bool CheckPrimaryDNSAddressValid()
        {
            if (string.IsNullOrEmpty(ipv4model.PrimaryDNSAddress))
            {
                DialogForm.Msg("Please enter PrimaryDNSAddress");
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Same status-text reporting as the primary DNS setter, with its own empty-value dialog.
        /// </summary>
        private bool SetSecondaryDNSAddress()
        {
            if (CheckSecondaryDNSAddressValid() && iPv4SetupClass != null)
            {
                this.FillSecondaryDNSAddress();
                if (iPv4SetupClass.SetSecondaryDNSAddress(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + "SecondaryDNSAddress " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + "SecondaryDNSAddress " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        private void FillSecondaryDNSAddress()
        {
            if (iPv4SetupClass != null)
            {
                iPv4SetupClass.SecondaryDnsAddress = ipv4model.SecondaryDNSAddress;
            }
        }
        private bool CheckSecondaryDNSAddressValid()
        {
            if (string.IsNullOrEmpty(ipv4model.SecondaryDNSAddress))
            {
                DialogForm.Msg("Please enter SecondaryDNSAddress");
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion //设置IPV4参数

        #endregion//红外快速设置

        #region //远程快速设置
        /// <summary>
        /// 远程快速设置
        /// 升级FTP参数
        /// </summary>
        private void btn_ExcuteTwo_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in finally, so it runs on every exit path, including the
            // missing-file return.
            Global.Start((Button)sender, this);
            try
            {
                // Uses the same dcuupgrade.ini as UpgradeDcu but also shows results and may reset
                // afterwards.
                string StrXml = AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcuupgrade.ini";
                if (!(new System.IO.FileInfo(StrXml).Exists))
                {
                    DialogForm.Msg("Config file is not exist.");
                    return;
                }
             
                if (dlmsOper != null)
                {
                    //1、设置FTP升级
                    ftpmodel = new FtpModel(StrXml);
                    // Only the FTP image-transfer step runs here. Its errors are logged, so
                    // ResultMessage below reflects whether it succeeded.
                    this.SetFTPParameters(ftpmodel.ImageID, ftpmodel.ImageSize);

                    ResultMessage();

                    //2、重启
                    if (ftpmodel.ResetOrNot == "1")
                    {
                        // Runs after ResultMessage, so the user sees the transfer result before
                        // being asked to confirm the reset.
                        this.ResetSystem();  //配置文件中ResetOrNot=1则重启，否则不重启 
                    }
                }
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
                return;
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        #endregion //远程快速设置


        /// <summary>
        /// Disposes the designer component container, if any, before the base form's own cleanup.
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
        /// Builds the form's controls. The path button, text box and label are created hidden, so
        /// only the two buttons show: "Upgrade1" runs btn_Execute_Click and "Upgrade2" runs
        /// btn_ExcuteTwo_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnPathProfile = new System.Windows.Forms.Button();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.lab_select = new System.Windows.Forms.Label();
            this.btn_Execute = new System.Windows.Forms.Button();
            this.btn_ExcuteTwo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnPathProfile
            // 
            this.btnPathProfile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPathProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPathProfile.Location = new System.Drawing.Point(498, 117);
            this.btnPathProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPathProfile.Name = "btnPathProfile";
            this.btnPathProfile.Size = new System.Drawing.Size(27, 26);
            this.btnPathProfile.TabIndex = 16;
            this.btnPathProfile.Tag = "2";
            this.btnPathProfile.Text = "...";
            this.btnPathProfile.UseVisualStyleBackColor = true;
            this.btnPathProfile.Visible = false;
            this.btnPathProfile.Click += new System.EventHandler(this.btnPathProfile_Click);
            // 
            // tb_path
            // 
            this.tb_path.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_path.Location = new System.Drawing.Point(95, 120);
            this.tb_path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_path.Name = "tb_path";
            this.tb_path.ReadOnly = true;
            this.tb_path.Size = new System.Drawing.Size(402, 22);
            this.tb_path.TabIndex = 18;
            this.tb_path.Visible = false;
            // 
            // lab_select
            // 
            this.lab_select.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_select.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_select.Location = new System.Drawing.Point(92, 98);
            this.lab_select.Name = "lab_select";
            this.lab_select.Size = new System.Drawing.Size(352, 18);
            this.lab_select.TabIndex = 17;
            this.lab_select.Text = "Please select config file";
            this.lab_select.Visible = false;
            // 
            // btn_Execute
            // 
            this.btn_Execute.Location = new System.Drawing.Point(152, 214);
            this.btn_Execute.Name = "btn_Execute";
            this.btn_Execute.Size = new System.Drawing.Size(114, 38);
            this.btn_Execute.TabIndex = 19;
            this.btn_Execute.Text = "Upgrade1";
            this.btn_Execute.UseVisualStyleBackColor = true;
            this.btn_Execute.Click += new System.EventHandler(this.btn_Execute_Click);
            // 
            // btn_ExcuteTwo
            // 
            this.btn_ExcuteTwo.Location = new System.Drawing.Point(369, 214);
            this.btn_ExcuteTwo.Name = "btn_ExcuteTwo";
            this.btn_ExcuteTwo.Size = new System.Drawing.Size(114, 38);
            this.btn_ExcuteTwo.TabIndex = 20;
            this.btn_ExcuteTwo.Text = "Upgrade2";
            this.btn_ExcuteTwo.UseVisualStyleBackColor = true;
            this.btn_ExcuteTwo.Click += new System.EventHandler(this.btn_ExcuteTwo_Click);
            // 
            // QuickSetandUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.btn_ExcuteTwo);
            this.Controls.Add(this.btn_Execute);
            this.Controls.Add(this.btnPathProfile);
            this.Controls.Add(this.tb_path);
            this.Controls.Add(this.lab_select);
            this.Name = "QuickSetandUpgrade";
            this.Text = "QuickSetandUpgrade";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    #region 快速设置实体类
    /// <summary>
    ///设置GPRSCommunication的实体类
    /// </summary>
    public class GPRSCommunicationModel
    {
        /// <summary>
        /// All values stay strings. Conversion and range checks happen when the form fills the DLMS
        /// parameter object.
        /// </summary>
        public string Channel { get; set; }
        public string MasterStationIPAddress { get; set; }
        public string MasterStationPort { get; set; }
        public string HeartBeatTime { get; set; }
        /// <summary>
        /// Reads the four keys of the GPRSCommunication section with "" as the default. A missing
        /// key therefore becomes an empty string, which CheckGprsCommunicationParameterValid
        /// rejects.
        /// </summary>
        public GPRSCommunicationModel(string Path)
        {
            BLL.IniFile ini = new BLL.IniFile(Path);
            this.Channel = ini.ReadString("GPRSCommunication", "Channel", "");
            this.MasterStationIPAddress = ini.ReadString("GPRSCommunication", "MasterStationIPAddress", "");
            this.MasterStationPort = ini.ReadString("GPRSCommunication", "MasterStationPort", "");
            this.HeartBeatTime = ini.ReadString("GPRSCommunication", "HeartBeatTime", "");

          

        }
    }
    /// <summary>
    ///GPRSDialupSetup
    /// </summary>
    public class GPRSDialupModel
    {
        /// <summary>
        /// Kept as strings; the form parses PinCode and PPPInactivityTimeOut as ushort and passes
        /// the others as text.
        /// </summary>
        public string PPPGPRSAPN { get; set; }
        public string PinCode { get; set; }
        public string PPPUser { get; set; }
        public string PPPPassword { get; set; }
        public string PPPInactivityTimeOut { get; set; }
        /// <summary>
        /// Reads the GPRSDialupSetup section with "" defaults. The INI key names (PINCODE, PPPUSER,
        /// PPPPASSWORD, PPPINACTIVITYTIMEOUT) differ from the property names, so both must match
        /// when the file changes.
        /// </summary>
        public GPRSDialupModel(string Path)
        {
            BLL.IniFile ini = new BLL.IniFile(Path);
            this.PPPGPRSAPN = ini.ReadString("GPRSDialupSetup", "PPPGPRSAPN", "");
            this.PinCode = ini.ReadString("GPRSDialupSetup", "PINCODE", "");

            this.PPPUser = ini.ReadString("GPRSDialupSetup", "PPPUSER", "");
            this.PPPPassword = ini.ReadString("GPRSDialupSetup", "PPPPASSWORD", "");
            this.PPPInactivityTimeOut = ini.ReadString("GPRSDialupSetup", "PPPINACTIVITYTIMEOUT", "");
          
        }
    }
    #endregion //快速设置实体类
}
