/*
 * Reads and writes one Mars setting, the time threshold for a long power failure, held as a
 * DataItem with a fixed OBIS code. Both methods report progress as 1, then 100 after the
 * operation, then 0 in finally. SetValue reports its result through the inherited onDelegateRec
 * callback instead of a message box.
 */
using System;
using SmartSet.Forms.Read;
using SmartSet.Forms;
using BLL;
using Melsazo.DLMS;
using System.Windows.Forms;

namespace SmartSet.Forms.Mars.ClassLib
{
    public class MarsPowerFailTimeClass : BaseClass
    {
        #region Public Objects
        public DataItem marsPowerFailTime = new DataItem("Time threshold for long power failure", "0.0.96.7.20.255", 3, 2, RegisterType.Undefined);
        #endregion

        #region Public Methods

        public MarsPowerFailTimeClass()
        {
        }

        public void Read(DLMSOperator dlmsoper)
        {
            UpdateProgress(1);
            try
            {
                if (marsPowerFailTime != null)
                {
                    marsPowerFailTime.Read(dlmsoper, true);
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
        public void SetValue(DLMSOperator dlmsoper, UInt32 value_s)
        {
            UpdateProgress(1);
            try
            {
                if (marsPowerFailTime != null)
                {
                    // The register type is reset to Undefined before every write.
                    marsPowerFailTime.RegisterType = RegisterType.Undefined;
                    if (marsPowerFailTime.Set(dlmsoper, value_s, false))
                    {
                        // The method returns nothing, so when no callback is attached, nothing
                        // reports whether the write succeeded.
                        if (onDelegateRec != null)
                        {
                            // The text is built from the item's name, for example "Set Time
                            // threshold for long power failure OK".
                            onDelegateRec("Set " + marsPowerFailTime.Name + " OK");
                        }
                    }
                    else
                    {
                        if (onDelegateRec != null)
                        {
                            onDelegateRec("Set " + marsPowerFailTime.Name + " Fail");
                        }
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
