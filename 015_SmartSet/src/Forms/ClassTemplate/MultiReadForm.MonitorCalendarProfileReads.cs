/*
 * Reads attributes of several DLMS interface objects (register monitor, disconnect control,
 * limiter, single action schedule, script table, register activation and activity calendar)
 * through the form's shared dlmsOper connection, and writes the results as title and label/value
 * rows into the lvReadMeter list view. Most reader methods add rows only when the object is
 * non-null and its read call reports success, and return that outcome as a bool. For single
 * action, script table and register activation, a Read method only fetches and a separate Show or
 * Fill method renders what the object then holds, so callers must read first. The load profile
 * part fills another list view, found by the read item's index, building columns with InitColumns
 * before rows with FillListView and moving each UI call onto the form's thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class MultiReadForm : SmartSet.Common.Forms.BasicForm
    {
        #region (Register_Monitor)

        /// <summary>
        /// Maps a baud rate enum to a display string that puts its position in front of the name.
        /// For example, Baud9600 gives "5-Baud9600". Any value not listed falls back to the enum's
        /// own ToString text with no number in front.
        /// </summary>
        private string GetPortCommSpeed(BaudrateEnum commspeed)
        {
            string portcomm = string.Empty;

            switch (commspeed)
            {
                case BaudrateEnum.Baud300:
                    portcomm = "0-Baud300";
                    break;
                case BaudrateEnum.Baud600:
                    portcomm = "1-Baud600";
                    break;
                case BaudrateEnum.Baud1200:
                    portcomm = "2-Baud1200";
                    break;
                case BaudrateEnum.Baud2400:
                    portcomm = "3-Baud2400";
                    break;
                case BaudrateEnum.Baud4800:
                    portcomm = "4-Baud4800";
                    break;
                case BaudrateEnum.Baud9600:
                    portcomm = "5-Baud9600";
                    break;
                case BaudrateEnum.Baud19200:
                    portcomm = "6-Baud19200";
                    break;
                case BaudrateEnum.Baud38400:
                    portcomm = "7-Baud38400";
                    break;
                default:
                    portcomm = commspeed.ToString();
                    break;
            }
            return portcomm;
        }

        #region (Register_Monitor)

        /// <summary>
        /// Reads the register monitor's thresholds over dlmsOper and lists them under a
        /// "Thresholds" title. It returns false when the object is null or the read fails. It
        /// returns true after a successful read even if Thresholds is null, in which case no rows
        /// are added.
        /// </summary>
        private bool ReadThreshold(RegisterMonitorClass registerMonitorClass)
        {
            if (registerMonitorClass != null)
            {
                if (registerMonitorClass.ReadThreshold(this.dlmsOper))
                {
                    if (registerMonitorClass != null && registerMonitorClass.Thresholds != null)
                    {
                        // Threshold rows are numbered from 1, so three thresholds show as ID-1,
                        // ID-2 and ID-3.
                        int index = 1;
                        this.ListViewAddTitle("    Thresholds", this.lvReadMeter);
                        foreach (string monitorvalue in registerMonitorClass.Thresholds)
                        {
                            this.ListViewAddDetail("ID-" + index.ToString(), monitorvalue, this.lvReadMeter);
                            index++;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the monitored value reference and shows three rows: its class id, its logical name
        /// converted from hex to OBIS notation, and its attribute index. Nothing is added when the
        /// read fails.
        /// </summary>
        private bool ReadMonitorValue(RegisterMonitorClass registerMonitorClass)
        {
            if (registerMonitorClass != null)
            {
                if (registerMonitorClass.ReadMonitorValue(this.dlmsOper))
                {
                    this.ListViewAddTitle("    Monitored value", this.lvReadMeter);
                    this.ListViewAddDetail("ClassId", registerMonitorClass.MonitoredValue.ClassId.ToString(), this.lvReadMeter);
                    this.ListViewAddDetail("LogicalName", Common.Common.Hex2OBISCode(registerMonitorClass.MonitoredValue.OBIS), this.lvReadMeter);
                    this.ListViewAddDetail("AttributeIndex", registerMonitorClass.MonitoredValue.AttributeIndex.ToString(), this.lvReadMeter);

                    return true;
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Reads the monitor's action sets and adds one row per set. Each row has an empty label
        /// and a value that joins the up and down script logical names (as OBIS codes) with their
        /// selectors.
        /// </summary>
        private bool ReadActions(RegisterMonitorClass registerMonitorClass)
        {
            if (registerMonitorClass != null)
            {
                if (registerMonitorClass.ReadActions(this.dlmsOper))
                {
                    this.ListViewAddTitle("    Actions", this.lvReadMeter);
                    foreach (ActionSet set in registerMonitorClass.Actions)
                    {
                        ActionSet actionSet = set;
                        string parameters = string.Format("Script logical name(up):{0}; Script selector(up):{1}; Script logical name(down):{2}; Script selector(down):{3}",
                            Common.Common.Hex2OBISCode(actionSet.UpAction.ScriptName),
                            actionSet.UpAction.ScriptSelector.ToString(),
                            Common.Common.Hex2OBISCode(actionSet.DownAction.ScriptName),
                            actionSet.DownAction.ScriptSelector.ToString());
                        this.ListViewAddDetail("", parameters, this.lvReadMeter);
                    }
                    return true;
                }
                else
                    return false;
            }
            return false;
        }

        #endregion (Register_Monitor)

        #region (Disconn_Control)

        /// <summary>
        /// Unlike the register monitor reads, the disconnect control reads also require dlmsOper to
        /// be non-null, and they return false before any read is tried when it is null.
        /// </summary>
        private bool ReadOutput(DisconnectClass disconnControlClass)
        {
            if (dlmsOper != null && disconnControlClass != null)
            {
                if (disconnControlClass.ReadOutputState(this.dlmsOper))
                {
                    // A true OutputState is shown as "Connected" and any other value as
                    // "DisConnected".
                    this.ListViewAddDetail("Output State", disconnControlClass.OutputState == true ? "Connected" : "DisConnected", this.lvReadMeter);

                    return true;
                }
                return false;
            }

            return false;
        }

        private bool ReadControlState(DisconnectClass disconnControlClass)
        {
            if (this.dlmsOper != null && disconnControlClass != null)
            {
                if (disconnControlClass.ReadControlState(this.dlmsOper))
                {
                    // Control state 0 is shown as Disconnect and 1 as Connect. Any other
                    // value is shown as Ready for connect.
                    this.ListViewAddDetail("Control State", disconnControlClass.ControlState == 0 ? "Disconnect" :
                        (disconnControlClass.ControlState == 1 ? "Connect" : "Ready for connect")
                        , this.lvReadMeter);

                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// The control mode is shown as the plain number or text from ControlMode.ToString, with no
        /// mapping to a name.
        /// </summary>
        private bool ReadControlMode(DisconnectClass disconnControlClass)
        {
            if (this.dlmsOper != null && disconnControlClass != null)
            {
                if (disconnControlClass.ReadControlMode(this.dlmsOper))
                {
                    this.ListViewAddDetail("Control Mode", disconnControlClass.ControlMode.ToString(), this.lvReadMeter);

                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion (Disconn_Control)

        #region (Limiter)

        /// <summary>
        /// Reads the limiter's monitored value and shows the same three fields as the register
        /// monitor version. Here the fields are flat rows whose labels start with "Monitored value
        /// -", with no separate title.
        /// </summary>
        private bool ReadMonValue(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadMonitorValue(this.dlmsOper))
                {
                    ValueObject monitorvalue = limiterClass.MonitoredValue;
                    this.ListViewAddDetail("Monitored value - ClassId", monitorvalue.ClassId.ToString(), this.lvReadMeter);
                    this.ListViewAddDetail("Monitored value - LogicalName", Common.Common.Hex2OBISCode(monitorvalue.OBIS), this.lvReadMeter);
                    this.ListViewAddDetail("Monitored value - Attribute", monitorvalue.AttributeIndex.ToString(), this.lvReadMeter);

                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// This and the next several limiter readers share one pattern. Each returns false when the
        /// limiter is null or its read fails. On success it adds a single row holding the
        /// property's ToString text and returns true.
        /// </summary>
        private bool ReadThresholdActive(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadThresholdActive(this.dlmsOper))
                {
                    this.ListViewAddDetail("Threshold Active", limiterClass.ThresholdActive.ToString(), this.lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        private bool ReadThresholdNormal(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadThresholdNormal(this.dlmsOper))
                {
                    this.ListViewAddDetail("Threshold Normal", limiterClass.ThresholdNormal.ToString(), this.lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        private bool ReadThresholdEmergency(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadThresholdEmergency(this.dlmsOper))
                {
                    this.ListViewAddDetail("Threshold Emergency", limiterClass.ThresholdEmergency.ToString(), this.lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        private bool ReadMinOverThresholdDuration(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadMinOverThresholdDuration(this.dlmsOper))
                {
                    this.ListViewAddDetail("Min Over Threshold Duration", limiterClass.MinOverThresholdDuration.ToString(), this.lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        private bool ReadMinUnderThresholdDuration(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadMinUnderThresholdDuration(this.dlmsOper))
                {
                    this.ListViewAddDetail("Min Under Threshold Duration", limiterClass.MinUnderThresholdDuration.ToString(), this.lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Shows the emergency profile's id, duration and activation time. The time is formatted
        /// through Global.CustomDateTimeToDateTimeFormatString, not printed raw.
        /// </summary>
        private bool ReadEmergencyProfile(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadEmergencyProfile(this.dlmsOper))
                {
                    EmergencyProfileType emergencyProfile = limiterClass.EmergencyProfile;
                    this.ListViewAddDetail("EmergencyProfile - ProfileId", emergencyProfile.ProfileId.ToString(), this.lvReadMeter);
                    this.ListViewAddDetail("EmergencyProfile - Duration", emergencyProfile.Duration.ToString(), this.lvReadMeter);
                    this.ListViewAddDetail("EmergencyProfile - Activation Time", Global.CustomDateTimeToDateTimeFormatString(emergencyProfile.ActivationTime), this.lvReadMeter);

                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Joins the group ids into one value, with each id followed by "; ". For example, ids 3
        /// and 7 give "3; 7; ", keeping the trailing separator. A null list still adds the row,
        /// with an empty value.
        /// </summary>
        private bool ReadEmergencyProfileGroupIDList(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadEmergencyProfileGroupIDList(this.dlmsOper))
                {
                    List<ushort> idlist = limiterClass.EmergencyProfileGroupIdList;
                    string strid = string.Empty;
                    if (idlist != null)
                    {
                        foreach (var id in idlist)
                        {
                            strid += id.ToString() + "; ";
                        }
                    }
                    this.ListViewAddDetail("Emergency Profile GroupID List", strid, this.lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        private bool ReadEmergencyProfileActive(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadEmergencyProfileActive(this.dlmsOper))
                {
                    // Boolean activity is written as the literal strings "True" and "False".
                    this.ListViewAddDetail("Emergency Profile Active", limiterClass.EmergencyProfileActive ? "True" : "False", this.lvReadMeter);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Shows the over-threshold and under-threshold actions as four rows: each action's script
        /// logical name in OBIS form and its selector.
        /// </summary>
        private bool ReadActions(LimiterClass limiterClass)
        {
            if (limiterClass != null)
            {
                if (limiterClass.ReadActions(this.dlmsOper))
                {
                    this.ListViewAddDetail("Action over threshold - Script logical name", Common.Common.Hex2OBISCode(limiterClass.OverThresholdAction.ScriptName), this.lvReadMeter);
                    this.ListViewAddDetail("Action over threshold - Script selector", limiterClass.OverThresholdAction.ScriptSelector.ToString(), this.lvReadMeter);

                    this.ListViewAddDetail("Action under threshold - Script logical name", Common.Common.Hex2OBISCode(limiterClass.UnderThresholdAction.ScriptName), this.lvReadMeter);
                    this.ListViewAddDetail("Action under threshold - Script selector", limiterClass.UnderThresholdAction.ScriptSelector.ToString(), this.lvReadMeter);

                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion (Limiter)

        #region (Single_Action)

        /// <summary>
        /// Only performs the read and reports success. The caller passes the resulting script to
        /// FillInterfaceScriptType to display it.
        /// </summary>
        private bool ReadScript(SingleActionSchedule singleAction)
        {
            return singleAction != null && singleAction.ReadScript(dlmsOper);
        }

        /// <summary>
        /// Adds two rows for a script reference: its logical name converted to OBIS notation and
        /// its selector.
        /// </summary>
        private void FillInterfaceScriptType(ScriptType scriptType)
        {
            ListViewAddDetail("Script Logical Name", Common.Common.Hex2OBISCode(scriptType.LogicalName), this.lvReadMeter);
            ListViewAddDetail("Script Selector", scriptType.Selector.ToString(), this.lvReadMeter);
        }

        /// <summary>
        /// Like ReadScript, this only fetches. FillInterfaceType then shows the type number as
        /// given.
        /// </summary>
        private bool ReadType(SingleActionSchedule singleAction)
        {
            return singleAction != null && singleAction.ReadType(dlmsOper);
        }

        private void FillInterfaceType(int type)
        {
            ListViewAddDetail("Type",type.ToString(), this.lvReadMeter);
        }

        /// <summary>
        /// Fetches the schedule's execution times through GetScheduleTime. ShowExecuteTime renders
        /// whatever the object's scheduletime collection holds when it is called.
        /// </summary>
        private bool ReadExecTime(SingleActionSchedule singleAction)
        {
            return singleAction != null && singleAction.GetScheduleTime(dlmsOper);
        }

        /// <summary>
        /// Lists each execution time as "year/month/day hour:minute:second", labelled ExecuteTime
        /// 1, 2 and so on. A null schedule adds nothing.
        /// </summary>
        private void ShowExecuteTime(SingleActionSchedule singleAction)
        {
            if (singleAction != null)
            {
                int i = 1;
                foreach (ExecutionDateTime execTime in singleAction.scheduletime)
                {
                    ExecutionDateTime time = execTime;
                    // An exception while formatting one entry is reported on the status bar, and
                    // the loop moves on to the next entry.
                    try
                    {
                        string str = (((time.ExecuteDate.Year + "/" + time.ExecuteDate.Month) + "/" + time.ExecuteDate.DayofMonth) + " " + time.ExecuteTime.Hour) + ":" + time.ExecuteTime.Minute + ":" + time.ExecuteTime.Second;
                        this.ListViewAddDetail("ExecuteTime " + i.ToString(), str, this.lvReadMeter);
                    }
                    catch (Exception exception)
                    {
                        ShowStatusText(exception.Message, en_state.en_error);
                    }
                    // The counter advances even after a failed entry, so later labels keep their
                    // positions. If entry 2 fails, the next row is still ExecuteTime 3.
                    i++;
                }
            }
        }
        #endregion (Single_Action)

        #region (Script_Table)
        /// <summary>
        /// Reads the script table by calling ReadDisconnectorScript. It returns false for a null
        /// table or a failed read.
        /// </summary>
        private bool ReadScriptTable(Commands.ScriptTableClass scriptTableClass)
        {
            if (scriptTableClass != null)
            {
                if (scriptTableClass.ReadDisconnectorScript(dlmsOper))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Renders every script as an identifier row followed by its numbered actions. Each action
        /// becomes five indented rows: service id, class id, logical name, index and parameter. How
        /// the parameter is shown depends on its type.
        /// </summary>
        private void ShowScriptTable(Commands.ScriptTableClass scriptTableClass)
        {
            if (scriptTableClass != null)
            {
                if (scriptTableClass.Scripts != null)
                {
                    foreach (var script in scriptTableClass.Scripts)
                    {
                        this.ListViewAddDetail(" ", "Script identifier:" + script.ScriptId.ToString(), this.lvReadMeter);
                        if (script.ActionSpecifications != null)
                        {
                            for (int i = 0; i < script.ActionSpecifications.Count; i++)
                            {
                                // Actions are numbered from 1 for display, although the list is
                                // indexed from 0.
                                this.ListViewAddDetail(" ", "--Action" + (i + 1).ToString(), this.lvReadMeter);

                                ActionSpecification actionspecification = script.ActionSpecifications[i];

                                //service_id
                                this.ListViewAddDetail(" ", "    ----Service id:" + actionspecification.ServiceId.ToString(), this.lvReadMeter);
                                //class_id
                                this.ListViewAddDetail(" ", "    ----Class id:" + actionspecification.ClassId.ToString(), this.lvReadMeter);
                                //logical_name
                                this.ListViewAddDetail(" ", "    ----Logical name:" + Common.Common.Hex2OBISCode(actionspecification.Obis), this.lvReadMeter);
                                //index
                                this.ListViewAddDetail(" ", "    ----Index:" + actionspecification.Index.ToString(), this.lvReadMeter);
                                //parameter
                                if (actionspecification.ParameterType == RegisterType.OctetString)
                                {
                                    // Octet string parameters are turned into text through
                                    // Global.OctetStringToString.
                                    this.ListViewAddDetail(" ", "    ----Parameter:" + Global.OctetStringToString(actionspecification.Parameter), this.lvReadMeter);
                                }
                                else if (actionspecification.ParameterType == RegisterType.Unsigned || actionspecification.ParameterType == RegisterType.DoubleLongUnsigned)
                                {
                                    // Unsigned and double-long-unsigned parameters are held as hex
                                    // text and parsed in base 16. For example, "000A" is shown as
                                    // 10. Any other type is shown as its raw string.
                                    this.ListViewAddDetail(" ", "    ----Parameter:" + Convert.ToInt64(actionspecification.Parameter, 16).ToString(), this.lvReadMeter);
                                }
                                else
                                    this.ListViewAddDetail(" ", "    ----Parameter:" + actionspecification.Parameter, this.lvReadMeter);
                            }
                        }
                    }
                }
            }
        }
        #endregion (Script_Table)


        #region (Register_Activation)

        /// <summary>
        /// Only fetches the register assignment. ShowRegisterAssignment then lists it.
        /// </summary>
        private bool ReadRegisterAssignment(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                if (registerActivationClass.ReadRegisterAssignment(dlmsOper))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Adds one row per assigned register, with the class id as the label and the logical name
        /// in OBIS form as the value.
        /// </summary>
        private void ShowRegisterAssignment(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                this.ListViewAddTitle("    Register Assignment", this.lvReadMeter);
                foreach (var obj in registerActivationClass.RegisterAssignment)
                {
                    this.ListViewAddDetail("Class_Id:" + obj.ClassId.ToString(), "Logical_Name:" + Common.Common.Hex2OBISCode(obj.LogicalName), this.lvReadMeter);
                }
            }
        }

        private bool ReadMaskList(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                if (registerActivationClass.ReadMaskList(dlmsOper))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Lists each activation mask, with its name converted from octet string to text and its
        /// register indexes joined by GetIndexListString.
        /// </summary>
        private void ShowMaskList(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                ListViewAddTitle("    Mask List", this.lvReadMeter);
                foreach (var activateMask in registerActivationClass.MaskList)
                {
                    this.ListViewAddDetail("Mask_Name:" + Global.OctetStringToString(activateMask.MaskName), "Index_List:" + this.GetIndexListString(activateMask.IndexList), this.lvReadMeter);
                }
            }
        }

        private bool ReadActiveMask(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                if (registerActivationClass.ReadActiveMask(dlmsOper))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Shows the active mask name converted from octet string to text. A null object adds
        /// nothing.
        /// </summary>
        private void ShowActiveMask(RegisterActivationClass registerActivationClass)
        {
            if (registerActivationClass != null)
            {
                ListViewAddDetail("Active_Mask:", Global.OctetStringToString(registerActivationClass.ActiveMask), this.lvReadMeter);
            }
        }

        /// <summary>
        /// Joins bytes with commas and drops the final comma. For example, 1, 2, 3 gives "1,2,3",
        /// and an empty list gives an empty string.
        /// </summary>
        private string GetIndexListString(List<byte> list)
        {
            string str = "";
            foreach (byte i in list)
            {
                str = str + i.ToString() + ",";
            }
            if (str.Length > 0)
            {
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

        #endregion (Register_Activation)
        #endregion (Register_Monitor)

        #region (Activity_Calendar)
        /// <summary>
        /// Adds one row per special day through FillHolidayItem. A null list is shown as a single
        /// row labelled "null".
        /// </summary>
        private void FillHolidayView(List<SpecialDay> _specialDays)
        {
            if (_specialDays != null)
            {

                foreach (SpecialDay special in _specialDays)
                {
                    this.FillHolidayItem(special);
                }
            }
            else
            {
                this.ListViewAddDetail("null", "", this.lvReadMeter);
            }
        }

        /// <summary>
        /// Formats one special day. The label holds its index and day id. The value holds year,
        /// month, day of month and day of week as the hex-style strings the object carries, with
        /// marker values turned into words.
        /// </summary>
        private void FillHolidayItem(SpecialDay holiday)
        {
            string index = string.Format("Index:{0}; DayId:{1}", holiday.Index.ToString(), holiday.DayId.ToString());

            //Year
            string str_year = holiday.Year;
            // Comparisons use ToUpper, so "ffff" and "FFFF" both become " * ".
            if (str_year.ToUpper().CompareTo("FFFF") == 0)
            {
                str_year = " * ";
            }
            //Month
            string str_month = holiday.Month;
            if (str_month.ToUpper().CompareTo("FF") == 0)
            {
                str_month = " * ";
            }
            //DayOfMonth
            string str_dayofmonth = holiday.DayOfMonth;
            // For the day of month, "FF" becomes " * ", "FD" becomes "2nd last" and "FE" becomes
            // "last". Any other value is shown unchanged.
            if (str_dayofmonth.ToUpper().CompareTo("FF") == 0)
            {
                str_dayofmonth = " * ";
            }
            else if (str_dayofmonth.ToUpper().CompareTo("FD") == 0)
            {
                str_dayofmonth = "2nd last";
            }
            else if (str_dayofmonth.ToUpper().CompareTo("FE") == 0)
            {
                str_dayofmonth = "last";
            }
            //DayOfWeek
            string str_dayofweek = holiday.DayOfWeek;
            if (str_dayofweek.ToUpper().CompareTo("FF") == 0)
            {
                str_dayofweek = " * ";
            }

            // For example, year FFFF, month 05, day FE and week FF give "Year: * ; Month:05;
            // Day:last; Week: * ".
            string value = string.Format("Year:{0}; Month:{1}; Day:{2}; Week:{3}", str_year, str_month, str_dayofmonth, str_dayofweek);
            this.ListViewAddDetail(index, value, this.lvReadMeter);
        }

        /// <summary>
        /// Shows the active tariff's day, week and season profiles, then the same three for the
        /// passive tariff, then the passive activation time. The rows follow this order in the list
        /// view.
        /// </summary>
        private void LoadActiveCalendar(ActiveCalendar activecalendar)
        {
            this.ListViewAddTitle("    Active Tariff", this.lvReadMeter);
            this.FillDayView(activecalendar.ActiveTariff);
            this.FillWeekView(activecalendar.ActiveTariff);
            this.FillSeasonView(activecalendar.ActiveTariff);


            this.ListViewAddTitle("    Passive Tariff", this.lvReadMeter);
            this.FillDayView(activecalendar.PassiveTariff);
            this.FillWeekView(activecalendar.PassiveTariff);
            this.FillSeasonView(activecalendar.PassiveTariff);
            this.LoadActivatePassiveTime(activecalendar.ActivatePassiveTime);

        }

        /// <summary>
        /// Adds one row per day profile. Its actions are joined as "TODn-&lt;action&gt;; ",
        /// numbered from 1. For example, two actions give "TOD1-...; TOD2-...; ". A profile with a
        /// null schedule shows an empty value.
        /// </summary>
        private void FillDayView(TariffClass tariff)
        {
            if (tariff != null)
            {
                if (tariff.DayList != null)
                {
                    this.ListViewAddTitle("        Day Tariff", this.lvReadMeter);
                    foreach (var dayprofile in tariff.DayList)
                    {
                        string profiles = string.Empty;
                        if (dayprofile.Schedule != null)
                        {
                            for (int j = 1; j <= dayprofile.Schedule.Count; j++)
                            {
                                DayProfileAction action = dayprofile.Schedule[j - 1];
                                profiles += "TOD" + j.ToString() + "-" + this.GetDayTariffActionString(action) + "; ";
                            }
                        }
                        this.ListViewAddDetail("ID-" + dayprofile.Id.ToString(), profiles, this.lvReadMeter);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row per week profile. The label is built from the week name through
        /// Global.GetTariffWeekSeasonName, and the value lists the day profile for each weekday
        /// from Monday to Sunday.
        /// </summary>
        private void FillWeekView(TariffClass tariff)
        {
            if (tariff != null)
            {
                if (tariff.WeekList != null)
                {
                    this.ListViewAddTitle("        Week Tariff", this.lvReadMeter);

                    foreach (WeekProfile week in tariff.WeekList)
                    {
                        string str = string.Empty;
                        str = string.Format("Monday:{0}; Tuesday:{1}; Wednesday:{2}; Thursday:{3}; Friday:{4}; Saturday:{5}; Sunday{6}",
                            week.Monday.ToString(), week.Tuesday.ToString(), week.Wednesday.ToString(), week.Thursday.ToString(), week.Friday.ToString(), week.Saturday.ToString(), week.Sunday.ToString());
                        this.ListViewAddDetail("WeekName-" + Global.GetTariffWeekSeasonName(week.Name, true), str, this.lvReadMeter);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row per season profile. The value holds its start from GetSeasonStartString and
        /// the name of the week profile it uses.
        /// </summary>
        private void FillSeasonView(TariffClass tariff)
        {
            if (tariff != null)
            {
                if (tariff.SeasonList != null)
                {
                    this.ListViewAddTitle("        Season Tariff", this.lvReadMeter);

                    foreach (SeasonProfile season in tariff.SeasonList)
                    {
                        string str = string.Empty;
                        string start = this.GetSeasonStartString(season);
                        str = "Season start:" + start + "; Week Name:" + Global.GetTariffWeekSeasonName(season.WeekProfileName, true);
                        this.ListViewAddDetail("SeasonName-" + Global.GetTariffWeekSeasonName(season.Name, true), str, this.lvReadMeter);
                    }
                }
            }
        }

        /// <summary>
        /// Virtual, so a derived form can override it. The base version gives the start as
        /// "month-dayofmonth".
        /// </summary>
        protected virtual string GetSeasonStartString(SeasonProfile seasonprofile)
        {
            return seasonprofile.StartTime.Month + "-" + seasonprofile.StartTime.Dayofmonth;
        }

        /// <summary>
        /// Builds "hour:minute T&lt;tariff&gt;", where the tariff is the low byte of
        /// scriptSelector. For some meter types it appends " M&lt;n&gt;", where n is the high byte.
        /// For example, selector 515 (0x0203) gives T3 and M2.
        /// </summary>
        protected virtual string GetDayTariffActionString(DayProfileAction action)
        {
            string start = action.StartTime.Hour + ":" + action.StartTime.Minute + " T" + (action.scriptSelector & 255);

            // The Opal type with the DoryHK subtype is checked first, so that combination never
            // gets the M part, although the switch below adds it for Opal.
            if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK)
            {
                return start;
            }
            else
            {
                switch (Global.metertype)
                {
                    // DiB meters add the M part only for the Ivory and Diamond subtypes. Opal and
                    // India always add it, and any other type shows only the T part.
                    case EN_MeterType.Mt_DiB:
                        if (Global.meterSubType == EN_MeterSubType.ms_Ivory || Global.meterSubType == EN_MeterSubType.ms_Diamond)
                        {
                            start = start + " M" + ((action.scriptSelector & 65280) >> 8);
                        }
                        break;
                    case EN_MeterType.Mt_Opal:
                    case EN_MeterType.Mt_India:
                        start = start + " M" + ((action.scriptSelector & 65280) >> 8);
                        break;
                }
            }

            return start;
        }

        /// <summary>
        /// Shows whether a passive tariff activation is set. The "False" branch is taken only when
        /// year is FFFF, month is FF and day of month is FF, compared without regard to case. If
        /// any one differs, the time is formatted and shown with "True".
        /// </summary>
        protected virtual void LoadActivatePassiveTime(CustomDateTime customDateTime)
        {
            try
            {
                this.ListViewAddTitle("    Activate passive tariff time", this.lvReadMeter);
                // For example, year FFFF with month 06 still counts as set, because the three
                // checks are joined with OR.
                if (((((customDateTime.Year.ToUpper() != "FFFF") || (customDateTime.Month.ToUpper() != "FF")) || (customDateTime.Dayofmonth.ToUpper() != "FF"))))
                {
                    string valuetime = Global.CustomDateTimeToDateTimeFormatString(customDateTime);
                    this.ListViewAddDetail("Is Activate passive tariff:", "True", this.lvReadMeter);
                    this.ListViewAddDetail("Activate passive tariff time:", valuetime, this.lvReadMeter);
                }
                else
                {
                    // When unset, a fixed all-F placeholder is shown instead of formatting the
                    // date.
                    this.ListViewAddDetail("Is Activate passive tariff:", "False", this.lvReadMeter);
                    this.ListViewAddDetail("Activate passive tariff time:", "FFFF-FF-FF FF:FF:FF", this.lvReadMeter);
                }
            }
            catch (System.Exception)
            {

            }
        }

        #endregion (Activity_Calendar)

        /// <summary>
        /// If any exception occurs, the rows added before it remain and the method returns without
        /// further output.
        /// </summary>
        private void ShowProfileList(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, Struct_ReadItemInfo info, LoadProfileExtend loadprofile)
        {
            // Called from a thread other than the UI thread, the method re-invokes itself on the
            // form's thread and returns. This keeps all control access on the UI thread.
            // FillListView, InitColumns and AutoExport use the same pattern.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ShowProfileList(list, defcapobj, info, loadprofile); })); return;
            }

            // Requires a non-empty outer list. The count shown comes from the first capture
            // object's entries, which FillListView also uses as the row count.
            if (list != null && defcapobj != null && list.Count > 0)
            {
                // The control is matched by the read item's index. InitColumns must run before
                // FillListView so that the rows have headers to fill.
                Struct_LoadProfile_Control control = this.GetLoadProfileControl(info);
                control.gbLoadProfile.Text = info.sName + " (Count:" + list[0].Count.ToString() + ")";
                ShowReadResultInfo(true, info.sName, "(Count:" + list[0].Count.ToString() + ")");
                ShowStatusText("Show " + info.sName + " ......");
                this.InitColumns(control.lvLoadProfile, loadprofile);
                this.FillListView(list, defcapobj, control.lvLoadProfile, loadprofile);
            }
        }

        /// <summary>
        /// The data is indexed as list[captureObject][row]. Each list view row takes entry j from
        /// every capture object's list, preceded by a 1-based row number.
        /// </summary>
        protected void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, System.Windows.Forms.ListView lv_loadprofile, LoadProfileExtend loadprofile)
        {
            if (this.InvokeRequired)
            { this.Invoke(new MethodInvoker(() => { FillListView(list, defcapobj, lv_loadprofile, loadprofile); })); return; }

            if (list != null && defcapobj != null)
            {
               
                lv_loadprofile.Items.Clear();
                // The row count is taken from list[0], so every inner list is expected to have at
                // least that many entries.
                for (int j = 0; j < list[0].Count; j++)
                {
                    try
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = (j + 1).ToString();
                        for (int index = 0; index < list.Count; index++)
                        {
                            string tempvalue = list[index][j].Value;
                            // Only capture objects that have a definition get a cell. Columns of
                            // list beyond defcapobj.Count are left out of the row.
                            if (defcapobj.Count > index)
                            {
                                SmartSet.Forms.Opal.CaptureObjDetail captureObj = this.GetCaptureObjDetail(defcapobj[index].OBISCode, defcapobj[index].ClassID, defcapobj[index].AttributeID, loadprofile);

                                //Get str_format
                                if (captureObj != null && captureObj.strFormat != StrFormat.sf_None)
                                {
                                    // When the capture object has a format, the parser for it
                                    // converts the raw value. A null result keeps the raw value.
                                    SmartSet.Forms.Opal.IParse parseclass = Global.GetParseClass(captureObj.strFormat);
                                    if (parseclass != null)
                                    {
                                        var Ret_temp = parseclass.Encode(tempvalue);
                                        if (Ret_temp != null)
                                        {
                                            tempvalue = Ret_temp.ToString();
                                        }
                                    }
                                }
                                // An extra description subitem follows under the same condition
                                // InitColumns uses to add a "Description" column.
                                item.SubItems.Add(tempvalue);

                                //Get value description
                                if (captureObj != null && captureObj.ValueDescriptions != null && captureObj.ValueDescriptions.Count > 0)
                                {
                                    item.SubItems.Add(captureObj.GetValueDescription(tempvalue));
                                }
                            }
                        }
                        // A row whose building throws is not added, and filling continues with the
                        // next row.
                        lv_loadprofile.Items.Add(item);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            // Columns are resized to their headers. The parent's height grows by 20 per row from a
            // base of 65, up to 27 rows. For example, 10 rows give 265, and 28 or more rows fix it
            // at 600.
            lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (lv_loadprofile.Items.Count < 28)
            {
                lv_loadprofile.Parent.Height = 65 + lv_loadprofile.Items.Count * 20;
            }
            else
            {
                lv_loadprofile.Parent.Height = 600;
            }
        }

        /// <summary>
        /// Rebuilds the headers. A "NO." column comes first for the row number, then one column per
        /// defined capture object starting at Global.CapObjIndex, each optionally followed by a
        /// "Description" column.
        /// </summary>
        protected void InitColumns(System.Windows.Forms.ListView lv_loadprofile, LoadProfileExtend loadprofile)
        {
            if (this.InvokeRequired)
            { this.Invoke(new MethodInvoker(() => { InitColumns(lv_loadprofile, loadprofile); })); return; }

            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject tempCapObj = loadprofile.DefCaptureObjects[i];
                    string description = "";
                    SmartSet.Forms.Opal.CaptureObjDetail captureObj = this.GetCaptureObjDetail(tempCapObj.OBISCode, tempCapObj.ClassID, tempCapObj.AttributeID, loadprofile);
                    if (captureObj != null)
                    {
                        description = captureObj.Description;
                    }
                    // When no capture detail matches, or it has an empty description, the text
                    // falls back to GetOBISDescription.
                    if (description == "")
                    {
                        description = this.GetOBISDescription(tempCapObj.OBISCode, Convert.ToUInt16(tempCapObj.ClassID), Convert.ToSByte(tempCapObj.AttributeID));
                    }
                    // The header is "(OBIS)description" followed by the bracketed unit when
                    // GetUnit returns a non-empty unit. For example, "(x.x.x.x.x.x)Energy[kWh]"
                    // uses whatever form Global.Bracketed gives.
                    description = "(" + Common.Common.Hex2OBISCode(tempCapObj.OBISCode) + ")" + description;
                    string unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (unit.CompareTo("") != 0)
                    {
                        unit = Global.Bracketed(unit);
                    }
                    lv_loadprofile.Columns.Add(description + unit, 100);

                    //Get value description
                    if (captureObj != null && captureObj.ValueDescriptions != null && captureObj.ValueDescriptions.Count > 0)
                    {
                        lv_loadprofile.Columns.Add("Description");
                    }
                }
            }
        }

        /// <summary>
        /// Class id 115 is looked up by OBIS code, class and attribute index. Every other class is
        /// looked up by OBIS code and class through dlmsOper.
        /// </summary>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            if (classId == 115)
            {
                return Global.GetDescriptionByIdAndAttr(obis, classId, attrIndex);
            }

            return Global.GetDescription(dlmsOper, obis, classId);
        }

        /// <summary>
        /// Does a linear search for the first detail whose class id, OBIS code and attribute id
        /// strings all match. It returns null when there is no match or no detail list.
        /// </summary>
        private Opal.CaptureObjDetail GetCaptureObjDetail(string obis, string classId, string attrId, LoadProfileExtend loadprofile)
        {
            if (loadprofile != null && loadprofile.CaptureObjDetails != null)
            {
                foreach (Opal.CaptureObjDetail detail in loadprofile.CaptureObjDetails)
                {
                    if ((detail.ClassId.CompareTo(classId) == 0) && (detail.Obis.CompareTo(obis) == 0) && (detail.AttributeId.CompareTo(attrId) == 0))
                    {
                        return detail;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first stored control whose info index matches. If there is none, it returns
        /// a freshly constructed Struct_LoadProfile_Control.
        /// </summary>
        private Struct_LoadProfile_Control GetLoadProfileControl(Struct_ReadItemInfo info)
        {
            if ((this.lstControl != null) && (this.lstControl.Count != 0))
            {
                Struct_LoadProfile_Control control;
                foreach (Struct_LoadProfile_Control tempControl in this.lstControl)
                {
                    control = tempControl;
                    if (control.info.iIndex == info.iIndex)
                    {
                        return control;
                    }
                }
            }
            return new Struct_LoadProfile_Control();
        }

        /// <summary>
        /// Combines the date from each date picker with the time of day from its time picker, then
        /// checks that the start is not after the end. Equal values pass. With no selector control,
        /// the check always passes.
        /// </summary>
        private bool CheckTimeValid()
        {
            if (this.acsSelectorCtrl != null)
            {
                DateTime beginD = this.acsSelectorCtrl.fdp_from.SelectedDateTime;
                DateTime endD = this.acsSelectorCtrl.fdp_to.SelectedDateTime;
                DateTime beginT = this.acsSelectorCtrl.dtp_TimeFrom.Value;
                DateTime endT = this.acsSelectorCtrl.dtp_TimeTo.Value;

                DateTime begin = new DateTime(beginD.Year, beginD.Month, beginD.Day, beginT.Hour, beginT.Minute, beginT.Second);
                DateTime end = new DateTime(endD.Year, endD.Month, endD.Day, endT.Hour, endT.Minute, endT.Second);
                // For example, a start of 10:00 and an end of 09:00 on the same day produce a
                // message box and return false.
                if (begin.CompareTo(end) > 0)
                {
                    Common.Forms.DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Exports with an empty argument only when the export checkbox is ticked. Otherwise it
        /// does nothing.
        /// </summary>
        private void AutoExport()
        {
            if (this.InvokeRequired)
            { this.Invoke(new MethodInvoker(() => { AutoExport(); })); return; }

            if (this.ckExport.Checked)
            {
                this.Export("");
            }
        }
    }
}
