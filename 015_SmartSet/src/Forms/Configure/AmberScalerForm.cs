/*
 * Reads and writes the scaler of six meter registers (instantaneous voltage and current for phases
 * L1, L2 and L3), each shown in its own NumericUpDown on the form. Each row's Read and Set buttons
 * drive one register through a private Read or Set method, and the bottom Read and Set to meter
 * buttons run all six in a fixed order, stopping at the first failure. Every method uses the DLMS
 * operator and meter status given to the constructor, and does nothing unless that status and its
 * RegisterInfo exist. Every click handler pairs Global.Start with Global.End and reports results
 * and exceptions through ShowStatusText.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class AmberScalerForm : BasicForm
    {
        /// <summary>
        /// Connection object passed to every ReadScalerUnit and SetScalerUnit call; its
        /// GetClassDLMS.ErrorMessage supplies the detail text for most failure messages.
        /// </summary>
        BLL.DLMSOperator dlmsOper = null;
        /// <summary>
        /// Source of the six register objects through RegisterInfo; while it or its RegisterInfo is
        /// null, every Read and Set method returns false and nothing is sent.
        /// </summary>
        SmartSet.Forms.Read.MeterBasicStatus meterBasicStatus = null;

        /// <summary>
        /// Both references are stored as given, with no null check, so a null status is only
        /// detected later, when each operation tests it.
        /// </summary>
        public AmberScalerForm(BLL.DLMSOperator dlmsoper, SmartSet.Forms.Read.MeterBasicStatus meterbasicstatus)
        {
            // Builds the controls first, so the up-down boxes hold their designer value of 1
            // within the range -100 to 100 before any read.
            InitializeComponent();

            dlmsOper = dlmsoper;
            meterBasicStatus = meterbasicstatus;
        }

        /// <summary>
        /// Closing is handed to whoever subscribed to the inherited onDelagateClose delegate; the
        /// form itself calls no Close here.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // With no subscriber, clicking Exit does nothing at all.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Single-row handler; the same shape repeats for all twelve row buttons, wrapping one Read
        /// or Set call.
        /// </summary>
        private void btn_ReadScalerInstantVoltageL1_Click(object sender, EventArgs e)
        {
            // The sender cast to Button is passed on, so the same pair of Start and End calls
            // works for whichever button raised the event.
            Global.Start((sender as Button), this);
            try
            {
                ReadScalerInstantVoltageL1();
            }
            catch (Exception er)
            {
                // Any exception from the read, including one from setting the up-down value, ends
                // up here as an error status instead of escaping the event handler.
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                // In finally, so End runs after success, failure or an exception, always matching
                // the Start above.
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Returns true only when the meter answered; btn_read_Click relies on this result to
        /// decide whether to go on to the next register.
        /// </summary>
        private bool ReadScalerInstantVoltageL1()
        {
            // Without meter status the method returns false at the end with no status message, so
            // a failed batch read can end silently.
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                // Starting values passed by ref: Scaler 1 and the Volt unit, in case the read call
                // leaves them untouched.
                int Scaler = 1;
                int DLMSUnit = (int)Enumerate.en_Unit.Volt;

                // On success the call fills Scaler and DLMSUnit; only Scaler is used afterwards,
                // and the unit returned by the meter is not shown or checked.
                if (meterBasicStatus.RegisterInfo.InstantVoltageL1.ReadScalerUnit(dlmsOper, ref Scaler, ref DLMSUnit))
                {
                    // The displayed value is updated before the success message, so an
                    // out-of-range scaler throws here and no success text appears.
                    ShowInstantVoltageL1Scaler(Scaler);
                    ShowStatusText(Const.S_Read + lab_InstantVoltageL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    // The failure text ends with the DLMS layer's last error message, so the
                    // operator sees why the meter refused.
                    ShowStatusText(Const.S_Read + lab_InstantVoltageL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            // Reached only when meterBasicStatus or its RegisterInfo is null.
            return false;
        }

        /// <summary>
        /// NumericUpDown rejects values outside its range with ArgumentOutOfRangeException; with
        /// Minimum -100 and the default Maximum 100, a read scaler of -2 shows fine, while 120
        /// would throw.
        /// </summary>
        private void ShowInstantVoltageL1Scaler(int scaler)
        {
            ud_InstantVoltageL1.Value = scaler;
        }

        /// <summary>
        /// Writes the L1 voltage scaler currently typed in the box; the box value is not reread
        /// from the meter afterwards.
        /// </summary>
        private void btn_SetScalerInstantVoltageL1_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                SetScalerInstantVoltageL1();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Mirror of ReadScalerInstantVoltageL1: same guard and same true or false contract, used
        /// by btn_Set_Click to stop the batch on the first refused write.
        /// </summary>
        private bool SetScalerInstantVoltageL1()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                // The decimal is cast to int, which truncates; since the up-down shows no decimal
                // places, values like -3 or 2 pass through unchanged.
                int Scaler = (int)ud_InstantVoltageL1.Value;
                // The unit is always sent as Volt, whatever unit the meter reported on the last
                // read.
                int DLMSUnit = (int)Enumerate.en_Unit.Volt;

                // Scaler and unit are written together in one call; a false result means the meter
                // or DLMS layer refused the write.
                if (meterBasicStatus.RegisterInfo.InstantVoltageL1.SetScalerUnit(dlmsOper, Scaler, DLMSUnit))
                {
                    ShowStatusText(Const.S_Set + lab_InstantVoltageL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_InstantVoltageL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }



        /// <summary>
        /// L1 current row; same pattern as the L1 voltage read handler, calling
        /// ReadScalerInstantCurrentL1.
        /// </summary>
        private void btn_ReadScalerInstantCurrentL1_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                ReadScalerInstantCurrentL1();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Same steps as the voltage read, with Ampere as the starting unit and InstantCurrentL1 as
        /// the register.
        /// </summary>
        private bool ReadScalerInstantCurrentL1()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = 1;
                int DLMSUnit = (int)Enumerate.en_Unit.Ampere;

                if (meterBasicStatus.RegisterInfo.InstantCurrentL1.ReadScalerUnit(dlmsOper, ref Scaler, ref DLMSUnit))
                {
                    ShowInstantCurrentL1Scaler(Scaler);
                    ShowStatusText(Const.S_Read + lab_InstantCurrentL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_InstantCurrentL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Subject to the same -100 to 100 range check as the voltage box; a value outside it
        /// throws into the calling handler's catch.
        /// </summary>
        private void ShowInstantCurrentL1Scaler(int scaler)
        {
            ud_InstantCurrentL1.Value = scaler;
        }

        /// <summary>
        /// Sends the L1 current scaler from the up-down box on its own, without touching other
        /// rows.
        /// </summary>
        private void btn_SetScalerInstantCurrentL1_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                SetScalerInstantCurrentL1();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Reads ud_InstantCurrentL1, truncates it to int and writes it with the Ampere unit;
        /// returns false on refusal or when meter status is missing.
        /// </summary>
        private bool SetScalerInstantCurrentL1()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = (int)ud_InstantCurrentL1.Value;
                int DLMSUnit = (int)Enumerate.en_Unit.Ampere;

                if (meterBasicStatus.RegisterInfo.InstantCurrentL1.SetScalerUnit(dlmsOper, Scaler, DLMSUnit))
                {
                    ShowStatusText(Const.S_Set + lab_InstantCurrentL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_InstantCurrentL1.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }



        /// <summary>
        /// L2 voltage row read handler; same bracket and catch as the other row handlers.
        /// </summary>
        private void btn_ReadScalerInstantVoltageL2_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                ReadScalerInstantVoltageL2();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Same flow as the L1 voltage read but against InstantVoltageL2; the third step of the
        /// batch read.
        /// </summary>
        private bool ReadScalerInstantVoltageL2()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = 1;
                int DLMSUnit = (int)Enumerate.en_Unit.Volt;

                if (meterBasicStatus.RegisterInfo.InstantVoltageL2.ReadScalerUnit(dlmsOper, ref Scaler, ref DLMSUnit))
                {
                    ShowInstantVoltageL2Scaler(Scaler);
                    ShowStatusText(Const.S_Read + lab_InstantVoltageL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_InstantVoltageL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Updates only the L2 voltage box; the other five boxes keep their values.
        /// </summary>
        private void ShowInstantVoltageL2Scaler(int scaler)
        {
            ud_InstantVoltageL2.Value = scaler;
        }

        /// <summary>
        /// L2 voltage row write handler.
        /// </summary>
        private void btn_SetScalerInstantVoltageL2_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                SetScalerInstantVoltageL2();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Sends the ud_InstantVoltageL2 value with the Volt unit; the third write in
        /// btn_Set_Click.
        /// </summary>
        private bool SetScalerInstantVoltageL2()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = (int)ud_InstantVoltageL2.Value;
                int DLMSUnit = (int)Enumerate.en_Unit.Volt;

                if (meterBasicStatus.RegisterInfo.InstantVoltageL2.SetScalerUnit(dlmsOper, Scaler, DLMSUnit))
                {
                    ShowStatusText(Const.S_Set + lab_InstantVoltageL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_InstantVoltageL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }



        /// <summary>
        /// L2 current row read handler.
        /// </summary>
        private void btn_ReadScalerInstantCurrentL2_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                ReadScalerInstantCurrentL2();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Reads the InstantCurrentL2 scaler into its box with Ampere as the starting unit; the
        /// fourth step of the batch read.
        /// </summary>
        private bool ReadScalerInstantCurrentL2()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = 1;
                int DLMSUnit = (int)Enumerate.en_Unit.Ampere;

                if (meterBasicStatus.RegisterInfo.InstantCurrentL2.ReadScalerUnit(dlmsOper, ref Scaler, ref DLMSUnit))
                {
                    ShowInstantCurrentL2Scaler(Scaler);
                    ShowStatusText(Const.S_Read + lab_InstantCurrentL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_InstantCurrentL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }

        private void ShowInstantCurrentL2Scaler(int scaler)
        {
            ud_InstantCurrentL2.Value = scaler;
        }

        /// <summary>
        /// L2 current row write handler.
        /// </summary>
        private void btn_SetScalerInstantCurrentL2_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                SetScalerInstantCurrentL2();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Writes the L2 current scaler with the Ampere unit; a false result here skips both L3
        /// writes during a batch set.
        /// </summary>
        private bool SetScalerInstantCurrentL2()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = (int)ud_InstantCurrentL2.Value;
                int DLMSUnit = (int)Enumerate.en_Unit.Ampere;

                if (meterBasicStatus.RegisterInfo.InstantCurrentL2.SetScalerUnit(dlmsOper, Scaler, DLMSUnit))
                {
                    ShowStatusText(Const.S_Set + lab_InstantCurrentL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_InstantCurrentL2.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }



        /// <summary>
        /// L3 voltage row read handler.
        /// </summary>
        private void btn_ReadScalerInstantVoltageL3_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                ReadScalerInstantVoltageL3();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Reads InstantVoltageL3 with the same ref defaults of 1 and Volt; the fifth step of the
        /// batch read.
        /// </summary>
        private bool ReadScalerInstantVoltageL3()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = 1;
                int DLMSUnit = (int)Enumerate.en_Unit.Volt;

                if (meterBasicStatus.RegisterInfo.InstantVoltageL3.ReadScalerUnit(dlmsOper, ref Scaler, ref DLMSUnit))
                {
                    ShowInstantVoltageL3Scaler(Scaler);
                    ShowStatusText(Const.S_Read + lab_InstantVoltageL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_InstantVoltageL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }

        private void ShowInstantVoltageL3Scaler(int scaler)
        {
            ud_InstantVoltageL3.Value = scaler;
        }

        /// <summary>
        /// L3 voltage row write handler.
        /// </summary>
        private void btn_SetScalerInstantVoltageL3_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                SetScalerInstantVoltageL3();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Writes the ud_InstantVoltageL3 value with the Volt unit; if it fails, btn_Set_Click
        /// stops before the L3 current.
        /// </summary>
        private bool SetScalerInstantVoltageL3()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = (int)ud_InstantVoltageL3.Value;
                int DLMSUnit = (int)Enumerate.en_Unit.Volt;

                if (meterBasicStatus.RegisterInfo.InstantVoltageL3.SetScalerUnit(dlmsOper, Scaler, DLMSUnit))
                {
                    ShowStatusText(Const.S_Set + lab_InstantVoltageL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_InstantVoltageL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail, en_state.en_error);

                    return false;
                }
            }

            return false;
        }



        /// <summary>
        /// L3 current row read handler.
        /// </summary>
        private void btn_ReadScalerInstantCurrentL3_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                ReadScalerInstantCurrentL3();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Last register in the batch read order; reads InstantCurrentL3 with Ampere as the
        /// starting unit.
        /// </summary>
        private bool ReadScalerInstantCurrentL3()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = 1;
                int DLMSUnit = (int)Enumerate.en_Unit.Ampere;

                if (meterBasicStatus.RegisterInfo.InstantCurrentL3.ReadScalerUnit(dlmsOper, ref Scaler, ref DLMSUnit))
                {
                    ShowInstantCurrentL3Scaler(Scaler);
                    ShowStatusText(Const.S_Read + lab_InstantCurrentL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_InstantCurrentL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Range rules match the other five boxes, so an out-of-range L3 current scaler raises an
        /// exception in the handler.
        /// </summary>
        private void ShowInstantCurrentL3Scaler(int scaler)
        {
            ud_InstantCurrentL3.Value = scaler;
        }

        /// <summary>
        /// L3 current row write handler.
        /// </summary>
        private void btn_SetScalerInstantCurrentL3_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                SetScalerInstantCurrentL3();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
        /// <summary>
        /// Final write in the batch; sends the ud_InstantCurrentL3 value with the Ampere unit.
        /// </summary>
        private bool SetScalerInstantCurrentL3()
        {
            if (meterBasicStatus != null && meterBasicStatus.RegisterInfo != null)
            {
                int Scaler = (int)ud_InstantCurrentL3.Value;
                int DLMSUnit = (int)Enumerate.en_Unit.Ampere;

                if (meterBasicStatus.RegisterInfo.InstantCurrentL3.SetScalerUnit(dlmsOper, Scaler, DLMSUnit))
                {
                    ShowStatusText(Const.S_Set + lab_InstantCurrentL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_InstantCurrentL3.Text + " " + Const.S_ScalerUnit + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }

            return false;
        }


        /// <summary>
        /// Reads all six scalers in order V L1, I L1, V L2, I L2, V L3, I L3; each successful read
        /// updates its box and status line right away.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                // The first false result returns at once, so a failure on L1 voltage leaves all
                // five later boxes unchanged; the failure status already set stays visible.
                if (!ReadScalerInstantVoltageL1())
                    return;

                if (!ReadScalerInstantCurrentL1())
                    return;

                if (!ReadScalerInstantVoltageL2())
                    return;

                if (!ReadScalerInstantCurrentL2())
                    return;

                if (!ReadScalerInstantVoltageL3())
                    return;

                if (!ReadScalerInstantCurrentL3())
                    return;
            }
            catch (Exception er)
            {
                // An exception also stops the sequence; boxes already read keep their new values.
                ShowStatusText(er.Message, en_state.en_error);
                return;
            }
            finally
            {
                // The early returns inside try still pass through this finally, so End runs on
                // every exit.
                Global.End((sender as Button), this);
            }
        }

        /// <summary>
        /// Writes all six boxes to the meter in the same order as the batch read, as separate calls
        /// rather than one transaction.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((sender as Button), this);
            try
            {
                // Stops at the first refused write; registers written before it keep their new
                // scalers on the meter, and later ones are not sent.
                if (!SetScalerInstantVoltageL1())
                    return;

                if (!SetScalerInstantCurrentL1())
                    return;

                if (!SetScalerInstantVoltageL2())
                    return;

                if (!SetScalerInstantCurrentL2())
                    return;

                if (!SetScalerInstantVoltageL3())
                    return;

                if (!SetScalerInstantCurrentL3())
                    return;
            }
            catch (Exception er)
            {
                // Shows the exception text and abandons the remaining writes; nothing already
                // written is rolled back.
                ShowStatusText(er.Message, en_state.en_error);
                return;
            }
            finally
            {
                Global.End((sender as Button), this);
            }
        }
    }
}
