/*
 * Writes the Mars meter configuration held in SmartSetXML.GetInstant().MarsConfig to a connected
 * meter over DLMS from one button click. buttonSetCurrentCfg_Click runs a fixed chain of Set*
 * steps: clock, tariff, alarm words, power quality, capture saves, display lists, power-fail
 * threshold, instant items, comm speed, LLS keys and demand lock. Between steps it moves a
 * progress bar and a log label, and it stops at the first failing checked step after the clock.
 * Most steps fill objects owned by the MarsMeterClass passed to the constructor and write them
 * through the shared DLMSOperator, reporting each result with ShowStatusText. The form's Load
 * handler swaps in the tariff calendar from the XML config, so the tariff step writes that
 * calendar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Melsazo.DLMS;

using BLL;
using System.Threading;
using System.Drawing;

using SmartSet.XML;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Mars.ClassLib;

namespace SmartSet.Forms.Mars.Config
{
    public class MarsConfigSetForm : TabPageForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every meter write in this form goes through this DLMS connection. Failure messages read
        /// its GetClassDLMS.ErrorMessage.
        /// </summary>
        private BLL.DLMSOperator dlmsOperator;

        /// <summary>
        /// Calendar written by the tariff steps. The constructor takes it from meter.tariff, and
        /// MarsConfigSetForm_Load replaces it with the config's _AmberActiveCalendar.
        /// </summary>
        private ActiveCalendar activecalendar;
        /// <summary>
        /// Status-word object from the meter. SetSeriousAlarm and SetUnseriousAlarm write the alarm
        /// settings through it.
        /// </summary>
        private MarsStatusWords marsStatusWords;
        /// <summary>
        /// Meter model that supplies the register objects the Set* methods fill and write. It stays
        /// null if the constructor gets a meter that is not a MarsMeterClass.
        /// </summary>
        private SmartSet.Forms.Mars.ClassLib.MarsMeterClass meter;

        private Button buttonSetCurrentCfg;
        private GroupBox groupBox1;
        /// <summary>
        /// Shows the same number as progressBar_percent, followed by "%".
        /// </summary>
        private Label label_percent;
        private ProgressBar progressBar_percent;
        /// <summary>
        /// Single-line log of the current step. Errors are shown in red.
        /// </summary>
        private Label label_log;
        private OpenFileDialog openFileDialog_load;

        #region FormStuff
        /// <summary>
        /// Builds only the controls. meter, dlmsOperator and the calendar stay null, so none of the
        /// Set* steps can reach a meter from a form built this way.
        /// </summary>
        public MarsConfigSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _meter must be a MarsMeterClass. The 'as' cast gives null for any other type, and then
        /// reading meter.onDelegateRecState throws NullReferenceException. The receive-state
        /// delegate, tariff calendar and status words are all taken from the same meter object.
        /// </summary>
        public MarsConfigSetForm(MeterClass _meter, DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            this.meter = _meter as MarsMeterClass;
            this.dlmsOperator = _dlmsOper;
            this.onDelegateRecState = meter.onDelegateRecState;
            activecalendar = meter.tariff;
            marsStatusWords = meter.marsStatusWords;
        }

        /// <summary>
        /// Appends the "SmartSet Data" folder name to the application start folder and adds a
        /// separator only when one is missing. Example: "C:\Tools" gives "C:\Tools\SmartSet Data",
        /// and "C:\" gives "C:\SmartSet Data".
        /// </summary>
        string GetCurrentPath()
        {
            string path = Application.StartupPath;
            string romPath;
            // Compares the last character of the path, so paths that already end with a backslash
            // do not get a doubled separator.
            if (path.Substring(path.Length - 1, 1) == @"\")
            {
                romPath = path + @"SmartSet Data";
            }
            else
            {
                romPath = path + @"\SmartSet Data";
            }
            return romPath;
        }

        /// <summary>
        /// Sets the log text and resets the colour to black, so a red error from an earlier step
        /// does not tint the next normal message.
        /// </summary>
        private void SetLogTxt(string s)
        {
            label_log.Text = s;
            label_log.ForeColor = Color.Black;
        }
        private void SetLogTxt(string s, Color c)
        {
            label_log.Text = s;
            label_log.ForeColor = c;
        }
        /// <summary>
        /// Clears the log label and does nothing else.
        /// </summary>
        private void buttonLoadFile_Click(object sender, EventArgs e)
        {
            SetLogTxt("");
        }
        /// <summary>
        /// n must stay within the ProgressBar range, 0 to 100 by default, or setting Value throws
        /// ArgumentOutOfRangeException. Every value passed by the click handler falls in that
        /// range.
        /// </summary>
        private void OnProgress(int n)
        {
            this.progressBar_percent.Value = n;
            this.label_percent.Text = n.ToString() + "%";
        }
        /// <summary>
        /// Runs the whole write sequence on the UI thread. Progress goes 0, 5, 11, 20, 27, 38, 44,
        /// 51, 59, 71, 88, 91, 95 and 100. Each checked step after the clock ends the run on
        /// failure with a red log line. Exceptions land in the catch and are shown as an error
        /// status. Global.End in finally runs on every exit path, including early returns.
        /// </summary>
        private void buttonSetCurrentCfg_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            ShowStatusText("");
            try
            {
                OnProgress(0);

                SetLogTxt("Set time to meter ....");
                // A clock failure is only logged in red. Unlike the later checked steps, it does
                // not stop the sequence.
                if (true == SetDateTime())
                {
                    SetLogTxt("Set time OK..");
                }
                else
                {
                    SetLogTxt("Set time Error", Color.Red);
                }

                OnProgress(5);

                // Lets the form repaint the log label and progress bar before the next blocking
                // meter exchange, because the whole sequence runs on the UI thread.
                Application.DoEvents();

                SetLogTxt("Setting Tariff....");
                if (true == SetTariff())
                {
                    SetLogTxt("Set Tariff OK..");
                }
                else
                {
                    SetLogTxt("Set Tariff Error", Color.Red);
                    return;
                }
                OnProgress(11);
                SetLogTxt("Set Alarm Status to meter ....");
                Application.DoEvents();
                if (true == SetAlarmStatus())
                {
                    SetLogTxt("Set Alarm Status OK..");
                }
                else
                {
                    SetLogTxt("Set Alarm Status Error", Color.Red);
                    return;
                }

                OnProgress(20);
                SetLogTxt("Set Power Quality to meter ....");

                Application.DoEvents();
                if (true == SetPowerQuality())
                {
                    SetLogTxt("Set Power Quality OK..");
                }
                else
                {
                    SetLogTxt("Set Power Quality Error", Color.Red);
                    return;
                }

                OnProgress(27);
                SetLogTxt("Set Load Capture Object to meter ....");
                // This step and the month billing step return nothing, so their OK lines are
                // logged whenever no exception is thrown.
                SetLoadCapture();
                SetLogTxt("Set Load Capture Object OK");

                OnProgress(38);
                SetLogTxt("Set Month Billing Capture Object to meter ....");
                SetMonthBillingCapture();
                SetLogTxt("Set Month Billing Capture Object OK");


                OnProgress(44);
                SetLogTxt("Set Auto Display list to meter ....");

                Application.DoEvents();
                if (true == SetAutoScroll())
                {
                    SetLogTxt("Set Auto Display list OK..");
                }
                else
                {
                    SetLogTxt("Set Auto Display list Error", Color.Red);
                    return;
                }

                OnProgress(51);
                SetLogTxt("Set Manual Display list to meter ....");

                Application.DoEvents();
                if (true == SetManualScroll())
                {
                    SetLogTxt("Set Manual Display list OK..");
                }
                else
                {
                    SetLogTxt("Set Manual Display list Error", Color.Red);
                    return;
                }

                OnProgress(59);
                SetLogTxt("Set Long Power Threshold Time to meter ....");

                Application.DoEvents();
                if (true == SetLongPowerFailTime())
                {
                    SetLogTxt("Set Long Power Threshold Time OK..");
                }
                else
                {
                    SetLogTxt("Set Long Power Threshold Time Error", Color.Red);
                    return;
                }

                OnProgress(71);
                SetLogTxt("Set Number Of Instant to meter ....");

                Application.DoEvents();
                if (true == SetNumberOfInstant())
                {
                    SetLogTxt("Set Number Of Instant OK..");
                }
                else
                {
                    SetLogTxt("Set Number Of Instant Error", Color.Red);
                    return;
                }

                OnProgress(88);
                SetLogTxt("Set Comm Speed to meter ....");

                Application.DoEvents();
                if (true == SetIECHDLC())
                {
                    SetLogTxt("Set Comm Speed OK..");
                }
                else
                {
                    SetLogTxt("Set Comm Speed Error", Color.Red);
                    return;
                }

                OnProgress(91);
                SetLogTxt("Set Association LN to meter ....");

                Application.DoEvents();
                if (true == SetAssociationLN())
                {
                    SetLogTxt("Set Association LN OK..");
                }
                else
                {
                    SetLogTxt("Set Association LN Error", Color.Red);
                    return;
                }

                OnProgress(95);
                SetLogTxt("Set Demand Lock Time to meter ....");

                Application.DoEvents();
                if (true == SetDemandLoack())
                {
                    SetLogTxt("Set Demand Lock Time OK..");
                }
                else
                {
                    SetLogTxt("Set Demand Lock Time Error", Color.Red);
                    return;
                }
                // Reaching 100% means every checked step after the clock returned true. The clock
                // step may still have failed.
                OnProgress(100);
                SetLogTxt("Set all config to meter OK");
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
        /// <summary>
        /// Writes the config's demand lockout time as a string to the item at OBIS 0.0.96.7.21.255,
        /// class 3, attribute 2. An empty or null value is rejected before any meter traffic.
        /// </summary>
        private bool SetDemandLoack()
        {
            DataItem item = new DataItem("Demand Lock", "0.0.96.7.21.255", 3, 2, RegisterType.Undefined, "--");
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            if (string.IsNullOrEmpty(marsconfig._DemandLock._LockOutTime))
            {
                ShowStatusText("Invalid Demand Lock value: NULL", en_state.en_error);
                return false;
            }

            if (item.Set(dlmsOperator, marsconfig._DemandLock._LockOutTime))
            {
                ShowStatusText("set " + item.Name + " OK");
                return true;
            }
            else
            {
                ShowStatusText("set " + item.Name + " fail , " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        /// <summary>
        /// The &amp;&amp; chain short-circuits. If the admin key write fails, the program and read
        /// keys are not attempted, and one failure makes the whole step fail.
        /// </summary>
        private bool SetAssociationLN()
        {

            if (SetSecret(0) && SetSecret(1) && SetSecret(2))
                return true;

            return false;
        }
        /// <summary>
        /// Reuses the single meter.marsAssociationLNClass object: each call overwrites its oBis and
        /// LlsKey before writing, so calls must not interleave. Index 0 writes the admin key, 1 the
        /// program key and 2 the read key, each to its own association OBIS. Any other index
        /// returns false without contacting the meter.
        /// </summary>
        private bool SetSecret(int index)
        {
            AssociationLNClass assoLn = meter.marsAssociationLNClass;
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            bool ret = false;
            if (index == 0)
            {
                assoLn.oBis = "0.0.40.0.1.255";
                assoLn.LlsKey = marsconfig._AssociationLN._Admin;
            }
            else if (index == 1)
            {
                assoLn.oBis = "0.0.40.0.2.255";
                assoLn.LlsKey = marsconfig._AssociationLN._Program;
            }
            else if (index == 2)
            {
                assoLn.oBis = "0.0.40.0.3.255";
                assoLn.LlsKey = marsconfig._AssociationLN._Read;
            }
            else
            {
                return false;
            }
            try
            {
                if (assoLn.SetSecret(dlmsOperator))
                {
                    if (index == 0)
                        ShowStatusText("Set Admin LLS Key OK");
                    if (index == 1)
                        ShowStatusText("Set Program LLS Key OK");
                    if (index == 2)
                        ShowStatusText("Set Read LLS Key OK");
                    ret =  true;
                }
                else
                {
                    ShowStatusText(dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    ret =  false;
                }

            }
            catch (SystemException ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                ret =  false;
            }
            return ret;
        }


        /// <summary>
        /// Converts the config's speed label to an index with GetSpeedIndex and writes it through
        /// SetCommSpeed. That call's result is the step's result.
        /// </summary>
        private bool SetIECHDLC()
        {
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            IecHdlcSetupClass commspeed = meter.IecHdlcSetupClass;
            commspeed.oBis = "0000160000FF";
            if (null != commspeed)
            {
                commspeed.CommSpeed = this.GetSpeedIndex(marsconfig._IECHDLCSetup._CommSpeed);

                return commspeed.SetCommSpeed(dlmsOperator);
            }
            return false;
        }
        /// <summary>
        /// Looks for an exact string match against the labels "(0)300" to "(9)115200" and returns
        /// the position. Example: "(5)9600" gives 5. Any other text, such as "9600" without its
        /// prefix, gives 0xFF.
        /// </summary>
        private byte GetSpeedIndex(string s)
        {
            string[] SPEED = { "(0)300", "(1)600", "(2)1200", "(3)2400", "(4)4800", "(5)9600", "(6)19200", "(7)38400", "(8)57600", "(9)115200" };
            for (int i = 0; i < 10; i++)
            {
                if (s == SPEED[i])
                {
                    return (byte)i;
                }
            }
            return (byte)0xFF;
        }
        /// <summary>
        /// Writes the string "0" to each DataItem in meter.marsPowerFail.Items, with RegisterType
        /// set to Undefined first. Writing stops at the first item that fails. A null list counts
        /// as success.
        /// </summary>
        private bool SetNumberOfInstant()
        {
            bool ret = true;
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            List<DataItem> morecapInstant = meter.marsPowerFail.Items;
            string[] str_instant = {
                marsconfig._NumberOfInstantaneous._N1,                                
                marsconfig._NumberOfInstantaneous._N2,                                
                marsconfig._NumberOfInstantaneous._N3,                                
                marsconfig._NumberOfInstantaneous._N4,                                
                marsconfig._NumberOfInstantaneous._N5,                                
                marsconfig._NumberOfInstantaneous._N6,                                
                marsconfig._NumberOfInstantaneous._N7,                                
                marsconfig._NumberOfInstantaneous._N8,                
                marsconfig._NumberOfInstantaneous._N9,                
                marsconfig._NumberOfInstantaneous._N10,                
                marsconfig._NumberOfInstantaneous._N11                            
                               
                                };
            if (null != morecapInstant)
            {
                foreach (DataItem item in morecapInstant)
                {
                    item.RegisterType = RegisterType.Undefined;
                    if (item.Set(dlmsOperator, "0"))
                    {
                        ShowStatusText("Set " + item.Name + " OK");
                    }
                    else
                    {
                        ShowStatusText("Set " + item.Name + " Fail", en_state.en_error);
                        return false;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Parses the threshold with Convert.ToUInt32 and writes it through
        /// marsPowerFailTime.SetValue. Non-numeric text throws FormatException, and text such as
        /// "-1" or "4294967296" throws OverflowException. Both are SystemExceptions, so the step
        /// returns false. Without an exception it returns true.
        /// </summary>
        private bool SetLongPowerFailTime()
        {
            bool ret = true;
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            if (string.IsNullOrEmpty(marsconfig._LongPowerFailureTime._TimeThresholdTime))
            {
                ShowStatusText("Long Power Threshold Time Can Not Be NULL", en_state.en_error);
                return false;
            }
            try
            {
                UInt32 t = Convert.ToUInt32(marsconfig._LongPowerFailureTime._TimeThresholdTime);
                meter.marsPowerFailTime.SetValue(dlmsOperator, t);
            }
            catch (SystemException ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                return false;

            }
            return ret;
        }
        /// <summary>
        /// Replaces the manual-scroll list's capture objects with the config's items, in config
        /// order, then writes the whole list in one SetCaptureChannel call. A null list object
        /// yields false with an error status.
        /// </summary>
        private bool SetManualScroll()
        {
            bool ret = false;
            LoadProfileExtend manualScroll = meter.marsManualScrollDisplay;
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            if (null != manualScroll)
            {
                manualScroll.CaptureObjects.Clear();
                foreach (CaptureObis item in marsconfig._ManualScrollDisplay._CaptureObisItems)
                {
                    CaptureObject currcapObj = new CaptureObject();
                    currcapObj.OBIS = item._OBIS;
                    // Convert.ToUInt16 and Convert.ToSByte throw on text that is not numeric or
                    // out of range, such as an attribute of "200" (SByte is -128 to 127). The
                    // exception is not caught here and ends the run in the click handler's catch.
                    currcapObj.ClassId = Convert.ToUInt16(item._ClassID);
                    currcapObj.DataIndex = Convert.ToUInt16(item._DataIndex);
                    currcapObj.AttributeIndex = Convert.ToSByte(item._Attribute);
                    manualScroll.CaptureObjects.Add(currcapObj);
                }
                if (null != manualScroll)
                {
                    if (manualScroll.SetCaptureChannel(dlmsOperator))
                    {
                        ShowStatusText(Const.S_SetCapObjSucc);
                        ret = true;
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetCapObjFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                }
            }
            else
            {
                ShowStatusText("Invalid operator object", en_state.en_error);
            }
            return ret;
        }
        /// <summary>
        /// Same procedure as SetManualScroll, applied to the automatic-scroll display list and the
        /// config's _AutomaticScrollDisplay items.
        /// </summary>
        private bool SetAutoScroll()
        {
            bool ret = false;
            LoadProfileExtend autoScroll = meter.marsAutoScrollDisplay;
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            if (null != autoScroll)
            {
                // Clearing first keeps entries from an earlier run from being written again
                // alongside the new ones.
                autoScroll.CaptureObjects.Clear();
                foreach (CaptureObis item in marsconfig._AutomaticScrollDisplay._CaptureObisItems)
                {
                    CaptureObject currcapObj = new CaptureObject();
                    currcapObj.OBIS = item._OBIS;
                    currcapObj.ClassId = Convert.ToUInt16(item._ClassID);
                    currcapObj.DataIndex = Convert.ToUInt16(item._DataIndex);
                    currcapObj.AttributeIndex = Convert.ToSByte(item._Attribute);
                    autoScroll.CaptureObjects.Add(currcapObj);
                }
                if (null != autoScroll)
                {
                    if (autoScroll.SetCaptureChannel(dlmsOperator))
                    {
                        ShowStatusText(Const.S_SetCapObjSucc);
                        ret = true;
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetCapObjFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                }
            }
            else
            {
                ShowStatusText("Invalid operator object", en_state.en_error);
            }
            return ret;
        }
        /// <summary>
        /// Writes the serious alarm word first. Because of &amp;&amp;, the unserious word is
        /// written only if that succeeded. A SystemException from either write gives false.
        /// </summary>
        private bool SetAlarmStatus()
        {
            bool ret = false;
            try
            {
                if (SetSeriousAlarm() && SetUnseriousAlarm())
                    ret = true;
            }
            catch (SystemException)
            {
                return false;
            }

            return ret;
        }
        /// <summary>
        /// The passive calendar is written before its activation time. If the passive write fails,
        /// no activation time is written.
        /// </summary>
        private bool SetTariff()
        {
            if (false == SetPassiveTariff())
                return false;
            if (false == SetActivePassiveTariffTime())
                return false;
            return true;
        }

        /// <summary>
        /// Saves the XML configuration through SmartSetXML.Save and then blocks the UI thread for
        /// one second. Nothing is sent to the meter here.
        /// </summary>
        private void SetMonthBillingCapture()
        {
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;

            SmartSetXML.Save();
            Thread.Sleep(1000);
        }
        /// <summary>
        /// Same body as SetMonthBillingCapture: saves the XML configuration and blocks for one
        /// second.
        /// </summary>
        private void SetLoadCapture()
        {
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;

            SmartSetXML.Save();

            Thread.Sleep(1000);
        }

        //set the power quality param .
        private bool SetPowerQuality()
        {
            // Config fields T1 to T13 map in order to thirteen registers on
            // meter.marsBasicStatusClass. An empty field skips its register, and the first failed
            // write returns false without writing the rest.
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            MarsBasicStatusClass marsbasic = meter.marsBasicStatusClass;
            int index = 0;
            String[] ver = {            marsconfig._PowerQualityParameterSetup._T1,
                                        marsconfig._PowerQualityParameterSetup._T2,
                                        marsconfig._PowerQualityParameterSetup._T3,
                                        marsconfig._PowerQualityParameterSetup._T4,
                                        marsconfig._PowerQualityParameterSetup._T5,
                                        marsconfig._PowerQualityParameterSetup._T6,
                                        marsconfig._PowerQualityParameterSetup._T7,

                                        marsconfig._PowerQualityParameterSetup._T8,
                                        marsconfig._PowerQualityParameterSetup._T9,


                                        marsconfig._PowerQualityParameterSetup._T10,


                                        marsconfig._PowerQualityParameterSetup._T11,
 
                                        marsconfig._PowerQualityParameterSetup._T12,
                                        marsconfig._PowerQualityParameterSetup._T13

                                                 };

            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T1))
            {
                
                double d1 = Convert.ToDouble(ver[0]) * 10;
                string s1 = d1.ToString("F0");
                if (!marsbasic.ThreVoltReduL1.Set(dlmsOperator, s1))
                {
                    ShowStatusText("ThreVoltReduL1 " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Thre Volt Redu L1 OK");
                }
            }

            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T2))
            {
                // Time values such as T2 are sent exactly as typed in the config, with no scaling.
                if (!marsbasic.TimeThreVoltReduL1.Set(dlmsOperator, ver[1]))
                {
                    ShowStatusText("TimeThreVoltReduL1 " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Time Thre Volt ReduL1 OK");   
                }
            }
            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T3))
            {
                double d1 = Convert.ToDouble(ver[2])*10;
                string s1 = d1.ToString("F0");
                if (!marsbasic.ThreVoltIncrL1.Set(dlmsOperator, s1))
                {
                    ShowStatusText("ThreVoltIncrL1 " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Thre Volt Incr L1 OK");   
                }
            }
            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T4))
            {
                if (!marsbasic.TimeThreVoltIncL1.Set(dlmsOperator, ver[3]))
                {
                    ShowStatusText("TimeThreVoltIncL1 " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Time Thre Volt Inc L1 OK");   
                }

            }
            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T5))
            {
                // T5 is sent unscaled, unlike T1 and T3, the other voltage fields that are scaled
                // by 10.
                if (!marsbasic.ThreVoltUnbalance.Set(dlmsOperator, ver[4]))
                {
                    ShowStatusText("ThreVoltUnbalance " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Thre Volt Unbalance OK");   
                }
            }

            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T6))
            {
                if (!marsbasic.TimeThreVoltUnbalance.Set(dlmsOperator, ver[5]))
                {
                    ShowStatusText("TimeThreVoltUnbalance " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Time ThreVolt Unbalance OK");   
                }
            }
            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T7))
            {
                // Current and absence thresholds (T7, T9, T12, T13) are scaled by 1000. Example:
                // "1.5" gives 1500.0, sent as "1500".
                double d1 = Convert.ToDouble(ver[6])*1000;
                string s1 = d1.ToString("F0");
                if (!marsbasic.ThreCurrAbsL1.Set(dlmsOperator, s1))
                {
                    ShowStatusText("ThreCurrAbsL1 " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Thre-Curr Abs L1 OK");   
                }
            }
            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T8))
            {
                if (!marsbasic.TimeThreCurrAbsL1.Set(dlmsOperator, ver[7]))
                {
                    ShowStatusText("TimeThreCurrAbsL1 " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Time Thre-Curr Abs L1 OK");   
                }
            }

            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T9))
            {
                double d1 = Convert.ToDouble(ver[8])*1000;
                string s1 = d1.ToString("F0");
                if (!marsbasic.ThreCurrUnbalance.Set(dlmsOperator, s1))
                {
                    ShowStatusText("ThreCurrUnbalance " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Thre-Curr Unbalance OK");   
                }
            }
            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T10))
            {
                if (!marsbasic.TimeThreCurrUnbalance.Set(dlmsOperator, ver[9]))
                {
                    ShowStatusText("TimeThreCurrUnbalance " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Time ThreCurr-Unbalance OK");   
                }
            }

            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T11))
            {
                // T11 is a time value and, like the other time fields, is written without scaling.
                if (!marsbasic.TimeThreCurrInverL1.Set(dlmsOperator, ver[10]))
                {
                    ShowStatusText("TimeThreCurrInverL1 " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Time ThreCurrInver L1 OK");   
                }
            }

            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T12))
            {
                double d1 = Convert.ToDouble(ver[11])*1000;
                string s1 = d1.ToString("F0");
                if (!marsbasic.LowLevelAbsenceThreshold.Set(dlmsOperator, s1))
                {
                    ShowStatusText("LowLevelAbsenceThreshold " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set Low Level Absence Threshold OK");   
                }
            }

            if (false == string.IsNullOrEmpty(marsconfig._PowerQualityParameterSetup._T13))
            {
                double d1 = Convert.ToDouble(ver[12])*1000;
                string s1 = d1.ToString("F0");
                if (!marsbasic.HighLevelAbsenceThreshold.Set(dlmsOperator, s1))
                {
                    ShowStatusText("HighLevelAbsenceThreshold " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    ShowStatusText("Set High Level Absence Threshold OK");   
                }
            }


            // Also reached when all thirteen fields are empty, in which case nothing was written.
            return true;
        }

        /// <summary>
        /// Hooks the form's progress delegate into the status-word object before writing, so that
        /// object can report progress during the transfer. A null operator returns false without
        /// any status message.
        /// </summary>
        private bool SetUnseriousAlarm()
        {

            if (null != dlmsOperator)
            {
                marsStatusWords.onDelegateProgress = this.onDelegateProgress;
                if (marsStatusWords.SetUnseriousAlarm(dlmsOperator))
                {
                    ShowStatusText("Set unserious alarm ok");
                    return true;
                }
                else
                {
                    ShowStatusText("Set unserious alarm failed :" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }


        /// <summary>
        /// Same pattern as SetUnseriousAlarm, writing the serious alarm word.
        /// </summary>
        private bool SetSeriousAlarm()
        {
            if (null != dlmsOperator)
            {

                marsStatusWords.onDelegateProgress = this.onDelegateProgress;
                if (marsStatusWords.SetSeriousAlarm(dlmsOperator))
                {
                    ShowStatusText("Set serious alarm ok. ");
                    return true;
                }
                else
                {
                    ShowStatusText("Set serious alarm failed :" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        /// <summary>
        /// Takes the PC's local time and pads month, day, hour, minute and second to two digits.
        /// Example: 9:05:03 on 7 March becomes "03", "07", "09", "05", "03". The fourth component
        /// is passed as "FF", and the deviation field is set to "8000" before writing.
        /// </summary>
        private bool SetDateTime()
        {
            DateTime now = DateTime.Now;
            CustomDateTime dt = new CustomDateTime(now.Year.ToString(), now.Month.ToString("D2"), now.Day.ToString("D2")
                 , "FF", now.Hour.ToString("D2"), now.Minute.ToString("D2"), now.Second.ToString("D2")
                 );
            TimeClock timeclock = meter.timeclock;

            dt.Deviation = "8000";
            // A null time-clock object falls to the failure branch, the same as a rejected write.
            if (timeclock != null && timeclock.SetDateTime(dlmsOperator, dt))
            {
                ShowStatusText("Set time " + Const.S_Succ, en_state.en_normal);
                return true;
            }
            else
            {
                ShowStatusText("Set time " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Writes the passive calendar only when a calendar exists and passes
        /// CheckPassiveTariffValid, which may ask the user to confirm. Exceptions are shown as an
        /// error status and give false.
        /// </summary>
        private bool SetPassiveTariff()
        {
            if (activecalendar != null && CheckPassiveTariffValid())
            {
                try
                {
                    if (activecalendar.SetPassiveTariff(dlmsOperator))
                    {
                        ShowStatusText(Const.S_SetTariffSucc);
                        return true;
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetTariffFail);
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    // Runs after success, failure or exception alike, resetting the progress shown
                    // by the shared delegate to 0.
                    UpdateProgress(0);
                }
            }
            return false;
        }

        /// <summary>
        /// Empty hook called just before the activation time is written. A derived form can
        /// override it to fill that time into the calendar.
        /// </summary>
        protected virtual void FillActivatePassiveTime()
        {
        }
        /// <summary>
        /// Writes the time at which the meter switches to the passive calendar. A null calendar
        /// gives false without an error message.
        /// </summary>
        protected virtual bool SetActivePassiveTariffTime()
        {
            if (activecalendar != null)
            {
                FillActivatePassiveTime();

                if (activecalendar.SetActivePassiveTariffTime(dlmsOperator))
                {
                    ShowStatusText(Const.S_SetActPassiveSucc, en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_SetActPassiveFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        /// <summary>
        /// Requires a day profile with ID 0. When the first passive season does not start on
        /// January 1, the user must answer Yes to go on, and No cancels the tariff step.
        /// </summary>
        protected virtual bool CheckPassiveTariffValid()
        {
            if (!activecalendar.IsExistZeroDayID())
            {
                DialogForm.Msg("Day ID must start from 0");
                return false;
            }

            if (!activecalendar.IsPassiveSeasonFormFirst())
            {
                if (!Global.GetAnswered("Warning", "Season tariff is not from January 1,\r\nThe last season tariff will be used,\r\nAre you sure to continue?", "Yes", "No"))
                    return false;
            }
            return true;
        }

        #endregion
        /// <summary>
        /// Replaces the calendar taken from the meter in the constructor with the config's
        /// calendar. This is why the tariff steps write the XML configuration's calendar.
        /// </summary>
        private void MarsConfigSetForm_Load(object sender, EventArgs e)
        {
            SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
            this.activecalendar = marsconfig._TariffSetup._AmberActiveCalendar;
            // Clears the designer's placeholder text from the log label.
            this.SetLogTxt("");
        }
        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSetCurrentCfg = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_log = new System.Windows.Forms.Label();
            this.label_percent = new System.Windows.Forms.Label();
            this.progressBar_percent = new System.Windows.Forms.ProgressBar();
            this.openFileDialog_load = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Visible = false;
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Set All Config To Meter";
            // 
            // buttonSetCurrentCfg
            // 
            this.buttonSetCurrentCfg.Location = new System.Drawing.Point(391, 48);
            this.buttonSetCurrentCfg.Name = "buttonSetCurrentCfg";
            this.buttonSetCurrentCfg.Size = new System.Drawing.Size(220, 31);
            this.buttonSetCurrentCfg.TabIndex = 4;
            this.buttonSetCurrentCfg.Text = "Set Current Config to meter";
            this.buttonSetCurrentCfg.UseVisualStyleBackColor = true;
            this.buttonSetCurrentCfg.Click += new System.EventHandler(this.buttonSetCurrentCfg_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_log);
            this.groupBox1.Controls.Add(this.label_percent);
            this.groupBox1.Controls.Add(this.progressBar_percent);
            this.groupBox1.Controls.Add(this.buttonSetCurrentCfg);
            this.groupBox1.Location = new System.Drawing.Point(16, 213);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(618, 134);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configure Setting";
            // 
            // label_log
            // 
            this.label_log.AutoSize = true;
            this.label_log.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_log.Location = new System.Drawing.Point(20, 105);
            this.label_log.Name = "label_log";
            this.label_log.Size = new System.Drawing.Size(47, 16);
            this.label_log.TabIndex = 7;
            this.label_log.Text = "label2";
            // 
            // label_percent
            // 
            this.label_percent.Location = new System.Drawing.Point(6, 47);
            this.label_percent.Name = "label_percent";
            this.label_percent.Size = new System.Drawing.Size(41, 24);
            this.label_percent.TabIndex = 6;
            this.label_percent.Text = "0%";
            this.label_percent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBar_percent
            // 
            this.progressBar_percent.Location = new System.Drawing.Point(55, 48);
            this.progressBar_percent.Name = "progressBar_percent";
            this.progressBar_percent.Size = new System.Drawing.Size(305, 23);
            this.progressBar_percent.TabIndex = 5;
            // 
            // openFileDialog_load
            // 
            this.openFileDialog_load.FileName = "openFileDialog1";
            this.openFileDialog_load.Filter = "\"XML File|*.xml|All File|*.*\"";
            // 
            // MarsConfigSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsConfigSetForm";
            this.Text = "MarsConfigSetForm";
            this.Load += new System.EventHandler(this.MarsConfigSetForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion

    }
}
