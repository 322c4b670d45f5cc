/*
 * Lets a user read and write S-FSK phase, gain, threshold and frequency settings on a device
 * through a DLMS operator, and shows counters, synchronization timeouts, LLC setup and a reporting
 * list taken from optional model objects. The constructor receives the operator and six model
 * objects, any of which may be null. On load, each non-null model is copied into its controls, and
 * a read-only show type disables the buttons of the setting group boxes. Every Read or Set button
 * takes the same path: the click handler brackets the work with Global.Start and Global.End, the
 * helper sets the model's oBis from the phase radio buttons, and then either reads into the model
 * and copies it to the controls, or copies the controls into the model and writes it. Results and
 * the DLMS layer's error text go to the status bar.
 */
using System;
using SmartSet.Common.Forms;
using System.Windows.Forms;


namespace SmartSet.Forms.Configure
{
    public partial class S_FSKPhyMACSetupForm : BasicForm
    {
        /// <summary>
        /// Connection used for every device read and write. When it is null, the Read and Set
        /// helpers skip the device call entirely and show no status message at all.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Shared model for the phase, gain, threshold, frequency and address settings. Reads fill
        /// it and Load methods copy it to the controls; Fill methods copy the controls into it just
        /// before each Set. Its oBis is overwritten from the phase radio buttons before every
        /// device call, so it always targets the phase checked at that moment.
        /// </summary>
        private S_FSKPhyMACSetupClass s_FSKPhyMACSetupClass;
        /// <summary>
        /// Counters model. When it is null, LoadInterface leaves every counter control empty.
        /// </summary>
        private S_FSKMACCountersClass s_FSKMACCountersClass;
        /// <summary>
        /// Active-initiator and synchronization-timeout models. Each is optional, and a null model
        /// leaves its section unfilled on load.
        /// </summary>
        private S_FSKActiveInitiatorClass s_FSKActiveInitiatorClass;
        private S_FSKMACSynchronizationTimeoutsClass s_FSKMACSynchronizationTimeoutsClass;

        /// <summary>
        /// LLC setup and reporting-list models. Each may be null, and then its part of the form is
        /// not filled on load.
        /// </summary>
        private IEC61334_4_32LLCSetupClass iec61334_4_32LLCSetupClass;
        private S_FSKReportingSystemListClass s_FSKReportingSystemListClass;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gb_SFSKPhyMACSetup;
        private System.Windows.Forms.Button btn_ReadMacAddr01;
        private System.Windows.Forms.Button btn_SetRepeater;
        private System.Windows.Forms.Button btn_ReadSearchInitThreshold;
        private System.Windows.Forms.Button btn_SetSearchInitThreshold;
        private System.Windows.Forms.Button btn_ReadDeltaElecPhase;
        private System.Windows.Forms.Button btn_ReadInitElecPhase;
        private System.Windows.Forms.Button btn_SetMaxRecvGain;
        private System.Windows.Forms.Button btn_SetInitElecPhase;
        private System.Windows.Forms.Label lab_InitElecPhase;
        private System.Windows.Forms.TabPage tab_Other;
        private System.Windows.Forms.Button btn_ResetNewNotSyn;
        private System.Windows.Forms.Button btn_ReadActiveInitiator;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.ComboBox cb_InitElecPhase;
        private System.Windows.Forms.ComboBox cb_DeltaElecPhase;
        private System.Windows.Forms.Label lab_DeltaElecPhase;
        private System.Windows.Forms.TextBox tb_MaxTransGain;
        private System.Windows.Forms.Label lab_MaxTransGain;
        private System.Windows.Forms.Button btn_ReadMaxRecvGain;
        private System.Windows.Forms.TextBox tb_MaxRecvGain;
        private System.Windows.Forms.Label lab_MaxRecvGain;
        private System.Windows.Forms.GroupBox gb_Freq;
        private System.Windows.Forms.Label lab_SpaceFreq;
        private System.Windows.Forms.TextBox tb_SpaceFreq;
        private System.Windows.Forms.Label lab_MarkFreq;
        private System.Windows.Forms.TextBox tb_MarkFreq;
        private System.Windows.Forms.Label lab_Repeater;
        private System.Windows.Forms.Button btn_ReadRepeater;
        private System.Windows.Forms.TextBox tb_MacAddr01;
        private System.Windows.Forms.Label lab_MacAddr01;
        private System.Windows.Forms.Button btn_ReadFreq;
        private System.Windows.Forms.Button btn_SetFreq;
        private System.Windows.Forms.TextBox tb_SearchInitThreshold;
        private System.Windows.Forms.Label lab_SearchInitThreshold;
        private System.Windows.Forms.Button btn_ReadMaxTransGain;
        private System.Windows.Forms.Button btn_SetMaxTransGain;
        private System.Windows.Forms.ComboBox cb_Repeater;
        private System.Windows.Forms.GroupBox gb_GroupAddr;
        private System.Windows.Forms.TextBox tb_InitMacAddr;
        private System.Windows.Forms.Label lab_InitMacAddr;
        private System.Windows.Forms.Button btn_ReadInitMacAddr;
        private System.Windows.Forms.TextBox tb_MinDeltaCredit;
        private System.Windows.Forms.Label lab_MinDeltaCredit;
        private System.Windows.Forms.Button btn_ReadMinDeltaCredit;
        private System.Windows.Forms.Button btn_SetMinDeltaCredit;
        private System.Windows.Forms.Button btn_ReadRepeaterStatus;
        private System.Windows.Forms.RadioButton rb_Repeater;
        private System.Windows.Forms.RadioButton rb_NoRepeater;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_ID;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_SetGroupAddr;
        private System.Windows.Forms.Button btn_ReadGroupAddr;
        private System.Windows.Forms.ListBox lb_MacGroupAddr;
        private System.Windows.Forms.GroupBox gb_RepeaterStatus;
        private System.Windows.Forms.GroupBox gb_SynLock;
        private System.Windows.Forms.Button btn_ReadSynLock;
        private System.Windows.Forms.RadioButton rb_Unlock;
        private System.Windows.Forms.RadioButton rb_Lock;
        private System.Windows.Forms.ComboBox cb_TransSpeed;
        private System.Windows.Forms.Label lab_TransSpeed;
        private System.Windows.Forms.Button btn_ReadTransSpeed;
        private System.Windows.Forms.Button btn_SetTransSpeed;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox gb_ActiveInitiator;
        private System.Windows.Forms.TextBox tb_SysTitle;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_MACAddr;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_LSAPSelector;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox gb_SFSKMACSynTimeouts;
        private System.Windows.Forms.TextBox tb_TimeOutNotAddr;
        private System.Windows.Forms.Label lab_TimeOutNotAddr;
        private System.Windows.Forms.TextBox tb_SynConfirmTimeOut;
        private System.Windows.Forms.Label lab_SynConfirmTimeOut;
        private System.Windows.Forms.TextBox tb_SearchInitTimeOut;
        private System.Windows.Forms.Label lab_SearchInitTimeOut;
        private System.Windows.Forms.Button btn_ReadTimeOutFrameNotOk;
        private System.Windows.Forms.Button btn_SetTimeOutFrameNotOk;
        private System.Windows.Forms.Button btn_ReadTimeOutNotAddr;
        private System.Windows.Forms.Button btn_SetTimeOutNotAddr;
        private System.Windows.Forms.Button btn_ReadSynConfirmTimeOut;
        private System.Windows.Forms.Button btn_SetSynConfirmTimeOut;
        private System.Windows.Forms.Button btn_ReadSearchInitTimeOut;
        private System.Windows.Forms.Button btn_SetSearchInitTimeOut;
        private System.Windows.Forms.TextBox tb_TimeOutFrameNotOk;
        private System.Windows.Forms.Label lab_TimeOutFrameNotOk;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gb_SynRegister;
        private System.Windows.Forms.ListView lv_SynRegister;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox gb_DesyList;
        private System.Windows.Forms.TextBox tb_WrongInitDes;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tb_WriteReqDes;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tb_TimeOutFrameNotOkDes;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tb_TimeOutNotAddrDes;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tb_PhyLayDes;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btn_ReadSynRegister;
        private System.Windows.Forms.Button btn_ReadDesyList;
        private System.Windows.Forms.GroupBox gb_BroadFramesCounter;
        private System.Windows.Forms.Button btn_ReadBroadFramesCounter;
        private System.Windows.Forms.ListView lv_BroadFramesCounter;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox tb_RepetCounter;
        private System.Windows.Forms.Label lab_RepetCounter;
        private System.Windows.Forms.Button btn_ReadCRCNokFrameCounter;
        private System.Windows.Forms.TextBox tb_CRCNokFrameCounter;
        private System.Windows.Forms.Label lab_CRCNokFrameCounter;
        private System.Windows.Forms.Button btn_ReadCRCOKFrameCounter;
        private System.Windows.Forms.TextBox tb_CRCOKFrameCounter;
        private System.Windows.Forms.Label lab_CRCOKFrameCounter;
        private System.Windows.Forms.Button btn_ReadTransCounter;
        private System.Windows.Forms.Button btn_ReadRepetCounter;
        private System.Windows.Forms.TextBox tb_TransCounter;
        private System.Windows.Forms.Label lab_TransCounter;
        private System.Windows.Forms.GroupBox gb_Action;
        private System.Windows.Forms.GroupBox gb_IEC61334_4_32LLCsetup;
        private System.Windows.Forms.TextBox tb_MaxFrameLen;
        private System.Windows.Forms.Label lab_MaxFrameLen;
        private System.Windows.Forms.GroupBox gb_ReplayStatusList;
        private System.Windows.Forms.Button btn_ReadReplyStatusList;
        private System.Windows.Forms.ListView lv_ReplayStatusList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_ReadMaxFrameLen;
        private System.Windows.Forms.Button btn_MaxFrameLen;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox gb_ReportSysList;
        private System.Windows.Forms.ListBox lb_ReportSysList;
        private System.Windows.Forms.Button btn_ReadReportSysList;
        private System.Windows.Forms.GroupBox gb_ResetAction;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_SetMacAddr01;
        /// <summary>
        /// These radio buttons choose the string that GetOBisOfPhase returns. With neither B nor C
        /// checked, the default string is used, so rb_PhaseA itself is never read.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_PhaseA;
        private System.Windows.Forms.RadioButton rb_PhaseB;
        private System.Windows.Forms.RadioButton rb_PhaseC;

        /// <summary>
        /// Stores the operator and the models exactly as given, and any of them may be null.
        /// InitializeComponent runs first so the controls exist, but no values are copied into them
        /// until the Load event calls LoadInterface.
        /// </summary>
        public S_FSKPhyMACSetupForm(BLL.DLMSOperator dlmsoper, S_FSKPhyMACSetupClass s_fskphymacsetupclass, 
            S_FSKMACCountersClass s_fskmaccountersclass, S_FSKActiveInitiatorClass s_fskactiveinitiatorclass, 
            S_FSKMACSynchronizationTimeoutsClass s_fskmacsynchronizationtimeoutsclass, 
            IEC61334_4_32LLCSetupClass iec61334_4_32llcsetupclass, S_FSKReportingSystemListClass s_fskreportingsystemlistclass)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;

            this.s_FSKPhyMACSetupClass = s_fskphymacsetupclass;
            this.s_FSKMACCountersClass = s_fskmaccountersclass;

            this.s_FSKActiveInitiatorClass = s_fskactiveinitiatorclass;

            this.s_FSKMACSynchronizationTimeoutsClass = s_fskmacsynchronizationtimeoutsclass;

            this.iec61334_4_32LLCSetupClass = iec61334_4_32llcsetupclass;

            this.s_FSKReportingSystemListClass = s_fskreportingsystemlistclass;
        }

        /// <summary>
        /// Closing is delegated to an attached callback; if none is attached, this button does
        /// nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// Fills the controls from whichever models were passed in. Then, only when the show type
        /// is ST_Read, it passes false to SetButtonEnable so the setting buttons cannot start
        /// device calls.
        /// </summary>
        private void S_FSKPhyMACSetupForm_Load(object sender, EventArgs e)
        {
            LoadInterface();
            if (this.showType == EN_ShowType.ST_Read)
            {
                SetButtonEnable(false);
            }
        }

        /// <summary>
        /// Forwards the flag to Global.SetButtonEnable for each group box listed here. Boxes that
        /// are not listed, such as the active-initiator, counter-list, reply-status and
        /// reporting-list boxes, are not touched by this call.
        /// </summary>
        private void SetButtonEnable(bool enable)
        {

            Global.SetButtonEnable(this.gb_SFSKPhyMACSetup, enable);
            Global.SetButtonEnable(this.gb_RepeaterStatus, enable);
            Global.SetButtonEnable(this.gb_SynLock, enable);
            Global.SetButtonEnable(this.gb_Freq, enable);
            Global.SetButtonEnable(this.gb_GroupAddr, enable);
            Global.SetButtonEnable(this.gb_Action, enable);

            Global.SetButtonEnable(this.gb_SFSKMACSynTimeouts, enable);
            Global.SetButtonEnable(this.gb_IEC61334_4_32LLCsetup, enable);
            Global.SetButtonEnable(this.gb_ResetAction, enable);
        }

        /// <summary>
        /// Each model is optional, and a null model skips its section. LoadFSKPhyMACSetup and
        /// LoadFSKMACCounters do no null check of their own, so they may only be reached behind
        /// these guards.
        /// </summary>
        private void LoadInterface()
        {
            if (this.s_FSKPhyMACSetupClass != null)
            {
                LoadFSKPhyMACSetup();
            }


            if (this.s_FSKMACCountersClass != null)
            {
                LoadFSKMACCounters();
            }

            if (this.s_FSKActiveInitiatorClass != null)
            {
                LoadFSKActiveInitiator();
            }

            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                LoadFSKMACSynchronizationTimeouts();
            }

            if (this.iec61334_4_32LLCSetupClass != null)
            {
                LoadIEC61334_4_32LLCSetup();
            }

            if (this.s_FSKReportingSystemListClass != null)
            {
                LoadFSKReportingSystemList();
            }
        }

        /// <summary>
        /// Fills the reporting system list box from its model.
        /// </summary>
        private void LoadFSKReportingSystemList()
        {
            if (this.s_FSKReportingSystemListClass != null)
            {
                LoadReportSysList();
            }
        }

        /// <summary>
        /// Fills the maximum frame length box and the reply status list from the LLC model.
        /// </summary>
        private void LoadIEC61334_4_32LLCSetup()
        {
            if (this.iec61334_4_32LLCSetupClass != null)
            {
                FillMaxFrameLen();
                LoadReplyStatusList();
            }
        }

        /// <summary>
        /// Copies every setup value from the model into its control in a fixed order. The model
        /// must be non-null here; LoadInterface checks this before calling.
        /// </summary>
        private void LoadFSKPhyMACSetup()
        {
            LoadInitElecPhase();

            LoadDeltaElecPhase();

            LoadMaxRecvGain();

            LoadMaxTransGain();

            LoadSearchInitThreshold();

            LoadFreq();

            LoadMacAddr();

            LoadGroupAddr();
            LoadRepeater();

            LoadRepeaterStatus();

            LoadMinDeltaCredit();

            LoadInitMacAddr();

            LoadSynLock();

            LoadTransSpeed();
        }

        /// <summary>
        /// Copies each counter and list from the counters model into its control. Like
        /// LoadFSKPhyMACSetup, this relies on the caller's null check.
        /// </summary>
        private void LoadFSKMACCounters()
        {
            LoadSynRegister();

            LoadBroadFramesCounter();

            LoadDesyList();

            LoadRepetCounter();

            LoadTransCounter();

            LoadCRCOKFrameCounter();

            LoadCRCNokFrameCounter();
        }

        /// <summary>
        /// Fills the active-initiator fields from its model.
        /// </summary>
        private void LoadFSKActiveInitiator()
        {
            if (this.s_FSKActiveInitiatorClass != null)
            {
                LoadActiveInitiator();
            }
        }

        /// <summary>
        /// Copies the four synchronization timeouts into their text boxes.
        /// </summary>
        private void LoadFSKMACSynchronizationTimeouts()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                LoadSearchInitTimeOut();
                LoadTimeOutNotAddr();
                LoadSynConfirmTimeOut();
                LoadTimeOutFrameNotOk();
            }
        }

        /// <summary>
        /// Reads the initiator phase for the selected phase and shows it on success. This handler
        /// has no catch, so an exception from the read leaves the handler, but only after the
        /// finally block has run Global.End.
        /// </summary>
        private void btn_ReadInitElecPhase_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {

                if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
                {
         
                    // oBis must be set before the read because one model serves all three phases.
                    // The read targets whichever phase radio button is checked now.
                    this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                

                    // On success the model holds the new value and the combo box is refreshed from
                    // it. On failure the status bar shows the DLMS layer's error text, and the
                    // controls keep their old values.
                    if (this.s_FSKPhyMACSetupClass.ReadInitElecPhase(dlmsOper))
                    {
                        LoadInitElecPhase();
                        ShowStatusText(Const.S_ReadInitElecPhaseSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadInitElecPhaseFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }

        /// <summary>
        /// Maps the checked phase radio button to an OBIS string. B is tested first, then C, and
        /// anything else, including no checked button, falls back to the default. The three strings
        /// differ only in their second byte pair.
        /// </summary>
        private string GetOBisOfPhase()
        {
            if (rb_PhaseB.Checked)
            {
                return "00011A0000FF";
            }
            else if (rb_PhaseC.Checked)
            {
                return "00021A0000FF";

            }
            else
            {
                return "00001A0000FF";
            }
        }


        /// <summary>
        /// Shows the phase value as a list choice when it is a valid item index, and otherwise as
        /// raw text. For example, with four items a value of 2 selects the third item, while 9
        /// fails the bound check and "9" is written into the box.
        /// </summary>
        private void LoadInitElecPhase()
        {
            if (s_FSKPhyMACSetupClass.InitiatorElectricalPhase < cb_InitElecPhase.Items.Count
                     && s_FSKPhyMACSetupClass.InitiatorElectricalPhase >= 0)
            {
                this.cb_InitElecPhase.SelectedIndex = s_FSKPhyMACSetupClass.InitiatorElectricalPhase;
            }
            else
            {
                this.cb_InitElecPhase.Text = s_FSKPhyMACSetupClass.InitiatorElectricalPhase.ToString();
            }
        }

        /// <summary>
        /// Brackets the write with Global.Start and Global.End. Like the initiator-phase read, it
        /// has no catch, so exceptions are not turned into status text.
        /// </summary>
        private void btn_SetInitElecPhase_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                SetInitElecPhase();
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }
        /// <summary>
        /// Writes the chosen initiator phase. When nothing is selected, it stops before any device
        /// call, shows a prompt built from the lowercased label text, and moves focus to the combo
        /// box.
        /// </summary>
        private void SetInitElecPhase()
        {
            if (this.cb_InitElecPhase.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_InitElecPhase.Text.ToLower());
                this.cb_InitElecPhase.Focus();
                return;
            }

            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
               
                // The order matters: oBis is set, then the model is filled, then SetInitElecPhase
                // sends whatever the model holds at that moment. Filling after the call would send
                // the previous value.
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                

                FillInitElecPhase();

                if (this.s_FSKPhyMACSetupClass.SetInitElecPhase(dlmsOper))
                {

                    // A successful write does not read the value back; the combo box already shows
                    // what was sent.
                    ShowStatusText(Const.S_SetInitElecPhaseSucc, en_state.en_normal);

                }
                else
                {

                    ShowStatusText(Const.S_SetInitElecPhaseFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The combo item's index is the value sent, so the order of the items defines the
        /// encoding; for example, index 3 is sent as 3. SetInitElecPhase has already rejected -1,
        /// so the cast never sees it.
        /// </summary>
        private void FillInitElecPhase()
        {
            this.s_FSKPhyMACSetupClass.InitiatorElectricalPhase = (byte)this.cb_InitElecPhase.SelectedIndex;
        }

        /// <summary>
        /// Any exception from the read is shown as an error status instead of escaping the handler,
        /// and Global.End still runs in finally.
        /// </summary>
        private void btn_ReadDeltaElecPhase_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                ReadDeltaElecPhase();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }

        /// <summary>
        /// Follows the same pattern as the initiator-phase read: pick the phase OBIS, read into the
        /// model, and copy the value to the combo box only on success.
        /// </summary>
        private void ReadDeltaElecPhase()
        {
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                if (this.s_FSKPhyMACSetupClass.ReadDeltaElecPhase(dlmsOper))
                {
                    LoadDeltaElecPhase();
                    ShowStatusText(Const.S_ReadDeltaElecPhaseSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadDeltaElecPhaseFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }



        /// <summary>
        /// Mirrors LoadInitElecPhase. A value inside the item range becomes the selected index, and
        /// any other value is written as text.
        /// </summary>
        private void LoadDeltaElecPhase()
        {
            if (s_FSKPhyMACSetupClass.DeltaElectricalPhase < cb_DeltaElecPhase.Items.Count
                && s_FSKPhyMACSetupClass.DeltaElectricalPhase >= 0)
            {
                this.cb_DeltaElecPhase.SelectedIndex = s_FSKPhyMACSetupClass.DeltaElectricalPhase;
            }
            else
            {
                this.cb_DeltaElecPhase.Text = s_FSKPhyMACSetupClass.DeltaElectricalPhase.ToString();
            }
        }

        /// <summary>
        /// Runs the maximum receiving gain read inside Start/End, and shows any exception as an
        /// error status.
        /// </summary>
        private void btn_ReadMaxRecvGain_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                ReadMaxRecvGain();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }

        /// <summary>
        /// Reads the maximum receiving gain for the selected phase and copies it into its text box
        /// only when the read succeeds.
        /// </summary>
        private void ReadMaxRecvGain()
        {
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                if (this.s_FSKPhyMACSetupClass.ReadMaxRecvGain(dlmsOper))
                {
                    LoadMaxRecvGain();
                    ShowStatusText(Const.S_ReadMaxRecvGainSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadMaxRecvGainFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The gain is shown as its decimal string.
        /// </summary>
        private void LoadMaxRecvGain()
        {
            this.tb_MaxRecvGain.Text = s_FSKPhyMACSetupClass.MaxReceivingGain.ToString();
        }

        /// <summary>
        /// Wraps the gain write; a conversion error raised in FillMaxRecvGain is caught here and
        /// shown in the status bar.
        /// </summary>
        private void btn_SetMaxRecvGain_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                SetMaxRecvGain();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }
        /// <summary>
        /// An empty box stops with a prompt before any device call. Non-empty text is not
        /// range-checked here. For "300", FillMaxRecvGain throws, the click handler's catch shows
        /// the message, and nothing is sent.
        /// </summary>
        private void SetMaxRecvGain()
        {
            if (string.IsNullOrEmpty(this.tb_MaxRecvGain.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_MaxRecvGain.Text.ToLower());
                this.tb_MaxRecvGain.Focus();
                return;
            }
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                // oBis is assigned before the conversion. If the conversion throws, the model
                // keeps the new oBis but its old gain.
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                FillMaxRecvGain();

                if (this.s_FSKPhyMACSetupClass.SetMaxRecvGain(dlmsOper))
                {

                    ShowStatusText(Const.S_SetMaxRecvGainSucc, en_state.en_normal);

                }
                else
                {

                    ShowStatusText(Const.S_SetMaxRecvGainFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Convert.ToByte accepts 0 to 255. "12" stores 12, while "256" throws OverflowException
        /// and leaves the model's gain unchanged.
        /// </summary>
        private void FillMaxRecvGain()
        {
            s_FSKPhyMACSetupClass.MaxReceivingGain = Convert.ToByte(this.tb_MaxRecvGain.Text);
        }

        /// <summary>
        /// Lets through only digits and backspace, which is char 8; setting KeyChar to '\0' makes
        /// the box ignore the key. Text that reaches the box without key presses is not filtered by
        /// this handler.
        /// </summary>
        private void tb_MaxRecvGain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
            {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Runs the maximum transmitting gain read inside Start/End, and turns any exception into
        /// an error status.
        /// </summary>
        private void btn_ReadMaxTransGain_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                ReadMaxTransGain();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }

        /// <summary>
        /// Status text is built from the label instead of a dedicated constant: Const.S_Read, the
        /// label text, a space, then Const.S_Succ or Const.S_Fail with the DLMS error text.
        /// </summary>
        private void ReadMaxTransGain()
        {
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                if (this.s_FSKPhyMACSetupClass.ReadMaxTransGain(dlmsOper))
                {
                    LoadMaxTransGain();
                    ShowStatusText(Const.S_Read + this.lab_MaxTransGain.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.lab_MaxTransGain.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// The transmitting gain is shown as its decimal string.
        /// </summary>
        private void LoadMaxTransGain()
        {
            this.tb_MaxTransGain.Text = s_FSKPhyMACSetupClass.MaxTransmittingGain.ToString();
        }

        /// <summary>
        /// Wraps the transmitting gain write, catching conversion and device exceptions for the
        /// status bar.
        /// </summary>
        private void btn_SetMaxTransGain_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                SetMaxTransGain();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }

        /// <summary>
        /// The empty check prompts with the lowercased label. A value the byte conversion rejects
        /// throws inside FillMaxTransGain, before SetMaxTransGain is called.
        /// </summary>
        private void SetMaxTransGain()
        {
            if (string.IsNullOrEmpty(this.tb_MaxTransGain.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_MaxTransGain.Text.ToLower());
                this.tb_MaxTransGain.Focus();
                return;
            }
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                FillMaxTransGain();

                if (this.s_FSKPhyMACSetupClass.SetMaxTransGain(dlmsOper))
                {

                    ShowStatusText(Const.S_Set + this.lab_MaxTransGain.Text + " " + Const.S_Succ, en_state.en_normal);

                }
                else
                {

                    ShowStatusText(Const.S_Set + this.lab_MaxTransGain.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same byte range as the receiving gain: 0 to 255, otherwise Convert.ToByte throws.
        /// </summary>
        private void FillMaxTransGain()
        {
            s_FSKPhyMACSetupClass.MaxTransmittingGain = Convert.ToByte(this.tb_MaxTransGain.Text);
        }

        /// <summary>
        /// Runs the search-initiator threshold read inside Start/End, and shows any exception as an
        /// error status.
        /// </summary>
        private void btn_ReadSearchInitThreshold_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                ReadSearchInitThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }

        /// <summary>
        /// Reads the threshold for the selected phase and refreshes its box only on success,
        /// building the status message from the label text.
        /// </summary>
        private void ReadSearchInitThreshold()
        {
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                if (this.s_FSKPhyMACSetupClass.ReadSearchInitThreshold(dlmsOper))
                {
                    LoadSearchInitThreshold();
                    ShowStatusText(Const.S_Read + lab_SearchInitThreshold.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_SearchInitThreshold.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// The threshold is shown as its decimal string.
        /// </summary>
        private void LoadSearchInitThreshold()
        {
            this.tb_SearchInitThreshold.Text = s_FSKPhyMACSetupClass.SearchInitiatorThreshold.ToString();
        }

        /// <summary>
        /// Wraps the threshold write; an exception from the conversion or the device call becomes
        /// status text.
        /// </summary>
        private void btn_SetSearchInitThreshold_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                SetSearchInitThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }
        /// <summary>
        /// Rejects an empty box with a prompt, then sets the phase OBIS, fills the model and
        /// writes. The write's result only changes the status bar.
        /// </summary>
        private void SetSearchInitThreshold()
        {
            if (string.IsNullOrEmpty(this.tb_SearchInitThreshold.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_SearchInitThreshold.Text.ToLower());
                this.tb_SearchInitThreshold.Focus();
                return;
            }
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                FillSearchInitThreshold();

                if (this.s_FSKPhyMACSetupClass.SetSearchInitThreshold(dlmsOper))
                {

                    ShowStatusText(Const.S_Set + this.lab_SearchInitThreshold.Text + " " + Const.S_Succ, en_state.en_normal);

                }
                else
                {

                    ShowStatusText(Const.S_Set + this.lab_SearchInitThreshold.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Stored as a byte, so values above 255 or non-numeric text throw before anything is sent.
        /// </summary>
        private void FillSearchInitThreshold()
        {
            s_FSKPhyMACSetupClass.SearchInitiatorThreshold = Convert.ToByte(this.tb_SearchInitThreshold.Text);
        }

        /// <summary>
        /// Runs the frequency read inside Start/End, catching any exception for the status bar.
        /// </summary>
        private void btn_ReadFreq_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                ReadFreq();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }

        /// <summary>
        /// Reads the mark and space frequencies together as one value. Both boxes are refreshed
        /// only when the read succeeds, and the status text uses the group box caption.
        /// </summary>
        private void ReadFreq()
        {
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                if (this.s_FSKPhyMACSetupClass.ReadFreq(dlmsOper))
                {
                    LoadFreq();
                    ShowStatusText(Const.S_Read + this.gb_Freq.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gb_Freq.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Frequencies holds both values, and each is written as its decimal string.
        /// </summary>
        private void LoadFreq()
        {
            this.tb_MarkFreq.Text = s_FSKPhyMACSetupClass.Frequencies.MarkFrequency.ToString();
            this.tb_SpaceFreq.Text = s_FSKPhyMACSetupClass.Frequencies.SpaceFrequency.ToString();
        }

        /// <summary>
        /// Wraps the frequency write; format or overflow errors from FillFreq are shown as status
        /// text.
        /// </summary>
        private void btn_SetFreq_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                SetFreq();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }
        /// <summary>
        /// Both boxes must be non-empty. Mark is checked first, so with both empty only the mark
        /// prompt appears. Unlike the gain prompts, the label text keeps its original case.
        /// </summary>
        private void SetFreq()
        {
            if (string.IsNullOrEmpty(this.tb_MarkFreq.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_MarkFreq.Text);
                this.tb_MarkFreq.Focus();
                return;
            }

            if (string.IsNullOrEmpty(this.tb_SpaceFreq.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_SpaceFreq.Text);
                this.tb_SpaceFreq.Focus();
                return;
            }
            if (this.s_FSKPhyMACSetupClass != null && this.dlmsOper != null)
            {
                this.s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                
                FillFreq();

                if (this.s_FSKPhyMACSetupClass.SetFreq(dlmsOper))
                {

                    ShowStatusText(Const.S_Set + this.gb_Freq.Text + " " + Const.S_Succ, en_state.en_normal);

                }
                else
                {

                    ShowStatusText(Const.S_Set + this.gb_Freq.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Builds a new FrequenciesType and assigns it only after both conversions succeed. Text
        /// such as "abc" in the space box throws FormatException before the model's Frequencies
        /// changes. Convert.ToUInt32 accepts 0 to 4294967295.
        /// </summary>
        private void FillFreq()
        {
            Melsazo.DLMS.FrequenciesType freq = new Melsazo.DLMS.FrequenciesType();
            freq.MarkFrequency = Convert.ToUInt32(this.tb_MarkFreq.Text);
            freq.SpaceFrequency = Convert.ToUInt32(this.tb_SpaceFreq.Text);

            s_FSKPhyMACSetupClass.Frequencies = freq;
        }

        /// <summary>
        /// Uses the same bracket-and-catch shape as the other handlers, so an exception from
        /// ReadMacAddr01 becomes an error status and Global.End still runs.
        /// </summary>
        private void btn_ReadMacAddr01_Click(object sender, EventArgs e)
        {
       
            Global.Start((sender as System.Windows.Forms.Button),this);
            try
            {
                ReadMacAddr01();

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as System.Windows.Forms.Button),this);
            }
        }
    }
}
