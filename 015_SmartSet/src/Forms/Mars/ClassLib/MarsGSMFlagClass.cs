/*
 * Reads and writes two single-value Mars communication settings, a GSM/GPRS flag and a baud rate,
 * each a DataItem with a fixed OBIS code. Each Read method fetches its item through the supplied
 * DLMSOperator. Each Set method writes a 32-bit value and shows the outcome in a message box.
 * Progress goes to 1 on entry, to 100 after the operation, and back to 0 in the finally block, so
 * the indicator is reset even when the call throws.
 */
using System;
using SmartSet.Forms.Read;
using Melsazo.DLMS;
using System.Windows.Forms;
using SmartSet.Forms;
using BLL;

namespace SmartSet.Forms.Mars.ClassLib
{
    public class MarsGSMFlagClass : BaseClass
    {
        public DataItem marsGSMFlag = new DataItem("Falg GSM or GPRS", "0.0.97.98.34.255", 1, 2, RegisterType.Undefined);
        public DataItem marsBaudRate = new DataItem("Baud Rate", "0.0.97.98.35.255", 1, 2, RegisterType.Undefined);

        #region Public Methods
        public void Read_marsGSMFlag(DLMSOperator dlmsoper)
        {
            UpdateProgress(1);
            try
            {
                // The item comes from its field initializer, so this check fails only if a caller
                // has set the public field to null. Progress then goes from 1 straight to 0
                // without reaching 100.
                if (marsGSMFlag != null)
                {
                    marsGSMFlag.Read(dlmsoper, true);
                    UpdateProgress(100);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                UpdateProgress(0);
            }
        }
        public void SetValue_marsGSMFlag(DLMSOperator dlmsoper, UInt32 value_s)
        {
            UpdateProgress(1);
            try
            {
                if (marsGSMFlag != null)
                {
                    // Resets the register type to Undefined on every write, whatever a caller
                    // stored in it after the field was created.
                    marsGSMFlag.RegisterType = RegisterType.Undefined;
                    if (marsGSMFlag.Set(dlmsoper, value_s, false))
                    {
                        // MessageBox.Show is modal, so this method needs a UI thread and blocks
                        // until the user closes the box.
                        MessageBox.Show("Set OK");
                    }
                    else
                    {
                        MessageBox.Show("Set Fail");
                    }
                    UpdateProgress(100);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                UpdateProgress(0);
            }

        }

        /// <summary>
        /// Same flow as Read_marsGSMFlag, applied to the baud-rate item.
        /// </summary>
        public void Read_marsBaudRate(DLMSOperator dlmsoper)
        {
            UpdateProgress(1);
            try
            {
                if (marsBaudRate != null)
                {
                    marsBaudRate.Read(dlmsoper, true);
                    UpdateProgress(100);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                UpdateProgress(0);
            }
        }
        /// <summary>
        /// Same flow as SetValue_marsGSMFlag, applied to the baud-rate item; the result is again
        /// shown in a modal box.
        /// </summary>
        public void SetValue_marsBaudRate(DLMSOperator dlmsoper, UInt32 value_s)
        {
            UpdateProgress(1);
            try
            {
                if (marsBaudRate != null)
                {
                    marsBaudRate.RegisterType = RegisterType.Undefined;
                    if (marsBaudRate.Set(dlmsoper, value_s, false))
                    {
                        MessageBox.Show("Set OK");
                    }
                    else
                    {
                        MessageBox.Show("Set Fail");
                    }
                    UpdateProgress(100);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                UpdateProgress(0);
            }

        }
        #endregion
    }
}
